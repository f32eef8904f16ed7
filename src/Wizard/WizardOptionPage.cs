using System.Collections.Generic;

namespace Wizard
{
    /// <summary>
    /// Saved state of one wizard step: radio number, opcjaRozliczenia, page name and attachment
    /// entries.
    /// </summary>
    public class WizardOptionPage
    {
        public int radio;
        public Pity.OpcjaRozliczenia opcjaRozliczenia;
        public string strPageName;
        public List<AttachmentInfo> aInfo = new List<AttachmentInfo>();
    }
}

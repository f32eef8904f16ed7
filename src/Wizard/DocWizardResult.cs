/*
 * One wizard result read by MyWizardForm.Compute: type, master flag, sposobRozliczenia,
 * opcjaRozliczenia, bPodatnik.
 */
namespace Wizard
{
    public class DocWizardResult
    {
        public bool bMaster;
        public Pity.DocType docType;
        public Pity.SposobRozliczenia sposobRozliczenia;
        public Pity.OpcjaRozliczenia opcjaRozliczenia;
        public bool bPodatnik;
    }
}

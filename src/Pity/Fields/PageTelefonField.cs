using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Numer telefonu: cyfry, spacje, myślniki, nawiasy i znak +.
    /// </summary>
    public class PageTelefonField : PageTextField
    {
        public PageTelefonField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^[0-9 ()+-]{0,20}$")
        {
            m_type = FieldType.String;
            m_strValidationErrorMessage = "Wpisz numer telefonu" + EscMessage;
        }
    }
}

using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Numer rachunku bankowego (NRB): 26 cyfr, spacje dowolnie.
    /// </summary>
    public class PageNumerRachunkuField : PageTextField
    {
        public PageNumerRachunkuField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^(([0-9] ?){26})?$")
        {
            m_type = FieldType.String;
            m_strValidationErrorMessage = "Wpisz numer rachunku - 26 cyfr" + EscMessage;
        }
    }
}

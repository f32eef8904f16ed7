/*
 * Accepts two digits, two digits and a letter, with optional dots, so both 62.01.Z and 6201Z pass;
 * empty input also matches.
 */
using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Kod PKD, np. 62.01.Z.
    /// </summary>
    public class PagePkdField : PageTextField
    {
        public PagePkdField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^([0-9]{2}\.?[0-9]{2}\.?[A-Za-z])?$")
        {
            m_type = FieldType.String;
            m_strValidationErrorMessage = "Wpisz kod PKD, np. 62.01.Z" + EscMessage;
        }
    }
}

/*
 * Percentage field holding a double that accepts one to three digits with up to two decimals after
 * a comma, e.g. 50, 33,33 or 100,; it starts at zero.
 */
using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Pole procentowe; wartość to double.
    /// </summary>
    public class PagePercentField : PageTextField
    {
        public PagePercentField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^[0-9]{1,3}([,][0-9]{0,2})?$")
        {
            m_type = FieldType.Double;
            m_strValidationErrorMessage = "Wpisz wartość procentową, np. 50 lub 33,33" + EscMessage;
            SetValue(0.0);
        }
    }
}

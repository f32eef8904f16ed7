using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Seria i numer dowodu osobistego: trzy litery i sześć cyfr.
    /// </summary>
    public class PageNumerDowoduField : PageTextField
    {
        public PageNumerDowoduField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^([A-Za-z]{3} ?[0-9]{6})?$")
        {
            m_type = FieldType.String;
            m_strValidationErrorMessage = "Wpisz serię i numer dowodu, np. ABC123456" + EscMessage;
        }
    }
}

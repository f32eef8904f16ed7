using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Rok podatkowy, cztery cyfry.
    /// </summary>
    public class PageYearField : PageTextField
    {
        const string YearRegex = "^(19|20)[0-9][0-9]$";

        /// <summary>
        /// Pole tylko do sprawdzania wartości, bez dokumentu.
        /// </summary>
        public PageYearField()
            : base(YearRegex)
        {
            m_type = FieldType.Year;
            m_strValidationErrorMessage = "Wpisz rok rrrr" + EscMessage;
        }

        public PageYearField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, YearRegex)
        {
            m_type = FieldType.Year;
            m_strValidationErrorMessage = "Wpisz rok rrrr" + EscMessage;
        }
    }
}

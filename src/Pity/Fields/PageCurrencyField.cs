/*
 * A money field that stores a double and shows it with the added part from GetAddedValue,
 * formatted with two decimals. Amounts are drawn flush right, both on screen and in the PDF. The
 * shorter constructor supplies the default input pattern.
 */
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Pity
{
    /// <summary>
    /// Pole kwotowe: wartość to double, własna część plus część dodana z załączników.
    /// </summary>
    public class PageCurrencyField : PageTextField
    {
        #region Constructors
        /// <summary>
        /// The default pattern accepts 1 to 7 digits with an optional comma and up to 2 decimals.
        /// So "1234,56" and "12," pass, while "12345678" and "1.5" do not.
        /// </summary>
        public PageCurrencyField(Document doc, RectangleF r, Page p)
            : this(doc, r, p, @"^[0-9]{1,7}([,][0-9]{0,2})?$")
        {
        }

        public PageCurrencyField(Document doc, RectangleF r, Page p, string regex)
            : base(doc, r, p, regex)
        {
            m_type = FieldType.Currency;
            m_strValidationErrorMessage = "Wpisz kwotę w złotych z groszami po przecinku, np. 1234,56" + EscMessage;
            m_addedValue = new AddedField();
            SetValue(0.0);
        }
        #endregion

        public override object Value
        {
            // m_value holds only this field's own part. Example: 100 stored plus 50.5 added
            // returns 150.5.
            get { return (double)m_value + GetAddedValue(); }
        }

        protected override string ValueFormat()
        {
            // N2 uses the current culture's group and decimal separators, so 150.5 is shown with
            // two decimals as 150,50 under a Polish culture.
            return ((double)Value).ToString("N2");
        }

        /// <summary>
        /// Kwoty wyrównane do prawej krawędzi pola.
        /// </summary>
        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;

            // With Far alignment and a point origin, the text ends at r.Right.
            g.DrawString(ValueFormat(), new Font("Arial", GetFontSize(scale), GraphicsUnit.Pixel), Brushes.Black, r.Right, r.Top, sf);
        }

        protected override void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            XFont font = new XFont("Arial", GetXFontSize(scale), XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always));

            // The PDF box is 3 units narrower, so right-aligned amounts keep a small gap from the
            // field edge that the screen drawing does not have.
            g.DrawString(ValueFormat(), font, XBrushes.Black, new XRect(r.Left, r.Top, r.Width - 3, r.Height), XStringFormats.TopRight);
        }
    }
}

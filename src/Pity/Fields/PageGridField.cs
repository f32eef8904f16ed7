/*
 * Draws the value one character per grid cell, each placed one GetCharOffset further right, both
 * on screen and in PDF; editing and validation are inherited unchanged from the text field.
 */
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Pity
{
    /// <summary>
    /// Pole kratkowe: każdy znak wartości w osobnej kratce, co GetCharOffset.
    /// </summary>
    public class PageGridField : PageTextField
    {
        #region Constructors
        public PageGridField(string regex)
            : base(regex)
        {
        }

        public PageGridField(Document doc, RectangleF r, Page p, string regex)
            : base(doc, r, p, regex)
        {
        }

        public PageGridField(Document doc, RectangleF r, Page p, string regex, Kategoria kategoria)
            : base(doc, r, p, regex, kategoria)
        {
        }
        #endregion

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            Font font = new Font("Arial", GetFontSize(scale), GraphicsUnit.Pixel);
            // At scale 2 the pitch is 14.25 px, so character 3 starts at Left + 42.75.
            float offs = GetCharOffset(scale);
            string v = ValueFormat();

            for (int i = 0; i < v.Length; i++)
            {
                g.DrawString(v[i].ToString(), font, Brushes.Black, r.Left + i * offs, r.Top);
            }
        }

        protected override void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            XFont font = new XFont("Arial", GetXFontSize(scale), XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always));
            float offs = GetCharOffset(scale);
            string v = ValueFormat();

            for (int i = 0; i < v.Length; i++)
            {
                // In PDF each character gets its own box, one pitch wide. Its left edge is shifted
                // 3 further to the right, and because that 3 is added after scaling it does not
                // change with the scale.
                g.DrawString(v[i].ToString(), font, XBrushes.Black, new XRect(3 + r.Left + i * offs, r.Top, offs, r.Height), XStringFormats.TopLeft);
            }
        }
    }
}

/*
 * Displays a one- or two-digit integer field, as required by its pattern, right-aligned, with one
 * drawing routine for PDF output through PdfSharp and another for on-screen GDI+ drawing. The
 * field starts at zero.
 */
using System.Drawing;
using System.Windows.Forms;

using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

using Pity.Dialogs;
using Pity.Datasets;

namespace Pity
{
    public class PageNumberRightField : PageTextField
    {
        public PageNumberRightField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "^[0-9]{1,2}$")
        {
            m_type = FieldType.Integer;
            SetValue(0);
        }

        protected override void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF r = m_rect;
            r = ScaleRectF(scale);
            float fontSize = GetXFontSize(scale);
            // The font is embedded with Unicode encoding; the text is anchored three units inside
            // the right edge.
            XFont font = new XFont("Arial", fontSize, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always));
            XBrush brush = XBrushes.Black;
            string s = ValueFormat();

            XStringFormat sf = new XStringFormat();
            sf.Alignment = XStringAlignment.Far;

            g.DrawString(s, font, brush, r.Right - 3, r.Top, sf);
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = m_rect;
            r = ScaleRectF(scale);
            float fontSize = GetFontSize(scale);
            float offsetLeft = GetCharOffset(scale);
            string s = ValueFormat();

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;


            // Unlike the PDF routine, the on-screen text is anchored exactly at the right edge.
            g.DrawString(s, new Font("Arial", fontSize, System.Drawing.GraphicsUnit.Pixel), Brushes.Black, r.Right, r.Top, sf);
        }
    }
}

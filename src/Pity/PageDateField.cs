/*
 * Draws a date field as eight digits spread over three groups of boxes (day, month, year), both on
 * screen and in a PDF. Input is checked against a d-m-yyyy pattern with a 19xx or 20xx year.
 * BoxDigits turns the text into exactly those eight characters, and each draw method places them
 * one character cell apart with an extra shift before the month and year groups.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PdfSharp.Drawing;

namespace Pity
{
    public class PageDateField : PageTextField
    {
        public PageDateField()
            : base("^(0?[1-9]|[12][0-9]|3[01])[-](0?[1-9]|1[012])[-](19|20)[0-9][0-9]$")
        {
            m_type = Field.FieldType.Date;
            m_strValidationErrorMessage = "Wpisz datę dd-mm-rrrr";
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one adds a hint about the Esc key to the
        /// validation message.
        /// </summary>
        public PageDateField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "^(0?[1-9]|[12][0-9]|3[01])[-](0?[1-9]|1[012])[-](19|20)[0-9][0-9]$", Field.Kategoria.DataUrodzenia)
        {
            m_type = Field.FieldType.Date;
            m_strValidationErrorMessage = "Wpisz datę dd-mm-rrrr" + "\n\n" + "Aby wyjść naciśnij klawisz Esc";
        }

        private static string BoxDigits(string v)
        {
            string[] parts = (v ?? "").Split('-');
            if (parts.Length == 3)
                v = parts[0].PadLeft(2, '0') + parts[1].PadLeft(2, '0') + parts[2];
            else
                v = (v ?? "").Replace("-", "");
            // Right padding with spaces gives at least eight characters, so v[0]..v[7] in the draw
            // loops stay in range; an empty value gives eight blanks, and characters past the
            // eighth are never drawn.
            return v.PadRight(8);
        }

        protected override void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF r = m_rect;
            r = ScaleRectF(scale);

            float fs = GetXFontSize(scale);
            XFont font = new XFont("Arial", (double)fs, XFontStyle.Regular, new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            XBrush brush = XBrushes.Black;
            float offs = GetCharOffset(scale);
            // Day and month are padded to two digits and the result to eight characters:
            // "5-3-2021" gives "05032021", with the day at 0-1, the month at 2-3 and the year at 4-7.
            string v = ValueFormat();
            v = BoxDigits(v);
            
            for (int i = 0; i < 2; i++)
            {
                g.DrawString(v[i].ToString(),
                             font,
                             brush,
                             3 + r.Left + i * (int)offs,
                             r.Top + 10);
            }
            
            // Each group adds 3 more points than the one before it (3, 6, 9), which steps over the
            // gap between box groups on the form.
            for (int i = 2; i < 4; i++)
            {
                g.DrawString(v[i].ToString(),
                             font,
                             brush,
                             6 + r.Left + i * (int)offs,
                             r.Top + 10);
            }
            
            for (int i = 4; i < 8; i++)
            {
                g.DrawString(v[i].ToString(),
                             font,
                             brush,
                             9 + r.Left + i * (int)offs,
                             r.Top + 10);
            }
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = m_rect;
            r = ScaleRectF(scale);

            float fs = GetFontSize(scale);
            float offs = GetCharOffset(scale);
            string v = ValueFormat();
            v = BoxDigits(v);

            for (int i = 0; i < 2; i++)
            {
                g.DrawString(v[i].ToString(), 
                             new Font("Arial", fs, GraphicsUnit.Pixel), 
                             Brushes.Black, 
                             r.Left + i * (int)offs, 
                             r.Top);
            }

            for (int i = 2; i < 4; i++)
            {
                // These shifts are divided by scale and then truncated: at scale 1 the month gets
                // 9 and the year 14, and at scale 2 they get 4 and 7.
                float x_add = 9.5f / scale;
                g.DrawString(v[i].ToString(),
                             new Font("Arial", fs, GraphicsUnit.Pixel),
                             Brushes.Black,
                             (int)x_add + r.Left + i * (int)offs,
                             r.Top);
            }

            for (int i = 4; i < 8; i++)
            {
                float x_add = 14.6f / scale;
                g.DrawString(v[i].ToString(), 
                             new Font("Arial", fs, GraphicsUnit.Pixel), 
                             Brushes.Black,
                             (int)x_add + r.Left + i * (int)offs, 
                             r.Top);
            }
        }
    }
} 

/*
 * Implements a NIP input field. Validate first requires ten digits in groups of 3-3-2-2, with each
 * hyphen optional, then runs CheckNip. Either failure throws an exception whose message is shown
 * to the user. The two draw methods paint a white background and then the formatted value in black
 * Arial, one onto a PDF graphics surface and one onto a screen graphics surface.
 */
using System;
using System.Drawing;
using PdfSharp;
using System.Text.RegularExpressions;

namespace Pity
{
    public class PageNipField : PageTextField
    {
        public PageNipField()
            : base("^[0-9]{3}-?[0-9]{3}-?[0-9]{2}-?[0-9]{2}$")
        {
            m_type = FieldType.Nip;
        }

        public PageNipField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "^[0-9]{3}-?[0-9]{3}-?[0-9]{2}-?[0-9]{2}$", Kategoria.Nip )
        {
            m_type = FieldType.Nip;
        }

        protected override void FieldXDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            RectangleF r = m_rect;

            // Skaluj pole 
            r = ScaleRectF(scale);

            // Pobierz rozmiar czcionki
            float fontSize = GetXFontSize(scale);

            // Uakltualnij rozmiar czcionki dla ustawien marginesow
            PdfSharp.Drawing.XFont fnt = new PdfSharp.Drawing.XFont("Arial", fontSize, PdfSharp.Drawing.XFontStyle.Regular, new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));

            // Pobierz pedzel
            PdfSharp.Drawing.XBrush brush = PdfSharp.Drawing.XBrushes.Black;

            // Namaluj tlo
            g.DrawRectangle(PdfSharp.Drawing.XBrushes.White, r.X, r.Y, r.Width, r.Height);

            // Namaluj tekst
            string value = ValueFormat();
            // The text is shifted 3 units left and 11 down from the scaled rectangle's corner.
            g.DrawString(value, fnt, brush, r.Left-3, r.Top+11);
        }

        protected override void FieldDraw(System.Drawing.Graphics g, float scale)
        {
            RectangleF r = m_rect;

            // Skaluj pole 
            r = ScaleRectF(scale);

            // Pobierz rozmiar czcionki
            float fontSize = GetFontSize(scale);

            // Pobierz rozmiar marginesu
            float marginesOffs = GetCharOffset(scale);

            // Pobierz numer z formatowany
            string value = ValueFormat();

            // Namaluj tlo
            g.FillRectangle(System.Drawing.Brushes.White, r);

             // Namaluj tekst
            g.DrawString(value, new Font("Arial", fontSize, GraphicsUnit.Pixel), System.Drawing.Brushes.Black, r.Left, r.Top);
        }


        protected override void Validate(String input)
        {
            // The regex check runs first, so CheckNip only sees well-formed input when it is
            // called from here.
            Match mtc = m_regex.Match(input);
            if (!mtc.Success)
            {
                throw new System.Exception("Wpisz NIP" + "\n\n" + "Aby wyjść naciśnij klawisz Esc");
            }

            if (!CheckNip(input))
            {
                throw new System.Exception("Wpisany numer NIP jest nieprawidłowy" + "\n\n" + "Aby wyjść naciśnij klawisz Esc");
            } 
        }

        /// <summary>
        /// Removes the hyphens, multiplies each of the first nine digits by 6, 5, 7, 2, 3, 4, 5, 6,
        /// 7, and compares the sum mod 11 with the tenth digit. For example, 1234563218 gives
        /// 6+10+21+8+15+24+15+12+7 = 118, and 118 mod 11 = 8, which matches the last digit, so it
        /// passes. A remainder of 10 can never equal a single digit, so such numbers always fail.
        /// </summary>
        public bool CheckNip(string nip)
        {
            nip = nip.Replace("-", ""); // Usun myslniki
            int[] weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int b, control, sum = 0;
            for (int i = 0; i < 9; i++)
            {
                try
                {
                    // A non-digit character makes the conversion throw, and a string shorter than
                    // ten characters makes Substring throw; both are caught and return false.
                    b = Convert.ToInt16(nip.Substring(i, 1));
                    sum += weights[i] * b;
                } catch {
                    return false;
                }
            }
            try
            {
                control = Convert.ToInt16(nip.Substring(9, 1));
            } catch {
                return false;
            }
            if ((sum % 11) != control)
                return false;
            return true;
        }
    }
}

/*
 * Grid page field for a PESEL number. Validate first requires exactly eleven digits through the
 * regular expression handed to the base class, then runs the checksum in CheckPesel. On either
 * failure it throws an exception whose message is shown to the user.
 */
using System;
using System.Windows;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
    public class PagePeselField : PageGridField
    {
        public PagePeselField()
            : base(@"^[0-9]{11}$")
        {
            m_type = Field.FieldType.Pesel;
        }
        public PagePeselField(Document doc, System.Drawing.RectangleF r, Page p)
            : base(doc, r, p, @"^[0-9]{11}$", Field.Kategoria.Pesel)
        {
            m_type = Field.FieldType.Pesel;
        }

        protected override void Validate(string input)
        {
            // The pattern is anchored at both ends, so spaces, letters or a twelfth digit fail
            // here before the checksum runs.
            Match m = m_regex.Match(input);
            if (!m.Success)
            {


                throw new Exception("Wpisz PESEL" + "\n\nAby wyjść naciśnij klawisz Esc");
            }
            if (!this.CheckPesel(input))
            {
                throw new Exception("Wpisany numer PESEL jest nieprawidłowy" + "\n\nAby wyjść naciśnij klawisz Esc");
            }
        }
        // Sprawdź poprawność PESELU
        public bool CheckPesel(string pesel)
        {
            
           
            // Trimming matters only for direct callers, since Validate has already rejected any
            // whitespace.
            pesel = pesel.Trim();

            try
            {
                
                // The digits are weighted 1, 3, 7, 9 repeating, with weight 1 on the eleventh, and
                // the sum must end in 0. For example, 12345678901 gives 1+6+21+36+5+18+49+72+9+0+1
                // = 218, which ends in 8, so the result is false.
                int wynik = Convert.ToInt32(pesel.Substring(0, 1));
                wynik = wynik + (Convert.ToInt32(pesel.Substring(1, 1)) * 3);
                wynik = wynik + (Convert.ToInt32(pesel.Substring(2, 1)) * 7);
                wynik = wynik + (Convert.ToInt32(pesel.Substring(3, 1)) * 9);
                wynik = wynik + Convert.ToInt32(pesel.Substring(4, 1));
                wynik = wynik + (Convert.ToInt32(pesel.Substring(5, 1)) * 3);
                wynik = wynik + (Convert.ToInt32(pesel.Substring(6, 1)) * 7);
                wynik = wynik + (Convert.ToInt32(pesel.Substring(7, 1)) * 9);
                wynik = wynik + Convert.ToInt32(pesel.Substring(8, 1));
                wynik = wynik + (Convert.ToInt32(pesel.Substring(9, 1)) * 3);
                wynik = wynik + Convert.ToInt32(pesel.Substring(10, 1));

                string wynik0 = string.Format("{0}", wynik);
                if (wynik0.Substring((wynik0.Length - 1), 1) != "0")
                {
                    return false;
                }
               
            }
            catch
            {
                // A string shorter than eleven characters makes Substring throw, and a non-digit
                // makes Convert.ToInt32 throw. Both cases end here as false.
                return false;
            }

            return true;
        }
    }
}

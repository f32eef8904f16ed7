using System;
using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Numer REGON: 9 lub 14 cyfr z cyfrą kontrolną.
    /// </summary>
    public class PageRegonField : PageTextField
    {
        const string RegonRegex = "^([0-9]{9}|[0-9]{14})$";

        /// <summary>
        /// Pole tylko do sprawdzania wartości, bez dokumentu.
        /// </summary>
        public PageRegonField()
            : base(RegonRegex)
        {
            m_type = FieldType.Regon;
        }

        public PageRegonField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, RegonRegex)
        {
            m_type = FieldType.Regon;
        }

        protected override void Validate(string input)
        {
            if (!m_regex.IsMatch(input))
            {
                throw new Exception("Wpisz REGON (9 lub 14 cyfr)" + EscMessage);
            }

            if (!CheckRegon(input))
            {
                throw new Exception("Wpisany numer REGON jest nieprawidłowy" + EscMessage);
            }
        }

        /// <summary>
        /// Cyfry poza ostatnią mnożone przez wagi 8,9,2,3,4,5,6,7 (9 cyfr) albo
        /// 2,4,8,5,0,9,7,3,6,1,2,4,8 (14 cyfr); reszta z dzielenia sumy przez 11 (10 liczone jako 0)
        /// musi być równa ostatniej cyfrze. Np. 123456785: 8+18+6+12+20+30+42+56 = 192,
        /// 192 % 11 = 5.
        /// </summary>
        public bool CheckRegon(string regon)
        {
            int[] weights = regon.Length == 9
                ? new int[] { 8, 9, 2, 3, 4, 5, 6, 7 }
                : new int[] { 2, 4, 8, 5, 0, 9, 7, 3, 6, 1, 2, 4, 8 };

            int sum = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                sum += weights[i] * (regon[i] - '0');
            }

            int control = sum % 11;
            if (control == 10)
                control = 0;

            return control == regon[weights.Length] - '0';
        }
    }
}

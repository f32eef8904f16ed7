using System.Drawing;
using System.Text.RegularExpressions;

namespace Pity
{
    /// <summary>
    /// Identyfikator podatnika: NIP (10 cyfr, z myślnikami lub bez) albo PESEL (11 cyfr),
    /// sprawdzany sumą kontrolną.
    /// </summary>
    public class PageNipPeselField : PageTextField
    {
        const string NipPeselRegex = "^([0-9]{3}-?[0-9]{3}-?[0-9]{2}-?[0-9]{2}|[0-9]{11})$";

        /// <summary>
        /// Pole tylko do sprawdzania wartości, bez dokumentu.
        /// </summary>
        public PageNipPeselField()
            : base(NipPeselRegex)
        {
            m_type = FieldType.NipPesel;
        }

        public PageNipPeselField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, NipPeselRegex, Kategoria.Nip)
        {
            m_type = FieldType.NipPesel;
        }

        /// <summary>
        /// PESEL, gdy wartość ma 11 cyfr; inaczej NIP.
        /// </summary>
        public IdentyfikatorType IdentType
        {
            get { return Regex.IsMatch(Value.ToString(), "^[0-9]{11}$") ? IdentyfikatorType.Pesel : IdentyfikatorType.Nip; }
        }

        /// <summary>
        /// Czy wpisany jest NIP (puste pole to nie NIP).
        /// </summary>
        public bool IsNip()
        {
            return !IsEmpty() && IdentType == IdentyfikatorType.Nip;
        }

        protected override void Validate(string input)
        {
            if (!m_regex.IsMatch(input))
            {
                throw new System.Exception("Wpisz NIP lub PESEL" + EscMessage);
            }

            if (input.Replace("-", "").Length == 11)
            {
                if (!new PagePeselField().CheckPesel(input))
                    throw new System.Exception("Wpisany numer PESEL jest nieprawidłowy" + EscMessage);
            }
            else if (!new PageNipField().CheckNip(input))
            {
                throw new System.Exception("Wpisany numer NIP jest nieprawidłowy" + EscMessage);
            }
        }
    }
}

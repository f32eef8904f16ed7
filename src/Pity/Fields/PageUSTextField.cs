using System.Collections.Generic;
using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Nazwa urzędu skarbowego wpisywana tekstem (lub wybierana przyciskiem "Wybierz urząd
    /// skarbowy..."); rachunek urzędu z pliku urzędów (format w PageUSField.cs).
    /// </summary>
    public class PageUSTextField : PageTextField
    {
        List<string[]> m_usCodes;

        public PageUSTextField(Document doc, RectangleF r, Page p, string srcFile)
            : base(doc, r, p, "")
        {
            m_type = FieldType.US;
            m_usCodes = PageUSField.ReadUSCodes(srcFile);
        }

        /// <summary>
        /// Rachunek urzędu o nazwie z pola; pusty, gdy urzędu nie ma na liście.
        /// </summary>
        public string GetAccountNumber()
        {
            string name = Value.ToString().Trim();
            foreach (string[] us in m_usCodes)
            {
                if (string.Compare(us[1].Trim(), name, true) == 0)
                    return us[2].Trim();
            }
            return "";
        }
    }
}

// USCodes.txt (folder programu), jeden urząd skarbowy w wierszu, w UTF-8:
//     kod;nazwa;rachunek
// kod - czterocyfrowy kod urzędu (KodUrzedu e-deklaracji), nazwa - nazwa urzędu wpisywana
// w deklaracji, rachunek - 26 cyfr rachunku urzędu bez spacji (przelew podatku).
// Np.: 1471;PIERWSZY URZĄD SKARBOWY WARSZAWA-ŚRÓDMIEŚCIE;...
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;

namespace Pity
{
    /// <summary>
    /// Wybór urzędu skarbowego z listy urzędów w pliku.
    /// </summary>
    public class PageUSField : PageComboField
    {
        string m_sourceFile = "";

        public PageUSField(Document doc, RectangleF r, Page p, string srcFile)
        {
            m_sourceFile = srcFile;
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = FieldType.US;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            foreach (string[] us in ReadUSCodes(m_sourceFile))
            {
                m_combo.Items.Add(us[1]);
            }

            base.Init(doc, r, p);
        }

        /// <summary>
        /// Wiersze pliku urzędów z folderu programu, podzielone na kod, nazwę i rachunek.
        /// </summary>
        internal static List<string[]> ReadUSCodes(string srcFile)
        {
            List<string[]> list = new List<string[]>();
            using (StreamReader sr = new StreamReader(Document.GetPathToSoftware() + srcFile))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Trim() != "")
                        list.Add(line.Split(';'));
                }
            }
            return list;
        }
    }
}

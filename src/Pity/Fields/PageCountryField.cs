using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;

namespace Pity
{
    /// <summary>
    /// Wybór kraju z pliku krajów (wiersze "kod;nazwa", jak czyta ComboboxInputControl).
    /// </summary>
    public class PageCountryField : PageComboField
    {
        string m_sourceFile = "";

        public PageCountryField(Document doc, RectangleF r, Page p, string srcFile)
        {
            m_sourceFile = srcFile;
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            using (StreamReader sr = new StreamReader(Document.GetPathToSoftware() + m_sourceFile))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    m_combo.Items.Add(line.Split(';')[1]);
                }
            }

            base.Init(doc, r, p);
        }
    }
}

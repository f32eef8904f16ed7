/*
 * A combo field whose items are the second part of each line of the given file, read through
 * PageUSField.ReadUSCodes; the value starts empty.
 */
using System.Drawing;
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
            // Must be stored before Init, because Init reads this file.
            m_sourceFile = srcFile;
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            foreach (string[] country in PageUSField.ReadUSCodes(m_sourceFile))
            {
                // Each line needs at least two parts; only the part at index 1 is listed.
                m_combo.Items.Add(country[1]);
            }

            base.Init(doc, r, p);
        }
    }
}

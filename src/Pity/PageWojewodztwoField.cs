/*
 * Fills a combo field with one entry per line of a text file found under the software directory,
 * then runs the base field setup.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using System.Text.RegularExpressions;

namespace Pity
{
    public class PageWojewodztwoField : PageComboField
    {
        string m_sourceFile = "";

        public PageWojewodztwoField(Document doc, RectangleF r, Page p, string srcFile) 
        {
            // Must be set before Init below, because the overridden Init reads it to build the
            // file path.
            m_sourceFile = srcFile;
            m_regex = new Regex("");
            Init(doc, r, p);

            m_type = Field.FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            // wczytaj listę województw z pliku
            string path = Document.GetPathToSoftware();
            path += m_sourceFile;
            // The file name is added to the software path as given, with no separator inserted.
            StreamReader sr = new StreamReader(path);
            string obj;
            while ((obj = sr.ReadLine()) != null)
            {
                m_combo.Items.Add(obj);
            }

            base.Init(doc, r, p);
        }
    }
}

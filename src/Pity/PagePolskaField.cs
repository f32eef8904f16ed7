/*
 * Implements a combo field whose list holds the single entry "Polska". Its regex is empty, so it
 * matches any input, and the value starts empty.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Pity
{
    public class PagePolskaField : PageComboField
    {
        public PagePolskaField(Document doc, RectangleF r, Page p)
            : base()
        {
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = FieldType.Combo;
            // Domyślna wartość kraju
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            // The item is added before base.Init runs, so the list already has it during base
            // initialisation.
            m_combo.Items.Add("Polska");
            
            base.Init(doc, r, p);
        }
    }
}

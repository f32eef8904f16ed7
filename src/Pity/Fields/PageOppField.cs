using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Cel szczegółowy 1% wybierany z listy (OppSettings.GetOppTargetDetail).
    /// </summary>
    public class PageOppField : PageComboField
    {
        /// <summary>
        /// Editable pozwala wpisać własny tekst, bez niego tylko wybór z listy.
        /// </summary>
        [Flags]
        public enum OppAttribute
        {
            Editable = 0x1, // pole mozna edytowac
            List = 0x2 // wybor z listy pol
        }

        public PageOppField(Document doc, RectangleF r, Page p)
        {
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = FieldType.Combo;
            SetValue("");
        }

        public void SetOppAttribute(OppAttribute att)
        {
            if ((att & OppAttribute.Editable) == OppAttribute.Editable)
                m_combo.DropDownStyle = ComboBoxStyle.DropDown;
            else
                m_combo.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Pierwsza pozycja listy staje się wartością pola.
        /// </summary>
        public void SetDataSource(object dataSource, string displayMember, string valueMember)
        {
            m_combo.BindingContext = new BindingContext();
            m_combo.DataSource = dataSource;
            m_combo.DisplayMember = displayMember;
            m_combo.ValueMember = valueMember;

            if (m_combo.Items.Count > 0)
            {
                m_combo.SelectedIndex = 0;
                SetValue(m_combo.Text);
            }
        }
    }
}

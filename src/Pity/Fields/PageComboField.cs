using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Pole wyboru z listy. Klasy pochodne dodają pozycje do m_combo przed base.Init.
    /// </summary>
    public class PageComboField : PageField
    {
        protected ComboBox m_combo = new ComboBoxEx();

        public PageComboField()
        {
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_combo.DropDownStyle = ComboBoxStyle.DropDownList;
            m_editControl = m_combo;
            base.Init(doc, r, p);
        }

        /// <summary>
        /// Zaznacza pozycję równą wartości pola (bez względu na wielkość liter, wartość jest
        /// zapisana wielkimi literami).
        /// </summary>
        public override void EditField(float scale)
        {
            int index = m_combo.FindStringExact(Value.ToString());
            if (index < 0 && m_combo.DropDownStyle == ComboBoxStyle.DropDown)
                m_combo.Text = Value.ToString();
            else
                m_combo.SelectedIndex = index;

            base.EditField(scale);
        }
    }
}

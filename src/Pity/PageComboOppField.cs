/*
 * Wraps a ComboBoxOpp as a declaration field whose value is a Krs string. The string comes either
 * from the selected list item or from typed text, depending on the attribute. SetDataSource fills
 * the list and takes the first entry as the value. EditField maps the stored value back to a
 * matching item before editing begins.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Pity
{
    /// <summary>
    /// klasa reprezentujaca pole kombo na stronie deklaracji
    /// </summary>
    public class PageComboOppField : PageField
    {
        /// <summary>
        /// Flags enum: Editable decides whether free text is accepted. The setter only checks the
        /// Editable bit.
        /// </summary>
        [Flags]
        public enum OppAttribute
        {
            Editable = 0x1, // pole mozna edytowac
            List = 0x2 // wybor z listy pol
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="doc">dokument na ktorym jest pole</param>
        /// <param name="r">lokalizacja pola na arkuszu</param>
        /// <param name="p">strona na ktorej jest pole</param>
        public PageComboOppField(Document doc, RectangleF r, Page p)
        {
            // An empty pattern matches any text, so no input is rejected by the pattern.
            m_regex = new Regex("");
            // The comboOpp field initializer has already run here, so the Init override can hand
            // the control to the base.
            Init(doc, r, p);
            m_type = FieldType.Combo;
            SetValue("");

        }

        /// <summary>
        /// The default leaves the Editable bit unset, so selection is only from the list until
        /// SetOppAttribute is called.
        /// </summary>
        private OppAttribute m_oppAttribute = OppAttribute.List; // domyslnie tylko lista

        public void SetOppAttribute(OppAttribute att)
        {
            m_oppAttribute = att;
            if ((m_oppAttribute & OppAttribute.Editable) == OppAttribute.Editable)
            {
                comboOpp.DropDownStyle = ComboBoxStyle.DropDown; ;

            }
            else
                comboOpp.DropDownStyle = ComboBoxStyle.DropDownList; ;
        }




        ComboBoxOpp comboOpp = new ComboBoxOpp();

        /// <summary>
        /// metoda inicjalizuje edycyjne pole pasek
        /// </summary>
        protected override void Init(Document doc, RectangleF r, Page p)
        {
            // The edit control must be set before base.Init, which receives the same document,
            // rectangle and page.
            m_editControl = comboOpp;
            comboOpp.SelectedIndexChanged += new EventHandler(comboOpp_SelectedIndexChanged);

            comboOpp.TextChanged += new EventHandler(comboOpp_TextChanged);
            base.Init(doc, r, p);

        }

        void comboOpp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboOpp.SelectedItem != null)
            {
                OppItem item = (OppItem)comboOpp.SelectedItem;
                // Copies the chosen item's Krs so the control's Krs follows list selection.
                comboOpp.Krs = item.Krs;
            }
        }

        void comboOpp_TextChanged(object sender, EventArgs e)
        {
            // Typed text also becomes the Krs, so in editable mode free input can differ from
            // every item.
            comboOpp.Krs = comboOpp.Text;
        }


        /// <summary>
        /// metoda rozpoczynajaca edycje pola
        /// </summary>
        /// <param name="scale">skala w ktorej wyswietlany jest dokument</param>
        public override void EditField(float scale)
        {
            // Clears any selection first, so an earlier choice does not stay selected when no
            // item's Krs equals the current value.
            comboOpp.SelectedIndex = -1;
            foreach (OppItem item in comboOpp.Items)
            {
                if (item.Krs == Value.ToString())
                {
                    comboOpp.SelectedItem = item;
                    break;
                }
            }

            if (comboOpp.SelectedItem == null)
            {
                // With no matching item, the raw value is shown as text. Through TextChanged this
                // also sets Krs to it.
                comboOpp.Text = Value.ToString();
            }
            base.EditField(scale);
        }

        public void SetDataSource(object dataSource, string displayMember, string valueMember)
        {

            // A temporary BindingContext lets the data binding fill Items. It is detached once the
            // members are set.
            comboOpp.BindingContext = new BindingContext();
            comboOpp.DataSource = dataSource;
            comboOpp.ValueMember = valueMember;
            comboOpp.DisplayMember = displayMember;
            comboOpp.BindingContext = null;

            if (comboOpp.Items.Count > 0)
            {
                // Selecting the first entry raises SelectedIndexChanged, which sets Krs before it
                // is stored as the value. An empty source leaves the value unchanged.
                comboOpp.SelectedIndex = 0;
                this.SetValue(comboOpp.Krs);
            }
        }
    }
}

// Stand-in for DevExpress WinForms v11.1 (DevExpress.XtraEditors), a library no package registry
// serves. Built on System.Windows.Forms: every editor is its nearest WinForms control, with the
// DevExpress members the program calls on top.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        TopCenter
    }

    public class XtraForm : Form
    {
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();

        public UserLookAndFeel LookAndFeel
        {
            get { return m_LookAndFeel; }
        }
    }

    public class XtraUserControl : UserControl
    {
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Both overloads open the standard WinForms message box, while DevExpress XtraMessageBox
        /// draws its own dialog in the application's skin.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>Label that sizes itself to its text.</summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject m_Appearance;

        public LabelControl()
        {
            m_Appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance
        {
            get { return m_Appearance; }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject m_Appearance;
        private BorderStyles m_BorderStyle;

        public PanelControl()
        {
            m_Appearance = new AppearanceObject(this);
            base.BorderStyle = Ramka.NaWinForms(m_BorderStyle);
        }

        public AppearanceObject Appearance
        {
            get { return m_Appearance; }
        }

        public new BorderStyles BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                base.BorderStyle = Ramka.NaWinForms(value);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SimpleButton : Button
    {
        private readonly AppearanceObject m_Appearance;
        private string m_ToolTip;
        private ImageLocation m_ImageLocation;

        public SimpleButton()
        {
            m_Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance
        {
            get { return m_Appearance; }
        }

        public string ToolTip
        {
            get { return m_ToolTip; }
            set
            {
                m_ToolTip = value;
                WspolnaPodpowiedz.Ustaw(this, value);
            }
        }

        public ImageLocation ImageLocation
        {
            get { return m_ImageLocation; }
            set
            {
                m_ImageLocation = value;
                // Any value other than TopCenter gives Overlay, which stacks the image and the
                // text on the same spot; in DevExpress, Default puts the image beside the text.
                TextImageRelation = value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay;
            }
        }
    }

    /// <summary>
    /// Text box. With Properties.Mask.MaskType = Numeric it takes only digits and one decimal
    /// separator, and its text is always a number in the current culture written with the mask's
    /// format (EditMask "########0.00;" gives "0,00" under pl-PL).
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit m_Properties;
        private bool m_Formatowanie;

        public TextEdit()
        {
            m_Properties = new RepositoryItemTextEdit();
            m_Properties.Wlasciciel = this;
        }

        public RepositoryItemTextEdit Properties
        {
            get { return m_Properties; }
        }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Liczbowa ? Formatuj(value) : value; }
        }

        private bool Liczbowa
        {
            get { return m_Properties != null && m_Properties.Mask.MaskType == MaskType.Numeric; }
        }

        /// <summary>The number in text (either '.' or ',' as separator; empty or not a number is 0) in the mask's format.</summary>
        private string Formatuj(string tekst)
        {
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string format = m_Properties.Mask.EditMask ?? string.Empty;
            int srednik = format.IndexOf(';');
            if (srednik >= 0)
            {
                format = format.Substring(0, srednik);
            }
            string t = (tekst ?? string.Empty).Trim().Replace(".", nf.NumberDecimalSeparator).Replace(",", nf.NumberDecimalSeparator);
            decimal liczba;
            if (!decimal.TryParse(t, NumberStyles.Number, nf, out liczba))
            {
                liczba = 0;
            }
            return liczba.ToString(format, nf);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Liczbowa && !char.IsControl(e.KeyChar))
            {
                string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    string bezZaznaczenia = Text.Remove(SelectionStart, SelectionLength);
                    if (bezZaznaczenia.Contains(separator))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.KeyChar = separator[0];
                    }
                }
                else if (!char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>An emptied numeric box shows 0 at once, so the text never stops being a number.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (Liczbowa && !m_Formatowanie && base.Text.Length == 0)
            {
                m_Formatowanie = true;
                base.Text = Formatuj(string.Empty);
                SelectAll();
                m_Formatowanie = false;
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Liczbowa)
            {
                base.Text = Formatuj(base.Text);
            }
            base.OnLeave(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit m_Properties = new RepositoryItemPictureEdit();
        private string m_ToolTip;

        public PictureEdit()
        {
            m_Properties.Wlasciciel = this;
        }

        public RepositoryItemPictureEdit Properties
        {
            get { return m_Properties; }
        }

        public string ToolTip
        {
            get { return m_ToolTip; }
            set
            {
                m_ToolTip = value;
                WspolnaPodpowiedz.Ustaw(this, value);
            }
        }
    }

    /// <summary>
    /// Drop-down list bound to Properties.DataSource. EditValue is the ValueMember of the chosen
    /// row; EditValueChanged is raised whenever it changes, from code or by the user.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit m_Properties;
        private object m_EditValue;
        private int m_Ustawianie;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            m_Properties = new RepositoryItemLookUpEdit(this);
        }

        public RepositoryItemLookUpEdit Properties
        {
            get { return m_Properties; }
        }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return m_EditValue; }
            set
            {
                if (Equals(m_EditValue, value))
                {
                    return;
                }
                m_EditValue = value;
                PokazWartosc();
                if (EditValueChanged != null)
                {
                    EditValueChanged(this, EventArgs.Empty);
                }
            }
        }

        internal void UstawZrodlo(object zrodlo, string displayMember, string valueMember)
        {
            m_Ustawianie++;
            try
            {
                DataSource = zrodlo;
                DisplayMember = displayMember ?? string.Empty;
                ValueMember = valueMember ?? string.Empty;
            }
            finally
            {
                m_Ustawianie--;
            }
            PokazWartosc();
        }

        /// <summary>Selects the row of EditValue, or none when no row has it.</summary>
        private void PokazWartosc()
        {
            m_Ustawianie++;
            try
            {
                int indeks = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Equals(Wartosc(Items[i]), m_EditValue))
                    {
                        indeks = i;
                        break;
                    }
                }
                SelectedIndex = indeks;
            }
            finally
            {
                m_Ustawianie--;
            }
        }

        private object Wartosc(object element)
        {
            return string.IsNullOrEmpty(ValueMember) ? element : FilterItemOnProperty(element, ValueMember);
        }

        /// <summary>Binding the list (when the box gets a parent) selects a row; that is no choice of the user.</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            m_Ustawianie++;
            try
            {
                base.OnBindingContextChanged(e);
            }
            finally
            {
                m_Ustawianie--;
            }
            PokazWartosc();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (m_Ustawianie == 0 && SelectedIndex >= 0)
            {
                EditValue = Wartosc(SelectedItem);
            }
        }
    }

    /// <summary>Combo box whose items come from Properties.Items.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox m_Properties;

        public ComboBoxEdit()
        {
            m_Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties
        {
            get { return m_Properties; }
        }

        /// <summary>
        /// Text of the item just chosen from the list (choosing an item selects the whole text of
        /// the editor); otherwise the text selected in the edit box.
        /// </summary>
        public new string SelectedText
        {
            get { return SelectedIndex >= 0 ? GetItemText(SelectedItem) : base.SelectedText; }
        }
    }

    /// <summary>Panel that scrolls its content.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Only stored. Nothing in this stub reads it, so it changes no scrolling here, while in
        /// DevExpress it decides whether the focused control is scrolled into view.
        /// </summary>
        public bool AlwaysScrollActiveControlIntoView { get; set; }
    }
}

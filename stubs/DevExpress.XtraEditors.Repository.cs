// Stand-in for DevExpress WinForms v11.1 (DevExpress.XtraEditors.Repository), a library no package
// registry serves. Built on System.Windows.Forms: the settings of an editor ("Properties") pass
// on to the WinForms control that owns them.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; standalone ones (BarManager.RepositoryItems) have no owner.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private readonly AppearanceObject m_Appearance = new AppearanceObject();
        private Control m_Wlasciciel;

        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        public AppearanceObject Appearance
        {
            get { return m_Appearance; }
        }

        /// <summary>The editor these settings belong to, or null.</summary>
        internal Control Wlasciciel
        {
            get { return m_Wlasciciel; }
            set
            {
                m_Wlasciciel = value;
                m_Appearance.Wlasciciel = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties m_Mask = new MaskProperties();
        private readonly AppearanceObject m_AppearanceDisabled = new AppearanceObject();
        private readonly AppearanceObject m_AppearanceFocused = new AppearanceObject();
        private BorderStyles m_BorderStyle;
        private int m_MaxLength;
        private bool m_ReadOnly;

        /// <summary>
        /// Mask settings are only stored here; no input mask is applied to the owner, while
        /// DevExpress restricts and formats input by them.
        /// </summary>
        public MaskProperties Mask
        {
            get { return m_Mask; }
        }

        /// <summary>
        /// Unlike Appearance, these two never get the owner, so they are not applied here;
        /// DevExpress uses them for disabled and focused editors.
        /// </summary>
        public AppearanceObject AppearanceDisabled
        {
            get { return m_AppearanceDisabled; }
        }

        public AppearanceObject AppearanceFocused
        {
            get { return m_AppearanceFocused; }
        }

        /// <summary>Most characters the user may type; 0 means no limit.</summary>
        public int MaxLength
        {
            get { return m_MaxLength; }
            set
            {
                m_MaxLength = value;
                TextBoxBase pole = Wlasciciel as TextBoxBase;
                if (pole != null)
                {
                    // Zero restores the WinForms default of 32767 characters, so the owner stays
                    // limited, whereas in DevExpress a MaxLength of 0 lifts the limit.
                    pole.MaxLength = value > 0 ? value : 32767;
                }
            }
        }

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                m_ReadOnly = value;
                TextBoxBase pole = Wlasciciel as TextBoxBase;
                if (pole != null)
                {
                    pole.ReadOnly = value;
                }
            }
        }

        public BorderStyles BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                TextBoxBase pole = Wlasciciel as TextBoxBase;
                if (pole != null)
                {
                    pole.BorderStyle = Ramka.NaWinForms(value);
                }
            }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    /// <summary>Settings of an editor with drop-down buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection m_Buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons
        {
            get { return m_Buttons; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection m_Items;

        internal RepositoryItemComboBox(ComboBox wlasciciel)
        {
            Wlasciciel = wlasciciel;
            m_Items = new ComboBoxItemCollection(wlasciciel);
        }

        public ComboBoxItemCollection Items
        {
            get { return m_Items; }
        }
    }

    /// <summary>
    /// Settings of a LookUpEdit. The data source and its members go to the owning combo box;
    /// text shown for no value (NullText) and the header/footer switches of the drop-down are kept.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private readonly LookUpEdit m_Edytor;
        private object m_DataSource;
        private string m_DisplayMember;
        private string m_ValueMember;

        internal RepositoryItemLookUpEdit(LookUpEdit edytor)
        {
            Wlasciciel = edytor;
            m_Edytor = edytor;
        }

        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                m_Edytor.UstawZrodlo(value, m_DisplayMember, m_ValueMember);
            }
        }

        public string DisplayMember
        {
            get { return m_DisplayMember; }
            set
            {
                m_DisplayMember = value;
                m_Edytor.UstawZrodlo(m_DataSource, value, m_ValueMember);
            }
        }

        public string ValueMember
        {
            get { return m_ValueMember; }
            set
            {
                m_ValueMember = value;
                m_Edytor.UstawZrodlo(m_DataSource, m_DisplayMember, value);
            }
        }

        public string NullText { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowHeader { get; set; }

        public bool UseParentBackground { get; set; }
    }
}

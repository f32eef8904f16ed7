// Stand-in for DevExpress WinForms v11.1 (DevExpress.XtraEditors.Controls, .Mask, .DXErrorProvider),
// a library no package registry serves. Built on System.Windows.Forms; holds only the members the
// program calls.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat
    }

    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    /// <summary>
    /// Buttons of a drop-down editor. The WinForms combo box draws its own drop-down button, so
    /// the buttons are not kept.
    /// </summary>
    public class EditorButtonCollection
    {
        public void AddRange(EditorButton[] buttons)
        {
        }
    }

    /// <summary>Items of a ComboBoxEdit; they go straight into the combo box's list.</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox m_Wlasciciel;

        internal ComboBoxItemCollection(ComboBox wlasciciel)
        {
            m_Wlasciciel = wlasciciel;
        }

        public void AddRange(ICollection collection)
        {
            object[] elementy = new object[collection.Count];
            collection.CopyTo(elementy, 0);
            m_Wlasciciel.Items.AddRange(elementy);
        }
    }

    /// <summary>WinForms border of a DevExpress border style.</summary>
    internal static class Ramka
    {
        internal static BorderStyle NaWinForms(BorderStyles styl)
        {
            return styl == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }

        public MaskType MaskType { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error icon with its text beside a control, as ErrorProvider does.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container)
            : base(container)
        {
        }

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }
    }
}

// Stand-in for DevExpress WinForms v11.1 (DevExpress.XtraBars), a library no package registry
// serves. Built on System.Windows.Forms: at EndInit the BarManager turns its bars into a MenuStrip
// (MainMenu), a StatusStrip (StatusBar) and ToolStrips (the rest), placed in the BarDockControl of
// the bar's side. Each BarItem keeps the strip items made for it, so later changes of Caption,
// Enabled, Visibility, Checked and EditValue reach them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        Top,
        Bottom
    }

    [Flags]
    public enum BarCanDockStyle
    {
        Bottom = 8
    }

    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Right
    }

    public class ItemClickEventArgs : EventArgs
    {
        private readonly BarItem m_Item;

        public ItemClickEventArgs(BarItem item)
        {
            m_Item = item;
        }

        public BarItem Item
        {
            get { return m_Item; }
        }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarShortcut
    {
        private readonly Keys m_Key;

        public BarShortcut(Keys key)
        {
            m_Key = key;
        }

        public Keys Key
        {
            get { return m_Key; }
        }
    }

    /// <summary>An item placed on a bar or in a sub-menu, with a separator before it when beginGroup.</summary>
    public class LinkPersistInfo
    {
        private readonly BarItem m_Item;
        private readonly bool m_BeginGroup;

        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            m_Item = item;
            m_BeginGroup = beginGroup;
        }

        public BarItem Item
        {
            get { return m_Item; }
        }

        public bool BeginGroup
        {
            get { return m_BeginGroup; }
        }

        /// <summary>Adds the links' strip items (and separators) to a strip or drop-down.</summary>
        internal static void Wstaw(IEnumerable<LinkPersistInfo> linki, ToolStrip pasek, ToolStripItemCollection elementy)
        {
            foreach (LinkPersistInfo link in linki)
            {
                if (link.BeginGroup)
                {
                    elementy.Add(new ToolStripSeparator());
                }
                elementy.Add(link.Item.UtworzElement(pasek));
            }
        }
    }

    /// <summary>
    /// Apart from DrawDragBorder (the grip) and DrawSizeGrip (the status bar), these options are
    /// only stored here, while DevExpress applies each of them to the bar.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    public abstract class BarItem
    {
        private readonly List<ToolStripItem> m_Elementy = new List<ToolStripItem>();
        private string m_Caption;
        private bool m_Enabled = true;
        private BarItemVisibility m_Visibility;

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return m_Caption; }
            set
            {
                m_Caption = value;
                Odswiez();
            }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                Odswiez();
            }
        }

        public BarItemVisibility Visibility
        {
            get { return m_Visibility; }
            set
            {
                m_Visibility = value;
                Odswiez();
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Stored only: no strip item here gets an image, whereas DevExpress draws the item's image
        /// from the manager's Images by this index.
        /// </summary>
        public int ImageIndex { get; set; }

        public object Tag { get; set; }

        public BarShortcut ItemShortcut { get; set; }

        /// <summary>Strip items made for this item so far.</summary>
        protected IEnumerable<ToolStripItem> Elementy
        {
            get { return m_Elementy; }
        }

        internal ToolStripItem UtworzElement(ToolStrip pasek)
        {
            ToolStripItem element = UtworzElementCore(pasek);
            element.Name = Name;
            m_Elementy.Add(element);
            Zastosuj(element);
            return element;
        }

        /// <summary>Makes the strip item for a place: a menu (MenuStrip or drop-down), a tool bar or the status bar.</summary>
        protected abstract ToolStripItem UtworzElementCore(ToolStrip pasek);

        protected virtual void Zastosuj(ToolStripItem element)
        {
            element.Text = m_Caption;
            element.Enabled = m_Enabled;
            element.Available = m_Visibility != BarItemVisibility.Never;
        }

        private void Odswiez()
        {
            foreach (ToolStripItem element in m_Elementy)
            {
                Zastosuj(element);
            }
        }

        protected void OnItemClick()
        {
            Zglos(ItemClick);
        }

        /// <summary>Raises an item event of this item.</summary>
        protected void Zglos(ItemClickEventHandler zdarzenie)
        {
            if (zdarzenie != null)
            {
                zdarzenie(this, new ItemClickEventArgs(this));
            }
        }

        protected static bool WMenu(ToolStrip pasek)
        {
            return pasek is MenuStrip || pasek is ToolStripDropDown;
        }
    }

    /// <summary>A menu command, or a tool bar button showing its caption.</summary>
    public class BarButtonItem : BarItem
    {
        protected override ToolStripItem UtworzElementCore(ToolStrip pasek)
        {
            ToolStripItem element;
            if (WMenu(pasek))
            {
                ToolStripMenuItem pozycja = new ToolStripMenuItem();
                // Shortcuts work here only for items placed in a menu, through the menu item's
                // ShortcutKeys; a button on a tool bar ignores ItemShortcut, unlike DevExpress,
                // where the shortcut invokes the item wherever it is linked.
                if (ItemShortcut != null)
                {
                    pozycja.ShortcutKeys = ItemShortcut.Key;
                }
                element = pozycja;
            }
            else
            {
                element = new ToolStripButton();
            }
            element.Click += delegate { OnItemClick(); };
            return element;
        }
    }

    /// <summary>A menu with the items of LinksPersistInfo; a click on it raises ItemClick.</summary>
    public class BarSubItem : BarItem
    {
        private readonly List<LinkPersistInfo> m_LinksPersistInfo = new List<LinkPersistInfo>();

        public List<LinkPersistInfo> LinksPersistInfo
        {
            get { return m_LinksPersistInfo; }
        }

        protected override ToolStripItem UtworzElementCore(ToolStrip pasek)
        {
            ToolStripMenuItem pozycja = new ToolStripMenuItem();
            LinkPersistInfo.Wstaw(m_LinksPersistInfo, pozycja.DropDown, pozycja.DropDownItems);
            pozycja.Click += delegate { OnItemClick(); };
            return pozycja;
        }
    }

    /// <summary>A menu item with a check mark the user toggles; CheckedChanged follows each change.</summary>
    public class BarCheckItem : BarItem
    {
        private bool m_Checked;

        public event ItemClickEventHandler CheckedChanged;

        /// <summary>
        /// Read-only here, changing only through a click on one of its menu items; in DevExpress
        /// Checked can also be set in code.
        /// </summary>
        public bool Checked
        {
            get { return m_Checked; }
        }

        protected override ToolStripItem UtworzElementCore(ToolStrip pasek)
        {
            ToolStripMenuItem pozycja = new ToolStripMenuItem();
            pozycja.CheckOnClick = true;
            pozycja.Checked = m_Checked;
            pozycja.CheckedChanged += delegate { UstawChecked(pozycja.Checked); };
            pozycja.Click += delegate { OnItemClick(); };
            return pozycja;
        }

        private void UstawChecked(bool wartosc)
        {
            if (wartosc == m_Checked)
            {
                return;
            }
            m_Checked = wartosc;
            foreach (ToolStripItem element in Elementy)
            {
                ((ToolStripMenuItem)element).Checked = wartosc;
            }
            Zglos(CheckedChanged);
        }
    }

    /// <summary>Text on a bar; on the status bar a status label, put at the right end with Alignment = Right.</summary>
    public class BarStaticItem : BarItem
    {
        public BarItemLinkAlignment Alignment { get; set; }

        /// <summary>
        /// Border and TextAlignment are only stored here, so the label keeps the WinForms default
        /// border and text alignment, while DevExpress draws them.
        /// </summary>
        public BorderStyles Border { get; set; }

        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem UtworzElementCore(ToolStrip pasek)
        {
            ToolStripLabel etykieta = pasek is StatusStrip ? new ToolStripStatusLabel() : new ToolStripLabel();
            etykieta.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            return etykieta;
        }
    }

    /// <summary>
    /// An editor on a bar showing EditValue (a text box for a RepositoryItemTextEdit). The user's
    /// text becomes EditValue when editing ends (Enter or leaving the box), and HiddenEditor is
    /// raised then.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object m_EditValue;
        private bool m_Edycja;

        public event ItemClickEventHandler HiddenEditor;

        public RepositoryItem Edit { get; set; }

        public int Width { get; set; }

        public object EditValue
        {
            get { return m_EditValue; }
            set
            {
                m_EditValue = value;
                foreach (ToolStripItem element in Elementy)
                {
                    element.Text = Convert.ToString(value);
                }
            }
        }

        protected override ToolStripItem UtworzElementCore(ToolStrip pasek)
        {
            ToolStripTextBox pole = new ToolStripTextBox();
            // Of the Edit settings only a positive MaxLength reaches the text box here; DevExpress
            // shows the full repository editor, with its mask, read-only state and appearance.
            RepositoryItemTextEdit ustawienia = Edit as RepositoryItemTextEdit;
            if (ustawienia != null && ustawienia.MaxLength > 0)
            {
                pole.MaxLength = ustawienia.MaxLength;
            }
            if (Width > 0)
            {
                pole.AutoSize = false;
                pole.Width = Width;
            }
            pole.Enter += delegate { m_Edycja = true; };
            pole.KeyPress += delegate { m_Edycja = true; };
            pole.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    ZakonczEdycje(pole);
                }
            };
            pole.Leave += delegate { ZakonczEdycje(pole); };
            return pole;
        }

        protected override void Zastosuj(ToolStripItem element)
        {
            base.Zastosuj(element);
            element.Text = Convert.ToString(m_EditValue);
        }

        private void ZakonczEdycje(ToolStripTextBox pole)
        {
            if (!m_Edycja)
            {
                return;
            }
            m_Edycja = false;
            EditValue = pole.Text;
            Zglos(HiddenEditor);
        }
    }

    public class Bar
    {
        private readonly List<LinkPersistInfo> m_LinksPersistInfo = new List<LinkPersistInfo>();
        private readonly BarOptions m_OptionsBar = new BarOptions();

        public string BarName { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// DockCol is ignored here and every bar takes a whole row, whereas DevExpress can place
        /// bars side by side in one row by column.
        /// </summary>
        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public List<LinkPersistInfo> LinksPersistInfo
        {
            get { return m_LinksPersistInfo; }
        }

        public BarOptions OptionsBar
        {
            get { return m_OptionsBar; }
        }
    }

    /// <summary>Strip of the form's edge; its height follows the bars placed in it.</summary>
    public class BarDockControl : Control
    {
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += delegate { Dopasuj(); };
            Dopasuj();
        }

        private void Dopasuj()
        {
            int wysokosc = 0;
            foreach (Control c in Controls)
            {
                wysokosc += c.Height;
            }
            Height = wysokosc;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private readonly List<Bar> m_Bars = new List<Bar>();
        private readonly List<BarDockControl> m_DockControls = new List<BarDockControl>();
        private readonly List<BarItem> m_Items = new List<BarItem>();
        private readonly List<RepositoryItem> m_RepositoryItems = new List<RepositoryItem>();

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public bool AllowCustomization { get; set; }

        public List<Bar> Bars
        {
            get { return m_Bars; }
        }

        public List<BarDockControl> DockControls
        {
            get { return m_DockControls; }
        }

        public Control Form { get; set; }

        public object Images { get; set; }

        public List<BarItem> Items
        {
            get { return m_Items; }
        }

        public Bar MainMenu { get; set; }

        public int MaxItemId { get; set; }

        public List<RepositoryItem> RepositoryItems
        {
            get { return m_RepositoryItems; }
        }

        public Bar StatusBar { get; set; }

        /// <summary>
        /// Empty here, and nothing is built until EndInit; bars or links added after EndInit never
        /// reach the strips, whereas DevExpress updates its bars when they change at run time.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (Form == null)
            {
                return;
            }
            // Bars of a lower DockRow lie nearer the form's edge; docking puts the control added
            // last outermost, so they go in last.
            List<Bar> paski = new List<Bar>(m_Bars);
            paski.Sort(delegate(Bar a, Bar b) { return b.DockRow.CompareTo(a.DockRow); });
            foreach (Bar bar in paski)
            {
                ToolStrip pasek = UtworzPasek(bar);
                DockStyle strona = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                pasek.Dock = strona;
                Control miejsce = m_DockControls.Find(delegate(BarDockControl d) { return d.Dock == strona; });
                (miejsce ?? Form).Controls.Add(pasek);
            }
        }

        private ToolStrip UtworzPasek(Bar bar)
        {
            ToolStrip pasek;
            if (bar == MainMenu)
            {
                MenuStrip menu = new MenuStrip();
                Form okno = Form as Form;
                if (okno != null)
                {
                    okno.MainMenuStrip = menu;
                }
                pasek = menu;
            }
            else if (bar == StatusBar)
            {
                StatusStrip status = new StatusStrip();
                status.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                status.SizingGrip = bar.OptionsBar.DrawSizeGrip;
                pasek = status;
            }
            else
            {
                pasek = new ToolStrip();
            }
            pasek.Name = bar.BarName;
            pasek.Text = bar.Text;
            pasek.GripStyle = bar.OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
            pasek.SuspendLayout();
            LinkPersistInfo.Wstaw(bar.LinksPersistInfo, pasek, pasek.Items);
            pasek.ResumeLayout();
            return pasek;
        }
    }
}

// Stand-in for DevExpress WinForms v11.1 (DevExpress.XtraNavBar), a library no package registry
// serves. Built on System.Windows.Forms as a navigation pane: the caption of the active group on
// top, its links (or its control container) below, and one button per group at the bottom.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind
    {
        NavigationPane
    }

    public enum NavBarGroupStyle
    {
        Default,
        ControlContainer
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        private readonly NavBarItemLink m_Link;

        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            m_Link = link;
        }

        public NavBarItemLink Link
        {
            get { return m_Link; }
        }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarGroupEventArgs : EventArgs
    {
        private readonly NavBarGroup m_Group;

        public NavBarGroupEventArgs(NavBarGroup group)
        {
            m_Group = group;
        }

        public NavBarGroup Group
        {
            get { return m_Group; }
        }
    }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavPaneOptions
    {
        /// <summary>
        /// These options are only stored. This pane has no expand button, overflow panel or
        /// splitter, which the DevExpress navigation pane shows or hides through these settings.
        /// </summary>
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; }
        public bool ShowOverflowPanel { get; set; }
        public bool ShowSplitter { get; set; }
    }

    /// <summary>Control a ControlContainer group shows in place of links; the program adds it to the pane's Controls.</summary>
    public class NavBarGroupControlContainer : Panel
    {
    }

    public class NavBarItem
    {
        private readonly List<NavBarItemLink> m_Links = new List<NavBarItemLink>();
        private string m_Caption;

        public string Caption
        {
            get { return m_Caption; }
            set
            {
                m_Caption = value;
                if (NavBar != null)
                {
                    NavBar.Odswiez();
                }
            }
        }

        public string Name { get; set; }

        /// <summary>The links showing this item, one per group it was added to.</summary>
        public IList<NavBarItemLink> Links
        {
            get { return m_Links; }
        }

        /// <summary>The control whose Items hold this item, or null.</summary>
        public NavBarControl NavBar { get; internal set; }
    }

    public class NavBarItemLink
    {
        private readonly NavBarItem m_Item;
        private readonly NavBarGroup m_Group;

        internal NavBarItemLink(NavBarItem item, NavBarGroup group)
        {
            m_Item = item;
            m_Group = group;
        }

        public NavBarItem Item
        {
            get { return m_Item; }
        }

        internal NavBarGroup Group
        {
            get { return m_Group; }
        }

        /// <summary>Does what a click on the link does: its group becomes active, the link selected, LinkClicked raised.</summary>
        public void PerformClick()
        {
            NavBarControl navBar = m_Group.NavBar ?? m_Item.NavBar;
            if (navBar != null)
            {
                navBar.KliknijLink(this);
            }
        }
    }

    public class NavLinkCollection : IEnumerable
    {
        private readonly List<NavBarItemLink> m_Linki = new List<NavBarItemLink>();
        private readonly NavBarGroup m_Grupa;

        internal NavLinkCollection(NavBarGroup grupa)
        {
            m_Grupa = grupa;
        }

        public int Count
        {
            get { return m_Linki.Count; }
        }

        public NavBarItemLink this[int index]
        {
            get { return m_Linki[index]; }
        }

        /// <summary>Adds a link to the item; the item joins the Items of the group's control.</summary>
        public NavBarItemLink Add(NavBarItem item)
        {
            NavBarItemLink link = new NavBarItemLink(item, m_Grupa);
            m_Linki.Add(link);
            item.Links.Add(link);
            if (m_Grupa.NavBar != null)
            {
                m_Grupa.NavBar.Items.Dolacz(item);
                m_Grupa.NavBar.Odswiez();
            }
            return link;
        }

        public int IndexOf(NavBarItemLink link)
        {
            return m_Linki.IndexOf(link);
        }

        internal void Usun(NavBarItemLink link)
        {
            m_Linki.Remove(link);
        }

        public IEnumerator GetEnumerator()
        {
            return m_Linki.GetEnumerator();
        }
    }

    public class NavBarGroup
    {
        private readonly NavLinkCollection m_ItemLinks;
        private string m_Caption;
        private int m_SelectedLinkIndex = -1;

        public NavBarGroup()
        {
            m_ItemLinks = new NavLinkCollection(this);
        }

        public string Name { get; set; }

        public string Caption
        {
            get { return m_Caption; }
            set
            {
                m_Caption = value;
                if (NavBar != null)
                {
                    NavBar.Odswiez();
                }
            }
        }

        public bool Expanded { get; set; }

        public NavBarGroupStyle GroupStyle { get; set; }

        public NavBarGroupControlContainer ControlContainer { get; set; }

        public NavLinkCollection ItemLinks
        {
            get { return m_ItemLinks; }
        }

        /// <summary>Links shown; this pane hides none.</summary>
        public NavLinkCollection VisibleItemLinks
        {
            get { return m_ItemLinks; }
        }

        /// <summary>Index of the group's selected link; setting it selects that link in the control.</summary>
        public int SelectedLinkIndex
        {
            get { return m_SelectedLinkIndex; }
            set
            {
                m_SelectedLinkIndex = value;
                if (NavBar != null && value >= 0 && value < m_ItemLinks.Count)
                {
                    NavBar.SelectedLink = m_ItemLinks[value];
                }
            }
        }

        /// <summary>The control whose Groups hold this group, or null.</summary>
        internal NavBarControl NavBar { get; set; }
    }

    public class NavBarGroupCollection : IEnumerable
    {
        private readonly List<NavBarGroup> m_Grupy = new List<NavBarGroup>();
        private readonly NavBarControl m_Wlasciciel;

        internal NavBarGroupCollection(NavBarControl wlasciciel)
        {
            m_Wlasciciel = wlasciciel;
        }

        public int Count
        {
            get { return m_Grupy.Count; }
        }

        public NavBarGroup this[int index]
        {
            get { return m_Grupy[index]; }
        }

        /// <summary>The group with this Name, or null.</summary>
        public NavBarGroup this[string name]
        {
            get { return m_Grupy.Find(delegate(NavBarGroup g) { return g.Name == name; }); }
        }

        public NavBarGroup Add(NavBarGroup group)
        {
            m_Grupy.Add(group);
            group.NavBar = m_Wlasciciel;
            foreach (NavBarItemLink link in group.ItemLinks)
            {
                m_Wlasciciel.Items.Dolacz(link.Item);
            }
            m_Wlasciciel.Odswiez();
            return group;
        }

        public void Remove(NavBarGroup group)
        {
            if (m_Grupy.Remove(group))
            {
                group.NavBar = null;
                m_Wlasciciel.GrupaUsunieta(group);
            }
        }

        public void Clear()
        {
            foreach (NavBarGroup group in m_Grupy.ToArray())
            {
                Remove(group);
            }
        }

        public int IndexOf(NavBarGroup group)
        {
            return m_Grupy.IndexOf(group);
        }

        /// <summary>Groups shown; this pane hides none.</summary>
        public int GetVisibleGroupCount()
        {
            return m_Grupy.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Grupy.GetEnumerator();
        }
    }

    public class NavItemCollection : IEnumerable
    {
        private readonly List<NavBarItem> m_Elementy = new List<NavBarItem>();
        private readonly NavBarControl m_Wlasciciel;

        internal NavItemCollection(NavBarControl wlasciciel)
        {
            m_Wlasciciel = wlasciciel;
        }

        /// <summary>The item with this Name, or null.</summary>
        public NavBarItem this[string name]
        {
            get { return m_Elementy.Find(delegate(NavBarItem i) { return i.Name == name; }); }
        }

        internal void Dolacz(NavBarItem item)
        {
            if (!m_Elementy.Contains(item))
            {
                m_Elementy.Add(item);
                item.NavBar = m_Wlasciciel;
            }
        }

        /// <summary>Removes the item together with its links in every group.</summary>
        public void Remove(NavBarItem item)
        {
            m_Elementy.Remove(item);
            foreach (NavBarItemLink link in item.Links)
            {
                link.Group.ItemLinks.Usun(link);
                if (m_Wlasciciel.SelectedLink == link)
                {
                    m_Wlasciciel.SelectedLink = null;
                }
            }
            item.Links.Clear();
            item.NavBar = null;
            m_Wlasciciel.Odswiez();
        }

        public IEnumerator GetEnumerator()
        {
            return m_Elementy.GetEnumerator();
        }
    }

    /// <summary>
    /// Navigation pane. ActiveGroup (the first group until another is chosen) shows its links, or
    /// its ControlContainer; a group button or ActiveGroup makes a group active and raises
    /// GroupExpanded; a click on a link (or PerformClick) raises LinkClicked.
    /// </summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        private const int WysokoscPrzycisku = 28;

        private readonly NavBarGroupCollection m_Groups;
        private readonly NavItemCollection m_Items;
        private readonly NavPaneOptions m_OptionsNavPane = new NavPaneOptions();
        private readonly Label m_Naglowek;
        private readonly FlowLayoutPanel m_PanelLinkow;
        private readonly Panel m_PanelGrup;
        private NavBarGroup m_ActiveGroup;
        private NavBarItemLink m_SelectedLink;
        private BorderStyles m_BorderStyle;
        private bool m_DoOdswiezenia;

        public NavBarControl()
        {
            m_Groups = new NavBarGroupCollection(this);
            m_Items = new NavItemCollection(this);

            m_PanelLinkow = new FlowLayoutPanel();
            m_PanelLinkow.Dock = DockStyle.Fill;
            m_PanelLinkow.FlowDirection = FlowDirection.TopDown;
            m_PanelLinkow.WrapContents = false;
            m_PanelLinkow.AutoScroll = true;
            m_PanelLinkow.BackColor = SystemColors.Window;

            m_Naglowek = new Label();
            m_Naglowek.Dock = DockStyle.Top;
            m_Naglowek.Height = 24;
            m_Naglowek.TextAlign = ContentAlignment.MiddleLeft;
            m_Naglowek.Font = new Font(Font, FontStyle.Bold);

            m_PanelGrup = new Panel();
            m_PanelGrup.Dock = DockStyle.Bottom;
            m_PanelGrup.Height = 0;

            // Docking runs from the last control added: group buttons at the bottom, the caption
            // on top, the links in the rest.
            Controls.Add(m_PanelLinkow);
            Controls.Add(m_Naglowek);
            Controls.Add(m_PanelGrup);
        }

        public event NavBarLinkEventHandler LinkClicked;

        public event NavBarGroupEventHandler GroupExpanded;

        public NavBarGroupCollection Groups
        {
            get { return m_Groups; }
        }

        public NavItemCollection Items
        {
            get { return m_Items; }
        }

        public NavPaneOptions OptionsNavPane
        {
            get { return m_OptionsNavPane; }
        }

        /// <summary>
        /// PaintStyleKind and PaintStyleName are only stored. This pane is built the same way
        /// whatever they hold, while DevExpress uses them to pick the view and skin it paints with.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }

        public string PaintStyleName { get; set; }

        /// <summary>The selected link is drawn in bold.</summary>
        public bool AllowSelectedLink { get; set; }

        public new BorderStyles BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                base.BorderStyle = Ramka.NaWinForms(value);
            }
        }

        /// <summary>The group shown; the first group when none was chosen.</summary>
        public NavBarGroup ActiveGroup
        {
            get
            {
                if (m_ActiveGroup != null)
                {
                    return m_ActiveGroup;
                }
                return m_Groups.Count > 0 ? m_Groups[0] : null;
            }
            set
            {
                bool zmiana = value != ActiveGroup;
                m_ActiveGroup = value;
                if (!zmiana)
                {
                    return;
                }
                Odswiez();
                if (value != null && GroupExpanded != null)
                {
                    GroupExpanded(this, new NavBarGroupEventArgs(value));
                }
            }
        }

        /// <summary>The selected link; selecting a link of another group makes that group active.</summary>
        public NavBarItemLink SelectedLink
        {
            get { return m_SelectedLink; }
            set
            {
                bool innaGrupa = value != null && value.Group != ActiveGroup;
                if (value == m_SelectedLink && !innaGrupa)
                {
                    return;
                }
                m_SelectedLink = value;
                if (innaGrupa)
                {
                    // Makes the group active, which rebuilds the pane.
                    ActiveGroup = value.Group;
                }
                else
                {
                    Odswiez();
                }
            }
        }

        internal void KliknijLink(NavBarItemLink link)
        {
            SelectedLink = link;
            if (LinkClicked != null)
            {
                LinkClicked(this, new NavBarLinkEventArgs(link));
            }
        }

        internal void GrupaUsunieta(NavBarGroup group)
        {
            if (m_ActiveGroup == group)
            {
                m_ActiveGroup = null;
            }
            if (m_SelectedLink != null && m_SelectedLink.Group == group)
            {
                m_SelectedLink = null;
            }
            Odswiez();
        }

        /// <summary>A control container added to the pane is shown only while its group is active.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavBarGroupControlContainer)
            {
                e.Control.Dock = DockStyle.Fill;
                Odswiez();
            }
        }

        /// <summary>Rebuilds the group buttons, the caption and the links of the active group.</summary>
        internal void Odswiez()
        {
            // Until the pane has a window the rebuild waits (menus add dozens of links in a row).
            if (!IsHandleCreated)
            {
                m_DoOdswiezenia = true;
                return;
            }
            m_DoOdswiezenia = false;
            NavBarGroup aktywna = ActiveGroup;
            SuspendLayout();

            m_Naglowek.Text = aktywna == null ? string.Empty : aktywna.Caption;

            Usun(m_PanelGrup.Controls);
            for (int i = m_Groups.Count - 1; i >= 0; i--)
            {
                NavBarGroup grupa = m_Groups[i];
                Button przycisk = new Button();
                przycisk.Text = grupa.Caption;
                przycisk.Dock = DockStyle.Top;
                przycisk.Height = WysokoscPrzycisku;
                przycisk.TabStop = false;
                przycisk.Font = grupa == aktywna ? m_Naglowek.Font : Font;
                przycisk.Click += delegate { ActiveGroup = grupa; };
                m_PanelGrup.Controls.Add(przycisk);
            }
            m_PanelGrup.Height = m_Groups.Count * WysokoscPrzycisku;

            Usun(m_PanelLinkow.Controls);
            if (aktywna != null && aktywna.GroupStyle != NavBarGroupStyle.ControlContainer)
            {
                foreach (NavBarItemLink link in aktywna.ItemLinks)
                {
                    NavBarItemLink tenLink = link;
                    LinkLabel etykieta = new LinkLabel();
                    etykieta.Text = link.Item.Caption;
                    etykieta.AutoSize = true;
                    etykieta.Margin = new Padding(8, 4, 4, 4);
                    etykieta.LinkBehavior = LinkBehavior.HoverUnderline;
                    if (AllowSelectedLink && link == m_SelectedLink)
                    {
                        etykieta.Font = m_Naglowek.Font;
                    }
                    etykieta.LinkClicked += delegate { tenLink.PerformClick(); };
                    m_PanelLinkow.Controls.Add(etykieta);
                }
            }

            NavBarGroupControlContainer kontener = aktywna != null && aktywna.GroupStyle == NavBarGroupStyle.ControlContainer ? aktywna.ControlContainer : null;
            foreach (Control c in Controls)
            {
                if (c is NavBarGroupControlContainer)
                {
                    c.Visible = c == kontener;
                }
            }
            m_PanelLinkow.Visible = kontener == null;
            (kontener ?? (Control)m_PanelLinkow).BringToFront();

            ResumeLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (m_DoOdswiezenia)
            {
                Odswiez();
            }
        }

        private static void Usun(Control.ControlCollection kontrolki)
        {
            while (kontrolki.Count > 0)
            {
                Control c = kontrolki[0];
                kontrolki.RemoveAt(0);
                c.Dispose();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

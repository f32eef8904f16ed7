// Stand-in for DevExpress WinForms v11.1 (DevExpress.XtraTab), a library no package registry
// serves. Built on the System.Windows.Forms TabControl; the control raises Deselecting and
// Selecting itself, so they come the same way on .NET and on Mono.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class TabPageCancelEventArgs : CancelEventArgs
    {
        private readonly XtraTabPage m_Page;
        private readonly int m_PageIndex;

        public TabPageCancelEventArgs(XtraTabPage page, int pageIndex)
        {
            m_Page = page;
            m_PageIndex = pageIndex;
        }

        public XtraTabPage Page
        {
            get { return m_Page; }
        }

        public int PageIndex
        {
            get { return m_PageIndex; }
        }
    }

    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public class XtraTabPageCollection : IEnumerable
    {
        private readonly XtraTabControl m_Wlasciciel;

        internal XtraTabPageCollection(XtraTabControl wlasciciel)
        {
            m_Wlasciciel = wlasciciel;
        }

        public int Count
        {
            get { return m_Wlasciciel.StronyBazowe.Count; }
        }

        public XtraTabPage this[int index]
        {
            get { return m_Wlasciciel.StronyBazowe[index] as XtraTabPage; }
        }

        public XtraTabPage Add(string text)
        {
            XtraTabPage strona = new XtraTabPage();
            strona.Text = text;
            Add(strona);
            return strona;
        }

        public void Add(XtraTabPage page)
        {
            m_Wlasciciel.ZmienStrony(() => m_Wlasciciel.StronyBazowe.Add(page));
        }

        public void Clear()
        {
            m_Wlasciciel.ZmienStrony(() => m_Wlasciciel.StronyBazowe.Clear());
        }

        public IEnumerator GetEnumerator()
        {
            return m_Wlasciciel.StronyBazowe.GetEnumerator();
        }
    }

    /// <summary>
    /// Tab control. Any change of the selected page (a click, SelectedTabPage/SelectedTabPageIndex,
    /// the first page added, the pages cleared) raises Deselecting for the page left and Selecting
    /// for the page chosen. A click or a set of SelectedTabPage(Index) is undone when a handler sets
    /// Cancel.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection m_TabPages;
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
        private bool m_Wewnetrzna;

        public XtraTabControl()
        {
            m_TabPages = new XtraTabPageCollection(this);
        }

        public new event TabPageCancelEventHandler Selecting;

        public new event TabPageCancelEventHandler Deselecting;

        public new XtraTabPageCollection TabPages
        {
            get { return m_TabPages; }
        }

        internal TabPageCollection StronyBazowe
        {
            get { return base.TabPages; }
        }

        public BorderStyles BorderStyle { get; set; }

        public UserLookAndFeel LookAndFeel
        {
            get { return m_LookAndFeel; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { Wybierz(value == null ? -1 : base.TabPages.IndexOf(value)); }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { Wybierz(value); }
        }

        private void Wybierz(int indeks)
        {
            if (indeks == SelectedIndex)
            {
                return;
            }
            XtraTabPage nowa = indeks >= 0 && indeks < base.TabPages.Count ? base.TabPages[indeks] as XtraTabPage : null;
            if (!Zglos(Deselecting, SelectedTabPage, SelectedIndex) || !Zglos(Selecting, nowa, indeks))
            {
                return;
            }
            m_Wewnetrzna = true;
            try
            {
                SelectedIndex = indeks;
            }
            finally
            {
                m_Wewnetrzna = false;
            }
        }

        /// <summary>
        /// Runs a change of the page list and then reports the change of the selected page it
        /// caused (cannot be cancelled).
        /// </summary>
        internal void ZmienStrony(System.Action zmiana)
        {
            XtraTabPage stara = SelectedTabPage;
            int staryIndeks = SelectedIndex;
            m_Wewnetrzna = true;
            try
            {
                zmiana();
                if (base.TabPages.Count == 0)
                {
                    SelectedIndex = -1;
                }
                else if (SelectedIndex < 0)
                {
                    SelectedIndex = 0;
                }
            }
            finally
            {
                m_Wewnetrzna = false;
            }
            if (SelectedTabPage != stara)
            {
                Zglos(Deselecting, stara, staryIndeks);
                Zglos(Selecting, SelectedTabPage, SelectedIndex);
            }
        }

        /// <summary>Raises the event for a page; false when a handler cancelled. No page, no event.</summary>
        private bool Zglos(TabPageCancelEventHandler zdarzenie, XtraTabPage strona, int indeks)
        {
            if (strona == null || zdarzenie == null)
            {
                return true;
            }
            TabPageCancelEventArgs e = new TabPageCancelEventArgs(strona, indeks);
            zdarzenie(this, e);
            return !e.Cancel;
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            if (!m_Wewnetrzna && !e.Cancel)
            {
                e.Cancel = !Zglos(Deselecting, e.TabPage as XtraTabPage, e.TabPageIndex);
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (!m_Wewnetrzna && !e.Cancel)
            {
                e.Cancel = !Zglos(Selecting, e.TabPage as XtraTabPage, e.TabPageIndex);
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

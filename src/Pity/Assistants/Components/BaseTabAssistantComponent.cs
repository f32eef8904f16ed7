/*
 * Adds a tab control to the base view's scrollable panel. Derived views build their pages in an
 * Initialize override, which Create runs before storing the documents, and then place controls on
 * those pages by index.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace Pity.Assistants.Components
{
    /// <summary>
    /// Widok Asystenta z zakładkami, np. po jednej na każdy załącznik.
    /// </summary>
    public class BaseTabAssistantComponent : BaseAssistantComponent
    {
        #region Private members

        private XtraTabControl m_TabControl;

        #endregion

        #region Constructors

        public BaseTabAssistantComponent()
        {
            // The base constructor has already run, so m_XtraScrollablePanel exists when the tab
            // control is added to it.
            InitializeComponent();
        }

        #endregion

        protected virtual void Initialize() {}

        public override void Create(Documents documents, object[] parameters)
        {
            Initialize();
            base.Create(documents, parameters);
        }

        /// <summary>
        /// Dodaje zakładkę na końcu.
        /// </summary>
        protected void AddTabPage(string caption)
        {
            m_TabControl.TabPages.Add(caption);
        }

        /// <summary>
        /// Umieszcza kontrolkę na zakładce o podanym indeksie (od 0).
        /// </summary>
        protected void AddControlToTabPage(int index, Control control)
        {
            control.Dock = DockStyle.Fill;
            // The index must name a page that already exists, added earlier with AddTabPage.
            m_TabControl.TabPages[index].Controls.Add(control);
        }

        /// <summary>
        /// Usuwa wszystkie zakładki razem z ich kontrolkami.
        /// </summary>
        protected void ClearTabPages()
        {
            m_TabControl.TabPages.Clear();
        }

        #region Component Designer generated code

        /// <summary>
        /// A MinimumSize of 730 by 330 makes the scrollable panel scroll instead of shrinking the
        /// tabs below that size.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).BeginInit();
            this.m_XtraScrollablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_XtraScrollablePanel
            // 
            this.m_XtraScrollablePanel.Controls.Add(this.m_TabControl);
            // 
            // m_TabControl
            // 
            this.m_TabControl.Dock = DockStyle.Fill;
            this.m_TabControl.Location = new Point(0, 0);
            this.m_TabControl.MinimumSize = new Size(730, 330);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.TabIndex = 0;
            // 
            // BaseTabAssistantComponent
            // 
            this.Name = "BaseTabAssistantComponent";
            ((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).EndInit();
            this.m_XtraScrollablePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Base view for assistant pages: a header strip docked at the top and a scrollable panel filling
 * the rest, which derived views fill through the protected m_XtraScrollablePanel. Create is the
 * only place Documents is set, so derived Create overrides call the base first. SetHeader and
 * SetHeaderVisible drive the header strip.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pity.Assistants.Controls;

namespace Pity.Assistants.Components
{
    /// <summary>
    /// Klasa bazowa widoków Asystenta: nagłówek u góry i przewijany panel na zawartość.
    /// </summary>
    public class BaseAssistantComponent : XtraUserControl
    {
        #region Private members

        private System.ComponentModel.IContainer components = null;
        private PanelControl m_HeaderPanel;
        private LabelControl m_HeaderLabel;
        /// <summary>
        /// Protected so that derived views can add their content here; BaseTabAssistantComponent
        /// puts its tab control inside it.
        /// </summary>
        protected XtraScrollableControl m_XtraScrollablePanel;

        #endregion

        #region Public properties

        /// <summary>
        /// Formularze zestawu, ustawiane w Create.
        /// </summary>
        public Documents Documents { get; private set; }

        /// <summary>
        /// Mapowanie kontrolek na pola dokumentu.
        /// </summary>
        public List<AssistantComponentMap> Mapa { get; set; }

        /// <summary>
        /// Kontroler, w którym umieszczono widok.
        /// </summary>
        public ViewPanel ViewPanel { get; set; }

        /// <summary>
        /// Łącze, które otwiera widok.
        /// </summary>
        public virtual Link Link { get; set; }

        #endregion

        #region Constructors

        public BaseAssistantComponent()
        {
            InitializeComponent();
        }

        #endregion

        #region Public virtual methods

        /// <summary>
        /// Tworzy zawartość widoku; klasa bazowa zapamiętuje formularze.
        /// </summary>
        public virtual void Create(Documents documents, object[] parameters)
        {
            Documents = documents;
        }

        /// <summary>
        /// Wywoływane przy każdym pokazaniu widoku. Kontrolki są związane z polami przez
        /// ValueChanged, więc widok bazowy nie ma nic do odświeżenia.
        /// </summary>
        public virtual void RefreshControls()
        {
        }

        /// <summary>
        /// Hiding the header leaves the whole view to the fill-docked scrollable panel.
        /// </summary>
        public virtual void SetHeaderVisible(bool enabled)
        {
            m_HeaderPanel.Visible = enabled;
        }

        #endregion

        protected void SetHeader(string text)
        {
            m_HeaderLabel.Text = text;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The scrollable panel is added before the header because WinForms docks the later-added
        /// header first, giving it the top 34 pixels, and the fill panel then takes what remains.
        /// Swapping the two Add calls would let the header cover the top of the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_HeaderPanel = new DevExpress.XtraEditors.PanelControl();
            this.m_HeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.m_XtraScrollablePanel = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_HeaderPanel)).BeginInit();
            this.m_HeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_HeaderLabel
            // 
            this.m_HeaderLabel.Appearance.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.m_HeaderLabel.Location = new Point(8, 8);
            this.m_HeaderLabel.Name = "m_HeaderLabel";
            this.m_HeaderLabel.TabIndex = 0;
            // 
            // m_HeaderPanel
            // 
            this.m_HeaderPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_HeaderPanel.Controls.Add(this.m_HeaderLabel);
            this.m_HeaderPanel.Dock = DockStyle.Top;
            this.m_HeaderPanel.Location = new Point(0, 0);
            this.m_HeaderPanel.Name = "m_HeaderPanel";
            this.m_HeaderPanel.Size = new Size(740, 34);
            this.m_HeaderPanel.TabIndex = 0;
            // 
            // m_XtraScrollablePanel
            // 
            this.m_XtraScrollablePanel.Dock = DockStyle.Fill;
            this.m_XtraScrollablePanel.Location = new Point(0, 34);
            this.m_XtraScrollablePanel.Name = "m_XtraScrollablePanel";
            this.m_XtraScrollablePanel.Size = new Size(740, 416);
            this.m_XtraScrollablePanel.TabIndex = 1;
            // 
            // BaseAssistantComponent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_XtraScrollablePanel);
            this.Controls.Add(this.m_HeaderPanel);
            this.Name = "BaseAssistantComponent";
            this.Size = new Size(740, 450);
            ((System.ComponentModel.ISupportInitialize)(this.m_HeaderPanel)).EndInit();
            this.m_HeaderPanel.ResumeLayout(false);
            this.m_HeaderPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Pity.Assistants.Components.PIT_36;
using Pity.Assistants.Controls;

namespace Pity.Assistants.Components
{
    public class BaseLayoutAssistantComponent : BaseAssistantComponent
    {
        private const int row_Height = 30;

        private System.ComponentModel.IContainer components;
        private PanelControl m_MainPanelControl;

        public PanelControl MainPanel
        {
            get { return m_MainPanelControl; }
        }

        protected List<AssistantTableLayoutPanel> LayoutTables = new List<AssistantTableLayoutPanel>();

        public BaseLayoutAssistantComponent()
        {
            InitializeComponent();
        }

        protected void AddTable(string key, int[] widths)
        {
            m_MainPanelControl.SuspendLayout();
            AssistantTableLayoutPanel pnl = new AssistantTableLayoutPanel();
            pnl.Click += new EventHandler(m_MainPanelControl_Click);
            pnl.Name = key;
            pnl.Size = new Size(730, row_Height);
            pnl.AutoSize = true;
            pnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400));
            pnl.ColumnCount++;

            if (widths == null)
            {
                return;
            }

            foreach (int w in widths)
            {
                pnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, w));
                pnl.ColumnCount++;
            }

            int location = 3;
            
            foreach (var item in m_MainPanelControl.Controls)
            {
                if (item.GetType() == typeof (AssistantTableLayoutPanel))
                {
                    location += ((AssistantTableLayoutPanel) item).Height;
                }
            }

            pnl.Location = new Point(3, location);

            LayoutTables.Add(pnl);
            m_MainPanelControl.Controls.Add(pnl);
            m_MainPanelControl.ResumeLayout();
            RowsClear(key);
        }

        protected void AddTable(string key, int[] widths, int rowCount)
        {
            AddTable(key, widths);

            for (int i = 1; i <= rowCount; i++)
            {
                AddRow(key, System.Windows.Forms.SizeType.Absolute, row_Height);
            }
        }

        protected void AddHeaderTable(string key)
        {
            AddTable(key, new int[]{});
            for (int i = 1; i <= 2; i++)
            {
                if(i == 1)
                    AddRow(key, System.Windows.Forms.SizeType.Absolute, 27);
                else if (i == 2)
                    AddRow(key, System.Windows.Forms.SizeType.Absolute, 50);
            }
        }

        protected void AddTable(string key, int[] widths, Point location)
        {
            m_MainPanelControl.SuspendLayout();
            AssistantTableLayoutPanel pnl = new AssistantTableLayoutPanel();
            pnl.Click += new EventHandler(m_MainPanelControl_Click);
            pnl.Name = key;
            pnl.Size = new Size(730, row_Height);
            pnl.AutoSize = true;
            pnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400));
            pnl.ColumnCount++;

            if (widths == null)
            {
                return;
            }

            foreach (int w in widths)
            {
                pnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, w));
                pnl.ColumnCount++;
            }

            pnl.Location = location;

            LayoutTables.Add(pnl);
            m_MainPanelControl.Controls.Add(pnl);
            m_MainPanelControl.ResumeLayout();
            RowsClear(key);
        }

        protected void AddTable(string key, int[] widths, Point location, int rowCount)
        {
            AddTable(key, widths, location);

            for (int i = 1; i <= rowCount; i++)
            {
                AddRow(key, System.Windows.Forms.SizeType.Absolute, row_Height);
            }
        }

        protected void AddHeightableTable(string key, int[] widths, int rowCount, int rowHeight)
        {
            AddTable(key, widths);

            for (int i = 1; i <= rowCount; i++)
            {
                AddRow(key, System.Windows.Forms.SizeType.Absolute, rowHeight);
            }
        }

        protected void AddControl(string keyParent, System.Windows.Forms.Control control, int column, int row)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            pnl.SuspendLayout();
            pnl.Controls.Add(control, column, row);
            pnl.ResumeLayout();
        }

        protected void AddHeader(string keyParent, string text, int column, int row)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            if (pnl == null)
            {
                return;
            }
            pnl.SuspendLayout();
            var label = new System.Windows.Forms.Label();
            label.Click += new EventHandler(m_MainPanelControl_Click);
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.AutoSize = true;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Text = text;
            pnl.Controls.Add(label, column, row);
            pnl.ResumeLayout();
        }

        protected void AddHeader(string keyParent, string text, int column, int row, bool underline)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            if (pnl == null)
            {
                return;
            }
            pnl.SuspendLayout();
            var label = new System.Windows.Forms.Label();
            label.Click += new EventHandler(m_MainPanelControl_Click);
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.AutoSize = true;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Text = text;
            if (underline)
            {
                label.Font = new Font("Tahoma", 8.25f, FontStyle.Underline);
            }
            pnl.Controls.Add(label, column, row);
            pnl.ResumeLayout();
        }

        protected void AddHeader(string keyParent, string text, int column, int row, bool underline, float emSize)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            if (pnl == null)
            {
                return;
            }
            pnl.SuspendLayout();
            var label = new System.Windows.Forms.Label();
            label.Click += new EventHandler(m_MainPanelControl_Click);
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.AutoSize = true;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Text = text;
            if (underline)
            {
                label.Font = new Font("Tahoma", emSize, FontStyle.Underline);
            }
            pnl.Controls.Add(label, column, row);
            pnl.ResumeLayout();
        }

        protected void RowsClear()
        {
            foreach (var control in m_MainPanelControl.Controls)
            {
                if (control.GetType() == typeof (AssistantTableLayoutPanel))
                {
                    ((AssistantTableLayoutPanel) control).RowStyles.Clear();
                    ((AssistantTableLayoutPanel) control).RowCount = 0;
                }
            }
        }

        protected void RowsClear(string keyParent)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            if (pnl == null)
            {
                return;
            }
            pnl.RowStyles.Clear();
            pnl.RowCount = 0;
        }

        protected void AddRow(string keyParent, System.Windows.Forms.SizeType sizeType)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            if (pnl == null)
            {
                return;
            }
            pnl.RowStyles.Add(new System.Windows.Forms.RowStyle(sizeType));
            pnl.RowCount++;
        }
        protected void AddRow(string keyParent, System.Windows.Forms.SizeType sizeType, float height)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            if (pnl == null)
            {
                return;
            }
            pnl.RowStyles.Add(new System.Windows.Forms.RowStyle(sizeType, height));
            pnl.RowCount++;
        }

        protected virtual void Initialize() {}

        protected void Map(string keyParent, BaseAssistantComponent mainView)
        {
            AssistantTableLayoutPanel pnl = (AssistantTableLayoutPanel)m_MainPanelControl.Controls[keyParent];
            if (pnl == null)
            {
                return;
            }
            pnl.Create(Mapa, mainView);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            Initialize();
            base.Create(documents, parameters);
        }

        private void m_MainPanelControl_Click(object sender, EventArgs e)
        {
            m_XtraScrollablePanel.Select();
        }

        public override void SetHeaderVisible(bool enabled)
        {
            base.SetHeaderVisible(enabled);
            m_XtraScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_MainPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.m_XtraScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_MainPanelControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_XtraScrollablePanel
            // 
            this.m_XtraScrollablePanel.AlwaysScrollActiveControlIntoView = true;
            // 
            // m_MainPanelControl
            // 
            this.m_XtraScrollablePanel.Controls.Add(this.m_MainPanelControl);
            this.m_MainPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_MainPanelControl.AutoSize = true;
            this.m_MainPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.m_MainPanelControl.Location = new System.Drawing.Point(0, 0);
            this.m_MainPanelControl.Name = "m_MainPanelControl";
            this.m_MainPanelControl.Size = new System.Drawing.Size(560, 66);
            this.m_MainPanelControl.TabIndex = 9;
            this.m_MainPanelControl.Click += new System.EventHandler(this.m_MainPanelControl_Click);
            // 
            // BaseLayoutAssistantComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "BaseLayoutAssistantComponent";
            this.m_XtraScrollablePanel.ResumeLayout(false);
            this.m_XtraScrollablePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_MainPanelControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Windows.Forms;

namespace Pity.Options
{
    /// <summary>
    /// Base of the settings groups shown in SettingsDialog: a header line filled by GetHeaderText
    /// and the options the group reads and writes in UpdateData.
    /// </summary>
    public class BaseGroup : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.ToolTip m_toolTip;

        /// <summary>
        /// Set by SettingsDialog.SetReportOptionsData before the group is shown.
        /// </summary>
        protected internal ApplicationOptions m_ReportOptions;

        public BaseGroup()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            GetHeaderText();
            base.OnLoad(e);
        }

        protected virtual void GetHeaderText()
        {
        }

        /// <summary>
        /// true writes the controls into m_ReportOptions, false shows the stored values.
        /// </summary>
        public virtual void UpdateData(bool saveAndValidate)
        {
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(0, 16);
            this.labelTitle.TabIndex = 0;
            // 
            // BaseGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Name = "BaseGroup";
            this.Size = new System.Drawing.Size(432, 136);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

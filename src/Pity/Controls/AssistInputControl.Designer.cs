namespace Pity.Controls
{
    partial class AssistInputControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn2 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn1
            // 
            this.btn1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn1.Location = new System.Drawing.Point(0, 0);
            this.btn1.MaximumSize = new System.Drawing.Size(22, 22);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(20, 22);
            this.btn1.TabIndex = 0;
            this.btn1.TabStop = false;
            this.btn1.Text = "Σ";
            this.btn1.ToolTip = "Sumator...";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn2.Location = new System.Drawing.Point(148, 0);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(133, 22);
            this.btn2.TabIndex = 1;
            this.btn2.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(20, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(128, 22);
            this.panelControl1.TabIndex = 2;
            // 
            // AssistInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Name = "AssistInputControl";
            this.Size = new System.Drawing.Size(281, 22);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btn1;
        private DevExpress.XtraEditors.SimpleButton btn2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}

namespace Pity.Dialogs
{
	partial class MyPrintPreviewDialog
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
			this.SuspendLayout();
			// 
			// MyPrintPreviewDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Name = "MyPrintPreviewDialog";
			this.Text = "MyPrintPreviewDialog";
			this.Activated += new System.EventHandler(this.MyPrintPreviewDialog_Activated);
			this.ResumeLayout(false);
		}
	}
}

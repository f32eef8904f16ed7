/*
 * A fixed-size modal-style dialog that shows a license agreement as read-only RTF, supplied
 * through the write-only Licencja property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Pity.Dialogs
{
	public class LicenseDialog : Form
	{
		private IContainer components;
		private RichTextBox richTextBoxLicense;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.richTextBoxLicense = new RichTextBox();
			base.SuspendLayout();
			this.richTextBoxLicense.BackColor = Color.White;
			this.richTextBoxLicense.BorderStyle = BorderStyle.None;
			this.richTextBoxLicense.Dock = DockStyle.Fill;
			this.richTextBoxLicense.Location = new Point(0, 0);
			this.richTextBoxLicense.Name = "richTextBoxLicense";
			this.richTextBoxLicense.ReadOnly = true;
			this.richTextBoxLicense.Size = new Size(794, 568);
			this.richTextBoxLicense.TabIndex = 0;
			this.richTextBoxLicense.Text = "";
			this.richTextBoxLicense.Enter += new EventHandler(this.LicenseText_Enter);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(794, 568);
			base.Controls.Add(this.richTextBoxLicense);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "LicenseDialog";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Umowa licencyjna";
			base.ResumeLayout(false);
		}
		/// <summary>
		/// The value is RTF markup and is assigned as-is to the text box's Rtf.
		/// </summary>
		public string Licencja
		{
			set
			{
				this.richTextBoxLicense.Rtf = value;
			}
		}
		public LicenseDialog()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// When the text box gets focus, focus moves to its parent, so the read-only box does not
		/// keep focus.
		/// </summary>
		private void LicenseText_Enter(object sender, EventArgs e)
		{
			(sender as RichTextBox).Parent.Select();
		}
	}
}

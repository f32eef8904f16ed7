/*
 * Base control for one wizard step: it lays out a white 64-pixel header band with a 48×48 picture,
 * a bold title and a 2-pixel separator, and supplies overridable handlers that the host wizard
 * calls. The handlers and the info-icon click reach the host through Parent, and the help text is
 * looked up by the page's Name and the clicked icon's Tag.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
	/// <summary>
	/// One step of a WizardForm: a header (title on a white band) above the page's own controls.
	/// WizardForm calls the On... handlers when the page is shown, left and when a button is pressed.
	/// </summary>
	public class WizardPage : UserControl
	{
		protected Panel m_headerPanel;
		protected PictureBox m_headerPicture;
		protected Label m_titleLabel;
		protected GroupBox m_headerSeparator;

		public WizardPage()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_headerPanel = new System.Windows.Forms.Panel();
			this.m_headerPicture = new System.Windows.Forms.PictureBox();
			this.m_titleLabel = new System.Windows.Forms.Label();
			this.m_headerSeparator = new System.Windows.Forms.GroupBox();
			this.m_headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.BackColor = System.Drawing.Color.White;
			this.m_headerPanel.Controls.Add(this.m_headerPicture);
			this.m_headerPanel.Location = new System.Drawing.Point(0, 0);
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(630, 64);
			this.m_headerPanel.TabIndex = 0;
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(566, 8);
			this.m_headerPicture.Name = "m_headerPicture";
			this.m_headerPicture.Size = new System.Drawing.Size(48, 48);
			this.m_headerPicture.TabIndex = 0;
			this.m_headerPicture.TabStop = false;
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.BackColor = System.Drawing.Color.White;
			this.m_titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.m_titleLabel.Location = new System.Drawing.Point(20, 22);
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Size = new System.Drawing.Size(530, 20);
			this.m_titleLabel.TabIndex = 1;
			this.m_titleLabel.Text = "Tytuł";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Location = new System.Drawing.Point(0, 64);
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(630, 2);
			this.m_headerSeparator.TabIndex = 2;
			this.m_headerSeparator.TabStop = false;
			// 
			// WizardPage
			// 
			this.Controls.Add(this.m_titleLabel);
			this.Controls.Add(this.m_headerSeparator);
			this.Controls.Add(this.m_headerPanel);
			this.Name = "WizardPage";
			this.Size = new System.Drawing.Size(630, 455);
			this.m_headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		protected WizardForm Wizard
		{
			// Valid only while the page sits directly in a WizardForm: another parent type makes
			// the cast throw, and with no parent it yields null.
			get { return (WizardForm)Parent; }
		}

		#region Obsługa kreatora
		protected internal virtual bool OnSetActive()
		{
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			return true;
		}

		protected internal virtual bool OnKillActive()
		{
			return true;
		}

		protected internal virtual string OnWizardNext()
		{
			return WizardForm.NextPage;
		}

		protected internal virtual string OnWizardBack()
		{
			return WizardForm.NextPage;
		}

		protected internal virtual bool OnWizardFinish()
		{
			return true;
		}
		#endregion

		/// <summary>
		/// Each control is an info icon whose Tag names the option it explains; a click shows the
		/// text kept for this page and option in kreator_info.xml.
		/// </summary>
		protected void AddInfoEventsHandler(Control[] controls)
		{
			foreach (Control c in controls)
			{
				c.Click += new System.EventHandler(Info_Click);
			}
		}

		private void Info_Click(object sender, System.EventArgs e)
		{
			Control c = (Control)sender;
			MyWizardForm form = (MyWizardForm)Wizard;
			MessageBox.Show(this, form.GetXmlKreatorInfoText(Name, (string)c.Tag), "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}

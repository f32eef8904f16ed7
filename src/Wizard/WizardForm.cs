/*
 * A base wizard dialog that shows one page at a time above a row of Back, Next, Cancel and Finish
 * buttons. Pages are collected in m_pages as they are added as child controls, and m_selectedIndex
 * tracks the one shown. Back and Next ask the current page where to go: an empty string moves one
 * step, null stays put, and any other value names a page to jump to. When switching, the old page
 * can refuse to leave and the new page can refuse to show; only when both agree does the index
 * move and visibility swap.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Wizard
{
	public class WizardForm : DevExpress.XtraEditors.XtraForm
	{
		private ArrayList m_pages = new ArrayList();
		private int m_selectedIndex = -1;
		
		/// <summary>
		/// "" and null are distinct cases in the switches of OnClickBack and OnClickNext, so these
		/// two values must stay different.
		/// </summary>
		public const string NextPage = "";
		public const string NoPageChange = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Finish is moved onto Next's position so SetWizardButtons can swap the two in one spot.
		/// </summary>
		public WizardForm()
		{
			InitializeComponent();

			m_finishButton.Location = m_nextButton.Location;
		}

		/// <summary>
		/// Looks the page up by control Name; returns null when no child has that name.
		/// </summary>
		public WizardPage GetPage(string name)
		{
			return (WizardPage)Controls[name];
		}
		private void InitializeComponent()
		{
			this.m_backButton = new System.Windows.Forms.Button();
			this.m_nextButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.m_finishButton = new System.Windows.Forms.Button();
			this.m_separator = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// m_backButton
			// 
			this.m_backButton.Location = new System.Drawing.Point(252, 352);
			this.m_backButton.Name = "m_backButton";
			this.m_backButton.Size = new System.Drawing.Size(75, 25);
			this.m_backButton.TabIndex = 8;
			this.m_backButton.Text = "< &Wstecz";
			this.m_backButton.Click += new System.EventHandler(this.OnClickBack);
			// 
			// m_nextButton
			// 
			this.m_nextButton.Location = new System.Drawing.Point(327, 352);
			this.m_nextButton.Name = "m_nextButton";
			this.m_nextButton.Size = new System.Drawing.Size(75, 25);
			this.m_nextButton.TabIndex = 9;
			this.m_nextButton.Text = "&Dalej >";
			this.m_nextButton.Click += new System.EventHandler(this.OnClickNext);
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Location = new System.Drawing.Point(412, 352);
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_cancelButton.TabIndex = 11;
			this.m_cancelButton.Text = "Anuluj";
			this.m_cancelButton.Click += new System.EventHandler(this.OnClickCancel);
			// 
			// m_finishButton
			// 
			this.m_finishButton.Location = new System.Drawing.Point(10, 352);
			this.m_finishButton.Name = "m_finishButton";
			this.m_finishButton.Size = new System.Drawing.Size(75, 25);
			this.m_finishButton.TabIndex = 10;
			this.m_finishButton.Text = "&Zakończ";
			this.m_finishButton.Visible = false;
			this.m_finishButton.Click += new System.EventHandler(this.OnClickFinish);
			// 
			// m_separator
			// 
			this.m_separator.Location = new System.Drawing.Point(0, 337);
			this.m_separator.Name = "m_separator";
			this.m_separator.Size = new System.Drawing.Size(499, 2);
			this.m_separator.TabIndex = 7;
			this.m_separator.TabStop = false;
			// 
			// WizardForm
			// 
			this.AcceptButton = this.m_nextButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.m_cancelButton;
			this.ClientSize = new System.Drawing.Size(630, 386);
			this.Controls.Add(this.m_backButton);
			this.Controls.Add(this.m_nextButton);
			this.Controls.Add(this.m_cancelButton);
			this.Controls.Add(this.m_finishButton);
			this.Controls.Add(this.m_separator);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		#region Win32 Message Map
		/// <summary>
		/// Throws when newIndex is out of range. If either veto returns false, nothing changes and
		/// the old page stays visible.
		/// </summary>
		private void ActivatePage(int newIndex)
		{
			if (newIndex < 0 || newIndex >= m_pages.Count)
				throw new ArgumentOutOfRangeException();

			WizardPage oldPage = null;

			if (m_selectedIndex != -1)
			{
				oldPage = (WizardPage)m_pages[m_selectedIndex];
				if (!oldPage.OnKillActive())
					return;
			}
			
			WizardPage newPage = (WizardPage)m_pages[newIndex];
			if (!newPage.OnSetActive())
				return;

			m_selectedIndex = newIndex;

			if (oldPage != null)
				oldPage.Visible = false;

			newPage.Visible = true;
			newPage.Focus();
		}
		
		private void OnClickBack(object sender, System.EventArgs e)
		{
			if (m_selectedIndex != -1)
			{
				string nextPage = ((WizardPage)m_pages[m_selectedIndex]).OnWizardBack();

				switch (nextPage)
				{
					case WizardForm.NextPage:
						if ((m_selectedIndex - 1) >= 0)
							ActivatePage(m_selectedIndex - 1);
						break;
					
					case WizardForm.NoPageChange:
						break;
					
					// Scans for pages with that Name; if none matches, the wizard stays on the
					// current page.
					default:
						foreach (WizardPage page in m_pages)
							if (page.Name == nextPage)
								ActivatePage(m_pages.IndexOf(page));
						break;
				}
			}
		}
		private void OnClickCancel(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		private void OnClickFinish(object sender, System.EventArgs e)
		{
			if (m_selectedIndex != -1)
			{					
				WizardPage currPage = (WizardPage)m_pages[m_selectedIndex];
				// Both the finish check and the leave check must pass before the dialog result is
				// set to OK.
				if (currPage.OnWizardFinish())
					if (currPage.OnKillActive())
						this.DialogResult = DialogResult.OK;
			}
		}
		private void OnClickNext(object sender, System.EventArgs e)
		{
			if (m_selectedIndex != -1)
			{
				WizardPage currPage = (WizardPage)m_pages[m_selectedIndex];
				string nextPage = currPage.OnWizardNext();
				
				switch (nextPage)
				{
					case WizardForm.NextPage:
						if ((m_selectedIndex + 1) < m_pages.Count)
							ActivatePage(m_selectedIndex + 1);
						break;
					
					case WizardForm.NoPageChange:
						break;
					
					// Same name lookup as in OnClickBack; an unknown name leaves the current page
					// shown.
					default:
						foreach (WizardPage page in m_pages)
							if (page.Name == nextPage)
								ActivatePage(m_pages.IndexOf(page));
						break;
				}
			}
		}
		#endregion Win32 Message Map

		#region Overrides
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);

			if (e.Control is WizardPage)
			{
				WizardPage page = (WizardPage)e.Control;
				page.Visible = false;
				page.Location = new Point(0, 0);
				// Pages fill the form's width and stop at the separator's current Y, so the
				// separator must be placed before any page is added.
				page.Size = new Size(this.Width, m_separator.Location.Y);
				
				m_pages.Add(page);
				// The first page added becomes the selection without being activated; OnLoad does
				// the real activation.
				if (m_selectedIndex == -1)
					m_selectedIndex = 0;
			}
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The selection is cleared first, so page 0 gets no OnKillActive before its own
			// OnSetActive.
			if (m_pages.Count > 0)
			{
				m_selectedIndex = -1;
				ActivatePage(0);
			}
		}
		#endregion Overrides

		#region Helpers
		public void SetFinishText(string text)
		{
			m_finishButton.Text = text;
		}
		/// <summary>
		/// Example: Back|Finish enables Back, hides Next, shows an enabled Finish and makes it the
		/// Enter key target, while DisabledFinish shows Finish greyed out instead. Next's enabled
		/// state follows the Next flag even while it is hidden.
		/// </summary>
		public void SetWizardButtons(WizardButton flags)
		{
			m_backButton.Enabled = (flags &	WizardButton.Back) == WizardButton.Back;
			m_nextButton.Enabled = (flags &	WizardButton.Next) == WizardButton.Next;
			m_nextButton.Visible = (flags &	WizardButton.Finish) == 0 &&
				(flags & WizardButton.DisabledFinish) == 0;

			m_finishButton.Enabled = (flags & WizardButton.DisabledFinish) == 0;
			m_finishButton.Visible = (flags & WizardButton.Finish) ==
				WizardButton.Finish || (flags & WizardButton.DisabledFinish) ==
				WizardButton.DisabledFinish;

			AcceptButton = (IButtonControl)((m_finishButton.Visible) ? m_finishButton : m_nextButton);
		}
		#endregion Helpers

		#region Fields
		protected Button	m_backButton;
		protected Button	m_nextButton;
		protected Button	m_cancelButton;
		protected Button	m_finishButton;
		protected GroupBox		m_separator;
		#endregion
	}
}

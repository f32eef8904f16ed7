/*
 * Small fixed dialog with a message, a link and an OK button, which tells its owner through one of
 * two events whether the link was used to close it.
 */
using System;
using System.Windows.Forms;

namespace Pity
{
	/// <summary>
	/// Komunikat z łączem. Kliknięcie łącza zamyka okno i zgłasza LinkClicked; każde inne
	/// zamknięcie zgłasza FormClose.
	/// </summary>
	public class MessageForm : Form
	{
		public delegate void LinkHandler();

		public event LinkHandler LinkClicked;
		public event LinkHandler FormClose;

		private Label m_messageLabel;
		private LinkLabel m_linkLabel;
		private Button m_okButton;
		private bool m_bLinkClicked = false;

		public MessageForm(string title, string message, string linkText)
		{
			InitializeComponent();

			this.Text = title;
			m_messageLabel.Text = message;
			m_linkLabel.Text = linkText;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_messageLabel = new System.Windows.Forms.Label();
			this.m_linkLabel = new System.Windows.Forms.LinkLabel();
			this.m_okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_messageLabel
			// 
			this.m_messageLabel.Location = new System.Drawing.Point(12, 15);
			this.m_messageLabel.Name = "m_messageLabel";
			this.m_messageLabel.Size = new System.Drawing.Size(370, 50);
			this.m_messageLabel.TabIndex = 0;
			// 
			// m_linkLabel
			// 
			this.m_linkLabel.AutoSize = true;
			this.m_linkLabel.Location = new System.Drawing.Point(12, 75);
			this.m_linkLabel.Name = "m_linkLabel";
			this.m_linkLabel.Size = new System.Drawing.Size(170, 13);
			this.m_linkLabel.TabIndex = 1;
			this.m_linkLabel.TabStop = true;
			this.m_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_linkLabel_LinkClicked);
			// 
			// m_okButton
			// 
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location = new System.Drawing.Point(307, 100);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 25);
			this.m_okButton.TabIndex = 2;
			this.m_okButton.Text = "OK";
			// 
			// MessageForm
			// 
			this.AcceptButton = this.m_okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 137);
			this.Controls.Add(this.m_okButton);
			this.Controls.Add(this.m_linkLabel);
			this.Controls.Add(this.m_messageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void m_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The flag is set before Close, so OnFormClosed raises LinkClicked and not FormClose.
			m_bLinkClicked = true;
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Events fire after the base handling, so FormClosed subscribers run before
			// LinkClicked or FormClose.
			base.OnFormClosed(e);

			if (m_bLinkClicked)
			{
				if (LinkClicked != null)
					LinkClicked();
			}
			else
			{
				if (FormClose != null)
					FormClose();
			}
		}
	}
}

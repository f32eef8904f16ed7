/*
 * Gives derived dialogs a bottom panel with OK and Anuluj, plus a tooltip and an error provider
 * that components owns. OnLoad calls the virtual Open, and the OK click sets save, runs the
 * virtual Save, and closes with OK only if save is still true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pity.Dialogs
{
	/// <summary>
	/// Base of the program's dialogs: a bottom bar with OK and Anuluj. Open() runs when the dialog
	/// is shown; OK runs Save() and closes with DialogResult.OK unless Save() cleared save.
	/// </summary>
	public class BaseDialog : Form
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.ToolTip m_toolTip;
		protected System.Windows.Forms.ErrorProvider m_errorProvider;
		protected System.Windows.Forms.Panel panel;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Set before Save() runs; a Save() that clears it keeps the dialog open.
		/// </summary>
		protected bool save;

		public BaseDialog()
		{
			InitializeComponent();
		}

		protected virtual void Open()
		{
		}

		protected virtual void Save()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Open();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Reset on every click, so a refusal from an earlier click does not keep blocking
			// later ones.
			save = true;
			Save();
			if (save)
			{
				DialogResult = DialogResult.OK;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing components also releases the tooltip and the error provider that were
			// created with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.panel = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_errorProvider
			// 
			this.m_errorProvider.ContainerControl = this;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.Location = new System.Drawing.Point(204, 7);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(285, 7);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Anuluj";
			// 
			// panel
			// 
			this.panel.Controls.Add(this.buttonOK);
			this.panel.Controls.Add(this.buttonCancel);
			this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel.Location = new System.Drawing.Point(0, 235);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(372, 36);
			this.panel.TabIndex = 100;
			// 
			// BaseDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(372, 271);
			this.Controls.Add(this.panel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BaseDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

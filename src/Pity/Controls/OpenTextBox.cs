/*
 * Path text box with a small "..." button docked on its right; a button click raises ButtonClick
 * with this control as sender, and ControlText reads or writes the inner box's text.
 */
using System;
using System.Windows.Forms;

namespace Pity.Controls
{
	/// <summary>
	/// Pole tekstowe ścieżki z przyciskiem "..."; przycisk zgłasza ButtonClick, a wybór pliku
	/// należy do właściciela kontrolki.
	/// </summary>
	public class OpenTextBox : UserControl
	{
		public delegate void UserControlEventHandler(object sender);

		public event UserControlEventHandler ButtonClick;

		private TextBox m_textBox;
		private Button m_button;

		public OpenTextBox()
		{
			InitializeComponent();
		}

		#region Properties
		public string ControlText
		{
			get { return m_textBox.Text; }
			set { m_textBox.Text = value; }
		}
		#endregion

		#region Events
		private void m_button_Click(object sender, EventArgs e)
		{
			// The event is null when nobody has subscribed, so it is raised only when a handler
			// exists.
			if (ButtonClick != null)
			{
				ButtonClick(this);
			}
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.m_textBox = new System.Windows.Forms.TextBox();
			this.m_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_textBox
			// 
			this.m_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_textBox.Location = new System.Drawing.Point(0, 0);
			this.m_textBox.Name = "m_textBox";
			this.m_textBox.Size = new System.Drawing.Size(126, 20);
			this.m_textBox.TabIndex = 0;
			// 
			// m_button
			// 
			// Mono draws no caption that is taller than the button's inside; the box is 20 high.
			this.m_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.m_button.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_button.Location = new System.Drawing.Point(126, 0);
			this.m_button.Name = "m_button";
			this.m_button.Size = new System.Drawing.Size(24, 20);
			this.m_button.TabIndex = 1;
			this.m_button.Text = "...";
			this.m_button.UseVisualStyleBackColor = true;
			this.m_button.Click += new System.EventHandler(this.m_button_Click);
			// 
			// OpenTextBox
			// 
			this.Controls.Add(this.m_textBox);
			this.Controls.Add(this.m_button);
			this.Name = "OpenTextBox";
			this.Size = new System.Drawing.Size(150, 20);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

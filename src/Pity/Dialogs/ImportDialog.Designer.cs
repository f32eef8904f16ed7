using Pity.Controls;

namespace Pity.Dialogs
{
	partial class ImportDialog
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
			this.label1 = new System.Windows.Forms.Label();
			this.openTextBox1 = new OpenTextBox();
			this.radiopreview = new System.Windows.Forms.RadioButton();
			this.radiocliboard = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.lblOpis = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 101;
			this.label1.Text = "Plik importu:";
			// 
			// openTextBox1
			// 
			this.openTextBox1.BackColor = System.Drawing.Color.White;
			this.openTextBox1.ControlText = "";
			this.openTextBox1.Location = new System.Drawing.Point(82, 52);
			this.openTextBox1.MaximumSize = new System.Drawing.Size(500, 20);
			this.openTextBox1.MinimumSize = new System.Drawing.Size(150, 20);
			this.openTextBox1.Name = "openTextBox1";
			this.openTextBox1.Size = new System.Drawing.Size(398, 20);
			this.openTextBox1.TabIndex = 102;
			this.openTextBox1.ButtonClick += new OpenTextBox.UserControlEventHandler(this.openTextBox1_ButtonClick);
			// 
			// radiopreview
			// 
			this.radiopreview.AutoSize = true;
			this.radiopreview.Checked = true;
			this.radiopreview.Location = new System.Drawing.Point(82, 17);
			this.radiopreview.Name = "radiopreview";
			this.radiopreview.Size = new System.Drawing.Size(163, 17);
			this.radiopreview.TabIndex = 103;
			this.radiopreview.TabStop = true;
			this.radiopreview.Text = "z poprzedniej wersji programu";
			this.radiopreview.UseVisualStyleBackColor = true;
			this.radiopreview.CheckedChanged += new System.EventHandler(this.radiopreview_CheckedChanged);
			// 
			// radiocliboard
			// 
			this.radiocliboard.AutoSize = true;
			this.radiocliboard.Location = new System.Drawing.Point(251, 17);
			this.radiocliboard.Name = "radiocliboard";
			this.radiocliboard.Size = new System.Drawing.Size(82, 17);
			this.radiocliboard.TabIndex = 104;
			this.radiocliboard.Text = "ze schowka";
			this.radiocliboard.UseVisualStyleBackColor = true;
			this.radiocliboard.CheckedChanged += new System.EventHandler(this.radiocliboard_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 13);
			this.label2.TabIndex = 105;
			this.label2.Text = "Importuj:";
			// 
			// lblOpis
			// 
			this.lblOpis.AutoSize = true;
			this.lblOpis.Location = new System.Drawing.Point(79, 80);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(296, 13);
			this.lblOpis.TabIndex = 106;
			this.lblOpis.Text = "Udało się odnaleść plik importu z poprzedniej wersji programu";
			// 
			// ImportDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 140);
			this.Controls.Add(this.lblOpis);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.radiocliboard);
			this.Controls.Add(this.radiopreview);
			this.Controls.Add(this.openTextBox1);
			this.Controls.Add(this.label1);
			this.Name = "ImportDialog";
			this.Text = "Import danych";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.openTextBox1, 0);
			this.Controls.SetChildIndex(this.radiopreview, 0);
			this.Controls.SetChildIndex(this.radiocliboard, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblOpis, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private OpenTextBox openTextBox1;
		private System.Windows.Forms.RadioButton radiopreview;
		private System.Windows.Forms.RadioButton radiocliboard;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblOpis;
	}
}

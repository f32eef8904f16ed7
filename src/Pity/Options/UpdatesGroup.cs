/*
 * Options panel for switching the update check at application start on or off. UpdateData moves
 * the checkbox state into or out of m_ReportOptions.Data.AutomaticUpdates, and the CheckedChanged
 * handler keeps the checkbox caption in step with its state.
 */
using System;
using System.Windows.Forms;

namespace Pity.Options
{
    public class UpdatesGroup : BaseGroup
    {
        private System.ComponentModel.IContainer components;
        private Label m_TemplateSource;
        private Label label1;
        private TransparentPictureBox transparentPictureBox1;
        private System.Windows.Forms.CheckBox m_checkBoxUpdate;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Designer components are released only on an explicit dispose; the base class cleans up
        /// after that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();                
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TemplateSource = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.transparentPictureBox1 = new Pity.TransparentPictureBox();
            this.m_checkBoxUpdate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TemplateSource
            // 
            this.m_TemplateSource.AutoSize = true;
            this.m_TemplateSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_TemplateSource.Location = new System.Drawing.Point(45, 39);
            this.m_TemplateSource.Name = "m_TemplateSource";
            this.m_TemplateSource.Size = new System.Drawing.Size(125, 13);
            this.m_TemplateSource.TabIndex = 13;
            this.m_TemplateSource.Text = "Aktualizaje programu";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(0, 130);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(430, 3);
            this.label1.TabIndex = 16;
            // 
            // transparentPictureBox1
            // 
            this.transparentPictureBox1.Image = global::Pity.Properties.Resources.update;
            this.transparentPictureBox1.Location = new System.Drawing.Point(7, 30);
            this.transparentPictureBox1.Name = "transparentPictureBox1";
            this.transparentPictureBox1.Size = new System.Drawing.Size(32, 32);
            this.transparentPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.transparentPictureBox1.TabIndex = 18;
            this.transparentPictureBox1.TabStop = false;
            // 
            // m_checkBoxUpdate
            // 
            this.m_checkBoxUpdate.AutoSize = true;
            this.m_checkBoxUpdate.Location = new System.Drawing.Point(233, 91);
            this.m_checkBoxUpdate.Name = "m_checkBoxUpdate";
            this.m_checkBoxUpdate.Size = new System.Drawing.Size(41, 17);
            this.m_checkBoxUpdate.TabIndex = 19;
            this.m_checkBoxUpdate.Text = "Nie";
            this.m_toolTip.SetToolTip(this.m_checkBoxUpdate, "Sprawdza aktualizacje i aktualizuje oprogramowanie przy starcie aplikacji");
            this.m_checkBoxUpdate.UseVisualStyleBackColor = true;
            this.m_checkBoxUpdate.CheckedChanged += new System.EventHandler(this.m_checkBoxUpdate_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Sprawdż aktualizacje i aktualizuj przy starcie:";
            // 
            // UpdatesGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_checkBoxUpdate);
            this.Controls.Add(this.transparentPictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_TemplateSource);
            this.Name = "UpdatesGroup";
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.m_TemplateSource, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.transparentPictureBox1, 0);
            this.Controls.SetChildIndex(this.m_checkBoxUpdate, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public UpdatesGroup()
        {
            InitializeComponent();
        }

        protected override void GetHeaderText()
        {
            labelTitle.Text = "Aktualizacje";
        }

        /// <summary>
        /// With saveAndValidate true the checkbox is written to the options, and with false the
        /// options are loaded into it; with no options object both stay unchanged.
        /// </summary>
        public override void UpdateData(bool saveAndValidate)
        {
            if (m_ReportOptions != null)
            {
                if (saveAndValidate)
                {
                    m_ReportOptions.Data.AutomaticUpdates = m_checkBoxUpdate.Checked;

                }
                else
                {
                    // Setting Checked raises CheckedChanged only when the value changes, so the
                    // designer's initial "Nie" caption matches the unchecked default.
                    m_checkBoxUpdate.Checked = m_ReportOptions.Data.AutomaticUpdates;

                }
            }
        }     

        #region Events

        private void m_checkBoxUpdate_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes a CheckBox sender, which holds because only m_checkBoxUpdate is
            // wired to this handler.
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox.Checked)
            {
                checkBox.Text = "Tak";
            }
            else
            {
                checkBox.Text = "Nie";
            }
        }

        #endregion
    }
}

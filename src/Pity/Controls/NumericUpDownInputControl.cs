/*
 * Wraps a NumericUpDown bounded to whole numbers 0 to 99 in an input control, exposing it as
 * EditControl and its value as a boxed int through Value.
 */
using System;
using System.Windows.Forms;

namespace Pity.Controls
{
    /// <summary>
    /// Pole liczby całkowitej od 0 do 99 (np. liczba dzieci). Wartość trafia do pola przy
    /// opuszczeniu kontrolki (BaseInputControl.OnLeave).
    /// </summary>
    public class NumericUpDownInputControl : BaseInputControl
    {
        #region Private members

        private System.ComponentModel.IContainer components = null;
        private NumericUpDown m_NumericUpDown;

        #endregion

        public NumericUpDownInputControl()
        {
            // InitializeComponent places the NumericUpDown inside the inherited m_PanelControl and
            // sets its 0 to 99 range.
            InitializeComponent();
        }

        public override Control EditControl
        {
            get { return m_NumericUpDown; }
        }

        public override object Value
        {
            // Convert.ToInt32 rounds halves to even, so 3m gives 3 and 2.5m would give 2.
            get { return Convert.ToInt32(m_NumericUpDown.Value); }
            // Anything convertible to decimal is accepted and null converts to 0; a result outside
            // 0 to 99 makes NumericUpDown throw ArgumentOutOfRangeException.
            set { m_NumericUpDown.Value = Convert.ToDecimal(value); }
        }

        #region Component Designer generated code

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
            this.m_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).BeginInit();
            this.m_PanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelControl
            // 
            this.m_PanelControl.Controls.Add(this.m_NumericUpDown);
            // 
            // m_NumericUpDown
            // 
            this.m_NumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_NumericUpDown.Location = new System.Drawing.Point(1, 1);
            this.m_NumericUpDown.Maximum = new decimal(99);
            this.m_NumericUpDown.Minimum = new decimal(0);
            this.m_NumericUpDown.Name = "m_NumericUpDown";
            this.m_NumericUpDown.Size = new System.Drawing.Size(126, 20);
            this.m_NumericUpDown.TabIndex = 0;
            this.m_NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // NumericUpDownInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NumericUpDownInputControl";
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).EndInit();
            this.m_PanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

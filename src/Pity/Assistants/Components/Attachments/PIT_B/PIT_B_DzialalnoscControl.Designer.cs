using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace Pity.Assistants.Components.Attachments.PIT_B
{
    partial class PIT_B_DzialalnoscControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textInputControl1 = new Pity.Controls.TextInputControl();
            this.textInputControl2 = new Pity.Controls.TextInputControl();
            this.textInputControl3 = new Pity.Controls.TextInputControl();
            this.textInputControl4 = new Pity.Controls.TextInputControl();
            this.textInputControl5 = new Pity.Controls.TextInputControl();
            this.textInputControl6 = new Pity.Controls.TextInputControl();

            this.SuspendLayout();
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new Font("Tahoma", 9.0F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            this.labelControl10.Location = new Point(229, 11);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new Size(192, 14);
            this.labelControl10.TabIndex = 28;
            this.labelControl10.Text = "Określenie działalności gospodarczej";
            //
            //
            // labelControl5
            // 
            this.labelControl5.Location = new Point(10, 179);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(139, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "Koszty uzyskania przychodu:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(10, 151);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(48, 13);
            this.labelControl4.TabIndex = 21;
            this.labelControl4.Text = "Przychód:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(10, 92);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(160, 13);
            this.labelControl3.TabIndex = 20;
            this.labelControl3.Text = "Miejsce prowadzenia działalności:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(10, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(39, 13);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "REGON:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(10, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(94, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Rodzaj działalności:";


            this.labelControl6.Appearance.Font = new Font("Tahoma", 9.0F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            this.labelControl6.Location = new Point(229, 126);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(314, 14);
            this.labelControl6.TabIndex = 29;
            this.labelControl6.Text = "Dane dotyczące przychodów, kosztów, dochodów / strat";


            this.labelControl7.Location = new Point(10, 207);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(79, 13);
            this.labelControl7.TabIndex = 30;
            this.labelControl7.Text = "Dochód / strata:";
            // 
            // textInputControl1
            // 
            this.textInputControl1.Document = null;
            this.textInputControl1.Edit1Enable = false;
            this.textInputControl1.Edit2Enable = false;
            this.textInputControl1.Edit2Size = ((Size)(new Size(133, 22)));
            this.textInputControl1.Edit2Text = "";
            this.textInputControl1.Fields = null;
            this.textInputControl1.Location = new Point(229, 33);
            this.textInputControl1.MainView = null;
            this.textInputControl1.MaxLength = 0;
            this.textInputControl1.Name = "textInputControl1";
            this.textInputControl1.ReadOnly = false;
            this.textInputControl1.Size = new Size(380, 22);
            this.textInputControl1.TabIndex = 1;
            this.textInputControl1.Tag = "";
            this.textInputControl1.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl1.Value = "";
            this.textInputControl1.ValueText = "";
            // 
            // textInputControl2
            // 
            this.textInputControl2.Document = null;
            this.textInputControl2.Edit1Enable = false;
            this.textInputControl2.Edit2Enable = false;
            this.textInputControl2.Edit2Size = new Size(133, 22);
            this.textInputControl2.Edit2Text = "";
            this.textInputControl2.Fields = null;
            this.textInputControl2.Location = new Point(229, 61);
            this.textInputControl2.MainView = null;
            this.textInputControl2.MaxLength = 0;
            this.textInputControl2.Name = "textInputControl2";
            this.textInputControl2.ReadOnly = false;
            this.textInputControl2.Size = new Size(187, 22);
            this.textInputControl2.TabIndex = 2;
            this.textInputControl2.Tag = "";
            this.textInputControl2.Typ = Pity.Controls.ValueType.TRegon;
            this.textInputControl2.Value = "";
            this.textInputControl2.ValueText = "";
            // 
            // textInputControl3
            // 
            this.textInputControl3.Document = null;
            this.textInputControl3.Edit1Enable = false;
            this.textInputControl3.Edit2Enable = false;
            this.textInputControl3.Edit2Size = new Size(133, 22);
            this.textInputControl3.Edit2Text = "";
            this.textInputControl3.Fields = null;
            this.textInputControl3.Location = new Point(229, 89);
            this.textInputControl3.MainView = null;
            this.textInputControl3.MaxLength = 0;
            this.textInputControl3.Name = "textInputControl3";
            this.textInputControl3.ReadOnly = false;
            this.textInputControl3.Size = new Size(187, 22);
            this.textInputControl3.TabIndex = 3;
            this.textInputControl3.Tag = "";
            this.textInputControl3.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl3.Value = "";
            this.textInputControl3.ValueText = "";
            // 
            // textInputControl4
            // 
            this.textInputControl4.Document = null;
            this.textInputControl4.Edit1Enable = true;
            this.textInputControl4.Edit2Enable = false;
            this.textInputControl4.Edit2Size = new Size(133, 22);
            this.textInputControl4.Edit2Text = "";
            this.textInputControl4.Fields = null;
            this.textInputControl4.Location = new Point(229, 148);
            this.textInputControl4.MainView = null;
            this.textInputControl4.MaxLength = 10;
            this.textInputControl4.Name = "textInputControl4";
            this.textInputControl4.ReadOnly = false;
            this.textInputControl4.Size = new Size(187, 22);
            this.textInputControl4.TabIndex = 4;
            this.textInputControl4.Tag = "";
            this.textInputControl4.Typ = Pity.Controls.ValueType.TNumeric;
            this.textInputControl4.Value = 0;
            this.textInputControl4.ValueText = "0,00";
            // 
            // textInputControl5
            // 
            this.textInputControl5.Document = null;
            this.textInputControl5.Edit1Enable = true;
            this.textInputControl5.Edit2Enable = false;
            this.textInputControl5.Edit2Size = new Size(133, 22);
            this.textInputControl5.Edit2Text = "";
            this.textInputControl5.Fields = null;
            this.textInputControl5.Location = new Point(229, 176);
            this.textInputControl5.MainView = null;
            this.textInputControl5.MaxLength = 10;
            this.textInputControl5.Name = "textInputControl5";
            this.textInputControl5.ReadOnly = false;
            this.textInputControl5.Size = new Size(187, 22);
            this.textInputControl5.TabIndex = 5;
            this.textInputControl5.Tag = "";
            this.textInputControl5.Typ = Pity.Controls.ValueType.TNumeric;
            this.textInputControl5.Value = 0;
            this.textInputControl5.ValueText = "0,00";
            // 
            // textInputControl6
            // 
            this.textInputControl6.Document = null;
            this.textInputControl6.Edit1Enable = false;
            this.textInputControl6.Edit2Enable = false;
            this.textInputControl6.Edit2Size = new Size(133, 22);
            this.textInputControl6.Edit2Text = "";
            this.textInputControl6.Fields = null;
            this.textInputControl6.Location = new Point(229, 204);
            this.textInputControl6.MainView = null;
            this.textInputControl6.MaxLength = 10;
            this.textInputControl6.Name = "textInputControl6";
            this.textInputControl6.ReadOnly = false;
            this.textInputControl6.Size = new Size(187, 22);
            this.textInputControl6.TabIndex = 6;
            this.textInputControl6.Tag = "6";
            this.textInputControl6.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl6.Value = "";
            this.textInputControl6.ValueText = "";
            //
            // PIT_B_DzialalnoscControl
            //
            
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this.labelControl7);
            Controls.Add(this.labelControl6);
            Controls.Add(this.labelControl10);
            Controls.Add(this.textInputControl1);
            Controls.Add(this.textInputControl2);
            Controls.Add(this.textInputControl3);
            Controls.Add(this.textInputControl4);
            Controls.Add(this.textInputControl5);
            Controls.Add(this.textInputControl6);
            Controls.Add(this.labelControl5);
            Controls.Add(this.labelControl4);
            Controls.Add(this.labelControl3);
            Controls.Add(this.labelControl2);
            Controls.Add(this.labelControl1);
            Name = "PIT_B_DzialalnoscControl";
            Size = new System.Drawing.Size(720, 313);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private int tag = 8;



        private LabelControl labelControl10;
        private Pity.Controls.TextInputControl textInputControl5;
        private Pity.Controls.TextInputControl textInputControl4;
        private Pity.Controls.TextInputControl textInputControl3;
        private Pity.Controls.TextInputControl textInputControl2;
        private Pity.Controls.TextInputControl textInputControl1;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl labelControl6;
        private Pity.Controls.TextInputControl textInputControl6;
        private LabelControl labelControl7;


        int index = 1;
        public int Index
            {
            get
                {
                return index;
                }
            set
                {
                index = value;
                if (index == 1)
                    {
                    tag = 7;
                    }
                else if (index == 2)
                    {
                    tag = 13;
                    }
                foreach (Control c in Controls)
                    {
                    if (c.GetType().BaseType == typeof(Pity.Controls.BaseInputControl))
                        {
                        c.Tag = tag;
                        tag++;
                        }

                    }
                }
            }

        protected override void OnClick(EventArgs e)
            {
            base.OnClick(e);
            Focus();
            Select();
            }
        }
}

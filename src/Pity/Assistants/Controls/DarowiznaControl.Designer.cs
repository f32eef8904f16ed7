namespace Pity.Assistants.Controls
{
    partial class DarowiznaControl
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.textInputControl10 = new Pity.Controls.TextInputControl();
            this.textInputControl9 = new Pity.Controls.TextInputControl();
            this.textInputControl8 = new Pity.Controls.TextInputControl();
            this.textInputControl7 = new Pity.Controls.TextInputControl();
            this.textInputControl6 = new Pity.Controls.TextInputControl();
            this.textInputControl5 = new Pity.Controls.TextInputControl();
            this.textInputControl4 = new Pity.Controls.TextInputControl();
            this.textInputControl3 = new Pity.Controls.TextInputControl();
            this.textInputControl2 = new Pity.Controls.TextInputControl();
            this.textInputControl1 = new Pity.Controls.TextInputControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Nazwa pełna:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(23, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Kraj:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 92);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(63, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Miejscowość:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 120);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(26, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Ulica:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 148);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Nr domu:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 176);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Nr lokalu:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(10, 204);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(71, 13);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = "Kod pocztowy:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(10, 232);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 13);
            this.labelControl8.TabIndex = 7;
            this.labelControl8.Text = "Poczta:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(10, 290);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(147, 13);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "Kwota przekazanej darowizny:";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl10.Location = new System.Drawing.Point(236, 8);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(238, 14);
            this.labelControl10.TabIndex = 17;
            this.labelControl10.Text = "Dane identyfikacyjne i adres obdarowanego";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl11.Location = new System.Drawing.Point(303, 266);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(45, 13);
            this.labelControl11.TabIndex = 18;
            this.labelControl11.Text = "Podatnik:";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl12.Location = new System.Drawing.Point(498, 266);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(49, 13);
            this.labelControl12.TabIndex = 19;
            this.labelControl12.Text = "Małżonek:";
            // 
            // textInputControl10
            // 
            this.textInputControl10.Document = null;
            this.textInputControl10.Edit1Enable = true;
            this.textInputControl10.Edit2Enable = false;
            this.textInputControl10.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl10.Edit2Text = "";
            this.textInputControl10.Fields = null;
            this.textInputControl10.Location = new System.Drawing.Point(429, 285);
            this.textInputControl10.MaxLength = 10;
            this.textInputControl10.Name = "textInputControl10";
            this.textInputControl10.ReadOnly = false;
            this.textInputControl10.Size = new System.Drawing.Size(187, 22);
            this.textInputControl10.TabIndex = 21;
            this.textInputControl10.Tag = "11";
            this.textInputControl10.Typ = Pity.Controls.ValueType.TNumeric;
            this.textInputControl10.Value = 0;
            this.textInputControl10.ValueText = "0,00";
            // 
            // textInputControl9
            // 
            this.textInputControl9.Document = null;
            this.textInputControl9.Edit1Enable = true;
            this.textInputControl9.Edit2Enable = false;
            this.textInputControl9.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl9.Edit2Text = "";
            this.textInputControl9.Fields = null;
            this.textInputControl9.Location = new System.Drawing.Point(236, 285);
            this.textInputControl9.MaxLength = 10;
            this.textInputControl9.Name = "textInputControl9";
            this.textInputControl9.ReadOnly = false;
            this.textInputControl9.Size = new System.Drawing.Size(187, 22);
            this.textInputControl9.TabIndex = 20;
            this.textInputControl9.Tag = "10";
            this.textInputControl9.Typ = Pity.Controls.ValueType.TNumeric;
            this.textInputControl9.Value = 0;
            this.textInputControl9.ValueText = "0,00";
            // 
            // textInputControl8
            // 
            this.textInputControl8.Document = null;
            this.textInputControl8.Edit1Enable = false;
            this.textInputControl8.Edit2Enable = false;
            this.textInputControl8.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl8.Edit2Text = "";
            this.textInputControl8.Fields = null;
            this.textInputControl8.Location = new System.Drawing.Point(236, 225);
            this.textInputControl8.MaxLength = 0;
            this.textInputControl8.Name = "textInputControl8";
            this.textInputControl8.ReadOnly = false;
            this.textInputControl8.Size = new System.Drawing.Size(187, 22);
            this.textInputControl8.TabIndex = 16;
            this.textInputControl8.Tag = "9";
            this.textInputControl8.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl8.Value = "";
            this.textInputControl8.ValueText = "";
            // 
            // textInputControl7
            // 
            this.textInputControl7.Document = null;
            this.textInputControl7.Edit1Enable = false;
            this.textInputControl7.Edit2Enable = false;
            this.textInputControl7.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl7.Edit2Text = "";
            this.textInputControl7.Fields = null;
            this.textInputControl7.Location = new System.Drawing.Point(236, 197);
            this.textInputControl7.MaxLength = 0;
            this.textInputControl7.Name = "textInputControl7";
            this.textInputControl7.ReadOnly = false;
            this.textInputControl7.Size = new System.Drawing.Size(187, 22);
            this.textInputControl7.TabIndex = 15;
            this.textInputControl7.Tag = "8";
            this.textInputControl7.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl7.Value = "";
            this.textInputControl7.ValueText = "";
            // 
            // textInputControl6
            // 
            this.textInputControl6.Document = null;
            this.textInputControl6.Edit1Enable = false;
            this.textInputControl6.Edit2Enable = false;
            this.textInputControl6.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl6.Edit2Text = "";
            this.textInputControl6.Fields = null;
            this.textInputControl6.Location = new System.Drawing.Point(236, 169);
            this.textInputControl6.MaxLength = 0;
            this.textInputControl6.Name = "textInputControl6";
            this.textInputControl6.ReadOnly = false;
            this.textInputControl6.Size = new System.Drawing.Size(187, 22);
            this.textInputControl6.TabIndex = 14;
            this.textInputControl6.Tag = "7";
            this.textInputControl6.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl6.Value = "";
            this.textInputControl6.ValueText = "";
            // 
            // textInputControl5
            // 
            this.textInputControl5.Document = null;
            this.textInputControl5.Edit1Enable = false;
            this.textInputControl5.Edit2Enable = false;
            this.textInputControl5.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl5.Edit2Text = "";
            this.textInputControl5.Fields = null;
            this.textInputControl5.Location = new System.Drawing.Point(236, 141);
            this.textInputControl5.MaxLength = 0;
            this.textInputControl5.Name = "textInputControl5";
            this.textInputControl5.ReadOnly = false;
            this.textInputControl5.Size = new System.Drawing.Size(187, 22);
            this.textInputControl5.TabIndex = 13;
            this.textInputControl5.Tag = "6";
            this.textInputControl5.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl5.Value = "";
            this.textInputControl5.ValueText = "";
            // 
            // textInputControl4
            // 
            this.textInputControl4.Document = null;
            this.textInputControl4.Edit1Enable = false;
            this.textInputControl4.Edit2Enable = false;
            this.textInputControl4.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl4.Edit2Text = "";
            this.textInputControl4.Fields = null;
            this.textInputControl4.Location = new System.Drawing.Point(236, 113);
            this.textInputControl4.MaxLength = 0;
            this.textInputControl4.Name = "textInputControl4";
            this.textInputControl4.ReadOnly = false;
            this.textInputControl4.Size = new System.Drawing.Size(187, 22);
            this.textInputControl4.TabIndex = 12;
            this.textInputControl4.Tag = "5";
            this.textInputControl4.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl4.Value = "";
            this.textInputControl4.ValueText = "";
            // 
            // textInputControl3
            // 
            this.textInputControl3.Document = null;
            this.textInputControl3.Edit1Enable = false;
            this.textInputControl3.Edit2Enable = false;
            this.textInputControl3.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl3.Edit2Text = "";
            this.textInputControl3.Fields = null;
            this.textInputControl3.Location = new System.Drawing.Point(236, 85);
            this.textInputControl3.MaxLength = 0;
            this.textInputControl3.Name = "textInputControl3";
            this.textInputControl3.ReadOnly = false;
            this.textInputControl3.Size = new System.Drawing.Size(187, 22);
            this.textInputControl3.TabIndex = 11;
            this.textInputControl3.Tag = "4";
            this.textInputControl3.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl3.Value = "";
            this.textInputControl3.ValueText = "";
            // 
            // textInputControl2
            // 
            this.textInputControl2.Document = null;
            this.textInputControl2.Edit1Enable = false;
            this.textInputControl2.Edit2Enable = false;
            this.textInputControl2.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl2.Edit2Text = "";
            this.textInputControl2.Fields = null;
            this.textInputControl2.Location = new System.Drawing.Point(236, 57);
            this.textInputControl2.MaxLength = 0;
            this.textInputControl2.Name = "textInputControl2";
            this.textInputControl2.ReadOnly = false;
            this.textInputControl2.Size = new System.Drawing.Size(187, 22);
            this.textInputControl2.TabIndex = 10;
            this.textInputControl2.Tag = "2";
            this.textInputControl2.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl2.Value = "";
            this.textInputControl2.ValueText = "";
            // 
            // textInputControl1
            // 
            this.textInputControl1.Document = null;
            this.textInputControl1.Edit1Enable = false;
            this.textInputControl1.Edit2Enable = false;
            this.textInputControl1.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl1.Edit2Text = "";
            this.textInputControl1.Fields = null;
            this.textInputControl1.Location = new System.Drawing.Point(236, 29);
            this.textInputControl1.MaxLength = 0;
            this.textInputControl1.Name = "textInputControl1";
            this.textInputControl1.ReadOnly = false;
            this.textInputControl1.Size = new System.Drawing.Size(380, 22);
            this.textInputControl1.TabIndex = 9;
            this.textInputControl1.Tag = "1";
            this.textInputControl1.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl1.Value = "";
            this.textInputControl1.ValueText = "";
            // 
            // DarowiznaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textInputControl10);
            this.Controls.Add(this.textInputControl9);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.textInputControl8);
            this.Controls.Add(this.textInputControl7);
            this.Controls.Add(this.textInputControl6);
            this.Controls.Add(this.textInputControl5);
            this.Controls.Add(this.textInputControl4);
            this.Controls.Add(this.textInputControl3);
            this.Controls.Add(this.textInputControl2);
            this.Controls.Add(this.textInputControl1);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "DarowiznaControl";
            this.Size = new System.Drawing.Size(720, 313);
            this.Click += new System.EventHandler(this.DarowiznaControl_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private Pity.Controls.TextInputControl textInputControl1;
        private Pity.Controls.TextInputControl textInputControl2;
        private Pity.Controls.TextInputControl textInputControl3;
        private Pity.Controls.TextInputControl textInputControl4;
        private Pity.Controls.TextInputControl textInputControl5;
        private Pity.Controls.TextInputControl textInputControl6;
        private Pity.Controls.TextInputControl textInputControl7;
        private Pity.Controls.TextInputControl textInputControl8;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private Pity.Controls.TextInputControl textInputControl9;
        private Pity.Controls.TextInputControl textInputControl10;
    }
}

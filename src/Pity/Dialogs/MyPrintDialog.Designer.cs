namespace Pity.Dialogs
{
    partial class MyPrintDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnUstawienia = new System.Windows.Forms.Button();
            this.comboBoxDrukarki = new System.Windows.Forms.ComboBox();
            this.radioDomyslne = new System.Windows.Forms.RadioButton();
            this.radioUzytkownika = new System.Windows.Forms.RadioButton();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.btnPodglad = new System.Windows.Forms.Button();
            this.headerGroupBox1 = new Pity.Controls.HeaderGroupBox();
            this.headerGroupBox2 = new Pity.Controls.HeaderGroupBox();
            this.groupBoxUzytkownika = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.radioPoziomo = new System.Windows.Forms.RadioButton();
            this.radioPionowo = new System.Windows.Forms.RadioButton();
            this.buttonZapiszUst = new System.Windows.Forms.Button();
            this.comboElementy = new System.Windows.Forms.ComboBox();
            this.numericgorny = new System.Windows.Forms.NumericUpDown();
            this.numericLewy = new System.Windows.Forms.NumericUpDown();
            this.numericSkala = new System.Windows.Forms.NumericUpDown();
            this.headerGroupBox3 = new Pity.Controls.HeaderGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxNieparzyste = new System.Windows.Forms.CheckBox();
            this.checkBoxParzyste = new System.Windows.Forms.CheckBox();
            this.numericIlosc = new System.Windows.Forms.NumericUpDown();
            this.numericDo = new System.Windows.Forms.NumericUpDown();
            this.numericOd = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.panel.SuspendLayout();
            this.headerGroupBox1.SuspendLayout();
            this.headerGroupBox2.SuspendLayout();
            this.groupBoxUzytkownika.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericgorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLewy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSkala)).BeginInit();
            this.headerGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOd)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOK.Image = Pity.Properties.Resources.print;
            this.buttonOK.Location = new System.Drawing.Point(351, 11);
            this.buttonOK.Size = new System.Drawing.Size(91, 26);
            this.buttonOK.Text = "Drukuj";
            this.buttonOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.btnPodglad);
            this.panel.Location = new System.Drawing.Point(0, 400);
            this.panel.Size = new System.Drawing.Size(538, 42);
            this.panel.Controls.SetChildIndex(this.buttonCancel, 0);
            this.panel.Controls.SetChildIndex(this.buttonOK, 0);
            this.panel.Controls.SetChildIndex(this.btnPodglad, 0);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCancel.Location = new System.Drawing.Point(448, 11);
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            // 
            // btnUstawienia
            // 
            this.btnUstawienia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUstawienia.Image = Pity.Properties.Resources.settings;
            this.btnUstawienia.Location = new System.Drawing.Point(363, 17);
            this.btnUstawienia.Name = "btnUstawienia";
            this.btnUstawienia.Size = new System.Drawing.Size(136, 26);
            this.btnUstawienia.TabIndex = 143;
            this.btnUstawienia.Text = "Ustawienia";
            this.btnUstawienia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUstawienia.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_toolTip.SetToolTip(this.btnUstawienia, "Parametry drukarki");
            this.btnUstawienia.UseVisualStyleBackColor = true;
            this.btnUstawienia.Click += new System.EventHandler(this.btnUstawienia_Click);
            // 
            // comboBoxDrukarki
            // 
            this.comboBoxDrukarki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDrukarki.FormattingEnabled = true;
            this.comboBoxDrukarki.Location = new System.Drawing.Point(6, 19);
            this.comboBoxDrukarki.MaxDropDownItems = 15;
            this.comboBoxDrukarki.Name = "comboBoxDrukarki";
            this.comboBoxDrukarki.Size = new System.Drawing.Size(351, 21);
            this.comboBoxDrukarki.TabIndex = 142;
            this.comboBoxDrukarki.SelectedValueChanged += new System.EventHandler(this.comboBoxDrukarki_SelectedValueChanged);
            // 
            // radioDomyslne
            // 
            this.radioDomyslne.AutoSize = true;
            this.radioDomyslne.Checked = true;
            this.radioDomyslne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioDomyslne.Location = new System.Drawing.Point(5, 19);
            this.radioDomyslne.Name = "radioDomyslne";
            this.radioDomyslne.Size = new System.Drawing.Size(124, 17);
            this.radioDomyslne.TabIndex = 145;
            this.radioDomyslne.TabStop = true;
            this.radioDomyslne.Text = "domyślne ustawienia";
            this.radioDomyslne.UseVisualStyleBackColor = true;
            this.radioDomyslne.CheckedChanged += new System.EventHandler(this.radioDomyslne_CheckedChanged);
            // 
            // radioUzytkownika
            // 
            this.radioUzytkownika.AutoSize = true;
            this.radioUzytkownika.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioUzytkownika.Location = new System.Drawing.Point(5, 43);
            this.radioUzytkownika.Name = "radioUzytkownika";
            this.radioUzytkownika.Size = new System.Drawing.Size(138, 17);
            this.radioUzytkownika.TabIndex = 146;
            this.radioUzytkownika.Text = "ustawienia użytkownika";
            this.radioUzytkownika.UseVisualStyleBackColor = true;
            // 
            // pageSetupDialog
            // 
            this.pageSetupDialog.EnableMetric = true;
            // 
            // btnPodglad
            // 
            this.btnPodglad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPodglad.Location = new System.Drawing.Point(18, 11);
            this.btnPodglad.Name = "btnPodglad";
            this.btnPodglad.Size = new System.Drawing.Size(105, 26);
            this.btnPodglad.TabIndex = 103;
            this.btnPodglad.Text = "Podgląd wydruku";
            this.btnPodglad.UseVisualStyleBackColor = true;
            this.btnPodglad.Click += new System.EventHandler(this.btnPodglad_Click);
            // 
            // headerGroupBox1
            // 
            this.headerGroupBox1.Controls.Add(this.comboBoxDrukarki);
            this.headerGroupBox1.Controls.Add(this.btnUstawienia);
            this.headerGroupBox1.Location = new System.Drawing.Point(12, 3);
            this.headerGroupBox1.Name = "headerGroupBox1";
            this.headerGroupBox1.Size = new System.Drawing.Size(511, 48);
            this.headerGroupBox1.TabIndex = 165;
            this.headerGroupBox1.TabStop = false;
            this.headerGroupBox1.Text = "Drukarka";
            // 
            // headerGroupBox2
            // 
            this.headerGroupBox2.Controls.Add(this.groupBoxUzytkownika);
            this.headerGroupBox2.Controls.Add(this.radioDomyslne);
            this.headerGroupBox2.Controls.Add(this.radioUzytkownika);
            this.headerGroupBox2.Location = new System.Drawing.Point(13, 57);
            this.headerGroupBox2.Name = "headerGroupBox2";
            this.headerGroupBox2.Size = new System.Drawing.Size(510, 232);
            this.headerGroupBox2.TabIndex = 166;
            this.headerGroupBox2.TabStop = false;
            this.headerGroupBox2.Text = "Ustawienia:";
            // 
            // groupBoxUzytkownika
            // 
            this.groupBoxUzytkownika.Controls.Add(this.label13);
            this.groupBoxUzytkownika.Controls.Add(this.label12);
            this.groupBoxUzytkownika.Controls.Add(this.label4);
            this.groupBoxUzytkownika.Controls.Add(this.label2);
            this.groupBoxUzytkownika.Controls.Add(this.label11);
            this.groupBoxUzytkownika.Controls.Add(this.label7);
            this.groupBoxUzytkownika.Controls.Add(this.label10);
            this.groupBoxUzytkownika.Controls.Add(this.label9);
            this.groupBoxUzytkownika.Controls.Add(this.label8);
            this.groupBoxUzytkownika.Controls.Add(this.radioPoziomo);
            this.groupBoxUzytkownika.Controls.Add(this.radioPionowo);
            this.groupBoxUzytkownika.Controls.Add(this.buttonZapiszUst);
            this.groupBoxUzytkownika.Controls.Add(this.comboElementy);
            this.groupBoxUzytkownika.Controls.Add(this.numericgorny);
            this.groupBoxUzytkownika.Controls.Add(this.numericLewy);
            this.groupBoxUzytkownika.Controls.Add(this.numericSkala);
            this.groupBoxUzytkownika.Location = new System.Drawing.Point(5, 62);
            this.groupBoxUzytkownika.Name = "groupBoxUzytkownika";
            this.groupBoxUzytkownika.Size = new System.Drawing.Size(499, 166);
            this.groupBoxUzytkownika.TabIndex = 148;
            this.groupBoxUzytkownika.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(265, 83);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 13);
            this.label13.TabIndex = 167;
            this.label13.Text = "prawy:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(221, 114);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 13);
            this.label12.TabIndex = 166;
            this.label12.Text = "%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(374, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 165;
            this.label4.Text = "mm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 164;
            this.label2.Text = "mm";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 114);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
            this.label11.TabIndex = 163;
            this.label11.Text = "Rozmiar wg. skali:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 162;
            this.label7.Text = "Drukowane warstwy:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(120, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(33, 13);
            this.label10.TabIndex = 161;
            this.label10.Text = "lewy:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 160;
            this.label9.Text = "Marginesy:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 159;
            this.label8.Text = "Układ stron:";
            // 
            // radioPoziomo
            // 
            this.radioPoziomo.AutoSize = true;
            this.radioPoziomo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioPoziomo.Location = new System.Drawing.Point(312, 48);
            this.radioPoziomo.Name = "radioPoziomo";
            this.radioPoziomo.Size = new System.Drawing.Size(64, 17);
            this.radioPoziomo.TabIndex = 92;
            this.radioPoziomo.Text = "Poziomo";
            this.radioPoziomo.UseVisualStyleBackColor = true;
            // 
            // radioPionowo
            // 
            this.radioPionowo.AutoSize = true;
            this.radioPionowo.Checked = true;
            this.radioPionowo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioPionowo.Location = new System.Drawing.Point(159, 48);
            this.radioPionowo.Name = "radioPionowo";
            this.radioPionowo.Size = new System.Drawing.Size(65, 17);
            this.radioPionowo.TabIndex = 91;
            this.radioPionowo.TabStop = true;
            this.radioPionowo.Text = "Pionowo";
            this.radioPionowo.UseVisualStyleBackColor = true;
            // 
            // buttonZapiszUst
            // 
            this.buttonZapiszUst.BackColor = System.Drawing.SystemColors.Control;
            this.buttonZapiszUst.Image = Pity.Properties.Resources.save16;
            this.buttonZapiszUst.Location = new System.Drawing.Point(357, 134);
            this.buttonZapiszUst.Name = "buttonZapiszUst";
            this.buttonZapiszUst.Size = new System.Drawing.Size(136, 26);
            this.buttonZapiszUst.TabIndex = 90;
            this.buttonZapiszUst.Text = "Zapisz ustawienia";
            this.buttonZapiszUst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZapiszUst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonZapiszUst.UseVisualStyleBackColor = true;
            this.buttonZapiszUst.Click += new System.EventHandler(this.buttonZapiszUst_Click);
            // 
            // comboElementy
            // 
            this.comboElementy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboElementy.FormattingEnabled = true;
            this.comboElementy.Items.AddRange(new object[] {
            "Obraz + Dane",
            "Obraz",
            "Dane"});
            this.comboElementy.Location = new System.Drawing.Point(123, 18);
            this.comboElementy.Name = "comboElementy";
            this.comboElementy.Size = new System.Drawing.Size(370, 21);
            this.comboElementy.TabIndex = 89;
            // 
            // numericgorny
            // 
            this.numericgorny.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericgorny.DecimalPlaces = 2;
            this.numericgorny.Location = new System.Drawing.Point(312, 79);
            this.numericgorny.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericgorny.Name = "numericgorny";
            this.numericgorny.Size = new System.Drawing.Size(56, 21);
            this.numericgorny.TabIndex = 81;
            // 
            // numericLewy
            // 
            this.numericLewy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericLewy.DecimalPlaces = 2;
            this.numericLewy.Location = new System.Drawing.Point(159, 79);
            this.numericLewy.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericLewy.Name = "numericLewy";
            this.numericLewy.Size = new System.Drawing.Size(56, 21);
            this.numericLewy.TabIndex = 80;
            // 
            // numericSkala
            // 
            this.numericSkala.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericSkala.DecimalPlaces = 2;
            this.numericSkala.Location = new System.Drawing.Point(159, 112);
            this.numericSkala.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericSkala.Name = "numericSkala";
            this.numericSkala.Size = new System.Drawing.Size(56, 21);
            this.numericSkala.TabIndex = 83;
            this.numericSkala.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // headerGroupBox3
            // 
            this.headerGroupBox3.Controls.Add(this.label1);
            this.headerGroupBox3.Controls.Add(this.label6);
            this.headerGroupBox3.Controls.Add(this.label5);
            this.headerGroupBox3.Controls.Add(this.label3);
            this.headerGroupBox3.Controls.Add(this.checkBoxNieparzyste);
            this.headerGroupBox3.Controls.Add(this.checkBoxParzyste);
            this.headerGroupBox3.Controls.Add(this.numericIlosc);
            this.headerGroupBox3.Controls.Add(this.numericDo);
            this.headerGroupBox3.Controls.Add(this.numericOd);
            this.headerGroupBox3.Location = new System.Drawing.Point(12, 291);
            this.headerGroupBox3.Name = "headerGroupBox3";
            this.headerGroupBox3.Size = new System.Drawing.Size(511, 107);
            this.headerGroupBox3.TabIndex = 167;
            this.headerGroupBox3.TabStop = false;
            this.headerGroupBox3.Text = "Drukuj";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 171;
            this.label1.Text = "Strony:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 170;
            this.label6.Text = "Ilość kopii:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(114, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 169;
            this.label5.Text = "do:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 168;
            this.label3.Text = "Od strony:";
            // 
            // checkBoxNieparzyste
            // 
            this.checkBoxNieparzyste.AutoSize = true;
            this.checkBoxNieparzyste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxNieparzyste.Location = new System.Drawing.Point(168, 86);
            this.checkBoxNieparzyste.Name = "checkBoxNieparzyste";
            this.checkBoxNieparzyste.Size = new System.Drawing.Size(108, 17);
            this.checkBoxNieparzyste.TabIndex = 166;
            this.checkBoxNieparzyste.Text = "tylko nieparzyste";
            this.checkBoxNieparzyste.UseVisualStyleBackColor = true;
            this.checkBoxNieparzyste.CheckedChanged += new System.EventHandler(this.checkBoxNieparzyste_CheckedChanged);
            // 
            // checkBoxParzyste
            // 
            this.checkBoxParzyste.AutoSize = true;
            this.checkBoxParzyste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxParzyste.Location = new System.Drawing.Point(68, 86);
            this.checkBoxParzyste.Name = "checkBoxParzyste";
            this.checkBoxParzyste.Size = new System.Drawing.Size(94, 17);
            this.checkBoxParzyste.TabIndex = 165;
            this.checkBoxParzyste.Text = "tylko parzyste";
            this.checkBoxParzyste.UseVisualStyleBackColor = true;
            this.checkBoxParzyste.CheckedChanged += new System.EventHandler(this.checkBoxParzyste_CheckedChanged);
            // 
            // numericIlosc
            // 
            this.numericIlosc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericIlosc.Location = new System.Drawing.Point(68, 54);
            this.numericIlosc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericIlosc.Name = "numericIlosc";
            this.numericIlosc.Size = new System.Drawing.Size(43, 21);
            this.numericIlosc.TabIndex = 164;
            this.numericIlosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericDo
            // 
            this.numericDo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericDo.Location = new System.Drawing.Point(143, 23);
            this.numericDo.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericDo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDo.Name = "numericDo";
            this.numericDo.Size = new System.Drawing.Size(43, 21);
            this.numericDo.TabIndex = 163;
            this.numericDo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericOd
            // 
            this.numericOd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericOd.Location = new System.Drawing.Point(68, 23);
            this.numericOd.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericOd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericOd.Name = "numericOd";
            this.numericOd.Size = new System.Drawing.Size(43, 21);
            this.numericOd.TabIndex = 162;
            this.numericOd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MyPrintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 442);
            this.Controls.Add(this.headerGroupBox3);
            this.Controls.Add(this.headerGroupBox2);
            this.Controls.Add(this.headerGroupBox1);
            this.Name = "MyPrintDialog";
            this.Text = "Wydruk - ";
            this.Load += new System.EventHandler(this.MyPrintDialog_Load);
            this.Controls.SetChildIndex(this.panel, 0);
            this.Controls.SetChildIndex(this.headerGroupBox1, 0);
            this.Controls.SetChildIndex(this.headerGroupBox2, 0);
            this.Controls.SetChildIndex(this.headerGroupBox3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.panel.ResumeLayout(false);
            this.headerGroupBox1.ResumeLayout(false);
            this.headerGroupBox2.ResumeLayout(false);
            this.headerGroupBox2.PerformLayout();
            this.groupBoxUzytkownika.ResumeLayout(false);
            this.groupBoxUzytkownika.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericgorny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLewy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSkala)).EndInit();
            this.headerGroupBox3.ResumeLayout(false);
            this.headerGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnUstawienia;
        private System.Windows.Forms.ComboBox comboBoxDrukarki;
        private System.Windows.Forms.RadioButton radioDomyslne;
        private System.Windows.Forms.RadioButton radioUzytkownika;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog;
        private System.Windows.Forms.Button btnPodglad;
        private Pity.Controls.HeaderGroupBox headerGroupBox1;
        private Pity.Controls.HeaderGroupBox headerGroupBox2;
        private System.Windows.Forms.GroupBox groupBoxUzytkownika;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioPoziomo;
        private System.Windows.Forms.RadioButton radioPionowo;
        private System.Windows.Forms.Button buttonZapiszUst;
        private System.Windows.Forms.ComboBox comboElementy;
        private System.Windows.Forms.NumericUpDown numericgorny;
        private System.Windows.Forms.NumericUpDown numericLewy;
        private System.Windows.Forms.NumericUpDown numericSkala;
        private Pity.Controls.HeaderGroupBox headerGroupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxNieparzyste;
        private System.Windows.Forms.CheckBox checkBoxParzyste;
        private System.Windows.Forms.NumericUpDown numericIlosc;
        private System.Windows.Forms.NumericUpDown numericDo;
        private System.Windows.Forms.NumericUpDown numericOd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
    }
}

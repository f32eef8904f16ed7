namespace Pity.Dialogs
{
    partial class KosztyUzyskaniaDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KosztyUzyskaniaDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.txtKwotaSuma = new Pity.Controls.CurrencyControl();
            this.txtKwota4 = new Pity.Controls.CurrencyControl();
            this.kosztybindingsource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetKalkulator1 = new Pity.Datasets.DataSetKalkulator();
            this.txtKwota3 = new Pity.Controls.CurrencyControl();
            this.txtKwota2 = new Pity.Controls.CurrencyControl();
            this.txtKwota1 = new Pity.Controls.CurrencyControl();
            this.bs4 = new System.Windows.Forms.Button();
            this.bs3 = new System.Windows.Forms.Button();
            this.bs1 = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kosztybindingsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetKalkulator1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.99F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.MaximumSize = new System.Drawing.Size(642, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(642, 34);
            this.label1.TabIndex = 101;
            this.label1.Text = "Koszty uzyskania przychodów ze stosunku: pracy, służbowego, spółdzielczego i z pra" +
                "cy nakładczej a także zasiłki pieniężne z ubezpieczenia społecznego, wypłacone p" +
                "rzez zakład pracy - podatnik";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblWarning);
            this.panel1.Controls.Add(this.txtKwotaSuma);
            this.panel1.Controls.Add(this.txtKwota4);
            this.panel1.Controls.Add(this.txtKwota3);
            this.panel1.Controls.Add(this.txtKwota2);
            this.panel1.Controls.Add(this.txtKwota1);
            this.panel1.Controls.Add(this.bs4);
            this.panel1.Controls.Add(this.bs3);
            this.panel1.Controls.Add(this.bs1);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(15, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 249);
            this.panel1.TabIndex = 102;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(42, 226);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(541, 13);
            this.lblWarning.TabIndex = 999;
            this.lblWarning.Text = "Nie można jednocześnie rozliczać kosztów ze stosunku pracy oraz kosztów biletów i" +
                "miennych!";
            this.lblWarning.Visible = false;
            // 
            // txtKwotaSuma
            // 
            this.txtKwotaSuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtKwotaSuma.Location = new System.Drawing.Point(491, 196);
            this.txtKwotaSuma.Name = "txtKwotaSuma";
            this.txtKwotaSuma.ReadOnly = true;
            this.txtKwotaSuma.Size = new System.Drawing.Size(123, 20);
            this.txtKwotaSuma.TabIndex = 998;
            this.txtKwotaSuma.Text = "0,00";
            this.txtKwotaSuma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKwotaSuma.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // txtKwota4
            // 
            this.txtKwota4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.kosztybindingsource, "kwotakosztownielimitowanych", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.txtKwota4.Location = new System.Drawing.Point(491, 159);
            this.txtKwota4.Name = "txtKwota4";
            this.txtKwota4.Size = new System.Drawing.Size(123, 20);
            this.txtKwota4.TabIndex = 123;
            this.txtKwota4.Text = "0,00";
            this.txtKwota4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKwota4.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtKwota4.Leave += new System.EventHandler(this.Kwota_Leave);
            // 
            // kosztybindingsource
            // 
            this.kosztybindingsource.DataMember = "Koszty";
            this.kosztybindingsource.DataSource = this.dataSetKalkulator1;
            // 
            // dataSetKalkulator1
            // 
            this.dataSetKalkulator1.DataSetName = "DataSetKalkulator";
            this.dataSetKalkulator1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtKwota3
            // 
            this.txtKwota3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.kosztybindingsource, "kwotakosztowdojazdow", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.txtKwota3.Location = new System.Drawing.Point(491, 133);
            this.txtKwota3.Name = "txtKwota3";
            this.txtKwota3.Size = new System.Drawing.Size(123, 20);
            this.txtKwota3.TabIndex = 122;
            this.txtKwota3.Text = "0,00";
            this.txtKwota3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKwota3.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtKwota3.Leave += new System.EventHandler(this.Kwota_Leave);
            // 
            // txtKwota2
            // 
            this.txtKwota2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.kosztybindingsource, "Kwotadoodliczenia", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.txtKwota2.Location = new System.Drawing.Point(491, 107);
            this.txtKwota2.Name = "txtKwota2";
            this.txtKwota2.ReadOnly = true;
            this.txtKwota2.Size = new System.Drawing.Size(123, 20);
            this.txtKwota2.TabIndex = 997;
            this.txtKwota2.Text = "0,00";
            this.txtKwota2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKwota2.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtKwota2.Leave += new System.EventHandler(this.Kwota_Leave);
            // 
            // txtKwota1
            // 
            this.txtKwota1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.kosztybindingsource, "kwotakosztow", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.txtKwota1.Location = new System.Drawing.Point(491, 30);
            this.txtKwota1.Name = "txtKwota1";
            this.txtKwota1.Size = new System.Drawing.Size(123, 20);
            this.txtKwota1.TabIndex = 120;
            this.txtKwota1.Text = "0,00";
            this.txtKwota1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKwota1.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtKwota1.Leave += new System.EventHandler(this.Kwota_Leave);
            // 
            // bs4
            // 
            this.bs4.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bs4.Location = new System.Drawing.Point(465, 159);
            this.bs4.Name = "bs4";
            this.bs4.Size = new System.Drawing.Size(25, 20);
            this.bs4.TabIndex = 119;
            this.bs4.Text = "Σ";
            this.m_toolTip.SetToolTip(this.bs4, "Sumator");
            this.bs4.UseVisualStyleBackColor = true;
            this.bs4.Click += new System.EventHandler(this.sumator_Click);
            // 
            // bs3
            // 
            this.bs3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bs3.Location = new System.Drawing.Point(465, 133);
            this.bs3.Name = "bs3";
            this.bs3.Size = new System.Drawing.Size(25, 20);
            this.bs3.TabIndex = 118;
            this.bs3.Text = "Σ";
            this.m_toolTip.SetToolTip(this.bs3, "Sumator");
            this.bs3.UseVisualStyleBackColor = true;
            this.bs3.Click += new System.EventHandler(this.sumator_Click);
            // 
            // bs1
            // 
            this.bs1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bs1.Location = new System.Drawing.Point(465, 30);
            this.bs1.Name = "bs1";
            this.bs1.Size = new System.Drawing.Size(25, 20);
            this.bs1.TabIndex = 117;
            this.bs1.Text = "Σ";
            this.m_toolTip.SetToolTip(this.bs1, "Sumator");
            this.bs1.UseVisualStyleBackColor = true;
            this.bs1.Click += new System.EventHandler(this.sumator_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.kosztybindingsource, "dojazdy", true));
            this.checkBox2.Location = new System.Drawing.Point(22, 81);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(397, 17);
            this.checkBox2.TabIndex = 111;
            this.checkBox2.Text = "Dojazdy do pracy z innej miejscowości (nie był wypłacony dodatek za rozłąkę)";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.kosztybindingsource, "przychody", true));
            this.checkBox1.Location = new System.Drawing.Point(22, 58);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(248, 17);
            this.checkBox1.TabIndex = 110;
            this.checkBox1.Text = "Przychody z więcej niż jednego stosunku pracy";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(19, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 109;
            this.label7.Text = "Suma kosztów:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(260, 13);
            this.label6.TabIndex = 108;
            this.label6.Text = "Kwota kosztów nielimitowanych (prawa autorskie itp.):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(276, 13);
            this.label5.TabIndex = 107;
            this.label5.Text = "Kwota kosztów dojazdów opłacanych biletami imiennymi:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "Kwota możliwa do odliczenia:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 13);
            this.label3.TabIndex = 105;
            this.label3.Text = "Kwota kosztów ze stosunku pracy:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(530, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 104;
            this.label2.Text = "Kwota";
            // 
            // KosztyUzyskaniaDialog
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 349);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KosztyUzyskaniaDialog";
            this.Text = "Koszty uzyskania przychodów";
            this.Load += new System.EventHandler(this.KosztyUzyskaniaDialog_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kosztybindingsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetKalkulator1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button bs1;
        private System.Windows.Forms.Button bs4;
        private System.Windows.Forms.Button bs3;
        private Controls.CurrencyControl txtKwotaSuma;
        private Controls.CurrencyControl txtKwota4;
        private Controls.CurrencyControl txtKwota3;
        private Controls.CurrencyControl txtKwota2;
        private Controls.CurrencyControl txtKwota1;
        private System.Windows.Forms.BindingSource kosztybindingsource;
        private System.Windows.Forms.Label lblWarning;
        private Datasets.DataSetKalkulator dataSetKalkulator1;
    }
}

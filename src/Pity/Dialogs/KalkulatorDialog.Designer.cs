namespace Pity.Dialogs
{
    partial class KalkulatorDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Pity.Datasets.DataSetKalkulator DataSetKalkulatorLocal;
        private Pity.Datasets.DataSetKalkulator dataSetKalkulator;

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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KalkulatorDialog));
            this.dataSetKalkulator = new Pity.Datasets.DataSetKalkulator();
            this.txtSuma = new Pity.Controls.CurrencyControl();
            this.btnDelete = new System.Windows.Forms.Button();
            this.opisDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wartoscDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fieldNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvCalkulator = new System.Windows.Forms.DataGridView();
            this.opisDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wartoscDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fieldNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetKalkulator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalkulator)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSetKalkulator
            // 
            this.dataSetKalkulator.DataSetName = "DataSetKalkulator";
            this.dataSetKalkulator.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtSuma
            // 
            this.txtSuma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuma.BackColor = System.Drawing.SystemColors.Control;
            this.txtSuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtSuma.Location = new System.Drawing.Point(394, 193);
            this.txtSuma.Name = "txtSuma";
            this.txtSuma.ReadOnly = true;
            this.txtSuma.Size = new System.Drawing.Size(174, 20);
            this.txtSuma.TabIndex = 102;
            this.txtSuma.Text = "0,00";
            this.txtSuma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSuma.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::Pity.Properties.Resources.Erase16;
            this.btnDelete.Location = new System.Drawing.Point(12, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(33, 28);
            this.btnDelete.TabIndex = 103;
            this.m_toolTip.SetToolTip(this.btnDelete, "Usuń zaznaczony wpis");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // opisDataGridViewTextBoxColumn1
            // 
            this.opisDataGridViewTextBoxColumn1.DataPropertyName = "opis";
            this.opisDataGridViewTextBoxColumn1.HeaderText = "opis";
            this.opisDataGridViewTextBoxColumn1.Name = "opisDataGridViewTextBoxColumn1";
            // 
            // wartoscDataGridViewTextBoxColumn1
            // 
            this.wartoscDataGridViewTextBoxColumn1.DataPropertyName = "wartosc";
            this.wartoscDataGridViewTextBoxColumn1.HeaderText = "wartosc";
            this.wartoscDataGridViewTextBoxColumn1.Name = "wartoscDataGridViewTextBoxColumn1";
            // 
            // fieldNameDataGridViewTextBoxColumn1
            // 
            this.fieldNameDataGridViewTextBoxColumn1.DataPropertyName = "FieldName";
            this.fieldNameDataGridViewTextBoxColumn1.HeaderText = "FieldName";
            this.fieldNameDataGridViewTextBoxColumn1.Name = "fieldNameDataGridViewTextBoxColumn1";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(351, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Suma:";
            // 
            // dgvCalkulator
            // 
            this.dgvCalkulator.AllowUserToResizeColumns = false;
            this.dgvCalkulator.AllowUserToResizeRows = false;
            this.dgvCalkulator.AutoGenerateColumns = false;
            this.dgvCalkulator.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalkulator.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCalkulator.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalkulator.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.opisDataGridViewTextBoxColumn,
            this.wartoscDataGridViewTextBoxColumn});
            this.dgvCalkulator.Location = new System.Drawing.Point(12, 37);
            this.dgvCalkulator.Name = "dgvCalkulator";
            this.dgvCalkulator.RowHeadersVisible = false;
            this.dgvCalkulator.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gainsboro;
            this.dgvCalkulator.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dgvCalkulator.Size = new System.Drawing.Size(570, 150);
            this.dgvCalkulator.TabIndex = 106;
            this.dgvCalkulator.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKalkulator_CellEndEdit);
            this.dgvCalkulator.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvKalkulator_EditingControlShowing);
            this.dgvCalkulator.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCalkulator_DataError);
            // 
            // opisDataGridViewTextBoxColumn
            // 
            this.opisDataGridViewTextBoxColumn.DataPropertyName = "opis";
            this.opisDataGridViewTextBoxColumn.HeaderText = "Opis";
            this.opisDataGridViewTextBoxColumn.Name = "opisDataGridViewTextBoxColumn";
            this.opisDataGridViewTextBoxColumn.Width = 380;
            // 
            // wartoscDataGridViewTextBoxColumn
            // 
            this.wartoscDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.wartoscDataGridViewTextBoxColumn.DataPropertyName = "wartosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.wartoscDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.wartoscDataGridViewTextBoxColumn.HeaderText = "Kwota";
            this.wartoscDataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(decimal);
            this.wartoscDataGridViewTextBoxColumn.Name = "wartoscDataGridViewTextBoxColumn";
            // 
            // fieldNameDataGridViewTextBoxColumn
            // 
            this.fieldNameDataGridViewTextBoxColumn.DataPropertyName = "FieldName";
            this.fieldNameDataGridViewTextBoxColumn.HeaderText = "FieldName";
            this.fieldNameDataGridViewTextBoxColumn.Name = "fieldNameDataGridViewTextBoxColumn";
            this.fieldNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(568, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 107;
            this.label2.Text = "zł";
            // 
            // KalkulatorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 252);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvCalkulator);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtSuma);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KalkulatorDialog";
            this.Text = "Kalkulator";
            this.Controls.SetChildIndex(this.txtSuma, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dgvCalkulator, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetKalkulator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalkulator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn opisDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn wartoscDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fieldNameDataGridViewTextBoxColumn1;
        private Pity.Controls.CurrencyControl txtSuma;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvCalkulator;
        private System.Windows.Forms.DataGridViewTextBoxColumn opisDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wartoscDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fieldNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label2;



    }
}

/*
 * Collects twelve monthly medicine expenses, three capped expense amounts and one directly entered
 * amount, works out the deductible part of each, and shows two totals. Entered values bind to the
 * Odliczenia table of dataSetKalkulator. Leaving an input field recalculates its paired read-only
 * field, and DoSum then refreshes both totals. ShowSumator depends on ReadDataset having created
 * datasetkalkulator. On Save the values are copied back into the row, the document field receives
 * the deductible total, and WriteDataset merges the rows into the caller's dataset.
 */
using System;
using System.Windows.Forms;
using Pity;
using Pity.Datasets;
using System.ComponentModel;

namespace Pity.Dialogs
{
	public class OdliczeniaRehabilitacyjneDialog : CalcDialog
	{
		/// <summary>
		/// Monthly threshold subtracted from each month's medicine expense, so only the part above
		/// it counts. The constructor also shows it in txtLimit.
		/// </summary>
		static private decimal limit_miesieczny = 100;
		/// <summary>
		/// Upper cap applied to each of the three capped amounts on the second tab, txtinne13 to
		/// txtinne15.
		/// </summary>
		static private decimal odliczenia_limitowane = 2280;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage pageleki;
		private System.Windows.Forms.TabPage pageinne;
		private System.Windows.Forms.Label label1;
		private Pity.Controls.CurrencyControl txtRazem;
		private Pity.Controls.CurrencyControl txtDoOdliczenia;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Pity.Controls.CurrencyControl txtodliczenie12;
		private Pity.Controls.CurrencyControl txtodliczenie11;
		private Pity.Controls.CurrencyControl txtodliczenie10;
		private Pity.Controls.CurrencyControl txtodliczenie9;
		private Pity.Controls.CurrencyControl txtodliczenie8;
		private Pity.Controls.CurrencyControl txtodliczenie7;
		private Pity.Controls.CurrencyControl txtodliczenie6;
		private Pity.Controls.CurrencyControl txtodliczenie5;
		private Pity.Controls.CurrencyControl txtodliczenie4;
		private Pity.Controls.CurrencyControl txtodliczenie3;
		private Pity.Controls.CurrencyControl txtodliczenie2;
		private Pity.Controls.CurrencyControl txtodliczenie1;
		private Pity.Controls.CurrencyControl txtleki12;
		private Pity.Controls.CurrencyControl txtleki11;
		private Pity.Controls.CurrencyControl txtleki10;
		private Pity.Controls.CurrencyControl txtleki9;
		private Pity.Controls.CurrencyControl txtleki8;
		private Pity.Controls.CurrencyControl txtleki7;
		private Pity.Controls.CurrencyControl txtleki6;
		private Pity.Controls.CurrencyControl txtleki5;
		private Pity.Controls.CurrencyControl txtleki4;
		private Pity.Controls.CurrencyControl txtleki3;
		private Pity.Controls.CurrencyControl txtleki2;
		private Pity.Controls.CurrencyControl txtleki1;
		private Pity.Controls.CurrencyControl txtLimit;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private Pity.Controls.CurrencyControl txtodliczenie13;
		private Pity.Controls.CurrencyControl txtinne13;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private Pity.Controls.CurrencyControl txtodliczenie15;
		private Pity.Controls.CurrencyControl txtinne15;
		private System.Windows.Forms.Label label23;
		private Pity.Controls.CurrencyControl txtodliczenie14;
		private Pity.Controls.CurrencyControl txtinne14;
		private Pity.Controls.CurrencyControl txtodliczenie16;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Bound dataset. It holds only rows whose FieldName matches m_fieldName, and every txtleki
		/// and txtinne binding, plus txtodliczenie16, reads and writes its Odliczenia table.
		/// </summary>
		private DataSetKalkulator dataSetKalkulator;
		private BindingSource bindingSourceOdliczenia;
		private System.Windows.Forms.Button bleki12;
		private System.Windows.Forms.Button bleki11;
		private System.Windows.Forms.Button bleki10;
		private System.Windows.Forms.Button bleki9;
		private System.Windows.Forms.Button bleki8;
		private System.Windows.Forms.Button bleki7;
		private System.Windows.Forms.Button bleki6;
		private System.Windows.Forms.Button bleki5;
		private System.Windows.Forms.Button bleki4;
		private System.Windows.Forms.Button bleki3;
		private System.Windows.Forms.Button bleki2;
		private System.Windows.Forms.Button bleki1;
		/// <summary>
		/// Created empty in ReadDataset and passed to each month's KalkulatorDialog, which reads
		/// from it and writes back into it. WriteDataset does not copy it.
		/// </summary>
		private Pity.Datasets.DataSetKalkulator datasetkalkulator;
		/// <summary>
		/// Keeps the Odliczenia rows that belong to other fields, so WriteDataset can put them back
		/// after it clears the caller's table.
		/// </summary>
		private Pity.Datasets.DataSetKalkulator dataSetKalkulator1;
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OdliczeniaRehabilitacyjneDialog));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.pageleki = new System.Windows.Forms.TabPage();
			this.bleki12 = new System.Windows.Forms.Button();
			this.bleki11 = new System.Windows.Forms.Button();
			this.bleki10 = new System.Windows.Forms.Button();
			this.bleki9 = new System.Windows.Forms.Button();
			this.bleki8 = new System.Windows.Forms.Button();
			this.bleki7 = new System.Windows.Forms.Button();
			this.bleki6 = new System.Windows.Forms.Button();
			this.bleki5 = new System.Windows.Forms.Button();
			this.bleki4 = new System.Windows.Forms.Button();
			this.bleki3 = new System.Windows.Forms.Button();
			this.bleki2 = new System.Windows.Forms.Button();
			this.bleki1 = new System.Windows.Forms.Button();
			this.txtodliczenie12 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie11 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie10 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie9 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie8 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie7 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie6 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie5 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie4 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie3 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie2 = new Pity.Controls.CurrencyControl();
			this.txtodliczenie1 = new Pity.Controls.CurrencyControl();
			this.txtleki12 = new Pity.Controls.CurrencyControl();
			this.bindingSourceOdliczenia = new System.Windows.Forms.BindingSource(this.components);
			this.dataSetKalkulator = new Pity.Datasets.DataSetKalkulator();
			this.txtleki11 = new Pity.Controls.CurrencyControl();
			this.txtleki10 = new Pity.Controls.CurrencyControl();
			this.txtleki9 = new Pity.Controls.CurrencyControl();
			this.txtleki8 = new Pity.Controls.CurrencyControl();
			this.txtleki7 = new Pity.Controls.CurrencyControl();
			this.txtleki6 = new Pity.Controls.CurrencyControl();
			this.txtleki5 = new Pity.Controls.CurrencyControl();
			this.txtleki4 = new Pity.Controls.CurrencyControl();
			this.txtleki3 = new Pity.Controls.CurrencyControl();
			this.txtleki2 = new Pity.Controls.CurrencyControl();
			this.txtleki1 = new Pity.Controls.CurrencyControl();
			this.txtLimit = new Pity.Controls.CurrencyControl();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pageinne = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.txtodliczenie16 = new Pity.Controls.CurrencyControl();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.txtodliczenie15 = new Pity.Controls.CurrencyControl();
			this.txtinne15 = new Pity.Controls.CurrencyControl();
			this.label23 = new System.Windows.Forms.Label();
			this.txtodliczenie14 = new Pity.Controls.CurrencyControl();
			this.txtinne14 = new Pity.Controls.CurrencyControl();
			this.label22 = new System.Windows.Forms.Label();
			this.txtodliczenie13 = new Pity.Controls.CurrencyControl();
			this.txtinne13 = new Pity.Controls.CurrencyControl();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.txtRazem = new Pity.Controls.CurrencyControl();
			this.txtDoOdliczenia = new Pity.Controls.CurrencyControl();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.pageleki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceOdliczenia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetKalkulator)).BeginInit();
			this.pageinne.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.pageleki);
			this.tabControl1.Controls.Add(this.pageinne);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(753, 463);
			this.tabControl1.TabIndex = 101;
			// 
			// pageleki
			// 
			this.pageleki.BackColor = System.Drawing.SystemColors.ControlLight;
			this.pageleki.Controls.Add(this.bleki12);
			this.pageleki.Controls.Add(this.bleki11);
			this.pageleki.Controls.Add(this.bleki10);
			this.pageleki.Controls.Add(this.bleki9);
			this.pageleki.Controls.Add(this.bleki8);
			this.pageleki.Controls.Add(this.bleki7);
			this.pageleki.Controls.Add(this.bleki6);
			this.pageleki.Controls.Add(this.bleki5);
			this.pageleki.Controls.Add(this.bleki4);
			this.pageleki.Controls.Add(this.bleki3);
			this.pageleki.Controls.Add(this.bleki2);
			this.pageleki.Controls.Add(this.bleki1);
			this.pageleki.Controls.Add(this.txtodliczenie12);
			this.pageleki.Controls.Add(this.txtodliczenie11);
			this.pageleki.Controls.Add(this.txtodliczenie10);
			this.pageleki.Controls.Add(this.txtodliczenie9);
			this.pageleki.Controls.Add(this.txtodliczenie8);
			this.pageleki.Controls.Add(this.txtodliczenie7);
			this.pageleki.Controls.Add(this.txtodliczenie6);
			this.pageleki.Controls.Add(this.txtodliczenie5);
			this.pageleki.Controls.Add(this.txtodliczenie4);
			this.pageleki.Controls.Add(this.txtodliczenie3);
			this.pageleki.Controls.Add(this.txtodliczenie2);
			this.pageleki.Controls.Add(this.txtodliczenie1);
			this.pageleki.Controls.Add(this.txtleki12);
			this.pageleki.Controls.Add(this.txtleki11);
			this.pageleki.Controls.Add(this.txtleki10);
			this.pageleki.Controls.Add(this.txtleki9);
			this.pageleki.Controls.Add(this.txtleki8);
			this.pageleki.Controls.Add(this.txtleki7);
			this.pageleki.Controls.Add(this.txtleki6);
			this.pageleki.Controls.Add(this.txtleki5);
			this.pageleki.Controls.Add(this.txtleki4);
			this.pageleki.Controls.Add(this.txtleki3);
			this.pageleki.Controls.Add(this.txtleki2);
			this.pageleki.Controls.Add(this.txtleki1);
			this.pageleki.Controls.Add(this.txtLimit);
			this.pageleki.Controls.Add(this.label15);
			this.pageleki.Controls.Add(this.label14);
			this.pageleki.Controls.Add(this.label13);
			this.pageleki.Controls.Add(this.label12);
			this.pageleki.Controls.Add(this.label11);
			this.pageleki.Controls.Add(this.label10);
			this.pageleki.Controls.Add(this.label9);
			this.pageleki.Controls.Add(this.label8);
			this.pageleki.Controls.Add(this.label7);
			this.pageleki.Controls.Add(this.label6);
			this.pageleki.Controls.Add(this.label5);
			this.pageleki.Controls.Add(this.label4);
			this.pageleki.Controls.Add(this.label3);
			this.pageleki.Controls.Add(this.label2);
			this.pageleki.Controls.Add(this.label1);
			this.pageleki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.pageleki.Location = new System.Drawing.Point(4, 22);
			this.pageleki.Name = "pageleki";
			this.pageleki.Padding = new System.Windows.Forms.Padding(3);
			this.pageleki.Size = new System.Drawing.Size(745, 437);
			this.pageleki.TabIndex = 0;
			this.pageleki.Text = "Leki";
			this.pageleki.UseVisualStyleBackColor = true;
			// 
			// bleki12
			// 
			this.bleki12.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki12.Location = new System.Drawing.Point(151, 376);
			this.bleki12.Name = "bleki12";
			this.bleki12.Size = new System.Drawing.Size(25, 20);
			this.bleki12.TabIndex = 129;
			this.bleki12.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki12, "Sumator");
			this.bleki12.UseVisualStyleBackColor = true;
			this.bleki12.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki11
			// 
			this.bleki11.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki11.Location = new System.Drawing.Point(151, 350);
			this.bleki11.Name = "bleki11";
			this.bleki11.Size = new System.Drawing.Size(25, 20);
			this.bleki11.TabIndex = 128;
			this.bleki11.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki11, "Sumator");
			this.bleki11.UseVisualStyleBackColor = true;
			this.bleki11.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki10
			// 
			this.bleki10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki10.Location = new System.Drawing.Point(151, 324);
			this.bleki10.Name = "bleki10";
			this.bleki10.Size = new System.Drawing.Size(25, 20);
			this.bleki10.TabIndex = 127;
			this.bleki10.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki10, "Sumator");
			this.bleki10.UseVisualStyleBackColor = true;
			this.bleki10.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki9
			// 
			this.bleki9.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki9.Location = new System.Drawing.Point(151, 298);
			this.bleki9.Name = "bleki9";
			this.bleki9.Size = new System.Drawing.Size(25, 20);
			this.bleki9.TabIndex = 126;
			this.bleki9.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki9, "Sumator");
			this.bleki9.UseVisualStyleBackColor = true;
			this.bleki9.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki8
			// 
			this.bleki8.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki8.Location = new System.Drawing.Point(151, 272);
			this.bleki8.Name = "bleki8";
			this.bleki8.Size = new System.Drawing.Size(25, 20);
			this.bleki8.TabIndex = 125;
			this.bleki8.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki8, "Sumator");
			this.bleki8.UseVisualStyleBackColor = true;
			this.bleki8.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki7
			// 
			this.bleki7.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki7.Location = new System.Drawing.Point(151, 246);
			this.bleki7.Name = "bleki7";
			this.bleki7.Size = new System.Drawing.Size(25, 20);
			this.bleki7.TabIndex = 124;
			this.bleki7.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki7, "Sumator");
			this.bleki7.UseVisualStyleBackColor = true;
			this.bleki7.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki6
			// 
			this.bleki6.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki6.Location = new System.Drawing.Point(151, 220);
			this.bleki6.Name = "bleki6";
			this.bleki6.Size = new System.Drawing.Size(25, 20);
			this.bleki6.TabIndex = 123;
			this.bleki6.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki6, "Sumator");
			this.bleki6.UseVisualStyleBackColor = true;
			this.bleki6.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki5
			// 
			this.bleki5.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki5.Location = new System.Drawing.Point(151, 194);
			this.bleki5.Name = "bleki5";
			this.bleki5.Size = new System.Drawing.Size(25, 20);
			this.bleki5.TabIndex = 122;
			this.bleki5.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki5, "Sumator");
			this.bleki5.UseVisualStyleBackColor = true;
			this.bleki5.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki4
			// 
			this.bleki4.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki4.Location = new System.Drawing.Point(151, 168);
			this.bleki4.Name = "bleki4";
			this.bleki4.Size = new System.Drawing.Size(25, 20);
			this.bleki4.TabIndex = 121;
			this.bleki4.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki4, "Sumator");
			this.bleki4.UseVisualStyleBackColor = true;
			this.bleki4.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki3
			// 
			this.bleki3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki3.Location = new System.Drawing.Point(151, 142);
			this.bleki3.Name = "bleki3";
			this.bleki3.Size = new System.Drawing.Size(25, 20);
			this.bleki3.TabIndex = 120;
			this.bleki3.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki3, "Sumator");
			this.bleki3.UseVisualStyleBackColor = true;
			this.bleki3.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki2
			// 
			this.bleki2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki2.Location = new System.Drawing.Point(151, 116);
			this.bleki2.Name = "bleki2";
			this.bleki2.Size = new System.Drawing.Size(25, 20);
			this.bleki2.TabIndex = 119;
			this.bleki2.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki2, "Sumator");
			this.bleki2.UseVisualStyleBackColor = true;
			this.bleki2.Click += new System.EventHandler(this.sumator_Click);
			// 
			// bleki1
			// 
			this.bleki1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bleki1.Location = new System.Drawing.Point(151, 90);
			this.bleki1.Name = "bleki1";
			this.bleki1.Size = new System.Drawing.Size(25, 20);
			this.bleki1.TabIndex = 118;
			this.bleki1.Text = "Σ";
			this.m_toolTip.SetToolTip(this.bleki1, "Sumator");
			this.bleki1.UseVisualStyleBackColor = true;
			this.bleki1.Click += new System.EventHandler(this.sumator_Click);
			// 
			// txtodliczenie12
			// 
			this.txtodliczenie12.Location = new System.Drawing.Point(346, 376);
			this.txtodliczenie12.Name = "txtodliczenie12";
			this.txtodliczenie12.ReadOnly = true;
			this.txtodliczenie12.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie12.TabIndex = 39;
			this.txtodliczenie12.Text = "0,00";
			this.txtodliczenie12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie12.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie11
			// 
			this.txtodliczenie11.Location = new System.Drawing.Point(346, 350);
			this.txtodliczenie11.Name = "txtodliczenie11";
			this.txtodliczenie11.ReadOnly = true;
			this.txtodliczenie11.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie11.TabIndex = 38;
			this.txtodliczenie11.Text = "0,00";
			this.txtodliczenie11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie11.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie10
			// 
			this.txtodliczenie10.Location = new System.Drawing.Point(346, 324);
			this.txtodliczenie10.Name = "txtodliczenie10";
			this.txtodliczenie10.ReadOnly = true;
			this.txtodliczenie10.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie10.TabIndex = 37;
			this.txtodliczenie10.Text = "0,00";
			this.txtodliczenie10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie10.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie9
			// 
			this.txtodliczenie9.Location = new System.Drawing.Point(346, 298);
			this.txtodliczenie9.Name = "txtodliczenie9";
			this.txtodliczenie9.ReadOnly = true;
			this.txtodliczenie9.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie9.TabIndex = 36;
			this.txtodliczenie9.Text = "0,00";
			this.txtodliczenie9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie9.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie8
			// 
			this.txtodliczenie8.Location = new System.Drawing.Point(346, 272);
			this.txtodliczenie8.Name = "txtodliczenie8";
			this.txtodliczenie8.ReadOnly = true;
			this.txtodliczenie8.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie8.TabIndex = 35;
			this.txtodliczenie8.Text = "0,00";
			this.txtodliczenie8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie8.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie7
			// 
			this.txtodliczenie7.Location = new System.Drawing.Point(346, 246);
			this.txtodliczenie7.Name = "txtodliczenie7";
			this.txtodliczenie7.ReadOnly = true;
			this.txtodliczenie7.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie7.TabIndex = 34;
			this.txtodliczenie7.Text = "0,00";
			this.txtodliczenie7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie7.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie6
			// 
			this.txtodliczenie6.Location = new System.Drawing.Point(346, 220);
			this.txtodliczenie6.Name = "txtodliczenie6";
			this.txtodliczenie6.ReadOnly = true;
			this.txtodliczenie6.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie6.TabIndex = 33;
			this.txtodliczenie6.Text = "0,00";
			this.txtodliczenie6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie6.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie5
			// 
			this.txtodliczenie5.Location = new System.Drawing.Point(346, 194);
			this.txtodliczenie5.Name = "txtodliczenie5";
			this.txtodliczenie5.ReadOnly = true;
			this.txtodliczenie5.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie5.TabIndex = 32;
			this.txtodliczenie5.Text = "0,00";
			this.txtodliczenie5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie5.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie4
			// 
			this.txtodliczenie4.Location = new System.Drawing.Point(346, 168);
			this.txtodliczenie4.Name = "txtodliczenie4";
			this.txtodliczenie4.ReadOnly = true;
			this.txtodliczenie4.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie4.TabIndex = 31;
			this.txtodliczenie4.Text = "0,00";
			this.txtodliczenie4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie4.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie3
			// 
			this.txtodliczenie3.Location = new System.Drawing.Point(346, 142);
			this.txtodliczenie3.Name = "txtodliczenie3";
			this.txtodliczenie3.ReadOnly = true;
			this.txtodliczenie3.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie3.TabIndex = 30;
			this.txtodliczenie3.Text = "0,00";
			this.txtodliczenie3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie3.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie2
			// 
			this.txtodliczenie2.Location = new System.Drawing.Point(346, 116);
			this.txtodliczenie2.Name = "txtodliczenie2";
			this.txtodliczenie2.ReadOnly = true;
			this.txtodliczenie2.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie2.TabIndex = 29;
			this.txtodliczenie2.Text = "0,00";
			this.txtodliczenie2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie2.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtodliczenie1
			// 
			this.txtodliczenie1.Location = new System.Drawing.Point(346, 90);
			this.txtodliczenie1.Name = "txtodliczenie1";
			this.txtodliczenie1.ReadOnly = true;
			this.txtodliczenie1.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie1.TabIndex = 28;
			this.txtodliczenie1.Text = "0,00";
			this.txtodliczenie1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie1.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtleki12
			// 
			this.txtleki12.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki12", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki12.Location = new System.Drawing.Point(177, 376);
			this.txtleki12.Name = "txtleki12";
			this.txtleki12.Size = new System.Drawing.Size(141, 20);
			this.txtleki12.TabIndex = 27;
			this.txtleki12.Text = "0,00";
			this.txtleki12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki12.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki12.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// bindingSourceOdliczenia
			// 
			this.bindingSourceOdliczenia.DataMember = "Odliczenia";
			this.bindingSourceOdliczenia.DataSource = this.dataSetKalkulator;
			// 
			// dataSetKalkulator
			// 
			this.dataSetKalkulator.DataSetName = "DataSetKalkulator";
			this.dataSetKalkulator.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// txtleki11
			// 
			this.txtleki11.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki11", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki11.Location = new System.Drawing.Point(177, 350);
			this.txtleki11.Name = "txtleki11";
			this.txtleki11.Size = new System.Drawing.Size(141, 20);
			this.txtleki11.TabIndex = 26;
			this.txtleki11.Text = "0,00";
			this.txtleki11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki11.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki11.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki10
			// 
			this.txtleki10.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki10", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki10.Location = new System.Drawing.Point(177, 324);
			this.txtleki10.Name = "txtleki10";
			this.txtleki10.Size = new System.Drawing.Size(141, 20);
			this.txtleki10.TabIndex = 25;
			this.txtleki10.Text = "0,00";
			this.txtleki10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki10.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki10.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki9
			// 
			this.txtleki9.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki9", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki9.Location = new System.Drawing.Point(177, 298);
			this.txtleki9.Name = "txtleki9";
			this.txtleki9.Size = new System.Drawing.Size(141, 20);
			this.txtleki9.TabIndex = 24;
			this.txtleki9.Text = "0,00";
			this.txtleki9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki9.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki9.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki8
			// 
			this.txtleki8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki8", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki8.Location = new System.Drawing.Point(177, 272);
			this.txtleki8.Name = "txtleki8";
			this.txtleki8.Size = new System.Drawing.Size(141, 20);
			this.txtleki8.TabIndex = 23;
			this.txtleki8.Text = "0,00";
			this.txtleki8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki8.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki8.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki7
			// 
			this.txtleki7.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki7", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki7.Location = new System.Drawing.Point(177, 246);
			this.txtleki7.Name = "txtleki7";
			this.txtleki7.Size = new System.Drawing.Size(141, 20);
			this.txtleki7.TabIndex = 22;
			this.txtleki7.Text = "0,00";
			this.txtleki7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki7.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki7.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki6
			// 
			this.txtleki6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki6", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki6.Location = new System.Drawing.Point(177, 220);
			this.txtleki6.Name = "txtleki6";
			this.txtleki6.Size = new System.Drawing.Size(141, 20);
			this.txtleki6.TabIndex = 21;
			this.txtleki6.Text = "0,00";
			this.txtleki6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki6.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki6.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki5
			// 
			this.txtleki5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki5", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki5.Location = new System.Drawing.Point(177, 194);
			this.txtleki5.Name = "txtleki5";
			this.txtleki5.Size = new System.Drawing.Size(141, 20);
			this.txtleki5.TabIndex = 20;
			this.txtleki5.Text = "0,00";
			this.txtleki5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki5.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki5.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki4
			// 
			this.txtleki4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki4", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki4.Location = new System.Drawing.Point(177, 168);
			this.txtleki4.Name = "txtleki4";
			this.txtleki4.Size = new System.Drawing.Size(141, 20);
			this.txtleki4.TabIndex = 19;
			this.txtleki4.Text = "0,00";
			this.txtleki4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki4.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki4.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki3
			// 
			this.txtleki3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki3", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki3.Location = new System.Drawing.Point(177, 142);
			this.txtleki3.Name = "txtleki3";
			this.txtleki3.Size = new System.Drawing.Size(141, 20);
			this.txtleki3.TabIndex = 18;
			this.txtleki3.Text = "0,00";
			this.txtleki3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki3.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki3.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki2
			// 
			this.txtleki2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki2", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki2.Location = new System.Drawing.Point(177, 116);
			this.txtleki2.Name = "txtleki2";
			this.txtleki2.Size = new System.Drawing.Size(141, 20);
			this.txtleki2.TabIndex = 17;
			this.txtleki2.Text = "0,00";
			this.txtleki2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki2.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki2.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtleki1
			// 
			this.txtleki1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "leki1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtleki1.Location = new System.Drawing.Point(177, 90);
			this.txtleki1.Name = "txtleki1";
			this.txtleki1.Size = new System.Drawing.Size(141, 20);
			this.txtleki1.TabIndex = 16;
			this.txtleki1.Text = "0,00";
			this.txtleki1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtleki1.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtleki1.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// txtLimit
			// 
			this.txtLimit.Location = new System.Drawing.Point(177, 12);
			this.txtLimit.Name = "txtLimit";
			this.txtLimit.ReadOnly = true;
			this.txtLimit.Size = new System.Drawing.Size(141, 20);
			this.txtLimit.TabIndex = 15;
			this.txtLimit.Text = "0,00";
			this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLimit.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(17, 379);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(70, 13);
			this.label15.TabIndex = 14;
			this.label15.Text = "12. Grudzień:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(17, 353);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(68, 13);
			this.label14.TabIndex = 13;
			this.label14.Text = "11. Listopad:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(17, 327);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(82, 13);
			this.label13.TabIndex = 12;
			this.label13.Text = "10. Październik:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(17, 301);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 13);
			this.label12.TabIndex = 11;
			this.label12.Text = "9. Wrzesień:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(17, 275);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(60, 13);
			this.label11.TabIndex = 10;
			this.label11.Text = "8. Sierpień:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(17, 249);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(50, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "7. Lipiec:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(17, 223);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "6. Czerwiec:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(17, 197);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(39, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "5. Maj:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(17, 171);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "4. Kwiecień:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(17, 145);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "3. Marzec:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(17, 119);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "2. Luty:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(17, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "1. Styczeń:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(343, 51);
			this.label3.MaximumSize = new System.Drawing.Size(60, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 26);
			this.label3.TabIndex = 2;
			this.label3.Text = "Kwota do odliczenia:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(174, 51);
			this.label2.MaximumSize = new System.Drawing.Size(90, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 26);
			this.label2.TabIndex = 1;
			this.label2.Text = "Kwota wydana na leki:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(17, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(154, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Dolny limit odliczeń w miesiącu:";
			// 
			// pageinne
			// 
			this.pageinne.Controls.Add(this.label28);
			this.pageinne.Controls.Add(this.label27);
			this.pageinne.Controls.Add(this.txtodliczenie16);
			this.pageinne.Controls.Add(this.label26);
			this.pageinne.Controls.Add(this.label25);
			this.pageinne.Controls.Add(this.label24);
			this.pageinne.Controls.Add(this.txtodliczenie15);
			this.pageinne.Controls.Add(this.txtinne15);
			this.pageinne.Controls.Add(this.label23);
			this.pageinne.Controls.Add(this.txtodliczenie14);
			this.pageinne.Controls.Add(this.txtinne14);
			this.pageinne.Controls.Add(this.label22);
			this.pageinne.Controls.Add(this.txtodliczenie13);
			this.pageinne.Controls.Add(this.txtinne13);
			this.pageinne.Controls.Add(this.label21);
			this.pageinne.Controls.Add(this.label20);
			this.pageinne.Controls.Add(this.label19);
			this.pageinne.Controls.Add(this.label18);
			this.pageinne.Location = new System.Drawing.Point(4, 22);
			this.pageinne.Name = "pageinne";
			this.pageinne.Padding = new System.Windows.Forms.Padding(3);
			this.pageinne.Size = new System.Drawing.Size(745, 437);
			this.pageinne.TabIndex = 1;
			this.pageinne.Text = "Inne";
			this.pageinne.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(19, 370);
			this.label28.MaximumSize = new System.Drawing.Size(385, 0);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(384, 39);
			this.label28.TabIndex = 42;
			this.label28.Text = "Odliczeń mogą dokonywać również podatnicy, na których utrzymaniu są niektóre osoby " +
				"niepełnosprawne, jeżeli w roku podatkowym dochody tych osób niepełnosprawnych ni" +
				"e przekroczyły kwoty 9,120zł.";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label27.Location = new System.Drawing.Point(19, 340);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(384, 13);
			this.label27.TabIndex = 41;
			this.label27.Text = "Odliczenia osób, na których utrzymaniu są osoby niepełnosprawne";
			// 
			// txtodliczenie16
			// 
			this.txtodliczenie16.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "inne4", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtodliczenie16.Location = new System.Drawing.Point(430, 297);
			this.txtodliczenie16.Name = "txtodliczenie16";
			this.txtodliczenie16.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie16.TabIndex = 32;
			this.txtodliczenie16.Text = "0,00";
			this.txtodliczenie16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie16.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtodliczenie16.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(18, 239);
			this.label26.MaximumSize = new System.Drawing.Size(385, 0);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(383, 78);
			this.label26.TabIndex = 39;
			this.label26.Text = resources.GetString("label26.Text");
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(429, 207);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(147, 13);
			this.label25.TabIndex = 38;
			this.label25.Text = "Kwota wydana do rozliczenia:";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label24.Location = new System.Drawing.Point(18, 207);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(133, 13);
			this.label24.TabIndex = 37;
			this.label24.Text = "Odliczenia limitowane:";
			// 
			// txtodliczenie15
			// 
			this.txtodliczenie15.Location = new System.Drawing.Point(593, 161);
			this.txtodliczenie15.Name = "txtodliczenie15";
			this.txtodliczenie15.ReadOnly = true;
			this.txtodliczenie15.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie15.TabIndex = 35;
			this.txtodliczenie15.Text = "0,00";
			this.txtodliczenie15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie15.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtinne15
			// 
			this.txtinne15.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "inne3", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtinne15.Location = new System.Drawing.Point(430, 161);
			this.txtinne15.Name = "txtinne15";
			this.txtinne15.Size = new System.Drawing.Size(141, 20);
			this.txtinne15.TabIndex = 31;
			this.txtinne15.Text = "0,00";
			this.txtinne15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtinne15.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtinne15.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(18, 155);
			this.label23.MaximumSize = new System.Drawing.Size(385, 0);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(385, 26);
			this.label23.TabIndex = 34;
			this.label23.Text = "Opłacenie przewodników osób niewidomych I lub II grupy inwalidztwa oraz osób z niep" +
				"ełnosprawnością narządu ruchu zaliczonych do I grupy inwalidztwa:";
			// 
			// txtodliczenie14
			// 
			this.txtodliczenie14.Location = new System.Drawing.Point(593, 120);
			this.txtodliczenie14.Name = "txtodliczenie14";
			this.txtodliczenie14.ReadOnly = true;
			this.txtodliczenie14.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie14.TabIndex = 34;
			this.txtodliczenie14.Text = "0,00";
			this.txtodliczenie14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie14.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtinne14
			// 
			this.txtinne14.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "inne2", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtinne14.Location = new System.Drawing.Point(430, 120);
			this.txtinne14.Name = "txtinne14";
			this.txtinne14.Size = new System.Drawing.Size(141, 20);
			this.txtinne14.TabIndex = 30;
			this.txtinne14.Text = "0,00";
			this.txtinne14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtinne14.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtinne14.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(18, 75);
			this.label22.MaximumSize = new System.Drawing.Size(385, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(377, 65);
			this.label22.TabIndex = 31;
			this.label22.Text = resources.GetString("label22.Text");
			// 
			// txtodliczenie13
			// 
			this.txtodliczenie13.Location = new System.Drawing.Point(593, 45);
			this.txtodliczenie13.Name = "txtodliczenie13";
			this.txtodliczenie13.ReadOnly = true;
			this.txtodliczenie13.Size = new System.Drawing.Size(141, 20);
			this.txtodliczenie13.TabIndex = 33;
			this.txtodliczenie13.Text = "0,00";
			this.txtodliczenie13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtodliczenie13.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtinne13
			// 
			this.txtinne13.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceOdliczenia, "inne1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.txtinne13.Location = new System.Drawing.Point(430, 45);
			this.txtinne13.Name = "txtinne13";
			this.txtinne13.Size = new System.Drawing.Size(141, 20);
			this.txtinne13.TabIndex = 29;
			this.txtinne13.Text = "0,00";
			this.txtinne13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtinne13.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtinne13.Leave += new System.EventHandler(this.Kwota_Leave);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(17, 48);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(378, 13);
			this.label21.TabIndex = 3;
			this.label21.Text = "Utrzymanie przez osoby niewidome I lub II grupy inwalidztwa, psa przewodnika:";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(610, 15);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(107, 13);
			this.label20.TabIndex = 2;
			this.label20.Text = "Kwota do rozliczenia:";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(459, 15);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(80, 13);
			this.label19.TabIndex = 1;
			this.label19.Text = "Kwota wydana:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label18.Location = new System.Drawing.Point(17, 15);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(133, 13);
			this.label18.TabIndex = 0;
			this.label18.Text = "Odliczenia limitowane:";
			// 
			// txtRazem
			// 
			this.txtRazem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtRazem.Location = new System.Drawing.Point(609, 481);
			this.txtRazem.Name = "txtRazem";
			this.txtRazem.ReadOnly = true;
			this.txtRazem.Size = new System.Drawing.Size(141, 20);
			this.txtRazem.TabIndex = 102;
			this.txtRazem.Text = "0,00";
			this.txtRazem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRazem.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtDoOdliczenia
			// 
			this.txtDoOdliczenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtDoOdliczenia.Location = new System.Drawing.Point(609, 507);
			this.txtDoOdliczenia.Name = "txtDoOdliczenia";
			this.txtDoOdliczenia.ReadOnly = true;
			this.txtDoOdliczenia.Size = new System.Drawing.Size(141, 20);
			this.txtDoOdliczenia.TabIndex = 103;
			this.txtDoOdliczenia.Text = "0,00";
			this.txtDoOdliczenia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDoOdliczenia.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label16.Location = new System.Drawing.Point(485, 484);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(102, 13);
			this.label16.TabIndex = 104;
			this.label16.Text = "Suma wydatków:";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label17.Location = new System.Drawing.Point(414, 510);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(173, 13);
			this.label17.TabIndex = 105;
			this.label17.Text = "Kwota możliwa do odliczenia:";
			// 
			// OdliczeniaRehabilitacyjneDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(777, 568);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.txtDoOdliczenia);
			this.Controls.Add(this.txtRazem);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "OdliczeniaRehabilitacyjneDialog";
			this.Text = "Odliczenia rehabilitacyjne";
			this.Load += new System.EventHandler(this.OdliczeniaRehabilitacyjneDialog_Load);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.txtRazem, 0);
			this.Controls.SetChildIndex(this.txtDoOdliczenia, 0);
			this.Controls.SetChildIndex(this.label16, 0);
			this.Controls.SetChildIndex(this.label17, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.pageleki.ResumeLayout(false);
			this.pageleki.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceOdliczenia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetKalkulator)).EndInit();
			this.pageinne.ResumeLayout(false);
			this.pageinne.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Returns the deductible total as DoSum last computed it. Nothing is recalculated here.
		/// </summary>
		public override decimal Wynik { 
			get 
			{
				return txtDoOdliczenia.Value; 
			}
		}
		
		/// <summary>
		/// Splits the caller's Odliczenia rows by FieldName: matching rows go into the bound
		/// dataset and the rest into dataSetKalkulator1. Both targets are cleared first, so a
		/// second call replaces their contents instead of appending to them.
		/// </summary>
		public override void ReadDataset(DataSetKalkulator ds)
		{
			datasetkalkulator = new DataSetKalkulator();
			dataSetKalkulator1 = new DataSetKalkulator();
			System.Data.DataRow[] drr1;
			System.Data.DataRow[] drr2;
			drr1 = ds.Odliczenia.Select("FieldName = '"+m_fieldName+"'");
			drr2 = ds.Odliczenia.Select("FieldName <> '"+m_fieldName+"'");
			dataSetKalkulator.Odliczenia.Clear();
			dataSetKalkulator.Merge(drr1);
			dataSetKalkulator1.Odliczenia.Clear();
			dataSetKalkulator1.Merge(drr2);
		}

		/// <summary>
		/// Rebuilds the caller's table from two parts: the row edited for this field and the
		/// untouched rows of other fields. Because the table is cleared first, it ends up holding
		/// just these two sets.
		/// </summary>
		public override void WriteDataset(DataSetKalkulator ds)
		{
			System.Data.DataRow[] drr1; 
			System.Data.DataRow[] drr2; 
			drr1 = dataSetKalkulator.Odliczenia.Select();
			drr2 = dataSetKalkulator1.Odliczenia.Select();
			ds.Odliczenia.Clear();
			ds.Merge(drr1);
			ds.Merge(drr2);
		}

		/// <summary>
		/// Called from the Load handler. It recomputes every derived field from the current inputs
		/// and then the totals.
		/// </summary>
		private void Initialize()
		{
			tabControl1.SelectTab("pageleki");
			Przepisanie();
			DoSum();
		}
		public OdliczeniaRehabilitacyjneDialog() 
		{
			InitializeComponent();
			// The second tab is selected here, and Initialize switches back to the first tab on
			// Load.
			this.tabControl1.SelectedTab = this.pageinne;
			this.txtLimit.Value = limit_miesieczny;
		}

		private void OdliczeniaRehabilitacyjneDialog_Load(object sender, System.EventArgs e)
		{
			Initialize();
			this.txtleki1.Select();
		}

		#region Handling Controls Events

		/// <summary>
		/// Shared Leave handler for the txtleki and txtinne fields and for txtodliczenie16.
		/// </summary>
		private void Kwota_Leave(object sender, System.EventArgs e)
		{
			Pity.Controls.CurrencyControl text = (Pity.Controls.CurrencyControl)sender;
			string name="";
			// The paired output name comes from the sender's numeric suffix. Names of up to 8
			// characters end in one digit (txtleki1 gives txtodliczenie1). Longer names take the
			// last two characters (txtleki12 gives txtodliczenie12, txtinne13 gives
			// txtodliczenie13). For txtodliczenie16 no case matches, so only the totals are
			// refreshed.
			if (text.Name.Length<=8)
			{
				name="txtodliczenie"+text.Name.Substring(text.Name.Length-1,1);
			}
			else
			{
				name="txtodliczenie"+text.Name.Substring(text.Name.Length-2,2);
			}
			// Medicine months use the monthly threshold on pageleki, and txtinne13 to 15 use the
			// cap on pageinne. The target is found by name through tabControl1 and the page, so
			// renaming a control or page breaks the lookup.
			switch (text.Name)
			{
				case "txtleki1":
					 ((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki1.Value);
					break;
				case "txtleki2":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki2.Value);
					break;
				case "txtleki3":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki3.Value);
					break;
				case "txtleki4":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki4.Value);
					break;
				case "txtleki5":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki5.Value);
					break;
				case "txtleki6":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki6.Value);
					break;
				case "txtleki7":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki7.Value);
					break;
				case "txtleki8":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki8.Value);
					break;
				case "txtleki9":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki9.Value);
					break;
				case "txtleki10":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki10.Value);
					break;
				case "txtleki11":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki11.Value);
					break;
				case "txtleki12":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=przepisywanakwota(this.txtleki12.Value);
					break;
				case "txtinne13":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageinne"].Controls[name]).Value=przepisywanakwotainne(this.txtinne13.Value);
					break;
				case "txtinne14":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageinne"].Controls[name]).Value=przepisywanakwotainne(this.txtinne14.Value);
					break;
				case "txtinne15":
					((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageinne"].Controls[name]).Value=przepisywanakwotainne(this.txtinne15.Value);
					break;
			}
			// Runs for every sender, including one that matched no case.
			DoSum();
		}
		
		/// <summary>
		/// Returns the part of a monthly expense above limit_miesieczny, never below zero: 250
		/// gives 150, 100 gives 0, and 80 gives 0.
		/// </summary>
		private decimal przepisywanakwota(decimal kwota)
		{
			decimal wynik;
			if (kwota-limit_miesieczny>=0)
			{
				wynik=kwota-limit_miesieczny;
			}
			else
			{
				wynik=0;
			}
			return wynik;
		}

		/// <summary>
		/// Caps an amount at odliczenia_limitowane: 3000 gives 2280, and 500 passes through
		/// unchanged. Amounts below zero are returned as they are.
		/// </summary>
		private decimal przepisywanakwotainne(decimal kwota)
		{
			decimal wynik=0;
			if (kwota>odliczenia_limitowane)
			{
				wynik= odliczenia_limitowane;
			}
			else
			{
				wynik=kwota;
			}
			return wynik;
		}

		/// <summary>
		/// Builds the totals by scanning each page's CurrencyControls for name substrings.
		/// txtDoOdliczenia gets txtodliczenie1 to 12 from pageleki plus txtodliczenie13 to 16 from
		/// pageinne. txtRazem gets txtleki1 to 12, txtinne13 to 15 and txtodliczenie16, so that
		/// field counts in both totals. txtLimit matches neither pattern. Example: txtleki1 = 250
		/// and txtinne13 = 3000 give deductions of 150 and 2280, so txtDoOdliczenia = 2430 and
		/// txtRazem = 3250.
		/// </summary>
		private void DoSum()
		{
			decimal suma = 0;
			decimal sumaodliczenia=0;
			decimal sumainn=0;
			decimal sumallek=0;
			decimal sumalden=0;
			decimal sumalinn=0;
			foreach (Control ctl in this.Controls["tabControl1"].Controls["pageleki"].Controls)
			{
				if (ctl is Pity.Controls.CurrencyControl)
				{
					if (ctl.Name.Contains("txtodliczenie"))
					{
						sumaodliczenia += ((Pity.Controls.CurrencyControl)ctl).Value;
					}
				}
			}
			foreach (Control ctl in this.Controls["tabControl1"].Controls["pageleki"].Controls)
			{
				if (ctl is Pity.Controls.CurrencyControl)
				{
					if (ctl.Name.Contains("txtleki"))
					{
						sumallek += ((Pity.Controls.CurrencyControl)ctl).Value;
					}
				}
			}
			foreach (Control ctl in this.Controls["tabControl1"].Controls["pageinne"].Controls)
			{
				if (ctl is Pity.Controls.CurrencyControl)
				{
					if (ctl.Name.Contains("txtodliczenie"))
					{
						sumainn += ((Pity.Controls.CurrencyControl)ctl).Value;
					}
				}
			}
			foreach (Control ctl in this.Controls["tabControl1"].Controls["pageinne"].Controls)
			{
				if (ctl is Pity.Controls.CurrencyControl)
				{
					// txtodliczenie16 is an input with no derived partner, so it is added to the
					// spending total explicitly.
					if (ctl.Name.Contains("txtinne") || ctl.Name.Contains("txtodliczenie16"))
					{
						sumalinn += ((Pity.Controls.CurrencyControl)ctl).Value;
					}
				}
			}
			suma=sumaodliczenia+sumainn;
			sumalden=sumallek+sumalinn;
			this.txtDoOdliczenia.Value=suma;
			this.txtRazem.Value=sumalden;
		}
		
		/// <summary>
		/// Recalculates the fifteen derived fields from their inputs without updating the totals.
		/// txtodliczenie16 is entered directly and has no derived partner.
		/// </summary>
		private  void Przepisanie()
		{
			this.txtodliczenie1.Value=przepisywanakwota(this.txtleki1.Value);
			this.txtodliczenie2.Value=przepisywanakwota(this.txtleki2.Value);
			this.txtodliczenie3.Value=przepisywanakwota(this.txtleki3.Value);
			this.txtodliczenie4.Value=przepisywanakwota(this.txtleki4.Value);
			this.txtodliczenie5.Value=przepisywanakwota(this.txtleki5.Value);
			this.txtodliczenie6.Value=przepisywanakwota(this.txtleki6.Value);
			this.txtodliczenie7.Value=przepisywanakwota(this.txtleki7.Value);
			this.txtodliczenie8.Value=przepisywanakwota(this.txtleki8.Value);
			this.txtodliczenie9.Value=przepisywanakwota(this.txtleki9.Value);
			this.txtodliczenie10.Value=przepisywanakwota(this.txtleki10.Value);
			this.txtodliczenie11.Value=przepisywanakwota(this.txtleki11.Value);
			this.txtodliczenie12.Value=przepisywanakwota(this.txtleki12.Value);
			this.txtodliczenie13.Value=przepisywanakwotainne(this.txtinne13.Value);
			this.txtodliczenie14.Value=przepisywanakwotainne(this.txtinne14.Value);
			this.txtodliczenie15.Value=przepisywanakwotainne(this.txtinne15.Value);
		}

		/// <summary>
		/// Applies the monthly threshold from one pageleki control to another, both found by name.
		/// Only ShowSumator calls it.
		/// </summary>
		private void Przepisz(string skad, string dokad)
		{
			((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[dokad]).Value=przepisywanakwota(((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[skad]).Value);
		}

		/// <summary>
		/// All twelve sum buttons share this handler. Each case from bleki1 to bleki12 opens the
		/// sub-calculator with the button's name, and any other name does nothing.
		/// </summary>
		private void sumator_Click(object sender, System.EventArgs e)
		{
			string button=((System.Windows.Forms.Button)sender).Name;
			switch(button)
			{
				case "bleki1":
					ShowSumator(button);
					break;
				case "bleki2":
					ShowSumator(button);
					break;
				case "bleki3":
					ShowSumator(button);
					break;
				case "bleki4":
					ShowSumator(button);
					break;
				case "bleki5":
					ShowSumator(button);
					break;
				case "bleki6":
					ShowSumator(button);
					break;
				case "bleki7":
					ShowSumator(button);
					break;
				case "bleki8":
					ShowSumator(button);
					break;
				case "bleki9":
					ShowSumator(button);
					break;
				case "bleki10":
					ShowSumator(button);
					break;
				case "bleki11":
					ShowSumator(button);
					break;
				case "bleki12":
					ShowSumator(button);
					break;
			}

		}

		/// <summary>
		/// Opens a KalkulatorDialog over datasetkalkulator with FieldName set to the button name.
		/// Button names of up to 6 characters end in one digit (bleki1 gives txtleki1 and
		/// txtodliczenie1). Longer names end in two (bleki12 gives txtleki12 and txtodliczenie12).
		/// </summary>
		private void ShowSumator(string FieldName)
		{
			KalkulatorDialog kalk = new KalkulatorDialog("Odliczenia");
			kalk.FieldName = FieldName;
			kalk.ReadDataset(datasetkalkulator);
			kalk.Document = m_document;
			string name = "";
			string name2="";
			if (FieldName.Length<=6)
			{
				name="txtleki"+FieldName.Substring(FieldName.Length-1, 1);
				name2="txtodliczenie"+FieldName.Substring(FieldName.Length-1, 1);
			}
			else
			{
				name="txtleki"+FieldName.Substring(FieldName.Length-2, 2);
				name2="txtodliczenie"+FieldName.Substring(FieldName.Length-2, 2);
			}
			// On OK the sub-calculation rows are stored and the result replaces the month's
			// expense. The month's deduction is then recomputed and the totals refreshed. Any
			// other result changes nothing.
			if (kalk.ShowDialog()==DialogResult.OK)
			{
				kalk.WriteDataset(datasetkalkulator);
				((Pity.Controls.CurrencyControl)this.Controls["tabControl1"].Controls["pageleki"].Controls[name]).Value=kalk.Wynik;
				Przepisz(name, name2);
				DoSum();
			}
		}
		#endregion

		/// <summary>
		/// Copies the control values into the first Odliczenia row of the bound dataset, creating
		/// the row when the table is empty. The row is tagged with m_fieldName so ReadDataset finds
		/// it next time. txtinne13 to 15 map to inne1 to 3, and txtodliczenie16 maps to inne4.
		/// </summary>
		private void AddRow()
		{
			Pity.Datasets.DataSetKalkulator.OdliczeniaRow Odliczenia;
			if (dataSetKalkulator.Odliczenia.Rows.Count >0)
			{
				Odliczenia=(Pity.Datasets.DataSetKalkulator.OdliczeniaRow)dataSetKalkulator.Odliczenia.Rows[0];
			}
			else
			{
				Odliczenia = dataSetKalkulator.Odliczenia.NewOdliczeniaRow();
			}
			Odliczenia.leki1=this.txtleki1.Value;
			Odliczenia.leki2=this.txtleki2.Value;
			Odliczenia.leki3=this.txtleki3.Value;
			Odliczenia.leki4=this.txtleki4.Value;
			Odliczenia.leki5=this.txtleki5.Value;
			Odliczenia.leki6=this.txtleki6.Value;
			Odliczenia.leki7=this.txtleki7.Value;
			Odliczenia.leki8=this.txtleki8.Value;
			Odliczenia.leki9=this.txtleki9.Value;
			Odliczenia.leki10=this.txtleki10.Value;
			Odliczenia.leki11=this.txtleki11.Value;
			Odliczenia.leki12=this.txtleki12.Value;
			Odliczenia.inne1=this.txtinne13.Value;
			Odliczenia.inne2=this.txtinne14.Value;
			Odliczenia.inne3=this.txtinne15.Value;
			Odliczenia.inne4=this.txtodliczenie16.Value;
			Odliczenia.FieldName=m_fieldName;
			// A newly created row is not yet in the table at this point, so the count is still
			// zero and the row gets added. An existing row taken from Rows[0] is skipped here.
			if (dataSetKalkulator.Odliczenia.Rows.Count <=0)
			{
				dataSetKalkulator.Odliczenia.Rows.Add(Odliczenia);
			}
			// Marks the edited or added row as unchanged before the dataset is written out.
			dataSetKalkulator.AcceptChanges();
		}

		/// <summary>
		/// Pushes the deductible total shown in txtDoOdliczenia into the document field named
		/// m_fieldName, then validates the document.
		/// </summary>
		private void UpdatePit()
		{
			m_document.GetField(m_fieldName).UpdateField();
			m_document.GetField(m_fieldName).SetValue(this.txtDoOdliczenia.Value);
			m_document.Validate(null);
		}

		/// <summary>
		/// The row is stored first, then the document field is updated, and only then does the base
		/// Save run.
		/// </summary>
		protected override void Save()
		{
			this.AddRow();
			this.UpdatePit();
			base.Save ();
		}
	}
}

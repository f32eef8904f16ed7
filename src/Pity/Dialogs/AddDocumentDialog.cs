/*
 * Dialog that lets the user pick a main tax form and how many of each attachment to create with
 * it, then adds them to a Documents collection. Choosing a form in the combo box rebuilds a panel
 * of counters, one NumericUpDown and one label per attachment type, whose upper limits come from
 * how many of that type the collection already holds. For PIT-36 and PIT-37 the settlement method
 * chosen with the radio buttons also decides the layout and which counters belong to the spouse.
 * When the collection already has documents, its first one fixes the main form and the settlement
 * method, so the user only adds attachments. Compute reads the current selections and counters and
 * creates the main document with its children.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pity.Dialogs
{
	public class AddDocumentDialog : BaseDialog
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds DocType values, not strings: m_comboBox_Format supplies the text shown, and every
		/// handler casts SelectedItem back to DocType.
		/// </summary>
		private ComboBox m_comboBox;
		private Label m_labelDocument;
		private Label label2;
		
		/// <summary>
		/// Rebuilt for each main form; holds the attachment counters, their labels and column
		/// headers, and Compute treats every NumericUpDown in it as a request for child documents.
		/// </summary>
		private Panel m_panel;
		private RadioButton m_radioButtonOsobno;
		private RadioButton m_radioButtonWspolnie;
		/// <summary>
		/// Sharing this panel makes the four radio buttons one exclusive group, and Sposob reads
		/// whichever of them is checked.
		/// </summary>
		private Panel m_panelRadio;
		private RadioButton m_radioButtonSamotnie;
		private RadioButton m_radioButtonWspolnie2;
		/// <summary>
		/// Shown only for PIT-36 and PIT-37 by EnableCheckPanel; its two boxes feed Opcja.
		/// </summary>
		private Panel m_PanelCheck;
		private CheckBox m_CheckMalzonek;
		private CheckBox m_CheckPodatnik;

		/// <summary>
		/// Collection supplied by the caller: counts of existing types cap the counters, and
		/// Compute adds the new documents to it.
		/// </summary>
		private  Documents	m_docs;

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
			this.m_comboBox = new System.Windows.Forms.ComboBox();
			this.m_labelDocument = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.m_panel = new System.Windows.Forms.Panel();
			this.m_radioButtonOsobno = new System.Windows.Forms.RadioButton();
			this.m_radioButtonWspolnie = new System.Windows.Forms.RadioButton();
			this.m_panelRadio = new System.Windows.Forms.Panel();
			this.m_radioButtonSamotnie = new System.Windows.Forms.RadioButton();
			this.m_radioButtonWspolnie2 = new System.Windows.Forms.RadioButton();
			this.m_PanelCheck = new System.Windows.Forms.Panel();
			this.m_CheckMalzonek = new System.Windows.Forms.CheckBox();
			this.m_CheckPodatnik = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.panel.SuspendLayout();
			this.m_panelRadio.SuspendLayout();
			this.m_PanelCheck.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonOK.Location = new System.Drawing.Point(539, 10);
			// 
			// panel
			// 
			this.panel.Location = new System.Drawing.Point(0, 499);
			this.panel.Size = new System.Drawing.Size(707, 36);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonCancel.Location = new System.Drawing.Point(620, 10);
			// 
			// m_comboBox
			// 
			this.m_comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox.FormattingEnabled = true;
			this.m_comboBox.Location = new System.Drawing.Point(15, 132);
			this.m_comboBox.Name = "m_comboBox";
			this.m_comboBox.Size = new System.Drawing.Size(680, 21);
			this.m_comboBox.TabIndex = 1;
			this.m_comboBox.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_SelectedIndexChanged);
			this.m_comboBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.m_comboBox_Format);
			// 
			// m_labelDocument
			// 
			this.m_labelDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_labelDocument.AutoSize = true;
			this.m_labelDocument.Location = new System.Drawing.Point(12, 116);
			this.m_labelDocument.Name = "m_labelDocument";
			this.m_labelDocument.Size = new System.Drawing.Size(97, 13);
			this.m_labelDocument.TabIndex = 2;
			this.m_labelDocument.Text = "Dokument główny:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(27, 162);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Załączniki:";
			// 
			// m_panel
			// 
			this.m_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_panel.Location = new System.Drawing.Point(30, 178);
			this.m_panel.Name = "m_panel";
			this.m_panel.Size = new System.Drawing.Size(665, 313);
			this.m_panel.TabIndex = 4;
			// 
			// m_radioButtonOsobno
			// 
			this.m_radioButtonOsobno.AutoSize = true;
			this.m_radioButtonOsobno.Checked = true;
			this.m_radioButtonOsobno.Location = new System.Drawing.Point(10, 9);
			this.m_radioButtonOsobno.Name = "m_radioButtonOsobno";
			this.m_radioButtonOsobno.Size = new System.Drawing.Size(62, 17);
			this.m_radioButtonOsobno.TabIndex = 5;
			this.m_radioButtonOsobno.TabStop = true;
			this.m_radioButtonOsobno.Text = "Osobno";
			this.m_radioButtonOsobno.UseVisualStyleBackColor = true;
			this.m_radioButtonOsobno.Click += new System.EventHandler(this.m_radioButton_Click);
			// 
			// m_radioButtonWspolnie
			// 
			this.m_radioButtonWspolnie.AutoSize = true;
			this.m_radioButtonWspolnie.Location = new System.Drawing.Point(78, 9);
			this.m_radioButtonWspolnie.Name = "m_radioButtonWspolnie";
			this.m_radioButtonWspolnie.Size = new System.Drawing.Size(190, 17);
			this.m_radioButtonWspolnie.TabIndex = 6;
			this.m_radioButtonWspolnie.Text = "Z małżonkiem (art.6 ust.2 ustawy)";
			this.m_radioButtonWspolnie.UseVisualStyleBackColor = true;
			this.m_radioButtonWspolnie.Click += new System.EventHandler(this.m_radioButton_Click);
			// 
			// m_panelRadio
			// 
			this.m_panelRadio.Controls.Add(this.m_radioButtonSamotnie);
			this.m_panelRadio.Controls.Add(this.m_radioButtonWspolnie2);
			this.m_panelRadio.Controls.Add(this.m_radioButtonOsobno);
			this.m_panelRadio.Controls.Add(this.m_radioButtonWspolnie);
			this.m_panelRadio.Location = new System.Drawing.Point(15, 12);
			this.m_panelRadio.Name = "m_panelRadio";
			this.m_panelRadio.Size = new System.Drawing.Size(681, 39);
			this.m_panelRadio.TabIndex = 101;
			// 
			// m_radioButtonSamotnie
			// 
			this.m_radioButtonSamotnie.AutoSize = true;
			this.m_radioButtonSamotnie.Location = new System.Drawing.Point(474, 9);
			this.m_radioButtonSamotnie.Name = "m_radioButtonSamotnie";
			this.m_radioButtonSamotnie.Size = new System.Drawing.Size(208, 17);
			this.m_radioButtonSamotnie.TabIndex = 8;
			this.m_radioButtonSamotnie.Text = "Osoba samotnie wychowująca dziecko";
			this.m_radioButtonSamotnie.UseVisualStyleBackColor = true;
			this.m_radioButtonSamotnie.Click += new System.EventHandler(this.m_radioButton_Click);
			// 
			// m_radioButtonWspolnie2
			// 
			this.m_radioButtonWspolnie2.AutoSize = true;
			this.m_radioButtonWspolnie2.Location = new System.Drawing.Point(273, 9);
			this.m_radioButtonWspolnie2.Name = "m_radioButtonWspolnie2";
			this.m_radioButtonWspolnie2.Size = new System.Drawing.Size(196, 17);
			this.m_radioButtonWspolnie2.TabIndex = 7;
			this.m_radioButtonWspolnie2.Text = "Z małżonkiem (art.6a ust.2 ustawy)";
			this.m_radioButtonWspolnie2.UseVisualStyleBackColor = true;
			this.m_radioButtonWspolnie2.Click += new System.EventHandler(this.m_radioButton_Click);
			// 
			// m_PanelCheck
			// 
			this.m_PanelCheck.Controls.Add(this.m_CheckMalzonek);
			this.m_PanelCheck.Controls.Add(this.m_CheckPodatnik);
			this.m_PanelCheck.Location = new System.Drawing.Point(15, 57);
			this.m_PanelCheck.Name = "m_PanelCheck";
			this.m_PanelCheck.Size = new System.Drawing.Size(681, 52);
			this.m_PanelCheck.TabIndex = 102;
			// 
			// m_CheckMalzonek
			// 
			this.m_CheckMalzonek.AutoSize = true;
			this.m_CheckMalzonek.Location = new System.Drawing.Point(10, 26);
			this.m_CheckMalzonek.Name = "m_CheckMalzonek";
			this.m_CheckMalzonek.Size = new System.Drawing.Size(301, 17);
			this.m_CheckMalzonek.TabIndex = 1;
			this.m_CheckMalzonek.Text = "w sposób przewidziany w art.29 ust.4 ustawy - małżonek";
			this.m_CheckMalzonek.UseVisualStyleBackColor = true;
			// 
			// m_CheckPodatnik
			// 
			this.m_CheckPodatnik.AutoSize = true;
			this.m_CheckPodatnik.Location = new System.Drawing.Point(10, 3);
			this.m_CheckPodatnik.Name = "m_CheckPodatnik";
			this.m_CheckPodatnik.Size = new System.Drawing.Size(297, 17);
			this.m_CheckPodatnik.TabIndex = 0;
			this.m_CheckPodatnik.Text = "w sposób przewidziany w art.29 ust.4 ustawy - podatnik";
			this.m_CheckPodatnik.UseVisualStyleBackColor = true;
			// 
			// AddDocumentDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(707, 535);
			this.Controls.Add(this.m_PanelCheck);
			this.Controls.Add(this.m_panelRadio);
			this.Controls.Add(this.m_panel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.m_labelDocument);
			this.Controls.Add(this.m_comboBox);
			this.Name = "AddDocumentDialog";
			this.Text = "Dodawanie dokumentu";
			this.Controls.SetChildIndex(this.panel, 0);
			this.Controls.SetChildIndex(this.m_comboBox, 0);
			this.Controls.SetChildIndex(this.m_labelDocument, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.m_panel, 0);
			this.Controls.SetChildIndex(this.m_panelRadio, 0);
			this.Controls.SetChildIndex(this.m_PanelCheck, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.panel.ResumeLayout(false);
			this.m_panelRadio.ResumeLayout(false);
			this.m_panelRadio.PerformLayout();
			this.m_PanelCheck.ResumeLayout(false);
			this.m_PanelCheck.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Maps the checked radio button to a settlement method; Osobno, or no button checked at
		/// all, both give Indywidualnie.
		/// </summary>
		public SposobRozliczenia Sposob
		{
			get
			{
				SposobRozliczenia eSposob = SposobRozliczenia.Indywidualnie;

				if		(m_radioButtonWspolnie.Checked)
				{
					eSposob = SposobRozliczenia.ZMalzonkiem1;
				}
				else if(m_radioButtonWspolnie2.Checked)
				{
					eSposob = SposobRozliczenia.ZMalzonkiem2;
				}
				else if (m_radioButtonSamotnie.Checked)
				{
					eSposob = SposobRozliczenia.Samotnie;
				}

				return eSposob;
			}
		}

		/// <summary>
		/// Combines the two check boxes: both checked give Wszystkie, either one alone gives
		/// Podatnik or Małzonek, and neither gives Null.
		/// </summary>
		public OpcjaRozliczenia Opcja
		{
			get
			{
				OpcjaRozliczenia eOpcja = OpcjaRozliczenia.Null;

				if (m_CheckPodatnik.Checked && m_CheckMalzonek.Checked)
				{
					eOpcja =  OpcjaRozliczenia.Wszystkie;
				}
				else if(m_CheckPodatnik.Checked && !m_CheckMalzonek.Checked)
				{
					eOpcja = OpcjaRozliczenia.Podatnik;
				}
				else if (m_CheckMalzonek.Checked && !m_CheckPodatnik.Checked)
				{
					eOpcja = OpcjaRozliczenia.Małzonek;
				}

				return eOpcja;
			}
		}
		
		public AddDocumentDialog(Documents docs)
		{
			// Stored before InitializeComponent because setting SelectedIndex below raises
			// SelectedIndexChanged, whose AddChild calls already read m_docs.
			m_docs = docs;
			
			InitializeComponent();

			m_labelDocument.Text = "Dokument główny (wariant osobno):";

			m_comboBox.Items.Clear();

			Document docMain = null;

			// Only the first document in the collection is taken as the existing main one.
			if (m_docs.DocItems.Count > 0)
				docMain = m_docs.DocItems[0];

			if(docMain != null)
			{
				m_comboBox.Items.Add(docMain.DocType);
				// This raises m_comboBox_SelectedIndexChanged, which resets and disables all four
				// radio buttons; the switch below then enables and checks only the one matching
				// the stored method, so the user cannot change it.
				m_comboBox.SelectedIndex	= 0;
				m_comboBox.Enabled			= false;
				m_radioButtonWspolnie.Enabled = false;
				m_radioButtonOsobno.Enabled = false;
				
				SposobRozliczenia SposobR = docMain.SposobRozliczenia;
				switch (SposobR)
				{
					case SposobRozliczenia.Indywidualnie:
					
					m_radioButtonOsobno.Enabled = true;
					m_radioButtonOsobno.Checked = true;
					// Called directly because setting Checked from code does not raise Click; it
					// refreshes the header, the check boxes and the PIT-36/37 layout for the
					// chosen method.
					m_radioButton_Click(m_radioButtonOsobno, null);
					break;
				
				case SposobRozliczenia.ZMalzonkiem1:
					
					m_radioButtonWspolnie.Enabled = true;
					m_radioButtonWspolnie.Checked = true;
					m_radioButton_Click(m_radioButtonWspolnie, null);
					break;
				case SposobRozliczenia.ZMalzonkiem2:
					m_radioButtonWspolnie2.Enabled = true;
					m_radioButtonWspolnie2.Checked = true;
					m_radioButton_Click(m_radioButtonWspolnie2, null);
					break;
				case SposobRozliczenia.Samotnie:
					
					m_radioButtonSamotnie.Enabled = true;
					m_radioButtonSamotnie.Checked = true;
					m_radioButton_Click(m_radioButtonSamotnie, null);
					break;

					default:
						break;
				}
			}
			else
			{
				// With no documents yet, any of these seven main forms may be picked; selecting
				// index 0 builds the PIT-37 attachment list at once.
				m_comboBox.Items.Add(DocType.PIT_37_Document);
				m_comboBox.Items.Add(DocType.PIT_36_Document);
				m_comboBox.Items.Add(DocType.PIT_36L_Document);
				m_comboBox.Items.Add(DocType.PIT_38_Document);
				m_comboBox.Items.Add(DocType.PIT_39_Document);
				m_comboBox.Items.Add(DocType.PIT_28_Document);
				m_comboBox.Items.Add(DocType.PIT_40_Document);

				m_comboBox.SelectedIndex	= 0;
			}
		}

		/// <summary>
		/// Adds one counter and its label at grid cell (row, iColumn) and advances row. The
		/// counter's Name is the DocType name, which Compute parses back and the value-changed
		/// handlers look up; Tag carries bPodatnik for AddDocument. Counter x = 30 + 200*iColumn,
		/// label x = 75 + 200*iColumn, both y = 10 + 30*row: row 2 of column 1 puts the counter at
		/// (230, 70) and its label at (275, 70).
		/// </summary>
		private void AddChild(ref int row, int iColumn, bool bPodatnik, DocType t)
		{
			NumericUpDown numeric = new NumericUpDown();

			Label lab = new Label();
			lab.AutoSize = false;
			lab.Size = new Size(100, 20);
			lab.TextAlign = ContentAlignment.MiddleCenter;
			lab.BackColor = System.Drawing.Color.AliceBlue;
			lab.BorderStyle = BorderStyle.Fixed3D;
			// Prefixed so the label never shares the counter's Name, which keeps lookups by type
			// name from returning the label.
			lab.Name = string.Format("label{0}", t.ToString());

			numeric.Name = t.ToString();
			numeric.Tag = bPodatnik;
			numeric.Value = 0;
			// Mono's NumericUpDown ignores the first edit typed after its text is set from code
			// (Value keeps the old count), so a typed count is put into Value here, within the
			// counter's limits; the ValueChanged rules below then run on typing too.
			numeric.TextChanged += delegate
			{
				decimal dCount;
				if(decimal.TryParse(numeric.Text, out dCount))
				{
					numeric.Value = Math.Min(Math.Max(dCount, numeric.Minimum), numeric.Maximum);
				}
			};

			numeric.Location = new System.Drawing.Point(30 + 200 * iColumn, 10 + row * 30);
			
			// NIP-1 and NIP-3 share one allowance: if either already exists neither may be added,
			// otherwise each may go up to 1.
			if (t == DocType.NIP_1_Document || t == DocType.NIP_3_Document)
			{
				if (m_docs.GetDocumentTypeCount(DocType.NIP_1_Document) > 0 || m_docs.GetDocumentTypeCount(DocType.NIP_3_Document) > 0)
				{
					numeric.Maximum = 0;
				}
				else
				{ 
					numeric.Maximum = 1;		
				}

				numeric.ValueChanged += new EventHandler(upDown_ValueChanged);
			}

			// PIT-D, PIT-2K and PIT-SSER follow the same rule each: at most one per collection, so
			// the limit is 0 if one exists and 1 otherwise.
			if(t == DocType.PIT_D_Document)
			{
				if(m_docs.GetDocumentTypeCount(DocType.PIT_D_Document) > 0)
				{
					numeric.Maximum = 0;
				}
				else
				{
					numeric.Maximum = 1;
				}
			}

			if(t == DocType.PIT_2K_Document)
			{
				if(m_docs.GetDocumentTypeCount(DocType.PIT_2K_Document) > 0)
				{
					numeric.Maximum = 0;
				}
				else
				{
					numeric.Maximum = 1;
				}

				numeric.ValueChanged += new EventHandler(upDown_2K_ValueChanged);
			}

			if(t == DocType.PIT_SSER_Document)
			{
				if(m_docs.GetDocumentTypeCount(DocType.PIT_SSER_Document) > 0)
				{
					numeric.Maximum = 0;
				}
				else
				{
					numeric.Maximum = 1;
				}
			}

			// Up to two PIT-M per collection: with one already present the limit is 2 - 1 = 1.
			if(t == DocType.PIT_M_Document)
			{
				int iCount = m_docs.GetDocumentTypeCount(DocType.PIT_M_Document);

				numeric.Maximum = 2 - iCount;
			}

			// PIT-Z limits depend on the main form currently selected: two in total under PIT-36,
			// one under PIT-36L. A type with no rule here keeps the NumericUpDown default maximum
			// of 100.
			if(t == DocType.PIT_Z_Document && (DocType)m_comboBox.SelectedItem == DocType.PIT_36_Document)
			{
				int iCount = m_docs.GetDocumentTypeCount(DocType.PIT_Z_Document);

				numeric.Maximum = 2 - iCount;
			}

			if(t == DocType.PIT_Z_Document && (DocType)m_comboBox.SelectedItem == DocType.PIT_36L_Document)
			{
				if(m_docs.GetDocumentTypeCount(DocType.PIT_Z_Document) > 0)
				{
					numeric.Maximum = 0;
				}
				else
				{
					numeric.Maximum = 1;
				}
			}

			lab.Location = new System.Drawing.Point(75 + 200 * iColumn, 10 + row * 30);

			numeric.Size = new System.Drawing.Size(40, 20);
			lab.Text = DocName.GetFriendlyName(t);

			m_panel.Controls.Add(numeric);
			m_panel.Controls.Add(lab);
			// Tooltip text comes from GetDescription, so types it does not list get an empty
			// tooltip.
			m_toolTip.SetToolTip(lab, GetDescription(t));

			// Advanced by reference so consecutive calls stack their rows downward.
			++row;
		}

		/// <summary>
		/// When the PIT-2K count is above zero, the PIT-D counter is set to 1 as well, but never
		/// above its own limit, so with a PIT-D already in the collection (limit 0) it stays 0.
		/// Lowering PIT-2K leaves PIT-D as it is.
		/// </summary>
		private void upDown_2K_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown numeric = (NumericUpDown)sender;

			string sDocName = "PIT_D_Document";
			// Looked up by Name; the result is null when the current layout has no PIT-D counter,
			// which the check below handles.
			NumericUpDown numericPIT_D = (NumericUpDown)m_panel.Controls[sDocName];

			if(numericPIT_D != null)
			{
				if(numeric.Value > 0)
				{
					numericPIT_D.Value = Math.Min(1m, numericPIT_D.Maximum);
				}
			}
		}

		/// <summary>
		/// Attached only to NIP-1 and NIP-3 counters: a change to one sets the other, when it is
		/// present in the panel, to zero.
		/// </summary>
		private void upDown_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown numeric = (NumericUpDown)sender;

			string sDocName = "";
			if(numeric.Name == "NIP_3_Document")
			{
				sDocName = "NIP_1_Document";
			}
			if(numeric.Name == "NIP_1_Document")
			{
				sDocName = "NIP_3_Document";
			}

			NumericUpDown numericNIP = (NumericUpDown)m_panel.Controls[sDocName];

			if(numericNIP != null)
			{
				if(numeric.Value >= 0)
				{
					numericNIP.Value = 0;
				}
			}

		}

		/// <summary>
		/// Creates the main document from the combo type, the Osobno state, Sposob and Opcja, then
		/// one child per unit on each counter, so a PIT-O counter at 2 adds two PIT-O children.
		/// Each child is attached to the main document and both are validated after every addition;
		/// UpdateTagFields runs once, after all children exist.
		/// </summary>
		public void Compute()
		{

			DocType docType = (DocType)m_comboBox.SelectedItem;
			
			Document docMain = m_docs.AddDocument(true, docType, m_radioButtonOsobno.Checked, Sposob, Opcja);


			NumericUpDown numericUpDown;
			
			foreach(Control c in m_panel.Controls)
			{
				// The exact-type test skips the labels and headers that share the panel.
				if(c.GetType() == typeof(NumericUpDown))
				{
					numericUpDown = (NumericUpDown)c;

					// Value is a whole number because the counters keep the default of zero
					// decimal places.
					int iCount = Convert.ToInt32(numericUpDown.Value);

					for(int i=0;i < iCount; i++)
					{
						// Child type is parsed from the counter's Name set in AddChild, and its
						// Tag supplies the bPodatnik flag.
						Document docChild = m_docs.AddDocument(false, (DocType)Enum.Parse(typeof(DocType), c.Name), (bool)c.Tag);
						
						docMain.AddChild(docChild);
						
						docMain.Validate(null);
						docChild.Validate(null);
					}
				}
			}
			m_docs.UpdateTagFields();
		}

		/// <summary>
		/// Display text for each combo item: the friendly name plus a short description; types not
		/// listed get the name alone.
		/// </summary>
		private void m_comboBox_Format(object sender, ListControlConvertEventArgs e)
		{
			DocType type = (DocType)e.Value;
			
			string sDescription = "";
			
			switch(type)
			{
				case DocType.PIT_28_Document: sDescription = " - przychody opodatkowane ryczałtem"; break;
				case DocType.PIT_36_Document: sDescription = " - działalność gospodarcza opodatkowana na zasadach ogólnych"; break;
				case DocType.PIT_36L_Document: sDescription = " - działalność gospodarcza opodatkowana podatkiem liniowym"; break;
				case DocType.PIT_37_Document: sDescription = " - bez działalności gospodarczej, dochodów z zagranicy, dochodów z najmu lub dzierżawy oraz dochodów małoletnich dzieci"; break;
				case DocType.PIT_38_Document: sDescription = " - przychody z papierów wartościowych"; break;
				case DocType.PIT_39_Document: sDescription = " - przychody z odpłatnego zbycia nieruchomości"; break;
				case DocType.PIT_40_Document: sDescription = " - rozliczenie przez pracodawcę (płatnika)"; break;
				case DocType.NIP_1_Document: sDescription = " - zgłoszenie identyfikacyjne osoby fizycznej, prowadzącej działalność gospodarczą, niebędącej przedsiębiorcą"; break;
				case DocType.NIP_3_Document: sDescription = " - zgłoszenie identyfikacyjne osoby fizycznej, nieprowadzącej działalności gospodarczej"; break;
                case DocType.UPL_1_Document: sDescription = " - pełnomocnictwo do podpisywania deklaracji składanej za pomocą środków komunikacji elektronicznej"; break;
                case DocType.NIP_B_Document: break;
				case DocType.NIP_C_Document: break;
			}

			e.Value = DocName.GetFriendlyName((DocType)e.Value) + sDescription;
		}

		/// <summary>
		/// Tooltip text for attachment labels; any type not listed, Przelew included, returns an
		/// empty string.
		/// </summary>
		private string GetDescription(DocType type)
		{
			string sDescription = "";
			switch(type)
			{
				case DocType.PIT_O_Document: sDescription = "Odliczenie darowizn, wydatków rehabilitacyjnych, ulgi na dzieci itp."; break;
				case DocType.PIT_D_Document: sDescription = "Odliczenia wydatków mieszkaniowych"; break;
				case DocType.PIT_2K_Document: sDescription = "Pierwsze odliczenie z tytułu spłaty odsetek od kredytu (pożyczki) na cele mieszkaniowe (składane wraz z zał. PIT-D)"; break;
				case DocType.PIT_28A_Document: sDescription = "Działalność prowadzona osobiście lub przychody z najmu"; break;
				case DocType.PIT_28B_Document: sDescription = "Działalność prowadzona w formie spółki"; break;
				case DocType.PIT_B_Document: sDescription = "Dochody uzyskiwane z działalności gospodarczej"; break;
				case DocType.PIT_Z_Document: sDescription = "Dodatkowa informacja o działalności objętej zwolnieniem (składany wraz z zał. PIT-B)"; break;
				case DocType.PIT_ZG_Document: sDescription = "Dochody z zagranicy"; break;
				case DocType.PIT_SSER_Document: sDescription = "Dochody uzyskiwane na terenie specjalnej strefy ekonomicznej"; break;
				case DocType.PIT_M_Document: sDescription = "Dochody małoletnich dzieci podlegające rozliczeniu z dochodami rodziców"; break;
				case DocType.NIP_1_Document: sDescription = "Zgłoszenie identyfikacyjne osoby fizycznej, prowadzącej działalność gospodarczą, niebędącej przedsiębiorcą"; break;
				case DocType.NIP_3_Document: sDescription = "Zgłoszenie identyfikacyjne osoby fizycznej, nieprowadzącej działalności gospodarczej"; break;
				case DocType.NIP_B_Document: sDescription = "Informacja o rachunkach bankowych"; break;
				case DocType.NIP_C_Document: sDescription = "Informacja o miejscach prowadzenia działalności"; break;
			}
			return sDescription;
		}

		/// <summary>
		/// Adds an info label to the right of the counters; only PIT-28 gets visible text, placed
		/// at x 200, past the 100-pixel labels that end at x 175. For other types the label is
		/// still added but stays hidden.
		/// </summary>
		private void AddPitDescription(DocType type)
		{
			string sDescription = string.Empty;

			Label lab = new Label();
			lab.AutoSize = false;
			lab.Size = new Size(430, 50);
			lab.TextAlign = ContentAlignment.MiddleCenter;
			lab.BackColor = System.Drawing.Color.AliceBlue;
			lab.Visible = false;
			
			switch (type)
			{
				case DocType.PIT_28_Document:
				{
					sDescription = "Wypełnianie formularza PIT-28 należy rozpocząć od załączników. Dane z załączników przenoszone są automatycznie do formularza głównego";
					lab.Location = new System.Drawing.Point(200, 10);
					lab.Visible = true;
					lab.Text = sDescription;
				}
				break;
			}
				
			
			m_panel.Controls.Add(lab);
		}

		/// <summary>
		/// Rebuilds the panel for the newly selected main form. Radio buttons are first reset to
		/// Osobno and disabled, so only the PIT-36 and PIT-37 branch can offer a choice of
		/// settlement method.
		/// </summary>
		private void m_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int iRow = 0;
			
			m_panel.Controls.Clear();
			// Clearing comes first, so a null selection leaves an empty panel.
			if (m_comboBox.SelectedItem == null)
				return;

			m_labelDocument.Text = "Dokument główny (wariant osobno):";
			m_radioButtonOsobno.Checked = true;
			m_radioButtonWspolnie.Checked = false;
			m_radioButtonWspolnie.Enabled = false;
			m_radioButtonOsobno.Enabled = false;
			m_radioButtonSamotnie.Checked = false;
			m_radioButtonWspolnie2.Checked = false;
			m_radioButtonWspolnie2.Enabled = false;
			m_radioButtonSamotnie.Enabled = false;

			DocType type = (DocType)m_comboBox.SelectedItem;

			// Runs before the counters are built, so the check panel and form height match the new
			// type.
			EnableCheckPanel(type);

			switch(type)
			{
				case DocType.PIT_28_Document :	AddChild(ref iRow, 0, true, DocType.PIT_28A_Document);
												AddChild(ref iRow, 0, true, DocType.PIT_28B_Document);
												AddChild(ref iRow, 0, true, DocType.PIT_O_Document);
												AddChild(ref iRow, 0, true, DocType.PIT_D_Document);
												AddChild(ref iRow, 0, true, DocType.PIT_2K_Document);
												AddPitDescription(type);
												break;
				
				case DocType.PIT_36L_Document : AddChild(ref iRow, 0, true, DocType.PIT_B_Document);
												AddChild(ref iRow, 0, true, DocType.PIT_Z_Document);
												AddChild(ref iRow, 0, true, DocType.PIT_ZG_Document);
												break;
				
				case DocType.PIT_38_Document :	AddChild(ref iRow, 0, true, DocType.PIT_ZG_Document);
												break; 
												
				case DocType.PIT_36_Document :
				// An existing document of this type keeps the radios disabled and only updates the
				// header; otherwise all four methods become selectable.
				case DocType.PIT_37_Document :	Document doc = m_docs.GetFirstDocument(type);
												if (doc != null)
												{
													SetHeader();
												}
												else
												{
													m_labelDocument.Text = "Dokument główny (wariant osobno):";
													m_radioButtonOsobno.Checked = true;
													m_radioButtonWspolnie.Checked = false;
													m_radioButtonWspolnie.Enabled = true;
													m_radioButtonOsobno.Enabled = true;
													m_radioButtonSamotnie.Checked = false;
													m_radioButtonWspolnie2.Checked = false;
													m_radioButtonWspolnie2.Enabled = true;
													m_radioButtonSamotnie.Enabled = true;
												}
												AddChildFofPit36and37(type);
				 								// Returns rather than breaks because the PIT-36/37
				 								// builder adds its own Przelew counter, which the
				 								// step below would otherwise add a second time.
				 								return;
				
				case DocType.PIT_39_Document :	AddChild(ref iRow, 0, true, DocType.PIT_ZG_Document);
												break;
				
				case DocType.NIP_1_Document : 	AddChild(ref iRow, 0, true, DocType.NIP_B_Document);
												AddChild(ref iRow, 0, true, DocType.NIP_C_Document);
												break;
				
				case DocType.PIT_40_Document : 	break;        
			}

			// Every other main form gets a Przelew counter last, except NIP-1, UPL-1 and NIP-3.
			if(type != DocType.NIP_1_Document && type != DocType.UPL_1_Document && type != DocType.NIP_3_Document)
			{
				AddChild(ref iRow, 0, true, DocType.Przelew_Document);
			}
		}

		private void AddChildFofPit36and37(DocType t, bool bPodatnik)
		{

			int iRow = 0;
			m_panel.Controls.Clear();
			switch (t)
			{
				case DocType.PIT_36_Document:
					if (bPodatnik)
					{
						int iCol = 0;
						AddChild(ref iRow, iCol, true, DocType.PIT_B_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_O_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_D_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_2K_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_M_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_ZG_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_Z_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_SSER_Document);
						AddChild(ref iRow, iCol, true, DocType.NIP_3_Document);
						AddChild(ref iRow, iCol, true ,DocType.Przelew_Document);

					}
					else																//pity dla malzonka
					{
						iRow = 0;
						Label lab1 = new Label();
						lab1.Location = new System.Drawing.Point(30, 10 + (iRow++)*30);
						lab1.Text = "Podatnika:";
						m_panel.Controls.Add(lab1);

						AddChild(ref iRow, 0, true, DocType.PIT_B_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_M_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_ZG_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_SSER_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_Z_Document);

						iRow = 0;
						Label lab2 = new Label();
						lab2.Location = new System.Drawing.Point(230, 10 + (iRow++)*30);
						lab2.Text = "Małżonka:";
						m_panel.Controls.Add(lab2);

						AddChild(ref iRow, 1, false, DocType.PIT_B_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_M_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_ZG_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_SSER_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_Z_Document);

						iRow = 0;
						Label lab3 = new Label();
						lab3.Location = new System.Drawing.Point(430, 10 + (iRow++)*30);
						lab3.Text = "Wspólne:";
						m_panel.Controls.Add(lab3);

						AddChild(ref iRow, 2, false, DocType.PIT_O_Document);
						AddChild(ref iRow, 2, false, DocType.PIT_D_Document);
						AddChild(ref iRow, 2, false, DocType.PIT_2K_Document);

						AddChild(ref iRow, 2, true, DocType.Przelew_Document);
					}
					break;

				case DocType.PIT_37_Document:
					AddChild(ref iRow, 0, bPodatnik, DocType.PIT_O_Document);
					AddChild(ref iRow, 0, bPodatnik, DocType.PIT_D_Document);
					AddChild(ref iRow, 0, bPodatnik, DocType.PIT_2K_Document);
					AddChild(ref iRow, 0, true, DocType.NIP_3_Document);
					AddChild(ref iRow, 0, true, DocType.Przelew_Document);
					break;
			}
		}

		/// <summary>
		/// Builds PIT-36 or PIT-37 counters from the current Sposob. Individual or single-parent
		/// settlement gives one taxpayer column; joint settlement gives three columns, taxpayer,
		/// spouse and shared, each under a header label.
		/// </summary>
		private void AddChildFofPit36and37(DocType t)
		{
			int iRow = 0;
			m_panel.Controls.Clear();
			switch (t)
			{
				case DocType.PIT_36_Document:
					if (Sposob == SposobRozliczenia.Indywidualnie || Sposob == SposobRozliczenia.Samotnie)
					{
						int iCol = 0;
						AddChild(ref iRow, iCol, true, DocType.PIT_B_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_O_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_D_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_2K_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_M_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_ZG_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_Z_Document);
						AddChild(ref iRow, iCol, true, DocType.PIT_SSER_Document);
						AddChild(ref iRow, iCol, true ,DocType.Przelew_Document);

					}
					else																//pity dla malzonka
					{
						// Each header takes row 0 through iRow++, so its counters start at row 1:
						// header at y 10, first counter at y 40. iRow is reset to 0 for each
						// column.
						iRow = 0;
						Label lab1 = new Label();
						lab1.Location = new System.Drawing.Point(30, 10 + (iRow++)*30);
						lab1.Text = "Podatnika:";
						m_panel.Controls.Add(lab1);

						AddChild(ref iRow, 0, true, DocType.PIT_M_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_B_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_ZG_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_Z_Document);
						AddChild(ref iRow, 0, true, DocType.PIT_SSER_Document);
						
						iRow = 0;
						Label lab2 = new Label();
						lab2.Location = new System.Drawing.Point(230, 10 + (iRow++)*30);
						lab2.Text = "Małżonka:";
						m_panel.Controls.Add(lab2);

						// Spouse counters get Tag false, so Compute passes false as the bPodatnik
						// flag for them.
						AddChild(ref iRow, 1, false, DocType.PIT_M_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_B_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_ZG_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_Z_Document);
						AddChild(ref iRow, 1, false, DocType.PIT_SSER_Document);
						

						iRow = 0;
						Label lab3 = new Label();
						lab3.Location = new System.Drawing.Point(430, 10 + (iRow++)*30);
						lab3.Text = "Wspólne:";
						m_panel.Controls.Add(lab3);

						AddChild(ref iRow, 2, false, DocType.PIT_O_Document);
						AddChild(ref iRow, 2, false, DocType.PIT_D_Document);
						AddChild(ref iRow, 2, false, DocType.PIT_2K_Document);

						// Przelew in the shared column is still flagged true.
						AddChild(ref iRow, 2, true, DocType.Przelew_Document);
					}
					break;

				case DocType.PIT_37_Document:
					// PIT-37 stays single-column; the flag is true only for individual or
					// single-parent settlement.
					AddChild(ref iRow, 0, Sposob == SposobRozliczenia.Indywidualnie || Sposob == SposobRozliczenia.Samotnie, DocType.PIT_O_Document);
					AddChild(ref iRow, 0, Sposob == SposobRozliczenia.Indywidualnie || Sposob == SposobRozliczenia.Samotnie, DocType.PIT_D_Document);
					AddChild(ref iRow, 0, Sposob == SposobRozliczenia.Indywidualnie || Sposob == SposobRozliczenia.Samotnie, DocType.PIT_2K_Document);
					AddChild(ref iRow, 0, true, DocType.Przelew_Document);
					break;
			}
		}

		/// <summary>
		/// Shared by all four radio buttons and called from the constructor with null arguments,
		/// which neither step reads. Header, check boxes and layout all read Sposob from the newly
		/// checked button.
		/// </summary>
		private void m_radioButton_Click(object sender, EventArgs e)
		{
			SetHeader();
			ClearOpcja();
			DocType type = (DocType)m_comboBox.SelectedItem;
			if (type == DocType.PIT_36_Document || type == DocType.PIT_37_Document)
				AddChildFofPit36and37(type);


		}
		/// <summary>
		/// Options apply only to joint settlement: for individual or single-parent settlement both
		/// boxes are unchecked and disabled, so Opcja returns Null; for joint ones they are enabled
		/// and keep their previous state.
		/// </summary>
		private void ClearOpcja()
		{
			if (Sposob == SposobRozliczenia.Indywidualnie || Sposob == SposobRozliczenia.Samotnie)
			{
				m_CheckPodatnik.Checked = false;
				m_CheckMalzonek.Checked = false;
				m_CheckPodatnik.Enabled = false;
				m_CheckMalzonek.Enabled = false;
			}
			else
			{
			 m_CheckPodatnik.Enabled = true;
			 m_CheckMalzonek.Enabled = true;
			}


		}

		/// <summary>
		/// Labels the combo with the settlement variant; it reads Sposob, so the radio button must
		/// already be checked when this runs.
		/// </summary>
		private void SetHeader()
		{
			switch (Sposob)
			{
				case SposobRozliczenia.Indywidualnie:
					m_labelDocument.Text = "Dokument główny (wariant osobno):";
					break;
				case SposobRozliczenia.ZMalzonkiem1:
					m_labelDocument.Text = "Dokument główny (wariant z małżonkiem, zgodnie z wnioskiem, o którym mowa w art.6 ust.2 ustawy):";
					break;
				case SposobRozliczenia.ZMalzonkiem2:
					m_labelDocument.Text = "Dokument główny (wariant z małżonkiem, zgodnie z wnioskiem, o którym mowa w art.6a ust.2 ustawy):";
					break;
				case SposobRozliczenia.Samotnie:
					m_labelDocument.Text = "Dokument główny (wariant dla osób samotnie wychowujących dziecko):";
					break;
			}
		}

		/// <summary>
		/// Only PIT-36 and PIT-37 show the option check boxes; for other types they are also
		/// unchecked, so Opcja returns Null. The combo, its label and the attachment panel are
		/// anchored to the bottom and move with Height: going from 567 to 508 lifts them 59 pixels,
		/// the 52-pixel check panel plus the 7 pixels between it and the label at 116.
		/// </summary>
		private void EnableCheckPanel(DocType doc)
		{
			switch (doc)
			{
				case DocType.PIT_36_Document:
				case DocType.PIT_37_Document:
					this.Height = 567;
					m_PanelCheck.Enabled = true;
					m_PanelCheck.Visible = true;
					break;
				default:
					this.Height = 508;
					m_PanelCheck.Enabled = false;
					m_PanelCheck.Visible = false;
					m_CheckPodatnik.Checked = false;
					m_CheckMalzonek.Checked = false;
					break;
			}
		}
	}
}

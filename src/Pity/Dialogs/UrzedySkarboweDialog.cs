/*
 * Reads the office list through PageUSField.ReadUSCodes whenever the dialog opens. Each change in
 * the search box rebuilds the list, and the row whose name equals FieldValue is selected again. On
 * OK, the open edit of the field named FieldName is cancelled before the chosen name is stored and
 * the document is revalidated. Document, FieldName and FieldValue must be set before the dialog is
 * shown. A double-click acts like the OK button.
 */
using System;
using System.Windows.Forms;

namespace Pity.Dialogs
{
	/// <summary>
	/// Lista urzędów skarbowych z pliku USCodes.txt, zawężana wpisanym tekstem. Na OK nazwa
	/// wybranego urzędu trafia do pola FieldName dokumentu, a przeliczenie dokumentu przenosi
	/// rachunek urzędu na blankiet przelewu.
	/// </summary>
	public class UrzedySkarboweDialog : BaseDialog
	{
		private Document m_document;
		private string m_fieldName = string.Empty;
		private string m_fieldValue = string.Empty;
		/// <summary>
		/// Each entry is a split line of USCodes.txt: index 0 holds the code and index 1 the name,
		/// when there is one.
		/// </summary>
		private System.Collections.Generic.List<string[]> m_urzedy;

		private Label labelSzukaj;
		private TextBox textBoxSzukaj;
		private ListView listViewUrzedy;
		private ColumnHeader columnKod;
		private ColumnHeader columnNazwa;

		public UrzedySkarboweDialog()
		{
			InitializeComponent();
		}

		#region Properties
		public Document Document
		{
			get { return m_document; }
			set { m_document = value; }
		}

		public string FieldName
		{
			get { return m_fieldName; }
			set { m_fieldName = value; }
		}

		/// <summary>
		/// Bieżąca wartość pola; urząd o tej nazwie jest zaznaczony po otwarciu.
		/// </summary>
		public string FieldValue
		{
			get { return m_fieldValue; }
			set { m_fieldValue = value; }
		}
		#endregion

		#region Metody
		protected override void Open()
		{
			// Read before FillList, which iterates m_urzedy.
			m_urzedy = PageUSField.ReadUSCodes("USCodes.txt");
			FillList();
			base.Open();
		}

		/// <summary>
		/// Urzędy, których kod lub nazwa zawiera wpisany tekst (bez rozróżniania wielkości liter).
		/// </summary>
		private void FillList()
		{
			string text = textBoxSzukaj.Text.Trim().ToLower();

			listViewUrzedy.BeginUpdate();
			listViewUrzedy.Items.Clear();
			foreach (string[] us in m_urzedy)
			{
				string kod = us[0].Trim();
				// A line with no second part is listed with an empty name, so it can only be found
				// by its code.
				string nazwa = us.Length > 1 ? us[1].Trim() : string.Empty;
				if (text.Length == 0 || kod.ToLower().Contains(text) || nazwa.ToLower().Contains(text))
				{
					ListViewItem item = new ListViewItem(new string[] { kod, nazwa });
					listViewUrzedy.Items.Add(item);
					// The comparison ignores case. Each rebuild selects only the row matching
					// m_fieldValue, so a row the user clicked before typing more is no longer
					// selected afterwards.
					if (string.Compare(nazwa, m_fieldValue.Trim(), true) == 0)
					{
						item.Selected = true;
						item.EnsureVisible();
					}
				}
			}
			listViewUrzedy.EndUpdate();
		}

		/// <summary>
		/// Bez wybranego urzędu okno zostaje otwarte.
		/// </summary>
		protected override void Save()
		{
			if (listViewUrzedy.SelectedItems.Count == 0)
			{
				save = false;
				return;
			}

			// SubItems[1] holds the trimmed name. It is stored in the field and also kept in
			// FieldValue for the caller to read.
			m_fieldValue = listViewUrzedy.SelectedItems[0].SubItems[1].Text;
			// Przycisk jest widoczny tylko przy otwartej edycji pola; zamknięta nie zapisze starego tekstu.
			m_document.GetField(m_fieldName).CancelEdit();
			m_document.GetField(m_fieldName).SetValue(m_fieldValue);
			m_document.Validate(null);
		}
		#endregion

		#region Events
		private void textBoxSzukaj_TextChanged(object sender, EventArgs e)
		{
			FillList();
		}

		private void listViewUrzedy_DoubleClick(object sender, EventArgs e)
		{
			buttonOK.PerformClick();
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.labelSzukaj = new System.Windows.Forms.Label();
			this.textBoxSzukaj = new System.Windows.Forms.TextBox();
			this.listViewUrzedy = new System.Windows.Forms.ListView();
			this.columnKod = new System.Windows.Forms.ColumnHeader();
			this.columnNazwa = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSzukaj
			// 
			this.labelSzukaj.AutoSize = true;
			this.labelSzukaj.Location = new System.Drawing.Point(12, 15);
			this.labelSzukaj.Name = "labelSzukaj";
			this.labelSzukaj.Size = new System.Drawing.Size(40, 13);
			this.labelSzukaj.TabIndex = 101;
			this.labelSzukaj.Text = "Szukaj:";
			// 
			// textBoxSzukaj
			// 
			this.textBoxSzukaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSzukaj.Location = new System.Drawing.Point(62, 12);
			this.textBoxSzukaj.Name = "textBoxSzukaj";
			this.textBoxSzukaj.Size = new System.Drawing.Size(418, 20);
			this.textBoxSzukaj.TabIndex = 102;
			this.m_toolTip.SetToolTip(this.textBoxSzukaj, "Miejscowość lub kod urzędu");
			this.textBoxSzukaj.TextChanged += new System.EventHandler(this.textBoxSzukaj_TextChanged);
			// 
			// listViewUrzedy
			// 
			this.listViewUrzedy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewUrzedy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnKod,
			this.columnNazwa});
			this.listViewUrzedy.FullRowSelect = true;
			this.listViewUrzedy.HideSelection = false;
			this.listViewUrzedy.Location = new System.Drawing.Point(12, 40);
			this.listViewUrzedy.MultiSelect = false;
			this.listViewUrzedy.Name = "listViewUrzedy";
			this.listViewUrzedy.Size = new System.Drawing.Size(468, 300);
			this.listViewUrzedy.TabIndex = 103;
			this.listViewUrzedy.UseCompatibleStateImageBehavior = false;
			this.listViewUrzedy.View = System.Windows.Forms.View.Details;
			this.listViewUrzedy.DoubleClick += new System.EventHandler(this.listViewUrzedy_DoubleClick);
			// 
			// columnKod
			// 
			this.columnKod.Text = "Kod";
			this.columnKod.Width = 50;
			// 
			// columnNazwa
			// 
			this.columnNazwa.Text = "Urząd skarbowy";
			this.columnNazwa.Width = 390;
			// 
			// UrzedySkarboweDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 388);
			this.Controls.Add(this.labelSzukaj);
			this.Controls.Add(this.textBoxSzukaj);
			this.Controls.Add(this.listViewUrzedy);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(400, 200);
			this.Name = "UrzedySkarboweDialog";
			this.Text = "Wybierz urząd skarbowy";
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

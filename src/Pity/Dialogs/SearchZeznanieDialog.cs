/*
 * Loads the register of saved sets from Podatnicy.xml when the dialog opens and builds one row of
 * seven display strings for each Zeznanie row. The person column is looked up in the Podatnik
 * table by NIP and PESEL, and the forms column is collected from the ZeznanieDetail rows that
 * belong to the set. Each change in the search box rebuilds the list from these prepared rows. On
 * OK, the selected file must still exist before it is exposed through Path. A double-click acts
 * like the OK button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pity.Datasets;

namespace Pity.Dialogs
{
	/// <summary>
	/// Zapisane zestawy z rejestru (wiersze Zeznanie i ZeznanieDetail pliku Podatnicy.xml),
	/// zawężane wpisanym tekstem. Na OK Path to plik wybranego zestawu.
	/// </summary>
	public class SearchZeznanieDialog : BaseDialog
	{
		/// <summary>
		/// Filled in Open; GetPodatnik and GetFormularze read its other tables, so they must only
		/// run after the read.
		/// </summary>
		private DataSetPodatnik m_dataSet = new DataSetPodatnik();
		/// <summary>
		/// Stays empty until Save accepts a selected row whose file exists.
		/// </summary>
		private string m_path = string.Empty;
		/// <summary>Kolumny listy dla każdego zestawu rejestru, zbudowane raz przy otwarciu.</summary>
		private List<string[]> m_zeznania;

		private Label labelSzukaj;
		private TextBox textBoxSzukaj;
		private ListView listViewZeznania;
		private ColumnHeader columnName;
		private ColumnHeader columnPodatnik;
		private ColumnHeader columnYear;
		private ColumnHeader columnPesel;
		private ColumnHeader columnNip;
		private ColumnHeader columnFormularze;
		private ColumnHeader columnPath;

		public SearchZeznanieDialog()
		{
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// Plik zestawu wybranego na OK.
		/// </summary>
		public string Path
		{
			get { return m_path; }
		}
		#endregion

		#region Metody
		protected override void Open()
		{
			DataSetFile.ReadData(m_dataSet, "Podatnicy.xml");
			m_zeznania = new List<string[]>();
			foreach (DataSetPodatnik.ZeznanieRow row in m_dataSet.Zeznanie.Rows)
			{
				// Column order matters: FillList takes the path from index 6, and Matches skips
				// the last column, so Path must stay last.
				m_zeznania.Add(new string[] {
					Value(row, "Name"),
					GetPodatnik(row),
					Value(row, "Year"),
					Value(row, "Pesel"),
					Value(row, "Nip"),
					GetFormularze(row),
					Value(row, "Path") });
			}
			// Runs after m_zeznania is built, because FillList only reads the prepared rows.
			FillList();
			base.Open();
		}

		/// <summary>
		/// Wiersz zestawu pasuje, gdy wpisany tekst (bez rozróżniania wielkości liter) występuje w
		/// nazwie zestawu, roku, numerze PESEL lub NIP, nazwisku i imieniu osoby albo nazwie
		/// formularza. Pusty tekst pokazuje wszystkie zestawy.
		/// </summary>
		private void FillList()
		{
			// Lowercasing here and in Matches makes the search case-insensitive; after trimming,
			// text made only of spaces shows every set.
			string text = textBoxSzukaj.Text.Trim().ToLower();

			// BeginUpdate and EndUpdate keep the list from redrawing once per added row during
			// each rebuild.
			listViewZeznania.BeginUpdate();
			listViewZeznania.Items.Clear();
			foreach (string[] values in m_zeznania)
			{
				if (Matches(values, text))
				{
					ListViewItem item = new ListViewItem(values);
					// The path is kept in Tag so Save can read it without depending on the column
					// layout.
					item.Tag = values[6];
					listViewZeznania.Items.Add(item);
				}
			}
			listViewZeznania.EndUpdate();
		}

		private static bool Matches(string[] values, string text)
		{
			if (text.Length == 0)
			{
				return true;
			}

			// The path column is not searched.
			for (int i = 0; i < values.Length - 1; i++)
			{
				// Example: "pit" matches a row whose forms column is "PIT-37, PIT-40".
				if (values[i].ToLower().Contains(text))
				{
					return true;
				}
			}
			return false;
		}

		private static string Value(System.Data.DataRow row, string column)
		{
			// Null cells become empty strings, so every column is non-null for ToLower in Matches
			// and for the comparisons in GetPodatnik.
			return row.IsNull(column) ? string.Empty : row[column].ToString();
		}

		/// <summary>
		/// Nazwisko i imię osoby rejestru o tym samym numerze NIP i PESEL co wiersz zestawu.
		/// </summary>
		private string GetPodatnik(DataSetPodatnik.ZeznanieRow zeznanie)
		{
			string nip = Value(zeznanie, "Nip");
			string pesel = Value(zeznanie, "Pesel");
			foreach (DataSetPodatnik.PodatnikRow row in m_dataSet.Podatnik.Rows)
			{
				// Both numbers must match, and the first matching person wins. A set with empty
				// NIP and PESEL matches the first person whose numbers are also empty.
				if (Value(row, "Nip") == nip && Value(row, "Pesel") == pesel)
				{
					// Trim removes the extra space when one of the two parts is empty.
					return String.Format("{0} {1}", Value(row, "Name"), Value(row, "Surname")).Trim();
				}
			}
			return string.Empty;
		}

		private string GetFormularze(DataSetPodatnik.ZeznanieRow zeznanie)
		{
			List<string> names = new List<string>();
			foreach (DataSetPodatnik.ZeznanieDetailRow detail in m_dataSet.ZeznanieDetail.Rows)
			{
				// Details are collected through the relation in table order; a set without details
				// gets an empty string.
				if (detail.ZeznanieRow == zeznanie)
				{
					names.Add(Value(detail, "PitName"));
				}
			}
			return String.Join(", ", names.ToArray());
		}

		/// <summary>
		/// Bez wybranego zestawu okno zostaje otwarte. Zestaw, którego pliku już nie ma, nie jest
		/// otwierany: otwarcie najpierw zamyka bieżący zestaw.
		/// </summary>
		protected override void Save()
		{
			if (listViewZeznania.SelectedItems.Count == 0)
			{
				save = false;
				return;
			}

			string path = (string)listViewZeznania.SelectedItems[0].Tag;
			// The register can list a file that has since been removed. An error message is shown,
			// and save is cleared so Path is not set to that file.
			if (!File.Exists(path))
			{
				CommonComponents.CommonDialogs.MessageBoxError(String.Format("Nie znaleziono pliku zestawu {0}.", path));
				save = false;
				return;
			}

			m_path = path;
		}
		#endregion

		#region Events
		private void textBoxSzukaj_TextChanged(object sender, EventArgs e)
		{
			FillList();
		}

		private void listViewZeznania_DoubleClick(object sender, EventArgs e)
		{
			buttonOK.PerformClick();
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.labelSzukaj = new System.Windows.Forms.Label();
			this.textBoxSzukaj = new System.Windows.Forms.TextBox();
			this.listViewZeznania = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnPodatnik = new System.Windows.Forms.ColumnHeader();
			this.columnYear = new System.Windows.Forms.ColumnHeader();
			this.columnPesel = new System.Windows.Forms.ColumnHeader();
			this.columnNip = new System.Windows.Forms.ColumnHeader();
			this.columnFormularze = new System.Windows.Forms.ColumnHeader();
			this.columnPath = new System.Windows.Forms.ColumnHeader();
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
			this.textBoxSzukaj.Size = new System.Drawing.Size(610, 20);
			this.textBoxSzukaj.TabIndex = 102;
			this.m_toolTip.SetToolTip(this.textBoxSzukaj, "Nazwisko, PESEL, NIP, rok lub nazwa formularza");
			this.textBoxSzukaj.TextChanged += new System.EventHandler(this.textBoxSzukaj_TextChanged);
			// 
			// listViewZeznania
			// 
			this.listViewZeznania.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewZeznania.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnName,
			this.columnPodatnik,
			this.columnYear,
			this.columnPesel,
			this.columnNip,
			this.columnFormularze,
			this.columnPath});
			this.listViewZeznania.FullRowSelect = true;
			this.listViewZeznania.HideSelection = false;
			this.listViewZeznania.Location = new System.Drawing.Point(12, 40);
			this.listViewZeznania.MultiSelect = false;
			this.listViewZeznania.Name = "listViewZeznania";
			this.listViewZeznania.Size = new System.Drawing.Size(660, 300);
			this.listViewZeznania.TabIndex = 103;
			this.listViewZeznania.UseCompatibleStateImageBehavior = false;
			this.listViewZeznania.View = System.Windows.Forms.View.Details;
			this.listViewZeznania.DoubleClick += new System.EventHandler(this.listViewZeznania_DoubleClick);
			// 
			// columnName
			// 
			this.columnName.Text = "Zestaw";
			this.columnName.Width = 160;
			// 
			// columnPodatnik
			// 
			this.columnPodatnik.Text = "Podatnik";
			this.columnPodatnik.Width = 120;
			// 
			// columnYear
			// 
			this.columnYear.Text = "Rok";
			this.columnYear.Width = 45;
			// 
			// columnPesel
			// 
			this.columnPesel.Text = "PESEL";
			this.columnPesel.Width = 85;
			// 
			// columnNip
			// 
			this.columnNip.Text = "NIP";
			this.columnNip.Width = 85;
			// 
			// columnFormularze
			// 
			this.columnFormularze.Text = "Formularze";
			this.columnFormularze.Width = 120;
			// 
			// columnPath
			// 
			this.columnPath.Text = "Plik";
			this.columnPath.Width = 200;
			// 
			// SearchZeznanieDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 388);
			this.Controls.Add(this.labelSzukaj);
			this.Controls.Add(this.textBoxSzukaj);
			this.Controls.Add(this.listViewZeznania);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(400, 200);
			this.Name = "SearchZeznanieDialog";
			this.Text = "Szukaj zestawu";
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

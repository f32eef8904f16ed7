/*
 * Edits one document field that holds the PIT-40 payer data as a single text, with the parts
 * separated by a comma and a space. The constructor flag decides which set of boxes is shown: name
 * and REGON, or surname, first name and birth date. ReadData splits the field text into the
 * visible boxes. UpdatePit trims the boxes, joins them with the same separator and revalidates the
 * document. Document must be set before either method runs, and both methods should get the same
 * field name.
 */
using System;
using System.Windows.Forms;

namespace Pity.Dialogs
{
	/// <summary>
	/// Dane płatnika PIT-40 (poz. 8): dla płatnika niebędącego osobą fizyczną (poz. 7.1) nazwa
	/// pełna i REGON, dla osoby fizycznej nazwisko, pierwsze imię i data urodzenia. Pole zapisuje
	/// je w jednym tekście rozdzielonym przecinkami.
	/// </summary>
	public class Pit40DaneDialog : BaseDialog
	{
		/// <summary>
		/// Used both to split and to join, which keeps ReadData and UpdatePit symmetric.
		/// </summary>
		private const string Separator = ", ";

		private Document m_document;
		private bool m_bOsobaPrawna;

		private Label labelNazwa;
		private TextBox textBoxNazwa;
		private Label labelRegon;
		private TextBox textBoxRegon;
		private Label labelNazwisko;
		private TextBox textBoxNazwisko;
		private Label labelImie;
		private TextBox textBoxImie;
		private Label labelDataUrodzenia;
		private TextBox textBoxDataUrodzenia;

		/// <param name="osobaPrawna">zaznaczona poz. 7.1: płatnik niebędący osobą fizyczną</param>
		public Pit40DaneDialog(bool osobaPrawna)
		{
			InitializeComponent();

			m_bOsobaPrawna = osobaPrawna;
			// Only one set of boxes is visible, because the designer places the two sets at the
			// same positions.
			labelNazwa.Visible = textBoxNazwa.Visible = osobaPrawna;
			labelRegon.Visible = textBoxRegon.Visible = osobaPrawna;
			labelNazwisko.Visible = textBoxNazwisko.Visible = !osobaPrawna;
			labelImie.Visible = textBoxImie.Visible = !osobaPrawna;
			labelDataUrodzenia.Visible = textBoxDataUrodzenia.Visible = !osobaPrawna;
		}

		#region Properties
		public Document Document
		{
			get { return m_document; }
			set { m_document = value; }
		}
		#endregion

		#region Metody
		/// <summary>
		/// Rozkłada tekst pola na pola okna. Ostatnie części to REGON albo imię i data urodzenia;
		/// reszta (z przecinkami) to nazwa albo nazwisko.
		/// </summary>
		public void ReadData(string fieldName)
		{
			string value = m_document.GetField(fieldName).Value.ToString();
			// An empty field leaves every box empty; otherwise Split would return one empty part.
			if (value.Length == 0)
			{
				return;
			}

			string[] parts = value.Split(new string[] { Separator }, StringSplitOptions.None);
			// Trailing parts are taken from the end, so commas inside the leading name survive.
			// Example: "A, B, C" for a natural person gives birth date C, first name B and surname
			// A. For a legal person, "X, Y, Z" gives REGON Z and name "X, Y".
			int rest = parts.Length;

			if (m_bOsobaPrawna)
			{
				// A single part becomes the whole name, and REGON stays empty.
				if (rest > 1)
				{
					textBoxRegon.Text = parts[--rest];
				}
				textBoxNazwa.Text = String.Join(Separator, parts, 0, rest);
			}
			else
			{
				// With only two parts, the second becomes the first name and the birth date stays
				// empty.
				if (rest > 2)
				{
					textBoxDataUrodzenia.Text = parts[--rest];
				}
				if (rest > 1)
				{
					textBoxImie.Text = parts[--rest];
				}
				textBoxNazwisko.Text = String.Join(Separator, parts, 0, rest);
			}
		}

		/// <summary>
		/// Składa dane z okna w tekst pola i przelicza dokument.
		/// </summary>
		public void UpdatePit(string fieldName)
		{
			string[] parts;
			if (m_bOsobaPrawna)
			{
				// Empty boxes still produce separators, so a name alone is stored as "N, ".
				// ReadData splits that back into "N" and an empty REGON.
				parts = new string[] { textBoxNazwa.Text.Trim(), textBoxRegon.Text.Trim() };
			}
			else
			{
				parts = new string[] { textBoxNazwisko.Text.Trim(), textBoxImie.Text.Trim(), textBoxDataUrodzenia.Text.Trim() };
			}

			m_document.GetField(fieldName).SetValue(String.Join(Separator, parts));
			m_document.Validate(null);
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.labelNazwa = new System.Windows.Forms.Label();
			this.textBoxNazwa = new System.Windows.Forms.TextBox();
			this.labelRegon = new System.Windows.Forms.Label();
			this.textBoxRegon = new System.Windows.Forms.TextBox();
			this.labelNazwisko = new System.Windows.Forms.Label();
			this.textBoxNazwisko = new System.Windows.Forms.TextBox();
			this.labelImie = new System.Windows.Forms.Label();
			this.textBoxImie = new System.Windows.Forms.TextBox();
			this.labelDataUrodzenia = new System.Windows.Forms.Label();
			this.textBoxDataUrodzenia = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// labelNazwa
			// 
			this.labelNazwa.AutoSize = true;
			this.labelNazwa.Location = new System.Drawing.Point(12, 18);
			this.labelNazwa.Name = "labelNazwa";
			this.labelNazwa.Size = new System.Drawing.Size(71, 13);
			this.labelNazwa.TabIndex = 101;
			this.labelNazwa.Text = "Nazwa pełna:";
			// 
			// textBoxNazwa
			// 
			this.textBoxNazwa.Location = new System.Drawing.Point(110, 15);
			this.textBoxNazwa.Multiline = true;
			this.textBoxNazwa.Name = "textBoxNazwa";
			this.textBoxNazwa.Size = new System.Drawing.Size(250, 46);
			this.textBoxNazwa.TabIndex = 102;
			// 
			// labelRegon
			// 
			this.labelRegon.AutoSize = true;
			this.labelRegon.Location = new System.Drawing.Point(12, 73);
			this.labelRegon.Name = "labelRegon";
			this.labelRegon.Size = new System.Drawing.Size(47, 13);
			this.labelRegon.TabIndex = 103;
			this.labelRegon.Text = "REGON:";
			// 
			// textBoxRegon
			// 
			this.textBoxRegon.Location = new System.Drawing.Point(110, 70);
			this.textBoxRegon.MaxLength = 14;
			this.textBoxRegon.Name = "textBoxRegon";
			this.textBoxRegon.Size = new System.Drawing.Size(150, 20);
			this.textBoxRegon.TabIndex = 104;
			// 
			// labelNazwisko
			// 
			this.labelNazwisko.AutoSize = true;
			this.labelNazwisko.Location = new System.Drawing.Point(12, 18);
			this.labelNazwisko.Name = "labelNazwisko";
			this.labelNazwisko.Size = new System.Drawing.Size(56, 13);
			this.labelNazwisko.TabIndex = 105;
			this.labelNazwisko.Text = "Nazwisko:";
			// 
			// textBoxNazwisko
			// 
			this.textBoxNazwisko.Location = new System.Drawing.Point(110, 15);
			this.textBoxNazwisko.Name = "textBoxNazwisko";
			this.textBoxNazwisko.Size = new System.Drawing.Size(250, 20);
			this.textBoxNazwisko.TabIndex = 106;
			// 
			// labelImie
			// 
			this.labelImie.AutoSize = true;
			this.labelImie.Location = new System.Drawing.Point(12, 47);
			this.labelImie.Name = "labelImie";
			this.labelImie.Size = new System.Drawing.Size(76, 13);
			this.labelImie.TabIndex = 107;
			this.labelImie.Text = "Pierwsze imię:";
			// 
			// textBoxImie
			// 
			this.textBoxImie.Location = new System.Drawing.Point(110, 44);
			this.textBoxImie.Name = "textBoxImie";
			this.textBoxImie.Size = new System.Drawing.Size(250, 20);
			this.textBoxImie.TabIndex = 108;
			// 
			// labelDataUrodzenia
			// 
			this.labelDataUrodzenia.AutoSize = true;
			this.labelDataUrodzenia.Location = new System.Drawing.Point(12, 76);
			this.labelDataUrodzenia.Name = "labelDataUrodzenia";
			this.labelDataUrodzenia.Size = new System.Drawing.Size(81, 13);
			this.labelDataUrodzenia.TabIndex = 109;
			this.labelDataUrodzenia.Text = "Data urodzenia:";
			// 
			// textBoxDataUrodzenia
			// 
			this.textBoxDataUrodzenia.Location = new System.Drawing.Point(110, 73);
			this.textBoxDataUrodzenia.MaxLength = 10;
			this.textBoxDataUrodzenia.Name = "textBoxDataUrodzenia";
			this.textBoxDataUrodzenia.Size = new System.Drawing.Size(100, 20);
			this.textBoxDataUrodzenia.TabIndex = 110;
			this.m_toolTip.SetToolTip(this.textBoxDataUrodzenia, "dd-mm-rrrr");
			// 
			// Pit40DaneDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 140);
			this.Controls.Add(this.labelNazwa);
			this.Controls.Add(this.textBoxNazwa);
			this.Controls.Add(this.labelRegon);
			this.Controls.Add(this.textBoxRegon);
			this.Controls.Add(this.labelNazwisko);
			this.Controls.Add(this.textBoxNazwisko);
			this.Controls.Add(this.labelImie);
			this.Controls.Add(this.textBoxImie);
			this.Controls.Add(this.labelDataUrodzenia);
			this.Controls.Add(this.textBoxDataUrodzenia);
			this.Name = "Pit40DaneDialog";
			this.Text = "Dane płatnika";
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

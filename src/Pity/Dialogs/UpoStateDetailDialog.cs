using System;
using System.Data;
using System.Windows.Forms;

namespace Pity.Dialogs
{
	/// <summary>
	/// Szczegóły wysłanej e-deklaracji z historii (wiersz tabeli Deklaracje): numer referencyjny,
	/// zestaw, status bramki, data UPO i ścieżki zapisanych plików.
	/// </summary>
	public class UpoStateDetailDialog : BaseDialog
	{
		/// <summary>
		/// Kolumny wiersza i ich opisy, w kolejności wyświetlania.
		/// </summary>
		private static readonly string[,] s_columns = {
			{ "RefId", "Numer referencyjny:" },
			{ "DocTitle", "Nazwa zestawu:" },
			{ "ResultCode", "Kod statusu:" },
			{ "ResultDesc", "Opis statusu:" },
			{ "UpoDate", "Data UPO:" },
			{ "EdecPath", "Plik deklaracji:" },
			{ "UpoPath", "Plik UPO:" } };

		private TextBox[] m_textBoxes;

		public UpoStateDetailDialog()
		{
			InitializeComponent();
		}

		#region Metody
		/// <summary>
		/// Wypełnia okno wartościami wiersza; pusta wartość (np. brak UPO) daje puste pole.
		/// </summary>
		public void SetRow(DataRow row)
		{
			for (int i = 0; i < m_textBoxes.Length; i++)
			{
				object value = row[s_columns[i, 0]];
				if (value is DateTime)
					m_textBoxes[i].Text = ((DateTime)value).ToShortDateString();
				else
					m_textBoxes[i].Text = Convert.ToString(value);
			}
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.SuspendLayout();
			int count = s_columns.GetLength(0);
			m_textBoxes = new TextBox[count];
			for (int i = 0; i < count; i++)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Location = new System.Drawing.Point(12, 18 + i * 28);
				label.Name = "label" + s_columns[i, 0];
				label.Text = s_columns[i, 1];
				this.Controls.Add(label);

				TextBox textBox = new TextBox();
				textBox.Location = new System.Drawing.Point(130, 15 + i * 28);
				textBox.Name = "textBox" + s_columns[i, 0];
				textBox.ReadOnly = true;
				textBox.Size = new System.Drawing.Size(330, 20);
				textBox.TabIndex = i;
				this.Controls.Add(textBox);
				m_textBoxes[i] = textBox;
			}
			this.buttonCancel.Visible = false;
			this.ClientSize = new System.Drawing.Size(475, 18 + count * 28 + 45);
			this.Name = "UpoStateDetailDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Szczegóły e-deklaracji";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

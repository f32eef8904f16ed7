/*
 * Shows the entries from OppSettings in a two-column list and, on OK, writes the Krs of the
 * selected entry into the document field named by UpdateFieldName, then revalidates the document.
 * The caller must set Document and UpdateFieldName and call ReadOppList before showing the dialog.
 * A double-click acts like the OK button.
 */
using System;
using System.Windows.Forms;

namespace Pity.Dialogs
{
	/// <summary>
	/// Lista organizacji pożytku publicznego; wybrana na OK wpisuje swój numer KRS w pole
	/// UpdateFieldName dokumentu.
	/// </summary>
	public class OppDialog : BaseDialog
	{
		private Document m_document;
		private string m_updateFieldName = string.Empty;

		private ListView listViewOpp;
		private ColumnHeader columnOpp;
		private ColumnHeader columnKrs;

		public OppDialog()
		{
			InitializeComponent();
		}

		#region Properties
		public Document Document
		{
			get { return m_document; }
			set { m_document = value; }
		}

		public string UpdateFieldName
		{
			get { return m_updateFieldName; }
			set { m_updateFieldName = value; }
		}
		#endregion

		#region Metody
		/// <summary>
		/// Wczytuje organizacje z ustawień OPP.
		/// </summary>
		public void ReadOppList()
		{
			// Clearing first lets ReadOppList be called again without listing the same entries
			// twice.
			listViewOpp.Items.Clear();
			foreach (OppItem item in OppSettings.GetOpp())
			{
				ListViewItem lvi = new ListViewItem(new string[] { item.Opp, item.Krs });
				// The OppItem is kept in Tag, so Save can read its Krs back from the selected row
				// without going through the settings again.
				lvi.Tag = item;
				listViewOpp.Items.Add(lvi);
			}
		}

		/// <summary>
		/// Bez zaznaczonej organizacji okno zostaje otwarte.
		/// </summary>
		protected override void Save()
		{
			if (listViewOpp.SelectedItems.Count == 0)
			{
				save = false;
				return;
			}

			OppItem item = (OppItem)listViewOpp.SelectedItems[0].Tag;
			m_document.GetField(m_updateFieldName).SetValue(item.Krs);
			// Validate recalculates the document, so values that depend on this field pick up the
			// new number.
			m_document.Validate(null);
		}
		#endregion

		private void listViewOpp_DoubleClick(object sender, EventArgs e)
		{
			buttonOK.PerformClick();
		}

		#region Designer
		private void InitializeComponent()
		{
			this.listViewOpp = new System.Windows.Forms.ListView();
			this.columnOpp = new System.Windows.Forms.ColumnHeader();
			this.columnKrs = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// listViewOpp
			// 
			this.listViewOpp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnOpp,
			this.columnKrs});
			this.listViewOpp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewOpp.FullRowSelect = true;
			this.listViewOpp.HideSelection = false;
			this.listViewOpp.Location = new System.Drawing.Point(0, 0);
			this.listViewOpp.MultiSelect = false;
			this.listViewOpp.Name = "listViewOpp";
			this.listViewOpp.Size = new System.Drawing.Size(492, 314);
			this.listViewOpp.TabIndex = 101;
			this.listViewOpp.UseCompatibleStateImageBehavior = false;
			this.listViewOpp.View = System.Windows.Forms.View.Details;
			this.listViewOpp.DoubleClick += new System.EventHandler(this.listViewOpp_DoubleClick);
			// 
			// columnOpp
			// 
			this.columnOpp.Text = "Organizacja pożytku publicznego";
			this.columnOpp.Width = 380;
			// 
			// columnKrs
			// 
			this.columnKrs.Text = "KRS";
			this.columnKrs.Width = 90;
			// 
			// OppDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 350);
			this.Controls.Add(this.listViewOpp);
			this.Name = "OppDialog";
			this.Text = "Wybierz organizację pożytku publicznego";
			this.Controls.SetChildIndex(this.listViewOpp, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

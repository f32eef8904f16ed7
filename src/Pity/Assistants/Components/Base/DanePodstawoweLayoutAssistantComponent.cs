/*
 * Builds the assistant page for the basic data of the master document: tax year, taxation method,
 * purpose of filing and the tax office. Initialize sets up one table. Create adds the captions,
 * fills Mapa with one entry per field and hands the list to Map for table "1". Most entries are
 * check boxes with their own label text. The year is shown read-only, and the tax office is
 * read-only text filled through a dialog opened by its second edit button.
 */
using System;
using System.Collections.Generic;
using Pity.Assistants.Controls;
using Pity.Assistants.Components;
using Pity.Controls;
using System.Drawing;
using Pity.Assistants.Forms;
using Pity.Dialogs;

namespace Pity.Assistants.Components.Base
{
    /// <summary>
    /// Klasa definiująca komponent Asystenta Dane podstawowe.
    /// </summary>
	public class DanePodstawoweLayoutAssistantComponent : BaseLayoutAssistantComponent
	{		
		protected override void Initialize()
		{			
			base.Initialize();

			// Table "1" has one 320-pixel column and 10 rows, and rows 0 to 9 are all used below.
			this.AddTable("1", new int[] { 320 }, new Point(3, 3), 10);
		}


		public override void Create(Documents documents, Object[] parameters)
		{
			base.Create(documents, parameters);

			this.SetHeader("Dane podstawowe");
			Document master = documents.GetMasterDocument();

			// Captions sit in column 0 only on the first row of each group (0, 1, 7, 9); the rows
			// in between show only a check box in column 1.
			this.AddHeader("1", "Rok podatkowy:", 0, 0);
            this.AddHeader("1", "Sposób opodatkowania:", 0, 1);
            this.AddHeader("1", "Cel złożenia formularza:", 0, 7);
            this.AddHeader("1", "Urząd, do którego adresowane jest zeznanie:", 0, 9);

            this.Mapa = new List<AssistantComponentMap>();
            // Field 5, the tax year, is displayed as read-only text with OnOff set to false.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "5" }, 0, 1, EditControlType.Text, Pity.Controls.ValueType.TString) { OnOff = false, ReadOnly = true });

            // Fields 6.1 to 6.4 are the taxation method options, each a separate check box in rows
            // 1 to 4, labelled by its Text.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "6.1" }, 1, 1, EditControlType.Check) { Text = new string[] { "indywidualnie" } });
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "6.2" }, 2, 1, EditControlType.Check) { Text = new string[] { "wspólnie z małżonkiem, zgodnie z art.6 ust.2 ustawy" } });
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "6.3" }, 3, 1, EditControlType.Check) { Text = new string[] { "wspólnie z małżonkiem, zgodnie z art.6a ust.1 ustawy" } });
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "6.4" }, 4, 1, EditControlType.Check) { Text = new string[] { "w sposób przewidziany dla osób samotnie wych. dzieci" } });

            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "7" }, 5, 1, EditControlType.Check) { Text = new string[] { "w sposób przewidziany w art.29 ust.4 ustawy - podatnik" } });
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "8" }, 6, 1, EditControlType.Check) { Text = new string[] { "w sposób przewidziany w art.29 ust.4 ustawy - małżonek" } });

            // Fields 10.1 and 10.2 give the purpose of filing: a new return or a correction.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "10.1" }, 7, 1, EditControlType.Check) { Text = new string[] { "złożenie zeznania" } });
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "10.2" }, 8, 1, EditControlType.Check) { Text = new string[] { "korekta zeznania" } });

			// e1 describes the second edit button for field 9: its caption, a 100 by 22 size and
			// the handler below. AssistantTableLayoutPanel copies its text and size onto the
			// control when Edit2Map is set.
			Edit2AssistantComponentMap e1 = new Edit2AssistantComponentMap("Wybierz urząd...");
			e1.Size = new Size(100, 22);
			e1.OnClick += new Edit2AssistantComponentMap.Click(edit2Mapa9_OnClick);
            // Field 9 is read-only text, so the office is chosen through the dialog rather than
            // typed.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "9" }, 9, 1, EditControlType.Text, Pity.Controls.ValueType.TString) { Edit2Map = e1, OnOff = true, ReadOnly = true });
					
			this.Map("1", this);
		}

        /// <summary>
        /// Opens the tax office dialog bound to field 9 of the given document. Only PIT-36 and
        /// PIT-37 documents open it; for any other DocType the click does nothing. Before the
        /// dialog is shown modally, it receives the document, the field name and the field's
        /// current value as a string.
        /// </summary>
        private void edit2Mapa9_OnClick(Document doc)
        {
			UrzedySkarboweDialog dialog = new UrzedySkarboweDialog();
			dialog.Document = doc;

			switch (doc.DocType)
			{
				case DocType.PIT_36_Document:
				case DocType.PIT_37_Document:
					dialog.FieldName = "9";
					dialog.FieldValue = doc.GetField("9").Value.ToString();
					dialog.ShowDialog();
					break;
			}
		}
    }
}

/*
 * Builds the assistant page for the 1% tax transfer request. Initialize adds a single table "1",
 * and Create fills it with five labelled rows bound to fields of the master document, then hands
 * the map list to Map. The bound field numbers depend on the master document's type, and other
 * types leave the list empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Pity.Controls;
using Pity.Assistants.Components;
using ValueType = Pity.Controls.ValueType;
 


namespace Pity.Assistants
{
	public class PrzekazaniePodatkuLayoutAssistantComponent : BaseLayoutAssistantComponent
	{
		protected override void Initialize()
		{

			base.Initialize(); // istotn

			// tabela
			AddTable("1", new int[] { 320 }, new Point(3, 3), 5);
		}


		public override void Create(Documents documents, object[] parameters)
		{

			base.Create(documents, parameters);

			SetHeader("Wniosek o przekazanie 1% podatku należnego na rzecz Organizacji Pożytku Publicznego");

			Document masterDoc = documents.GetMasterDocument();

			// nagłówki
			AddHeader("1", "Numer KRS:", 0, 0);
			AddHeader("1", "Wnioskowana kwota:", 0, 1);
			AddHeader("1", "Cel szczegółowy 1%:", 0, 2);
			AddHeader("1", "Wyrażam zgodę na przekazanie OPP moich danych osobowych:", 0, 3);
			AddHeader("1", "Dodatkowe informacje:", 0, 4);

			Mapa = new List<AssistantComponentMap>();

			// mapowania
			switch (masterDoc.DocType)
			{
				case DocType.PIT_36_Document:
					// fieldNo++ passes the current value and then increments, so the five rows
					// bind 301, 302, 303, 304 and 305 in order; PIT-37 does the same from 122 to
					// 126.
					int fieldNo = 301;
					// ReadOnly with OnOff false makes Enabled report false for the KRS row,
					// whatever the field's attribute.
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 0, 1, EditControlType.Text, ValueType.TString) { OnOff=false, ReadOnly=true } );
					// No editor or value type is given, so this row keeps the TNumeric default and
					// the enum's default EditControlType.
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 1, 1) );
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 2, 1, EditControlType.Text, ValueType.TString) );
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 3, 1, EditControlType.Check) { Text= new string[] {""}} );
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 4, 1, EditControlType.Text, ValueType.TString) );

					break;
				case DocType.PIT_37_Document:
					fieldNo = 122;
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 0, 1, EditControlType.Text, ValueType.TString) { OnOff = false, ReadOnly = true });
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 1, 1));
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 2, 1, EditControlType.Text, ValueType.TString));
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 3, 1, EditControlType.Check) { Text = new string[] { "" } });
					Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNo++.ToString() }, 4, 1, EditControlType.Text, ValueType.TString));
				break;
			}



			// Map runs last, after Mapa has been filled for the document type.
			Map("1", this);
		}


	}

}

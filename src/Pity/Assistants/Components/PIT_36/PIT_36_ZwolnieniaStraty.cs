/*
 * Assistant page for taxpayer and spouse values. Initialize lays out table "1", and Create labels
 * its rows and binds cells to fields of the master document through Mapa. Map then applies that
 * list to the table. Row 0 holds the column headers, column 0 the row captions, and columns 1 and
 * 2 the taxpayer and spouse values.
 */
using System;
using System.Collections.Generic;
using Pity.Controls;

namespace Pity.Assistants.Components.PIT_36
{
	public class PIT_36_ZwolnieniaStraty : BaseLayoutAssistantComponent
	{
		#region Metody
		protected override void Initialize()
		{
			base.Initialize();

			// Table "1" must exist before Create adds headers and map entries to it.
			AddTable("1", new int[]{160, 160}, new System.Drawing.Point(3, 3), 6);
		}

		public override void Create(Documents documents, object[] parameters)
		{
			base.Create(documents, parameters);

			SetHeader("Odliczenie dochodu zwolnionego, strat i składek na ubezpieczenia społeczne");

			Document doc = documents.GetMasterDocument();

			// A fresh list on every Create, so a repeated call does not carry over earlier
			// bindings.
			Mapa = new List<AssistantComponentMap>();

			AddHeader("1", "Podatnik", 1, 0, true);
			AddHeader("1", "Małżonek", 2, 0, true);

			AddHeader("1", "Dochód zwolniony od podatku - na podstawie art.21 ust.1 pkt 63a ustawy:", 0, 1);
			// The arguments after the field list are row, then column, matching the caption row
			// given to AddHeader.
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"133"}, 1, 1));
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"134"}, 1, 2));

			AddHeader("1", "Straty z lat ubiegłych:", 0, 2);
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"135"}, 2, 1));
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"136"}, 2, 2));

			AddHeader("1", "    wymienić źródła:", 0, 3);
			// The only text cell: one string field named by its caption, bound in the taxpayer
			// column only.
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"Straty z lat ubiegłych"}, 3, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

			AddHeader("1", "Dodatkowa obniżka - na podst. rozporządzenia Rady Ministrów z dnia 24 stycznia 1995r:", 0, 4);
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"146"}, 4, 1));
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"147"}, 4, 2));

			AddHeader("1", "Dochód zwolniony od podatku - na podst. przepisów wykonawczych do ustawy z dnia 20 października 1994r, o specjalnych strefach ekonomicznych:", 0, 5);
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"151"}, 5, 1));
			Mapa.Add(new AssistantComponentMap(doc, new string[]{"152"}, 5, 2));

			// Called once the list is complete, after every entry has been added.
			Map("1", this);
		}
		#endregion
	}
}

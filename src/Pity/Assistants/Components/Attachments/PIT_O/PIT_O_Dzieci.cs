/*
 * Builds a tabbed assistant that gives every PIT-O attachment five child tabs, each holding a
 * DzieciControl bound to that attachment's document. Create counts the PIT-O documents and creates
 * tabs numbered 1 to 5n. It hands each tab the field-name sets for prefixes E1 to E5 in rotation,
 * so tab i edits slot ((i-1) mod 5)+1 of attachment ceil(i/5). RefreshControls empties the tabs
 * and reruns Create, so the tabs follow the current attachment count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pity.Assistants.Controls;

namespace Pity.Assistants.Components.Attachments.PIT_O
{
	public class PIT_O_Dzieci : BaseTabAssistantComponent
	{
		#region Statics
		private const string inTitle = "Dziecko";
		#endregion

		#region Metody
		public override void Create(Documents documents, object[] parameters)
		{
			base.Create(documents, parameters);
			SetHeader("Informacja o dzieciach");

			int x = documents.GetDocumentTypeCount(DocType.PIT_O_Document);
			// Five child entries per attachment: with 2 attachments ilosc is 10 and tabs 1 to 10
			// are created, and with none the loop body never runs.
			int ilosc = x * 5;

			List<Document> Docmnts = documents.GetDocuments(DocType.PIT_O_Document);

			// i numbers the tabs from 1, while index cycles from 1 to 5 and picks the E-prefix of
			// the slot within the current attachment.
			for (int i = 1, index = 1; i <= ilosc; i++)
			{
				AddTabPage(String.Format("{0} ({1})", inTitle, i));
				string idx = String.Format("E{0}", index);

				DzieciControl control = new DzieciControl();

				control.MainView = this;

				// Taxpayer fields are .1 to .5 plus twelve monthly fields .5.1 to .5.12, so the
				// third tab gets E3.1 through E3.5.12.
				control.FieldsPodatnik = new string[]
					{
						/* Imiê*/ String.Format("{0}.1", idx),
						/* Nazwisko */ String.Format("{0}.2", idx),
						/* Data urodzenia */ String.Format("{0}.3", idx),
						/* Data pocz¹tku 1 miesi¹ca */ String.Format("{0}.4", idx),
						/* Data koñca 12 miesi¹ca */ String.Format("{0}.5", idx),

						/* Za miesi¹ce od 1 do 12 */
						String.Format("{0}.5.1", idx),
						String.Format("{0}.5.2", idx),
						String.Format("{0}.5.3", idx),
						String.Format("{0}.5.4", idx),
						String.Format("{0}.5.5", idx),
						String.Format("{0}.5.6", idx),
						String.Format("{0}.5.7", idx),
						String.Format("{0}.5.8", idx),
						String.Format("{0}.5.9", idx),
						String.Format("{0}.5.10", idx),
						String.Format("{0}.5.11", idx),
						String.Format("{0}.5.12", idx)
					};
				// Spouse fields are .6 plus twelve monthly fields .6.1 to .6.12, under the same
				// prefix.
				control.FieldsMalzonek = new string[]
					{
						String.Format("{0}.6", idx),
						String.Format("{0}.6.1", idx),
						String.Format("{0}.6.2", idx),
						String.Format("{0}.6.3", idx),
						String.Format("{0}.6.4", idx),
						String.Format("{0}.6.5", idx),
						String.Format("{0}.6.6", idx),
						String.Format("{0}.6.7", idx),
						String.Format("{0}.6.8", idx),
						String.Format("{0}.6.9", idx),
						String.Format("{0}.6.10", idx),
						String.Format("{0}.6.11", idx),
						String.Format("{0}.6.12", idx)
					};

				// Tab 7 maps to GetDocumentIndex(5, 7) = ceil(1.4) - 1 = 1, the second attachment;
				// Docmnts must hold at least x documents, or the list indexer throws.
				control.Create(Docmnts[GetDocumentIndex(5, i)]);
				// Tab pages are zero-based, while i starts at 1.
				AddControlToTabPage(i - 1, control);

				++index;

				// After E5 the prefix returns to E1, in step with GetDocumentIndex moving on to
				// the next document.
				if (index == 6)
					index = 1; //reset, licznik wpisów w PIT-O
			}
		}

		public override void RefreshControls()
		{
			ClearTabPages();
			// The tabs are cleared first, because otherwise Create would append a second set;
			// parameters pass as null.
			Create(Documents, null);
		}
		#endregion

		#region Zasoby prywatne
		/// <summary>
		/// Turns a 1-based item number into the 0-based number of the group of size test that holds
		/// it, as ceil(index / test) - 1. With test 5, items 1 to 5 give 0 and items 6 to 10 give
		/// 1. Dividing as double keeps the fraction that integer division would drop before the
		/// ceiling.
		/// </summary>
		private int GetDocumentIndex(int test, int index)
		{
			int result = 0;

			double f = index / (double)test;

			result = (int)Math.Ceiling(f);

			return result - 1;
		}
		#endregion
	}
}

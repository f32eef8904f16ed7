/*
 * Builds the attachments-information page for PIT-37 from three tables on the master document.
 * Table "1" holds text fields for PIT/O, PIT/D, PIT-2K and the residence certificate, plus two
 * check boxes saying whether the taxpayer or the spouse attaches PIT/D. Table "2" holds three
 * check boxes for the return PIT/D was attached to. Table "3" holds one text field for the
 * identifier, name and office where PIT/D was filed. Create fills the shared Mapa list for one
 * table, calls Map for it, then clears the list and repeats for the next.
 */
using System;
using System.Collections.Generic;
using Pity.Assistants.Components;
using Pity.Assistants.Controls;
using Pity.Controls;

namespace Pity.Assistants.Components.PIT_37
{
    /// <summary>
    /// Klasa definiujący komponent Asystenta Informacje i załączniki.
    /// </summary>
    public class PIT_37_InformacjeZalaczniki : BaseLayoutAssistantComponent
    {        
        protected override void Initialize()
        {
            base.Initialize();

            // Table "1" has two 160-pixel columns and 5 rows at (3,3); tables "2" and "3" get
            // column widths and a single row but no position.
            this.AddTable("1", new int[] { 160, 160 }, new System.Drawing.Point(3, 3), 5);
			this.AddTable("2", new int[] { 106, 106, 106 }, 1);
			this.AddTable("3", new int[] { 320 }, 1);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            this.SetHeader("Informacje o załącznikach");           
            Document master = documents.GetMasterDocument();
            this.Mapa = new List<AssistantComponentMap>();

            // Fields 127 to 130 are handed out in order to rows 0 to 3, and the later fields use
            // literal names.
            int identyfikator = 127; //ID pola.

            this.AddHeader("1", "PIT/O:", 0, 0);
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikator++).ToString() }, 0, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            this.AddHeader("1", "PIT/D:", 0, 1);
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikator++).ToString() }, 1, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            this.AddHeader("1", "PIT-2K:", 0, 2);
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikator++).ToString() }, 2, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            this.AddHeader("1", "Certyfikat rezydencji:", 0, 3);
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikator++).ToString() }, 3, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            this.AddHeader("1", "Załącznik PIT/D dołącza do zeznania:", 0, 4);
			// These check boxes use the constructor overload that takes label text, with
			// ValueType.Null as their value type.
			this.Mapa.Add(new AssistantComponentMap(master, new string[] { "131.1" }, 4, 1, new string[] { "Podatnik" }, EditControlType.Check, Pity.Controls.ValueType.Null));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "131.2" }, 4, 2, new string[] { "Małżonek" }, EditControlType.Check, Pity.Controls.ValueType.Null));

			this.Map("1", this);

			//Karta2
			this.Mapa.Clear();
			// Mapa was cleared just before, so only the table "2" entries are in it when Map("2")
			// runs. The check boxes sit in columns 1 to 3 of row 0, next to the caption.
			this.AddHeader("2", "PIT/D został dołączony do:", 0, 0);
			this.Mapa.Add(new AssistantComponentMap(master, new string[] { "132.1" }, 0, 1, new string[] { "PIT-28" }, EditControlType.Check, Pity.Controls.ValueType.Null));
			this.Mapa.Add(new AssistantComponentMap(master, new string[] { "132.2" }, 0, 2, new string[] { "PIT-36" }, EditControlType.Check, Pity.Controls.ValueType.Null));
			this.Mapa.Add(new AssistantComponentMap(master, new string[] { "132.3" }, 0, 3, new string[] { "PIT-37" }, EditControlType.Check, Pity.Controls.ValueType.Null));
			this.Map("2", this);

			//Karta3
			this.Mapa.Clear();
			// Table "3" follows the same pattern: the list is cleared, filled with field 133 and
			// mapped.
			this.AddHeader("3", "Identyfikator podatkowy, nazwisko i imię oraz urząd, do którego został złożony załącznik PIT/D:", 0, 0);
			this.Mapa.Add(new AssistantComponentMap(master, new string[] { "133" }, 0, 1, EditControlType.Text, Pity.Controls.ValueType.TString));
			this.Map("3", this);
        }
    }
}

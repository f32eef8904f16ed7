/*
 * Builds the assistant page for the tax deductions of the PIT/O attachment: one nine-row table
 * whose two data columns hold the taxpayer's and the spouse's values. Initialize creates the table
 * layout. Create writes the row and column captions and binds each cell to a numbered field of the
 * first PIT/O document through AssistantComponentMap entries in Mapa. It then calls Map to build
 * table "1" from that list. Field names mostly run in sequence, but rows 6 and 7 use fixed names
 * out of order.
 */
using System;
using System.Collections.Generic;

namespace Pity.Assistants.Components.Attachments.PIT_O
{
    /// <summary>
    /// Klasa definiująca komponent Asystenta Odliczenia od podatku (PIT/O).
    /// </summary>
    public class PIT_O_OdliczeniaOdPodatku : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {            
            base.Initialize();
            
            // Table "1" gets two 160-pixel columns at (3,3), and its last argument, 9, matches the
            // nine caption rows 0 to 8 written in Create.
            this.AddTable("1", new int[] { 160, 160 }, new System.Drawing.Point(3, 3), 9);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            this.SetHeader("Odliczenia od podatku - PIT/O");
            
            // Header row 0 labels columns 1 and 2, and every map entry below follows this: column
            // 1 for the taxpayer, column 2 for the spouse.
            this.AddHeader("1", "Podatnik:", 1, 0, true);
            this.AddHeader("1", "Małżonek:", 2, 0, true);

            // Binds to the first PIT/O document in the set, so Create needs at least one; indexing
            // an empty result fails.
            Document master = documents.GetDocuments(DocType.PIT_O_Document)[0];
            // Mapa is recreated on each Create, so entries from an earlier call are not mapped
            // again.
            this.Mapa = new List<AssistantComponentMap>();            
            this.AddHeader("1", "Ulga za wyszkolenie uczniów lub z tytułu zatrudnienia pracowników w celu przygotowania zawodowego, przyznana na podstawie decyzji:", 0, 1);
            this.AddHeader("1", "Składki na ubezpieczenia społeczne opłacone przez osobę prowadzącą gospodarstwo domowe z tytułu zawarcia umowy z osobą bezrobotną:", 0, 2);
            this.AddHeader("1", "Liczba dzieci:", 0, 3);
            this.AddHeader("1", "Ulga na dzieci:", 0, 4);
            this.AddHeader("1", "Ulga, o której mowa w art.27g ustawy:", 0, 5);
            this.AddHeader("1", "Inne ulgi:", 0, 6);
            this.AddHeader("1", "   Podać rodzaj:", 0, 7);
            this.AddHeader("1", "Razem odliczenia od podatku:", 0, 8);
            

            // Names are generated upward from 30: rows 1, 2, 4 and 5 take two each and row 3 takes
            // one, so the counter hands out 30 to 38 before row 6.
            int identyfikatorPol = 30;
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 1, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 1, 2));

            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 2, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 2, 2));

            // The number of children has only a taxpayer cell and is edited with a Numeric
            // control.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 3, 1, Pity.Controls.EditControlType.Numeric));
            
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 4, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 4, 2));

            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 5, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 5, 2));

            // Rows 6 and 7 use fixed names: the other-relief amounts are fields 40 and 41, and the
            // description in row 7 is field 39, a text field holding a string.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "40" }, 6, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "41" }, 6, 2));

            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "39" }, 7, 1, Pity.Controls.EditControlType.Text, Pity.Controls.ValueType.TString));
            
            // The counter is reset to 42 because 39 to 41 were assigned by hand above, so the
            // total in row 8 gets fields 42 and 43.
            identyfikatorPol = 42;
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 8, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, 8, 2));
            
            // Map is called last, once Mapa holds every entry for table "1".
            this.Map("1", this);
        }
    }
}

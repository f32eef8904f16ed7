/*
 * Builds the assistant view for deductions from income on the PIT/O attachment: an eleven-row
 * table with a label column and separate taxpayer and spouse value columns. Create labels the
 * rows, fills Mapa with links from grid cells to fields of the first PIT/O document in the set
 * (not the master form), and then binds the table through Map. Mapa is replaced on every call, so
 * each Create starts from an empty mapping.
 */
using System;
using System.Collections.Generic;

namespace Pity.Assistants.Components.Attachments.PIT_O
{
    /// <summary>
    /// Klasa definiująca komponent Asystenta Odliczenia od dochodu (PIT/O).
    /// </summary>
    public class PIT_O_OdliczeniaOdDochodu : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            // Create uses rows 0 to 10.
            this.AddTable("1", new int[] { 160, 160 }, new System.Drawing.Point(3, 3), 11);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            this.SetHeader("Odliczenia od dochodu - PIT/O");

            // AddHeader takes the column before the row, so (1, 0) is the top of the taxpayer
            // column, while the map entries below take the row first.
            this.AddHeader("1", "Podatnik:", 1, 0, true);
            this.AddHeader("1", "Małżonek:", 2, 0, true);

            // Pierwszy PIT/O zestawu; BaseMenu usuwa łącze, gdy nie ma żadnego.
            Document master = documents.GetDocuments(DocType.PIT_O_Document)[0];
            this.Mapa = new List<AssistantComponentMap>();
            this.AddHeader("1", "Darowizny na cele określone w art.26 ust.1 pkt 9 lit.a ustawy:", 0, 1);
            this.AddHeader("1", "Darowizny na cele kultu religijnego (art.26 ust.1 pkt 9 lit.b ustawy):", 0, 2);
            this.AddHeader("1", "Wydatki na cele rehabilitacyjne:", 0, 3);
            this.AddHeader("1", "Darowizny na cele krwiodawstwa:", 0, 4);
            this.AddHeader("1", "Wydatki z tytułu użytkowania sieci Internet:", 0, 5);
            this.AddHeader("1", "Ulga odsetkowa (odsetki od kredytu mieszkaniowego):", 0, 6);
            this.AddHeader("1", "Kwota odliczeń z tytułu wydatków mieszkaniowych:", 0, 7);
            this.AddHeader("1", "Inne odliczenia:", 0, 8);
            this.AddHeader("1", "   Podać rodzaj:", 0, 9);
            this.AddHeader("1", "Razem odliczenia od dochodu:", 0, 10);

            // Fields 11 to 24 follow in row order, taxpayer then spouse: 11/12 ... 23/24.
            int identyfikatorPol = 11;
            // Traced: row 1 gets 11 and 12 and row 7 gets 23 and 24, which leaves identyfikatorPol
            // at 25; field 25 is then written out by hand below.
            for (int wiersz = 1; wiersz <= 7; wiersz++)
            {
                this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, wiersz, 1));
                this.Mapa.Add(new AssistantComponentMap(master, new string[] { (identyfikatorPol++).ToString() }, wiersz, 2));
            }

            // Field 25 is the kind of the other deductions 26/27, shown on the row below them.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "26" }, 8, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "27" }, 8, 2));

            // This is the only entry with a text editor and a string value, and column 2 of row 9
            // stays empty, so field 25 has no spouse counterpart.
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "25" }, 9, 1, Pity.Controls.EditControlType.Text, Pity.Controls.ValueType.TString));

            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "28" }, 10, 1));
            this.Mapa.Add(new AssistantComponentMap(master, new string[] { "29" }, 10, 2));

            // Called only after Mapa is complete; it receives the view itself, so it sees the list
            // built above.
            this.Map("1", this);
        }
    }
}

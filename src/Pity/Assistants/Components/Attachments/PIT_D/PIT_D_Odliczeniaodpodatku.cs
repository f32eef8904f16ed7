/*
 * Builds the PIT/D tax-deductions assistant page as seven layout tables. Initialize declares the
 * tables, and Create labels them and binds cells to fields 47 to 55 of the first PIT/D document.
 * Mapa collects the field bindings for the table being filled and Map applies them, so Mapa is
 * cleared before each new table's bindings are added.
 */
using System.Collections.Generic;

namespace Pity.Assistants.Components.Attachments.PIT_D
{
    public class PIT_D_OdliczeniaOdPodatku : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();
            AddHeightableTable("1", new int[] { 320 }, 1, 40);
            AddTable("2", new int[] { }, 2);
            AddTable("3", new int[] { 320 }, 1);
            AddTable("4", new int[] { }, 2);
            AddTable("5", new int[] { 320 }, 3);
            AddTable("6", new int[] { }, 2);
            AddTable("7", new int[] { 160, 160 }, 3);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            SetHeader("Odliczenia od podatku - PIT/D");

            // Takes the first PIT/D document from the set; every binding below points at it.
            Document pit_d = documents.GetDocuments(DocType.PIT_D_Document)[0];

            Mapa = new List<AssistantComponentMap>();
            AddHeader("1", "Kwota przysługująca odliczenia z tytułu systematycznego gromadzenia w roku podatkowym oszczędności na jednym rachunku oszczędnościowo-kredytowym i w jednym banku prowadzącym kasę mieszkaniową:", 0, 0);
            Mapa.Add(new AssistantComponentMap(pit_d, new string[]{ "47" }, 0, 1));

            Map("1", this);

            AddHeader("2", "Odliczenia, które nie znalazły pokrycia w podatku za lata ubiegłe", 0, 1, true, 9f);
            // Tables 2, 4 and 6 hold only a section title and are never passed to Map; clearing
            // here drops table 1's bindings before table 3's are added.
            Mapa.Clear();

            AddHeader("3", "Kwota odliczenia:", 0, 0);
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "48" }, 0, 1));
            Map("3", this);

            AddHeader("4", "Kwota przypadająca do odliczenia od podatku w roku podatkowym", 0, 1, true, 9f);
            Mapa.Clear();

            AddHeader("5", "Ogółem do odliczenia w roku podatkowym:", 0, 0);
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "49" }, 0, 1));
            AddHeader("5", "Kwota przypadająca do odliczenia od podatku w PIT-28:", 0, 1);
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "50" }, 1, 1));
            AddHeader("5", "Kwota przypadająca do odliczenia od podatku w PIT-36 lub w PIT-37:", 0, 2);
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "51" }, 2, 1));
            Map("5", this);

            AddHeader("6", "Wniosek małżonków (dotyczy małżonków składających odrębne zeznania PIT-36, PIT-37 lub PIT-28, z wyjątkiem małżonków, w stosunku do których orzeczono separację", 0, 1, true, 9f);
            Mapa.Clear();
            AddHeader("7", "Podatnik:", 1, 0, true);
            AddHeader("7", "Małżonek:", 2, 0, true);

            AddHeader("7", "Kwota wydatków mieszkaniowych - do odliczenia od podatku w PIT-28:", 0, 1);
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "52" }, 1, 1));

            AddHeader("7", "Kwota wydatków mieszkaniowych - do odliczenia od podatku w PIT-36 lub w PIT-37:", 0, 2);
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "54" }, 2, 1));
            
            // Fields 52 and 53 share first index 1 with the PIT-28 row, and fields 54 and 55 share
            // index 2 with the PIT-36/PIT-37 row. The second index pairs 52 and 54 with the
            // taxpayer header at position 1, and 53 and 55 with the spouse header at position 2.
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "53" }, 1, 2));
            Mapa.Add(new AssistantComponentMap(pit_d, new string[] { "55" }, 2, 2));
            
            Map("7", this);

        }
    }
}

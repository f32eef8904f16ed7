/*
 * Builds the PIT-37 summary page as four tables whose cells show values read from, or summed over,
 * fields of the master document. Initialize lays out the tables. Create writes the row and column
 * labels and, for each table, fills the shared Mapa list with AssistantComponentMap entries,
 * passes it to Map, then clears it. Each map's last two numbers pair it with a label: a label
 * placed at (0, n) names the map at (n, 1) for the taxpayer or at (n, 2) for the spouse.
 */
using System;
using System.Collections.Generic;

namespace Pity.Assistants.Components.PIT_37
{
    public class PIT_37_Podsumowanie : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            // The last argument equals the number of rows Create fills in each table: rows 0 to 6
            // here, then 5, 1 and 3 rows for tables 2 to 4.
            AddTable("1", new int[] { 160, 160 }, new System.Drawing.Point(3, 3), 7);
            AddTable("2", new int[] { 320 }, 5);
            
            AddTable("3", new int[] { 160, 160 }, 1);
            AddTable("4", new int[] { 320 }, 3);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);
            SetHeader("Podumowanie PIT-37");
            // A new list on every Create, so maps from an earlier call are not carried over.
            Mapa = new List<AssistantComponentMap>();
            //sekcja A
            AddHeader("1", "Podatnik:", 1, 0, true);
            AddHeader("1", "Małżonek:", 2, 0, true);
            AddHeader("1", "Przychód:", 0, 1);
            AddHeader("1", "Koszty uzyskania przychodu:", 0, 2);
            AddHeader("1", "Dochód:", 0, 3);
            AddHeader("1", "Strata:", 0, 4);
            AddHeader("1", "Zaliczka pobrana przez płatnika:", 0, 5);
            AddHeader("1", "Odliczenia od dochodu:", 0, 6);

            Document master = documents.GetMasterDocument();
            // Field numbers run consecutively from this start, and each use post-increments idx.
            // The true call feeds column 1 (taxpayer) and the false call below feeds column 2
            // (spouse). With a start of 50, rows 1, 2, 3 and 5 read fields 50, 51, 52 and 53.
            int idx = PrzychodyAssistantComponent.GetStartIndex(master.DocType, PrzychodyType.Razem, true);

            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 1, 1));
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 2, 1));
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 3, 1));
            
            // The loss row gets no field numbers and consumes no index, so the row after it
            // continues from the next number.
            Mapa.Add(new AssistantComponentMap(master, null, 4, 1));
            
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 5, 1));

            // This row is not a single field: its OnCalculate handler sums fields 91, 93 and 97 to
            // get the value shown.
            AssistantComponentMap mapoodPodatnik = new AssistantComponentMap(master, new string[] { "91", "93", "97" }, 6, 1);
            mapoodPodatnik.OnCalculate += new AssistantComponentMap.Calculate(oodPodatnik_OnCalculate);
            Mapa.Add(mapoodPodatnik);

            idx = PrzychodyAssistantComponent.GetStartIndex(master.DocType, PrzychodyType.Razem, false);

            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 1, 2));
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 2, 2));
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 3, 2));
            
            Mapa.Add(new AssistantComponentMap(master, null, 4, 2));
            
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 5, 2));
            
            AssistantComponentMap mapoodMalzonek = new AssistantComponentMap(master, new string[] { "92", "94", "98" }, 6, 2);
            mapoodMalzonek.OnCalculate += new AssistantComponentMap.Calculate(oodMalzonek_OnCalculate);
            Mapa.Add(mapoodMalzonek);

            Map("1", this);
            // Mapa is reused for every table, so it is emptied after each Map call; otherwise the
            // next call would also receive the previous table's entries.
            Mapa.Clear();
            
            // Section B uses the fixed fields 103 to 107 for rows 0 to 4, all in its single value
            // column.
            idx = 103;
            //sekcja B
            AddHeader("2", "Dochód po odliczeniach:", 0, 0);
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 0, 1));

            AddHeader("2", "Podstawa obliczenia podatku:", 0, 1);
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 1, 1));

            AddHeader("2", "Obliczony podatek:", 0, 2);
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 2, 1));
            
            AddHeader("2", "Doliczenia do podatku:", 0, 3);
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 3, 1));

            AddHeader("2", "Podatek:", 0, 4);
            Mapa.Add(new AssistantComponentMap(master, new string[] { (idx++).ToString() }, 4, 1));

            Map("2", this);
            Mapa.Clear();

            //sekcja C
            AddHeader("3", "Odliczenia od podatku:", 0, 0);

            // These values are sums: fields 108 and 112 for the taxpayer, and 109 and 113 for the
            // spouse.
            AssistantComponentMap oopPodatnik = new AssistantComponentMap(master, new string[] { "108", "112" }, 0, 1);
            oopPodatnik.OnCalculate += new AssistantComponentMap.Calculate(oopPodatnik_OnCalculate);
            Mapa.Add(oopPodatnik);

            AssistantComponentMap oopMalzonek = new AssistantComponentMap(master, new string[] { "109", "113" }, 0, 2);
            oopMalzonek.OnCalculate += new AssistantComponentMap.Calculate(oopMalzonek_OnCalculate);
            Mapa.Add(oopMalzonek);

            Map("3", this);
            Mapa.Clear();

            //sekcja D
            AddHeader("4", "Podatek po odliczeniach:", 0, 0);
            // Section D maps the single fixed fields 114, 120 and 121, with no calculation.
            Mapa.Add(new AssistantComponentMap(master, new string[] { "114" }, 0, 1));

            AddHeader("4", "Podatek do zapłaty:", 0, 1);
            Mapa.Add(new AssistantComponentMap(master, new string[] { "120" }, 1, 1));

            AddHeader("4", "Podatek do zwrotu:", 0, 2);
            Mapa.Add(new AssistantComponentMap(master, new string[] { "121" }, 2, 1));
            Map("4", this);
        }

        private object oopMalzonek_OnCalculate(Document doc)
        {
            double d108 = Convert.ToDouble(doc.GetField("109").Value);
            double d112 = Convert.ToDouble(doc.GetField("113").Value);

            return d108 + d112;
        }

        /// <summary>
        /// Taxpayer counterpart: adds fields 108 and 112.
        /// </summary>
        private object oopPodatnik_OnCalculate(Document doc)
        {
            double d108 = Convert.ToDouble(doc.GetField("108").Value);
            double d112 = Convert.ToDouble(doc.GetField("112").Value);

            return d108 + d112;
        }

        /// <summary>
        /// Spouse counterpart of the taxpayer handler: sums fields 92, 94 and 98.
        /// </summary>
        private object oodMalzonek_OnCalculate(Document doc)
        {
            double d92 = Convert.ToDouble(doc.GetField("92").Value);
            double d94 = Convert.ToDouble(doc.GetField("94").Value);
            double d98 = Convert.ToDouble(doc.GetField("98").Value);

            return d92 + d94 + d98;
        }

        /// <summary>
        /// Sums fields 91, 93 and 97; for example, 100 + 50 + 0 gives 150. Conversion follows the
        /// same rules as the other handlers.
        /// </summary>
        private object oodPodatnik_OnCalculate(Document doc)
        {
            double d91 = Convert.ToDouble(doc.GetField("91").Value);
            double d93 = Convert.ToDouble(doc.GetField("93").Value);
            double d97 = Convert.ToDouble(doc.GetField("97").Value);

            return d91 + d93 + d97;
        }
    }
}

/*
 * Builds a four-table summary of a PIT-36 return whose value cells are bound to fields of the
 * master document. Initialize declares the table shapes. Create writes the row labels and fills
 * the shared Mapa list with cell bindings, hands the list to Map for one table, then clears it
 * before starting the next table. In table 1, most rows take field numbers counted up from a start
 * index, with one column per spouse. Deduction cells are instead computed by OnCalculate handlers
 * that sum several fixed fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Pity.Assistants.Components.PIT_36
{
    public class PIT_36_Podsumowanie : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            // Table 1 has seven rows: the column headings in row 0 and six labelled rows beneath
            // them.
            AddTable("1", new[] { 160, 160 }, new Point(3, 3), 7);
            AddTable("2", new[] { 320 }, 5);
            AddTable("3", new[] { 160, 160 }, 1);
            AddTable("4", new[] { 320 }, 3);
        }

        public override void Create(Documents documents, params object[] parameters)
        {
            base.Create(documents, parameters);
            SetHeader("Podumowanie PIT-36");
            Mapa = new List<AssistantComponentMap>();

            // Header coordinates are column then row: column 0 holds labels, column 1 the taxpayer
            // and column 2 the spouse.
            AddHeader("1", "Podatnik:", 1, 0, true);
            AddHeader("1", "Małżonek:", 2, 0, true);
            AddHeader("1", "Przychód:", 0, 1);
            AddHeader("1", "Koszty uzyskania przychodu:", 0, 2);
            AddHeader("1", "Dochód:", 0, 3);
            AddHeader("1", "Strata:", 0, 4);
            AddHeader("1", "Zaliczka pobrana przez płatnika:", 0, 5);
            AddHeader("1", "Odliczenia od dochodu:", 0, 6);

            Document doc = documents.GetMasterDocument();
            // The taxpayer's first income field number comes from the start index for the combined
            // income type with the flag set to true. The following rows take consecutive numbers.
            int index = PrzychodyAssistantComponent.GetStartIndex(doc.DocType, PrzychodyType.Razem, true);

            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 1, 1));
            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 2, 1));
            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 3, 1));
            // The loss row gets no field list and does not advance index. So if the start index is
            // 100, the rows read fields 100, 101, 102 and then 103 for the withholding row.
            Mapa.Add(new AssistantComponentMap(doc, null, 4, 1));
            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 5, 1));
            // The field list matches the five fields that the handler sums, and the handler's
            // result supplies this cell's value.
            AssistantComponentMap oodPodatnik = new AssistantComponentMap(doc, new[]{"135","137","143","146","151"}, 6, 1);
            oodPodatnik.OnCalculate += oodPodatnik_OnCalculate;
            Mapa.Add(oodPodatnik);

            // The same start-index lookup with the flag set to false gives the spouse's field
            // numbers for column 2.
            index = PrzychodyAssistantComponent.GetStartIndex(doc.DocType, PrzychodyType.Razem, false);

            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 1, 2));
            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 2, 2));
            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 3, 2));
            Mapa.Add(new AssistantComponentMap(doc, null, 4, 2));
            Mapa.Add(new AssistantComponentMap(doc, new[] { (index++).ToString() }, 5, 2));
            AssistantComponentMap oodMalzonek = new AssistantComponentMap(doc, new[] { "136", "138", "144", "147", "152" }, 6, 2);
            oodMalzonek.OnCalculate += oodMalzonek_OnCalculate;
            Mapa.Add(oodMalzonek);

            Map("1", this);
            // Mapa is reused for every table, so it is emptied here so that the next Map call sees
            // only table 2's bindings.
            Mapa.Clear();

            AddHeader("2", "Dochód do opodatkowania:", 0, 0);
            AddHeader("2", "Podstawa obliczenia podatku:", 0, 1);
            AddHeader("2", "Obliczony podatek:", 0, 2);
            AddHeader("2", "Doliczenia do podatku:", 0, 3);
            AddHeader("2", "Podatek:", 0, 4);
            // Table 2 has a single value column, and each of its rows reads one fixed field.
            Mapa.Add(new AssistantComponentMap(doc, new[] { "165" }, 0, 1));
            Mapa.Add(new AssistantComponentMap(doc, new[] { "168" }, 1, 1));
            Mapa.Add(new AssistantComponentMap(doc, new[] { "169" }, 2, 1));
            Mapa.Add(new AssistantComponentMap(doc, new[] { "170" }, 3, 1));
            Mapa.Add(new AssistantComponentMap(doc, new[] { "173" }, 4, 1));
            Map("2", this);
            Mapa.Clear();

            AddHeader("3", "Odliczenia od podatku:", 0, 0);
            // Both spouses share row 0 of table 3, with the taxpayer in column 1 and the spouse in
            // column 2.
            AssistantComponentMap oopPodatnik = new AssistantComponentMap(doc, new[] { "174", "178" }, 0, 1);
            AssistantComponentMap oopMalzonek = new AssistantComponentMap(doc, new[] { "175", "179" }, 0, 2);
            oopPodatnik.OnCalculate += oopPodatnik_OnCalculate;
            oopMalzonek.OnCalculate += oopMalzonek_OnCalculate;
            Mapa.Add(oopPodatnik);
            Mapa.Add(oopMalzonek);
            Map("3", this);
            Mapa.Clear();

            // Headers and bindings are interleaved here, and all three bindings are added before
            // Map is called once.
            AddHeader("4", "Podatek po odliczeniach:", 0, 0);
            Mapa.Add(new AssistantComponentMap(doc, new[] { "183" }, 0, 1));
            AddHeader("4", "Kwota do zapłaty:", 0, 1);
            Mapa.Add(new AssistantComponentMap(doc, new[] { "203" }, 1, 1));
            AddHeader("4", "Nadpłata:", 0, 2);
            Mapa.Add(new AssistantComponentMap(doc, new[] { "204" }, 2, 1));
            Map("4", this);
        }

        private object oodMalzonek_OnCalculate(Document doc)
        {
            double pozycja136 = Convert.ToDouble(doc.GetField("136").Value);
            double pozycja138 = Convert.ToDouble(doc.GetField("138").Value);
            double pozycja144 = Convert.ToDouble(doc.GetField("144").Value);
            double pozycja147 = Convert.ToDouble(doc.GetField("147").Value);
            double pozycja152 = Convert.ToDouble(doc.GetField("152").Value);
            return pozycja136 + pozycja138 + pozycja144 + pozycja147 + pozycja152;
        }

        /// <summary>
        /// Sums the taxpayer's five deduction fields. For example, values 100, 0, 50, 0 and 25 give
        /// 175.
        /// </summary>
        private object oodPodatnik_OnCalculate(Document doc)
        {
            double pozycja135 = Convert.ToDouble(doc.GetField("135").Value);
            double pozycja137 = Convert.ToDouble(doc.GetField("137").Value);
            double pozycja143 = Convert.ToDouble(doc.GetField("143").Value);
            double pozycja146 = Convert.ToDouble(doc.GetField("146").Value);
            double pozycja151 = Convert.ToDouble(doc.GetField("151").Value);
            return pozycja135 + pozycja137 + pozycja143 + pozycja146 + pozycja151;
        }

        /// <summary>
        /// Adds the spouse's two tax-deduction fields, 175 and 179. For example, 30 and 20 give 50.
        /// </summary>
        private object oopMalzonek_OnCalculate(Document doc)
        {
            double pozycja175 = Convert.ToDouble(doc.GetField("175").Value);
            double pozycja179 = Convert.ToDouble(doc.GetField("179").Value);
            return pozycja175 + pozycja179;
        }

        /// <summary>
        /// Adds the taxpayer's two tax-deduction fields, 174 and 178, using the same conversion
        /// rules as the other handlers.
        /// </summary>
        private object oopPodatnik_OnCalculate(Document doc)
        {
            double pozycja174 = Convert.ToDouble(doc.GetField("174").Value);
            double pozycja178 = Convert.ToDouble(doc.GetField("178").Value);
            return pozycja174 + pozycja178;
        }
    }
}

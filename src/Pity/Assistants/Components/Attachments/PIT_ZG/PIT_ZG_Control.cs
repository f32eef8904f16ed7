using System;
using System.Collections.Generic;
using Pity.Controls;

namespace Pity.Assistants.Components.Attachments.PIT_ZG
{
    /// <summary>
    /// Dochody z zagranicy z jednego załącznika PIT/ZG (parametr: indeks załącznika od 0).
    /// PIT-36 przenosi kolumnę dochodów (9, 12, 15, 18, 21, 24) do przychodów ze źródeł, a sumy
    /// 26, 27 i 28 do podstawy, ulgi i limitu odliczenia podatku zapłaconego za granicą.
    /// </summary>
    public class PIT_ZG_Control : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            AddTable("1", new int[] { 320 }, new System.Drawing.Point(3, 3), 1);
            AddTable("2", new int[] { 120, 120, 120 }, 8);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            int index = (int)parameters[0];
            Document doc = documents.GetDocuments(DocType.PIT_ZG_Document)[index];

            SetHeader(String.Format("Dochody z zagranicy - PIT/ZG ({0})", index + 1));

            AddHeader("1", "Państwo uzyskania dochodu:", 0, 0);
            Mapa = new List<AssistantComponentMap>();
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "7" }, 0, 1, EditControlType.Combo, SourceType.Kraje));
            Map("1", this);

            Mapa.Clear();
            AddHeader("2", "Dochód zwolniony od podatku", 1, 0, true);
            AddHeader("2", "Dochód (art.27 ust.9 i 9a ustawy)", 2, 0, true);
            AddHeader("2", "Podatek zapłacony za granicą", 3, 0, true);

            // Rows in the order PIT-36 reads the middle column: 9 → praca, 12 → działalność
            // gospodarcza, 15 → działalność wykonywana osobiście, 18 → najem, 21 → prawa
            // autorskie, 24 → inne źródła.
            AddHeader("2", "Ze stosunku pracy:", 0, 1);
            AddHeader("2", "Z pozarolniczej działalności gospodarczej:", 0, 2);
            AddHeader("2", "Z działalności wykonywanej osobiście:", 0, 3);
            AddHeader("2", "Z najmu lub dzierżawy:", 0, 4);
            AddHeader("2", "Z praw autorskich:", 0, 5);
            AddHeader("2", "Z innych źródeł:", 0, 6);
            AddHeader("2", "Razem:", 0, 7);

            // Fields 8 to 28 run across the three columns, row by row; row 7 holds the totals.
            int field = 8;
            for (int row = 1; row <= 7; row++)
            {
                for (int column = 1; column <= 3; column++)
                {
                    Mapa.Add(new AssistantComponentMap(doc, new string[] { (field++).ToString() }, row, column));
                }
            }

            Map("2", this);
        }
    }
}

/*
 * Shared base for twelve-month tables of the master form. A derived class passes the header text
 * and the first field number, and Create lays out one row per month, with taxpayer fields in
 * column 1 and spouse fields in column 2. The table has 13 rows because row 0 holds the column
 * headers.
 */
using System.Collections.Generic;

namespace Pity.Assistants.Components.PIT_36
{
    /// <summary>
    /// Tabela dwunastu miesięcy: kolumna podatnika od pozycji start, kolumna małżonka 12 pozycji
    /// dalej.
    /// </summary>
    public abstract class PIT_36_MiesiaceComponent : BaseLayoutAssistantComponent
    {
        private readonly string m_header;
        private readonly int m_start;

        protected PIT_36_MiesiaceComponent(string header, int start)
        {
            m_header = header;
            m_start = start;
        }

        private static readonly string[] miesiace = new string[]
            {
                "Styczeń:", "Luty:", "Marzec:", "Kwiecień:", "Maj:", "Czerwiec:",
                "Lipiec:", "Sierpień:", "Wrzesień:", "Październik:", "Listopad:", "Grudzień:"
            };

        protected override void Initialize()
        {
            base.Initialize();

            AddTable("1", new int[] { 160, 160 }, new System.Drawing.Point(3, 3), 13);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            SetHeader(m_header);

            Document doc = documents.GetMasterDocument();
            Mapa = new List<AssistantComponentMap>();

            AddHeader("1", "Podatnik", 1, 0, true);
            AddHeader("1", "Małżonek", 2, 0, true);

            // For example, with start 50, January maps 50 and 62 and December maps 61 and 73; the
            // spouse block begins right after the taxpayer's twelve fields.
            for (int i = 0; i < 12; i++)
            {
                AddHeader("1", miesiace[i], 0, i + 1);
                Mapa.Add(new AssistantComponentMap(doc, new string[] { (m_start + i).ToString() }, i + 1, 1));
                Mapa.Add(new AssistantComponentMap(doc, new string[] { (m_start + 12 + i).ToString() }, i + 1, 2));
            }

            Map("1", this);
        }
    }
}

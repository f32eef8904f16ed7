using System.Collections.Generic;

namespace Pity.Assistants.Components.PIT_36
{
    /// <summary>
    /// Zryczałtowany podatek dochodowy (poz. 229-252): podatnik 229-240, małżonek 241-252.
    /// </summary>
    public class PIT_36_ZryczaltowanyPodatek : BaseLayoutAssistantComponent
    {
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

            SetHeader("Zryczałtowany podatek dochodowy");

            Document doc = documents.GetMasterDocument();
            Mapa = new List<AssistantComponentMap>();

            AddHeader("1", "Podatnik", 1, 0, true);
            AddHeader("1", "Małżonek", 2, 0, true);

            // Miesiące podatnika kolejno od 229, małżonka 12 pól dalej.
            int start = 229;
            for (int i = 0; i < 12; i++)
            {
                AddHeader("1", miesiace[i], 0, i + 1);
                Mapa.Add(new AssistantComponentMap(doc, new string[] { (start + i).ToString() }, i + 1, 1));
                Mapa.Add(new AssistantComponentMap(doc, new string[] { (start + 12 + i).ToString() }, i + 1, 2));
            }

            Map("1", this);
        }
    }
}

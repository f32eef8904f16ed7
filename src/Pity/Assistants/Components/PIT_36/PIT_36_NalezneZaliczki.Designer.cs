using Utility;

namespace Pity.Assistants.Components.PIT_36
{
    public class PIT_36_NalezneZaliczki : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            AddTable("1", new int[] { }, 1);
            AddTable("2", new int[] { 160, 160 }, 13);

            AddTable("3", new int[] { }, 3);
            AddTable("4", new int[] { 160, 160 }, 12);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            SetHeader("Należne zaliczki");

            Document doc = documents.GetMasterDocument();

            AssistantComponentMap mp;
            Mapa = new System.Collections.Generic.List<AssistantComponentMap>();

            AddHeader("1", "Należne zaliczki, o których mowa w art.44 ust.1 ustawy", 0, 0, true, 9f);

            AddHeader("2", "Podatnik\n(Należna zaliczka)", 1, 0, true);
            AddHeader("2", "Małżonek\n(Należna zaliczka)", 2, 0, true);

            int start = 253;

            AddHeader("2", "Styczeń:", 0, 1);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 1, 1);
            Mapa.Add(mp);
            AddHeader("2", "Luty:", 0, 2);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 2, 1);
            Mapa.Add(mp);
            AddHeader("2", "Marzec:", 0, 3);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 3, 1);
            Mapa.Add(mp);
            AddHeader("2", "Kwiecień:", 0, 4);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 4, 1);
            Mapa.Add(mp);
            AddHeader("2", "Maj:", 0, 5);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 5, 1);
            Mapa.Add(mp);
            AddHeader("2", "Czerwiec:", 0, 6);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 6, 1);
            Mapa.Add(mp);
            AddHeader("2", "Lipiec:", 0, 7);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 7, 1);
            Mapa.Add(mp);
            AddHeader("2", "Sierpień:", 0, 8);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 8, 1);
            Mapa.Add(mp);
            AddHeader("2", "Wrzesień:", 0, 9);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 9, 1);
            Mapa.Add(mp);
            AddHeader("2", "Październik:", 0, 10);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 10, 1);
            Mapa.Add(mp);
            AddHeader("2", "Listopad:", 0, 11);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 11, 1);
            Mapa.Add(mp);
            AddHeader("2", "Grudzień", 0, 12);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 12, 1);
            Mapa.Add(mp);

            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 1, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 2, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 3, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 4, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 5, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 6, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 7, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 8, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 9, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 10, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 11, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 12, 2);
            Mapa.Add(mp);

            Map("2", this);

            Mapa.Clear();

            AddHeader("3", "Należne zaliczki, o których mowa w art.44 ust.1a i 7 ustawy", 0, 1, true, 9f);

            AddHeader("4", "Styczeń:", 0, 0);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 0, 1);
            Mapa.Add(mp);
            AddHeader("4", "Luty:", 0, 1);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 1, 1);
            Mapa.Add(mp);
            AddHeader("4", "Marzec:", 0, 2);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 2, 1);
            Mapa.Add(mp);
            AddHeader("4", "Kwiecień:", 0, 3);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 3, 1);
            Mapa.Add(mp);
            AddHeader("4", "Maj:", 0, 4);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 4, 1);
            Mapa.Add(mp);
            AddHeader("4", "Czerwiec:", 0, 5);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 5, 1);
            Mapa.Add(mp);
            AddHeader("4", "Lipiec:", 0, 6);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 6, 1);
            Mapa.Add(mp);
            AddHeader("4", "Sierpień:", 0, 7);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 7, 1);
            Mapa.Add(mp);
            AddHeader("4", "Wrzesień:", 0, 8);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 8, 1);
            Mapa.Add(mp);
            AddHeader("4", "Październik:", 0, 9);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 9, 1);
            Mapa.Add(mp);
            AddHeader("4", "Listopad:", 0, 10);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 10, 1);
            Mapa.Add(mp);
            AddHeader("4", "Grudzień", 0, 11);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 11, 1);
            Mapa.Add(mp);

            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 0, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 1, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 2, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 3, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 4, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 5, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 6, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 7, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 8, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 9, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 10, 2);
            Mapa.Add(mp);
            mp = new AssistantComponentMap(doc, new string[] { (start++).ToString() }, 11, 2);
            Mapa.Add(mp);

            Map("4", this);
        }
    }
}

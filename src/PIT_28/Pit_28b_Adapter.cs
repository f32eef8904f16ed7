using Pity;
using Pity.eDek;

namespace PIT_28
{
    public class Pit_28b_Adapter
    {
        /// <summary>
        /// Builds one PIT-28/B attachment: the person it belongs to (taxpayer or spouse, from the
        /// attachment's own identity fields), the partner company data 7–21 and the amounts 22–48.
        /// </summary>
        public static Zalacznik_PIT28_B GetZalacznik_PIT28_B(Document doc)
        {
            Zalacznik_PIT28_B zalacznik = new Zalacznik_PIT28_B();
            zalacznik.Naglowek = new TNaglowek_PIT28_B();
            zalacznik.Naglowek.KodFormularza = new TNaglowek_PIT28_BKodFormularza();

            Zalacznik_PIT28_BPodmiot1 podmiot = new Zalacznik_PIT28_BPodmiot1();
            podmiot.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej(doc.Podatnik ? "Podatnik" : "Malzonek", doc);
            zalacznik.Podmiot1 = podmiot;

            zalacznik.PozycjeSzczegolowe = new Zalacznik_PIT28_BPozycjeSzczegolowe();
            for (int i = 7; i <= 48; i++)
            {
                AdapterHelper.SetField(doc, zalacznik.PozycjeSzczegolowe, i);
            }

            return zalacznik;
        }
    }
}

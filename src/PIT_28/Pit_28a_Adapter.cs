using Pity;
using Pity.eDek;

namespace PIT_28
{
    public class Pit_28a_Adapter
    {
        /// <summary>
        /// Builds the PIT-28/A attachment: the person it belongs to (taxpayer or spouse, from the
        /// attachment's own identity fields), the business data 6–8 and the amounts 9–21.
        /// </summary>
        public static Zalacznik_PIT28_A GetZalacznik_PIT28_A(Document doc)
        {
            Zalacznik_PIT28_A zalacznik = new Zalacznik_PIT28_A();
            zalacznik.Naglowek = new TNaglowek_PIT28_A();
            zalacznik.Naglowek.KodFormularza = new TNaglowek_PIT28_AKodFormularza();

            Zalacznik_PIT28_APodmiot1 podmiot = new Zalacznik_PIT28_APodmiot1();
            podmiot.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej(doc.Podatnik ? "Podatnik" : "Malzonek", doc);
            zalacznik.Podmiot1 = podmiot;

            zalacznik.PozycjeSzczegolowe = new Zalacznik_PIT28_APozycjeSzczegolowe();
            for (int i = 6; i <= 21; i++)
            {
                AdapterHelper.SetField(doc, zalacznik.PozycjeSzczegolowe, i);
            }

            return zalacznik;
        }
    }
}

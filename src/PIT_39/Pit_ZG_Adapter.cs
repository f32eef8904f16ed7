/*
 * Builds the PIT/ZG attachment from a document: the header gets form variant 3, P_8 gets the
 * country code read from field "7", and fields 34 and 35 are copied by SetField.
 */
using PIT_39;
using Pity.eDek;

namespace PIT_39
{
    public class Pit_ZG_Adapter
    {
        public static Zalacznik_PIT_ZG GetZalacznik_PIT_ZG(Pity.Document doc)
        {
            Zalacznik_PIT_ZG zgInfo = new Zalacznik_PIT_ZG();
            zgInfo.Naglowek = new TNaglowek_PIT_ZG();
            zgInfo.Naglowek.KodFormularza = new TNaglowek_PIT_ZGKodFormularza();
            zgInfo.Naglowek.WariantFormularza = 3;
            zgInfo.PozycjeSzczegolowe = new Zalacznik_PIT_ZGPozycjeSzczegolowe();
            zgInfo.PozycjeSzczegolowe.P_8 = Pity.eDek.PitAdapter.GetCountryCode(doc, "7");
            // Both bounds are inclusive, so the loop runs exactly twice, for 34 and 35.
            for (int pn = 34; pn <= 35; pn++)
                Pity.eDek.AdapterHelper.SetField(doc, zgInfo.PozycjeSzczegolowe, pn);
            return zgInfo;
        }
    }
}

/*
 * Builds a PIT-D attachment from a tax document. It fills the header with form variant 21 and
 * takes the first party's identity and home address from the "Podatnik" data. It fills the second
 * party from the "Malzonek" data only when `doc.Podatnik` is false. It then copies numbered
 * positions into the detail block through `AdapterHelper.SetField`, and includes positions 39–48
 * only when field 39 holds text.
 */
using Pity.eDek;
using Pity;
using PIT_28;
using Zalacznik_PIT_DPozycjeSzczegolowe = PIT_37.Zalacznik_PIT_DPozycjeSzczegolowe;

namespace PIT_28
{
    public class Pit_D_Adapter 
    {
        public static Zalacznik_PIT_D GetZalacznik_PIT_D(Pity.Document doc)
        {
            Zalacznik_PIT_D zalacznik = new Zalacznik_PIT_D();
            zalacznik.Naglowek = new TNaglowek_PIT_D();
            zalacznik.Naglowek.KodFormularza = new TNaglowek_PIT_DKodFormularza();
            zalacznik.Naglowek.WariantFormularza = 21;
            zalacznik.PozycjeSzczegolowe = new Zalacznik_PIT_DPozycjeSzczegolowe();
            Zalacznik_PIT_DPodmiot1 _podmiot = new Zalacznik_PIT_DPodmiot1();
            _podmiot.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            _podmiot.AdresZamieszkania = PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);
            zalacznik.Podmiot1 = _podmiot;

            // The second party is attached only when `Podatnik` is false; otherwise `Podmiot2`
            // stays unset.
            if (!doc.Podatnik)
            {
                Zalacznik_PIT_DPodmiot2 _podmiot2 = new Zalacznik_PIT_DPodmiot2();
                _podmiot2.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej("Malzonek", doc);
                _podmiot2.AdresZamieszkania = PitAdapter.GetOsobaFizycznaAdresZamieszkania("Malzonek", doc);
                zalacznik.Podmiot2 = _podmiot2;
            }
            // Positions 32–38 are copied unconditionally, one `SetField` call per position number.
            for (int i = 32; i <= 38;i++ )
            {
                AdapterHelper.SetField(doc, zalacznik.PozycjeSzczegolowe, i);
            }
            // Field 39 gates the block that follows: an empty or null string skips `P_39` and
            // positions 40–48 entirely.
            string p_39 = doc.GetField("39").Value.ToString();
            if (!string.IsNullOrEmpty(p_39))
            {
                zalacznik.PozycjeSzczegolowe.P_39 = p_39;
                for (int i = 40; i <= 48; i++)
                {
                    AdapterHelper.SetField(doc, zalacznik.PozycjeSzczegolowe, i);
                }
            }

            // Positions 49–57 are copied whether or not field 39 was present.
            for (int i = 49; i <= 57; i++)
            {
                AdapterHelper.SetField(doc, zalacznik.PozycjeSzczegolowe, i);
            }
            

            return zalacznik;
        }
    }
}

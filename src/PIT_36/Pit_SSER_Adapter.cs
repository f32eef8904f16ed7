/*
 * Fills an SSER attachment from one document. The header carries variant 2 and a period taken from
 * the dates in fields 4 and 5. The person block comes from the master document, under the Podatnik
 * or Malzonek field prefix depending on doc.Podatnik. Positions then follow in ascending order.
 * Optional text is copied only when non-empty, and two ranges are copied only as whole blocks.
 */
using Pity;
using Pity.eDek;

namespace PIT_36
{
    public class Pit_SSER_Adapter
    {
        public static Zalacznik_SSER GetZalacznik_PIT_SSER(Document doc)
        {
            Zalacznik_SSER result = new Zalacznik_SSER();

            result.Naglowek = new TNaglowek_SSER();
            result.Naglowek.KodFormularza = new TNaglowek_SSERKodFormularza();
            result.Naglowek.WariantFormularza = 2;
            result.Naglowek.OkresOd = new TNaglowek_SSEROkresOd();
            result.Naglowek.OkresOd.Value = PitAdapter.GetDate(doc.GetField("4").Value.ToString());
            result.Naglowek.OkresDo = new TNaglowek_SSEROkresDo();
            result.Naglowek.OkresDo.Value = PitAdapter.GetDate(doc.GetField("5").Value.ToString());

            result.PozycjeSzczegolowe = new Zalacznik_SSERPozycjeSzczegolowe();

            Zalacznik_SSERPodmiot1 pod1 = new Zalacznik_SSERPodmiot1();
            
            string prefix = "Podatnik";
            if (!doc.Podatnik)
            {
                prefix = "Malzonek";
            }

            // The identity is read from doc.MasterDocument rather than from doc itself, using the
            // prefix chosen above.
            TIdentyfikatorOsobyFizycznej ofiz = PitAdapter.GetIdentyfikatorOsobyFizycznej(prefix, doc.MasterDocument);
            pod1.Item = ofiz;
            result.Podmiot1 = pod1;

            result.PozycjeSzczegolowe.P_6a = 1;
            result.PozycjeSzczegolowe.P_7 = doc.GetField("7").Value.ToString();

            // Position 7 is always copied, but P_8 is set only when field 8 has text.
            string _P_8 = doc.GetField("8").Value.ToString();

            if (!string.IsNullOrEmpty(_P_8))
            {
                result.PozycjeSzczegolowe.P_8 = _P_8;
            }

            result.PozycjeSzczegolowe.P_9 = PitAdapter.GetDate(doc.GetField("9").Value.ToString());
            result.PozycjeSzczegolowe.P_10 = PitAdapter.GetDate(doc.GetField("10").Value.ToString());
            result.PozycjeSzczegolowe.P_11 = PitAdapter.GetDate(doc.GetField("11").Value.ToString());

            // If both 12.1 and 12.2 are ticked, the second assignment wins and P_12 is 2; with
            // neither ticked, P_12 keeps its default.
            if ((bool)doc.GetField("12.1").Value)
            {
                result.PozycjeSzczegolowe.P_12 = 1;
            }

            if ((bool)doc.GetField("12.2").Value)
            {
                result.PozycjeSzczegolowe.P_12 = 2;
            }

            for (int i = 13; i <= 17; i++)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }

            // P_18A and positions 18 to 20 are written only when the Inne field has text; when it
            // is empty, all four are left unset.
            _P_8 = doc.GetField("Inne").Value.ToString();
            if (!string.IsNullOrEmpty(_P_8))
            {
                result.PozycjeSzczegolowe.P_18A = _P_8;

                for (int i = 18; i <= 20; i++)
                {
                    AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
                }
            }
            
            for (int i = 21; i <= 77; i++)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }
            
            // 78 to 82 and 83 to 87 are copied as blocks of five. Each block is copied only when
            // IsAllEntered accepts its whole range, so a partly filled block is dropped as a
            // whole.
            if (doc.IsAllEntered(78, 82))
            {
                for (int i = 78; i <= 82; i++)
                {
                    AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
                }
            }

            if (doc.IsAllEntered(83, 87))
            {
                for (int i = 83; i <= 87; i++)
                {
                    AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
                }
            }
            
            return result;
        }

    }
}

/*
 * Builds a Zalacznik_PIT2K record from the values held in a Pity.Document. The header gets a new
 * form code and variant 5. Podmiot1 is always filled from the "Podatnik" identity and address.
 * Podmiot2 is filled from the "Malzonek" data only when doc.Podatnik is false. The detailed items
 * are then copied one by one from document fields "31.1" through "37".
 */
using System;
using System.Web;

namespace PIT_28
{
    public class Pit_2K_Adapter
    {

        /// <summary>
        /// Metoda z I. pkt. sekcji instruckji obsługi programu eDeklaracje
        /// </summary>
        public static Zalacznik_PIT2K GetZalacznik_PIT_2K(Pity.Document doc)
        {

            Zalacznik_PIT2K record = new Zalacznik_PIT2K();
            /* informacja o zalaczniku */
            record.Naglowek = new TNaglowek_PIT2K();
            record.Naglowek.KodFormularza = new TNaglowek_PIT2KKodFormularza();
			record.Naglowek.WariantFormularza = 5;
			/* podatnik */
			/* skladajacy */
            record.PozycjeSzczegolowe = new Zalacznik_PIT2KPozycjeSzczegolowe();
            Zalacznik_PIT2KPodmiot1 podmiot1 = new Zalacznik_PIT2KPodmiot1();

			podmiot1.OsobaFizyczna = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
			podmiot1.AdresZamieszkania = Pity.eDek.PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);

            /* malzonek */
			record.Podmiot1 = podmiot1;
			// When doc.Podatnik is true, Podmiot2 is never assigned.
			if (!doc.Podatnik)
			{
				Zalacznik_PIT2KPodmiot2 podmiot2 = new Zalacznik_PIT2KPodmiot2();
				podmiot2.OsobaFizyczna = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej("Malzonek", doc);
				podmiot2.AdresZamieszkania = Pity.eDek.PitAdapter.GetOsobaFizycznaAdresZamieszkania("Malzonek", doc);
				record.Podmiot2 = podmiot2;
			}
			/* pozycje szczegolowe */

			/* wybor */
			if ((bool)doc.GetField("31.1").Value)
				record.PozycjeSzczegolowe.P_31 = 1;
			// The four checkboxes are tested in order, so the last checked one wins. If 31.2 and
			// 31.4 are both true, P_31 ends as 4. If none is checked, P_31 keeps its default. Each
			// (bool) cast needs Value to hold a boxed bool, or it throws InvalidCastException.
			if ((bool)doc.GetField("31.2").Value)
					record.PozycjeSzczegolowe.P_31 = 2;
			if ((bool)doc.GetField("31.3").Value)
				record.PozycjeSzczegolowe.P_31 = 3;
			if ((bool)doc.GetField("31.4").Value)
				record.PozycjeSzczegolowe.P_31 = 4;
			// Convert.ToDecimal turns a null Value into 0.
			record.PozycjeSzczegolowe.P_32 = Convert.ToDecimal(doc.GetField("32").Value);
			record.PozycjeSzczegolowe.P_33 = Convert.ToDecimal(doc.GetField("33").Value);

			string str;
			str = doc.GetField("34").Value.ToString();
			// P_34 and P_35 are only assigned when non-empty, while P_36 below is always assigned,
			// even with an empty string.
			if (!string.IsNullOrEmpty(str))
				record.PozycjeSzczegolowe.P_34 = str;

			str = doc.GetField("35").Value.ToString();
			if (!string.IsNullOrEmpty(str))
				record.PozycjeSzczegolowe.P_35 = str;

			str = doc.GetField("36").Value.ToString();
			record.PozycjeSzczegolowe.P_36 = str;

			record.PozycjeSzczegolowe.P_37 = Convert.ToDecimal(doc.GetField("37").Value);

            return record;

        }

    }
}

/*
 * Maps one document onto a PIT/M attachment. It writes header variant 4, then the person block
 * from fields 1 and 3 to 6, then positions 7 to 31 through AdapterHelper.SetField. Position 29 is
 * chosen from two checkboxes instead of being copied.
 */
using System;
using Pity;
using Pity.eDek;

namespace PIT_36
{
    public class Pit_M_Adapter
    {
        public static Zalacznik_PIT_M GetZalacznik_PIT_M(Document doc)
        {
            Zalacznik_PIT_M result = new Zalacznik_PIT_M();

            result.Naglowek = new TNaglowek_PIT_M();
            result.Naglowek.KodFormularza = new TNaglowek_PIT_MKodFormularza();
            result.Naglowek.WariantFormularza = 4;

            result.PozycjeSzczegolowe = new Zalacznik_PIT_MPozycjeSzczegolowe();
            Zalacznik_PIT_MPodmiot1 podmiot1 = new Zalacznik_PIT_MPodmiot1();
            // Hyphens are stripped from the NIP, so "123-456-78-90" becomes "1234567890". Field 4
            // feeds the first name and field 3 the surname.
            podmiot1.NIP = doc.GetField("1").Value.ToString().Replace("-", "");
            podmiot1.ImiePierwsze = doc.GetField("4").Value.ToString();
            podmiot1.Nazwisko = doc.GetField("3").Value.ToString();
            podmiot1.DataUrodzenia = PitAdapter.GetDate(doc.GetField("5").Value.ToString());
            podmiot1.PESEL = doc.GetField("6").Value.ToString();

            result.Podmiot1 = podmiot1;

            for (int i = 7; i <= 28; i++)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }

            // Both checkbox values are cast to bool, so each must hold a boolean. If both are
            // ticked, the later check wins and P_29 is 2; if neither is ticked, P_29 keeps its
            // default.
            if ((bool)doc.GetField("29.1").Value)
            {
                result.PozycjeSzczegolowe.P_29 = 1;
            }

            if ((bool)doc.GetField("29.2").Value)
            {
                result.PozycjeSzczegolowe.P_29 = 2;
            }

            for (int i = 30; i <= 31; i++)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }

            return result;
        }

    }
}

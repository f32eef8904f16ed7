/*
 * Converts a Pity document into a Zalacznik_ORDZU structure: a header with a new form-code object
 * and variant 2, plus a single detail position P_13 whose value is the text of the document's
 * field "13".
 */
using PIT_40;

namespace PIT_39
{
    public class Ordzu_Adapter
    {
        public Ordzu_Adapter()
        {
        }

        public static Zalacznik_ORDZU GetZalacznik_ORDZU(Pity.Document doc)
        {
            Zalacznik_ORDZU zalacznik = new Zalacznik_ORDZU();
            zalacznik.Naglowek = new TNaglowek_ORDZU();
            zalacznik.Naglowek.KodFormularza = new TNaglowek_ORDZUKodFormularza();
            zalacznik.Naglowek.WariantFormularza = 2;
            zalacznik.PozycjeSzczegolowe = new Zalacznik_ORDZUPozycjeSzczegolowe();
            zalacznik.PozycjeSzczegolowe.P_13 = new Zalacznik_ORDZUPozycjeSzczegoloweP_13();
            zalacznik.PozycjeSzczegolowe.P_13.Value = doc.GetField("13").Value.ToString();
            return zalacznik;
        }
    }
}

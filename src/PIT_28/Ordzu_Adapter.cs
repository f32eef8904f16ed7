/*
 * Builds an ORDZU attachment from a Document by creating its header with form variant 2 and
 * copying field "13" of the document into position P_13 as text.
 */
using System.Windows.Forms;
using Pity;
using PIT_40;

namespace PIT_28
{
    public class Ordzu_Adapter
    {
        public static Zalacznik_ORDZU GetZalacznik_ORDZU(Document doc)
        {
            Zalacznik_ORDZU zalacznik = new Zalacznik_ORDZU();
            zalacznik.Naglowek = new TNaglowek_ORDZU();
            zalacznik.Naglowek.KodFormularza = new TNaglowek_ORDZUKodFormularza();
            zalacznik.Naglowek.WariantFormularza = 2;

            zalacznik.PozycjeSzczegolowe = new Zalacznik_ORDZUPozycjeSzczegolowe();
            zalacznik.PozycjeSzczegolowe.P_13 = new Zalacznik_ORDZUPozycjeSzczegoloweP_13();
            // The field's Value is turned into a string, so a null Value throws here instead of
            // leaving P_13 empty.
            zalacznik.PozycjeSzczegolowe.P_13.Value = doc.GetField("13").Value.ToString();

            return zalacznik;
        }

    }
}

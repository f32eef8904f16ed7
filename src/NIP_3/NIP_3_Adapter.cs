/*
 * Fills a ZgloszenieNIP object from fields of the given Pity.Document, header first and then the
 * natural-person block of Podmiot1, and returns the bytes that the inherited GetBuffer produces
 * from that object and its type. Boolean fields are read by casting the field's Value to bool, so
 * each of those fields must hold a boxed bool.
 */
using System.Xml.Serialization;

namespace NIP_3
{
    public class NIP_3_Adapter : Pity.eDek.PitAdapter
    {
        public override byte[] SerializeDocument( Pity.Document doc, int docCount )
        {
			ZgloszenieNIP zgloszenieNIP = new ZgloszenieNIP();

			//NAGLOWEK//////////////////////////////////////////////////////////////////////////
			zgloszenieNIP.Naglowek = new TNaglowek();

			zgloszenieNIP.Naglowek.KodFormularza = new TNaglowekKodFormularza();

			zgloszenieNIP.Naglowek.Data = GetDate( doc.GetField( "64" ).Value.ToString() );
			zgloszenieNIP.Naglowek.KodUrzedu = GetUsCode(doc, "5");
			
			// PoprzedniNaczelnikUS and the Specified flag are set only when field 6.2 is true;
			// otherwise both stay at their defaults.
			if( (bool) doc.GetField( "6.2" ).Value == true)
			{
				zgloszenieNIP.Naglowek.ZmianaWlasciwosci = TWyborT.T;
				zgloszenieNIP.Naglowek.ZmianaWlasciwosciSpecified = true;
				zgloszenieNIP.Naglowek.PoprzedniNaczelnikUS = GetUsCode( doc, "7" );
			}

			zgloszenieNIP.Naglowek.WariantFormularza = 5;
			////////////////////////////////////////////////////////////////////////////


			//PODMIOT_1//////////////////////////////////////////////////////////////////
			zgloszenieNIP.Podmiot1 = new ZgloszenieNIPPodmiot1();

			zgloszenieNIP.Podmiot1.OsobaFizyczna = new ZgloszenieNIPPodmiot1OsobaFizyczna();

			zgloszenieNIP.Podmiot1.OsobaFizyczna.Nazwisko = new TOsobaFizNazwisko();
			zgloszenieNIP.Podmiot1.OsobaFizyczna.Nazwisko.Value = doc.GetField( "9" ).Value.ToString();

			// The mapping is inverted: a true 21.8 writes N, and anything else writes T.
			if ((bool)doc.GetField("21.8").Value == true)
			{
				zgloszenieNIP.Podmiot1.OsobaFizyczna.Nazwisko.zmiana = TWyborT_N.N;
			}
			else
			{
				zgloszenieNIP.Podmiot1.OsobaFizyczna.Nazwisko.zmiana = TWyborT_N.T;
			}

			// If both 16.1 and 16.2 are true, the later assignment wins and Plec ends as M; if
			// neither is true, Plec keeps its default value.
			if((bool) doc.GetField( "16.1" ).Value == true)
			{
				zgloszenieNIP.Podmiot1.OsobaFizyczna.Plec = TOsobaFizPlec.K;
			}
			if((bool) doc.GetField( "16.2" ).Value == true)
			{
				zgloszenieNIP.Podmiot1.OsobaFizyczna.Plec = TOsobaFizPlec.M;
			}

			zgloszenieNIP.Podmiot1.OsobaFizyczna.DokumentTozsamosci = new TOsobaFizDokumentTozsamosci();
			zgloszenieNIP.Podmiot1.OsobaFizyczna.DokumentTozsamosci.RodzajDokumentuTozsamosci = TRodzajDokToz.DOW;
			zgloszenieNIP.Podmiot1.OsobaFizyczna.DokumentTozsamosci.NrDokumentuTozsamosci = "sample999";
			////////////////////////////////////////////////////////////////////

			return GetBuffer(zgloszenieNIP, typeof(ZgloszenieNIP));
        }
    } 
}

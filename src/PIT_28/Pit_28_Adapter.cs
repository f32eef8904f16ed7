/*
 * Builds a PIT-28 e-declaration (Deklaracja) from an in-app Document and serializes it to bytes
 * with PitAdapter.GetBuffer. Header, taxpayer and detailed positions are filled from numbered
 * document boxes. Both SerializeDocument overloads run the same mapping, and the one taking kwota
 * also adds authorization data built from that amount. Most schema positions are copied in bulk
 * from the box numbered one lower by AdapterHelper.SetField. Choice elements, tick-box groups and
 * optional elements with Specified flags are set by hand, and attachments from child documents are
 * added only when docCount exceeds 1.
 */
using System;
using System.Collections.Generic;
using Pity;
using Pity.eDek;
using Pity.Dialogs;
using PIT_28;

namespace PIT_28
{
    /// <summary>
    /// Holds no fields, and each overload builds a fresh Deklaracja per call, so nothing carries
    /// over between calls.
    /// </summary>
    class Pit_28_Adapter : PitAdapter
    {
        /// <summary>
        /// Serializes without DaneAutoryzujace. docCount gates the attachments: at 1 or less, child
        /// documents are ignored even if they exist.
        /// </summary>
        public override byte[] SerializeDocument(Document doc, int docCount)
        {
            Deklaracja dek = new Deklaracja();
            dek.Naglowek = new TNaglowek();
            dek.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            dek.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
            // The filing purpose starts at 1 and becomes 2 when the document is a correction, so
            // only one of the two values reaches the header.
            dek.Naglowek.CelZlozenia.Value = (int)1;
            if (doc.IsKorekta())
                dek.Naglowek.CelZlozenia.Value = (int)2; //korekta
            // The tax office code comes from box 5 and the tax year from box 4, while the form
            // variant is fixed at 15 whatever the document holds.
            dek.Naglowek.KodUrzedu = GetUsCode(doc, "5");
            dek.Naglowek.Rok = doc.GetField("4").Value.ToString();
            dek.Naglowek.WariantFormularza = 15;

            DeklaracjaPodmiot1 podmiot1 = new DeklaracjaPodmiot1();
            dek.Podmiot1 = podmiot1;
            
            // The identifier and the residence address are both read from the "Podatnik" section
            // of the document by shared PitAdapter helpers.
            dek.Podmiot1.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            dek.Podmiot1.AdresZamieszkania = PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);

            dek.PozycjeSzczegolowe = new PozycjeSzczegolowe();
            
            // Positions 21–106 are copied from boxes 20–105: the document numbers its boxes one
            // lower than the schema. 107–109 need special handling, so the loop stops at 106.
            for(int i = 21; i <= 106; i++)
                AdapterHelper.SetField(doc, dek.PozycjeSzczegolowe, i, -1);

            // P_UDZ is always 100 and is not read from any box.
            dek.PozycjeSzczegolowe.P_UDZ = 100;

            // Box 106 feeds P_107, and P_108 is taken from box 107 only when box 106 holds text,
            // so an amount without a box 106 entry is dropped. Convert.ToDecimal turns a null
            // value into 0 and throws on text that is not a number.
            string num107 = doc.GetField("106").Value.ToString();
            if (!String.IsNullOrEmpty(num107) )
            {
                dek.PozycjeSzczegolowe.P_107 = num107;
                dek.PozycjeSzczegolowe.P_107Specified = true;
                dek.PozycjeSzczegolowe.P_108  = Convert.ToDecimal(doc.GetField("107").Value);
                dek.PozycjeSzczegolowe.P_108Specified = true;
            }
            // Each ticked box overwrites P_109 in turn, so the last ticked one wins: ticking 108.1
            // and 108.3 yields 3. With none ticked, P_109 keeps whatever value it had after
            // construction.
            if ((bool)doc.GetField("108.1").Value)
                dek.PozycjeSzczegolowe.P_109 = 1; 
            if ((bool)doc.GetField("108.2").Value)
                dek.PozycjeSzczegolowe.P_109  = 2;
            if ((bool)doc.GetField("108.3").Value)
                dek.PozycjeSzczegolowe.P_109 = 3;

            // Positions 110–125 are copied with the same one-lower box offset as the first loop.
            for (int i = 110; i <= 125; i++)
            {
                AdapterHelper.SetField(doc, dek.PozycjeSzczegolowe, i, -1);
            }

            // P_111 and P_112 share one choice element, and ItemElementName decides which element
            // name Item is written under. Example: box 110 = 250 and box 111 = 0 write 250 as
            // P_111. If both are positive, the P_112 branch runs second and wins. If neither is
            // positive, Item is left unset.
            decimal tmp111 = Convert.ToDecimal(doc.GetField("110").Value);
            decimal tmp112 = Convert.ToDecimal(doc.GetField("111").Value);
            if (tmp111 > 0)
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_111;
                dek.PozycjeSzczegolowe.Item = tmp111;
            }
            if( tmp112 > 0 )
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_112;
                dek.PozycjeSzczegolowe.Item = tmp112;
            }
            
            // Box 125 becomes P_126 with every space removed, so "12 3456 7890" becomes
            // "1234567890". The amount from box 126 goes into P_127 only when box 125 is
            // non-empty.
            string konto = doc.GetField("125").Value.ToString();
            if( !String.IsNullOrEmpty(konto) )
            {
                dek.PozycjeSzczegolowe.P_126 = konto.Replace(" ", "");
                dek.PozycjeSzczegolowe.P_127 = Convert.ToDecimal(doc.GetField("126").Value);
                dek.PozycjeSzczegolowe.P_127Specified = true;
            }

            // Box 127 is copied to P_128 as it stands, without the space stripping applied to box
            // 125.
            konto = doc.GetField("127").Value.ToString();
            if (!String.IsNullOrEmpty(konto))
            {
                dek.PozycjeSzczegolowe.P_128 = konto;
            }

            // P_129 is written as 1 only when box 128 is ticked. Otherwise P_129Specified is not
            // touched here.
            if( (bool)doc.GetField("128").Value )
            {
                dek.PozycjeSzczegolowe.P_129 = 1;
                dek.PozycjeSzczegolowe.P_129Specified = true;
            }

            konto = doc.GetField("129").Value.ToString();
            if (!String.IsNullOrEmpty(konto))
            {
                dek.PozycjeSzczegolowe.P_130 = konto;
            }

            // Any positive value for 131 is collapsed to 1, while 132–135 pass their raw value
            // through. Convert.ToSByte throws for values above 127 or below -128. Zero or a
            // negative value leaves the element out.
            sbyte diff = Convert.ToSByte(doc.GetField("130").Value);
            if (diff > 0)
            {
                diff = 1;
                dek.PozycjeSzczegolowe.P_131 = diff;
                dek.PozycjeSzczegolowe.P_131Specified = true;
            }

            // Example: box 131 = 5 gives P_132 = 5, whereas the same 5 in box 130 gives P_131 = 1.
            diff = Convert.ToSByte(doc.GetField("131").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_132 = diff;
                dek.PozycjeSzczegolowe.P_132Specified = true;
            }

            diff = Convert.ToSByte(doc.GetField("132").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_133 = diff;
                dek.PozycjeSzczegolowe.P_133Specified = true;
            }

            diff = Convert.ToSByte(doc.GetField("133").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_134 = diff;
                dek.PozycjeSzczegolowe.P_134Specified = true;
            }

            diff = Convert.ToSByte(doc.GetField("134").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_135 = diff;
                dek.PozycjeSzczegolowe.P_135Specified = true;
            }

            // Same last-ticked-wins rule as for 109. No ticked box leaves P_138 and P_139 out.
            if ((bool)doc.GetField("135.1").Value)
                dek.PozycjeSzczegolowe.P_138 = 1; 
            if ((bool)doc.GetField("135.2").Value)
                dek.PozycjeSzczegolowe.P_138  = 2;  
            dek.PozycjeSzczegolowe.P_138Specified = dek.PozycjeSzczegolowe.P_138 > 0;

            // This group has three boxes: ticking 136.2 and 136.3 gives P_139 = 3 with
            // P_139Specified true.
            if ((bool)doc.GetField("136.1").Value)
                dek.PozycjeSzczegolowe.P_139 = 1; 
            if ((bool)doc.GetField("136.2").Value)
                dek.PozycjeSzczegolowe.P_139  = 2;
            if ((bool)doc.GetField("136.3").Value)
                dek.PozycjeSzczegolowe.P_139 = 3;
            dek.PozycjeSzczegolowe.P_139Specified = dek.PozycjeSzczegolowe.P_139 > 0;

            // P_140 is written only when box 137 is non-empty, whereas P_141 is always assigned
            // from box 138, even when that is an empty string.
            if (!String.IsNullOrEmpty(doc.GetField("137").Value.ToString()))
                dek.PozycjeSzczegolowe.P_140 = doc.GetField("137").Value.ToString();

            dek.PozycjeSzczegolowe.P_141 = doc.GetField("138").Value.ToString();

            // Both are fixed enum values, set the same way for every document.
            dek.Pouczenie = DeklaracjaPouczenie.Wprzypadkachniewpłaceniawobowiązującychterminachnależnościwynikającychzpoz111i113123lubwpłaceniaichwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm;
            dek.Oswiadczenie = DeklaracjaOswiadczenie.OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością;

            // With docCount at 1 or less, Zalaczniki is never created.
            if (docCount > 1)
            {

                dek.Zalaczniki = new DeklaracjaZalaczniki();

                //PIT_D
                List<Document> pitdList = Document.GetChildDocuments(doc, DocType.PIT_D_Document);
                // For PIT_D, and likewise PIT_2K, PIT_28A and ORDZU below, only the first child
                // document of that type is converted, and any further ones are ignored.
                if (pitdList.Count > 0)
                {
                    Zalacznik_PIT_D pit_d;

                    pit_d = Pit_D_Adapter.GetZalacznik_PIT_D(pitdList[0]);

                    dek.Zalaczniki.Zalacznik_PIT_D = pit_d;
                }

                //PIT_2K
                List<Document> pit2kList = Document.GetChildDocuments(doc, DocType.PIT_2K_Document);
                if (pit2kList.Count > 0)
                {
                    Zalacznik_PIT2K pit_2k;

                    pit_2k = Pit_2K_Adapter.GetZalacznik_PIT_2K(pit2kList[0]);

                    dek.Zalaczniki.Zalacznik_PIT2K = pit_2k;
                }

                //PIT_O
                List<Document> pito = Document.GetChildDocuments(doc, DocType.PIT_O_Document);
                // PIT_O differs: the whole list of PIT_O children is handed to Pit_O_Adapter, not
                // just the first.
                if (pito.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_PIT_O = Pit_O_Adapter.GetZalacznik_PIT_O(pito);
                }
                
                //PIT_28A
                List<Document> pit28aList = Document.GetChildDocuments(doc, DocType.PIT_28A_Document);
                if (pit28aList.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_PIT28_A = Pit_28a_Adapter.GetZalacznik_PIT28_A(pit28aList[0]);
	            }

                //PIT_28B
                List<Document> pit28bList = Document.GetChildDocuments(doc, DocType.PIT_28B_Document);
                // Each PIT_28B child becomes one array element, in list order. The array is sized
                // to the count, so with no such children it is empty rather than absent. Example:
                // three children fill indexes 0, 1 and 2.
                dek.Zalaczniki.Zalacznik_PIT28_B = new Zalacznik_PIT28_B[pit28bList.Count];
                int i = 0;
                foreach (Document pit28b in pit28bList)
                {
                    Zalacznik_PIT28_B zal28b = Pit_28b_Adapter.GetZalacznik_PIT28_B(pit28b);
                    dek.Zalaczniki.Zalacznik_PIT28_B[i++] = zal28b;
                }



                //ORDZU
                List<Document> ordzuList = Document.GetChildDocuments(doc, DocType.Ordzu_Document);
                if (ordzuList.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_ORDZU = Ordzu_Adapter.GetZalacznik_ORDZU(ordzuList[0]);
                }
            }

            // The finished Deklaracja is serialized as typeof(Deklaracja), and the bytes are
            // returned. Nothing is written back to doc.
            return PitAdapter.GetBuffer(dek, typeof(Deklaracja));
        }

        /// <summary>
        /// Uses the same mapping as the two-argument overload, plus DaneAutoryzujace built from
        /// kwota. The two overloads share no code, so a change to the box mapping has to be made in
        /// both.
        /// </summary>
        public override byte[] SerializeDocument(Document doc, int docCount, decimal kwota) 
		{
			// Tworzenie eDeklaracji
			Deklaracja dek = new Deklaracja();

			dek.Naglowek = new TNaglowek();
			dek.Naglowek.KodFormularza = new TNaglowekKodFormularza();

            dek.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
            dek.Naglowek.CelZlozenia.Value = (int)1;
            if (doc.IsKorekta())
                dek.Naglowek.CelZlozenia.Value = (int)2; //korekta
			dek.Naglowek.KodUrzedu = GetUsCode(doc, "5");
			dek.Naglowek.Rok = doc.GetField("4").Value.ToString();
			dek.Naglowek.WariantFormularza = 15;
			
            DeklaracjaPodmiot1 podmiot1 = new DeklaracjaPodmiot1();
			dek.Podmiot1 = podmiot1;

			podmiot1.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
			podmiot1.AdresZamieszkania = PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);
			
			dek.PozycjeSzczegolowe = new PozycjeSzczegolowe();
            
			// The box-to-position offset and the loop ranges match the first overload: 21–106
			// here, then 110–125 below.
			for(int i = 21; i <= 106; i++)
				AdapterHelper.SetField(doc, dek.PozycjeSzczegolowe, i, -1);
			
            dek.PozycjeSzczegolowe.P_UDZ = 100;

            string num107 = doc.GetField("106").Value.ToString();
            if (!String.IsNullOrEmpty(num107) )
            {
                dek.PozycjeSzczegolowe.P_107 = num107;
                dek.PozycjeSzczegolowe.P_107Specified = true;
                dek.PozycjeSzczegolowe.P_108  = Convert.ToDecimal(doc.GetField("107").Value);
                dek.PozycjeSzczegolowe.P_108Specified = true;
            }
            if ((bool)doc.GetField("108.1").Value)
                dek.PozycjeSzczegolowe.P_109 = 1; 
            if ((bool)doc.GetField("108.2").Value)
                dek.PozycjeSzczegolowe.P_109  = 2;
            if ((bool)doc.GetField("108.3").Value)
                dek.PozycjeSzczegolowe.P_109 = 3;

            for (int i = 110; i <= 125; i++)
			{
				AdapterHelper.SetField(doc, dek.PozycjeSzczegolowe, i, -1);
			}

			// As in the first overload, P_112 overrides P_111 when both boxes are positive.
			decimal tmp111 = Convert.ToDecimal(doc.GetField("110").Value);
			decimal tmp112 = Convert.ToDecimal(doc.GetField("111").Value);
			if (tmp111 > 0)
			{
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_111;
                dek.PozycjeSzczegolowe.Item = tmp111;
			}
			if( tmp112 > 0 )
			{
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_112;
                dek.PozycjeSzczegolowe.Item = tmp112;
			}
			
            string konto = doc.GetField("125").Value.ToString();
			if( !String.IsNullOrEmpty(konto) )
			{
				dek.PozycjeSzczegolowe.P_126 = konto.Replace(" ", "");
				dek.PozycjeSzczegolowe.P_127 = Convert.ToDecimal(doc.GetField("126").Value);
                dek.PozycjeSzczegolowe.P_127Specified = true;
            }

            konto = doc.GetField("127").Value.ToString();
            if (!String.IsNullOrEmpty(konto))
            {
                dek.PozycjeSzczegolowe.P_128 = konto;
            }

            if( (bool)doc.GetField("128").Value )
			{
                dek.PozycjeSzczegolowe.P_129 = 1;
                dek.PozycjeSzczegolowe.P_129Specified = true;
            }

            konto = doc.GetField("129").Value.ToString();
            if (!String.IsNullOrEmpty(konto))
            {
                dek.PozycjeSzczegolowe.P_130 = konto;
            }

			// Positive 131 becomes 1, while 132–135 keep their raw value. Values outside the sbyte
			// range throw.
			sbyte diff = Convert.ToSByte(doc.GetField("130").Value);
			if (diff > 0)
			{
				diff = 1;
				dek.PozycjeSzczegolowe.P_131 = diff;
                dek.PozycjeSzczegolowe.P_131Specified = true;
            }

            diff = Convert.ToSByte(doc.GetField("131").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_132 = diff;
                dek.PozycjeSzczegolowe.P_132Specified = true;
            }

            diff = Convert.ToSByte(doc.GetField("132").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_133 = diff;
                dek.PozycjeSzczegolowe.P_133Specified = true;
            }

            diff = Convert.ToSByte(doc.GetField("133").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_134 = diff;
                dek.PozycjeSzczegolowe.P_134Specified = true;
            }

            diff = Convert.ToSByte(doc.GetField("134").Value);
            if (diff > 0)
            {
                dek.PozycjeSzczegolowe.P_135 = diff;
                dek.PozycjeSzczegolowe.P_135Specified = true;
            }

            if ((bool)doc.GetField("135.1").Value)
                dek.PozycjeSzczegolowe.P_138 = 1; 
            if ((bool)doc.GetField("135.2").Value)
                dek.PozycjeSzczegolowe.P_138  = 2;  
            dek.PozycjeSzczegolowe.P_138Specified = dek.PozycjeSzczegolowe.P_138 > 0;

            if ((bool)doc.GetField("136.1").Value)
                dek.PozycjeSzczegolowe.P_139 = 1; 
            if ((bool)doc.GetField("136.2").Value)
                dek.PozycjeSzczegolowe.P_139  = 2;
            if ((bool)doc.GetField("136.3").Value)
                dek.PozycjeSzczegolowe.P_139 = 3;
            dek.PozycjeSzczegolowe.P_139Specified = dek.PozycjeSzczegolowe.P_139 > 0;

            if (!String.IsNullOrEmpty(doc.GetField("137").Value.ToString()))
                dek.PozycjeSzczegolowe.P_140 = doc.GetField("137").Value.ToString();

            dek.PozycjeSzczegolowe.P_141 = doc.GetField("138").Value.ToString();

            dek.Pouczenie = DeklaracjaPouczenie.Wprzypadkachniewpłaceniawobowiązującychterminachnależnościwynikającychzpoz111i113123lubwpłaceniaichwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm;
            dek.Oswiadczenie = DeklaracjaOswiadczenie.OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością;
			// Only this overload fills DaneAutoryzujace, from the document and the kwota argument.
			dek.DaneAutoryzujace = PitAdapter.GetDaneAutoryzujące(doc, kwota);

            // Attachment handling is the same as in the first overload, including the docCount > 1
            // gate and the first-child-only rule.
            if (docCount > 1)
            {

                dek.Zalaczniki = new DeklaracjaZalaczniki();

                //PIT_D
                List<Document> pitdList = Document.GetChildDocuments(doc, DocType.PIT_D_Document);
                if (pitdList.Count > 0)
                {
                    Zalacznik_PIT_D pit_d;

                    pit_d = Pit_D_Adapter.GetZalacznik_PIT_D(pitdList[0]);

                    dek.Zalaczniki.Zalacznik_PIT_D = pit_d;
                }

                //PIT_2K
                List<Document> pit2kList = Document.GetChildDocuments(doc, DocType.PIT_2K_Document);
                if (pit2kList.Count > 0)
                {
                    Zalacznik_PIT2K pit_2k;

                    pit_2k = Pit_2K_Adapter.GetZalacznik_PIT_2K(pit2kList[0]);

                    dek.Zalaczniki.Zalacznik_PIT2K = pit_2k;
                }

                //PIT_O
                List<Document> pito = Document.GetChildDocuments(doc, DocType.PIT_O_Document);
                if (pito.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_PIT_O = Pit_O_Adapter.GetZalacznik_PIT_O(pito);
                }
                
                //PIT_28A
                List<Document> pit28aList = Document.GetChildDocuments(doc, DocType.PIT_28A_Document);
                if (pit28aList.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_PIT28_A = Pit_28a_Adapter.GetZalacznik_PIT28_A(pit28aList[0]);
	            }

                //PIT_28B
                List<Document> pit28bList = Document.GetChildDocuments(doc, DocType.PIT_28B_Document);
                // With zero PIT_28B children this still produces an empty array.
                dek.Zalaczniki.Zalacznik_PIT28_B = new Zalacznik_PIT28_B[pit28bList.Count];
                int i = 0;
                foreach (Document pit28b in pit28bList)
                {
                    Zalacznik_PIT28_B zal28b = Pit_28b_Adapter.GetZalacznik_PIT28_B(pit28b);
                    dek.Zalaczniki.Zalacznik_PIT28_B[i++] = zal28b;
                }

                //ORDZU
                List<Document> ordzuList = Document.GetChildDocuments(doc, DocType.Ordzu_Document);
                if (ordzuList.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_ORDZU = Ordzu_Adapter.GetZalacznik_ORDZU(ordzuList[0]);
                }
            }

            return PitAdapter.GetBuffer(dek, typeof(Deklaracja));
        }
    }
}

/*
 * Builds one PIT/O attachment object from a list of form documents. The first document supplies
 * the numbered positions, and every document in the list can add up to two D rows to the P_D
 * array. Most scalar positions are handed to AdapterHelper.SetField in fixed number ranges. Two
 * paired positions are copied by hand so that an amount and its Specified flag are set only when
 * the paired text is present. Each call builds a fresh object and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using Pity;
using Pity.eDek;
using TKodKraju = PIT_40.TKodKraju;

namespace PIT_28
{
    public class Pit_O_Adapter
    {
        /// <summary>
        /// list must hold at least one document, because list[0] is read unconditionally; an empty
        /// list makes the indexer throw ArgumentOutOfRangeException before anything is built.
        /// </summary>
        public static Zalacznik_PIT_O GetZalacznik_PIT_O(List<Document> list)
        {
            Document doc = list[0];

            Zalacznik_PIT_O result = new Zalacznik_PIT_O();
            result.PozycjeSzczegolowe = new Zalacznik_PIT_OPozycjeSzczegolowe();

            result.Naglowek = new TNaglowek_PIT_O();
            result.Naglowek.KodFormularza = new TNaglowek_PIT_OKodFormularza();
            result.Naglowek.WariantFormularza = 17;
          
            // Step 2 visits only 13, 15, 17, 19, 21 and 23; the even positions between them are
            // not handed to SetField here.
            for (int i = 13; i <= 24; i += 2)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }

            // Position 26 is written, and P_26Specified raised, only when text 25 is non-empty;
            // otherwise both keep their defaults, so XmlSerializer leaves the pair out together.
            string _P_25 = doc.GetField("25").Value.ToString();
            if (!string.IsNullOrEmpty(_P_25))
            {
                result.PozycjeSzczegolowe.P_25 = _P_25;
                result.PozycjeSzczegolowe.P_26 = Convert.ToDecimal(doc.GetField("26").Value);
                result.PozycjeSzczegolowe.P_26Specified = true;
            }

            // Visits 28, 30 and 32; the single-iteration loops that follow handle just 37 and,
            // further down, 42.
            for (int i = 28; i <= 33; i += 2)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }
    
            for (int i = 37; i <= 37; i++)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }

            // Same pattern as 25/26, applied to the pair 39/40; the local _P_25 is reused as a
            // scratch string here and in the D rows.
            _P_25 = doc.GetField("39").Value.ToString();
            if (!string.IsNullOrEmpty(_P_25))
            {
                result.PozycjeSzczegolowe.P_39 = _P_25;
                result.PozycjeSzczegolowe.P_40 = Convert.ToDecimal(doc.GetField("40").Value);
                result.PozycjeSzczegolowe.P_40Specified = true;
            }

            for (int i = 42; i <= 42; i++)
            {
                AdapterHelper.SetField(doc, result.PozycjeSzczegolowe, i);
            }
       
            // P_4 is always 1 with its Specified flag raised, whatever the documents hold.
            result.PozycjeSzczegolowe.P_4 = 1;
            result.PozycjeSzczegolowe.P_4Specified = true;

            // Two slots per document, one for each of the D1 and D2 row groups checked below; for
            // example, three documents give a length of 6.
            result.PozycjeSzczegolowe.P_D = new Zalacznik_PIT_OPozycjeSzczegoloweP_D[2 * list.Count];

            // index counts only filled rows across all documents, so rows are packed to the front.
            // If only the second row of the first document and the first row of the third are
            // entered, they land at 0 and 1, and slots 2 to 5 stay null.
            int index = 0;
            foreach (Document document in list)
            {
                for (int i = 1; i <= 2; i++)
                {
                    // A row is emitted only when IsAllEntered accepts both D{i}.1 and D{i}.4; a
                    // row missing either is skipped entirely, including its optional parts and its
                    // amount.
                    if (document.IsAllEntered(
                            string.Format("D{0}.1", i),
                            string.Format("D{0}.4", i)
                        ))
                    {
                        result.PozycjeSzczegolowe.P_D[index] = new Zalacznik_PIT_OPozycjeSzczegoloweP_D();
                        result.PozycjeSzczegolowe.P_D[index].P_D1 = document.GetField(string.Format("D{0}.1", i)).Value.ToString();
                        // The country code is PL for every row; no document field feeds it.
                        result.PozycjeSzczegolowe.P_D[index].P_D3 = TKodKraju.PL;
                        result.PozycjeSzczegolowe.P_D[index].P_D4 = document.GetField(string.Format("D{0}.4", i)).Value.ToString();

                        // D5 to D9 are optional: each is assigned only when its text is non-empty,
                        // and otherwise the property is left unset.
                        _P_25 = document.GetField(string.Format("D{0}.5", i)).Value.ToString();
                        if (!string.IsNullOrEmpty(_P_25))
                        {
                            result.PozycjeSzczegolowe.P_D[index].P_D5 = _P_25;
                        }

                        _P_25 = document.GetField(string.Format("D{0}.6", i)).Value.ToString();
                        if (!string.IsNullOrEmpty(_P_25))
                        {
                            result.PozycjeSzczegolowe.P_D[index].P_D6 = _P_25;
                        }

                        _P_25 = document.GetField(string.Format("D{0}.7", i)).Value.ToString();
                        if (!string.IsNullOrEmpty(_P_25))
                        {
                            result.PozycjeSzczegolowe.P_D[index].P_D7 = _P_25;
                        }

                        _P_25 = document.GetField(string.Format("D{0}.8", i)).Value.ToString();
                        if (!string.IsNullOrEmpty(_P_25))
                        {
                            result.PozycjeSzczegolowe.P_D[index].P_D8 = _P_25;
                        }

                        _P_25 = document.GetField(string.Format("D{0}.9", i)).Value.ToString();
                        if (!string.IsNullOrEmpty(_P_25))
                        {
                            result.PozycjeSzczegolowe.P_D[index].P_D9 = _P_25;
                        }

                        // D10 is converted unconditionally for every emitted row, so a filled row
                        // needs a value in D{i}.10 that Convert.ToDecimal accepts.
                        result.PozycjeSzczegolowe.P_D[index].P_D10 = Convert.ToDecimal(document.GetField(string.Format("D{0}.10", i)).Value);

                        index++;
                    }
                }
            }

            return result;
        }
    }
}

/*
 * Defines the PIT-28A attachment as a one-page Document. DocumentNew places the identification
 * fields and a grid of currency fields numbered 9 to 21 over the page image. Validate recomputes
 * the master declaration before running the base checks, and DisplayWarningMessages adds warnings
 * specific to this form. IsNajem reports whether field 15 is the only non-zero amount. When it is,
 * the REGON and place-of-business requirements for fields 7 and 8 are dropped and a NIP becomes
 * mandatory in field 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
    public class PIT_28A_Document : Document
    {
        public PIT_28A_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-28A.pdf";
            m_docType = DocType.PIT_28A_Document;
        }    

        /// <summary>
        /// Each check first clears its field's message with WarningType.Null and only then may set
        /// a new one, so a warning from an earlier pass disappears once the field is corrected.
        /// </summary>
        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();       
            UpdateErrorMessage(WarningType.Null, "9", "");

            
            // This is only an informational note, attached to field 9, when IsAllEmpty reports the
            // whole amount range starting at field 9 as empty.
            if(IsAllEmpty(9, 22))
            {
                UpdateErrorMessage(WarningType.Info, "9", "Nie wypełniono żadnych danych – zweryfikuj zasadność złożenia załącznika PIT-28A");
            }
               
            //  Pole 6 - Wypełnij pola: „Rodzaj prowadzonej działalności gospodarczej”.
            PageField pf = GetField("6");
            UpdateErrorMessage(WarningType.Null, pf.Name, "");
            if(pf.IsEmpty())
            {
                UpdateErrorMessage(WarningType.Error, pf.Name, "Wpisz rodzaj prowadzonej działalności");
            }

            // pole 7 -   Pole REGON 
            pf = GetField("7");
            UpdateErrorMessage(WarningType.Null, pf.Name, "");
            // REGON is demanded only when IsNajem is false, that is when field 15 is zero or some
            // other amount is non-zero; field 8 below follows the same rule.
            if(pf.IsEmpty() && (false == IsNajem()))
            {
                UpdateErrorMessage(WarningType.Error, pf.Name, "Wpisz REGON");
            }

            // Pole 8 - Wypełnij pola: „Miejsce prowadzonej działalności gospodarczej poza miejscem zamieszkania
            pf = GetField("8");
            UpdateErrorMessage(WarningType.Null, pf.Name, "");
            if(pf.IsEmpty() && (false == IsNajem()))
            {
                UpdateErrorMessage(WarningType.Error, pf.Name, "Wpisz miejsce prowadzonej działalności - NIE DOTYCZY PODATNIKÓW OSIAGAJACYCH PRZYCHODY Z NAJMU LUB DZIERMAWY");
            }
        }

        /// <summary>
        /// The master declaration is refreshed from its child documents and revalidated first, so
        /// the totals it takes from this attachment are current before this document's own checks
        /// run.
        /// </summary>
        public override void Validate(PageField pf)
        {
            // Na poczet Aneksu PIT-28A musimy jeszcze przeliczyc wartosci glownej deklaracji
            if(null != m_masterDocument)
            {
                m_masterDocument.UpdateFromChilds();
                m_masterDocument.Validate(null);
            }

            // jeszcze obsluga szerszej wiadomosci jak ktos ma najem to powinines uzupelnic nip!!!!
            if(IsNajem() && (false == ((PageNipPeselField)GetField("1")).IsNip()))
            {
                // This extra rule is added before base validation: when IsNajem holds and field 1
                // does not contain a NIP, field 1 gets an error.
                UpdateErrorMessage(WarningType.Error, "1", "Podając przychody z najmu należy wprowadzić NIP");
            }
            base.Validate(pf);
        }

        public override void DocumentNew()
        {
            // Coordinates are pixels on the page image. c1..c6 are the x positions of the six
            // amount columns and cd is their width. rg is the row step: 46.6 for the taxpayer
            // block, then 94 between amount rows.
            int pageNr = 0;
            float c1 = 269;
            float c2 = 411;
            float c3 = 549;
            float c4 = 688;
            float c5 = 829;
            float c6 = 968;
            float cd = 125;
            float rg = 46.6f;

            int field = 45;
            float row = 534;

            // Pierwsza strona
            Page p = new Page(this, pageNr++);
            p.AddNipPeselField("1", new Rectangle(199, 93, 329, 26));
            p.AddYearField("2", new Rectangle(444, 326, 124, 26));
            AddShortPodatnikData(p, 3, 104, 462, rg);

            p.AddTextField("6", new Rectangle(106, 603, 990, 26));
            p.AddRegonField("7", new Rectangle(463, 740, 414, 26));
            p.AddTextField("8", new Rectangle(106, 790, 990, 26));

            // Fields 9–14 fill one row across all six columns at y 1156. Field 15 sits alone in
            // column c3 at 1250, and fields 16–21 fill the row at 1344. IsNajem depends on this
            // numbering.
            field = 9;
            row = 1156;
            rg = 94;
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c1, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c2, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c3, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c4, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c5, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c6, row, cd, 26));

            row = row + rg;
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c3, row, cd, 26));

            row = row + rg;
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c1, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c2, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c3, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c4, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c5, row, cd, 26));
            p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(c6, row, cd, 26));

            p.ImageName = "Png\\pit-28A_1.png";
            m_pages.Add(p);
        }

        /// <summary>
        /// Returns true only when field 15 is non-zero and each of fields 9–14 and 16–21 is zero.
        /// For example, 15 = 1200 with the rest 0 gives true; 15 = 1200 with 10 = 50 gives false;
        /// all zero gives false.
        /// </summary>
        private bool IsNajem()
        {
            bool bRez = false;

            // najpierw pole 15 gdyz to obejmuje najmy, nastepnie reszta....  
            PageField pf = GetField("15");
            if(System.Convert.ToDecimal(pf.Value) != 0)
            {
                bRez = true;
            }

            for(int k = 9; k <= 21; k++)
            {
                // Moves k to 16 within this iteration, so field 15 is not tested twice and field
                // 16 is checked in its place.
                if(15 == k)
                {
                    k++;
                }

                pf = GetField(k.ToString());
                if(System.Convert.ToDecimal(pf.Value) != 0)
                {
                    bRez = false;
                    break;
                }
            }

            return bRez;
        }
    }
}

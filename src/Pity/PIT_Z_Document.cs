/*
 * Lays out the two-page PIT-Z form and keeps its derived fields in step. DocumentNew builds each
 * Page, places NIP, year and currency fields by fixed sheet coordinates, attaches the background
 * image and adds the page to m_pages. It then marks the computed fields read-only. Validate
 * recomputes those fields from the editable ones on every call and finishes with the base
 * validation.
 */
using System.Drawing;

namespace Pity
{
    public class PIT_Z_Document : Document
    {
        public PIT_Z_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            // The PDF path and document type are set after the base constructor has run, so they
            // take the place of whatever the base set.
            m_pdfName = "Pdf\\pit-Z.pdf";
            m_docType = DocType.PIT_Z_Document;
        }

        public override void DocumentNew()
        {
            // Page index counter: the first page gets 0 and the second gets 1.
            int i = 0;
            Page p = new Page(this, i++);

            // Column x positions for the four-across currency rows. col5 and col6 serve the
            // single-column block on page 2, whose widths are wCol2 and wCol3.
            float col1 = (float)106;
            float col2 = (float)356;
            float col3 = (float)607;
            float col4 = (float)856;

            float col5 = (float)905;
            float col6 = (float)708;

            float wCol1 = (float)230;
            float wCol2 = (float)186;
            float wCol3 = (float)385;
            float h;


            // Field names are consecutive numbers generated by iField++, so the order of the Add
            // calls fixes which box gets which number.
            int iField = 6;
            #region S1

            p.AddNipField("1", new Rectangle(182, 93, 299, 26));

            p.AddYearField("2", new Rectangle(769, 278, 124, 26));

            h = (float)46.6;
            // Field 3 and the fields after it are placed by the helper, and iField is then reset
            // to 6 for the currency grid.
            AddShortPodatnikData(p, 3, (int)col1, 416, h);
            iField = 6;
            h = (float)186.4;
            float y = (float)695;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col1, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col2, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col3, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col4, y, wCol1, 26));

            // Each y += h moves down one row of 186.4. Fields 6–9 sit at y=695, 10–13 at 881.4,
            // 14–17 at 1067.8, and 18–22 at 1254.2 apart from field 20.
            y += h;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col1, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col2, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col3, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col4, y, wCol1, 26));


            y += h;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col1, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col2, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col3, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col4, y, wCol1, 26));

            y += h;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col1, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col2, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col3, 1205, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col4, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col3, y, wCol1, 26));

            p.ImageName = "Png\\pit-Z_1.png";
            m_pages.Add(p);
            #endregion

            #region S2
            // The second page continues the numbering from 23, since iField is not reset here.
            // Fields 23–26 go at y=277.
            p = new Page(this, i++);

            y = (float)277;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col1, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col2, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col3, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col4, y, wCol1, 26));

            p.AddYearField("27", new Rectangle(773, 415, 124, 26));

            // Field 27 is the year field, so numbering restarts at 28 for the column at y=418,
            // which steps by 46.6.
            iField = 28;
            y = (float)418;
            h = (float)46.6;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col5, y, wCol2, 26));
            y += h;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col6, y, wCol3, 26));
            y += h;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col6, y, wCol3, 26));
            y += h;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col6, y, wCol3, 26));

            y = (float)743;
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col1, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col2, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col3, y, wCol1, 26));
            p.AddCurrencyField((iField++).ToString(), new RectangleF(col4, y, wCol1, 26));


            p.ImageName = "Png\\pit-Z_2.png";
            m_pages.Add(p);
            #endregion

            #region read only wyliczane na podsatwie m_masterDocument
            // These fields are filled by Validate, so they are made read-only to keep users from
            // typing over them.
            string[] fieldNames = new string[] { "6", "7", "8", "9", "12", "13", "16", "17", "18"
                    , "19", "20", "21", "22", "23", "24", "25", "26"
                    , "29", "30", "31", "32", "33", "34", "35"
            };
            SetReadOnlyFieldAttribute(fieldNames);
            #endregion


        }

        /// <summary>
        /// Runs on each field change. The order of assignments matters because later lines read
        /// values set earlier.
        /// </summary>
        public override void Validate(PageField pf)
        {
            Document doc = this;

            // Both directions of each difference are kept: with 6=500 and 7=200, field 8 gets 300
            // and field 9 gets 200−500, whatever the indexer's arithmetic makes of that.
            doc["8"] = doc["6"] - doc["7"];
            doc["9"] = doc["7"] - doc["6"];

            doc["12"] = doc["10"] - doc["11"];
            doc["13"] = doc["11"] - doc["10"];

            doc["16"] = doc["14"] - doc["15"];
            doc["17"] = doc["15"] - doc["14"];

            doc["18"] = doc["6"];
            doc["19"] = doc["7"];
            // Fields 20–22 depend on 12, 13, 16 and 17, so they must come after those lines.
            doc["20"] = doc["12"];

            doc["22"] = doc["16"];
            doc["21"] = doc["13"] - doc["17"];

            doc["29"] = doc["26"] - doc["28"];
            doc["30"] = doc["28"] - doc["26"];
            // Uses field 30 as just computed. Field 34 then copies 31, so moving these lines would
            // copy stale values.
            doc["31"] = doc["25"] - doc["30"];

            doc["32"] = doc["23"];
            doc["33"] = doc["24"];
            doc["34"] = doc["31"];
            doc["35"] = doc["29"];

            // When there is no master document, fields 10, 11, 14 and 15 keep whatever attribute
            // they already had.
            if (m_masterDocument != null)
            {
                string[] fieldNames = new string[] { "10", "11", "14", "15" };
                Document docM = m_masterDocument;
                // With a PIT-36L master these four inputs are locked. With any other master type
                // they are editable.
                switch (docM.DocType)
                {
                    case DocType.PIT_36L_Document:
                        SetFieldAttribute(fieldNames, Field.FieldAttribute.ReadOnly);
                        break;
                    default:
                        SetFieldAttribute(fieldNames, Field.FieldAttribute.Normal);
                        break;
                }
            }

            base.Validate(pf);
        }
    }
}

using System.Drawing;

namespace Pity
{
    /// <summary>
    /// PIT-ZG attachment (income from abroad) of PIT-36, PIT-36L, PIT-38 or PIT-39, one per country
    /// and per taxpayer or spouse. The masters read its fields by number in UpdateFromChilds:
    /// PIT-36 the middle column 9, 12, 15, 18, 21, 24 and the totals 26, 27, 28; PIT-36L 29 and
    /// 30; PIT-38 31 and 32; PIT-39 33 and 34. Field 7 is the country; 34 and 35 go to the
    /// e-declaration.
    /// </summary>
    public class PIT_ZG_Document : Document
    {
        public PIT_ZG_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-zg.pdf";
            m_docType = DocType.PIT_ZG_Document;
        }

        /// <summary>
        /// The totals are computed first, then the master pulls them through UpdateFromChilds.
        /// </summary>
        public override void Validate(PageField pf)
        {
            // Six source rows of three columns start at field 8: income exempt with progression,
            // income for the proportional deduction and tax paid abroad. 26, 27 and 28 sum the
            // columns. Example: 9 = 1000 and 12 = 500 give 27 = 1500.
            this["26"] = 0d;
            this["27"] = 0d;
            this["28"] = 0d;
            for (int row = 0; row < 6; row++)
            {
                int first = 8 + 3 * row;
                this["26"] = this["26"] + this[first.ToString()];
                this["27"] = this["27"] + this[(first + 1).ToString()];
                this["28"] = this["28"] + this[(first + 2).ToString()];
            }

            if (m_masterDocument != null)
            {
                m_masterDocument.UpdateFromChilds();
                m_masterDocument.Validate(null);
            }

            base.Validate(pf);
        }

        public override void DocumentNew()
        {
            int page = 0;
            PageField pf;

            Page p = new Page(this, page++);
            float h = 46.6F;

            pf = p.AddNipField("1", new RectangleF(183, 93, 301, 26));

            // Fields 4 to 6: surname, first name and date of birth.
            AddShortPodatnikData(p, 4, 106, 416, h);

            pf = p.AddCountryField("7", new RectangleF(106, 556, 500, 26));

            #region C - PIT-36
            // Rows: wages, business activity, activity performed personally, copyrights, rental,
            // other sources.
            float y = 743;
            int iField = 8;
            for (int row = 0; row < 6; row++)
            {
                pf = p.AddCurrencyField((iField++).ToString(), new RectangleF(456, y, 200, 26));
                pf = p.AddCurrencyField((iField++).ToString(), new RectangleF(671, y, 200, 26));
                pf = p.AddCurrencyField((iField++).ToString(), new RectangleF(886, y, 200, 26));
                y += h;
            }

            // Column totals 26 to 28.
            pf = p.AddCurrencyField((iField++).ToString(), new RectangleF(456, y, 200, 26));
            pf = p.AddCurrencyField((iField++).ToString(), new RectangleF(671, y, 200, 26));
            pf = p.AddCurrencyField((iField++).ToString(), new RectangleF(886, y, 200, 26));
            #endregion

            #region D - PIT-36L, E - PIT-38, F - PIT-39
            // Income and tax paid abroad: 29-30, 31-32, 33-34. The e-declaration sends 34 and 35.
            y = 1115;
            pf = p.AddCurrencyField("29", new RectangleF(671, y, 200, 26));
            pf = p.AddCurrencyField("30", new RectangleF(886, y, 200, 26));
            y += 2 * h;
            pf = p.AddCurrencyField("31", new RectangleF(671, y, 200, 26));
            pf = p.AddCurrencyField("32", new RectangleF(886, y, 200, 26));
            y += 2 * h;
            pf = p.AddCurrencyField("33", new RectangleF(671, y, 200, 26));
            pf = p.AddCurrencyField("34", new RectangleF(886, y, 200, 26));
            y += h;
            pf = p.AddCurrencyField("35", new RectangleF(886, y, 200, 26));
            #endregion

            p.ImageName = "Png\\pit-zg_1.png";
            m_pages.Add(p);

            // The totals are computed in Validate.
            SetReadOnlyFieldAttribute("26", "27", "28");
        }
    }
}

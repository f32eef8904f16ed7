/*
 * Models the PIT/SSER attachment as a four-page Document. DocumentNew lays out fields 1 to 89 over
 * four page images, numbering most of them with a running counter, and marks computed fields
 * read-only. Validate copies a name and birth date from the master declaration into field 6. It
 * then derives totals, ratios and balances through the document indexer in a fixed order before
 * calling the base validation. DisplayWarningMessages checks the required fields 7 and 8 and two
 * all-or-nothing groups on the last page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
    public class PIT_SSER_Document : Document
    {
        public PIT_SSER_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-SSER.pdf";
            m_docType = DocType.PIT_SSER_Document;
        }

        /// <summary>
        /// Every derived value is recomputed on each call from the current indexer values. The
        /// assignments must stay in this order because later lines read earlier results: 21–23 feed
        /// 39, 42 and 46 feed 47–49, 51 feeds 55, and so on.
        /// </summary>
        public override void Validate(PageField pf)
        {
            Document doc = this;

            if(null != m_masterDocument)
            {
                // Podatnik chooses the tag prefix: "Podatnik" when true, "Malzonek" otherwise. The
                // three looked-up values are joined with spaces into field 6, which is read-only
                // in the layout.
                string Type = "Podatnik";
                if(false == Podatnik)
                {
                    Type = "Malzonek";
                }

                string Surname = m_masterDocument.GetTagField(Type + ".Surname").Value.ToString();
                string Name = m_masterDocument.GetTagField(Type + ".Name").Value.ToString();
                string BirdthDate = m_masterDocument.GetTagField(Type + ".BirdthDate").Value.ToString();  
                 
                GetField("6").SetValue(String.Format("{0} {1} {2}", Name, Surname, BirdthDate));
            }

            CheckBoxesOnlyOne(pf, "12.1", "12.2");

            // Column totals of the first-page rows. 21 sums the first amount column, 22 the second
            // and 23 the third. The top row has no third-column field, so 23 adds only 17 and 20.
            // Example: 13 = 100, 15 = 200, 18 = 50 gives 21 = 350.
            doc["21"] = doc["13"] + doc["15"] + doc["18"];
            doc["22"] = doc["14"] + doc["16"] + doc["19"];
            doc["23"] = doc["17"] + doc["20"];

            // The same column totals for the four rows on the second page: 36 sums the first
            // column (24, 27, 30, 33), 37 the narrower middle one and 38 the last.
            doc["36"] = doc["24"] + doc["27"] + doc["30"] + doc["33"];
            doc["37"] = doc["25"] + doc["28"] + doc["31"] + doc["34"];
            doc["38"] = doc["26"] + doc["29"] + doc["32"] + doc["35"];

            // 39 is the first-page total as a percentage of the second-page total: 300 against
            // 1200 gives 25. When the second-page total is zero, the division is skipped and 39
            // keeps whatever value it already held.
            if(doc["36"] + doc["37"] + doc["38"] != 0)
            {
                doc["39"] = (doc["21"] + doc["22"] + doc["23"]) *100 / (doc["36"] + doc["37"] + doc["38"]);
            }

            // 41 applies the percentage in field 40 to the second-page total: 1200 with 40 = 50
            // gives 600.
            doc["41"] = (doc["36"] + doc["37"] + doc["38"]) * doc["40"] / 100;
            doc["45"] = doc["43"] - doc["44"];

            // 47, 48 and 49 compare 42 with 46. 47 is the excess of 42 (never negative), 48 the
            // excess of 46, and 49 the smaller of the two. For 42 = 500, 46 = 300 this gives 47 =
            // 200, 48 = 0, 49 = 300; equal inputs give 0, 0 and the common value.
            if(doc["42"] > doc["46"])
            {
                doc["47"] = doc["42"] - doc["46"];
            }
            else
            {
                doc["47"] = 0;
            }

            if(doc["42"] < doc["46"])
            {
                doc["48"] = doc["46"] - doc["42"];
            }
            else
            {
                doc["48"] = 0;
            }

            if(doc["42"] >= doc["46"])
            {
                doc["49"] = doc["46"];
            }
            else
            {
                doc["49"] = doc["42"];
            }

            // 50 is zero when 42 is zero and takes 43 when 42 exceeds 46. In every other case it
            // keeps its current value, which then flows into 51 = 43 − 50.
            if(doc["42"] == 0)
            {
                doc["50"] = 0;
            }
            else if(doc["47"] > 0)
            {
                doc["50"] = doc["43"];
            }

            doc["51"] = doc["43"] - doc["50"];
      
            // When 51 is zero, field 55 is hidden and set to zero; otherwise it is made visible
            // again and recomputed from 53 and 54.
            if(doc["51"] == 0)
            {
                GetField("55").Visible = false;
                doc["55"] = 0;
            }
            else
            {
                GetField("55").Visible = true;

                if(doc["53"] > 0)
                {
                    doc["55"] = doc["53"] * doc["51"];       
                }

                // 55 is set from 54 here. When 54 is positive and above 51 it is capped at 51;
                // otherwise 54 is taken as is. With 51 = 1000, 54 = 1500 gives 1000 and 54 = 400
                // gives 400.
                if((doc["54"] > 0) && (doc["54"] > doc["51"]))
                {
                    doc["55"] = doc["51"];       
                }
                else
                {
                    doc["55"] = doc["54"];
                }
            }

            // 60 and 61 always have opposite signs. For example, 56 = 1000, 58 = 0, 57 = 300, 59 =
            // 200 gives 60 = 500 and 61 = −500. Neither is clamped at zero.
            doc["56"] = doc["51"] - doc["55"];
            doc["60"] = doc["56"] + doc["58"] - doc["57"] - doc["59"];
            doc["61"] = doc["57"] + doc["59"] - doc["56"] - doc["58"];

            // Field 62 may not exceed 60. A larger entry is cut down to 60, and an informational
            // note is attached to 62.
            if(doc["62"] > doc["60"])
            {
                UpdateErrorMessage(WarningType.Info, "62", "Ograniczono kwotę.");
                doc["62"] = doc["60"];
            }

            // 64 starts at zero. With 60 positive it is 60 − 62 + 63; with 60 exactly zero and 61
            // below 63 it becomes 63 − 61 − 62. A negative 60 leaves 64 at zero.
            doc["64"] = 0;
            if(doc["60"] > 0)
            {
                doc["64"] = doc["60"] - doc["62"] + doc["63"];
            }

            if((doc["60"] == 0) && (doc["61"] < doc["63"]))
            {
                doc["64"] = doc["63"] - doc["61"] - doc["62"];
            }
        
            // 65 is the opposite-sign balance of the same four amounts.
            doc["65"] = doc["61"] + doc["62"] - doc["60"] - doc["63"];
            // The second balance chain: 69 = 66 − 67, then 70 = 68 − 69. 72 and 75 are the two
            // signs of 70 − 71, so 70 = 800 and 71 = 500 give 72 = 300 and 75 = −300.
            doc["69"] = doc["66"] - doc["67"];
            doc["70"] = doc["68"] - doc["69"];
            doc["72"] = doc["70"] - doc["71"];
            doc["75"] = doc["71"] - doc["70"];

            // Like 62 above, 75 is capped at 74 with an informational note. This must happen
            // before 76 and 77 read it.
            if(doc["75"] > doc["74"])
            {
                UpdateErrorMessage(WarningType.Info, "75", "Ograniczono kwotę.");
                doc["75"] = doc["74"];
            }

            doc["76"] = doc["72"] + doc["73"] - doc["75"];
            doc["77"] = doc["73"] - doc["74"] - doc["75"];

            // Base validation runs last, after every derived field has been written.
            base.Validate(pf);
        }
 
       /// <summary>
       /// Builds the four pages in order. The running counter field carries numbering across pages,
       /// so inserting or removing a numbered field shifts every later number and every index
       /// Validate uses. Coordinates are pixels on each page's PNG.
       /// </summary>
       public override void DocumentNew()
        {
            int k0 = 0;
            PageField f;

            // =====================================================================
            // Strona [k0 = 0]
            // *****************************************************************
            Page p = new Page(this, k0++);
            
            // colx1..colx4 are the x positions of the label column and three amount columns. coldx
            // is the amount width; coldx2 is the narrower middle-column width used on the second
            // page.
            float colx1 = 106;
            float colx2 = 366;
            float colx3 = 620;
            float colx4 = 864;
            float coldx = 230;
            float coldx2 = 170;
            int field = 7;

            float rowdd = 46.6f;
            float rowd = 604;

            f = p.AddNipField("1", new Rectangle(77, 93, 385, 26));
            f = p.AddDateField("4", new Rectangle(400, 324, 250, 26));
            f = p.AddDateField("5", new Rectangle(707, 324, 250, 26));

            // Field 6 is read-only because Validate fills it from the master declaration.
            f = p.AddTextField("6", new RectangleF(colx1, rowd, 985, 70), 240);
            f.Attribute = Field.FieldAttribute.ReadOnly;

            // 6a.1 starts ticked, and both 6a boxes are read-only, so this choice is fixed.
            f = p.AddCheckedField("6a.1", new Rectangle(364, 702, 15, 15));
            f.SetValue(true);
            f.Attribute = Field.FieldAttribute.ReadOnly;

            f = p.AddCheckedField("6a.2", new Rectangle(646, 702, 15, 15));
            f.Attribute = Field.FieldAttribute.ReadOnly;

            // Field 7 is limited to two characters, 8 is free text, and 9–11 are dates.
            field = 7;
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(895, 790, 60, 26), 2);
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(108, 835, 260, 26));
            
            f = p.AddDateField(string.Format("{0}", field++), new RectangleF(468, 833, 250, 26));
            f = p.AddDateField(string.Format("{0}", field++), new RectangleF(830, 833, 250, 26));
            f = p.AddDateField(string.Format("{0}", field++), new RectangleF(830, 880, 250, 26));

            // f still refers to field 11 here, so only that last date is optional.
            f.Attribute |= Field.FieldAttribute.NotRequired;
            // 12.1 and 12.2 form a checkbox pair, with 12.2 ticked by default; Validate passes
            // both to CheckBoxesOnlyOne.
            f = p.AddCheckedField("12.1", new Rectangle(387, 934, 15, 15));
            f = p.AddCheckedField("12.2", new Rectangle(669, 934, 15, 15));
            f.SetValue(true);

            field = 13;
            rowdd = 46.6f;
            rowd = 1208; 

            // First-page amount rows: 13–14, then 15–17 one row step lower, 18–20 at 1377, and the
            // totals 21–23 at 1438.
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            // Inne is named, not numbered, so it does not advance field.
            f = p.AddTextField("Inne", new RectangleF(colx1, rowd, 245, 90));

            rowd = 1377;
            field = 18;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));

            rowd = 1438;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            
            p.ImageName = "Png\\pit-SSER_1.png";
            m_pages.Add(p);

            // *****************************************************************
            // Strona [k0 = 1]
            // *****************************************************************
            p = new Page(this, k0++); 
  
            colx2 = 444; // Przychody
            colx3 = 680; // ilosc-procent
            colx4 = 863; // Dochody

            rowd = 370;

            // The second page starts at 24 with five three-column rows, 24–38, whose middle column
            // is narrower. Then come 39–50 in the right-hand column, with 39 and 40 as percentage
            // fields.
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx2, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));

            rowd = 465;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx2, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            
            rowd = 556;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx2, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            
            rowd = 651;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx2, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            
            rowd = 709;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx2, rowd, coldx, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx2, 26));
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            
            rowd = 790;

            f = p.AddPercentField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddPercentField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;
            
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 1022;
            
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;
            
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 1346;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 1485;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            
            p.ImageName = "Png\\pit-SSER_2.png";
            m_pages.Add(p);

            // *****************************************************************
            // Strona [k0 = 2]
            // *****************************************************************
            p = new Page(this, k0++);

            colx4 = 870; 
            coldx = 224;
            rowd = 232;
         
            // The third page continues with 51–71 in a single column; 51 and 53 are percentage
            // fields.
            f = p.AddPercentField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddPercentField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 464;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;
            
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 603;
       
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 696;
        
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;
        
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 835;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 1067;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 1347;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));

            p.ImageName = "Png\\pit-SSER_3.png";
            m_pages.Add(p);

            // *****************************************************************
            // Strona [k0 = 3]
            // *****************************************************************
            p = new Page(this, k0++);

            colx4 = 861;
            coldx = 224;
            rowd = 138;

            // The fourth page opens with 72–77, the final results written by Validate.
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));

            rowd = 279;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;
            
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = rowd + rowdd;
            
            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 464;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));
            rowd = 511;

            f = p.AddCurrencyField(string.Format("{0}", field++), new RectangleF(colx4, rowd, coldx, 26));

            colx1 = 106;
            colx2 = 204;
            colx3 = 843;
            colx4 = 946;
            rowd = 743;

            // Two blocks of identical shape follow, 78–82 and 83–87, the second 324 pixels lower.
            // Each has an optional NIP, a percentage, a long text, a two-character text and
            // another long text.
            f = p.AddNipField("78", new RectangleF(colx2, rowd, 385, 26));
            f.Attribute |= Field.FieldAttribute.NotRequired;

            field = 79;
            f = p.AddPercentField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx, 26));
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(96, rowd + 43, 995, 70), 240);
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(colx4, rowd + 135, 60, 26), 2);
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(96, rowd + 183, 995, 70), 240);

            rowd = 1067;

            f = p.AddNipField("83", new RectangleF(colx2, rowd, 385, 26));
            f.Attribute |= Field.FieldAttribute.NotRequired;

            field = 84;
            f = p.AddPercentField(string.Format("{0}", field++), new RectangleF(colx3, rowd, coldx, 26));
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(96, rowd + 45, 995, 70), 240);
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(colx4, rowd + 135, 60, 26), 2);
            f = p.AddTextField(string.Format("{0}", field++), new RectangleF(96, rowd + 184, 995, 70), 240);

            // 88 and 89 are plain number fields at the bottom of the last page.
            f = p.AddNumberField(string.Format("{0}", field++), new RectangleF(237, 1393, 60, 26));
            f = p.AddNumberField(string.Format("{0}", field++), new RectangleF(743, 1393, 60, 26));

            p.ImageName = "Png\\pit-SSER_4.png";
            m_pages.Add(p);


            // Ustawiamy pola wyliczane jako tylko do odczytu. 
            // Kwota wylicza się w procedurze Validate w zaleznosci od okreslonych warunkow
            SetFieldAttribute(21, 24, Field.FieldAttribute.ReadOnly);
            SetFieldAttribute(36, 39, Field.FieldAttribute.ReadOnly);
            // These are outputs written by Validate; keep this list matched to the assignments
            // there so users cannot type over computed values.
            SetReadOnlyFieldAttribute("39", "41", "45", "48", "51", "55", "56", "60", "61", "64", "65", "70", "72", "75", "76", "77");
        }

        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();       
            
            PageField pf = null;
            // Old messages on 7, 8, 78 and 83 are removed first, so a field that has been
            // corrected loses its error.
            ClearErrorMessage("7", "8", "78", "83");

            // sprawdzamy pole 7 - wymagane !!!!
            pf = GetField("7");
            // Fields 7 and 8 are required on every pass, with no exemption.
            if(pf.IsEmpty())
            {
                UpdateErrorMessage(WarningType.Error, pf.Name, "Wpisz kod strefy");
            }

            // sprawdzamy pole 8 - wymagane !!!!
            pf = GetField("8");
            if(pf.IsEmpty())
            {
                UpdateErrorMessage(WarningType.Error, pf.Name, "Wpisz numer zezwolenia");
            }
                      
            // 78 i 80-82 Wypełnij wszystkie pola na stronie
            if(false == IsAllEmpty("78", "80", "81", "82"))
            {
                // The group 78, 80, 81, 82 is all-or-nothing: once any of them has a value, all
                // must be entered. The error is shown on 78, and field 79 is not checked.
                if(false == IsAllEntered("78", "80", "81", "82"))
                {
                    UpdateErrorMessage(WarningType.Error, "78", "Wypełnij wszystkie pozycje od 78 do 82");
                }
            }

            // 83 i 85 - 87 Wypełnij wszystkie pola na stronie
            if(false == IsAllEmpty("83", "85", "86", "87"))
            {
                // The same rule applies to 83, 85, 86, 87, reported on 83; field 84 is not
                // checked.
                if(false == IsAllEntered("83", "85", "86", "87"))
                {
                    UpdateErrorMessage(WarningType.Error, "83", "Wypełnij wszystkie pozycje od 83 do 87");
                }
            }

        }
    }
}

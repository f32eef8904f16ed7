/*
 * Lays out four pages of numbered PIT-28 form fields over background images, fills fields from
 * attached PIT-28A and PIT-28B child documents, and recomputes the derived amounts whenever a
 * field is validated. Data moves in three steps: UpdateFromChilds resets and refills fields 20–25,
 * 27–32, 34 and 43–48 from the attachments, Validate derives fields 26 to 126 from those sums and
 * the user's entries, and the getter overrides at the end hand selected fields to the base class.
 * A calculator DataSet is shared between the sumator dialog and persistence, and it is stored just
 * ahead of the base document data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pity.Datasets;

namespace Pity
{
    /// <summary>
    /// Field ids are form numbers given as strings, and the indexer this["n"] reads and writes a
    /// field as a double. Checkbox options carry a dotted suffix, as in 6.1 or 108.2.
    /// </summary>
    public class PIT_28_Document : Document
    {
        private ToolTip m_toolTip = new ToolTip();
        /// <summary>
        /// Calculator data for the sumator buttons on fields 96–99. WriteDataset serializes it,
        /// ReadDataset replaces it with a freshly loaded instance, and ButtonSumatorClick lets the
        /// dialog edit it.
        /// </summary>
        private DataSetKalkulator m_datasetkalkulator = new DataSetKalkulator();
        /// <summary>
        /// Name of the button that last opened the calculator dialog; ButtonSumatorClick sets it
        /// and passes it to the dialog as the target field.
        /// </summary>
        string FieldName = String.Empty;
        /// <summary>
        /// Adds only the PDF template path and the document type to the base construction; the
        /// pages and fields come from DocumentNew.
        /// </summary>
        public PIT_28_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-28.pdf";
            m_docType = DocType.PIT_28_Document;
        }

        public override void UpdateFromChilds()
        {
            // The base work runs first. The fields below are then zeroed so that repeated calls
            // rebuild the sums instead of adding to earlier results; with no attachments they stay
            // at zero.
            base.UpdateFromChilds();
            //Załącznik PIT-28A– strona: 1 część C
            this["43"] = 0.0;
            this["44"] = 0.0;
            this["45"] = 0.0;
            this["46"] = 0.0;
            this["47"] = 0.0;
            this["48"] = 0.0;
            this["20"] = 0.0;
            this["21"] = 0.0;
            this["22"] = 0.0;
            this["23"] = 0.0;
            this["24"] = 0.0;
            this["25"] = 0.0;
            this["34"] = 0.0;
            this["27"] = 0.0;
            this["28"] = 0.0;
            this["29"] = 0.0;
            this["30"] = 0.0;
            this["31"] = 0.0;
            this["32"] = 0.0;

            // Each PIT-28A attachment adds its fields 9–15 to 20–25 and 34, and its fields 16–21
            // to 43–48. Example: two attachments whose field 9 holds 100 and 250 leave field 20 at
            // 350.
            List<Document> lc = Document.GetChildDocuments(this, DocType.PIT_28A_Document);
            foreach (Document d in lc)
            {
                // Fields 20–25 and 34 are summed over all PIT-28A attachments.
                this["20"] += d["9"];
                this["21"] += d["10"];
                this["22"] += d["11"];
                this["23"] += d["12"];
                this["24"] += d["13"];
                this["25"] += d["14"];
                this["34"] += d["15"];
                // Fields 43–48 take input from both attachment types: from PIT-28A fields 16–21
                // here and from PIT-28B fields 97–102 below, so their totals combine both.
                this["43"] += d["16"];
                this["44"] += d["17"];
                this["45"] += d["18"];
                this["46"] += d["19"];
                this["47"] += d["20"];
                this["48"] += d["21"];
            }
            lc = null;
            //Załącznik PIT-28B– strona: 3 część G

            lc = Document.GetChildDocuments(this, DocType.PIT_28B_Document);
            foreach (Document d in lc)
            {
                // Fields 27–32 are summed as well, so they collect from all PIT-28B attachments,
                // like 43–48.
                this["27"] += d["91"];
                this["28"] += d["92"];
                this["29"] += d["93"];
                this["30"] += d["94"];
                this["31"] += d["95"];
                this["32"] += d["96"];
                this["43"] += d["97"];
                this["44"] += d["98"];
                this["45"] += d["99"];
                this["46"] += d["100"];
                this["47"] += d["101"];
                this["48"] += d["102"];
            }
            // Runs only when at least one PIT-28B attachment exists. If field 1 holds a value that
            // IsNip rejects, a warning asks for a NIP; an empty field 1 raises no warning here.
            if (lc != null && lc.Count > 0 && !(GetField("1") as PageNipPeselField).IsEmpty() && !(GetField("1") as PageNipPeselField).IsNip())
            {
                UpdateErrorMessage(WarningType.Warning, "1", "Wypełniając załącznik PIT-28b należy podać NIP");
            }
        }

        /// <summary>
        /// Serializes the DataSet into a memory buffer and rewinds it. The reader's content,
        /// starting from its first node, is then copied into the document stream inside a
        /// DataSetSumator wrapper element.
        /// </summary>
        private void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
        {
            MemoryStream memstream = new MemoryStream();
            ds.WriteXml(memstream);
            memstream.Position = 0;
            XmlReader xr = XmlReader.Create(memstream);
            // Read moves the fresh reader onto its first node, so WriteNode has a current node to
            // copy.
            xr.Read();
            wr.WriteStartElement("DataSetSumator");
            wr.WriteNode(xr, false);
            wr.WriteEndElement();

        }
        /// <summary>
        /// The calculator block goes out before the base data, and ReadDataset also reads it before
        /// the base data. ReadKalkulatorInfo searches forward for the wrapper, so the two orders
        /// must stay matched.
        /// </summary>
        protected override void WriteDataset()
        {
            WriteKalkulatorInfo(m_documents.DocWriter, m_datasetkalkulator);
            base.WriteDataset();
        }

        /// <summary>
        /// Advances to the next DataSetSumator element, steps past its start tag, and loads what
        /// follows into the cleared DataSet. The element must appear after the reader's current
        /// position. If it does not, ReadToFollowing leaves the reader at end of input and
        /// ReadStartElement throws an XmlException.
        /// </summary>
        private void ReadKalkulatorInfo(XmlReader r, DataSet ds)
        {
            r.ReadToFollowing("DataSetSumator");
            r.ReadStartElement();
            ds.Clear();
            ds.ReadXml(r);
        }
        public override void ReadDataset()
        {
            // A new instance is made on each load, so calculator data from a previously loaded
            // document does not carry over.
            m_datasetkalkulator = new DataSetKalkulator();
            ReadKalkulatorInfo(m_documents.DocReader, m_datasetkalkulator);
            base.ReadDataset();
        }
        /// <summary>
        /// Recomputes the whole derived chain on each call, in a fixed order in which each step
        /// reads fields set by the steps above it. The inputs 20–25, 27–32, 34 and 43–48 are the
        /// sums UpdateFromChilds last wrote. base.Validate runs at the end, once all derived values
        /// are in place.
        /// </summary>
        public override void Validate(PageField pf)
        {
            PIT_28_Document d = this;
            string[] korekta = { "6.1", "6.2" };
            // The pair 6.1/6.2 is reconciled through CheckBoxesOnlyOne against pf; IsKorekta later
            // reads 6.2.
            CheckBoxesOnlyOne(pf, korekta);
            // Wartość z pola 26 = suma wartości z pól 20 - 25
            d["26"] = d["20"] + d["21"] + d["22"] + d["23"] + d["24"] + d["25"];
            // Wartość z pola 33 = suma wartości z pól 27 - 32
            d["33"] = d["27"] + d["28"] + d["29"] + d["30"] + d["31"] + d["32"];
            // Wartość z pola 35 = Wartość z pola 34
            d["35"] = d["34"];
            // Wartość z pola 36 = Wartość z pola 20 + Wartość z pola 27
            d["36"] = d["20"] + d["27"];
            // Wartość z pola 37 = Wartość z pola 21 + Wartość z pola 28
            d["37"] = d["21"] + d["28"];
            // Wartość z pola 38 = Wartość z pola 22 + Wartość z pola 29 + Wartość z pola 34
            d["38"] = d["22"] + d["29"] + d["34"];
            // Wartość z pola 39 = Wartość z pola 23 + Wartość z pola 30
            d["39"] = d["23"] + d["30"];
            // Wartość z pola 40 = Wartość z pola 24 + Wartość z pola 31
            d["40"] = d["24"] + d["31"];
            // Wartość z pola 41 = Wartość z pola 25 + Wartość z pola 32
            d["41"] = d["25"] + d["32"];
            // Wartość z pola 42 = Wartość z pola 36 + Wartość z pola 37 + Wartość z pola 38 + Wartość z pola 39 + Wartość z pola 40 + Wartość z pola 41
            d["42"] = d["36"] + d["37"] + d["38"] + d["39"] + d["40"] + d["41"];
            // Wartość z pola 49 = Wartość z pola 43 + Wartość z pola 44 + Wartość z pola 45 + Wartość z pola 46 + Wartość z pola 47 + Wartość z pola 48
            d["49"] = d["43"] + d["44"] + d["45"] + d["46"] + d["47"] + d["48"];
            // p49 is the combined total of both sections (42 plus 49). The shares 50–61 are
            // recomputed only when p49 is positive, which avoids dividing by zero; otherwise they
            // keep their earlier values. Example: 36 = 3000, 42 = 8000 and 49 = 2000 give p49 =
            // 10000 and 50 = 3000 * 100 / 10000 = 30.
            double p49 = (d["49"] + d["42"]);
            if (p49 > 0)
            {
                // Wartość z pola 50 = Wartość z pola 36 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["50"] = d["36"] * 100 / p49;
                // Wartość z pola 51 = Wartość z pola 37 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["51"] = d["37"] * 100 / p49;
                // Wartość z pola 52 = Wartość z pola 38 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["52"] = d["38"] * 100 / p49;
                // Wartość z pola 53 = Wartość z pola 39 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["53"] = d["39"] * 100 / p49;
                // Wartość z pola 54 = Wartość z pola 40 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["54"] = d["40"] * 100 / p49;
                // Wartość z pola 55 = Wartość z pola 41 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["55"] = d["41"] * 100 / p49;
                // Wartość z pola 56 = Wartość z pola 43 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["56"] = d["43"] * 100 / p49;
                // Wartość z pola 57 = Wartość z pola 44 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["57"] = d["44"] * 100 / p49;
                // Wartość z pola 58 = Wartość z pola 45 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["58"] = d["45"] * 100 / p49;
                // Wartość z pola 59 = Wartość z pola 46 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["59"] = d["46"] * 100 / p49;
                // Wartość z pola 60 = Wartość z pola 47 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["60"] = d["47"] * 100 / p49;
                // Wartość z pola 61 = Wartość z pola 48 * 100 / ( Wartość z pola 49 + Wartość z pola 42 )
                d["61"] = d["48"] * 100 / p49;
            }
            // 64 may not exceed 63. A larger entry is cut down to 63 and an info message reports
            // the cut. 64 plays no part in the sum for 66.
            if (d["64"] > d["63"])
            {
                UpdateErrorMessage(WarningType.Info, "64", "Ograniczono kwotę.");
                d["64"] = d["63"];
            }
            // 66 is the combined total less 62, 63 and 65, and it can become negative when those
            // exceed the total.
            d["66"] = d["42"] + d["49"] - d["62"] - d["63"] - d["65"];
            // 67 is capped at 66. Because 66 can be negative, the cap can make 67 negative as
            // well; 68 is what remains after 67.
            if (d["67"] > d["66"])
            {
                UpdateErrorMessage(WarningType.Info, "67", "Ograniczono kwotę.");
                d["67"] = d["66"];
            }
            d["68"] = d["66"] - d["67"];
            // 70 is the smaller of 69 and 68, and 71 keeps the part of 69 that did not fit.
            // Example: 68 = 500 and 69 = 800 give 70 = 500 and 71 = 300, while 69 = 200 gives 70 =
            // 200 and 71 = 0.
            if (d["69"] > d["68"])
            {
                d["70"] = d["68"];
            }
            else
            {
                d["70"] = d["69"];
            }
            d["71"] = d["69"] - d["70"];
            // 72 totals the amounts actually applied, using the capped 67 and 70 rather than the
            // raw entries.
            d["72"] = d["62"] + d["63"] + d["65"] + d["67"] + d["70"];
            // 73–78 split 72 across the six columns by their percentage shares 50–55, and each
            // result is capped at that column's amount in 36–41. Example: 50 = 30 and 72 = 1000
            // give 73 = 300, but if 36 is 250, 73 becomes 250.
            d["73"] = d["50"] * 0.01 * d["72"];
            if (d["73"] > d["36"])
            {
                d["73"] = d["36"];
            }
            d["74"] = d["51"] * 0.01 * d["72"];
            if (d["74"] > d["37"])
            {
                d["74"] = d["37"];
            }
            d["75"] = d["52"] * 0.01 * d["72"];
            if (d["75"] > d["38"])
            {
                d["75"] = d["38"];
            }
            d["76"] = d["53"] * 0.01 * d["72"];
            if (d["76"] > d["39"])
            {
                d["76"] = d["39"];
            }
            d["77"] = d["54"] * 0.01 * d["72"];
            if (d["77"] > d["40"])
            {
                d["77"] = d["40"];
            }
            d["78"] = d["55"] * 0.01 * d["72"];
            if (d["78"] > d["41"])
            {
                d["78"] = d["41"];
            }
            // f56–f61 are the uncapped shares of 72 that fall on 43–48; 79 sums them as they are,
            // before any rounding.
            double f56 = d["56"] * 0.01 * d["72"];
            double f57 = d["57"] * 0.01 * d["72"];
            double f58 = d["58"] * 0.01 * d["72"];
            double f59 = d["59"] * 0.01 * d["72"];
            double f60 = d["60"] * 0.01 * d["72"];
            double f61 = d["61"] * 0.01 * d["72"];
            d["79"] = f56 + f57 + f58 + f59 + f60 + f61;
            // 80–85 are the column amounts 36–41 less their capped shares. Since each share is at
            // most its amount, each difference is zero or more.
            d["80"] = d["36"] - d["73"];
            d["81"] = d["37"] - d["74"];
            d["82"] = d["38"] - d["75"];
            d["83"] = d["39"] - d["76"];
            d["84"] = d["40"] - d["77"];
            d["85"] = d["41"] - d["78"];
            // f56–f61 are reused to hold 43–48 less their shares. Convert.ToInt32 rounds each to
            // the nearest whole number, sending halves to the even neighbour (2.5 becomes 2, 3.5
            // becomes 4). Values outside the int range throw OverflowException. These remainders
            // can be negative when a share exceeds its amount.
            f56 = d["43"] - f56;
            f56 = Convert.ToInt32(f56);
            f57 = d["44"] - f57;
            f57 = Convert.ToInt32(f57);
            f58 = d["45"] - f58;
            f58 = Convert.ToInt32(f58);
            f59 = d["46"] - f59;
            f59 = Convert.ToInt32(f59);
            f60 = d["47"] - f60;
            f60 = Convert.ToInt32(f60);
            f61 = d["48"] - f61;
            f61 = Convert.ToInt32(f61);
            // 86 adds the rounded remainders, and 87 adds 86 to the unrounded 80–85.
            d["86"] = f56 + f57 + f58 + f59 + f60 + f61;
            d["87"] = d["80"] + d["81"] + d["82"] + d["83"] + d["84"] + d["85"] + d["86"];
            // 88–93 apply fixed multipliers of 3, 5.5, 8.5, 10, 17 and 20 percent to 80–85.
            // Example: 80 = 10000 gives 88 = 300.
            d["88"] = d["80"] * 0.03;
            d["89"] = d["81"] * 0.055;
            d["90"] = d["82"] * 0.085;
            d["91"] = d["83"] * 0.1;
            d["92"] = d["84"] * 0.17;
            d["93"] = d["85"] * 0.2;
            // 94 applies its own multipliers (15, 27.5, 42, 50, 75 and 75 percent) to the rounded
            // f56–f61, which exist only as locals and are never stored in fields; 95 then totals
            // 88–94.
            d["94"] = f56 * 0.15 + f57 * 0.275 + f58 * 0.42 + f59 * 0.5 + f60 * 0.75 + f61 * 0.75;
            d["95"] = d["88"] + d["89"] + d["90"] + d["91"] + d["92"] + d["93"] + d["94"];
            // 98 is 95 plus 96 minus 97; fields 96–99 also get calculator buttons in DocumentNew.
            d["98"] = d["95"] + d["96"] - d["97"];
            // The caps run in order. 99 is limited to 98 first, and the limits on both 100 and 101
            // then use the already capped 99; each cut raises an info message.
            if (d["99"] > d["98"])
            {
                UpdateErrorMessage(WarningType.Info, "99", "Ograniczono kwotę.");
                d["99"] = d["98"];
            }
            if (d["100"] > d["99"])
            {
                UpdateErrorMessage(WarningType.Info, "100", "Ograniczono kwotę.");
                d["100"] = d["99"];
            }
            if (d["101"] > (d["98"] - d["99"]))
            {
                UpdateErrorMessage(WarningType.Info, "101", "Ograniczono kwotę.");
                d["101"] = d["98"] - d["99"];
            }
            // 103 takes the smaller of 102 and the remainder 98 − 99 − 101, 104 keeps the unused
            // part of 102, and 105 is what is left after 103. Example: 98 = 1000, 99 = 100, 101 =
            // 200 and 102 = 1000 give a remainder of 700, so 103 = 700, 104 = 300 and 105 = 0. 100
            // does not enter this step.
            if (d["102"] < (d["98"] - d["99"] - d["101"]))
            {
                d["103"] = d["102"];
            }
            else
            {
                d["103"] = d["98"] - d["99"] - d["101"];
            }
            d["104"] = d["102"] - d["103"];
            d["105"] = d["98"] - d["99"] - d["101"] - d["103"];
            // 108.1–108.3 are reconciled the same way as 6.1/6.2; DocumentNew ticks 108.3 for a
            // new document.
            string[] sposob = { "108.1", "108.2", "108.3" };
            CheckBoxesOnlyOne(pf, sposob);
            // 110 and 111 are opposite differences; the amount fields store a negative result as
            // zero. Example: 105 = 1200, 107 = 0 and 109 = 1000 give 110 = 200 and 111 = 0.
            d["110"] = d["105"] + d["107"] - d["109"];
            d["111"] = d["109"] - d["105"] - d["107"];
            // 123 totals the eleven fields 112–122 from the last page.
            d["123"] = d["112"] + d["113"] + d["114"] + d["115"] + d["116"] + d["117"] + d["118"] + d["119"] + d["120"] + d["121"] + d["122"];

            // 126 is derived from 105 through SetOPPValue. Whenever 126 comes out positive, field
            // 125 must hold text, or an error is raised on it.
            d["126"] = SetOPPValue(d["105"]);
            if (d["126"] > 0)
            {
                if (String.IsNullOrEmpty(GetField("125").Value.ToString()))
                {
                    UpdateErrorMessage(WarningType.Error, "125", "Wpisz numer KRS");
                }
            }
            // 135.x and 136.x go through CheckBoxesOneOrNothing, not the CheckBoxesOnlyOne used
            // for 6.x and 108.x.
            string[] pole135 = { "135.1", "135.2" };
            CheckBoxesOneOrNothing(pf, pole135);
            string[] pole136 = { "136.1", "136.2", "136.3" };
            CheckBoxesOneOrNothing(pf, pole136);
            // Fields 130–134, read-only on the form, are handed to SetFieldChildCount with one
            // attachment type each: 130 PIT-O, 131 PIT-D, 132 PIT-2K, 133 PIT-28A and 134 PIT-28B.
            SetFieldChildCount(DocType.PIT_D_Document, "131");
            SetFieldChildCount(DocType.PIT_2K_Document, "132");
            SetFieldChildCount(DocType.PIT_O_Document, "130");
            SetFieldChildCount(DocType.PIT_28A_Document, "133");
            SetFieldChildCount(DocType.PIT_28B_Document, "134");
            base.Validate(pf);
        }
        /// <summary>
        /// Builds the four pages in order. Most ids come from the running counter nFieldId, so an
        /// add call's place in the sequence fixes its id. Inserting or removing a call shifts the
        /// ids that follow it up to the next counter reset, which would break the numbers used by
        /// Validate, UpdateFromChilds and the getters. Checkbox options and fields 137 and 138 are
        /// named explicitly.
        /// </summary>
        public override void DocumentNew()
        {
            // count numbers the pages 0 to 3 in the order they are created.
            int count = 0;
            float xDecimalColumn1 = 269.0F, xDecimalColumn2 = 381.0F, xDecimalColumn3 = 493.0F, xDecimalColumn4 = 604.0F, xDecimalColumn5 = 716.0F, xDecimalColumn6 = 827.0F, xDecimalColumn7 = 940.0F;
            float widthDecimalColumn = 105.0F, width7DecimalColumn = 160.0F;
            float hPos5_10 = 46.6F;
            int nFieldId = 45;
            float yStart = 528.0F;
            PageField f = null;
            Page p = null;

            p = new Page(this, count++);
            f = p.AddNipPeselField("1", new RectangleF(203, 93, 330, 26));      //NIP
            f.Tag = "Podatnik.Nip";
            f = p.AddYearField("4", new Rectangle(812, 218, 118, 26));
            f.Tag = "Tax.Year";
            f = p.AddUSTextField("5", new RectangleF(102, 409, 550, 26));
            f = p.AddCheckedField("6.1", new Rectangle(677, 413, 15, 15));
            // 6.1 starts ticked, and 6.2 is given no value here.
            f.SetValue(true);
            f = p.AddCheckedField("6.2", new Rectangle(851, 413, 15, 15));
            // AddPodatnikData receives 7 (the same number GetPodatnikLongName and
            // GetPodatnikShortName pass), a position, and the current row step of 46.6.
            AddPodatnikData(p, "Podatnik", 7, 106, 499, hPos5_10);

            // From here ids run in sequence from 20. Page 1 gets the rows 20–26 and 27–33 across
            // seven columns, then 34 in column 3 and 35 in column 7, then the rows 36–42 and
            // 43–49, and finally the percent rows 50–55 and 56–61 in columns 1–6. The seventh
            // column is wider, at 160 instead of 105.
            nFieldId = 20;
            yStart = 822.0F;
            hPos5_10 = 94.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn6, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn7, yStart, width7DecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn6, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn7, yStart, width7DecimalColumn, 26));
            yStart = 1007.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn7, yStart, width7DecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn6, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn7, yStart, width7DecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn6, yStart, widthDecimalColumn, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn7, yStart, width7DecimalColumn, 26));
            // The percent fields narrow to width 80, and that width holds for the rest of page 1.
            yStart = 1287.0F;                                                                                                           //udzial procentowy
            widthDecimalColumn = 80.0F;
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn6, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            f = p.AddPercentField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn6, yStart, widthDecimalColumn, 26));
            p.ImageName = "Png\\pit-28_1.png";
            m_pages.Add(p);

            // Page 2 holds 62–79 as currency fields and 80–87 as short currency fields, all in one
            // column at x 832. The y position restarts at section breaks and otherwise steps by
            // 46.6, or by 44.6 from 80 onwards.
            p = new Page(this, count++);
            xDecimalColumn1 = 832.0F;
            widthDecimalColumn = 255.0F;
            yStart = 185.0F;
            hPos5_10 = 46.6F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart = 463.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart = 740.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart = 835.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart = 1205.0F;
            hPos5_10 = 44.6F;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            p.ImageName = "Png\\pit-28_2.png";
            m_pages.Add(p);

            // Page 3 has 88–93 in one row with individual rectangles, then a column at x 840
            // holding 94, 95–98, 99–104 and 105.
            p = new Page(this, count++);
            yStart = 218.0F;
            widthDecimalColumn = 170.0F;
            xDecimalColumn1 = 840.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(101, yStart, 155, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(266, yStart, 155, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(432, yStart, 170, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(608, yStart, 155, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(773, yStart, 150, 26));
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(932, yStart, 168, 26));
            yStart = 265.0F;
            widthDecimalColumn = 493.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, 260, 26));
            yStart = 309.0F;
            widthDecimalColumn = 260.0F;
            hPos5_10 = 46.6F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart = 542.0F;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart = 866.0F;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            // 106 is a year field at a fixed rectangle and marked NotRequired; 107 sits in the
            // same row, at the yStart set by the step above.
            f = p.AddYearField(String.Format("{0}", nFieldId++), new Rectangle(706, 915, 118, 26)); f.Attribute = Field.FieldAttribute.NotRequired;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddCheckedField("108.1", new Rectangle(229, 1012, 15, 15));
            f = p.AddCheckedField("108.2", new Rectangle(552, 1012, 15, 15));
            f = p.AddCheckedField("108.3", new Rectangle(901, 1012, 15, 15)); f.SetValue(true);
            yStart = 1101.0F;
            // After 107 the counter stands at 108, which the checkboxes 108.1–108.3 use, so it
            // jumps to 109 for 109–111.
            nFieldId = 109;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            p.ImageName = "Png\\pit-28_3.png";
            m_pages.Add(p);

            // Page 4 has the short currency fields 112–117 and 118–122 in two rows, followed by
            // 123 and 124 in a column at x 820.
            p = new Page(this, count++);
            yStart = 269.0F;
            xDecimalColumn1 = 263.0F;
            xDecimalColumn2 = 402.0F;
            xDecimalColumn3 = 541.0F;
            xDecimalColumn4 = 681.0F;
            xDecimalColumn5 = 820.0F;
            xDecimalColumn6 = 959.0F;
            widthDecimalColumn = 115.0F;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn6, yStart, widthDecimalColumn, 26));
            yStart = 362.0F;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn2, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn3, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn4, yStart, widthDecimalColumn, 26));
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn5, yStart, widthDecimalColumn, 26));
            yStart = 408.0F;
            widthDecimalColumn = 250.0F;
            xDecimalColumn1 = 820.0F;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart += hPos5_10;
            f = p.AddShortCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, widthDecimalColumn, 26));
            yStart = 554.0F;
            xDecimalColumn1 = 100.0F;

            yStart = 583.0F;
            // 125 is a combo built from OppSettings data; 126 beside it is read-only because
            // Validate computes it.
            f = p.AddComboOppField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, 370, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
            // AddWybierz has an empty body, so this call changes nothing.
            AddWybierz(f);
            f = p.AddCurrencyField(String.Format("{0}", nFieldId++), new RectangleF(912, yStart, 180, 26));
            f.Attribute = Field.FieldAttribute.ReadOnly;
            yStart = 708.0F;
            // 127–129 follow: a field built from OppSettings target details, a checkbox and a free
            // text line.
            f = p.AddOppField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, 830, 26), OppSettings.GetOppTargetDetailAttributeOpp(), OppSettings.GetOppTargetDetail(), string.Empty, string.Empty);
            f = p.AddCheckedField(String.Format("{0}", nFieldId++), new Rectangle(1011, 714, 15, 15));
            yStart = 752.0F;
            f = p.AddTextField(String.Format("{0}", nFieldId++), new RectangleF(xDecimalColumn1, yStart, 978, 26));

            yStart = 887.0F;
            widthDecimalColumn = 80.0F;
            // 130–134 are read-only number fields that Validate fills through SetFieldChildCount.
            f = p.AddNumberField(String.Format("{0}", nFieldId++), new RectangleF(105, yStart, widthDecimalColumn, 26)); f.Attribute = Field.FieldAttribute.ReadOnly;
            f = p.AddNumberField(String.Format("{0}", nFieldId++), new RectangleF(218, yStart, widthDecimalColumn, 26)); f.Attribute = Field.FieldAttribute.ReadOnly;
            f = p.AddNumberField(String.Format("{0}", nFieldId++), new RectangleF(326, yStart, widthDecimalColumn, 26)); f.Attribute = Field.FieldAttribute.ReadOnly;
            f = p.AddNumberField(String.Format("{0}", nFieldId++), new RectangleF(457, yStart, widthDecimalColumn, 26)); f.Attribute = Field.FieldAttribute.ReadOnly;
            f = p.AddNumberField(String.Format("{0}", nFieldId++), new RectangleF(596, yStart, widthDecimalColumn, 26)); f.Attribute = Field.FieldAttribute.ReadOnly;

            f = p.AddCheckedField("135.1", new Rectangle(786, 893, 15, 15));
            f = p.AddCheckedField("135.2", new Rectangle(926, 893, 15, 15));

            // 136.3 is the leftmost box (x 132), placed ahead of 136.1 and 136.2.
            f = p.AddCheckedField("136.3", new Rectangle(132, 973, 15, 15));
            f = p.AddCheckedField("136.1", new Rectangle(237, 973, 15, 15));
            f = p.AddCheckedField("136.2", new Rectangle(342, 973, 15, 15));
            f = p.AddTextField("137", new RectangleF(474, 957, 590, 50));
            yStart = 1031.0F;
            f = p.AddNumberField("138", new RectangleF(95, yStart, 980, 26));
            p.ImageName = "Png\\pit-28_4.png";
            m_pages.Add(p);
            // Calculated fields are made read-only by id ranges, then by an explicit list that
            // also names ids outside those ranges.
            SetFieldAttribute(20, 62, Field.FieldAttribute.ReadOnly);
            SetFieldAttribute(73, 86, Field.FieldAttribute.ReadOnly);
            SetFieldAttribute(88, 94, Field.FieldAttribute.ReadOnly);
            string[] calc = { "26", "33", "36", "65", "66", "67", "68", "69", "70", "71", "72", "87", "94", "95", "98", "101", "102", "104", "105", "110", "111", "123" };
            SetReadOnlyFieldAttribute(calc);

            // Fields 96–99 get calculator buttons through AddingSumator; the Sorting list passed
            // with them is empty.
            var KwotaList = new List<string>();
            KwotaList.Add("96");
            KwotaList.Add("97");
            KwotaList.Add("98");
            KwotaList.Add("99");

            List<String> Sorting = new List<string>();
            AddingSumator(KwotaList, Sorting);
            // AddUrzedySkarboweButton is attached to field 5, the field that GetUSName and
            // GetUSAccount read.
            AddUrzedySkarboweButton("5");
        }
        private void AddWybierz(Pity.PageField f)
        {
        }
        /// <summary>
        /// Shows the wait cursor, loads the OPP list into a new dialog, and opens it modally for
        /// this document. The clicked button's Name is passed as the field to update.
        /// </summary>
        private void buttonWybierz_Click(object sender, EventArgs e)
        {
            WaitCursor.Show();
            Pity.Dialogs.OppDialog d = new Pity.Dialogs.OppDialog();
            d.ReadOppList();
            d.Document = this;
            d.UpdateFieldName = ((Button)sender).Name;
            d.ShowDialog();
        }
        /// <summary>
        /// The clicked button's Name becomes FieldName, and the dialog is loaded from
        /// m_datasetkalkulator. Its results are written back to that DataSet only when the dialog
        /// closes with OK, so a cancel leaves nothing written back.
        /// </summary>
        protected override void ButtonSumatorClick(object sender)
        {
            FieldName = ((Button)sender).Name;
            Pity.Dialogs.KalkulatorDialog dlg = new Pity.Dialogs.KalkulatorDialog();
            dlg.FieldName = FieldName;
            dlg.ReadDataset(m_datasetkalkulator);
            dlg.Document = this;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.WriteDataset(m_datasetkalkulator);
            }
        }

        /// <summary>
        /// Casts field 5 to PageUSTextField and returns the account number it supplies.
        /// </summary>
        public override string GetUSAccount()
        {
            PageUSTextField utxt = (PageUSTextField)GetField("5");
            return utxt.GetAccountNumber();

        }
        /// <summary>
        /// Unboxes the value of checkbox 6.2; the direct cast throws if that value is not a
        /// Boolean.
        /// </summary>
        public override Boolean IsKorekta()
        {
            return (Boolean)GetField("6.2").Value;
        }
        public override string GetUSName()
        {
            return GetField("5").Value.ToString();
        }
        /// <summary>
        /// Returns field 110, computed in Validate as 105 + 107 − 109, as text.
        /// </summary>
        public override string GetTax()
        {
            return GetField("110").Value.ToString();
        }
        /// <summary>
        /// Field 1 can hold a value that IsNip rejects (UpdateFromChilds checks this); its text is
        /// returned either way.
        /// </summary>
        public override string GetPodatnikNip()
        {
            return GetField("1").Value.ToString();
        }
        public override string GetPodatnikYear()
        {
            return GetField("4").Value.ToString();
        }
        public override string GetPodatnikLongName()
        {
            return GetPodatnikLongName(7);
        }
        public override string GetPodatnikShortName()
        {
            return GetPodatnikShortName(7);
        }
        public override string GetPodatnikPesel()
        {
            return GetField("10").Value.ToString();
        }
    }
}

/*
 * Implements the PIT-36L form as a three-page document whose numbered fields are created by
 * DocumentNew, recomputed by Validate and partly filled from attached PIT/B and PIT/ZG child
 * documents by UpdateFromChilds. Field names are mostly sequential numbers, so the arithmetic in
 * Validate and UpdateFromChilds depends on the creation order in DocumentNew. A separate
 * calculator dataset is kept per document; it is written to and read from the shared document XML
 * stream just before the base class data, and edited through a dialog opened by the calculator
 * buttons. The remaining overrides expose single field values to the rest of the program.
 */
using System;
using PdfSharp.Drawing;
using System.IO;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using PdfSharp.Pdf;
using System.Drawing;
using System.Windows.Forms;

using Pity.Dialogs;
using Pity.Datasets;

namespace Pity
{
    public class PIT_36L_Document : Document
    {
        private ToolTip m_toolTip = new ToolTip();

        /// <summary>
        /// Calculator data behind the calculator buttons; it is replaced on every load and updated
        /// only when the calculator dialog is confirmed.
        /// </summary>
        private DataSetKalkulator m_datasetkalkulator = new DataSetKalkulator();
        /// <summary>
        /// Name of the button that last opened the calculator, passed to the dialog so it knows
        /// which field it serves.
        /// </summary>
        private string FieldName = string.Empty;

        /// <summary>
        /// Only sets the source PDF path and the document type; fields and pages are created later
        /// by DocumentNew.
        /// </summary>
        public PIT_36L_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = @"Pdf\pit-36l.pdf";
            m_docType = DocType.PIT_36L_Document;
        }

        //***** KALKULATOR *****

        private void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
        {
            // The dataset is serialized into memory first so its XML can be copied node by node
            // into the larger document stream.
            MemoryStream ms = new MemoryStream();
            ds.WriteXml(ms);
            ms.Position = 0;

            // Read positions the reader on the first node so WriteNode starts copying from there;
            // the copy is wrapped in a DataSetSumator element so ReadKalkulatorInfo can find it
            // again.
            XmlReader r = XmlReader.Create(ms);
            r.Read();

            wr.WriteStartElement("DataSetSumator");
            wr.WriteNode(r, false);
            wr.WriteEndElement();
        }

        protected override void WriteDataset()
        {
            // The calculator block is written before the base data, and ReadDataset reads it in
            // the same order; the reader is sequential, so swapping either order would make one
            // side miss its data.
            WriteKalkulatorInfo(m_documents.DocWriter, m_datasetkalkulator);
            base.WriteDataset();
        }

        private void ReadKalkulatorInfo(XmlReader r, DataSet ds)
        {
            // Skips forward to the DataSetSumator element and steps inside it, so ReadXml starts
            // at the serialized dataset rather than at the wrapper.
            r.ReadToFollowing("DataSetSumator");
            r.ReadStartElement();
            ds.Clear();
            ds.ReadXml(r);
        }

        public override void ReadDataset()
        {
            // A fresh dataset is created on each load so data from a previously open document
            // cannot leak into this one.
            m_datasetkalkulator = new DataSetKalkulator();

            ReadKalkulatorInfo(m_documents.DocReader, m_datasetkalkulator);
            base.ReadDataset();
        }

        /// <summary>
        /// Adds form-specific warnings after the base warnings. Each check first clears its message
        /// with WarningType.Null, so a warning raised earlier disappears once the user corrects the
        /// field.
        /// </summary>
        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();
            PageField pf = null;

            // Field 22 is required only when checkbox 21 is ticked; with 21 unticked the cleared
            // message stays cleared.
            UpdateErrorMessage(WarningType.Null, "22", "");
            if ((bool)GetField("21").Value)
            {
                pf = GetField("22");
                if (pf.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, pf.Name, "Podaj rok lub nie zaznaczaj kwadratu w pozycji 21");
                }
            }

            // When field 33 has a value, the text field "Straty z lat ubiegłych" must also be
            // filled in, otherwise an error is attached to that text field.
            pf = GetField("33");

            UpdateErrorMessage(WarningType.Null, "Straty z lat ubiegłych", "");
            if (!pf.IsEmpty())
            {
                pf = GetField("Straty z lat ubiegłych");
                if (pf.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, pf.Name, "Należy wymienić źródla strat z lat ubiegłych");
                }
            }

            // The NIP check runs only when field 1 is filled; an empty field 1 produces no message
            // here.
            if (!GetField("1").IsEmpty())
            {
                PageNipField nip = (PageNipField)GetField("1");
                if (!nip.CheckNip((string)nip.Value))
                {
                    UpdateErrorMessage(WarningType.Error, nip.Name, "Wypełniając PIT-36L należy podać numer NIP.");
                }
            }
        }

        /// <summary>
        /// Recomputes the fields fed by child documents after the base update. Fields 23 to 26 are
        /// reset to zero first, so repeated calls do not accumulate old totals.
        /// </summary>
        public override void UpdateFromChilds()
        {
            //
            // B
            //

            base.UpdateFromChilds();

            this["23"] = 0;
            this["24"] = 0;
            this["25"] = 0;
            this["26"] = 0;

            // Each PIT/B child adds its fields 52 to 55 into fields 23 to 26, one to one.
            List<Document> childs = Document.GetChildDocuments(this, DocType.PIT_B_Document);

            foreach (Document doc in childs)
            {
                this["23"] += doc["52"];
                this["24"] += doc["53"];
                this["25"] += doc["54"];
                this["26"] += doc["55"];
            }

            double d23 = 0;
            double d29 = 0;

            // PIT/ZG children add their field 29 to field 23 and also keep separate totals: d23
            // for field 29 and d29 for field 30, used for the limit on field 48.
            childs = Document.GetChildDocuments(this, DocType.PIT_ZG_Document);
            foreach (Document doc in childs)
            {
                this["23"] += doc["29"];
                d23 += doc["29"];
                d29 += doc["30"];
            }

            double d48 = 0;
            // Field 48 is the share of field 46 proportional to the PIT/ZG part of field 37,
            // capped by the PIT/ZG field 30 total. Example: 46 = 1900, d23 = 4000, 37 = 10000
            // gives 1900 * 4000 / 10000 = 760; with d29 = 500 field 48 becomes 500. The check on
            // 37 prevents division by zero, and with no positive income d48 stays 0.
            this["25"] = this["23"] - this["24"];
            if (this["25"] + this["30"] > 0 && this["37"] != 0)
                d48 = this["46"] * d23 / this["37"];

            this["48"] = Math.Min(d48, d29);
        }

        /// <summary>
        /// Recalculates all derived fields from the values entered. The steps run in a fixed order
        /// because each later field reads fields computed above it, and the base validation runs
        /// last.
        /// </summary>
        public override void Validate(PageField pf)
        {
            Document doc = this;

            // Keeps checkboxes 6.1 and 6.2 mutually exclusive; IsKorekta reads 6.2.
            CheckBoxesOnlyOne(pf, "6.1", "6.2");

            // Page 1 holds two rows of five columns (23 to 27 and 28 to 32). Fields 25/26 and
            // 30/31 hold the two opposite differences of each row's first two columns, e.g. 23 =
            // 5000 and 24 = 3000 give 25 = 2000.
            doc["25"] = doc["23"] - doc["24"];
            doc["30"] = doc["28"] - doc["29"];
            doc["26"] = doc["24"] - doc["23"];
            doc["31"] = doc["29"] - doc["28"];

            // Only when the combined amounts in 33 and 34 exceed the total of 25 and 30 is
            // CheckSum given both amounts and field names to handle the excess.
            double nLimit = doc["33"] + doc["34"];
            string[] a = { "33", "34" };
            double nValue = doc["25"] + doc["30"];
            if (nLimit > nValue)
            {
                CheckSum(nLimit, nValue, a);
            }

            // Field 35 may not exceed field 34; a larger value is lowered to 34 and an info
            // message is shown.
            if (doc["35"] > doc["34"])
            {
                doc["35"] = doc["34"];
                UpdateErrorMessage(WarningType.Info, "35", "Ograniczono kwotę.");
            }

            // Field 37 is the total minus deductions 33, 34 and 36; 44 adds 39, 45 copies 44, and
            // 46 is 19 percent of 45, e.g. 45 = 1000 gives 46 = 190.
            doc["37"] = doc["25"] + doc["30"] - doc["33"] - doc["34"] - doc["36"];
            doc["44"] = doc["37"] + doc["39"];
            doc["45"] = doc["44"];
            doc["46"] = doc["45"] * 0.19;
            // Field 48 is subtracted here as it was last set by UpdateFromChilds, which itself
            // reads fields 46 and 37 from this method.
            doc["49"] = doc["46"] + doc["47"] - doc["48"];

            // Same excess check as for 33 and 34, now for amounts 50 and 52 against field 49.
            nLimit = doc["50"] + doc["52"];
            string[] b = { "50", "52" };
            nValue = doc["49"];
            if (nLimit > nValue)
            {
                CheckSum(nLimit, nValue, b);
            }


            if (doc["51"] > doc["50"])
            {
                doc["51"] = doc["50"];
                UpdateErrorMessage(WarningType.Info, "51", "Ograniczono kwotę.");
            }

            // Field 53 is what remains of 49 after 50 and 52; 54 copies it, 55 adds 27 and 32, and
            // 56 and 57 hold the two opposite differences between 54 and 55.
            doc["53"] = doc["49"] - doc["50"] - doc["52"];
            doc["54"] = doc["53"];
            doc["55"] = doc["27"] + doc["32"];
            doc["56"] = doc["54"] - doc["55"];
            doc["57"] = doc["55"] - doc["54"];


            // Field 62 is capped at field 61 before 64 and 65 use it.
            if (doc["62"] > doc["61"])
            {
                UpdateErrorMessage(WarningType.Info, "62", "Ograniczono kwotę.");
                doc["62"] = doc["61"];
            }

            doc["64"] = doc["61"] - doc["62"] - doc["63"];
            doc["65"] = doc["62"] + doc["63"] - doc["61"];
            // Fields 66 and 67 are opposite balances of the same terms: 54, 59, 60 and 64 on one
            // side, 58 and 65 on the other. GetTax reports field 66.
            doc["66"] = doc["54"] + doc["59"] + doc["60"] + doc["64"] - doc["58"] - doc["65"];
            doc["67"] = doc["58"] + doc["65"] - doc["54"] - doc["59"] - doc["60"] - doc["64"];

            // Field 105 is derived from field 54 through SetOPPValue; fields 109 to 111 show how
            // many child documents of each type are attached.
            doc["105"] = SetOPPValue(doc["54"]);
            SetFieldChildCount(DocType.PIT_ZG_Document, "111");
            SetFieldChildCount(DocType.PIT_B_Document, "109");
            SetFieldChildCount(DocType.PIT_Z_Document, "110");

            base.Validate(pf);
        }

        /// <summary>
        /// Builds the three pages and their fields. Numbered fields take their names from the
        /// running nField counter, so their numbers come from creation order: inserting or removing
        /// a field shifts every later number and breaks the references in Validate,
        /// UpdateFromChilds and the getters.
        /// </summary>
        public override void DocumentNew()
        {
            Page p;
            PageField pf;

            int nPage = 0;

            // Column positions for the five-column grid on page 1; the same variables are reused
            // with new values on pages 2 and 3.
            float x1 = 270f;
            float x2 = 439f;
            float x3 = 607f;
            float x4 = 772f;
            float x5 = 940f;

            
            float x11;
            float width = 150;
            float h = 46.6F;
            float dy = 40f;

            // The first currency row on page 1 starts at field 23, so the two rows of five become
            // 23 to 27 and 28 to 32.
            int nField = 23;

            float y = 1068F;

            //
            // Page 1
            //

            p = new Page(this, nPage++);
            pf = p.AddNipField("1", new Rectangle(219 , 94, 305, 26));
            pf.Tag = "Podatnik.Nip";
            pf = p.AddYearField("4", new Rectangle(608, 205, 118, 26));
            pf.Tag = "Tax.Year";
            pf = p.AddUSTextField("5", new Rectangle(106, 430, 540, 26));
            pf = p.AddCheckedField("6.1", new Rectangle(677, 436, 15, 15));
            // Field 6.1 starts ticked, so a new document is not marked as a correction.
            pf.SetValue(true);
            pf = p.AddCheckedField("6.2", new Rectangle(887, 436, 15, 15));
            // Taxpayer data fields are numbered from 7; GetPodatnikPesel relies on field 10 being
            // among them.
            AddPodatnikData(p, "Podatnik", 7, 106, 523, h);
           
            pf = p.AddCheckedField("20", new Rectangle(131, 734, 15, 15));
            pf = p.AddCheckedField("21", new Rectangle(132, 761, 15, 15));
            pf = p.AddYearField("22", new Rectangle(543, 837, 118, 26));

            y = 1008;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));
            // The second row sits one row height lower, less a small adjustment: 1008 + 46.6 - 0.9
            // = 1053.7.
            y += h-0.9f;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));    


            pf = p.AddTextField("Straty z lat ubiegłych", new RectangleF(103, 1172, 600, 26));
            y = 1172;
            width = 207;
            // Numbering jumps to 33 after the named text field; the right-hand column of fields 33
            // to 37 continues onto page 2 from 38.
            nField = 33;
            x1 = 886;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += 44.6F;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += 44.2F;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += 43.8F;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += 43.5F;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));

            p.ImageName = @"Png\pit-36l_1.png";
            m_pages.Add(p);
            //
            // Page 2
            //
            p = new Page(this, nPage++);

            // Page 2 continues the same right-hand column in groups separated by section gaps,
            // taking fields 38 to 63 in order.
            y = 139;
            h = 46f;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));


            y = 464;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));

            y = 789;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));

            y = 975;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));

            y = 1253;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));

            p.ImageName = @"Png\pit-36l_2.png";
            m_pages.Add(p);

            //
            // Page 3
            //

            p = new Page(this, nPage++);

            // Page 3 starts with fields 64 to 67, then a six-column grid from 68 to 103 in three
            // blocks of two rows.
            y = 94.5F;
            x1 = 892f;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));




            y = 379f;
            dy = 139.5f;
            h = 70f;
            x1 = 268f;
            // Columns are spaced evenly by dy: starting at 268 with a step of 139.5, the columns
            // sit at 268, 407.5, 547, 686.5, 826 and 965.5.
            x2 = x1 + dy;
            x3 = x2 + dy;
            x4 = x3 + dy;
            x5 = x4 + dy;
            x11 = x5 + dy;
            width = 112;


            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x11, y, width, 26));

            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x11, y, width, 26));

            y = 564f;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x11, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x11, y, width, 26));

            y = 754f;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x11, y, width, 26));
            y += h;
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x4, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x5, y, width, 26));
            pf = p.AddShortCurrencyField(string.Format("{0}", nField++), new RectangleF(x11, y, width, 26));


            y = 924f;
            x1 = 105;
            y = 952;
            // Field 104 is a combo box filled from OppSettings.
            pf = p.AddComboOppField(string.Format("{0}", nField++), new RectangleF(x1, y, 370, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp","Krs");
            AddWybierz(pf);

            // Field 105 is read-only because Validate derives it from field 54.
            pf = p.AddCurrencyField(string.Format("{0}", nField++), new RectangleF(916, y, 170, 26));
            pf.Attribute = Field.FieldAttribute.ReadOnly;

            y = 1075;
            // Fields 106 to 108 follow; the three number fields below become 109 to 111, which
            // Validate fills with child document counts, and the last two become 112 and 113.
            pf = p.AddOppField(string.Format("{0}", nField++), new RectangleF(x1, y, 830, 26), OppSettings.GetOppTargetDetailAttributeOpp(), OppSettings.GetOppTargetDetail(), "", "");
            pf = p.AddCheckedField(string.Format("{0}", nField++), new Rectangle(1013, 1082, 15, 15));

            y = 1122;
            pf = p.AddTextField(string.Format("{0}", nField++), new RectangleF(105, y, 980, 26));


            y = 1215;
            x2 = 442;
            x3 = 776;
            pf = p.AddNumberField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddNumberField(string.Format("{0}", nField++), new RectangleF(x2, y, width, 26));
            pf = p.AddNumberField(string.Format("{0}", nField++), new RectangleF(x3, y, width, 26));

            y += 46.6F;
            pf = p.AddNumberField(string.Format("{0}", nField++), new RectangleF(x1, y, width, 26));
            pf = p.AddNumberField(string.Format("{0}", nField++), new RectangleF(551, y, width, 26));

            p.ImageName = @"Png\pit-36l_3.png";
            m_pages.Add(p);

            // Fields 23 to 27 and 109 to 111 are made read-only as a range; the array below marks
            // the remaining fields that Validate computes.
            SetFieldAttribute(23, 27, Field.FieldAttribute.ReadOnly);
            SetFieldAttribute(109, 111, Field.FieldAttribute.ReadOnly);

            string[] aa = { 
                "25","26",
                "30", 
                "31",
                "36","37",
                "44","45","46",


                "49",
                "53",
                "54","55","56","57",
                "64","65","66","67"
                         
                              };
           
            SetReadOnlyFieldAttribute(aa);


            List<string> list1, list2;
            // The fields in list1 are registered with the calculator through AddingSumator;
            // clicking a calculator button leads to ButtonSumatorClick.
            list1 = new List<string> { "27", "28", "29", "30", "33", "34", "35", "50", "51", "58" };
            list2 = new List<string>();
            AddingSumator(list1, list2);

            // The tax office button is attached to field 5, the field that GetUSName and
            // GetUSAccount read.
            AddUrzedySkarboweButton("5");
        }

        //***********************

        private void AddWybierz(PageField f)
        {
        }

        /// <summary>
        /// Opens the OPP selection dialog and passes it this document and the clicked button's
        /// name, which the dialog uses as the field to update.
        /// </summary>
        private void buttonWybierz_Click(object sender, EventArgs e)
        {
            WaitCursor.Show();
            OppDialog woppdlg = new OppDialog();
            woppdlg.ReadOppList();
            woppdlg.Document = this;
            woppdlg.UpdateFieldName = (sender as Button).Name;
            woppdlg.ShowDialog();
        }

        protected override void ButtonSumatorClick(object sender)
        {
            // The button's Name is taken as the field name, so each calculator button must carry
            // the name of the field it serves.
            FieldName = ((Button)sender).Name;
            KalkulatorDialog dlg = new KalkulatorDialog();
            dlg.FieldName = FieldName;
            // The dialog edits its own copy loaded from the dataset; changes are written back only
            // on OK, so Cancel leaves the stored calculator data unchanged.
            dlg.ReadDataset(m_datasetkalkulator);
            dlg.Document = this;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dlg.WriteDataset(m_datasetkalkulator);
            }
        }

        public override string GetUSAccount()
        {
            // The account number comes from the tax office field 5, which is created by
            // AddUSTextField and so can be cast to PageUSTextField.
            PageUSTextField pf = (PageUSTextField)GetField("5");
            return pf.GetAccountNumber();
        }

        public override string GetUSName()
        {
            return GetField("5").Value.ToString();
        }

        public override string GetTax()
        {
            return GetField("66").Value.ToString();
        }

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
            // Taxpayer name fields start at number 7, matching the AddPodatnikData call in
            // DocumentNew.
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

        public override bool IsKorekta()
        {
            return (bool)GetField("6.2").Value;
        }
    }
}

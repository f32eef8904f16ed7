/*
 * Builds, computes and saves a two-page tax return on top of Document. DocumentNew creates
 * numbered fields over page images, most of them named by a running counter from 20, so the
 * numbers used in Validate, UpdateFromChilds and the getters depend on creation order. Validate
 * derives totals, tax, refund and loss fields from the entered amounts. UpdateFromChilds folds in
 * values from child documents of type PIT_ZG and writes field 32. A separate calculator DataSet,
 * edited through KalkulatorDialog, is saved and loaded next to the base document data, in both
 * cases ahead of it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Collections.Generic;

using Pity.Datasets;
using Pity.Dialogs;
namespace Pity
{
    public class PIT_38_Document : Document
    {
        private ToolTip m_toolTip = new ToolTip();
        /// <summary>
        /// Calculator data shared with KalkulatorDialog and saved with the document; ReadDataset
        /// replaces this instance rather than refilling it.
        /// </summary>
        private DataSetKalkulator m_datasetkalkulator = new DataSetKalkulator();

        /// <summary>
        /// Name of the button last clicked in ButtonSumatorClick, passed to the dialog as the field
        /// being calculated.
        /// </summary>
        private string FieldName = string.Empty;

        public PIT_38_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = @"Pdf\pit-38.pdf";
            m_docType = DocType.PIT_38_Document;
        }
        /// <summary>
        /// Serialises the DataSet into memory and copies it into the document writer inside a
        /// DataSetSumator element, which ReadKalkulatorInfo later searches for.
        /// </summary>
        private void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
        {
            MemoryStream str = new MemoryStream();
            ds.WriteXml(str);
            // Rewinds after writing; without this the reader would start at the end of the stream
            // and have nothing to copy.
            str.Position = 0;
            XmlReader xrSmd = XmlReader.Create(str);
            // Read moves onto the first node, so WriteNode has a current node to copy.
            xrSmd.Read();
            wr.WriteStartElement("DataSetSumator");
            wr.WriteNode(xrSmd, false);
            wr.WriteEndElement();
        }
        protected override void WriteDataset()
        {
            // The calculator block is written before the base data, and ReadDataset also reads it
            // first; keep the two orders in step.
            WriteKalkulatorInfo(m_documents.DocWriter, m_datasetkalkulator);
            base.WriteDataset();
        }
        private void ReadKalkulatorInfo(XmlReader r, DataSet ds)
        {
            // Skips forward to the DataSetSumator element and steps inside it, then clears the
            // DataSet and loads it from that position.
            r.ReadToFollowing("DataSetSumator");
            r.ReadStartElement();
            ds.Clear();
            ds.ReadXml(r);
        }
        public override void ReadDataset()
        {
            // A fresh DataSet on every read, so no rows from an earlier read remain.
            m_datasetkalkulator = new DataSetKalkulator();
            ReadKalkulatorInfo(m_documents.DocReader, m_datasetkalkulator);
            base.ReadDataset();
        }

        /// <summary>
        /// Resets the added part of field 22 to zero, adds field 31 of each PIT_ZG child to it, and
        /// sums the children's field 32 into P44. Field 32 becomes the smaller of P44 and this[31]
        /// * this[22] / this[26]. For example, 31 = 190, 22 = 500 and 26 = 1000 give 95, and
        /// children totalling 80 then set field 32 to 80.
        /// </summary>
        public override void UpdateFromChilds()
        {
            base.UpdateFromChilds();

            // Zeroing first keeps repeated calls from counting the children twice.
            GetField("22").SetAddedValue(0);
            double P44 = 0;
            
            List<Document> docs = GetChildDocuments(this, DocType.PIT_ZG_Document);
            
            foreach (Document d in docs)
            {
                GetField("22").SetAddedValue(GetField("22").GetAddedValue() + d["31"]);
                P44 += d["32"];
            }

            double P31 = 0;
            // The guard avoids dividing by a zero or negative field 26; P31 then stays 0, so field
            // 32 becomes min(0, P44).
            if (this["26"] > 0)
                P31 = this["31"] * this["22"] / this["26"];

            this["32"] = Math.Min(P31, P44);
        }

        public override void DocumentNew()
        {
            int i = 0;
            PageField pageField;

            // Naglowek strony
            float c37 = 353;
            float c37_2 = 535;
            float c39 = 743;
            float c39_2 = 926;

            float cx;

            float cx1 = 175;
            float cx2 = 200;

            // Row spacing for page one and the top of page two; it is reset to 70 for the
            // six-column grid.
            float cy = 46.6f; // Height (68) / 1,6 * 1,1;

            float dx = 40f;
            // Running name counter: each Add call takes tag++, so fields are named 20, 21 and
            // onward in creation order. Inserting or removing a field renumbers everything after
            // it, which breaks the numeric references in Validate, UpdateFromChilds, the read-only
            // lists and the getters.
            int tag = 20;

            float y = 1041.5f;
            //
            // Strona 1
            //
            Page page = new Page(this, i++);

            pageField = page.AddNipPeselField("1", new Rectangle((int)(43 + 137 + 25), (int)(42 + 20 + 32), 323, 26));
            pageField.Tag = "Podatnik.Nip";

            // Field 4 holds the year that GetPodatnikYear returns.
            pageField = page.AddYearField("4", new Rectangle(508 + 36 + 22, 248, 118, 26));
            pageField.Tag = "Tax.Year";

            // Field 5 is the tax office field; GetUSAccount casts it to PageUSTextField, and
            // AddUrzedySkarboweButton is attached to it at the end.
            pageField = page.AddUSTextField("5", new Rectangle(106, 585, 990, 26));

            // Podatnik
            pageField = page.AddCheckedField("6.1", new Rectangle(340, 636, 15, 15));
            pageField.SetValue(true);
            pageField = page.AddCheckedField("6.2", new Rectangle(698, 636, 15, 15));

            // The personal block starts at name 7; GetPodatnikPesel reads field 10, and the name
            // getters pass 7.
            AddPodatnikData(page, "Podatnik", 7, 106, 722, cy);

            //
            // 6 Przychody z odpłatnego zbycia papierów wartościowych (PIT-8C pkt 6)
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx1, 26)); // z boku
            // 7 Koszty ich uzyskania (PIT-8C pkt 7)
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37_2, y, cx2, 26));
            // The first two rows create fields 20 to 23; the third row creates 24 to 27, whose
            // values Validate computes.
            y += cy;
            // 8 Przychody z odpłatnego zbycia pozostałych papierów wartościowych (PIT-8C pkt 10)
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx1, 26)); // z boku
            // 9 Koszty ich uzyskania (PIT-8C pkt 11)
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37_2, y, cx2, 26));
            y += cy;
            // 10 Pozostałe przychody 
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx1, 26)); // z boku
            // 11 Koszty ich uzyskania 
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37_2, y, cx2, 26));
            // 12 Przychody ogółem (pkt 6+8+10)
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c39, y, cx1, 26));
            // 13 Koszty ogółem (pkt 7+9+11)
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c39_2, y, cx1, 26));
            //
            // Wiersze 15 - 19 

            c37 = 890; y = 1224;
            // The right-hand column continues with fields 28 and 29, the percentage field 30, then
            // 31 to 33.
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += 44.5f;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));

            // Field 30 defaults to 19 and serves as the percentage in Validate: with field 29 at
            // 1000, field 31 = 19 * 1000 * 0.01 = 190.
            pageField = page.AddPercentField(tag++.ToString(), new Rectangle(298, 1313, 128, 26));
            pageField.SetValue(19);

            y += 44.5f;
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += 44.5f;
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += 44.5f;
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));

            page.ImageName = @"Png\pit-38_1.png";

            m_pages.Add(page);

            //
            // Strona 2
            //
            page = new Page(this, i++);

            c37 = 890;

            y = 90f;
            // Page two starts with fields 34 and 35, followed by 36 to 44 spaced cy apart from y
            // 229.
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));

            y += cy;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));

            y = 229f;

            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            y += cy;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx2, 26));
            // Two rows of six columns create fields 45 to 56. The columns are 139.5 apart from x
            // 264 (264, 403.5, 543, 682.5, 822, 961.5), and the rows are 70 apart from y 741.
            dx = 139.5f;
            cy = 70f;
            c37 = 264;
            c37_2 = c37 + dx;
            float c37_3 = c37_2 + dx;
            float c37_4 = c37_3 + dx;
            float c37_5 = c37_4 + dx;
            float c37_6 = c37_5 + dx;
            cx = 112f;
            y = 741f;

            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_2, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_3, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_4, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_5, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_6, y, cx, 26));

            y += cy;
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_2, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_3, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_4, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_5, y, cx, 26));
            pageField = page.AddShortCurrencyField(tag++.ToString(), new RectangleF(c37_6, y, cx, 26));

            c37 = 100;
            y = 939f;

            // Field 57 is the KRS choice that Validate demands once field 58 is above zero.
            pageField = page.AddComboOppField(tag++.ToString(), new RectangleF(c37, y, 370, 26),OppSettings.GetOppAttribute(),OppSettings.GetOpp(), "Opp", "Krs");

            AddWybierz(pageField);

            // Field 58 is filled by Validate through SetOPPValue, so it is read-only here.
            pageField = page.AddCurrencyField(tag++.ToString(), new RectangleF(920, y, 170, 26));
            pageField.Attribute = PageField.FieldAttribute.ReadOnly;

            y = 1063f; 
            
            pageField = page.AddOppField(tag++.ToString(), new RectangleF(c37, y, 830, 26), OppSettings.GetOppTargetDetailAttributeOpp(),OppSettings.GetOppTargetDetail(), "", "");
            

            // Checkbox 60 sits 903 pixels right of the Opp column and 7 pixels below the row's
            // top.
            pageField = page.AddCheckedField(tag++.ToString(), new Rectangle((int)(c37 + 903) , (int)y + 7, 15, 15));

      
            y = 1107f;
            pageField = page.AddTextField(tag++.ToString(), new RectangleF(100, y, 980, 26));

            y = 1195f;
            c37 = 100;
            // Field 62 is the target Validate passes to SetFieldChildCount, and it is set
            // read-only below.
            pageField = page.AddNumberField(tag++.ToString(), new RectangleF(c37, y, 400, 26));

            page.ImageName = @"Png\pit-38_2.png";

            m_pages.Add(page);

            // Applies ReadOnly to the range 24 to 28, which covers the sums Validate computes in
            // 24 to 27.
            SetFieldAttribute(24, 28, PageField.FieldAttribute.ReadOnly);

            // Fields 29, 31, 34, 35 and 41 to 44 are outputs of Validate; a newly computed field
            // belongs in this list as well.
            SetReadOnlyFieldAttribute("29", "31", "34", "35", "41", "42", "43", "44", "62");

            #region Sumator

            // Amount fields handed to AddingSumator; the second list is passed empty.
            List<string> l1 = new List<string>();
            l1.Add("20");
            l1.Add("21");
            l1.Add("22");
            l1.Add("23");
            l1.Add("28");
            l1.Add("32");
            l1.Add("33");

            List<string> l2 = new List<string>();

            AddingSumator(l1, l2);
            #endregion
            AddUrzedySkarboweButton("5");
        }

        private void AddWybierz(PageField f)
        {
        }

        private void buttonWybierz_Click(object sender, EventArgs e)
        {
            // Loads the OPP list into the dialog and passes the clicked button's Name as the field
            // to update.
            WaitCursor.Show();
            OppDialog dlg = new OppDialog();
            dlg.ReadOppList();
            dlg.Document = this;
            dlg.UpdateFieldName = (sender as Button).Name;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens the calculator on the shared DataSet for the clicked button's Name. Only OK writes
        /// the dialog's rows back, so Cancel leaves the stored calculator data unchanged.
        /// </summary>
        protected override void ButtonSumatorClick(object sender)
        {
            FieldName = ((Button)sender).Name;
            KalkulatorDialog dlg = new KalkulatorDialog();
            dlg.FieldName = FieldName;
            dlg.ReadDataset(m_datasetkalkulator);
            dlg.Document = this;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.WriteDataset(m_datasetkalkulator);
            }
        }

        public override void Validate(PageField pf)
        {
            Document d = this;

            // After the checkbox rule, the derived fields are recomputed in dependency order, so
            // each line reads values already updated above it.
            CheckBoxesOnlyOne(pf, "6.1", "6.2");

            // Fields 26 and 27 are opposite differences: revenue 1000 and costs 600 give 26 = 400
            // and 27 = -400.
            d["24"] = d["20"] + d["22"];    // Suma przychodow
            d["25"] = d["21"] + d["23"];    // Suma kosztow
            d["26"] = d["24"] - d["25"];    // Roznica przychodow i kosztow
            d["27"] = d["25"] - d["24"];    // Wysokosc straty

            // Field 28 is capped at field 26 with an info message; e.g. 500 against 400 becomes
            // 400, which makes field 29 zero.
            if (d["28"] > d["26"])
            {
                UpdateErrorMessage(WarningType.Info, "28", "Ograniczono kwotę.");
                d["28"] = d["26"];
            }

            d["29"] = d["26"] - d["28"];                    // Podstawa obliczenia podatku
            d["31"] = d["30"] * d["29"] * 0.01;             // Podatek od dochodu
            // Field 32 comes from UpdateFromChilds; 34 and 35 are the two signs of the same
            // difference.
            d["34"] = d["31"] - d["32"] - d["33"];          // "Kwota podatku do zapłaty
            d["35"] = d["32"] + d["33"] - d["31"];          // "Kwota nadpłaty

            // Same cap pattern: field 39 is limited to field 38 before 41 and 42 are derived.
            if (d["39"] > d["38"])
            {
                UpdateErrorMessage(WarningType.Info, "39", "Ograniczono kwotę.");

                d["39"] = d["38"];
            }

            d["41"] = d["38"] - d["39"] - d["40"];                     // Strata do zrekompensowania w następnych latach
            d["42"] = d["39"] + d["40"] - d["38"];                     // Strata pozostała do rozliczenia 

            d["43"] = d["34"] + d["36"] + d["37"] + d["41"] - d["35"] - d["42"]; // Podatek lub strata w przyszłych okresach rozliczeniowych (albo do przeniesienia)
            d["44"] = d["35"] + d["42"] - d["34"] - d["36"] - d["37"] - d["41"];
            // Field 58 is derived from the tax due in field 34, and a positive 58 with an empty 57
            // raises an error.
            d["58"] = SetOPPValue(d["34"]);
            if (d["58"] > 0 && string.IsNullOrEmpty(GetField("57").Value.ToString())) 
            {
                UpdateErrorMessage(WarningType.Error, "57", "Wpisz numer KRS");
            }

            // Runs after all computations and before the base validation, with field 62 as the
            // target.
            SetFieldChildCount(DocType.PIT_ZG_Document, "62");

            base.Validate(pf);
        }
        public override string GetUSAccount()
        {
            // Field 5 was created by AddUSTextField, which this cast depends on.
            PageUSTextField us = (PageUSTextField)GetField("5");
            return us.GetAccountNumber();
        }
        public override string GetUSName()
        {
            return GetField("5").Value.ToString();
        }
        public override string GetTax()
        {
            // The reported tax is field 43, the net amount computed in Validate.
            return GetField("43").Value.ToString();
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
            // 7 is the first name of the personal block created in DocumentNew.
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
            // The cast expects the checkbox to hold a bool.
            return (bool)GetField("6.2").Value;
        }
 
    }
}

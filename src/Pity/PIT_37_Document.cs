/*
 * Builds the three-page PIT-37 form and keeps its computed amounts consistent with what the user
 * enters. DocumentNew places every field by pixel coordinates on a background image, naming most
 * fields from a running counter so that the order of the Add calls fixes each field's number. It
 * also marks computed fields read-only and hands two field lists to AddingSumator. Validate takes
 * the changed field and applies checkbox rules, recomputes differences and totals, caps amounts,
 * computes tax with Document.CalcTax, and ends with the base validation. The calculator data set
 * shared with the sumator dialogs is written to the document stream in a DataSetSumator element
 * ahead of the base data, and ReadDataset reads it back in the same order. A picture box that
 * skips magenta pixels when drawing closes the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;

using System.Windows.Forms;


namespace Pity
{
    /// <summary>
    /// Document for the PIT-37 form; field names are strings of form positions such as "37" or
    /// "6.1", and Validate reads and writes amounts through the document indexer by those names.
    /// </summary>
    public class PIT_37_Document : Document
    {
        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public override bool HasAssistant
        {
            get
            {
                return true;
            }
        }

        private ToolTip m_toolTip = new ToolTip();

        /// <summary>
        /// Calculator data set that the sumator dialogs read before they open and write back on OK;
        /// ReadDataset swaps in a fresh instance before loading it.
        /// </summary>
        private Pity.Datasets.DataSetKalkulator an = new Pity.Datasets.DataSetKalkulator();
        /// <summary>
        /// Set from the clicked button's Name, which is expected to equal a field name such as "38"
        /// or "65".
        /// </summary>
        private string FieldName = string.Empty;

        // +++++++++++++ Deklaracja +++++++++++++
        public PIT_37_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            // The three constructors differ only in which base constructor they call; each sets
            // the same PDF path and document type.
            m_pdfName = "Pdf\\pit-37.pdf";
            m_docType = DocType.PIT_37_Document;
        }

        public PIT_37_Document(Documents docs, bool bPodatnik, SposobRozliczenia sposobRozliczenia)
            : base(docs, bPodatnik, sposobRozliczenia)
        {
            m_pdfName = "Pdf\\pit-37.pdf";
            m_docType = DocType.PIT_37_Document;
        }

        public PIT_37_Document(Documents docs, bool bPodatnik, SposobRozliczenia sposobRozliczenia, OpcjaRozliczenia opcjaRozliczenia)
            : base(docs, bPodatnik, sposobRozliczenia, opcjaRozliczenia)
        {
            m_pdfName = "Pdf\\pit-37.pdf";
            m_docType = DocType.PIT_37_Document;
        }

        #region Dataset
        /// <summary>
        /// The empty override means the base SetNipTag logic is not run for this document.
        /// </summary>
        protected override void SetNipTag()
        {
        }

        /// <summary>
        /// DataSet.WriteXml fills the memory stream, and the stream is rewound to 0 so the reader
        /// starts at the beginning of that output. The node it reaches is copied inside a
        /// DataSetSumator element, the element name ReadKalkulatorInfo later searches for.
        /// </summary>
        private void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
        {
            MemoryStream stream = new MemoryStream();
            ds.WriteXml(stream);
            stream.Position = 0;
            XmlReader r = XmlReader.Create(stream);
            r.Read();
            wr.WriteStartElement("DataSetSumator");
            wr.WriteNode(r, false);
            wr.WriteEndElement();

        }

        /// <summary>
        /// The calculator block goes out before the base data. ReadDataset reads in the same order,
        /// so changing the order on one side would make the reader skip past or miss the block.
        /// </summary>
        protected override void WriteDataset()
        {
            WriteKalkulatorInfo(m_documents.DocWriter, an);
           
            base.WriteDataset();
        }

        /// <summary>
        /// ReadToFollowing moves forward to the next DataSetSumator element, and ReadStartElement
        /// consumes its start tag so ReadXml begins at the inner content. If the element is absent,
        /// ReadToFollowing leaves the reader at end of input and ReadStartElement throws an
        /// XmlException.
        /// </summary>
        private void ReadKalkulatorInfo(XmlReader r, DataSet ds)
        {
            r.ReadToFollowing("DataSetSumator");
            r.ReadStartElement();
            // Clearing first stops loaded rows from being added to rows already in the data set.
            ds.Clear();
            ds.ReadXml(r);
        
        }

        public override void ReadDataset()
        {
            // A new instance ensures nothing from the previously loaded document carries over.
            an = new Pity.Datasets.DataSetKalkulator();
            ReadKalkulatorInfo(m_documents.DocReader, an);

            base.ReadDataset();
        }

        #endregion

        #region abstract methods
        /// <summary>
        /// The message on 133 is reset first, so an earlier error disappears once 132.2 is
        /// unchecked or 133 is filled.
        /// </summary>
        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();
            UpdateErrorMessage(WarningType.Null, "133", "");
            // The bool cast relies on checkbox fields holding a boolean Value.
            if ((bool)GetField("132.2").Value)
            {
                PageField f = GetField("133");
                if (f.IsEmpty())
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wypełnić pozycję 133");
            }
        }
        /// <summary>
        /// Builds the pages in order; i gives each page its index. Field names come from fieldno,
        /// which continues across pages: the first table covers 37..63, the second 64..90, page 2
        /// continues to 106, and page 3 starts at 107. Fields Validate depends on, such as 122 and
        /// 123, land on those names only because of this call order.
        /// </summary>
        public override void DocumentNew()
        {
            int i = 0;
            Page p;
            float xLineStart = 715, xLineStart2 = 911;
            float width3 = 180;
            // A wide field spans both amount columns: 911 + 180 − 715 = 376.
            float width2 = xLineStart2 + width3 - xLineStart;
            float width;
            int fieldno;

            // One entry per table cell, five cells per row for six rows. A 0 leaves the cell
            // without a field: entries 6 and 8 are the second and fourth columns of row two, and
            // entry 28 is the fourth column of row six. That gives 27 fields per table.
            int[] visible = new int[] { 1, 1, 1, 1, 1, 1, 
                                        0, 
                                        1, 
                                        0, 
                                        1, 1, 1, 1, 1, 1, 1, 1, 1, 
                                        1, 
                                        1, 1, 1, 1, 1, 1, 1, 1, 1,
                                        0,
                                        1};

            PageField field;
            // ==================================================================
            p = new Page(this, i++);
            field = p.AddNipPeselField("1", new Rectangle(188, 90, 324, 26));
            field.Tag = "Podatnik.Nip";
            field = p.AddNipPeselField("2", new Rectangle(188, 136, 324, 26));
            field.Tag = "Malzonek.Nip";
            field = p.AddYearField("5", new Rectangle(619, 275, 115, 26));
            field.Tag = "Tax.Year";

            field = p.AddCheckedField("6.1", new Rectangle(115, 656, 15, 15));
            field = p.AddCheckedField("6.2", new Rectangle(283, 656, 15, 15));
            field = p.AddCheckedField("6.3", new Rectangle(586, 656, 15, 15));
            field = p.AddCheckedField("6.4", new Rectangle(872, 656, 15, 15));
            field = p.AddCheckedField("7", new Rectangle(115, 709, 15, 15));
            field = p.AddCheckedField("8", new Rectangle(116, 735, 15, 15));
            field = p.AddUSTextField("9", new Rectangle(108, 865 + 4, 990, 26));
            field = p.AddCheckedField("10.1", new Rectangle(412, 919, 15, 15));
            // 10.1 starts checked; IsKorekta reports the state of 10.2.
            field.SetValue(true);
            field = p.AddCheckedField("10.2", new Rectangle(631, 919, 15, 15));

            // podstawowe dane podatnika

            float yy = 46.6f;

            // The taxpayer block starts at name 11 and the spouse block at 24; GetPodatnikLongName
            // and GetPodatnikShortName use the same 11.
            int _namefield = 11;
            AddPodatnikData(p, "Podatnik", _namefield, 106, 1054, yy);

            _namefield = 24;
            AddPodatnikData(p, "Malzonek", _namefield, 106, 1287, yy);

            p.ImageName = "Png\\pit-37_1.png";

            m_pages.Add(p);
            // ==================================================================
            p = new Page(this, i++);
            // AddTable advances fieldno by the 27 visible cells, so the first table ends at 63 and
            // the second starts at 64, as set below.
            fieldno = 37;  // 41-4 = 37 trzeba zaczynac od kolumny A 

            // --------------------------------zaczyna sie tabela------------------
            int cell = 0;
            // Row y for row l is y + yy·l; for example, row three (l = 2) of the second table sits
            // at 646 + 93.2 = 739.2, truncated to 739.
            float y = 274;
            AddTable(p, ref fieldno, ref cell, y, yy, visible);

            // --------------------------------zaczyna sie druga tabela------------------

            fieldno = 64;
            cell = 0;
            y = 646;
            AddTable(p, ref fieldno, ref cell, y, yy, visible);

            // --------------------------------zaczyna sie trzecia tabela------------------

            fieldno = 91;
            y = 972;
            // The third table starts at 91 with paired columns: 91/92, 93/94, 95/96 and 97/98, in
            // which the right-hand field of each pair belongs to the set EnableMalzonek toggles.
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width3, 26));
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart2, y, width3, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width3, 26));
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart2, y, width3, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width3, 26));
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart2, y, width3, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width3, 26));
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart2, y, width3, 26));

            // The row pitch drops from 46.6 to 44.2 here and rises to 45.95 below; that last value
            // is also used for the rows on page 3.
            yy -= 2.4f;
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            yy += 1.75f;
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            // Jumps to a fixed y for 104, which is created as a short currency field; 105 and 106
            // follow.
            y = 1435;
            field = p.AddShortCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));

            p.ImageName = "Png\\pit-37_2.png";

            m_pages.Add(p);
            // ==================================================================
            p = new Page(this, i++);

            // Page 3 begins with 107, the field Validate computes as 105 + 106.
            y = 92;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));


            y = 183.65f;
            // Fields 108 to 113 are paired as on page 2, followed by single fields 114 to 117 and
            // short fields 118 to 121.
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width3, 26));
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart2, y, width3, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width3, 26));
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart2, y, width3, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width3, 26));
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart2, y, width3, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y = 552;
            field = p.AddShortCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddShortCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy + 2;
            field = p.AddShortCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));
            y += yy;
            field = p.AddShortCurrencyField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, width2, 26));

            y = 791;
            // From here on, fields start at the left margin 102 rather than at the amount column.
            xLineStart = 102;



            y = 820;
            // Field 122 holds the selection that Validate requires when 123 is positive.
            field = p.AddComboOppField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, 370, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
            AddWybierz(field);
            // Field 123 is read-only because Validate fills it from SetOPPValue.
            field = p.AddCurrencyField(string.Format("{0}", fieldno++), new RectangleF(921, y, 170, 26));
            field.Attribute = Field.FieldAttribute.ReadOnly;

            y = 943;
            field = p.AddOppField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, 830, 26), OppSettings.GetOppTargetDetailAttributeOpp(), OppSettings.GetOppTargetDetail(), "", "");
            field = p.AddCheckedField(string.Format("{0}", fieldno++), new Rectangle(1014, 951, 15, 15));

            y = 989;
            field = p.AddTextField(string.Format("{0}", fieldno++), new RectangleF(xLineStart, y, 983, 26));



            width = 70;

            float xDelta = 84; // odleglosc

            // Four number fields placed at 102, 186, 270 and 354 become 127 to 130; Validate fills
            // 127 to 129 with SetFieldChildCount.
            float xC = xLineStart;
            float xD = xC + xDelta;
            float xE = xD + xDelta;
            float xF = xE + xDelta;

            y = 1172;

            field = p.AddNumberField(string.Format("{0}", fieldno++), new RectangleF(xC, y, width, 26));
            field = p.AddNumberField(string.Format("{0}", fieldno++), new RectangleF(xD, y, width, 26));
            field = p.AddNumberField(string.Format("{0}", fieldno++), new RectangleF(xE, y, width, 26));
            field = p.AddNumberField(string.Format("{0}", fieldno++), new RectangleF(xF, y, 105, 26));

            // The 131 and 132 checkboxes and field 133 are named explicitly instead of from
            // fieldno.
            field = p.AddCheckedField("131.1", new Rectangle(489, 1171, 15, 15));
            field = p.AddCheckedField("131.2", new Rectangle(632, 1171, 15, 15));
            field = p.AddCheckedField("132.1", new Rectangle(770, 1173, 15, 15));
            field = p.AddCheckedField("132.2", new Rectangle(889, 1173, 15, 15));
            field = p.AddCheckedField("132.3", new Rectangle(1001, 1173, 15, 15));

            y = 1220;
            field = p.AddTextField(string.Format("{0}", "133"), new RectangleF(xC, y, 980, 26));

            p.ImageName = "Png\\pit-37_3.png";

            m_pages.Add(p);

            //++++++++ Sumator ++++++++++++++++
            string[] buttons = new string[]{
                "60", "61", "62", "63", "87", "88", "89", "90", "95", "96",
                "97", "98", "101", "102", "103", "104", "105", "107", "112", "113",
                "114", "116", "117", "118", "119", "120", "121", "127", "128", "129", "130"
            };

            // Every entry is a field that Validate or SetFieldChildCount computes, so the user
            // cannot edit it.
            SetReadOnlyFieldAttribute(buttons);


            List<string> sumy, sumyOdejmij;
            PreventChangePodatnikOrder();

            // The first list holds first-column and left-hand amounts (37..59 plus 91, 93, 106,
            // 108, 110). The second list holds the matching second-table and right-hand amounts
            // that EnableMalzonek switches together with field 2, which is tagged Malzonek.Nip.
            sumy = new List<string>();
            sumy.Add("37");
            sumy.Add("38");
            sumy.Add("41");
            sumy.Add("42");
            sumy.Add("44");
            sumy.Add("45");
            sumy.Add("46");
            sumy.Add("49");
            sumy.Add("50");
            sumy.Add("51");
            sumy.Add("54");
            sumy.Add("55");
            sumy.Add("56");
            sumy.Add("59");
            sumy.Add("91");
            sumy.Add("93");
            sumy.Add("106");
            sumy.Add("108");
            sumy.Add("110");

            sumyOdejmij = new List<string>();
            sumyOdejmij.Add("92");
            sumyOdejmij.Add("94");
            sumyOdejmij.Add("64");
            sumyOdejmij.Add("65");
            sumyOdejmij.Add("68");
            sumyOdejmij.Add("69");
            sumyOdejmij.Add("71");
            sumyOdejmij.Add("72");
            sumyOdejmij.Add("73");
            sumyOdejmij.Add("76");
            sumyOdejmij.Add("77");
            sumyOdejmij.Add("78");
            sumyOdejmij.Add("81");
            sumyOdejmij.Add("82");
            sumyOdejmij.Add("83");
            sumyOdejmij.Add("86");
            sumyOdejmij.Add("109");
            sumyOdejmij.Add("111");

            AddingSumator(sumy, sumyOdejmij);
            //przyciski slownikowe

            AddUrzedySkarboweButton("9");

        }

        private void AddWybierz(PageField f)
        {
        }

        private void buttonWybierz_Click(object sender, EventArgs e)
        {
            WaitCursor.Show();
            Dialogs.OppDialog dlg = new Pity.Dialogs.OppDialog();
            dlg.ReadOppList();
            dlg.Document = this;
            dlg.UpdateFieldName = (sender as Button).Name;
            dlg.ShowDialog();
        }

        // nowy SUMATOR

        protected override void ButtonSumatorClick(object sender)
        {
            // The button name chooses which dialog opens and is passed on so the dialog knows its
            // target field.
            FieldName = ((Button)sender).Name;

            // Fields 38 and 65 open the costs dialog, and every other sumator button opens the
            // general calculator. The return keeps the second dialog from opening as well.
            if (FieldName == "38" || FieldName == "65")
            {
                Dialogs.KosztyUzyskaniaDialog dlg = new Pity.Dialogs.KosztyUzyskaniaDialog();

                dlg.FieldName = FieldName;
                dlg.ReadDataset(an);
                dlg.Document = this;
                // The data set is written back only on OK, so Cancel leaves the calculator data
                // unchanged.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.WriteDataset(an);
                }
                return;
            }
            Dialogs.KalkulatorDialog dlgs = new Pity.Dialogs.KalkulatorDialog();

            dlgs.FieldName = FieldName;
            dlgs.ReadDataset(an);
            dlgs.Document = this;
            if (dlgs.ShowDialog() == DialogResult.OK)
            {
                dlgs.WriteDataset(an);
            }
        }




        // narzedzia
        private void AddTable(Page p, ref int kName, ref int cell, float y, float cy, int[] bVisible)
        {
            PageField field;
            // Each row reads five bVisible entries, so bVisible needs at least 30. kName and cell
            // are passed by ref so the caller continues from the next free name. Names go only to
            // visible cells, which means a 0 leaves a gap in the layout but not in the numbering.
            for (int l = 0; l < 6; l++)
            {

                string nazwa = "";

                if (bVisible[cell++] > 0)
                {
                    nazwa = string.Format("{0}", kName++);
                    // With a flag of 1 the last term is zero; a value of 2 would shift the field
                    // down by one row.
                    float sy = (float)y + cy * l + cy * (bVisible[cell - 1] - 1);
                    field = p.AddCurrencyField(nazwa, new Rectangle(338 - 4, (int)sy, 142, 26));      // 1

                }

                if (bVisible[cell++] > 0)
                {
                    nazwa = string.Format("{0}", kName++);
                    float sy = (float)y + cy * l + cy * (bVisible[cell - 1] - 1);
                    field = p.AddCurrencyField(nazwa, new Rectangle(487, (int)sy, 142, 26));      // 2

                }

                if (bVisible[cell++] > 0)
                {
                    nazwa = string.Format("{0}", kName++);
                    float sy = (float)y + cy * l + cy * (bVisible[cell - 1] - 1);
                    field = p.AddCurrencyField(nazwa, new Rectangle(640, (int)sy, 142, 26));         // 3
                    // The third and fourth columns are read-only because Validate writes them as
                    // differences of the first two.
                    field.Attribute = Field.FieldAttribute.ReadOnly;

                }

                if (bVisible[cell++] > 0)
                {
                    nazwa = string.Format("{0}", kName++);
                    float sy = (float)y + cy * l + cy * (bVisible[cell - 1] - 1);
                    field = p.AddCurrencyField(nazwa, new Rectangle(793, (int)sy, 142, 26));      // 4
                    field.Attribute = Field.FieldAttribute.ReadOnly;
                }

                if (bVisible[cell++] > 0)
                {
                    nazwa = string.Format("{0}", kName++);
                    float sy = (float)y + cy * l + cy * (bVisible[cell - 1] - 1);
                    // The fifth column uses the short currency variant and stays editable.
                    field = p.AddShortCurrencyField(nazwa, new Rectangle(947, (int)sy, 142, 26));
                }
            }
        }
        #endregion

        #region virtual methods
        /// <summary>
        /// Order matters: checkbox rules first, then field attributes, then row differences, column
        /// totals, caps in form order, tax, and finally the base validation, which sees the
        /// recomputed values.
        /// </summary>
        public override void Validate(PageField pf)
        {
            double a1;
            
            Document doc = this;

            // zaznaczane tylko jedna opcja
            CheckBoxesOnlyOne(pf, "6.1", "6.2", "6.3", "6.4");

            CheckBoxesOnlyOne(pf, "10.1", "10.2");



            // Wyczysce 7 i 8 jesli nie zaszedl 6.2 i 6.3
            if ((bool)GetField("6.2").Value == false && (bool)GetField("6.3").Value == false)
            {
                // Fields 7 and 8 are cleared unless 6.2 or 6.3 is checked.
                GetField("7").SetValue(false);
                GetField("8").SetValue(false);
            }

            // Odblokuj dane malzonka
            EnableMalzonek();

            // Each row gets both differences: column three as first minus second and column four
            // as second minus first. For example, 37 = 1000 and 38 = 300 give 39 = 700 and 40 =
            // 300 − 1000.
            doc["39"] = (doc["37"] - doc["38"]);
            // The second row has no second-column field, so its first column is copied straight
            // into column three (43 from 42, 70 from 69).
            doc["43"] = (doc["42"]);
            doc["47"] = (doc["45"] - doc["46"]);
            doc["52"] = (doc["50"] - doc["51"]);
            doc["57"] = (doc["55"] - doc["56"]);
            doc["62"] = (doc["60"] - doc["61"]);
            doc["40"] = (doc["38"] - doc["37"]);
            doc["48"] = (doc["46"] - doc["45"]);
            doc["53"] = (doc["51"] - doc["50"]);
            doc["58"] = (doc["56"] - doc["55"]);
            doc["66"] = (doc["64"] - doc["65"]);
            doc["70"] = doc["69"];
            doc["74"] = (doc["72"] - doc["73"]);
            doc["79"] = (doc["77"] - doc["78"]);
            doc["84"] = (doc["82"] - doc["83"]);
            doc["89"] = (doc["87"] - doc["88"]);
            doc["67"] = (doc["65"] - doc["64"]);
            doc["75"] = (doc["73"] - doc["72"]);
            doc["80"] = (doc["78"] - doc["77"]);
            doc["85"] = (doc["83"] - doc["82"]);

            // Column totals are computed after the row differences they add up. 61 and 88 leave
            // out the second row because that row has no second-column field.
            doc["60"] = doc["37"] + doc["42"] + doc["45"] + doc["50"] + doc["55"];
            doc["61"] = doc["38"] + doc["46"] + doc["51"] + doc["56"];
            doc["62"] = doc["39"] + doc["43"] + doc["47"] + doc["52"] + doc["57"];
            doc["63"] = doc["41"] + doc["44"] + doc["49"] + doc["54"] + doc["59"];
            doc["87"] = doc["64"] + doc["69"] + doc["72"] + doc["77"] + doc["82"];
            doc["88"] = doc["65"] + doc["73"] + doc["78"] + doc["83"];
            doc["89"] = doc["66"] + doc["70"] + doc["74"] + doc["79"] + doc["84"];
            doc["90"] = doc["68"] + doc["71"] + doc["76"] + doc["81"] + doc["86"];
            // Ograniczenie kwot
            if (doc["91"] > doc["62"])
            {
                // Each cap lowers the field to its limit and attaches an Info message to it: 91 ≤
                // 62, 92 ≤ 89, 93 ≤ 91, 94 ≤ 92.
                UpdateErrorMessage(WarningType.Info, "91", "Ograniczono kwotę.");
                doc["91"] = doc["62"];
            }
            if (doc["92"] > doc["89"])
            {
                UpdateErrorMessage(WarningType.Info, "92", "Ograniczono kwotę.");
                doc["92"] = doc["89"];
            }
            if (doc["93"] > doc["91"])
            {
                UpdateErrorMessage(WarningType.Info, "93", "Ograniczono kwotę.");
                doc["93"] = doc["91"];
            }
            if (doc["94"] > doc["92"])
            {
                UpdateErrorMessage(WarningType.Info, "94", "Ograniczono kwotę.");
                doc["94"] = doc["92"];
            }
            // 95 and 96 are computed from the already capped 91 and 92, and then bound 97 and 98.
            doc["95"] = doc["62"] - doc["91"];
            doc["96"] = doc["89"] - doc["92"];
            if (doc["97"] > doc["95"])
            {
                UpdateErrorMessage(WarningType.Info, "97", "Ograniczono kwotę.");
                doc["97"] = doc["95"];
            }
            if (doc["98"] > doc["96"])
            {
                UpdateErrorMessage(WarningType.Info, "98", "Ograniczono kwotę.");
                doc["98"] = doc["96"];
            }
            if (doc["99"] > doc["95"] + doc["96"] - doc["97"] - doc["98"])
            {
                UpdateErrorMessage(WarningType.Info, "99", "Ograniczono kwotę.");
                doc["99"] = doc["95"] + doc["96"] - doc["97"] - doc["98"];
            }
            if (doc["100"] > doc["95"] + doc["96"] - doc["97"] - doc["98"] - doc["99"])
            {
                // 101 is the smaller of 100 and what remains after 97 to 99, and 102 is the part
                // of 100 left over. For example, 95 = 5000, 96 = 0, 99 = 1000 and 100 = 6000 give
                // 101 = 4000, 102 = 2000 and 103 = 0.
                doc["101"] = doc["95"] + doc["96"] - doc["97"] - doc["98"] - doc["99"];

            }
            else
            {
                doc["101"] = doc["100"];


            }
            doc["102"] = doc["100"] - doc["101"];
            doc["103"] = doc["95"] + doc["96"] - doc["97"] - doc["98"] - doc["99"] - doc["101"];

            if ((bool)GetField("6.1").Value == true)
            {
                // With 6.1 the base is taxed as is; otherwise it is halved, taxed and the tax
                // doubled. For example, 103 = 60000 gives 104 = 30000 and 105 = 2 ×
                // CalcTax(30000).
                doc["104"] = doc["103"];
            }
            else
            {
                doc["104"] = doc["103"] / 2;
            }
            a1 = 0;

            a1 = Document.CalcTax(doc["104"]);
            if ((bool)GetField("6.1").Value == true)
            {
                doc["105"] = a1;
            }
            else
            {
                doc["105"] = a1 * 2;

            }
            doc["107"] = doc["105"] + doc["106"];


            // Caps 108 + 109 at 107, reducing 109 first. For example, 107 = 500, 108 = 300 and 109
            // = 400 give 109 = 200; if 108 alone exceeds 107, 108 becomes 107 and 109 becomes 0.
            if ((doc["108"] + doc["109"]) > doc["107"])
            {
                if (doc["108"] > doc["107"])
                {
                    doc["108"] = doc["107"];
                    doc["109"] = 0;
                    UpdateErrorMessage(WarningType.Info, "108", "Ograniczono kwotę.");
                    UpdateErrorMessage(WarningType.Info, "109", "Ograniczono kwotę.");
                }
                else
                {
                    doc["109"] = doc["107"] - doc["108"];
                    UpdateErrorMessage(WarningType.Info, "109", "Ograniczono kwotę.");
                }
            }
            // These run after the cap above, so 110 and 111 are bounded by the capped 108 and 109.
            if (doc["111"] > doc["109"])
            {
                doc["111"] = doc["109"];
                UpdateErrorMessage(WarningType.Info, "111", "Ograniczono kwotę.");
            }
            if (doc["110"] > doc["108"])
            {
                doc["110"] = doc["108"];
                UpdateErrorMessage(WarningType.Info, "110", "Ograniczono kwotę.");
            }
            if (doc["112"] + doc["113"] > doc["107"] - doc["108"] - doc["109"])
            {
                // This case only produces a Warning with no capping, so 114 is computed from the
                // amounts as entered.
                UpdateErrorMessage(WarningType.Warning, "112", "Suma kwot 112 i 113 przekracza kwotę 107 - 108 - 109.");
                UpdateErrorMessage(WarningType.Warning, "113", "Suma kwot 112 i 113 przekracza kwotę 107 - 108 - 109.");
            }
            doc["114"] = doc["107"] - doc["108"] - doc["109"] - doc["112"] - doc["113"];
            if (doc["115"] > doc["114"])
            {
                // 116 is the smaller of 115 and 114; 117 and 118 are what remains of each.
                doc["116"] = doc["114"];
            }
            else
            {
                doc["116"] = doc["115"];
            }
            doc["117"] = doc["115"] - doc["116"];
            doc["118"] = doc["114"] - doc["116"];
            // 120 and 121 are the two signed differences between 118 and 119; GetTax returns 120.
            doc["119"] = doc["63"] + doc["90"];
            doc["120"] = doc["118"] - doc["119"];
            doc["121"] = doc["119"] - doc["118"];

            // A positive 123 without a value in 122 produces an Error on 122.
            doc["123"] = SetOPPValue(doc["118"]);
            if (doc["123"] > 0.0)
                if (string.IsNullOrEmpty(GetField("122").Value.ToString()))
                {
                    UpdateErrorMessage(WarningType.Error, "122", "Wpisz numer KRS");
                }
            // Fills 127 to 129 from the documents of the given types via SetFieldChildCount.
            SetFieldChildCount(DocType.PIT_O_Document, "127");
            SetFieldChildCount(DocType.PIT_D_Document, "128");
            SetFieldChildCount(DocType.PIT_2K_Document, "129");
            CheckBoxesOneOrNothing(pf, "131.1", "131.2");

            CheckBoxesOneOrNothing(pf, "132.1", "132.2", "132.3");
            // With neither 131 box checked, all 132 boxes are cleared. With 131.1 checked, only
            // 132.1 may stay. With 131.2 checked, any one of the 132 boxes may remain, and
            // DisplayWarningMessages then requires 133 if it is 132.2.
            if ((bool)GetField("131.2").Value == false && (bool)GetField("131.1").Value == false)
            {
                GetField("132.1").SetValue(false);
                GetField("132.2").SetValue(false);
                GetField("132.3").SetValue(false);


            }
            else
                if ((bool)GetField("131.1").Value == true)
                {
                    GetField("132.2").SetValue(false);
                    GetField("132.3").SetValue(false);
                }

            base.Validate(pf);
        }

        /// <summary>
        /// Checking 6.1 or 6.4 makes the second set of fields read-only; otherwise they are
        /// editable.
        /// </summary>
        private void EnableMalzonek()
        {
            Field.FieldAttribute FA;
            if ((bool)GetField("6.1").Value == true || (bool)GetField("6.4").Value == true)
                FA = Field.FieldAttribute.ReadOnly;
            else
                FA = Field.FieldAttribute.Normal;

            // The range call uses 24 and 37, starting at the spouse block added at 24 in
            // DocumentNew.
            SetFieldAttribute(24, 37, FA);
            string[] buttons = new string[]{
                "2", "92", "94", "96", "98", "109", "111", "113"};
            SetFieldAttribute(buttons, FA);

            SetFieldAttribute(64, 91, FA);

            string[] buttons2 = new string[]{
                 "66","67","70","74","75","79","80","84","85","87",
                  "88","89","90","96","98","113"};



            // This runs after the range calls so that computed fields such as 66 and 87 to 90 stay
            // read-only even when the range is set to Normal.
            SetFieldAttribute(buttons2, Field.FieldAttribute.ReadOnly);

        }


        public override string GetUSAccount()
        {
            // Field 9 is created with AddUSTextField; the cast throws InvalidCastException if it
            // has any other type.
            PageUSTextField f = (PageUSTextField)GetField("9");
            return f.GetAccountNumber();
        }

        public override string GetUSName()
        {
            return GetField("9").Value.ToString();
        }

        public override string GetTax()
        {
            return GetField("120").Value.ToString();
        }

        public override string GetPodatnikNip()
        {
            return GetField("1").Value.ToString();
        }
        public override string GetPodatnikYear()
        {
            return GetField("5").Value.ToString();
        }
        public override string GetPodatnikLongName()
        {
            return GetPodatnikLongName(11);
        }
        public override string GetPodatnikShortName()
        {
            return GetPodatnikShortName(11);

        }
        public override string GetPodatnikPesel()
        {
            // Field 1 is a combined NIP/PESEL field, so the PESEL comes from the same value as the
            // NIP.
            return GetPodatnikNip();
        }
        public override bool IsKorekta()
        {
            return (bool)GetField("10.2").Value;
        }

        #endregion

    }



    // **********************************************************************
    public class TransparentPictureBox : PictureBox
    {
        System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public TransparentPictureBox()
        {
            InitializeComponent();

            // AutoSize makes the control take the image's size.
            this.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        /// <summary>
        /// Draws the image at its own pixel size. SetColorKey with magenta as both bounds skips
        /// exactly that color, so those pixels show what lies behind.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
            attr.SetColorKey(Color.Magenta, Color.Magenta);

            if (this.Image != null)
                pe.Graphics.DrawImage(
                    this.Image,
                    new Rectangle(
                    0,
                    0,
                    this.Image.Width,
                    this.Image.Height),
                    0, 0, this.Image.Width, this.Image.Height,
                    GraphicsUnit.Pixel, attr);
        }


    }
}

using System;
using System.Collections.Generic;
using System.Windows;
using System.Drawing;
//
using Pity.Datasets;
using Pity.Dialogs;
using System.IO;
using System.Xml;
using System.Data;

namespace Pity
{
    public class PIT_M_Document : Document
    {
        #region variables

        System.Windows.Forms.ToolTip m_toolTip = new System.Windows.Forms.ToolTip();
        //
        private DataSetKalkulator m_datasetkalkulator = new DataSetKalkulator();

        private string FieldName = string.Empty;

        #endregion variables

        #region constructor


        //
        //  Constructor
        //
        public PIT_M_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-M.pdf";
            m_docType = Pity.DocType.PIT_M_Document;
        }//ctor ()

        #endregion constructor

        #region overriden methods

        //
        //  DisplayWarningMessages
        //      - use it to set/remove/change warnings
        //
        protected override void DisplayWarningMessages()
        {
            //
            //  należy przejść wszystkie pola dokumentu
            //      jeżeli jest jakieś pole nie wypełnione i zaczyna się proces wypełniania pól dokumentu - należy co najmniej wyświetlić
            //      informację, że wszystkie pola są nie uzupełnione - zweryfikuj zasadność złożenia załącznika
            //
            base.DisplayWarningMessages();

            //
            //  error for Nip
            //
            UpdateErrorMessage(WarningType.Null, "6", "");

            string[] names = { "6", "9", "14", "19" };
            if (IsAllEmpty(names))
            {
                UpdateErrorMessage(WarningType.Info, "6", "Nie wypełniono żadnych danych – zweryfikuj zasadność złożenia załącznika PIT-M");
            }
            
            //
            //  error for containers
            //
            PageField f;
            //
            f = GetField("8");
            UpdateErrorMessage(WarningType.Null, "6", "");
            if (f.IsEmpty() == false)
            {
                f = GetField("6");
                if (f.IsEmpty() == true)
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wpisać kwotę dochodu w pozycji 6");
                }
            }
            //
            f = GetField("13");
            UpdateErrorMessage(WarningType.Null, "9", "");
            if (f.IsEmpty() == false)
            {
                f = GetField("9");
                if (f.IsEmpty() == true)
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wpisać kwotę dochodu w pozycji 9");
                }
            }
            //
            f = GetField("18");
            UpdateErrorMessage(WarningType.Null, "14", "");
            if (f.IsEmpty() == false)
            {
                f = GetField("14");
                if (f.IsEmpty() == true)
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wpisać kwotę dochodu w pozycji 14");
                }
            }
            //
            f = GetField("23");
            UpdateErrorMessage(WarningType.Null, "19", "");
            if (f.IsEmpty() == false)
            {
                f = GetField("19");
                if (f.IsEmpty() == true)
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wpisać kwotę dochodu w pozycji 19");
                }
            }
        }//DisplayWarningMessages()

        //
        //  WriteKalkulatorInfo
        //
        private void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
        {
            MemoryStream ms = new MemoryStream();
            ds.WriteXml(ms);
            ms.Position = 0;
            XmlReader rdr = XmlReader.Create(ms);
            //
            rdr.Read();
            //
            wr.WriteStartElement("DataSetSumator");
            wr.WriteNode(rdr, false);
            wr.WriteEndElement();
        }//WriteKalkulatorInfo()

        //
        //  WriteDataset
        protected override void WriteDataset()
        {
            //
            WriteKalkulatorInfo(m_documents.DocWriter, this.m_datasetkalkulator);
            //
            base.WriteDataset();
        }

        //
        //  ReadKalkulatorInfo
        //
        private void ReadKalkulatorInfo(XmlReader r, DataSet ds)
        {
            r.ReadToFollowing("DataSetSumator");
            r.ReadStartElement();
            ds.Clear();
            ds.ReadXml(r);
        }//ReadKalkulatorInfo()

        //
        //  ReadDataset
        //
        public override void  ReadDataset()
        {
            //
            this.m_datasetkalkulator = new DataSetKalkulator();
            ReadKalkulatorInfo(m_documents.DocReader, m_datasetkalkulator);
            //
            base.ReadDataset();
        }

        //
        //  Validate
        //
        public override void Validate(PageField pf)
        {
            Document document = this;

            //
            //  2007.05.22
            //      pf.Name == "28.2", "28.1" - to są radiobutton, czyli mogę je ustawiać do HasValue(N = true;T = false)
            //
            if (pf != null)
            {
                //
                if (pf.Name == "28.1" || pf.Name == "28.2")
                {
                    object val = pf.Value;
                    //
                    GetField("28.1").SetValue(!((bool)val));
                    GetField("28.2").SetValue(!((bool)val));
                    pf.SetValue(val);
                }
            }

            document["7"] = document["6"];
            document["11"] = document["9"] - document["10"];
            document["16"] = document["14"] - document["15"];
            document["21"] = document["19"] - document["20"];
            document["26"] = document["24"] - document["25"];

            document["12"] = document["10"] - document["9"];
            document["17"] = document["15"] - document["14"];
            document["22"] = document["20"] - document["19"];

            document["24"] = document["6"] + document["9"] + document["14"] + document["19"];
            document["25"] = document["10"] + document["15"] + document["20"];
            document["26"] = document["7"] + document["11"] + document["16"] + document["21"];
            document["27"] = document["8"] + document["13"] + document["18"] + document["23"];

            if (((bool)(GetField("28.1").Value)) == false)
            {
                document["29"] = document["26"];
                document["30"] = document["27"];
            }
            else
            {
                document["29"] = document["26"] / 2;
                document["30"] = document["27"] / 2;
            }


            Document doc = null;
            if (m_masterDocument != null)
            {
                doc = m_masterDocument;
                DocType type = m_masterDocument.DocType;

                if (type == Pity.DocType.PIT_36_Document)
                {
                    //
                    if (Podatnik == true)
                    {
                        doc["129"] = document["29"];
                        doc["131"] = document["30"];
                        doc["130"] = 0;
                        doc["132"] = 0;
                    }
                    else
                    {
                        doc["130"] = document["29"];
                        doc["132"] = document["30"];
                    }
                }
                doc.Validate(null);
            }

            base.Validate(pf);
        }//Validate(PageField pf)

        #endregion overriden methods

        #region utility methods - can be overriden if needed




        //
        //  DocumentNew()
        //
        public override void DocumentNew()
        {
            int pageIndex = 0;
            PageField pf;

            float yStart = 46.6f;
            int kName = 45;
            int cell = 0;

            //
            //  Jeżeli nie dojdzie do wyliczenia bVisible to wyświetl wszystkie
            //
            int[] bVisible = {1, 0, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1};

            //
            //  Page 1
            //
            Page p = new Page(this, pageIndex++);

            //
            //  Header
            //
            pf = p.AddNipPeselField("1", new System.Drawing.Rectangle(170, 93, 329, 26));

            //
            //  Rok
            //
            pf = p.AddYearField("2", new System.Drawing.Rectangle(634, 322, 124, 26));

            //
            //  Dane podatnika
            //
            AddShortPodatnikData(p, 3, 107, 509, yStart);

            //
            kName = 6;
            cell = 0;
            AddTable(p, ref kName, ref cell, 800f, yStart, bVisible);

            //
            //  RadioButtons
            //
            pf = p.AddCheckedField("28.1", new System.Drawing.Rectangle(369, 1086, 15, 15));
            pf.SetValue(true);
            //
            pf = p.AddCheckedField("28.2", new System.Drawing.Rectangle(718, 1086, 15, 15));
            //
            //  Raza na koniku
            //
            pf = p.AddCurrencyField("29", new RectangleF(688f, 1167f, 200f, 26f));
            pf = p.AddCurrencyField("30", new RectangleF(898f, 1167f, 200f, 26f));

            p.ImageName = "Png\\pit-M_1.png";
            m_pages.Add(p);


            //
            //
            SetFieldAttribute(24, 28, Field.FieldAttribute.ReadOnly);

            //
            //  Sumator
            //  z jakiś powodów nie mogę używać pól czystych - muszę dodać dodatkowe
            //  zostało to sprawdzone również na formularzach - sumator działa na EmptyPage projekcie, również
            //
            List<string> lField = new List<string>();
            lField.Add("6");
            lField.Add("8");
            //
            lField.Add("9");
            lField.Add("11");
            lField.Add("13");
            //
            lField.Add("14");
            lField.Add("15");
            lField.Add("18");
            //
            lField.Add("19");
            lField.Add("20");
            lField.Add("23");

            List<string> lEmptyField = new List<string>();

            AddingSumator(lField, lEmptyField);
        }//DocumentNew()

        //
        //  ButtonSumatorClick
        //
        protected override void ButtonSumatorClick(object sender)
        {
            FieldName = ((System.Windows.Forms.Button)sender).Name;
            KalkulatorDialog kalkulator = new KalkulatorDialog();
            kalkulator.FieldName = FieldName;
            //
            kalkulator.ReadDataset(m_datasetkalkulator);
            kalkulator.Document = this;

            if (kalkulator.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                kalkulator.WriteDataset(m_datasetkalkulator);
            }
        }//ButtonSumatorClick(object sender)

        //
        //  AddTable
        //
        /// <summary>
        /// Service method to add a table 
        /// </summary>
        /// <param name="p"></param>
        /// <param name="kName"></param>
        /// <param name="cell"></param>
        /// <param name="y"></param>
        /// <param name="cy"></param>
        /// <param name="bVisible"></param>
        private static void AddTable(Page p, ref int kName, ref int cell, float y, float cy, int[] bVisible)
        {
            PageField pf;
            string name = "";

            for (int i = 0; i < 5; ++i)
            {
                //
                //  1
                if (bVisible[cell++] > 0)
                {
                    name = string.Format("{0}", kName++);
                    float yc = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new System.Drawing.Rectangle(340, (int)yc, 142, 26));
                }
                //  2
                if (bVisible[cell++] > 0)
                {
                    name = string.Format("{0}", kName++);
                    float yc = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new System.Drawing.Rectangle(491, (int)yc, 142, 26));
                }
                //  3
                if (bVisible[cell++] > 0)
                {
                    name = string.Format("{0}", kName++);
                    float yc = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new System.Drawing.Rectangle(644, (int)yc, 142, 26));
                    pf.Attribute = Field.FieldAttribute.ReadOnly;
                }
                //  4
                if (bVisible[cell++] > 0)
                {
                    name = string.Format("{0}", kName++);
                    float yc = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new System.Drawing.Rectangle(802, (int)yc, 142, 26));
                    pf.Attribute = Field.FieldAttribute.ReadOnly;
                }
                //  5
                if (bVisible[cell++] > 0)
                {
                    name = string.Format("{0}", kName++);
                    float yc = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddShortCurrencyField(name, new System.Drawing.Rectangle(955, (int)yc, 142, 26));
                }
            }
        }//AddTable(Page p, ref int kName, ref int cell, float y, float cy, int[] bVisible )
        #endregion utility methods - can be overriden if needed
    }//PIT_M_Document
}

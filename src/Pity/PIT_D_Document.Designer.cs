using System.Windows;
using System.Drawing;

namespace Pity
{
    public class PIT_D_Document : Document
    {
        #region constructor


        //
        //  Constructor
        //
        public PIT_D_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-D.pdf";
            m_docType = Pity.DocType.PIT_D_Document;
        }//ctor ()

        #endregion constructor


        #region overriden methods

        protected override void SetNipTag()
        {
        }//SetNipTag()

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
            UpdateErrorMessage(WarningType.Null, "30", "");

            string[] names = { "30", "38", "39", "47", "48" };
            if (IsAllEmpty(names))
            {
                UpdateErrorMessage(WarningType.Info, "30", "Nie wypełniono żadnych danych – zweryfikuj zasadność złożenia załącznika PIT-D");
            }
            
            //
            //  error for containers
            //
            PageField f;
            //
            f = GetField("38");
            UpdateErrorMessage(WarningType.Null, "37", "");
            if (f.IsEmpty() == false)
            {
                f = GetField("37");
                if (f.IsEmpty() == true)
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wypełnić pole 37");
                }
            }
            //
            f = GetField("37");
            UpdateErrorMessage(WarningType.Null, "38", "");
            if (f.IsEmpty() == false)
            {
                f = GetField("38");
                if (f.IsEmpty() == true)
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wypełnić pole 38");
                }
            }
        }//DisplayWarningMessages()

        //
        //  Validate
        //
        public override void Validate(PageField pf)
        {
            Document document = this;

            if (m_masterDocument != null && m_masterDocument.DocType == Pity.DocType.PIT_28_Document &&
                (double)GetField("31").Value == 0)
            {
                document["31"] = document["30"];
            }

            if (document["31"] > document["30"])
            {
                document["31"] = document["30"];
                UpdateErrorMessage(WarningType.Info, "31", "Zmieniono kwotę");
            }

            document["32"] = document["30"] - document["31"];

            if (document["33"] > document["31"])
            {
                document["33"] = document["31"];
            }

            if (document["33"] > 0)
            {
                document["34"] = document["31"] - document["33"];
            }
            else
            {
                document["34"] = 0;
            }

            if (document["35"] > document["32"])
            {
                document["35"] = document["32"];
            }

            if (document["35"] > 0)
            {
                document["36"] = document["32"] - document["35"];
            }
            else
            {
                document["36"] = 0;
            }

            document["40"] = document["38"] + document["39"];

            if (m_masterDocument != null && m_masterDocument.DocType == Pity.DocType.PIT_28_Document &&
                (double)GetField("41").Value == 0)
            {
                document["41"] = document["40"];
            }

            if (document["41"] > document["40"])
            {
                document["41"] = document["40"];
                UpdateErrorMessage(WarningType.Info, "41", "Zmieniono kwotę");
            }

            document["42"] = document["40"] - document["41"];
            if (document["42"] > 11340)
            {
                document["42"] = 11340;
                UpdateErrorMessage(WarningType.Info, "42", "Zmniejszono kwotę do przysługującego limitu");
            }

            if (document["43"] > document["41"])
            {
                document["43"] = document["41"];
            }

            if (document["43"] > 0)
            {
                document["44"] = document["41"] - document["43"];
            }
            else
            {
                document["44"] = 0;
            }

            if (document["45"] > document["42"])
            {
                document["45"] = document["42"];
            }

            if (document["45"] > 0)
            {
                document["46"] = document["42"] - document["45"];
            }
            else
            {
                document["46"] = 0;
            }

            document["49"] = document["47"] + document["48"];

            if (m_masterDocument != null && m_masterDocument.DocType == Pity.DocType.PIT_28_Document &&
                (double)GetField("50").Value == 0)
            {
                document["50"] = document["49"];
            }

            if (document["50"] > document["49"])
            {
                document["50"] = document["49"];
                UpdateErrorMessage(WarningType.Info, "50", "Zmieniono kwotę");
            }

            document["51"] = document["49"] - document["50"];

            if (document["52"] > document["50"])
            {
                document["52"] = document["50"];
            }

            if (document["52"] > 0)
            {
                document["53"] = document["50"] - document["52"];
            }
            else
            {
                document["53"] = 0;
            }

            if (document["54"] > document["51"])
            {
                document["54"] = document["51"];
            }

            if (document["54"] > 0)
            {
                document["55"] = document["51"] - document["54"];
            }
            else
            {
                document["55"] = 0;
            }

            //
            //  Przekazanie danych
            //
            Document doc = null;
            if (m_masterDocument != null)
            {
                doc = m_masterDocument;
                DocType type = m_masterDocument.DocType;

                if (type == Pity.DocType.PIT_28_Document)
                {
                    if (document["33"] > 0)
                        doc["67"] = document["33"];
                    else
                        doc["67"] = document["31"];
                    //
                    if (document["43"] > 0)
                        doc["69"] = document["43"];
                    else
                        doc["69"] = document["41"];
                    //
                    if (document["52"] > 0)
                        doc["102"] = document["52"];
                    else
                        doc["102"] = document["50"];
                }
                else if (type == Pity.DocType.PIT_36_Document)
                {
                    //
                    if (document["35"] > 0)
                        doc["145"] = document["35"];
                    else
                        doc["145"] = document["32"];
                    //
                    if (document["45"] > 0)
                        doc["148"] = document["45"];
                    else
                        doc["148"] = document["42"];
                    //
                    if (document["54"] > 0)
                        doc["180"] = document["54"];
                    else
                        doc["180"] = document["51"];
                }
                else if (type == Pity.DocType.PIT_37_Document)
                {
                    if (document["35"] > 0)
                        doc["99"] = document["35"];
                    else
                        doc["99"] = document["32"];
                    //
                    if (document["45"] > 0)
                        doc["100"] = document["45"];
                    else
                        doc["100"] = document["42"];
                    //
                    if (document["54"] > 0)
                        doc["115"] = document["54"];
                    else
                        doc["115"] = document["51"];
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
            //  2007-03.01
            //  - values in case of margin areas from bottom/top
            float xb33Left = 843;
            float xb34Left = 717;
            float xb34Right = 913;
            float xb34Width = 170;
            float xb33Width = 240;
            float yStart = 46.6f;

            int kName = 32;
            float yLast = 1159;

            //
            //  Page 1
            //
            Page p = new Page(this, pageIndex++);

            //
            pf = p.AddNipPeselField("1", new System.Drawing.Rectangle(151, 93, 329, 26));
            pf.Tag = "Podatnik.Nip";
            //
            pf = p.AddNipPeselField("2", new System.Drawing.Rectangle(675, 93, 330, 26));
            pf.Tag = "Malzonek.Nip";

            pf = p.AddYearField("3", new System.Drawing.Rectangle(620, 277, 120, 26));

            //  Page One
            //  - addPodatnikData byli rótżnice co do pozycji X
            //
            AddPodatnikData(p, "Podatnik", 4, 106, 509, yStart);
            AddPodatnikData(p, "Malzonek", 17, 106, 742, yStart);

            //  - row: 30
            //
            kName = 30 - 1;
            yLast = 1068;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            //
            yLast = 1300;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Left, yLast, xb34Width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Right, yLast, xb34Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Left, yLast, xb34Width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Right, yLast, xb34Width, 26));

            p.ImageName = "Png\\pit-D_1.png";
            m_pages.Add(p);
            p = new Page(this, pageIndex++);

            //
            //  Strona druga
            //
            pf = p.AddTextField("37", new RectangleF(334, 140, 490, 60));
            //
            kName = 38 - 1;
            yLast = 184.6f;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            //
            yLast = 325;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast = 557.3f;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Left, yLast, xb34Width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Right, yLast, xb34Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Left, yLast, xb34Width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Right, yLast, xb34Width, 26));
            //
            yLast = 740;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast = 836;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast = 928;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb33Left, yLast, xb33Width, 26));
            yLast = 1161.8f;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Left, yLast, xb34Width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Right, yLast, xb34Width, 26));
            yStart -= 0.8f;
            yLast += yStart;
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Left, yLast, xb34Width, 26));
            pf = p.AddCurrencyField(string.Format("{0}", ++kName), new RectangleF(xb34Right, yLast, xb34Width, 26));
            //
            p.ImageName = "Png\\pit-D_2.png";
            m_pages.Add(p);

            //
            string[] lFieldsReadOnly = { "32", "40", "42", "49", "51", "34", "36", "44", "46", "53", "55" };

            SetReadOnlyFieldAttribute(lFieldsReadOnly);

            EnableMalzonek();
        }//DocumentNew()

        //
        //  EnableMalzonek
        //
        private void EnableMalzonek()
        {
            Field.FieldAttribute att;

            if(m_bPodatnik == true)
                att = Field.FieldAttribute.ReadOnly;
            else 
                att = Field.FieldAttribute.Normal;

            string[] lField;
            string[] lFieldRange = {"2"};
            lField = lFieldRange;
            SetFieldAttribute(lField, att);

            SetFieldAttribute(17, 30, att);
            return;
        }//EnableMalzonek()
    #endregion utility methods - can be overriden if needed
    }//PIT_D_Document
}

/*
 * Builds an attachment form as three pages of positioned fields over page images, checks and
 * recalculates those fields whenever one changes, and keeps a calculator DataSet saved next to the
 * document data. DocumentNew creates every field, and their names are the keys for all later
 * lookups. Validate turns on the child rows that apply, keeps the period checkboxes mutually
 * exclusive and caps amounts. It then adds up both amount columns, trims them to limits read from
 * the parent document and writes the totals back into that parent. The first document of this type
 * in the collection holds the shared count and relief totals, and every other instance reads from
 * or revalidates that first one.
 */
using Pity.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Pity
{
    public class PIT_O_Document : Document
    {
        ToolTip m_toolTip = new ToolTip();
        /// <summary>
        /// Holds calculator entries for this document. The sumator dialogs read and update it, and
        /// it is stored in the document stream inside a DataSetSumator element.
        /// </summary>
        public Pity.Datasets.DataSetKalkulator m_datasetkalkulator = new Pity.Datasets.DataSetKalkulator();
        /// <summary>
        /// Name of the last sumator button clicked. ButtonSumatorClick uses it to choose a dialog
        /// and passes it to that dialog.
        /// </summary>
        string FieldName = string.Empty;

        //------------------------------------------------------------------------
        public PIT_O_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            // Relative path to the blank form PDF and the type tag that GetFirstDocument and
            // GetDocuments match against.
            m_pdfName = "Pdf\\pit-O.pdf";
            m_docType = DocType.PIT_O_Document;
        }
        //------------------------------------------------------------------------
        protected override void SetNipTag()
        {//dla dokumentu PIT-O tagi nie są ustawione w metodzie Page.ImportPage
            //ponieważ oba dokumenty maja takie same nazwy pól (nipów)
        }
        //------------------------------------------------------------------------
        void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
        {
            // Serializes the DataSet to memory first, so its XML can be copied node by node into
            // the shared document writer instead of being written there directly.
            MemoryStream ms = new MemoryStream();
            ds.WriteXml(ms);
            ms.Position = 0;
            XmlReader r = XmlReader.Create(ms);
            // Moves the reader onto the first node so that WriteNode copies from there into the
            // wrapper element.
            r.Read();
            // The wrapper name is the marker that ReadKalkulatorInfo searches for when loading.
            wr.WriteStartElement("DataSetSumator");
            wr.WriteNode(r, false);
            wr.WriteEndElement();
        }
        //------------------------------------------------------------------------
        protected override void WriteDataset()
        {
            // The calculator block is written before the base data. ReadDataset reads it first in
            // the same order, because ReadToFollowing only scans forward through the stream.
            WriteKalkulatorInfo(m_documents.DocWriter, m_datasetkalkulator);
            base.WriteDataset();
        }
        //------------------------------------------------------------------------
        void ReadKalkulatorInfo(XmlReader r, DataSet ds)
        {
            // Skips ahead to the wrapper and steps inside it, so that ReadXml starts at the
            // serialized DataSet.
            r.ReadToFollowing("DataSetSumator");
            r.ReadStartElement();
            // Clears any existing rows so that loaded data replaces them instead of merging with
            // them.
            ds.Clear();
            ds.ReadXml(r);
        }
        //------------------------------------------------------------------------
        public override void ReadDataset()
        {
            // A new DataSet is created on every load, so rows from an earlier load are not kept.
            m_datasetkalkulator = new Pity.Datasets.DataSetKalkulator();
            ReadKalkulatorInfo(m_documents.DocReader, m_datasetkalkulator);
            base.ReadDataset();
        }
        //------------------------------------------------------------------------
        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();
            // Shared values such as the child count in field 34 and amounts 11 to 14 come from the
            // first document of this type, not from this instance.
            Document docpit36 = m_documents.GetFirstDocument(DocType.PIT_O_Document);
            // Old messages are cleared with the Null type before each check, so a message stays
            // only while its condition still holds.
            UpdateErrorMessage(WarningType.Null, "34", "");
            UpdateErrorMessage(WarningType.Null, "D1.10", "");
            UpdateErrorMessage(WarningType.Null, "D1.11", "");

            if (docpit36 != null)
            {
                // Each attachment has five child blocks. For example, a count of 7 with a child
                // count of 1 gives 7 > 5 and an error asking for another attachment.
                int ChildCount = GetChildCount();
                int ilosc_dzieci = (int)docpit36.GetField("34").Value;
                if (ilosc_dzieci > ChildCount * 5)
                {
                    UpdateErrorMessage(WarningType.Error, "34", "Dodaj kolejny PIT-O");
                }

                ///Dokpit-28 -> dokpit-o lub dokpit-36 -> dokpit-o ///////////
                ///Checking for inconsistency, if True then update error msg
                double Suma11oraz13 = docpit36["11"] + docpit36["13"];
                // The first document's 11+13 and 12+14 must equal the D1/D2 amounts 10 and 11
                // added up over every attachment under the same master document.
                double Suma12oraz14 = docpit36["12"] + docpit36["14"];

                double poz10, poz11;
                poz10 = poz11 = 0;
                // Walks all attachments of this type under the master document, so the comparison
                // covers the whole set, not only this page.
                List<Document> doclist = GetChildDocuments(m_masterDocument, DocType.PIT_O_Document);
                foreach (Document doc in doclist)
                {
                    poz10 = poz10 + doc["D1.10"] + doc["D2.10"];
                    poz11 = poz11 + doc["D1.11"] + doc["D2.11"];
                }
                if (Suma11oraz13 != poz10)
                {
                    UpdateErrorMessage(WarningType.Error, "D1.10", "Suma kwot z pozycji 10 bloku D1 i D2 musi być równa sumie pozycji 13 i 15 - skoryguj kwoty lub dodaj/usuń załączniki PIT-O");
                }
                if (Suma12oraz14 != poz11)
                {
                    UpdateErrorMessage(WarningType.Error, "D1.11", "Suma kwot z pozycji 11 bloku D1 i D2 musi być równa sumie pozycji 14 i 16 - skoryguj kwoty lub dodaj/usuń załączniki PIT-O");
                }
                //----------------------- dzieci ---------------------------------
                ilosc_dzieci = (int)docpit36.GetField("34").Value;
                // Converts the overall count into the count for this attachment. With 7 children,
                // attachment 2 gets 7 − 1·5 = 2, so only blocks E1 and E2 are checked.
                int ChildNumber = GetChildNumber() - 1;
                // The result can exceed 5 or drop to zero or below. The loop only compares against
                // it, so extra or missing blocks just stay unchecked.
                ilosc_dzieci = ilosc_dzieci - ChildNumber * 5;

                for (int i = 1; i <= 5; i++)
                {
                    string s = String.Format("E{0}.1", i);
                    UpdateErrorMessage(WarningType.Null, s, "");
                    PageField pf = GetField(s);
                    // A block that applies needs either the PESEL in .1 or all of .2, .3 and .4.
                    // The error is raised only when .1 is empty and at least one of the others is
                    // also empty.
                    if (i <= ilosc_dzieci && pf.IsEmpty())
                    {
                        // Block fields .2 and .3 are text and .4 is the date field created in
                        // AddDzieckoData.
                        if (GetField(String.Format("E{0}.2", i)).IsEmpty() || GetField(String.Format("E{0}.3", i)).IsEmpty() || GetField(String.Format("E{0}.4", i)).IsEmpty())
                        {
                            UpdateErrorMessage(WarningType.Error, s, "Proszę wpisać PESEL albo imię i nazwisko i datę urodzenia dziecka");
                        }
                    }
                }
                //------------------- darowizny -----------------------
                string[] fieldNames = { "D1.1", "D1.4" };
                string poz = "D1.1";
                UpdateErrorMessage(WarningType.Null, poz, "");
                // The info message appears only when IsAllEmpty and IsAllEntered both return false
                // for the pair of field 1 and field 4 of the donee block.
                if (!IsAllEmpty(fieldNames) && !IsAllEntered(fieldNames))
                {
                    UpdateErrorMessage(WarningType.Info, poz, "Wprowadź przynajmniej: nazwę pełną i miejscowość.");
                }
                fieldNames = new string[] { "D2.1", "D2.4" };
                poz = "D2.1";
                UpdateErrorMessage(WarningType.Null, poz, "");
                if (!IsAllEmpty(fieldNames) && !IsAllEntered(fieldNames))
                {
                    UpdateErrorMessage(WarningType.Info, poz, "Wprowadź przynajmniej: nazwę pełną i miejscowość.");
                }
                // Field 25 is the description text field placed before amounts 26 and 27, so it
                // must be filled once either amount is entered.
                poz = "25";
                UpdateErrorMessage(WarningType.Null, poz, "");
                // These checks read the first document, but the messages are set on this instance.
                if (!docpit36.GetField("26").IsEmpty() || !docpit36.GetField("27").IsEmpty())
                {
                    if (docpit36.GetField("25").IsEmpty())
                        UpdateErrorMessage(WarningType.Error, poz, "Wypełnij pole 25");
                }
                // This is only an informational note. Nothing here limits amounts 11 to 14.
                poz = "11";
                UpdateErrorMessage(WarningType.Null, poz, "");
                if (!docpit36.GetField("11").IsEmpty() || !docpit36.GetField("12").IsEmpty() || !docpit36.GetField("13").IsEmpty() || !docpit36.GetField("14").IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Info, poz, "Kwota odliczanej darowizny nie może przekroczyć 6% dochodu.");
                }
            }
        }
        //---------------------------------------------------------------------
        void EnableDaneDziecka()
        {
            // Reads the shared child count from the first document of this type and reduces it to
            // the share for this attachment, as in DisplayWarningMessages. For example, 12
            // children on attachment 3 leaves 2.
            Document docpit36 = m_documents.GetFirstDocument(DocType.PIT_O_Document);
            int ilosc_dzieci = (int)docpit36.GetField("34").Value;
            int ChildNumber = GetChildNumber() - 1;
            ilosc_dzieci = ilosc_dzieci - ChildNumber * 5;
            bool bFieldWritable = true;

            // Under a PIT-28 master, the child data and the first checkbox column are read-only.
            // The second column's writability is worked out separately below.
            if (m_masterDocument != null && m_masterDocument.DocType == DocType.PIT_28_Document)
            {
                bFieldWritable = false;
            }

            // Every block outside the count is made read-only and cleared, so that leftover values
            // cannot feed CalcUlgaNaDzieci.
            for (int i = 1; i <= 5; i++)
            {
                // Blocks past the count for this attachment are always locked, whatever the master
                // type.
                bool bWritable = i > ilosc_dzieci ? false : bFieldWritable;
                bool bCheck = false;
                Field.FieldAttribute f;
                if (bWritable)
                    f = Field.FieldAttribute.Normal;
                else
                    f = Field.FieldAttribute.ReadOnly;

                PageField pf = GetField(string.Format("E{0}.1", i));
                pf.Attribute = f;
                if (!bWritable)
                    pf.SetValue("");

                pf = GetField(string.Format("E{0}.2", i));
                pf.Attribute = f;
                if (!bWritable)
                    pf.SetValue("");

                pf = GetField(string.Format("E{0}.3", i));
                pf.Attribute = f;
                if (!bWritable)
                    pf.SetValue("");

                pf = GetField(string.Format("E{0}.4", i));
                // The date field becomes editable again here and is also marked not required,
                // which replaces the ReadOnly setting given in AddDzieckoData.
                pf.Attribute = f | Field.FieldAttribute.NotRequired;
                if (!bWritable)
                    pf.SetValue("");

                ///Enable/Disable "okres w którym przysługiwała ...."
                pf = GetField(string.Format("E{0}.5", i));
                pf.Attribute = f;
                if (!bWritable)
                    pf.SetValue(false);
                // bCheck records whether any whole-period or month box in either column of this
                // block is ticked.
                bCheck = (bool)pf.Value;

                string fieldName = "";
                for (int m = 1; m <= 12; m++)
                {
                    fieldName = string.Format("E{0}.5.{1}", i, m);
                    pf = GetField(fieldName);
                    pf.Attribute = f;
                    if (!bWritable)
                        pf.SetValue(false);
                    // Once one box is ticked, bCheck stays true for the rest of the block.
                    bCheck = (bool)pf.Value == true ? true : bCheck;
                }
                //--------------------------------------------------------------
                bWritable = (i <= ilosc_dzieci && !m_bPodatnik) ? true : false;
                // The second column (.6) can be written only for blocks within the count and only
                // when m_bPodatnik is false. This matches the attribute set in AddCheckBoxes2.
                if (bWritable)
                    f = Field.FieldAttribute.Normal;
                else
                    f = Field.FieldAttribute.ReadOnly;
                pf = GetField(string.Format("E{0}.6", i));
                pf.Attribute = f;
                if (!bWritable)
                    pf.SetValue(false);
                bCheck = (bool)pf.Value == true ? true : bCheck;

                for (int m = 1; m <= 12; m++)
                {
                    fieldName = string.Format("E{0}.6.{1}", i, m);
                    pf = GetField(fieldName);
                    pf.Attribute = f;
                    if (!bWritable)
                        pf.SetValue(false);
                    bCheck = (bool)pf.Value ? true : bCheck;
                }

                // The period error is raised only when the second column is editable and no box in
                // either column is ticked.
                if (bWritable && !bCheck)
                {
                    UpdateErrorMessage(WarningType.Error, string.Format("E{0}.5", i), "Przynajmniej jeden z okresów musi zostać zaznaczony");
                }
                else
                {
                    // Writing an empty message with the Error type removes the period error for
                    // this block.
                    UpdateErrorMessage(WarningType.Error, string.Format("E{0}.5", i), "");
                }

            }
        }
        //------------------------------------------------------------------------
        public override void Validate(PageField pf)
        {
            // Order matters here. Field states and checkbox exclusivity are settled before any
            // sums are read, and the sums are settled before totals are pushed to the master.
            Document doc = this;
            EnableDaneDziecka();
            EnsureChecking(pf);
            DisableIfMasterPit28();

            // Fields 19 and 20 are capped. For example, 900 entered in 19 becomes 760 and an info
            // message is shown.
            if (doc["19"] > 760)
            {
                UpdateErrorMessage(WarningType.Info, "19", "Ograniczono kwotę do kwoty limitu. Limit w roku 2011 wynosi 760 PLN");
                doc["19"] = 760;
            }
            if (doc["20"] > 760)
            {
                UpdateErrorMessage(WarningType.Info, "20", "Ograniczono kwotę do kwoty limitu.");
                doc["20"] = 760;
            }

            // If this is not the first instance, validating the first one recomputes the shared
            // child-relief totals and pushes them to the master.
            Document docpit36 = m_documents.GetFirstDocument(DocType.PIT_O_Document);
            if (docpit36 != null)
            {
                if (docpit36 != this)
                {
                    docpit36.Validate(null);
                }
                else
                {
                    // Only the first instance adds up child relief. It resets 35 and 36 and then
                    // adds CalcUlgaNaDzieci for the first and second columns from every document
                    // of this type, itself included.
                    List<Document> doclist = m_documents.GetDocuments(DocType.PIT_O_Document);
                    docpit36["35"] = 0;
                    docpit36["36"] = 0;
                    foreach (Document docbase in doclist)
                    {
                        PIT_O_Document doc_o = (PIT_O_Document)docbase;
                        docpit36["35"] += doc_o.CalcUlgaNaDzieci(true);
                        docpit36["36"] += doc_o.CalcUlgaNaDzieci(false);
                    }
                }
            }

            //ustawiam wartości dla pitu-36
            double sum28, sum29, sum42, sum43, sum42and43;
            // Amount totals for this instance. sum28/sum29 are the left and right columns of the
            // first-page amounts, and sum42/sum43 are the page-two amounts.
            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);

            double PIT28Places = 0; //dla dokumentu PIT-28 występuje inne przeliczanie
            // Each master type has its own ceilings. After every CheckSum call the sums are
            // recomputed, because CheckSum receives the field names it may adjust, so later checks
            // work on the updated values.
            if (m_masterDocument != null)
            {
                switch (m_masterDocument.DocType)
                {
                    case DocType.PIT_28_Document:
                        // The PIT-28 ceiling for the first-column total is master 42 + 49 − 62 −
                        // 63. For example, 1000 + 0 − 200 − 0 gives a cap of 800.
                        PIT28Places = m_masterDocument["42"] + m_masterDocument["49"] - m_masterDocument["62"] - m_masterDocument["63"];
                        //pozycja 28 nie może być wieksza od sumy 42 i 49 pomniejszonej o wartosci z pozycji 62 i 63
                        if (sum28 > PIT28Places)
                        {
                            // The list of field names is exactly the set of fields that
                            // CalculateSum adds into sum28.
                            CheckSum(sum28, PIT28Places, "11", "13", "15", "17", "19", "21", "23", "26");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }
                        PIT28Places = m_masterDocument["95"] - m_masterDocument["96"];
                        //pozycja 42 nie może być wieksza od pozycji 95 pomniejszonej o wartosc pozycji 96
                        if (sum42 > PIT28Places)
                        {
                            CheckSum(sum42, PIT28Places, "30", "32", "35", "37", "40");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }
                        break;
                    case DocType.PIT_36_Document:
                        //<suma12> =< pozycja 141
                        PIT28Places = m_masterDocument["141"];
                        // Under a PIT-36 master, the first column is capped by master 141, the
                        // second by master 142, and the page-two totals by 173 − 174, and by 173 −
                        // 174 − 175 when both columns are combined.
                        if (sum28 > PIT28Places)
                        {
                            CheckSum(sum28, PIT28Places, "11", "13", "15", "17", "19", "21", "23", "26");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }

                        //pozycja 42 nie może być większa od pozycji 173 pomniejszonej o wartosc pozycji 174
                        PIT28Places = m_masterDocument["173"] - m_masterDocument["174"];
                        if (sum42 > PIT28Places)
                        {
                            CheckSum(sum42, PIT28Places, "30", "32", "35", "37", "40");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }

                        //<suma13> =< pozycja 142
                        PIT28Places = m_masterDocument["142"];
                        if (sum29 > PIT28Places)
                        {
                            CheckSum(sum29, PIT28Places, "12", "14", "16", "18", "20", "22", "24", "27");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }

                        //suma pozycji 42 i 43 nie może być większa od pozycji 173 pomniejszonej o wartosci pozycji 174 i 175
                        PIT28Places = m_masterDocument["173"] - m_masterDocument["174"] - m_masterDocument["175"];
                        // The combined check passes both column lists together, so trimming can
                        // reach either column.
                        if (sum42and43 > PIT28Places)
                        {
                            CheckSum(sum42and43, PIT28Places, "30", "32", "35", "37", "40", "31", "33", "36", "38", "41");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }
                        break;
                    case DocType.PIT_37_Document:
                        //pozycje 28, 29 nie mogą być wieksze od sum pozycji 95 i 96
                        PIT28Places = m_masterDocument["95"];
                        // Under a PIT-37 master, the same four checks use master fields 95 and 96,
                        // 107 − 108, and 107 − 108 − 109.
                        if (sum28 > PIT28Places)
                        {
                            CheckSum(sum28, PIT28Places, "11", "13", "15", "17", "19", "21", "23", "26");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }
                        PIT28Places = m_masterDocument["107"] - m_masterDocument["108"];
                        if (sum42 > PIT28Places)
                        {
                            CheckSum(sum42, PIT28Places, "30", "32", "35", "37", "40");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }

                        PIT28Places = m_masterDocument["96"];
                        if (sum29 > PIT28Places)
                        {
                            CheckSum(sum29, PIT28Places, "12", "14", "16", "18", "20", "22", "24", "27");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }
                        PIT28Places = m_masterDocument["107"] - m_masterDocument["108"] - m_masterDocument["109"];
                        if (sum42and43 > PIT28Places)
                        {
                            CheckSum(sum42and43, PIT28Places, "30", "32", "35", "37", "40", "31", "33", "36", "38", "41");
                            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
                        }
                        break;
                }
            }
            // A final recalculation stores the totals in the read-only fields 28, 29, 42 and 43 of
            // this instance, so they agree even if no clamp took place.
            CalculateSum(doc, out sum28, out sum29, out sum42, out sum43, out sum42and43);
            doc["28"] = sum28;
            doc["29"] = sum29;
            doc["42"] = sum42;
            doc["43"] = sum43;

            // The values copied into the master come from the first document of this type. Each
            // master type takes them into its own field positions, and a PIT-36L master takes
            // none.
            Document docmaster = null;
            if (m_masterDocument != null)
            {
                docmaster = m_masterDocument;
                switch (m_masterDocument.DocType)
                {
                    case DocType.PIT_36_Document:
                        docmaster["143"] = docpit36["28"];
                        docmaster["144"] = docpit36["29"];
                        docmaster["178"] = docpit36["42"];
                        docmaster["179"] = docpit36["43"];
                        break;
                    case DocType.PIT_28_Document:
                        docmaster["65"] = docpit36["28"];
                        docmaster["101"] = docpit36["42"];
                        break;
                    case DocType.PIT_37_Document:
                        docmaster["97"] = docpit36["28"];
                        docmaster["98"] = docpit36["29"];
                        docmaster["112"] = docpit36["42"];
                        docmaster["113"] = docpit36["43"];
                        break;
                    case DocType.PIT_36L_Document:
                        break;
                }
                // The master is revalidated after its fields change, so that its own totals take
                // in these amounts.
                docmaster.Validate(null);
            }
            // Fills read-only field 4 on page one with this attachment's number.
            SetChildNumber("4");

            //koniec automatycznego wyliczania i sumowania
            base.Validate(pf);
        }
        //------------------------------------------------------------------------
        static private void CalculateSum(Document f, out double sum28, out double sum29, out double sum42, out double sum43, out double sum42and43)
        {
            // Left-column amounts on page one: 11–23 odd and 26. Field 25 is skipped because it is
            // a text field.
            sum28 = f["11"] + f["13"] + f["15"] + f["17"] + f["19"] + f["21"] + f["23"] + f["26"];
            sum29 = f["12"] + f["14"] + f["16"] + f["18"] + f["20"] + f["22"] + f["24"] + f["27"];
            // Page-two amounts: 35 and 36 hold the child relief, and 34 (child count) and 39
            // (text) are left out.
            sum42 = f["30"] + f["32"] + f["35"] + f["37"] + f["40"];
            sum43 = f["31"] + f["33"] + f["36"] + f["38"] + f["41"];
            sum42and43 = sum42 + sum43;
        }
        //------------------------------------------------------------------------
        private void EnsureChecking(PageField pf)
        {
            // A null pf, as passed by the Validate(null) calls, skips all checkbox handling.
            if (pf != null)
            {
                for (int i = 1; i <= 5; i++)
                {
                    string group = "";
                    string S1 = string.Format("E{0}.5", i);
                    string S2 = string.Format("E{0}.6", i);
                    // Applies when the changed field is a whole-period box, .5 or .6.
                    if (pf.Name == S1 || pf.Name == S2)
                    {
                        object val = pf.Value;
                        // Ticking one whole-period box clears both whole-period boxes and the
                        // other column's months. pf is then set back to the value it was given.
                        if ((bool)val)//jeżeli wybrano "od początku do końca okresu zasiłkowego" reszta pozycji jest anulowana
                        {
                            GetField(S1).SetValue(false);
                            GetField(S2).SetValue(false);
                            if (pf.Name == S1)
                                group = S2 + ".";
                            else
                                group = S1 + ".";

                            UncheckMonths(group);
                        }
                        // The clicked field gets its value back. Its own months are then cleared,
                        // whether it was ticked or unticked.
                        pf.SetValue(val);
                        group = pf.Name + ".";
                        UncheckMonths(group);
                    }

                    //---------------------- na zasadzie wzajemego wykluczania
                    for (int m = 1; m <= 12; m++)
                    {
                        string miesiac = string.Format("E{0}.5.{1}", i, m);
                        string miesiac2 = string.Format("E{0}.6.{1}", i, m);
                        // Applies when a single month box changes. For example, ticking E2.6.3
                        // clears E2.5.3, E2.5 and E2.6, then sets E2.6.3 back to true.
                        if (pf.Name == miesiac || pf.Name == miesiac2)
                        {
                            object val = pf.Value;
                            // Unticking a month box changes nothing else.
                            if ((bool)val)
                            {
                                GetField(miesiac).SetValue(false);
                                GetField(miesiac2).SetValue(false);
                                GetField(S2).SetValue(false);
                                GetField(S1).SetValue(false);
                                if (pf.Name == miesiac)
                                {
                                    group = S2 + ".";
                                }
                                else
                                {
                                    group = S1 + ".";
                                }
                            }
                            pf.SetValue(val);
                        }
                    }
                }
            }
        }
        //------------------------------------------------------------------------
        public double CalcUlgaNaDzieci(bool bPodatnik)
        {
            // The relief is a fixed amount per month. A whole-period tick counts 12 months, for
            // 92.67·12 = 1112.04, and otherwise each ticked month adds 92.67.
            double ulga = 0;
            double wartoscUlgiNaMiesiac = 92.67;
            string fieldName1 = "";
            string fieldName2 = "";
            if (bPodatnik)
            {
                fieldName1 = "E{0}.5";
                fieldName2 = "E{0}.5.{1}";
            }
            else
            {
                fieldName1 = "E{0}.6";
                fieldName2 = "E{0}.6.{1}";
            }
            // The value is added over all five blocks in this instance only. Validate adds up the
            // results across instances.
            for (int i = 1; i <= 5; i++)
            {
                string fieldName = String.Format(fieldName1, i);
                if ((bool)GetField(fieldName).Value)
                {
                    // A ticked whole-period box makes the month boxes of that column irrelevant,
                    // so they are not counted.
                    ulga += wartoscUlgiNaMiesiac * 12;
                }
                else
                {
                    for (int m = 1; m <= 12; m++)
                    {
                        fieldName = String.Format(fieldName2, i, m);
                        if ((bool)GetField(fieldName).Value)
                        {
                            ulga += wartoscUlgiNaMiesiac;
                        }
                    }
                }
            }
            return ulga;
        }
        //------------------------------------------------------------------------
        private void UncheckMonths(string name)
        {
            // name must end with a dot. For example, "E3.5." produces E3.5.1 through E3.5.12.
            for (int m = 1; m <= 12; m++)
            {
                PageField pf = GetField(name + m.ToString());
                pf.SetValue(false);
            }
        }

        //------------------------------------------------------------------------
        private void AddCheckBoxes(Page p, string name, int x, int y)
        {
            // Field name+"5" is the whole-period box. The 12 month boxes follow as name+"5.1" to
            // "5.12", numbered row by row, six per row.
            p.AddCheckedField(name + "5", new Rectangle(x, y, 17, 17));
            int cnt = 1;
            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    float xx = 0;
                    // Columns are 69 units apart, starting 16 units left of the whole-period box.
                    // A few columns get small offsets to line up with the page image.
                    xx = x - 16 + 69f * i;
                    if (i == 1)
                    {
                        xx -= 2;
                    }
                    else if (i == 2)
                    {
                        xx -= 1.5f;
                    }
                    else if (i == 5)
                    {
                        xx += 0.6f;
                    }
                    // Rows sit 31 and 61 units below the whole-period box. For example, cnt 7 is
                    // the first box of the second row.
                    p.AddCheckedField(name + "5." + cnt++.ToString(), new RectangleF(xx, y + 31 + 30 * j, 15, 15));
                }
            }
        }
        //------------------------------------------------------------------------
        private void AddCheckBoxes2(Page p, string name, int x, int y)
        {
            PageField pf;
            Field.FieldAttribute f;
            // The second column is created read-only when m_bPodatnik is true. EnableDaneDziecka
            // sets the same rule again on every validation.
            if (m_bPodatnik)
            {
                f = Field.FieldAttribute.ReadOnly;
            }
            else
            {
                f = Field.FieldAttribute.Normal;
            }
            // The layout is the same as in AddCheckBoxes, but with name+"6" and different nudges
            // for columns 4 and 5.
            pf = p.AddCheckedField(name + "6", new Rectangle(x, y, 16, 16));
            pf.Attribute = f;
            int cnt = 1;
            float xx = 0;
            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    xx = x - 16 + 69f * i;
                    if (i == 1)
                    {
                        xx -= 2;
                    }
                    else if (i == 2)
                    {
                        xx -= 1.5f;
                    }
                    else if (i == 4)
                    {
                        xx -= 2.6f;
                    }
                    else if (i == 5)
                    {
                        xx -= 5.4f;
                    }
                    pf = p.AddCheckedField(name + "6." + cnt++.ToString(), new RectangleF(xx, y + 31 + 30 * j, 15, 15));
                    pf.Attribute = f;
                }
            }
        }
        //------------------------------------------------------------------------
        private void AddDzieckoData(Page p, string name, int x, int y, float cy)
        {
            PageField pf;
            // Row heights come from cy. Fields .1/.2 go on the first row and .3/.4 on the second.
            float yy = y + cy * 0;
            pf = p.AddPeselField(name + "1", new Rectangle(x + 154, (int)yy, 320, 28));
            pf.SetValue("");
            pf = p.AddTextField(name + "2", new Rectangle(x + 506, (int)yy, 480, 28));
            pf.SetValue("");
            yy = y + cy * 1;
            pf = p.AddTextField(name + "3", new Rectangle(x, (int)yy, 610, 28));
            pf.SetValue("");
            // This date field starts read-only, and EnableDaneDziecka later replaces its
            // attribute.
            pf = p.AddDateField(name + "4", new Rectangle(x + 733, (int)yy, 98 + 140, 28));
            pf.Attribute = Field.FieldAttribute.ReadOnly;
            pf.SetValue("");

            // The two period columns sit 99 units below the block's top. The first column is
            // offset 200 from x and the second 616.
            AddCheckBoxes(p, name, x + 200, y + 99);
            AddCheckBoxes2(p, name, x + 616, y + 99);
        }
        //------------------------------------------------------------------------
        private void AddObdarowanyData(Page p, string startName, int x, int y, float cy)
        {
            PageField pf;
            float yy = y + cy * 0;
            int cnt = 1;
            string fieldName;
            // Field suffixes come from cnt. Row one is 1, row two is 2 and 4 (cnt jumps to 4, so
            // nothing named 3 is created), rows three and four are 5–9, and the amounts are 10 and
            // 11.
            fieldName = startName + cnt++;
            pf = p.AddTextField(fieldName, new Rectangle(x, (int)yy, 980, 28));
            pf.SetValue("");
            yy = y + cy * 1;
            fieldName = startName + cnt++;
            pf = p.AddPolskaField(fieldName, new Rectangle(x, (int)yy, 335, 28));
            // Suffixes 10 and 11 are the amounts that DisplayWarningMessages adds up and that
            // EnableMalzonek covers for .11.
            cnt = 4;
            fieldName = startName + cnt++;
            pf = p.AddTextField(fieldName, new Rectangle(x + 506, (int)yy, 450, 28));
            pf.SetValue("");
            yy = y + cy * 2;
            fieldName = startName + cnt++;
            pf = p.AddTextField(fieldName, new Rectangle(x, (int)yy, 540, 28));
            pf.SetValue("");
            fieldName = startName + cnt++;
            pf = p.AddTextField(fieldName, new Rectangle(x + 552, (int)yy, 190, 28));
            pf.SetValue("");
            fieldName = startName + cnt++;
            pf = p.AddTextField(fieldName, new Rectangle(x + 788, (int)yy, 190, 28));
            pf.SetValue("");
            yy = y + cy * 3;
            fieldName = startName + cnt++;
            pf = p.AddTextField(fieldName, new Rectangle(x, (int)yy, 250, 28));
            pf.SetValue("");
            fieldName = startName + cnt++;
            pf = p.AddTextField(fieldName, new Rectangle(x + 273, (int)yy, 690, 28));
            pf.SetValue("");

            float xx;
            float wx = 170;
            xx = 717;
            float yy2 = y + 233;
            // The amount fields use the fixed column positions 717 and 913 and ignore x. Only y
            // moves them, 233 units below the block's top.
            pf = p.AddCurrencyField(fieldName = (startName + cnt++), new RectangleF(xx + 0, yy2, wx, 26));
            xx = 913;
            pf = p.AddCurrencyField(fieldName = (startName + cnt++), new RectangleF(xx + 0, yy2, wx, 26));
        }
        /////////////////////////////////////////////////////////////////////////
        private void DisableIfMasterPit28()
        {
            // Under a PIT-28 master, fields 21, 22 and the child fields 34–36 become read-only.
            if (m_masterDocument != null && m_masterDocument.DocType == DocType.PIT_28_Document)
            {
                string[] a = {  "21",
                                "22",
                                "34",
                                "35",
                                "36"
                            };
                SetReadOnlyFieldAttribute(a);
            }
        }
        ////////////////////////////////////
        private void EnableMalzonek()
        {
            // The spouse fields (right column amounts, spouse NIP and D1/D2 amount 11) are locked
            // when m_bPodatnik is true and editable otherwise.
            Field.FieldAttribute f;
            if (m_bPodatnik)
            {
                f = Field.FieldAttribute.ReadOnly;
            }
            else
            {
                f = Field.FieldAttribute.Normal;
            }
            string[] list = {   "2", 
                                "12", 
                                "14", 
                                "16", 
                                "18", 
                                "20", 
                                "22", 
                                "27", 
                                "29", 
                                "31", 
                                "33", 
                                "36", 
                                "38", 
                                "41", 
                                "43",
                                "D1.11",
                                "D2.11"
                            };
            SetFieldAttribute(list, f);
            // Also sets the attribute on the range given by 8 and 11. 8 is the same starting index
            // that DocumentNew passes for the spouse data block.
            SetFieldAttribute(8, 11, f);
        }
        /////////////////////////////////////////////////////////////////////////
        public override void DocumentNew()
        {
            int pageIdx = 0;

            PageField pf;
            // R0 and R1 are the x positions of the left and right amount columns. w is the width
            // of each amount field.
            float R0 = 717;
            float R1 = 913;
            float w = 170;
            // h is the row pitch, and it is adjusted along the way to follow the printed form.
            // 46.6 − 1.6 gives 45, then + 1.1 gives 46.1, which is the pitch later used on pages
            // two and three.
            float h = 46.6f;
            int i = 32;
            float Y = 1159;
            Page p;
            p = new Page(this, pageIdx++);
            // The tags link these NIP fields to the taxpayer and spouse data. SetNipTag is left
            // empty for this document.
            pf = p.AddNipPeselField("1", new Rectangle(151, 93, 329, 26));
            pf.Tag = "Podatnik.Nip";
            pf = p.AddNipPeselField("2", new Rectangle(675, 93, 330, 26));
            pf.Tag = "Malzonek.Nip";
            pf = p.AddYearField("3", new Rectangle(500, 277, 124, 26));

            // Field 4 is filled by SetChildNumber during Validate, so the user cannot edit it.
            pf = p.AddNumberRightField("4", new Rectangle(1021, 278, 60, 26));
            pf.Attribute = Field.FieldAttribute.ReadOnly;

            AddShortPodatnikData(p, "Podatnik", 5, 106, 556, h);
            AddShortPodatnikData(p, "Malzonek", 8, 106, 648, h);
            // Amount fields get consecutive numbers, even in the left column and odd in the right.
            // On page one that gives 11–24, text 25, then 26–29.
            i = 11;
            Y = 837;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            Y += h;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            Y += h;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));

            h -= 1.6f;
            Y += h;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            Y += h;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));

            h += 1.1f;
            Y += h;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));

            // The last pair before the text field sits at a fixed step of 45 instead of h.
            Y += 45;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));

            //*pole tekstowe wpisane do pola
            pf = p.AddTextField(string.Format("{0}", i++), new RectangleF(285, 1161, 415, 60));

            Y = 1207;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            // Fields 28 and 29 are two rows below 26 and 27. They hold the first-page totals
            // written by Validate.
            Y += h * 2;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            p.ImageName = "Png\\pit-O_1.png";
            m_pages.Add(p);
            //
            p = new Page(this, pageIdx++);
            Y = 278;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            Y += h;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            // Field 34 is the total child count, which every instance reads from the first
            // document. The pattern allows one or two digits, so 0–99.
            pf = p.AddNumberRightField("34", new Rectangle(637, 416, 60, 26));
            pf.SetRegexPattern("^[0-9]?[0-9]$");
            // Numbering starts again at 35. Field 35 is read-only because Validate fills it with
            // the first-column child relief. Field 39 is a text field, and 42 and 43 are the
            // totals.
            i = 35;
            Y = 417;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf.Attribute = Field.FieldAttribute.ReadOnly;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            Y += h;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            p.AddTextField(string.Format("{0}", i++), new RectangleF(282, 511, 415, 60));

            Y = 557;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            Y += h * 2;
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R0, Y, w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", i++), new RectangleF(R1, Y, w, 26));
            //
            AddObdarowanyData(p, "D1.", 106, 835, h);
            AddObdarowanyData(p, "D2.", 106, 1206, h);
            p.ImageName = "Png\\pit-O_2.png";
            m_pages.Add(p);
            //
            p = new Page(this, pageIdx++);
            // Blocks start every 232 units: y = 232, 464, 696, 928, 1160 for E1 to E5.
            int startY = 232;
            for (int j = 0; j < 5; j++)
            {
                AddDzieckoData(p, string.Format("E{0}.", j + 1), 106, startY + j * startY, h);
            }
            p.ImageName = "Png\\pit-O_3.png";
            m_pages.Add(p);
            //
            string[] a = {  "23",
                            "24",
                            "28",
                            "29",
                            "42",
                            "43" 
                         };
            // These totals are read-only because Validate computes them.
            SetReadOnlyFieldAttribute(a);
            //

            List<string> first = new List<string>();
            // These are the fields in each column that get sumator buttons: the fields added by
            // CalculateSum, minus the computed child relief in 35 and 36.
            first.Add("11");
            first.Add("13");
            first.Add("15");
            first.Add("17");
            first.Add("19");
            first.Add("21");
            first.Add("23");
            first.Add("26");
            first.Add("30");
            first.Add("32");
            first.Add("37");
            first.Add("40");

            List<string> second = new List<string>();
            second.Add("12");
            second.Add("14");
            second.Add("16");
            second.Add("18");
            second.Add("20");
            second.Add("22");
            second.Add("24");
            second.Add("27");
            second.Add("31");
            second.Add("33");
            second.Add("38");
            second.Add("41");
            // AddingSumator is called after all pages exist, so every field named in these lists
            // has already been created.
            AddingSumator(first, second);
            // Runs last, so the spouse-column attributes override any attributes set earlier.
            EnableMalzonek();
        }
        /////////////////////////////////////////////////////////////////////////

        protected override void ButtonSumatorClick(object sender)
        {
            // The button's Name is the field number it belongs to, which is how fields 15 and 16
            // are recognised.
            FieldName = ((Button)sender).Name;
            //Rehabilitacyjny
            if (FieldName == "15" || FieldName == "16")
            {
                // Fields 15 and 16 open their own deduction dialog, and every other field uses the
                // general calculator.
                OdliczeniaRehabilitacyjneDialog frm = new OdliczeniaRehabilitacyjneDialog();
                frm.FieldName = FieldName;
                // The dialog loads the current rows first. They are written back only when the
                // user confirms with OK, so Cancel leaves the DataSet unchanged.
                frm.ReadDataset(m_datasetkalkulator);
                frm.Document = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.WriteDataset(m_datasetkalkulator);
                }
            }
            else //Wszystkie pozostałe
            {
                // The field name and this document are passed in, so the dialog can work with the
                // field it was opened for.
                KalkulatorDialog frm = new KalkulatorDialog();
                frm.FieldName = FieldName;
                frm.ReadDataset(m_datasetkalkulator);
                frm.Document = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.WriteDataset(m_datasetkalkulator);
                }
            }
        }
    }
}

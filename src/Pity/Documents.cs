/*
 * Keeps the ordered list of tax-form documents that make up one return, and moves it between an
 * XML file, the Podatnicy.xml list of returns and the main window's title. Lookup and count
 * methods scan m_docItems from index 0, so "first" always means lowest index, while the title and
 * file-name helpers read m_docItems[0]. AddDocument creates documents through Document.DocumentNew
 * and reuses an existing one of the same type when a master is requested. Save writes a
 * Tax-statement root holding a counted Documents element, then records the taxpayer, and for joint
 * filing the spouse, in Podatnicy.xml. Open clears the list, reads that many Document elements
 * back and attaches each non-master to the last master read before it. Both store the path and
 * refresh the title once the XML file itself has been written or read.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Pity.Datasets;

namespace Pity
{
    public class Documents
    {
        /// <summary>
        /// Path of the file last saved or opened. It is empty for a new set and after Clear, and
        /// both HasPath and the parameterless Save rely on it.
        /// </summary>
        private string m_strZeznaniePath;
        protected SqlTransaction m_transaction;
        protected SqlConnection m_dbConnection;
        /// <summary>
        /// Assigned while Open or Save runs so documents can reach them through DocReader and
        /// DocWriter. Both are closed at the end of that call but stay assigned afterwards.
        /// </summary>
        private XmlReader m_docReader;
        private XmlWriter m_docWriter;
        /// <summary>
        /// Starts in the same "no documents" form that SetZeznanieTitle produces for an empty list.
        /// </summary>
        private string m_strZeznanieTitle = string.Format("{0} - Bez nazwy", AboutBox.AssemblyTitle);
        private bool assistantCreate = true;

        public bool AssistantCreate
        {
            get { return assistantCreate; }
            set { assistantCreate = value; }
        }

        /*********************************************************/
        public bool HasPath()
        {
            // False for a set that was never saved or opened, and after Clear resets the path to
            // an empty string.
            return !String.IsNullOrEmpty(m_strZeznaniePath);
        }

        public string GetTitle()
        {
            return m_strZeznanieTitle;
        }

        /// <summary>
        /// Builds the title from m_docItems[0], which need not be the master, and returns "Brak
        /// zestawu" for an empty list. Unlike SetZeznanieTitle it adds no application prefix and
        /// changes no state.
        /// </summary>
        public string GetDeklaracjaTitle()
        {
            string title = "Brak zestawu";
            if (m_docItems.Count > 0)
            {
                Document doc = m_docItems[0];
                title = String.Format("{0} {1} {2}", doc.GetPodatnikShortName(), doc.GetPodatnikYear(), doc.GetFriendlyName());
            }
            return title;
        }

        /// <summary>
        /// Rebuilds the window title first, then strips the "&lt;AssemblyTitle&gt; - " prefix,
        /// turns spaces into underscores and lowercases the result. For example, a first document
        /// giving "ABC", "2011" and "PIT-37" yields "abc_2011_pit-37", and an empty list yields
        /// "bez_nazwy".
        /// </summary>
        public string GetDefaultFileName()
        {
            SetZeznanieTitle();
            string title = m_strZeznanieTitle.Replace(String.Format("{0} - ", AboutBox.AssemblyTitle), "");
            title = title.Replace(" ", "_");
            title = title.ToLower();
            return title;
        }

        /// <summary>
        /// Works on the caller's text only and touches no state. For example, "PIT 37 Zal" becomes
        /// "pit_37_zal".
        /// </summary>
        public string GetDefaultFileName(string docTitle)
        {
            docTitle = docTitle.ToLower();
            string title = docTitle.Replace(" ", "_");
            return title;
        }

        /// <summary>
        /// Derives the title from m_docItems[0] (short name, year, friendly name) or uses the "Bez
        /// nazwy" form when the list is empty. It also pushes the title into the main window
        /// caption.
        /// </summary>
        protected void SetZeznanieTitle()
        {
            if (m_docItems.Count > 0)
            {
                Document doc = m_docItems[0];
                m_strZeznanieTitle = String.Format("{0} - {1} {2} {3}", AboutBox.AssemblyTitle, doc.GetPodatnikShortName(), doc.GetPodatnikYear(), doc.GetFriendlyName());
            }
            else
                m_strZeznanieTitle = String.Format("{0} - Bez nazwy", AboutBox.AssemblyTitle);

            // The main form may not exist yet, for example while documents are loaded before the
            // window is created, so the caption update is skipped then.
            if (Program.m_formMain != null)
                Program.m_formMain.Text = m_strZeznanieTitle;
        }

        public XmlReader DocReader
        {
            get { return m_docReader; }
        }

        public XmlWriter DocWriter
        {
            get { return m_docWriter; }
        }

        /// <summary>
        /// Returns the live list rather than a copy. Items removed through it skip the
        /// DocumentClear call that the RemoveDocument methods make.
        /// </summary>
        public List<Document> DocItems
        {
            get { return m_docItems; }
        }

        /// <summary>
        /// Returns a new list in stored order; it is empty, not null, when nothing matches.
        /// </summary>
        public List<Document> GetDocuments(DocType t)
        {
            List<Document> list = new List<Document>();

            foreach (Document doc in m_docItems)
            {
                if (doc.DocType == t)
                    list.Add(doc);
            }

            return list;
        }

        /// <summary>
        /// Same as the type-only overload, but a document also has to match on its Podatnik flag.
        /// </summary>
        public List<Document> GetDocuments(DocType t, bool podatnik)
        {
            List<Document> list = new List<Document>();

            foreach (Document doc in m_docItems)
            {
                if ((doc.DocType == t) && doc.Podatnik == podatnik)
                    list.Add(doc);
            }

            return list;
        }

        /// <summary>
        /// Copies every item into a new list, so callers can add or remove entries without changing
        /// m_docItems.
        /// </summary>
        public List<Document> GetDocuments()
        {
            List<Document> list = new List<Document>();

            foreach (Document doc in m_docItems)
            {
                list.Add(doc);
            }

            return list;
        }

        public List<Document> GetDocuments(string name)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // DocType member. The same holds for the other string overloads.
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return GetDocuments(t);
        }

        public int GetDocumentTypeCount(DocType t)
        {
            int count = 0;
            foreach (Document doc in m_docItems)
            {
                // Wszystkie dokumenty
                if (doc.DocType == t)
                    count++;
            }
            return count;
        }

        public int GetDocumentTypeCount(string name)
        {
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return GetDocumentTypeCount(t);
        }

        /// <summary>
        /// Compares with ordinal string equality and returns the earliest match, or null when no
        /// title matches.
        /// </summary>
        public Document GetDocumentByTitle(string title)
        {
            Document title_doc = null;
            foreach (Document doc in m_docItems)
            {
                if (doc.GetTitle() == title)
                {
                    title_doc = doc;
                    break;
                }
            }
            return title_doc;
        }
        

        /// <summary>
        /// Returns null when no document of that type is present.
        /// </summary>
        public Document GetFirstDocument(DocType t)
        {
            Document first_doc = null;

            foreach (Document doc in m_docItems)
            {
                // Pierwszy dokument o zadanym typie
                if (doc.DocType == t)
                {
                    first_doc = doc;
                    break;
                }
            }
            return first_doc;
        }

        public Document GetFirstDocument(DocType t, bool podatnik)
        {
            Document first_doc = null;

            foreach (Document doc in m_docItems)
            {
                // Pierwszy dokument o zadanym typie
                if ((doc.DocType == t) && doc.Podatnik == podatnik)
                {
                    first_doc = doc;
                    break;
                }
            }
            return first_doc;
        }

        public Document GetFirstDocument(string name)
        {
            DocType t = (DocType)Enum.Parse(typeof(DocType), name);
            return GetFirstDocument(t);
        }

        /// <summary>
        /// Returns the index of the first master at or after start, or Count when there is none.
        /// For example, with 3 items and a master only at index 0, GetMasterDocument(1) returns 3,
        /// so callers must check the result against Count before indexing.
        /// </summary>
        public int GetMasterDocument(int start)
        {
            int index = start;
            for (; index < m_docItems.Count; ++index)
            {
                if (m_docItems[index].IsMaster())
                    break;
            }

            return index;
        }
        /// <summary>
        /// Returns the lowest-index master, or null when no document is marked master.
        /// </summary>
        public Document GetMasterDocument()
        {
            Document master_document = null;
            for (int i = 0; i < m_docItems.Count; i++)
            {
                if (m_docItems[i].IsMaster())
                {
                    master_document = m_docItems[i];
                    break;
                }
            }

            return master_document;
        }

        /// <summary>
        /// Pushes every tagged value of the master document into the tagged fields of its child
        /// documents. The loops run over master fields × children × child fields.
        /// </summary>
        public void UpdateTagFields()
        {
            Document masterDoc = GetMasterDocument();
            if (masterDoc != null)
            {
                int nFields = masterDoc.GetFieldsCount();
                for (int i = 0; i < nFields; i++)
                {
                    Field field = masterDoc.GetField(i);
                    if (field != null && !String.IsNullOrEmpty(field.Tag))
                    {
                        string tag = field.Tag;
                        object obj = field.Value;
                        foreach (Document childDoc in masterDoc.ChildDocuments)
                        {
                            int nChildFields = childDoc.GetFieldsCount();
                            for (int j = 0; j < nChildFields; j++)
                            {
                                Field child_field = childDoc.GetField(j);
                                if (child_field != null && !String.IsNullOrEmpty(child_field.Tag))
                                {
                                    // CopyValue assigns only where the child field's tag equals
                                    // this tag, so fields with other tags are left unchanged.
                                    child_field.CopyValue(tag, obj);
                                }
                            }
                        }
                    }
                }
            }
        }

        /*********************************************************/
        private List<Document> m_docItems = new List<Document>();

        public Documents()
        {
        }

        /// <summary>
        /// Asks each document, in list order, to save itself, then adds the value of every field on
        /// every page to the auto-complete lists. PageField.SaveAutoComplete, called later in Save,
        /// persists those lists.
        /// </summary>
        protected void DocumentsSave()
        {
            for (int i = 0; i < m_docItems.Count; i++)
            {
                Document doc = m_docItems[i];
                doc.DocumentSave();
                for (int j = 0; j < doc.Pages.Count; j++)
                {
                    Page page = doc.Pages[j];
                    for (int k = 0; k < page.GetFieldCount(); k++)
                    {
                        Field field = page.GetField(k);
                        field.AddAutoComplete();
                    }
                }
            }
        }

        /// <summary>
        /// Each document gets DocumentClear before the list is emptied, so per-document cleanup
        /// runs even though the references are dropped.
        /// </summary>
        protected void DocumentsClear()
        {
            for (int i = 0; i < m_docItems.Count; i++)
            {
                m_docItems[i].DocumentClear();
            }
            m_docItems.Clear();
        }

        /// <summary>
        /// Returns -1 when the document is not in the list.
        /// </summary>
        public int GetDocumentIndex(Document doc)
        {
            return m_docItems.IndexOf(doc);
        }
        public Document AddDocument(bool bMaster, DocType type, bool bPodatnik)
        {
            return AddDocument(bMaster, type.ToString(), bPodatnik);
        }

        public Document AddDocument(bool bMaster, DocType type, bool bPodatnik, SposobRozliczenia sposobRozliczenia)
        {
            return AddDocument(bMaster, type.ToString(), bPodatnik, sposobRozliczenia);
        }
        public Document AddDocument(bool bMaster, DocType type, bool bPodatnik, SposobRozliczenia sposobRozliczenia, OpcjaRozliczenia opcjaRozliczenia)
        {
            return AddDocument(bMaster, type.ToString(), bPodatnik, sposobRozliczenia, opcjaRozliczenia);
        }

        /// <summary>
        /// A master request reuses the first existing document of that type, if any, instead of
        /// creating a second one. Non-master requests always append a new document. For example,
        /// asking twice for a master "PIT_37_Document" returns the same object both times, while
        /// asking twice for a non-master adds two.
        /// </summary>
        public Document AddDocument(bool bMaster, string name, bool bPodatnik)
        {
            Document doc = null;
            if (bMaster)
            {
                // The reused document is found by type alone, so it may not have been a master
                // before. SetMaster below then makes it one.
                if (GetDocumentTypeCount(name) == 0)
                {
                    doc = Document.DocumentNew(name, this, bPodatnik);
                    m_docItems.Add(doc);
                }
                else
                {
                    doc = GetFirstDocument(name);
                }
            }
            else
            {
                doc = Document.DocumentNew(name, this, bPodatnik);
                m_docItems.Add(doc);
            }
            // SetMaster also runs on a reused document, so the bMaster flag of the latest call
            // always wins.
            if (doc != null)
                doc.SetMaster(bMaster);
            return doc;
        }

        /// <summary>
        /// Follows the same reuse rule as the three-argument overload, and passes the settlement
        /// method only when a new document is created. A reused document keeps its existing
        /// settlement method.
        /// </summary>
        public Document AddDocument(bool bMaster, string name, bool bPodatnik, SposobRozliczenia sposobRozliczenia)
        {
            Document doc = null;

            if (bMaster)
            {
                if (GetDocumentTypeCount(name) == 0)
                {
                    doc = Document.DocumentNew(name, this, bPodatnik, sposobRozliczenia);
                    m_docItems.Add(doc);
                }
                else
                {
                    doc = GetFirstDocument(name);
                }
            }
            else
            {
                doc = Document.DocumentNew(name, this, bPodatnik, sposobRozliczenia);
                m_docItems.Add(doc);
            }
            if (doc != null)
                doc.SetMaster(bMaster);
            return doc;
        }

        /// <summary>
        /// Follows the same reuse rule as the other overloads. Open relies on this one to rebuild
        /// documents together with both settlement options read from the file.
        /// </summary>
        public Document AddDocument(bool bMaster, string name, bool bPodatnik, SposobRozliczenia sposobRozliczenia, OpcjaRozliczenia opcjaRozliczenia)
        {
            Document doc = null;

            if (bMaster)
            {
                if (GetDocumentTypeCount(name) == 0)
                {
                    doc = Document.DocumentNew(name, this, bPodatnik, sposobRozliczenia, opcjaRozliczenia);
                    m_docItems.Add(doc);
                }
                else
                {
                    doc = GetFirstDocument(name);
                }
            }
            else
            {
                doc = Document.DocumentNew(name, this, bPodatnik, sposobRozliczenia, opcjaRozliczenia);
                m_docItems.Add(doc);
            }
            if (doc != null)
                doc.SetMaster(bMaster);
            return doc;
        }
        
        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside the list, before any document is
        /// cleared.
        /// </summary>
        public void RemoveDocument(int i)
        {
            m_docItems[i].DocumentClear();
            m_docItems.RemoveAt(i);
        }
        /// <summary>
        /// DocumentClear runs even when the document is not in the list; in that case Remove just
        /// returns false.
        /// </summary>
        public void RemoveDocument(Document doc)
        {
            doc.DocumentClear();
            m_docItems.Remove(doc);
        }

        /// <summary>
        /// Removes only the first document whose type name matches by CompareTo, then stops.
        /// </summary>
        public void RemoveDocument(string name)
        {
            for (int i = 0; i < m_docItems.Count; i++)
            {
                string strName = m_docItems[i].GetTypeName();
                if (strName.CompareTo(name) == 0)
                {
                    m_docItems[i].DocumentClear();
                    m_docItems.RemoveAt(i);
                    return;
                }
            }
        }
        /// <summary>
        /// Removes every document with a matching type name.
        /// </summary>
        public void RemoveDocuments(string name)
        {
            int i = 0;
            while (i < m_docItems.Count)
            {
                string strName = m_docItems[i].GetTypeName();
                if (strName.CompareTo(name) == 0)
                {
                    m_docItems[i].DocumentClear();
                    // The index is not advanced after RemoveAt, because the next item has shifted
                    // into slot i and still needs checking.
                    m_docItems.RemoveAt(i);
                }
                else
                    i++;
            }
        }

        public int GetDocumentCount()
        {
            return m_docItems.Count;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal. For
        /// example, "O'B" becomes "O''B"; null stays null, which String.Format then renders as
        /// empty.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the XML file first, then updates the list of returns kept in Podatnicy.xml. The
        /// taxpayer, and with ZMalzonkiem1 also the spouse, each get a Podatnik row (if the
        /// NIP/PESEL pair is new), a Zeznanie row for this path and one ZeznanieDetail row per
        /// document.
        /// </summary>
        public void Save(string path)
        {
            // FileMode.Create truncates an existing file. An empty path, as from the parameterless
            // Save on an unsaved set, makes FileStream throw before anything is written.
            Stream stream = new FileStream(path, FileMode.Create);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = false;
            m_docWriter = XmlWriter.Create(stream, settings);

            m_docWriter.WriteStartElement("Tax-statement");
            m_docWriter.WriteAttributeString("Year", "2011");
            m_docWriter.WriteAttributeString("Version", "1.0.0.0");

            /////////////////////////////////////////////
            m_docWriter.WriteStartElement("Documents");
            // Open reads exactly this many Document elements after this element, so the count has
            // to match what DocumentsSave writes.
            m_docWriter.WriteAttributeString("Count", GetDocumentCount().ToString());
            DocumentsSave();
            m_docWriter.WriteEndElement();
            ///////////////////////////////////////////

            m_docWriter.Close();
            // The writer is closed before the stream so that its buffered output is flushed into
            // the file first.
            stream.Close();

            // Persists the auto-complete entries that DocumentsSave collected from every field.
            PageField.SaveAutoComplete();

            // Aktualizacja listy zeznan w bazie danych
            DataSetPodatnik ds = new DataSetPodatnik();
            // Loads the whole returns list so that rows for this path can be replaced, and writes
            // it back in full at the end.
            DataSetFile.ReadData(ds, "Podatnicy.xml");

            string pesel = string.Empty;
            string year = string.Empty;
            string nip = string.Empty;

            // Requires a master document. With none, doc_podatnik is null and the GetPesel call
            // throws.
            Document doc_podatnik = GetMasterDocument();
            if (String.IsNullOrEmpty(pesel))
                pesel = doc_podatnik.GetPesel(true);
            if (String.IsNullOrEmpty(year))
                year = doc_podatnik.GetPodatnikYear();
            if (String.IsNullOrEmpty(nip))
                nip = doc_podatnik.GetNip(true);

            // The path and title are set before the identity checks below, so a thrown exception
            // still leaves the file written and the path stored.
            m_strZeznaniePath = path;

            SetZeznanieTitle();

            // At least one identifier is needed to key the Podatnik and Zeznanie rows. The message
            // asks the user to fill in PESEL or NIP on the main form.
            if (String.IsNullOrEmpty(pesel) && String.IsNullOrEmpty(nip))
                throw new Exception("Proszę wpisać na głównym formularzu PESEL lub NIP Podatnika");

            // When the PESEL reads "?", the method returns without touching Podatnicy.xml; the XML
            // file and title are already done.
            if (pesel == "?")
                return;

            DataSetPodatnik.ZeznanieRow znanieRow;
            // Drops the earlier entry for this file so that re-saving to the same path does not
            // list it twice.
            DataRow[] rows = ds.Zeznanie.Select(String.Format("Path = '{0}'", EscapeFilterValue(path)));
            if (rows.Length > 0)
            {
                rows[0].Delete();
            }

            rows = ds.Podatnik.Select(String.Format("Nip = '{0}' and Pesel = '{1}'", EscapeFilterValue(nip), EscapeFilterValue(pesel)));
            // Adds the taxpayer only when no row has this exact NIP and PESEL pair. The 15 values
            // are positional and must follow the Podatnik table's column order, with tag fields
            // read from m_docItems[0].
            if (rows.Length == 0)
            {
                // Wstaw dane podatnika
                ds.Podatnik.LoadDataRow(
                    new object[]{m_docItems[0].GetTagField("Podatnik.Name").Value,
                        m_docItems[0].GetTagField("Podatnik.Surname").Value,
                        m_docItems[0].GetTagField("Podatnik.BirdthDate").Value,
                        nip,         
                        pesel,
                        m_docItems[0].GetTagField("Podatnik.Country").Value,
                        m_docItems[0].GetTagField("Podatnik.Wojewodztwo").Value,
                        m_docItems[0].GetTagField("Podatnik.Powiat").Value,
                        m_docItems[0].GetTagField("Podatnik.Gmina").Value,
                        m_docItems[0].GetTagField("Podatnik.Street").Value,
                        m_docItems[0].GetTagField("Podatnik.NrDomu").Value,
                        m_docItems[0].GetTagField("Podatnik.NrLokalu").Value,
                        m_docItems[0].GetTagField("Podatnik.City").Value,
                        m_docItems[0].GetTagField("Podatnik.PostCode").Value,
                        m_docItems[0].GetTagField("Podatnik.Poczta").Value
                    }, LoadOption.PreserveChanges);
            }

            // Wstaw dane zeznania
            znanieRow = ds.Zeznanie.NewZeznanieRow();
            znanieRow.Pesel = pesel;
            znanieRow.Nip = nip;
            znanieRow.Path = path;
            // Korekta comes from m_docItems[0], and Name takes the title SetZeznanieTitle built
            // just above.
            znanieRow.Korekta = m_docItems[0].IsKorekta();
            znanieRow.Name = m_strZeznanieTitle;
            znanieRow.Year = year;

            ds.Zeznanie.AddZeznanieRow(znanieRow);

            // Adds one detail row per document, in list order, linked to the Zeznanie row just
            // added.
            for (int i = 0; i < m_docItems.Count; i++)
            {
                string strName = m_docItems[i].GetFriendlyName();
                DataSetPodatnik.ZeznanieDetailRow znanieDetailRow = ds.ZeznanieDetail.NewZeznanieDetailRow();
                znanieDetailRow.ZeznanieRow = znanieRow;
                znanieDetailRow.PitName = strName;
                ds.ZeznanieDetail.AddZeznanieDetailRow(znanieDetailRow);
            }

            // For joint filing with a spouse, a second Zeznanie row with the spouse's identifiers
            // points at the same file. The spouse's data is read from the same master document
            // with the false flag.
            if (m_docItems[0].SposobRozliczenia == SposobRozliczenia.ZMalzonkiem1)
            {
                pesel = string.Empty;
                year = string.Empty;
                nip = string.Empty;

                Document doc_malzonek = doc_podatnik;
                if (String.IsNullOrEmpty(pesel))
                    pesel = doc_malzonek.GetPesel(false);
                if (String.IsNullOrEmpty(year))
                    year = doc_malzonek.GetPodatnikYear();
                if (String.IsNullOrEmpty(nip))
                    nip = doc_malzonek.GetNip(false);

                // Unlike the taxpayer check, this one has no fallback: the save stops here, after
                // the file and the taxpayer rows are already prepared but before Podatnicy.xml is
                // written.
                if (String.IsNullOrEmpty(pesel) && String.IsNullOrEmpty(nip))
                    throw new Exception("Proszę wpisać na głównym formularzu PESEL lub NIP małżonka");

                if (pesel == "?")
                    return;

                // Only a spouse's row from an earlier save goes; the taxpayer's row just added stays.
                rows = ds.Zeznanie.Select(String.Format("Path = '{0}'", EscapeFilterValue(path)));
                // Select leaves out rows already marked Deleted by the earlier Delete, so only
                // still-current rows are counted here.
                if (rows.Length > 1)
                {
                    rows[0].Delete();
                }

                // Adds the spouse to the Podatnik table with the same rules as the taxpayer, using
                // the Malzonek tag fields.
                rows = ds.Podatnik.Select(String.Format("Nip = '{0}' and Pesel = '{1}'", EscapeFilterValue(nip), EscapeFilterValue(pesel)));
                if (rows.Length == 0)
                {
                    // Wstaw dane podatnika
                    ds.Podatnik.LoadDataRow(
                        new object[]{m_docItems[0].GetTagField("Malzonek.Name").Value,
                        m_docItems[0].GetTagField("Malzonek.Surname").Value,
                        m_docItems[0].GetTagField("Malzonek.BirdthDate").Value,
                        nip,
                        pesel,                        
                        m_docItems[0].GetTagField("Malzonek.Country").Value,
                        m_docItems[0].GetTagField("Malzonek.Wojewodztwo").Value,
                        m_docItems[0].GetTagField("Malzonek.Powiat").Value,
                        m_docItems[0].GetTagField("Malzonek.Gmina").Value,
                        m_docItems[0].GetTagField("Malzonek.Street").Value,
                        m_docItems[0].GetTagField("Malzonek.NrDomu").Value,
                        m_docItems[0].GetTagField("Malzonek.NrLokalu").Value,
                        m_docItems[0].GetTagField("Malzonek.City").Value,
                        m_docItems[0].GetTagField("Malzonek.PostCode").Value,
                        m_docItems[0].GetTagField("Malzonek.Poczta").Value
                    }, LoadOption.PreserveChanges);
                }
                
                // Wstaw dane zeznania
                znanieRow = ds.Zeznanie.NewZeznanieRow();
                znanieRow.Pesel = pesel;
                znanieRow.Nip = nip;
                znanieRow.Path = path;
                znanieRow.Korekta = m_docItems[0].IsKorekta();
                znanieRow.Name = m_strZeznanieTitle;
                znanieRow.Year = year;

                ds.Zeznanie.AddZeznanieRow(znanieRow);

                // The spouse's entry lists the same document names as the taxpayer's.
                for (int i = 0; i < m_docItems.Count; i++)
                {
                    string strName = m_docItems[i].GetFriendlyName();
                    DataSetPodatnik.ZeznanieDetailRow znanieDetailRow = ds.ZeznanieDetail.NewZeznanieDetailRow();
                    znanieDetailRow.ZeznanieRow = znanieRow;
                    znanieDetailRow.PitName = strName;
                    ds.ZeznanieDetail.AddZeznanieDetailRow(znanieDetailRow);
                }
            }

            // Reached only when no early return or exception occurred, so an interrupted save
            // leaves Podatnicy.xml as it was on disk.
            DataSetFile.WriteData(ds, "Podatnicy.xml");
        }

        /// <summary>
        /// Re-saves to the stored path. Callers should check HasPath first.
        /// </summary>
        public void Save()
        {
            Save(m_strZeznaniePath);
        }

        /// <summary>
        /// Replaces the current set with the one in the file. Because Clear runs first, a failure
        /// partway leaves only the documents read so far, and the path and title stay unset.
        /// </summary>
        public void Open(string path)
        {
            Stream stream = null;

            try
            {
                Clear();

                stream = new FileStream(path, FileMode.Open);

                m_docReader = XmlReader.Create(stream);
                m_docReader.Read();
                // Moves past the XML declaration to the root element; the Year attribute is read
                // at this point.
                m_docReader.ReadToFollowing("Tax-statement");
                m_docReader.GetAttribute("Year");

                m_docReader.ReadToFollowing("Documents");
                // Convert.ToInt32 turns a missing Count into 0, which loads no documents.
                int count = Convert.ToInt32(m_docReader.GetAttribute("Count"));

                Document master_doc = null;
                for (int i = 0; i < count; i++)
                {
                    m_docReader.ReadToFollowing("Document");
                    // Enum.Parse throws when SposobRozliczenia or OpcjaRozliczenia is missing, and
                    // a missing Podatnik reads as false through Convert.ToBoolean. Master and
                    // HasDataset fall back to the defaults below.
                    string name = m_docReader.GetAttribute("Name");
                    // Podatnik
                    string strPodatnik = m_docReader.GetAttribute("Podatnik");
                    // Master
                    string strMaster = m_docReader.GetAttribute("Master");
                    // Have dataset
                    string strHasDataset = m_docReader.GetAttribute("HasDataset");
                    // sposób rozliczenia
                    SposobRozliczenia sposobRozliczenia = (SposobRozliczenia)Enum.Parse(typeof(SposobRozliczenia),
                        m_docReader.GetAttribute("SposobRozliczenia"));
                    // Opcja rozliczenia
                    OpcjaRozliczenia opcjaRozliczenia = (OpcjaRozliczenia)Enum.Parse(typeof(OpcjaRozliczenia),
                        m_docReader.GetAttribute("OpcjaRozliczenia"));
                    
                    bool bHasDataset = false;
                    if (String.IsNullOrEmpty(strHasDataset) == false)
                        bHasDataset = Convert.ToBoolean(strHasDataset);

                    // The master flag defaults to what Document.IsMaster says about the type name,
                    // and an explicit Master attribute overrides it.
                    bool bMaster = Document.IsMaster(name);
                    if (String.IsNullOrEmpty(strMaster) == false)
                        bMaster = Convert.ToBoolean(strMaster);

                    Document doc;
                    // Because of AddDocument's reuse rule, a master type that appears twice in a
                    // file maps to a single document.
                    doc = AddDocument(bMaster, name, Convert.ToBoolean(strPodatnik), sposobRozliczenia, opcjaRozliczenia);

                    // Each non-master is attached to the nearest master before it in the file.
                    // Documents that come before any master are loaded but left unattached.
                    if (doc.IsMaster())
                    {
                        master_doc = doc;
                    }
                    else if (master_doc != null)
                    {
                        master_doc.AddChild(doc);
                        // Validate runs after every child is attached, before that child's own
                        // content has been read by DocumentOpen.
                        master_doc.Validate(null);
                    }

                    // Reads the document's own content through DocReader, which is positioned on
                    // this Document element.
                    doc.DocumentOpen();

                    // Reads the extra dataset only for documents flagged HasDataset in the file.
                    if (bHasDataset)
                        doc.ReadDataset();
                }
            }
            finally
            {
                // The reader and stream are closed whether or not loading succeeded, so the file
                // is not left locked after an exception.
                if (m_docReader != null)
                    m_docReader.Close();
                if (stream != null)
                    stream.Close();
            }

            // Reached only on success, so a failed open leaves the path empty from Clear and
            // HasPath false.
            m_strZeznaniePath = path;

            SetZeznanieTitle();
        }

        /// <summary>
        /// Runs DocumentsSave inside a RepeatableRead transaction on m_dbConnection. It commits on
        /// success, rolls back and rethrows on any exception, and always closes the connection.
        /// </summary>
        public void Save2()
        {
            try
            {
                m_dbConnection.Open();
                m_transaction = m_dbConnection.BeginTransaction(IsolationLevel.RepeatableRead);

                DocumentsSave();
                m_transaction.Commit();
            }
            catch (Exception e)
            {
                m_transaction.Rollback();
                throw e;
            }
            finally
            {
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Opens the connection, begins and commits a RepeatableRead transaction with nothing in
        /// between, and closes the connection. A failure rolls back and rethrows.
        /// </summary>
        public void Edit2()
        {
            try
            {
                m_dbConnection.Open();
                m_transaction = m_dbConnection.BeginTransaction(IsolationLevel.RepeatableRead);

                m_transaction.Commit();
            }
            catch (Exception e)
            {
                m_transaction.Rollback();
                throw e;
            }
            finally
            {
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Resets to an empty, unnamed set. Because the list is emptied first, SetZeznanieTitle
        /// falls back to the "Bez nazwy" title, and any messages shown in the main form's document
        /// view are cleared too.
        /// </summary>
        public void Clear()
        {
            DocumentsClear();
            m_strZeznaniePath = string.Empty;
            SetZeznanieTitle();
            if (Program.m_formMain != null)
                Program.m_formMain.m_docItemView.ClearViewMessages();
        }

        /// <summary>
        /// Clears all documents inside a database transaction, with the same rollback, rethrow and
        /// close handling as Save2. Unlike Clear, it leaves the path and title as they were.
        /// </summary>
        public void Delete2()
        {
            try
            {
                m_dbConnection.Open();
                m_transaction = m_dbConnection.BeginTransaction(IsolationLevel.RepeatableRead);
                DocumentsClear();
                m_transaction.Commit();

            }
            catch (Exception e)
            {
                m_transaction.Rollback();
                throw e;
            }
            finally
            {
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Runs CheckDocument on each document in list order.
        /// </summary>
        public void CheckDocuments()
        {
            for (int i = 0; i < m_docItems.Count; i++)
            {
                m_docItems[i].CheckDocument();
            }
        }
        
        /// <summary>
        /// Requires at least one document, since m_docItems[0] decides the identifier. For PIT_36L
        /// the NIP is always used; otherwise the user is asked only when the row has a non-empty
        /// NIP. The same choice is then applied to every document.
        /// </summary>
        public void InsertPodatnikDataPodatnik(DataSetPodatnik.PodatnikRow row)
        {
            bool nip = false;
            // Only the first document's type is checked, so the PIT_36L rule depends on list
            // order.
            if (m_docItems[0].DocType == DocType.PIT_36L_Document)
                nip = true;
            else if (!row.IsNipNull() && !String.IsNullOrEmpty(row.Nip))
            {
                if (CommonComponents.CommonDialogs.MessageBoxYesNo("Dane identyfikacyjne zawierają NIP.\nCzy chcesz użyć numeru NIP jako identyfikatora deklaracji?")
                    == DialogResult.Yes)
                    nip = true;
            }

            // Podatnik
            for (int i = 0; i < m_docItems.Count; i++)
            {
                m_docItems[i].InsertPodatnikDataPodatnik(row, nip);
            }
        }
        
        /// <summary>
        /// Mirrors InsertPodatnikDataPodatnik, but fills the spouse's data; the NIP choice is made
        /// once and shared by all documents.
        /// </summary>
        public void InsertPodatnikDataMalzonek(DataSetPodatnik.PodatnikRow row)
        {
            bool nip = false;
            if (m_docItems[0].DocType == DocType.PIT_36L_Document)
                nip = true;
            else if (!row.IsNipNull() && !String.IsNullOrEmpty(row.Nip))
            {
                if (CommonComponents.CommonDialogs.MessageBoxYesNo("Dane identyfikacyjne zawierają NIP.\nCzy chcesz użyć numeru NIP jako identyfikatora deklaracji?")
                    == DialogResult.Yes)
                    nip = true;
            }

            // Małżonek
            for (int i = 0; i < m_docItems.Count; i++)
            {
                m_docItems[i].InsertPodatnikDataMalzonek(row, nip);
            }
        }
    }
}

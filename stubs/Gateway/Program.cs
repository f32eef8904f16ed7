// Stand-in for the document service of the Ministry of Finance e-Deklaracje gateway (GateService,
// a SOAP service at https://bramka.e-deklaracje.mf.gov.pl/uslugi/dokumenty and its test twin),
// which cannot be reached here. It runs on this machine and does the service's work on what it
// receives, over plain HTTP instead of SOAP:
//   POST <prefix>sendUnsignDocument?language=pl&signatureType=PIT  body: the declaration XML with
//        DaneAutoryzujace (authorising data instead of a qualified signature)
//   GET or POST <prefix>requestUPO?refId=...&language=pl
// (sendDocument, for signed declarations, is not served: the signing stand-in never signs.)
// Every answer is XML: <operationResponse> with refId, status, statusOpis and (requestUPO) upo,
// the UPO XML as escaped text. A received document gets a reference number and status 301; the
// first requestUPO for it runs the verification and still answers 301 (in progress); later ones
// answer the result: 200 with the UPO (Potwierdzenie built from the document received) or the 4xx
// of the failed check. An unknown reference number answers 300.
// Start: Gateway.exe [prefix]   (default http://127.0.0.1:8766/uslugi/dokumenty/); it prints
// "Listening on <prefix>" once ready and serves until the process is stopped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Gateway
{
    internal static class Program
    {
        private const string DefaultPrefix = "http://127.0.0.1:8766/uslugi/dokumenty/";

        private static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            if (!prefix.EndsWith("/"))
                prefix += "/";

            DocumentService service = new DocumentService();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on {0}", prefix);
            Console.Out.Flush();

            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(service, context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
            return 0;
        }

        private static void Handle(DocumentService service, HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string operation = path.Substring(path.LastIndexOf('/') + 1);

            byte[] body = new byte[0];
            if (request.HasEntityBody)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
            }

            Answer answer;
            switch (operation)
            {
                case "sendUnsignDocument":
                    answer = service.Receive(body);
                    break;
                case "requestUPO":
                    answer = service.RequestUpo(request.QueryString["refId"]);
                    break;
                default:
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    return;
            }
            Console.WriteLine("{0} {1} -> {2} {3}", operation, answer.RefId, answer.Status, answer.Opis);

            byte[] data = answer.ToXml(operation + "Response");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }

    /// <summary>One answer of the service.</summary>
    internal class Answer
    {
        public string RefId;
        public int Status;
        public string Opis;
        public string Upo;

        public Answer(string refId, int status, string opis, string upo)
        {
            RefId = refId;
            Status = status;
            Opis = opis;
            Upo = upo;
        }

        public byte[] ToXml(string rootName)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement(rootName);
            xml.AppendChild(root);
            if (RefId != null)
                DocumentService.Add(root, "refId", RefId);
            if (Upo != null)
                DocumentService.Add(root, "upo", Upo);
            DocumentService.Add(root, "status", Status.ToString(CultureInfo.InvariantCulture));
            DocumentService.Add(root, "statusOpis", Opis);
            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    xml.Save(writer);
                }
                return ms.ToArray();
            }
        }
    }

    /// <summary>A document the service has received.</summary>
    internal class ReceivedDocument
    {
        public string RefId;
        public byte[] Body;
        public DateTime Received;
        public int Requests;
        public int Status = 301;
        public string Opis = DocumentService.InProgress;
        public string Upo;
    }

    internal class DocumentService
    {
        public const string InProgress = "Dokument w trakcie przetwarzania, sprawdź wynik następnej weryfikacji dokumentu";
        private const string PodpisNs = "http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/Podpis/";

        private readonly Dictionary<string, ReceivedDocument> m_documents = new Dictionary<string, ReceivedDocument>();
        private readonly RandomNumberGenerator m_random = RandomNumberGenerator.Create();

        /// <summary>
        /// sendUnsignDocument: keeps the document under a new reference number.
        /// </summary>
        public Answer Receive(byte[] body)
        {
            if (body.Length == 0)
                return new Answer(null, 102, "Brak dokumentu w komunikacie", null);

            ReceivedDocument doc = new ReceivedDocument();
            doc.RefId = NewRefId();
            doc.Body = body;
            doc.Received = DateTime.Now;
            m_documents.Add(doc.RefId, doc);
            return new Answer(doc.RefId, doc.Status, doc.Opis, null);
        }

        /// <summary>
        /// requestUPO: the first request for a document runs its verification; the result is
        /// given from the next request on.
        /// </summary>
        public Answer RequestUpo(string refId)
        {
            ReceivedDocument doc;
            if (refId == null || !m_documents.TryGetValue(refId, out doc))
                return new Answer(refId, 300, "Brak dokumentu", null);

            doc.Requests++;
            if (doc.Requests == 1)
            {
                Verify(doc);
                return new Answer(doc.RefId, 301, InProgress, null);
            }
            return new Answer(doc.RefId, doc.Status, doc.Opis, doc.Upo);
        }

        #region Verification
        private void Verify(ReceivedDocument doc)
        {
            XmlDocument xml = new XmlDocument();
            xml.PreserveWhitespace = true;
            xml.XmlResolver = null;
            try
            {
                using (MemoryStream ms = new MemoryStream(doc.Body))
                {
                    xml.Load(ms);
                }
            }
            catch (XmlException e)
            {
                SetResult(doc, 401, "Weryfikacja negatywna - dokument niezgodny ze schematem: " + e.Message);
                return;
            }

            XmlElement naglowek = Child(xml.DocumentElement, "Naglowek");
            XmlElement osoba = Child(Child(xml.DocumentElement, "Podmiot1"), "OsobaFizyczna");
            if (naglowek == null || osoba == null)
            {
                SetResult(doc, 401, "Weryfikacja negatywna - dokument niezgodny ze schematem: brak nagłówka lub podmiotu");
                return;
            }

            XmlElement dane = (XmlElement)xml.DocumentElement.GetElementsByTagName("DaneAutoryzujace", PodpisNs).Item(0);
            if (dane == null)
            {
                SetResult(doc, 414, "Weryfikacja negatywna - błąd w danych autoryzujących: brak danych autoryzujących");
                return;
            }
            decimal kwota;
            string kwotaText = PodpisText(dane, "Kwota");
            if (kwotaText == null || !decimal.TryParse(kwotaText, NumberStyles.Number, CultureInfo.InvariantCulture, out kwota) || kwota < 0)
            {
                SetResult(doc, 414, "Weryfikacja negatywna - błąd w danych autoryzujących: niepoprawna kwota przychodu");
                return;
            }
            string niezgodne = CompareAuthorisingData(dane, osoba);
            if (niezgodne != null)
            {
                SetResult(doc, 412, "Weryfikacja negatywna - niezgodność danych autoryzujących z danymi w dokumencie (" + niezgodne + ")");
                return;
            }

            doc.Upo = BuildUpo(doc, xml, naglowek);
            SetResult(doc, 200, "Przetwarzanie dokumentu zakończone poprawnie, pobierz UPO");
        }

        /// <summary>
        /// Name of the first authorising item that differs from the taxpayer in Podmiot1, or null.
        /// </summary>
        private static string CompareAuthorisingData(XmlElement dane, XmlElement osoba)
        {
            string[] names = { "NIP", "PESEL", "ImiePierwsze", "Nazwisko", "DataUrodzenia" };
            foreach (string name in names)
            {
                string a = PodpisText(dane, name);
                string d = Text(osoba, name);
                if (!String.Equals((a ?? "").Trim(), (d ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                    return name;
            }
            return null;
        }

        private static void SetResult(ReceivedDocument doc, int status, string opis)
        {
            doc.Status = status;
            doc.Opis = opis;
        }
        #endregion

        #region UPO
        /// <summary>
        /// Potwierdzenie (UPO) of a verified document: its reference number, the SHA-1 digests of
        /// the declaration (without authorising data) and of the structure received,
        /// the form's name, the time of receipt, the time stamp and the subjects' identifiers.
        /// </summary>
        private static string BuildUpo(ReceivedDocument doc, XmlDocument xml, XmlElement naglowek)
        {
            XmlDocument declaration = (XmlDocument)xml.Clone();
            RemoveAll(declaration, "DaneAutoryzujace", PodpisNs);

            string kod = Text(Child(naglowek, "KodFormularza"), null);
            string wariant = Text(naglowek, "WariantFormularza");

            XmlDocument upo = new XmlDocument();
            XmlElement root = upo.CreateElement("Potwierdzenie");
            upo.AppendChild(root);
            Add(root, "NazwaPodmiotuPrzyjmujacego", "Ministerstwo Finansów");
            Add(root, "NumerReferencyjny", doc.RefId);
            Add(root, "SkrotDokumentu", Sha1(Encoding.UTF8.GetBytes(declaration.DocumentElement.OuterXml)));
            Add(root, "SkrotZlozonejStruktury", Sha1(doc.Body));
            Add(root, "NazwaStrukturyLogicznej", String.Format("{0}({1})", kod, wariant));
            Add(root, "DataWplyniecia", doc.Received.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
            Add(root, "StempelCzasu", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture));
            string kodUrzedu = Text(naglowek, "KodUrzedu");
            if (!String.IsNullOrEmpty(kodUrzedu))
                Add(root, "KodUrzedu", kodUrzedu);
            Add(root, "NIP1", Identifier(Child(Child(xml.DocumentElement, "Podmiot1"), "OsobaFizyczna")));
            XmlElement osoba2 = Child(Child(xml.DocumentElement, "Podmiot2"), "OsobaFizyczna");
            if (osoba2 != null)
                Add(root, "NIP2", Identifier(osoba2));

            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                upo.Save(writer);
            }
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + sb.ToString();
        }

        private static string Identifier(XmlElement osoba)
        {
            string nip = Text(osoba, "NIP");
            return String.IsNullOrEmpty(nip) ? Text(osoba, "PESEL") : nip;
        }

        private static string Sha1(byte[] data)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(data));
            }
        }
        #endregion

        #region XML helpers
        private string NewRefId()
        {
            byte[] bytes = new byte[16];
            m_random.GetBytes(bytes);
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            if (parent == null)
                return null;
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == name)
                    return (XmlElement)node;
            }
            return null;
        }

        /// <summary>Text of the child element name (or of parent itself for null), or null.</summary>
        private static string Text(XmlElement parent, string name)
        {
            XmlElement e = name == null ? parent : Child(parent, name);
            return e == null ? null : e.InnerText;
        }

        private static string PodpisText(XmlElement dane, string name)
        {
            XmlElement e = (XmlElement)dane.GetElementsByTagName(name, PodpisNs).Item(0);
            return e == null ? null : e.InnerText;
        }

        private static void RemoveAll(XmlDocument xml, string name, string ns)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (XmlNode node in xml.GetElementsByTagName(name, ns))
                nodes.Add(node);
            foreach (XmlNode node in nodes)
                node.ParentNode.RemoveChild(node);
        }

        internal static void Add(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = text ?? "";
            parent.AppendChild(e);
        }
        #endregion
    }
}

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Pity;
using Pity.eDek;

namespace edek
{
    /**
        * Wysylanie e-deklaracji na bramke Ministerstwa Finansow i pobieranie UPO.
        * Usluga dokumentow bramki (adres: ustawienie TestGate_URL):
        *   POST <adres>/sendUnsignDocument?language=pl&signatureType=PIT - deklaracja z danymi autoryzujacymi
        *   POST <adres>/sendDocument - deklaracja podpisana
        *   GET  <adres>/requestUPO?refId=...&language=pl
        * Odpowiedz: XML z elementami refId, upo, status, statusOpis.
        */
    public class eSender
    {
        #region Pola
        private IEdekGui m_gui;
        private decimal m_kwota;
        private string m_refId;
        private object m_result;
        #endregion

        public eSender(IEdekGui gui)
        {
            m_gui = gui;
        }

        #region Properties
        /**
            * kwota przychodu z zeszlorocznego zeznania (dane autoryzujace)
            */
        public decimal Kwota
        {
            set { m_kwota = value; }
        }

        /**
            * numer referencyjny ostatnio wyslanej deklaracji albo wybranej w historii
            */
        public string RefId
        {
            get { return m_refId; }
            set { m_refId = value; }
        }

        /**
            * opis wyniku ostatniej operacji
            */
        public object Result
        {
            get { return m_result; }
        }
        #endregion

        #region Wysylanie
        /**
            * wysyla deklaracje podpisana podpisem kwalifikowanym
            * @return false - deklaracja nie zostala wyslana (brak podpisu)
            */
        public bool SendSignDocument(Documents documents)
        {
            m_result = null;
            Document master = GetMaster(documents);
            m_gui.Progress("Przygotowanie deklaracji");
            byte[] dokument = GetAdapter(master).SerializeDocument(master, documents.DocItems.Count);

            m_gui.Progress("Podpisywanie deklaracji");
            string komunikat;
            byte[] podpisany = Sign.PodpisKwalifikowany.Podpisz(dokument, out komunikat);
            if (podpisany == null)
            {
                m_gui.Progress(String.Format("{0} Deklaracja nie została wysłana.", komunikat));
                return false;
            }

            Send("sendDocument", podpisany, documents);
            return true;
        }

        /**
            * wysyla deklaracje bez podpisu kwalifikowanego, z danymi autoryzujacymi (Kwota)
            */
        public void SendDocument(Documents documents)
        {
            m_result = null;
            Document master = GetMaster(documents);
            m_gui.Progress("Przygotowanie deklaracji");
            byte[] dokument = GetAdapter(master).SerializeDocument(master, documents.DocItems.Count, m_kwota);

            Send("sendUnsignDocument?language=pl&signatureType=PIT", dokument, documents);
        }

        /**
            * pobiera UPO dla RefId; pliki nazwane jak zestaw
            */
        public void GetUop(Documents documents)
        {
            GetUpo(documents.GetDefaultFileName());
        }

        /**
            * pobiera UPO dla RefId
            * @param fileName poczatek nazwy pliku UPO (nazwa zestawu)
            */
        public void GetUpo(string fileName)
        {
            m_gui.Progress("Pobieranie UPO");
            XmlDocument odpowiedz = Request(String.Format("requestUPO?refId={0}&language=pl", Uri.EscapeDataString(m_refId)), null);
            int status = Convert.ToInt32(GetText(odpowiedz, "status"));
            string opis = GetText(odpowiedz, "statusOpis");
            string upo = GetText(odpowiedz, "upo");

            string upoFile = null;
            if (!String.IsNullOrEmpty(upo))
                upoFile = SaveFile(String.Format("{0}_{1}_upo.xml", fileName, m_refId), Encoding.UTF8.GetBytes(upo));

            Report(m_refId, status, opis, null, upoFile);
        }
        #endregion

        #region Metody pomocnicze
        /**
            * wysyla dokument operacja bramki, zapisuje go pod nadanym numerem referencyjnym
            */
        private void Send(string operation, byte[] dokument, Documents documents)
        {
            m_gui.Progress("Wysyłanie deklaracji");
            XmlDocument odpowiedz = Request(operation, dokument);
            int status = Convert.ToInt32(GetText(odpowiedz, "status"));
            string opis = GetText(odpowiedz, "statusOpis");
            string refId = GetText(odpowiedz, "refId");
            if (String.IsNullOrEmpty(refId))
                throw new Exception(String.Format("Bramka nie przyjęła deklaracji: {0} - {1}", status, opis));

            m_refId = refId;
            string edekFile = SaveFile(String.Format("{0}_{1}.xml", documents.GetDefaultFileName(), refId), dokument);
            Report(refId, status, opis, edekFile, null);
        }

        /**
            * podaje wynik odpowiedzi bramki oknu i jako Result
            */
        private void Report(string refId, int status, string opis, string edekFile, string upoFile)
        {
            m_gui.DisplayResult(refId, opis, status, edekFile, upoFile);
            m_gui.Progress(opis);
            m_result = String.Format("Numer referencyjny: {0}\nStatus: {1} - {2}", refId, status, opis);
        }

        /**
            * zapytanie do uslugi dokumentow bramki: POST z dokumentem albo GET
            */
        private static XmlDocument Request(string operation, byte[] dokument)
        {
            string url = String.Format("{0}/{1}", Pity.Properties.Settings.Default.TestGate_URL.TrimEnd('/'), operation);
            byte[] odpowiedz;
            using (WebClient client = new WebClient())
            {
                if (dokument != null)
                {
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    odpowiedz = client.UploadData(url, "POST", dokument);
                }
                else
                {
                    odpowiedz = client.DownloadData(url);
                }
            }
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            using (MemoryStream ms = new MemoryStream(odpowiedz))
            {
                xml.Load(ms);
            }
            return xml;
        }

        private static string GetText(XmlDocument xml, string name)
        {
            XmlNode node = xml.DocumentElement.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }

        /**
            * zapisuje plik w folderze eDeklaracje programu
            * @return pelna sciezka pliku
            */
        private static string SaveFile(string fileName, byte[] data)
        {
            string dir = Path.Combine(Document.GetPathToSoftware(), "eDeklaracje");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, fileName);
            File.WriteAllBytes(path, data);
            return path;
        }

        /**
            * dokument glowny zestawu (formularz z zalacznikami); zestaw bez niego - pierwszy dokument
            */
        private static Document GetMaster(Documents documents)
        {
            return documents.GetMasterDocument() ?? documents.DocItems[0];
        }

        /**
            * adapter e-deklaracji formularza: klasa <przestrzen>.<przestrzen>_Adapter (wielkosc liter
            * dowolna), gdzie przestrzen to nazwa typu dokumentu bez "_Document", np. PIT_28.Pit_28_Adapter
            */
        private static PitAdapter GetAdapter(Document master)
        {
            string ns = master.DocType.ToString().Replace("_Document", "");
            Type type = typeof(eSender).Assembly.GetType(String.Format("{0}.{0}_Adapter", ns), false, true);
            if (type == null || !typeof(PitAdapter).IsAssignableFrom(type))
                throw new Exception(String.Format("Formularza {0} nie można wysłać jako e-deklaracji.", master.GetFriendlyName()));
            return (PitAdapter)Activator.CreateInstance(type, true);
        }
        #endregion
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Pity.eDek
{
    /// <summary>
    /// Podstawa adapterów e-deklaracji: z wypełnionego dokumentu (zestawu) buduje obiekt deklaracji
    /// i zwraca go jako XML. Metody statyczne wypełniają części wspólne wszystkich formularzy.
    /// </summary>
    public abstract class PitAdapter
    {
        #region Serializacja
        /// <summary>
        /// Deklaracja do podpisu kwalifikowanego. docCount - liczba dokumentów zestawu (załączniki
        /// są dołączane, gdy jest ich więcej niż jeden).
        /// </summary>
        public abstract byte[] SerializeDocument(Document doc, int docCount);

        /// <summary>
        /// Deklaracja bez podpisu kwalifikowanego, z danymi autoryzującymi (kwota przychodu z
        /// zeszłorocznego zeznania). Formularz bez danych autoryzujących wysyła to samo co do podpisu.
        /// </summary>
        public virtual byte[] SerializeDocument(Document doc, int docCount, decimal kwota)
        {
            return SerializeDocument(doc, docCount);
        }

        /// <summary>
        /// XML obiektu o (typ t) w UTF-8, bez przestrzeni nazw xsi/xsd w korzeniu.
        /// </summary>
        public static byte[] GetBuffer(object o, Type t)
        {
            XmlSerializer serializer = new XmlSerializer(t);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    serializer.Serialize(writer, o, ns);
                }
                return ms.ToArray();
            }
        }
        #endregion

        #region Dane podatnika
        /// <summary>
        /// Dane identyfikacyjne osoby z pól oznaczonych znacznikami prefix.Nip, .Name (nazwisko),
        /// .Surname (imię) i .BirdthDate; prefix to "Podatnik" albo "Malzonek".
        /// </summary>
        public static TIdentyfikatorOsobyFizycznej GetIdentyfikatorOsobyFizycznej(string prefix, Document doc)
        {
            TIdentyfikatorOsobyFizycznej osoba = new TIdentyfikatorOsobyFizycznej();

            PageField pf = doc.GetTagField(prefix + ".Nip");
            if (pf != null)
            {
                string ident = pf.Value.ToString().Replace("-", "");
                PageNipPeselField nipPesel = pf as PageNipPeselField;
                if (nipPesel != null && nipPesel.IdentType == IdentyfikatorType.Pesel)
                    osoba.PESEL = ident;
                else
                    osoba.NIP = ident;
            }
            osoba.Nazwisko = GetTagText(doc, prefix + ".Name");
            osoba.ImiePierwsze = GetTagText(doc, prefix + ".Surname");
            osoba.DataUrodzenia = GetDate(GetTagText(doc, prefix + ".BirdthDate"));
            return osoba;
        }

        /// <summary>
        /// Adres zamieszkania osoby z pól oznaczonych znacznikami prefix.Wojewodztwo ... prefix.Poczta.
        /// </summary>
        public static TOsobaFizycznaAdresZamieszkania GetOsobaFizycznaAdresZamieszkania(string prefix, Document doc)
        {
            TAdresPolski adres = new TAdresPolski();
            adres.Wojewodztwo = GetTagText(doc, prefix + ".Wojewodztwo");
            adres.Powiat = GetTagText(doc, prefix + ".Powiat");
            adres.Gmina = GetTagText(doc, prefix + ".Gmina");
            adres.Ulica = GetTagText(doc, prefix + ".Street");
            adres.NrDomu = GetTagText(doc, prefix + ".NrDomu");
            adres.NrLokalu = GetTagText(doc, prefix + ".NrLokalu");
            adres.Miejscowosc = GetTagText(doc, prefix + ".City");
            adres.KodPocztowy = GetTagText(doc, prefix + ".PostCode");
            adres.Poczta = GetTagText(doc, prefix + ".Poczta");

            TOsobaFizycznaAdresZamieszkania result = new TOsobaFizycznaAdresZamieszkania();
            result.Item = adres;
            return result;
        }

        /// <summary>
        /// Dane autoryzujące wysyłkę bez podpisu kwalifikowanego: identyfikator, imię, nazwisko
        /// i data urodzenia podatnika oraz kwota przychodu z zeszłorocznego zeznania.
        /// </summary>
        public static Sign.DaneAutoryzujace GetDaneAutoryzujące(Document doc, decimal kwota)
        {
            TIdentyfikatorOsobyFizycznej osoba = GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            Sign.DaneAutoryzujace dane = new Sign.DaneAutoryzujace();
            dane.NIP = osoba.NIP;
            dane.PESEL = osoba.PESEL;
            dane.ImiePierwsze = osoba.ImiePierwsze;
            dane.Nazwisko = osoba.Nazwisko;
            dane.DataUrodzenia = osoba.DataUrodzenia;
            dane.Kwota = kwota;
            return dane;
        }

        static string GetTagText(Document doc, string tag)
        {
            PageField pf = doc.GetTagField(tag);
            if (pf == null || pf.Value == null)
                return null;
            string text = pf.Value.ToString().Trim();
            return text.Length > 0 ? text : null;
        }
        #endregion

        #region Pola
        /// <summary>
        /// Czterocyfrowy kod urzędu skarbowego, którego nazwa jest w polu fieldName (lista urzędów
        /// z pliku USCodes.txt); pusty, gdy urzędu nie ma na liście.
        /// </summary>
        public static string GetUsCode(Document doc, string fieldName)
        {
            return GetCode(doc, fieldName, "USCodes.txt");
        }

        /// <summary>
        /// Kod kraju (np. "PL") kraju, którego nazwa jest w polu fieldName (lista krajów z pliku
        /// CountryCode.txt); pusty, gdy kraju nie ma na liście.
        /// </summary>
        public static string GetCountryCode(Document doc, string fieldName)
        {
            return GetCode(doc, fieldName, "CountryCode.txt");
        }

        /// <summary>
        /// Kod z pierwszej kolumny wiersza listy srcFile, którego nazwa (druga kolumna) jest w polu
        /// fieldName; pusty, gdy nazwy nie ma na liście.
        /// </summary>
        private static string GetCode(Document doc, string fieldName, string srcFile)
        {
            string name = doc.GetField(fieldName).Value.ToString().Trim();
            foreach (string[] row in PageUSField.ReadUSCodes(srcFile))
            {
                if (string.Compare(row[1].Trim(), name, true) == 0)
                    return row[0].Trim();
            }
            return "";
        }

        /// <summary>
        /// Data z tekstu pola daty (dd-mm-rrrr); pusty tekst daje datę domyślną.
        /// </summary>
        public static DateTime GetDate(string s)
        {
            if (String.IsNullOrEmpty(s))
                return new DateTime();
            return DateTime.ParseExact(s.Trim(), "d-M-yyyy", CultureInfo.InvariantCulture);
        }
        #endregion
    }
}

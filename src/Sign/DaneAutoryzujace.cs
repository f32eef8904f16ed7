using System;
using System.Xml.Serialization;

namespace Sign
{
    /// <summary>
    /// Dane autoryzujące deklarację wysyłaną bez podpisu kwalifikowanego: identyfikator (NIP albo
    /// PESEL), imię, nazwisko, data urodzenia podatnika i kwota przychodu z zeszłorocznego zeznania.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/Podpis/")]
    public class DaneAutoryzujace
    {
        public string NIP;

        public string PESEL;

        [XmlElement(DataType = "normalizedString")]
        public string ImiePierwsze;

        [XmlElement(DataType = "normalizedString")]
        public string Nazwisko;

        [XmlElement(DataType = "date")]
        public DateTime DataUrodzenia;

        public decimal Kwota;
    }
}

/*
 * Person identity for XmlSerializer: NIP, names and PESEL, plus a birth date serialized as an XSD
 * date without a time part.
 */
using System;
using System.Xml.Serialization;

namespace Pity.eDek
{
    [Serializable]
    public class TIdentyfikatorOsobyFizycznej
    {
        public string NIP;

        [XmlElement(DataType = "normalizedString")]
        public string ImiePierwsze;

        [XmlElement(DataType = "normalizedString")]
        public string Nazwisko;

        [XmlElement(DataType = "date")]
        public DateTime DataUrodzenia;

        public string PESEL;
    }
}

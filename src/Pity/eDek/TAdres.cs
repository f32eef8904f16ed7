/*
 * XmlSerializer types for an address. TAdres holds its content in Item, which is serialized as an
 * AdresPol element when it is a TAdresPolski. The residence subclass adds a rodzajAdresu XML
 * attribute.
 */
using System;
using System.Xml.Serialization;

namespace Pity.eDek
{
    [Serializable]
    public class TAdres
    {
        [XmlElement("AdresPol", typeof(TAdresPolski))]
        public Object Item;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TOsobaFizycznaAdresZamieszkania : TAdres
    {
        [XmlAttribute]
        public string rodzajAdresu;

        public TOsobaFizycznaAdresZamieszkania():base()
        {
            // Each new residence address starts with rodzajAdresu "RAD", and each TAdresPolski
            // starts with KodKraju "PL", until a caller overwrites them.
            rodzajAdresu = "RAD";
        }
    }

    [Serializable]
    public class TAdresPolski
    {
        public string KodKraju;

        [XmlElement(DataType = "normalizedString")]
        public string Wojewodztwo;

        [XmlElement(DataType = "normalizedString")]
        public string Powiat;

        [XmlElement(DataType = "normalizedString")]
        public string Gmina;

        [XmlElement(DataType = "normalizedString")]
        public string Ulica;

        [XmlElement(DataType = "normalizedString")]
        public string NrDomu;

        [XmlElement(DataType = "normalizedString")]
        public string NrLokalu;

        [XmlElement(DataType = "normalizedString")]
        public string Miejscowosc;

        [XmlElement(DataType = "normalizedString")]
        public string KodPocztowy;

        [XmlElement(DataType = "normalizedString")]
        public string Poczta;

        public TAdresPolski()
        {
            KodKraju = "PL";
        }
    }
}

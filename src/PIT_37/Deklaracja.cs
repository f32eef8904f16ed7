using System.Xml.Serialization;

namespace PIT_37
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Deklaracja
    {
        [XmlElementAttribute(Namespace = "http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/Podpis/")]
        public Sign.DaneAutoryzujace DaneAutoryzujace;

        public TNaglowek Naglowek;

        public DeklaracjaPodmiot1 Podmiot1;

        public DeklaracjaPodmiot2 Podmiot2;

        public PozycjeSzczegolowe PozycjeSzczegolowe;

        public DeklaracjaPouczenie Pouczenie;

        public DeklaracjaOswiadczenie Oswiadczenie;

        public DeklaracjaZalaczniki Zalaczniki;
    }
}

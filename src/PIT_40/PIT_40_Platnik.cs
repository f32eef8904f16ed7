using System;
using System.Xml;
using System.Xml.Serialization;
using Utility;

namespace PIT_40
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_ORD-ZU", Namespace = "", IsNullable = false)]
    public class Zalacznik_ORDZU
    {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek_ORDZU Naglowek;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified) ]
        public Zalacznik_ORDZUPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "TNaglowek_ORD-ZU")]
    public class TNaglowek_ORDZU
    {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek_ORDZUKodFormularza KodFormularza;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte WariantFormularza = 2;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TNaglowek_ORDZUKodFormularza
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "ORD-ZU (2)";

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Zalacznik_ORDZUPozycjeSzczegolowe
    {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Zalacznik_ORDZUPozycjeSzczegoloweP_13 P_13;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Zalacznik_ORDZUPozycjeSzczegoloweP_13
    {

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek
    {

        public TNaglowekKodFormularza KodFormularza;

        public sbyte WariantFormularza;

        public TNaglowekCelZlozenia CelZlozenia;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "gYear")]
        public string Rok;

        public string KodUrzedu;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TNaglowekKodFormularza
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT-40 (17)";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodPodatku = "PIT";

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public string rodzajZobowiazania = "Z";

        [System.Xml.Serialization.XmlTextAttribute()]
        public TKodFormularza Value;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TNaglowekCelZlozenia
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz = "P_6";

        [System.Xml.Serialization.XmlTextAttribute()]
        public sbyte Value;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TOsobaFizyczna
    {

        public TIdentyfikatorOsobyFizycznej OsobaFizyczna;

        public TOsobaFizycznaAdresZamieszkania AdresZamieszkania;
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TOsobaFizycznaAdresZamieszkania : TAdres
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rodzajAdresu = "RAD";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TOsobaNiefizyczna
    {

        public TIdentyfikatorOsobyNiefizycznej OsobaNiefizyczna;

        public TOsobaNiefizycznaAdresSiedziby AdresSiedziby;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TOsobaNiefizycznaAdresSiedziby : TAdres
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rodzajAdresu = "RAD";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TPodmiotDowolny))]
    public class TPodmiotDowolnyBezAdresu
    {

        [System.Xml.Serialization.XmlElementAttribute("OsobaFizyczna", typeof(TIdentyfikatorOsobyFizycznej))]
        [System.Xml.Serialization.XmlElementAttribute("OsobaNiefizyczna", typeof(TIdentyfikatorOsobyNiefizycznej))]
        public object Item;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TPodmiotDowolnyAdresZamieszkaniaSiedziby : TAdres
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rodzajAdresu = "RAD";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TPodmiotDowolny : TPodmiotDowolnyBezAdresu
    {

        public TPodmiotDowolnyAdresZamieszkaniaSiedziby AdresZamieszkaniaSiedziby;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TIdentyfikatorOsobyFizycznej
    {

        public string NIP;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string ImiePierwsze;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Nazwisko;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DataUrodzenia;

        public string PESEL;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TIdentyfikatorOsobyNiefizycznej
    {

        public string NIP;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string PelnaNazwa;

        public string REGON;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TAdresPolski
    {

        public TKodKraju KodKraju = TKodKraju.PL;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Wojewodztwo;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Powiat;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Gmina;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Ulica;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string NrDomu;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string NrLokalu;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Miejscowosc;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string KodPocztowy;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Poczta;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TAdresZagraniczny
    {

        public TKodKraju KodKraju;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string KodPocztowy;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Miejscowosc;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Ulica;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string NrDomu;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string NrLokalu;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TAdres
    {

        [System.Xml.Serialization.XmlElementAttribute("AdresPol", typeof(TAdresPolski))]
        [System.Xml.Serialization.XmlElementAttribute("AdresZagr", typeof(TAdresZagraniczny))]
        public object Item;
    }


}

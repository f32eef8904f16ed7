namespace PIT_37 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek {
        
        public TNaglowekKodFormularza KodFormularza;
        
        public sbyte WariantFormularza;
        
        public TNaglowekCelZlozenia CelZlozenia;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string Rok;
        
        public string KodUrzedu;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowekKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT-37 (18)";
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodPodatku = "PIT";
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public string rodzajZobowiazania = "Z";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TKodFormularza Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowekCelZlozenia {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz = "P_6";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public sbyte Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeklaracjaPodmiot1 {
        
        public Pity.eDek.TIdentyfikatorOsobyFizycznej OsobaFizyczna;
        
        public Pity.eDek.TOsobaFizycznaAdresZamieszkania AdresZamieszkania;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola = "Podatnik";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeklaracjaPodmiot2 {
        
        public Pity.eDek.TIdentyfikatorOsobyFizycznej OsobaFizyczna;
        
        public Pity.eDek.TOsobaFizycznaAdresZamieszkania AdresZamieszkania;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola = "Małżonek";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeklaracjaZalaczniki {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza {
        
        [System.Xml.Serialization.XmlEnumAttribute("PIT-37")]
        PIT37,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        P_122,
        
        P_123,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaPouczenie {
        
        [System.Xml.Serialization.XmlEnumAttribute("W przypadku niewpłacenia w obowiązującym terminie kwoty z poz. 122 lub wpłacenia jej w niepełnej wysokości niniejsze zeznanie stanowi podstawę do wystawienia tytułu wykonawczego, zgodnie z przepisami ustawy z dnia 17 czerwca 1966 r. o postępowaniu egzekucyjnym w administracji (Dz. U. z 2005 r. Nr 229, poz. 1954, z późn. zm.).")]
        Wprzypadkuniewpłaceniawobowiązującymterminiekwotyzpoz122lubwpłaceniajejwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaOswiadczenie {
        
        [System.Xml.Serialization.XmlEnumAttribute("Oświadczam, że są mi znane przepisy Kodeksu karnego skarbowego o odpowiedzialności za podanie danych niezgodnych z rzeczywistością.")]
        OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością,
    }
}

namespace NIP_3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ZgloszenieNIP", Namespace="", IsNullable=false)]
    public class ZgloszenieNIP {
        
        public TNaglowek Naglowek;
        
        public ZgloszenieNIPPodmiot1 Podmiot1;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek {
        
        public TNaglowekKodFormularza KodFormularza;
        
        public sbyte WariantFormularza;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Data;
        
        public string KodUrzedu;
        
        public TWyborT ZmianaWlasciwosci;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZmianaWlasciwosciSpecified;
        
        public string PoprzedniNaczelnikUS;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowekKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "NIP-3 (5)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TKodFormularza Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZgloszenieNIPPodmiot1 {
        
        public ZgloszenieNIPPodmiot1OsobaFizyczna OsobaFizyczna;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola = "Podatnik";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZgloszenieNIPPodmiot1OsobaFizyczna {
        
        public TOsobaFizNazwisko Nazwisko;
        
        public TOsobaFizPlec Plec;
        
        public TOsobaFizDokumentTozsamosci DokumentTozsamosci;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TOsobaFizNazwisko {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TWyborT_N zmiana;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="normalizedString")]
        public string Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TOsobaFizDokumentTozsamosci {
        
        public TRodzajDokToz RodzajDokumentuTozsamosci;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string NrDokumentuTozsamosci;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TWyborT {
        
        T,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TWyborT_N {
        
        T,
        
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TOsobaFizPlec {
        
        K,
        
        M,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TRodzajDokToz {
        
        DOW,
    }
    
}

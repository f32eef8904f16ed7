namespace PIT_39 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_PIT_ZG", Namespace="", IsNullable=false)]
    public class Zalacznik_PIT_ZG {
        
        public TNaglowek_PIT_ZG Naglowek;
        
        public Zalacznik_PIT_ZGPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek_PIT_ZG {
        
        public TNaglowek_PIT_ZGKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 3;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_PIT_ZGKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT/ZG (3)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "PIT/ZG";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_ZGPozycjeSzczegolowe {
        
        public string P_8;
        
        public decimal P_34;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_34Specified;
        
        public decimal P_35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_35Specified;
    }
    
}

namespace PIT_36 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_PIT_M", Namespace="", IsNullable=false)]
    public class Zalacznik_PIT_M {
        
        public TNaglowek_PIT_M Naglowek;
        
        public Zalacznik_PIT_MPodmiot1 Podmiot1;
        
        public Zalacznik_PIT_MPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek_PIT_M {
        
        public TNaglowek_PIT_MKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 4;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_PIT_MKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT/M (4)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "PIT/M";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_MPodmiot1 : Pity.eDek.TIdentyfikatorOsobyFizycznej {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola = "Podatnik";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_MPozycjeSzczegolowe {
        
        public decimal P_7;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_7Specified;
        
        public decimal P_8;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8Specified;
        
        public decimal P_9;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_9Specified;
        
        public decimal P_10;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_10Specified;
        
        public decimal P_11;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_11Specified;
        
        public decimal P_12;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_12Specified;
        
        public decimal P_13;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13Specified;
        
        public decimal P_14;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14Specified;
        
        public decimal P_15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_15Specified;
        
        public decimal P_16;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_16Specified;
        
        public decimal P_17;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_17Specified;
        
        public decimal P_18;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_18Specified;
        
        public decimal P_19;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19Specified;
        
        public decimal P_20;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_20Specified;
        
        public decimal P_21;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_21Specified;
        
        public decimal P_22;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_22Specified;
        
        public decimal P_23;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_23Specified;
        
        public decimal P_24;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_24Specified;
        
        public decimal P_25;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_25Specified;
        
        public decimal P_26;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_26Specified;
        
        public decimal P_27;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_27Specified;
        
        public decimal P_28;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_28Specified;
        
        public sbyte P_29;
        
        public decimal P_30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_30Specified;
        
        public decimal P_31;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_31Specified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_SSE-R", Namespace="", IsNullable=false)]
    public class Zalacznik_SSER {
        
        public TNaglowek_SSER Naglowek;
        
        public Zalacznik_SSERPodmiot1 Podmiot1;
        
        public Zalacznik_SSERPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TNaglowek_SSE-R")]
    public class TNaglowek_SSER {
        
        public TNaglowek_SSERKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 2;
        
        public TNaglowek_SSEROkresOd OkresOd;
        
        public TNaglowek_SSEROkresDo OkresDo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_SSERKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "SSE-R (2)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "SSE-R";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_SSEROkresOd {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz = "P_4";
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="date")]
        public System.DateTime Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_SSEROkresDo {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz = "P_5";
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="date")]
        public System.DateTime Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_SSERPodmiot1 {
        
        [System.Xml.Serialization.XmlElementAttribute("OsobaFizyczna", typeof(Pity.eDek.TIdentyfikatorOsobyFizycznej))]
        public object Item;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola = "Podatnik";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_SSERPozycjeSzczegolowe {
        
        public sbyte P_6a;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_7;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_8;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_9;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_10;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_11;
        
        public sbyte P_12;
        
        public decimal P_13;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13Specified;
        
        public decimal P_14;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14Specified;
        
        public decimal P_15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_15Specified;
        
        public decimal P_16;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_16Specified;
        
        public decimal P_17;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_17Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_18A;
        
        public decimal P_18;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_18Specified;
        
        public decimal P_19;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19Specified;
        
        public decimal P_20;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_20Specified;
        
        public decimal P_21;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_21Specified;
        
        public decimal P_22;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_22Specified;
        
        public decimal P_23;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_23Specified;
        
        public decimal P_24;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_24Specified;
        
        public decimal P_25;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_25Specified;
        
        public decimal P_26;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_26Specified;
        
        public decimal P_27;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_27Specified;
        
        public decimal P_28;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_28Specified;
        
        public decimal P_29;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_29Specified;
        
        public decimal P_30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_30Specified;
        
        public decimal P_31;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_31Specified;
        
        public decimal P_32;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_32Specified;
        
        public decimal P_33;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_33Specified;
        
        public decimal P_34;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_34Specified;
        
        public decimal P_35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_35Specified;
        
        public decimal P_36;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_36Specified;
        
        public decimal P_37;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_37Specified;
        
        public decimal P_38;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_38Specified;
        
        public decimal P_39;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_39Specified;
        
        public decimal P_40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;
        
        public decimal P_41;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41Specified;
        
        public decimal P_42;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;
        
        public decimal P_43;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_43Specified;
        
        public decimal P_44;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_44Specified;
        
        public decimal P_45;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_45Specified;
        
        public decimal P_46;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_46Specified;
        
        public decimal P_47;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_47Specified;
        
        public decimal P_48;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_48Specified;
        
        public decimal P_49;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_49Specified;
        
        public decimal P_50;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_50Specified;
        
        public decimal P_51;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_51Specified;
        
        public decimal P_52;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_52Specified;
        
        public decimal P_53;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_53Specified;
        
        public decimal P_54;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_54Specified;
        
        public decimal P_55;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_55Specified;
        
        public decimal P_56;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_56Specified;
        
        public decimal P_57;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_57Specified;
        
        public decimal P_58;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_58Specified;
        
        public decimal P_59;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_59Specified;
        
        public decimal P_60;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_60Specified;
        
        public decimal P_61;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_61Specified;
        
        public decimal P_62;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_62Specified;
        
        public decimal P_63;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_63Specified;
        
        public decimal P_64;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_64Specified;
        
        public decimal P_65;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_65Specified;
        
        public decimal P_66;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_66Specified;
        
        public decimal P_67;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_67Specified;
        
        public decimal P_68;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_68Specified;
        
        public decimal P_69;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_69Specified;
        
        public decimal P_70;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_70Specified;
        
        public decimal P_71;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_71Specified;
        
        public decimal P_72;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_72Specified;
        
        public decimal P_73;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_73Specified;
        
        public decimal P_74;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_74Specified;
        
        public decimal P_75;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_75Specified;
        
        public decimal P_76;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_76Specified;
        
        public decimal P_77;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_77Specified;
        
        public decimal P_78;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_78Specified;
        
        public decimal P_79;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_79Specified;
        
        public decimal P_80;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_80Specified;
        
        public decimal P_81;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_81Specified;
        
        public decimal P_82;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_82Specified;
        
        public decimal P_83;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_83Specified;
        
        public decimal P_84;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_84Specified;
        
        public decimal P_85;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_85Specified;
        
        public decimal P_86;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_86Specified;
        
        public decimal P_87;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_87Specified;
    }
    
}

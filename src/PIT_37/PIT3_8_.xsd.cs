namespace PIT_37 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PozycjeSzczegolowe {
        
        public sbyte P_6;
        
        public sbyte P_7;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_7Specified;
        
        public sbyte P_8;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8Specified;
        
        public decimal P_39;
        
        public decimal P_40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;
        
        public decimal P_41;
        
        public decimal P_42;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;
        
        public decimal P_43;
        
        public decimal P_44;
        
        public decimal P_45;
        
        public decimal P_46;
        
        public decimal P_47;
        
        public decimal P_48;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_48Specified;
        
        public decimal P_49;
        
        public decimal P_50;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_50Specified;
        
        public decimal P_51;
        
        public decimal P_52;
        
        public decimal P_53;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_53Specified;
        
        public decimal P_54;
        
        public decimal P_55;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_55Specified;
        
        public decimal P_56;
        
        public decimal P_57;
        
        public decimal P_58;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_58Specified;
        
        public decimal P_59;
        
        public decimal P_60;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_60Specified;
        
        public decimal P_61;
        
        public decimal P_62;
        
        public decimal P_63;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_63Specified;
        
        public decimal P_64;
        
        public decimal P_65;
        
        public decimal P_66;
        
        public decimal P_67;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_67Specified;
        
        public decimal P_68;
        
        public decimal P_69;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_69Specified;
        
        public decimal P_70;
        
        public decimal P_71;
        
        public decimal P_72;
        
        public decimal P_73;
        
        public decimal P_74;
        
        public decimal P_75;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_75Specified;
        
        public decimal P_76;
        
        public decimal P_77;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_77Specified;
        
        public decimal P_78;
        
        public decimal P_79;
        
        public decimal P_80;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_80Specified;
        
        public decimal P_81;
        
        public decimal P_82;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_82Specified;
        
        public decimal P_83;
        
        public decimal P_84;
        
        public decimal P_85;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_85Specified;
        
        public decimal P_86;
        
        public decimal P_87;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_87Specified;
        
        public decimal P_88;
        
        public decimal P_89;
        
        public decimal P_90;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_90Specified;
        
        public decimal P_91;
        
        public decimal P_92;
        
        public decimal P_93;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_93Specified;
        
        public decimal P_94;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_94Specified;
        
        public decimal P_95;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_95Specified;
        
        public decimal P_96;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_96Specified;
        
        public decimal P_97;
        
        public decimal P_98;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_98Specified;
        
        public decimal P_99;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_99Specified;
        
        public decimal P_100;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_100Specified;
        
        public decimal P_101;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_101Specified;
        
        public decimal P_102;
        
        public decimal P_103;
        
        public decimal P_104;
        
        public decimal P_105;
        
        public decimal P_106;
        
        public decimal P_107;
        
        public decimal P_108;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_108Specified;
        
        public decimal P_109;
        
        public decimal P_110;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_110Specified;
        
        public decimal P_111;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_111Specified;
        
        public decimal P_112;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_112Specified;
        
        public decimal P_113;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_113Specified;
        
        public decimal P_114;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_114Specified;
        
        public decimal P_115;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_115Specified;
        
        public decimal P_116;
        
        public decimal P_117;
        
        public decimal P_118;
        
        public decimal P_119;
        
        public decimal P_120;
        
        public decimal P_121;
        
        [System.Xml.Serialization.XmlElementAttribute("P_122", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_123", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
        
        public string P_124;
        
        public decimal P_125;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_125Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_126;
        
        public sbyte P_127;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_127Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_128;
        
        public sbyte P_129;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_129Specified;
        
        public sbyte P_130;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_130Specified;
        
        public sbyte P_131;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_131Specified;
        
        public sbyte P_132;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_132Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_133;
        
        public sbyte P_134;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_134Specified;
        
        public sbyte P_135;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_135Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_136;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_DPozycjeSzczegolowe {
        
        public decimal P_32;
        
        public decimal P_33;
        
        public decimal P_34;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_39;
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_OPozycjeSzczegoloweP_E {
        
        public string P_E1;
        
        public string P_E2;
        
        public string P_E3;
        
        public string P_E4;
        
        public string P_E5;
        
        public string P_E5_1;
        
        public string P_E5_2;
        
        public string P_E5_3;
        
        public string P_E5_4;
        
        public string P_E5_5;
        
        public string P_E5_6;
        
        public string P_E5_7;
        
        public string P_E5_8;
        
        public string P_E5_9;
        
        public string P_E5_10;
        
        public string P_E5_11;
        
        public string P_E5_12;
        
        public string P_E6;
        
        public string P_E6_1;
        
        public string P_E6_2;
        
        public string P_E6_3;
        
        public string P_E6_4;
        
        public string P_E6_5;
        
        public string P_E6_6;
        
        public string P_E6_7;
        
        public string P_E6_8;
        
        public string P_E6_9;
        
        public string P_E6_10;
        
        public string P_E6_11;
        
        public string P_E6_12;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typ;
        public Zalacznik_PIT_OPozycjeSzczegoloweP_E() {
            this.typ = "G";
        }
    }
}

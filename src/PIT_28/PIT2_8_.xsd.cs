namespace PIT_28 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PozycjeSzczegolowe {
        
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
        
        public decimal P_35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_35Specified;
        
        public decimal P_36;
        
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
        
        public decimal P_UDZ;
        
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
        
        public decimal P_88;
        
        public decimal P_89;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_89Specified;
        
        public decimal P_90;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_90Specified;
        
        public decimal P_91;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_91Specified;
        
        public decimal P_92;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_92Specified;
        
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
        
        public decimal P_97;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_97Specified;
        
        public decimal P_98;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_98Specified;
        
        public decimal P_99;
        
        public decimal P_100;
        
        public decimal P_101;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_101Specified;
        
        public decimal P_102;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_102Specified;
        
        public decimal P_103;
        
        public decimal P_104;
        
        public decimal P_105;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_105Specified;
        
        public decimal P_106;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string P_107;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_107Specified;
        
        public decimal P_108;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_108Specified;
        
        public sbyte P_109;
        
        public decimal P_110;
        
        [System.Xml.Serialization.XmlElementAttribute("P_111", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_112", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_116Specified;
        
        public decimal P_117;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_117Specified;
        
        public decimal P_118;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_118Specified;
        
        public decimal P_119;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_119Specified;
        
        public decimal P_120;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_120Specified;
        
        public decimal P_121;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_121Specified;
        
        public decimal P_122;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_122Specified;
        
        public decimal P_123;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_123Specified;
        
        public decimal P_124;
        
        public decimal P_125;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_125Specified;
        
        public string P_126;
        
        public decimal P_127;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_127Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_128;
        
        public sbyte P_129;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_129Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_130;
        
        public sbyte P_131;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_131Specified;
        
        public sbyte P_132;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_132Specified;
        
        public sbyte P_133;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_133Specified;
        
        public sbyte P_134;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_134Specified;
        
        public sbyte P_135;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_135Specified;
        
        public sbyte P_136;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_136Specified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_137;

        public sbyte P_138;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_138Specified;

        public sbyte P_139;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_139Specified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_140;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_141;
    }
}

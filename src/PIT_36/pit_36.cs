namespace PIT_36
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PozycjeSzczegolowe {
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42aSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_306Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_322Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_323Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_324Specified;

        /// <remarks/>
        public sbyte P_6;

        /// <remarks/>
        public sbyte P_7;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_7Specified;

        /// <remarks/>
        public sbyte P_8;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8Specified;

        /// <remarks/>
        public sbyte P_39;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_39Specified;

        /// <remarks/>
        public sbyte P_39a;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_39aSpecified;

        /// <remarks/>
        public sbyte P_40;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;

        /// <remarks/>
        public sbyte P_40a;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40aSpecified;

        /// <remarks/>
        public sbyte P_41;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41Specified;

        /// <remarks/>
        public sbyte P_41a;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41aSpecified;

        /// <remarks/>
        public sbyte P_42;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string P_43;

        /// <remarks/>
        public sbyte P_42a;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string P_44;

        /// <remarks/>
        public decimal P_45;

        /// <remarks/>
        public decimal P_46;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_46Specified;

        /// <remarks/>
        public decimal P_47;

        /// <remarks/>
        public decimal P_48;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_48Specified;

        /// <remarks/>
        public decimal P_49;

        /// <remarks/>
        public decimal P_50;

        /// <remarks/>
        public decimal P_51;

        /// <remarks/>
        public decimal P_52;

        /// <remarks/>
        public decimal P_53;

        /// <remarks/>
        public decimal P_54;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_54Specified;

        /// <remarks/>
        public decimal P_55;

        /// <remarks/>
        public decimal P_56;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_56Specified;

        /// <remarks/>
        public decimal P_57;

        /// <remarks/>
        public decimal P_58;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_58Specified;

        /// <remarks/>
        public decimal P_59;

        /// <remarks/>
        public decimal P_60;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_60Specified;

        /// <remarks/>
        public decimal P_61;

        /// <remarks/>
        public decimal P_62;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_62Specified;

        /// <remarks/>
        public decimal P_63;

        /// <remarks/>
        public decimal P_64;

        /// <remarks/>
        public decimal P_65;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_65Specified;

        /// <remarks/>
        public decimal P_66;

        /// <remarks/>
        public decimal P_67;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_67Specified;

        /// <remarks/>
        public decimal P_68;

        /// <remarks/>
        public decimal P_69;

        /// <remarks/>
        public decimal P_70;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_70Specified;

        /// <remarks/>
        public decimal P_71;

        /// <remarks/>
        public decimal P_72;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_72Specified;

        /// <remarks/>
        public decimal P_73;

        /// <remarks/>
        public decimal P_74;

        /// <remarks/>
        public decimal P_75;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_75Specified;

        /// <remarks/>
        public decimal P_76;

        /// <remarks/>
        public decimal P_77;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_77Specified;

        /// <remarks/>
        public decimal P_78;

        /// <remarks/>
        public decimal P_79;

        /// <remarks/>
        public decimal P_80;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_80Specified;

        /// <remarks/>
        public decimal P_81;

        /// <remarks/>
        public decimal P_82;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_82Specified;

        /// <remarks/>
        public decimal P_83;

        /// <remarks/>
        public decimal P_84;

        /// <remarks/>
        public decimal P_85;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_85Specified;

        /// <remarks/>
        public decimal P_86;

        /// <remarks/>
        public decimal P_87;

        /// <remarks/>
        public decimal P_88;

        /// <remarks/>
        public decimal P_89;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_89Specified;

        /// <remarks/>
        public decimal P_90;

        /// <remarks/>
        public decimal P_91;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_91Specified;

        /// <remarks/>
        public decimal P_92;

        /// <remarks/>
        public decimal P_93;

        /// <remarks/>
        public decimal P_94;

        /// <remarks/>
        public decimal P_95;

        /// <remarks/>
        public decimal P_96;

        /// <remarks/>
        public decimal P_97;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_97Specified;

        /// <remarks/>
        public decimal P_98;

        /// <remarks/>
        public decimal P_99;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_99Specified;

        /// <remarks/>
        public decimal P_100;

        /// <remarks/>
        public decimal P_101;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_101Specified;

        /// <remarks/>
        public decimal P_102;

        /// <remarks/>
        public decimal P_103;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_103Specified;

        /// <remarks/>
        public decimal P_104;

        /// <remarks/>
        public decimal P_105;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_105Specified;

        /// <remarks/>
        public decimal P_106;

        /// <remarks/>
        public decimal P_107;

        /// <remarks/>
        public decimal P_108;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_108Specified;

        /// <remarks/>
        public decimal P_109;

        /// <remarks/>
        public decimal P_110;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_110Specified;

        /// <remarks/>
        public decimal P_111;

        /// <remarks/>
        public decimal P_112;

        /// <remarks/>
        public decimal P_113;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_113Specified;

        /// <remarks/>
        public decimal P_114;

        /// <remarks/>
        public decimal P_115;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_115Specified;

        /// <remarks/>
        public decimal P_116;

        /// <remarks/>
        public decimal P_117;

        /// <remarks/>
        public decimal P_118;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_118Specified;

        /// <remarks/>
        public decimal P_119;

        /// <remarks/>
        public decimal P_120;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_120Specified;

        /// <remarks/>
        public decimal P_121;

        /// <remarks/>
        public decimal P_122;

        /// <remarks/>
        public decimal P_123;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_123Specified;

        /// <remarks/>
        public decimal P_124;

        /// <remarks/>
        public decimal P_125;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_125Specified;

        /// <remarks/>
        public decimal P_126;

        /// <remarks/>
        public decimal P_127;

        /// <remarks/>
        public decimal P_128;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_128Specified;

        /// <remarks/>
        public decimal P_129;

        /// <remarks/>
        public decimal P_130;

        /// <remarks/>
        public decimal P_131;

        /// <remarks/>
        public decimal P_133;

        /// <remarks/>
        public decimal P_132;

        /// <remarks/>
        public decimal P_134;

        /// <remarks/>
        public decimal P_135;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_135Specified;

        /// <remarks/>
        public decimal P_136;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_136Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_137a;

        /// <remarks/>
        public decimal P_137;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_138a;

        /// <remarks/>
        public decimal P_138;

        /// <remarks/>
        public decimal P_139;

        /// <remarks/>
        public decimal P_141;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_141Specified;

        /// <remarks/>
        public decimal P_140;

        /// <remarks/>
        public decimal P_142;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_142Specified;

        /// <remarks/>
        public decimal P_143;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_143Specified;

        /// <remarks/>
        public decimal P_144;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_144Specified;

        /// <remarks/>
        public decimal P_145;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_145Specified;

        /// <remarks/>
        public decimal P_146;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_146Specified;

        /// <remarks/>
        public decimal P_147;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_147Specified;

        /// <remarks/>
        public decimal P_148;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_148Specified;

        /// <remarks/>
        public decimal P_149;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_149Specified;

        /// <remarks/>
        public decimal P_150;

        /// <remarks/>
        public decimal P_151;

        /// <remarks/>
        public decimal P_152;

        /// <remarks/>
        public decimal P_153;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_153Specified;

        /// <remarks/>
        public decimal P_154;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_154Specified;

        /// <remarks/>
        public decimal P_155;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_155Specified;

        /// <remarks/>
        public decimal P_156;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_156Specified;

        /// <remarks/>
        public decimal P_157;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_157Specified;

        /// <remarks/>
        public decimal P_158;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_158Specified;

        /// <remarks/>
        public decimal P_159;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_159Specified;

        /// <remarks/>
        public decimal P_160;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_160Specified;

        /// <remarks/>
        public decimal P_161;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_161Specified;

        /// <remarks/>
        public decimal P_162;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_162Specified;

        /// <remarks/>
        public decimal P_163;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_163Specified;

        /// <remarks/>
        public decimal P_164;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_164Specified;

        /// <remarks/>
        public decimal P_165;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_165Specified;

        /// <remarks/>
        public decimal P_166;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_166Specified;

        /// <remarks/>
        public decimal P_167;

        /// <remarks/>
        public decimal P_168;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_168Specified;

        /// <remarks/>
        public decimal P_169;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_169Specified;

        /// <remarks/>
        public decimal P_170;

        /// <remarks/>
        public decimal P_171;

        /// <remarks/>
        public decimal P_172;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_172Specified;

        /// <remarks/>
        public decimal P_173;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_173Specified;

        /// <remarks/>
        public decimal P_174;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_174Specified;

        /// <remarks/>
        public decimal P_175;

        /// <remarks/>
        public decimal P_176;

        /// <remarks/>
        public decimal P_178;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_178Specified;

        /// <remarks/>
        public decimal P_177;

        /// <remarks/>
        public decimal P_179;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_179Specified;

        /// <remarks/>
        public decimal P_180;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_180Specified;

        /// <remarks/>
        public decimal P_181;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_181Specified;

        /// <remarks/>
        public decimal P_182;

        /// <remarks/>
        public decimal P_183;

        /// <remarks/>
        public decimal P_184;

        /// <remarks/>
        public decimal P_185;

        /// <remarks/>
        public decimal P_186;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_186Specified;

        /// <remarks/>
        public decimal P_187;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_187Specified;

        /// <remarks/>
        public decimal P_188;

        /// <remarks/>
        public decimal P_189;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("P_190", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_191", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName;

        /// <remarks/>
        public decimal P_192;

        /// <remarks/>
        public decimal P_193;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_193Specified;

        /// <remarks/>
        public decimal P_194;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_194Specified;

        /// <remarks/>
        public decimal P_195;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_195Specified;

        /// <remarks/>
        public decimal P_196;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_196Specified;

        /// <remarks/>
        public decimal P_197;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_197Specified;

        /// <remarks/>
        public decimal P_198;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_198Specified;

        /// <remarks/>
        public decimal P_199;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_199Specified;

        /// <remarks/>
        public decimal P_200;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_200Specified;

        /// <remarks/>
        public decimal P_201;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_201Specified;

        /// <remarks/>
        public decimal P_202;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_202Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("P_203", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_205", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public decimal Item1;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("P_204", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_206", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        public decimal Item2;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType Item2ElementName;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("P_207", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_208", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item3ElementName")]
        public decimal Item3;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item3ChoiceType Item3ElementName;

        /// <remarks/>
        public decimal P_209;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_209Specified;

        /// <remarks/>
        public decimal P_210;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_210Specified;

        /// <remarks/>
        public decimal P_211;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_211Specified;

        /// <remarks/>
        public decimal P_212;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_212Specified;

        /// <remarks/>
        public decimal P_213;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_213Specified;

        /// <remarks/>
        public decimal P_214;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_214Specified;

        /// <remarks/>
        public decimal P_215;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_215Specified;

        /// <remarks/>
        public decimal P_216;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_216Specified;

        /// <remarks/>
        public decimal P_217;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_217Specified;

        /// <remarks/>
        public decimal P_218;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_218Specified;

        /// <remarks/>
        public decimal P_219;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_219Specified;

        /// <remarks/>
        public decimal P_220;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_220Specified;

        /// <remarks/>
        public decimal P_221;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_221Specified;

        /// <remarks/>
        public decimal P_222;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_222Specified;

        /// <remarks/>
        public decimal P_223;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_223Specified;

        /// <remarks/>
        public decimal P_224;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_224Specified;

        /// <remarks/>
        public decimal P_225;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_225Specified;

        /// <remarks/>
        public decimal P_226;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_226Specified;

        /// <remarks/>
        public decimal P_227;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_227Specified;

        /// <remarks/>
        public decimal P_228;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_228Specified;

        /// <remarks/>
        public decimal P_229;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_229Specified;

        /// <remarks/>
        public decimal P_230;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_230Specified;

        /// <remarks/>
        public decimal P_231;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_231Specified;

        /// <remarks/>
        public decimal P_232;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_232Specified;

        /// <remarks/>
        public decimal P_233;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_233Specified;

        /// <remarks/>
        public decimal P_234;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_234Specified;

        /// <remarks/>
        public decimal P_235;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_235Specified;

        /// <remarks/>
        public decimal P_236;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_236Specified;

        /// <remarks/>
        public decimal P_237;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_237Specified;

        /// <remarks/>
        public decimal P_238;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_238Specified;

        /// <remarks/>
        public decimal P_239;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_239Specified;

        /// <remarks/>
        public decimal P_240;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_240Specified;

        /// <remarks/>
        public decimal P_241;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_241Specified;

        /// <remarks/>
        public decimal P_242;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_242Specified;

        /// <remarks/>
        public decimal P_243;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_243Specified;

        /// <remarks/>
        public decimal P_244;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_244Specified;

        /// <remarks/>
        public decimal P_245;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_245Specified;

        /// <remarks/>
        public decimal P_246;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_246Specified;

        /// <remarks/>
        public decimal P_247;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_247Specified;

        /// <remarks/>
        public decimal P_248;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_248Specified;

        /// <remarks/>
        public decimal P_249;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_249Specified;

        /// <remarks/>
        public decimal P_250;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_250Specified;

        /// <remarks/>
        public decimal P_251;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_251Specified;

        /// <remarks/>
        public decimal P_252;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_252Specified;

        /// <remarks/>
        public decimal P_253;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_253Specified;

        /// <remarks/>
        public decimal P_254;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_254Specified;

        /// <remarks/>
        public decimal P_255;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_255Specified;

        /// <remarks/>
        public decimal P_256;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_256Specified;

        /// <remarks/>
        public decimal P_257;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_257Specified;

        /// <remarks/>
        public decimal P_258;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_258Specified;

        /// <remarks/>
        public decimal P_259;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_259Specified;

        /// <remarks/>
        public decimal P_260;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_260Specified;

        /// <remarks/>
        public decimal P_261;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_261Specified;

        /// <remarks/>
        public decimal P_262;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_262Specified;

        /// <remarks/>
        public decimal P_263;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_263Specified;

        /// <remarks/>
        public decimal P_264;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_264Specified;

        /// <remarks/>
        public decimal P_265;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_265Specified;

        /// <remarks/>
        public decimal P_266;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_266Specified;

        /// <remarks/>
        public decimal P_267;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_267Specified;

        /// <remarks/>
        public decimal P_268;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_268Specified;

        /// <remarks/>
        public decimal P_269;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_269Specified;

        /// <remarks/>
        public decimal P_270;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_270Specified;

        /// <remarks/>
        public decimal P_271;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_271Specified;

        /// <remarks/>
        public decimal P_272;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_272Specified;

        /// <remarks/>
        public decimal P_273;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_273Specified;

        /// <remarks/>
        public decimal P_274;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_274Specified;

        /// <remarks/>
        public decimal P_275;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_275Specified;

        /// <remarks/>
        public decimal P_276;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_276Specified;

        /// <remarks/>
        public decimal P_277;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_277Specified;

        /// <remarks/>
        public decimal P_278;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_278Specified;

        /// <remarks/>
        public decimal P_279;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_279Specified;

        /// <remarks/>
        public decimal P_280;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_280Specified;

        /// <remarks/>
        public decimal P_281;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_281Specified;

        /// <remarks/>
        public decimal P_282;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_282Specified;

        /// <remarks/>
        public decimal P_283;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_283Specified;

        /// <remarks/>
        public decimal P_284;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_284Specified;

        /// <remarks/>
        public decimal P_285;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_285Specified;

        /// <remarks/>
        public decimal P_286;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_286Specified;

        /// <remarks/>
        public decimal P_287;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_287Specified;

        /// <remarks/>
        public decimal P_288;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_288Specified;

        /// <remarks/>
        public decimal P_289;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_289Specified;

        /// <remarks/>
        public decimal P_290;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_290Specified;

        /// <remarks/>
        public decimal P_291;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_291Specified;

        /// <remarks/>
        public decimal P_292;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_292Specified;

        /// <remarks/>
        public decimal P_293;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_293Specified;

        /// <remarks/>
        public decimal P_294;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_294Specified;

        /// <remarks/>
        public decimal P_295;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_295Specified;

        /// <remarks/>
        public decimal P_296;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_296Specified;

        /// <remarks/>
        public decimal P_297;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_297Specified;

        /// <remarks/>
        public decimal P_298;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_298Specified;

        /// <remarks/>
        public decimal P_299;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_299Specified;

        /// <remarks/>
        public decimal P_300;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_300Specified;

        /// <remarks/>
        public decimal P_301;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_301Specified;

        /// <remarks/>
        public decimal P_302;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_302Specified;

        /// <remarks/>
        public decimal P_303;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_303Specified;

        /// <remarks/>
        public decimal P_304;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_304Specified;

        /// <remarks/>
        public string P_305;

        /// <remarks/>
        public decimal P_306;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_307;

        /// <remarks/>
        public sbyte P_308;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_308Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_309;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_310;

        /// <remarks/>
        public sbyte P_311;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_311Specified;

        /// <remarks/>
        public sbyte P_312;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_312Specified;

        /// <remarks/>
        public sbyte P_313;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_313Specified;

        /// <remarks/>
        public sbyte P_314;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_314Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_315;

        /// <remarks/>
        public sbyte P_316;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_316Specified;

        /// <remarks/>
        public sbyte P_317;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_317Specified;

        /// <remarks/>
        public sbyte P_318;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_318Specified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_319;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_320;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_321;

        /// <remarks/>
        public sbyte P_322;

        /// <remarks/>
        public sbyte P_323;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_324;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Zalacznik_PIT_OPozycjeSzczegoloweP_E {
        
        /// <remarks/>
        public string P_E1;
        
        /// <remarks/>
        public string P_E2;
        
        /// <remarks/>
        public string P_E3;
        
        /// <remarks/>
        public string P_E4;
        
        /// <remarks/>
        public string P_E5;
        
        /// <remarks/>
        public string P_E5_1;
        
        /// <remarks/>
        public string P_E5_2;
        
        /// <remarks/>
        public string P_E5_3;
        
        /// <remarks/>
        public string P_E5_4;
        
        /// <remarks/>
        public string P_E5_5;
        
        /// <remarks/>
        public string P_E5_6;
        
        /// <remarks/>
        public string P_E5_7;
        
        /// <remarks/>
        public string P_E5_8;
        
        /// <remarks/>
        public string P_E5_9;
        
        /// <remarks/>
        public string P_E5_10;
        
        /// <remarks/>
        public string P_E5_11;
        
        /// <remarks/>
        public string P_E5_12;
        
        /// <remarks/>
        public string P_E6;
        
        /// <remarks/>
        public string P_E6_1;
        
        /// <remarks/>
        public string P_E6_2;
        
        /// <remarks/>
        public string P_E6_3;
        
        /// <remarks/>
        public string P_E6_4;
        
        /// <remarks/>
        public string P_E6_5;
        
        /// <remarks/>
        public string P_E6_6;
        
        /// <remarks/>
        public string P_E6_7;
        
        /// <remarks/>
        public string P_E6_8;
        
        /// <remarks/>
        public string P_E6_9;
        
        /// <remarks/>
        public string P_E6_10;
        
        /// <remarks/>
        public string P_E6_11;
        
        /// <remarks/>
        public string P_E6_12;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typ;
        
        public Zalacznik_PIT_OPozycjeSzczegoloweP_E() {
            this.typ = "G";
        }
    }
}

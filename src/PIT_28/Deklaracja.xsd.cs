namespace PIT_28 {
    using System.Xml.Serialization;
    using TKodKraju = PIT_40.TKodKraju;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Deklaracja", Namespace="", IsNullable=false)]
    public class Deklaracja {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/Podpis/")]
        public Sign.DaneAutoryzujace DaneAutoryzujace;
        
        public TNaglowek Naglowek;
        
        public DeklaracjaPodmiot1 Podmiot1;
        
        public PozycjeSzczegolowe PozycjeSzczegolowe;
        
        public DeklaracjaPouczenie Pouczenie;
        
        public DeklaracjaOswiadczenie Oswiadczenie;
        
        public DeklaracjaZalaczniki Zalaczniki;
    }
    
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
        public string kodSystemowy = "PIT-28 (15)";
        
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
    public class DeklaracjaZalaczniki {
        
        public Zalacznik_PIT_D Zalacznik_PIT_D;
        
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-2K")]
        public Zalacznik_PIT2K Zalacznik_PIT2K;
        
        public Zalacznik_PIT_O Zalacznik_PIT_O;
        
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-28_A")]
        public Zalacznik_PIT28_A Zalacznik_PIT28_A;
        
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-28_B")]
        public Zalacznik_PIT28_B[] Zalacznik_PIT28_B;
        
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_ORD-ZU")]
        public PIT_40.Zalacznik_ORDZU Zalacznik_ORDZU;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_PIT_D", Namespace="", IsNullable=false)]
    public class Zalacznik_PIT_D {
        
        public TNaglowek_PIT_D Naglowek;
        
        public Zalacznik_PIT_DPodmiot1 Podmiot1;
        
        public Zalacznik_PIT_DPodmiot2 Podmiot2;
        
        public PIT_37.Zalacznik_PIT_DPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek_PIT_D {
        
        public TNaglowek_PIT_DKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 21;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_PIT_DKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT/D (21)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "PIT/D";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_DPodmiot1 {
        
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
    public class Zalacznik_PIT_DPodmiot2 {
        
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
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_PIT-2K", Namespace="", IsNullable=false)]
    public class Zalacznik_PIT2K {
        
        public TNaglowek_PIT2K Naglowek;
        
        public Zalacznik_PIT2KPodmiot1 Podmiot1;
        
        public Zalacznik_PIT2KPodmiot2 Podmiot2;
        
        public Zalacznik_PIT2KPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TNaglowek_PIT-2K")]
    public class TNaglowek_PIT2K {
        
        public TNaglowek_PIT2KKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 5;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_PIT2KKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT/2K (5)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "PIT/2K";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT2KPodmiot1 {
        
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
    public class Zalacznik_PIT2KPodmiot2 {
        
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
    public class Zalacznik_PIT2KPozycjeSzczegolowe {
        
        public sbyte P_31;
        
        public decimal P_32;
        
        public decimal P_33;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_34;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_35;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_36;
        
        public decimal P_37;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_PIT_O", Namespace="", IsNullable=false)]
    public class Zalacznik_PIT_O {
        
        public TNaglowek_PIT_O Naglowek;
        
        public Zalacznik_PIT_OPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek_PIT_O {
        
        public TNaglowek_PIT_OKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 17;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_PIT_OKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT/O (17)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "PIT/O";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_OPozycjeSzczegolowe {
        
        public sbyte P_4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_4Specified;
        
        public decimal P_13;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13Specified;
        
        public decimal P_15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_15Specified;
        
        public decimal P_17;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_17Specified;
        
        public decimal P_19;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19Specified;
        
        public decimal P_21;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_21Specified;
        
        public decimal P_23;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_23Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_25;
        
        public decimal P_26;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_26Specified;
        
        public decimal P_28;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_28Specified;
        
        public decimal P_30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_30Specified;
        
        public decimal P_32;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_32Specified;
        
        public decimal P_37;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_37Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_39;
        
        public decimal P_40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;
        
        public decimal P_42;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;
        
        [System.Xml.Serialization.XmlElementAttribute("P_D")]
        public Zalacznik_PIT_OPozycjeSzczegoloweP_D[] P_D;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_OPozycjeSzczegoloweP_D {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_D1;
        
        public TKodKraju P_D3;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_D4;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_D5;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_D6;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_D7;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_D8;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_D9;
        
        public decimal P_D10;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_PIT-28_A", Namespace="", IsNullable=false)]
    public class Zalacznik_PIT28_A {
        
        public TNaglowek_PIT28_A Naglowek;
        
        public Zalacznik_PIT28_APodmiot1 Podmiot1;
        
        public Zalacznik_PIT28_APozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TNaglowek_PIT-28_A")]
    public class TNaglowek_PIT28_A {
        
        public TNaglowek_PIT28_AKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 13;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_PIT28_AKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT-28/A (13)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "PIT-28/A";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT28_APodmiot1 {
        
        public Pity.eDek.TIdentyfikatorOsobyFizycznej OsobaFizyczna;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola = "Podatnik";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT28_APozycjeSzczegolowe {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_6;
        
        public string P_7;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_8;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zalacznik_PIT-28_B", Namespace="", IsNullable=false)]
    public class Zalacznik_PIT28_B {
        
        public TNaglowek_PIT28_B Naglowek;
        
        public Zalacznik_PIT28_BPodmiot1 Podmiot1;
        
        public Zalacznik_PIT28_BPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TNaglowek_PIT-28_B")]
    public class TNaglowek_PIT28_B {
        
        public TNaglowek_PIT28_BKodFormularza KodFormularza;
        
        public sbyte WariantFormularza = 12;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TNaglowek_PIT28_BKodFormularza {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy = "PIT-28/B (12)";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value = "PIT-28/B";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT28_BPodmiot1 {
        
        public Pity.eDek.TIdentyfikatorOsobyFizycznej OsobaFizyczna;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola = "Podatnik";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT28_BPozycjeSzczegolowe {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_7;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_8;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_9;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_10;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_11;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_12;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_13;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_14;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_15;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_16;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_17;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_18;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_19;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_20;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_21;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza {
        
        [System.Xml.Serialization.XmlEnumAttribute("PIT-28")]
        PIT28,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        P_111,
        
        P_112,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaPouczenie {
        
        [System.Xml.Serialization.XmlEnumAttribute("W przypadkach niewpłacenia w obowiązujących terminach należności wynikających z poz. 111 i 113-123 lub wpłacenia ich w niepełnej wysokości niniejsze zeznanie stanowi podstawę do wystawienia tytułu wykonawczego, zgodnie z przepisami ustawy z dnia 17 czerwca 1966 r. o postępowaniu egzekucyjnym w administracji (Dz. U. z 2005 r. Nr 229, poz. 1954, z późn. zm.).")]
        Wprzypadkachniewpłaceniawobowiązującychterminachnależnościwynikającychzpoz111i113123lubwpłaceniaichwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaOswiadczenie {
        
        [System.Xml.Serialization.XmlEnumAttribute("Oświadczam, że są mi znane przepisy Kodeksu karnego skarbowego o odpowiedzialności za podanie danych niezgodnych z rzeczywistością.")]
        OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością,
    }
}

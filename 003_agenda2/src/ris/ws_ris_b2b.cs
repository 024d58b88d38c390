namespace ris {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessDataRecord_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In {
        
        private string datumAktualizacieField;
        
        private string eDU_IDField;
        
        private System.Nullable<int> iDUcastiPZNaVyucovacomProceseField;

        private bool iDUcastiPZNaVyucovacomProceseFieldSpecified;

        private string klasifikaciaPredmetuField;
        
        private string nazovPredmetuField;
        
        private string odbornostField;
        
        private System.Nullable<int> pocetHodinZaTyzdenField;

        private bool pocetHodinZaTyzdenFieldSpecified;

        private int posobnostIDField;

        private bool posobnostIDFieldSpecified;

        private string recordIdField;
        
        private string saSZKodField;
        
        private string skolskyRokField;
        
        private string sposobVyuzivaniaIKTField;
        
        private string stupenVzdelaniaSKOVField;
        
        private string triedaSPrevladajucimZdravotnymZnevyhodnenimField;
        
        private string vyucovaciJazykField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatumAktualizacie {
            get {
                return this.datumAktualizacieField;
            }
            set {
                this.datumAktualizacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EDU_ID {
            get {
                return this.eDU_IDField;
            }
            set {
                this.eDU_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDUcastiPZNaVyucovacomProcese {
            get {
                return this.iDUcastiPZNaVyucovacomProceseField;
            }
            set {
                this.iDUcastiPZNaVyucovacomProceseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDUcastiPZNaVyucovacomProceseSpecified {
            get {
                return this.iDUcastiPZNaVyucovacomProceseFieldSpecified;
            }
            set {
                this.iDUcastiPZNaVyucovacomProceseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KlasifikaciaPredmetu {
            get {
                return this.klasifikaciaPredmetuField;
            }
            set {
                this.klasifikaciaPredmetuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NazovPredmetu {
            get {
                return this.nazovPredmetuField;
            }
            set {
                this.nazovPredmetuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Odbornost {
            get {
                return this.odbornostField;
            }
            set {
                this.odbornostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PocetHodinZaTyzden {
            get {
                return this.pocetHodinZaTyzdenField;
            }
            set {
                this.pocetHodinZaTyzdenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PocetHodinZaTyzdenSpecified {
            get {
                return this.pocetHodinZaTyzdenFieldSpecified;
            }
            set {
                this.pocetHodinZaTyzdenFieldSpecified = value;
            }
        }
        
        public int PosobnostID {
            get {
                return this.posobnostIDField;
            }
            set {
                this.posobnostIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PosobnostIDSpecified {
            get {
                return this.posobnostIDFieldSpecified;
            }
            set {
                this.posobnostIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaSZKod {
            get {
                return this.saSZKodField;
            }
            set {
                this.saSZKodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SkolskyRok {
            get {
                return this.skolskyRokField;
            }
            set {
                this.skolskyRokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SposobVyuzivaniaIKT {
            get {
                return this.sposobVyuzivaniaIKTField;
            }
            set {
                this.sposobVyuzivaniaIKTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StupenVzdelaniaSKOV {
            get {
                return this.stupenVzdelaniaSKOVField;
            }
            set {
                this.stupenVzdelaniaSKOVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TriedaSPrevladajucimZdravotnymZnevyhodnenim {
            get {
                return this.triedaSPrevladajucimZdravotnymZnevyhodnenimField;
            }
            set {
                this.triedaSPrevladajucimZdravotnymZnevyhodnenimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VyucovaciJazyk {
            get {
                return this.vyucovaciJazykField;
            }
            set {
                this.vyucovaciJazykField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessData_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In[] BusinessDataInRecords {
            get {
                return this.businessDataInRecordsField;
            }
            set {
                this.businessDataInRecordsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class B2B_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In {
        
        private BusinessData_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In businessDataInField;
        
        private TransEnvIn transEnvInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In BusinessDataIn {
            get {
                return this.businessDataInField;
            }
            set {
                this.businessDataInField = value;
            }
        }
        
        public TransEnvIn TransEnvIn {
            get {
                return this.transEnvInField;
            }
            set {
                this.transEnvInField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessDataRecord_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out {
        
        private string descriptionField;
        
        private System.Nullable<int> iDEvidencnychPoctovZamestnancovZaObdobieField;

        private bool iDEvidencnychPoctovZamestnancovZaObdobieFieldSpecified;

        private string popisSpracovaniaField;

        private int processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private int stateField;

        private bool stateFieldSpecified;

        private string stavSpracovaniaField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDEvidencnychPoctovZamestnancovZaObdobie {
            get {
                return this.iDEvidencnychPoctovZamestnancovZaObdobieField;
            }
            set {
                this.iDEvidencnychPoctovZamestnancovZaObdobieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDEvidencnychPoctovZamestnancovZaObdobieSpecified {
            get {
                return this.iDEvidencnychPoctovZamestnancovZaObdobieFieldSpecified;
            }
            set {
                this.iDEvidencnychPoctovZamestnancovZaObdobieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PopisSpracovania {
            get {
                return this.popisSpracovaniaField;
            }
            set {
                this.popisSpracovaniaField = value;
            }
        }
        
        public int ProcessingCode {
            get {
                return this.processingCodeField;
            }
            set {
                this.processingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcessingCodeSpecified {
            get {
                return this.processingCodeFieldSpecified;
            }
            set {
                this.processingCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StavSpracovania {
            get {
                return this.stavSpracovaniaField;
            }
            set {
                this.stavSpracovaniaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessData_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out[] businessDataOutRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out[] BusinessDataOutRecords {
            get {
                return this.businessDataOutRecordsField;
            }
            set {
                this.businessDataOutRecordsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class B2B_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out {
        
        private BusinessData_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out businessDataOutField;
        
        private TransEnvOut transEnvOutField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out BusinessDataOut {
            get {
                return this.businessDataOutField;
            }
            set {
                this.businessDataOutField = value;
            }
        }
        
        public TransEnvOut TransEnvOut {
            get {
                return this.transEnvOutField;
            }
            set {
                this.transEnvOutField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessDataRecord_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In {
        
        private bool agregovaneField;
        
        private bool agregovaneFieldSpecified;

        private string datumAktualizacieField;
        
        private System.Nullable<int> evidovanyPocetZamestnancovKDanemuDnuField;

        private bool evidovanyPocetZamestnancovKDanemuDnuFieldSpecified;

        private System.Nullable<int> evidovanyPrepocitanyPocetZamestnancovKDanemuDnuField;

        private bool evidovanyPrepocitanyPocetZamestnancovKDanemuDnuFieldSpecified;

        private System.Nullable<int> iDEvidencnychPoctovZamestnancovZaObdobieField;

        private bool iDEvidencnychPoctovZamestnancovZaObdobieFieldSpecified;

        private int iDPracovnehoPomeruField;

        private bool iDPracovnehoPomeruFieldSpecified;

        private string kategoriaMzdovychProstriedkovField;

        private int obdobieField;

        private bool obdobieFieldSpecified;

        private string pohlavieField;

        private decimal priemernyEvidencnyPocetZamestnancovField;

        private bool priemernyEvidencnyPocetZamestnancovFieldSpecified;

        private decimal priemernyEvidencnyPrepocitanyPocetZamestnancaField;

        private bool priemernyEvidencnyPrepocitanyPocetZamestnancaFieldSpecified;

        private string recordIdField;
        
        private string saSZField;
        
        private string typMzdovychProstriedkovField;
        
        private string typZamestnancaField;
        
        private string zamestnavatelDICField;
        
        private string zamestnavatelICOField;
        
        private string zamestnavatelInyIdentifikatorField;
        
        private string zdrojFinancovaniaField;
        
        public bool Agregovane {
            get {
                return this.agregovaneField;
            }
            set {
                this.agregovaneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgregovaneSpecified {
            get {
                return this.agregovaneFieldSpecified;
            }
            set {
                this.agregovaneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatumAktualizacie {
            get {
                return this.datumAktualizacieField;
            }
            set {
                this.datumAktualizacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EvidovanyPocetZamestnancovKDanemuDnu {
            get {
                return this.evidovanyPocetZamestnancovKDanemuDnuField;
            }
            set {
                this.evidovanyPocetZamestnancovKDanemuDnuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EvidovanyPocetZamestnancovKDanemuDnuSpecified {
            get {
                return this.evidovanyPocetZamestnancovKDanemuDnuFieldSpecified;
            }
            set {
                this.evidovanyPocetZamestnancovKDanemuDnuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EvidovanyPrepocitanyPocetZamestnancovKDanemuDnu {
            get {
                return this.evidovanyPrepocitanyPocetZamestnancovKDanemuDnuField;
            }
            set {
                this.evidovanyPrepocitanyPocetZamestnancovKDanemuDnuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EvidovanyPrepocitanyPocetZamestnancovKDanemuDnuSpecified {
            get {
                return this.evidovanyPrepocitanyPocetZamestnancovKDanemuDnuFieldSpecified;
            }
            set {
                this.evidovanyPrepocitanyPocetZamestnancovKDanemuDnuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDEvidencnychPoctovZamestnancovZaObdobie {
            get {
                return this.iDEvidencnychPoctovZamestnancovZaObdobieField;
            }
            set {
                this.iDEvidencnychPoctovZamestnancovZaObdobieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDEvidencnychPoctovZamestnancovZaObdobieSpecified {
            get {
                return this.iDEvidencnychPoctovZamestnancovZaObdobieFieldSpecified;
            }
            set {
                this.iDEvidencnychPoctovZamestnancovZaObdobieFieldSpecified = value;
            }
        }
        
        public int IDPracovnehoPomeru {
            get {
                return this.iDPracovnehoPomeruField;
            }
            set {
                this.iDPracovnehoPomeruField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDPracovnehoPomeruSpecified {
            get {
                return this.iDPracovnehoPomeruFieldSpecified;
            }
            set {
                this.iDPracovnehoPomeruFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KategoriaMzdovychProstriedkov {
            get {
                return this.kategoriaMzdovychProstriedkovField;
            }
            set {
                this.kategoriaMzdovychProstriedkovField = value;
            }
        }
        
        public int Obdobie {
            get {
                return this.obdobieField;
            }
            set {
                this.obdobieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObdobieSpecified {
            get {
                return this.obdobieFieldSpecified;
            }
            set {
                this.obdobieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Pohlavie {
            get {
                return this.pohlavieField;
            }
            set {
                this.pohlavieField = value;
            }
        }
        
        public decimal PriemernyEvidencnyPocetZamestnancov {
            get {
                return this.priemernyEvidencnyPocetZamestnancovField;
            }
            set {
                this.priemernyEvidencnyPocetZamestnancovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriemernyEvidencnyPocetZamestnancovSpecified {
            get {
                return this.priemernyEvidencnyPocetZamestnancovFieldSpecified;
            }
            set {
                this.priemernyEvidencnyPocetZamestnancovFieldSpecified = value;
            }
        }
        
        public decimal PriemernyEvidencnyPrepocitanyPocetZamestnanca {
            get {
                return this.priemernyEvidencnyPrepocitanyPocetZamestnancaField;
            }
            set {
                this.priemernyEvidencnyPrepocitanyPocetZamestnancaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriemernyEvidencnyPrepocitanyPocetZamestnancaSpecified {
            get {
                return this.priemernyEvidencnyPrepocitanyPocetZamestnancaFieldSpecified;
            }
            set {
                this.priemernyEvidencnyPrepocitanyPocetZamestnancaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaSZ {
            get {
                return this.saSZField;
            }
            set {
                this.saSZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypMzdovychProstriedkov {
            get {
                return this.typMzdovychProstriedkovField;
            }
            set {
                this.typMzdovychProstriedkovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypZamestnanca {
            get {
                return this.typZamestnancaField;
            }
            set {
                this.typZamestnancaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZamestnavatelDIC {
            get {
                return this.zamestnavatelDICField;
            }
            set {
                this.zamestnavatelDICField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZamestnavatelICO {
            get {
                return this.zamestnavatelICOField;
            }
            set {
                this.zamestnavatelICOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZamestnavatelInyIdentifikator {
            get {
                return this.zamestnavatelInyIdentifikatorField;
            }
            set {
                this.zamestnavatelInyIdentifikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZdrojFinancovania {
            get {
                return this.zdrojFinancovaniaField;
            }
            set {
                this.zdrojFinancovaniaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessData_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In[] BusinessDataInRecords {
            get {
                return this.businessDataInRecordsField;
            }
            set {
                this.businessDataInRecordsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class B2B_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In {
        
        private BusinessData_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In businessDataInField;
        
        private TransEnvIn transEnvInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In BusinessDataIn {
            get {
                return this.businessDataInField;
            }
            set {
                this.businessDataInField = value;
            }
        }
        
        public TransEnvIn TransEnvIn {
            get {
                return this.transEnvInField;
            }
            set {
                this.transEnvInField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessDataRecord_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out {
        
        private string descriptionField;
        
        private string popisSpracovaniaField;

        private int processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private int stateField;

        private bool stateFieldSpecified;

        private string stavSpracovaniaField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PopisSpracovania {
            get {
                return this.popisSpracovaniaField;
            }
            set {
                this.popisSpracovaniaField = value;
            }
        }
        
        public int ProcessingCode {
            get {
                return this.processingCodeField;
            }
            set {
                this.processingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcessingCodeSpecified {
            get {
                return this.processingCodeFieldSpecified;
            }
            set {
                this.processingCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StavSpracovania {
            get {
                return this.stavSpracovaniaField;
            }
            set {
                this.stavSpracovaniaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOLSAREL.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public partial class BusinessData_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out[] businessDataOutRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out[] BusinessDataOutRecords {
            get {
                return this.businessDataOutRecordsField;
            }
            set {
                this.businessDataOutRecordsField = value;
            }
        }
    }
}

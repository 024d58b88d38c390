namespace ris
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class B2B_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out {
        
        private BusinessData_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out businessDataOutField;
        
        private TransEnvOut transEnvOutField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out BusinessDataOut {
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In {
        
        private bool agregovaneField;
        
        private bool agregovaneFieldSpecified;
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> iDMzdovychProstriedkovZamestnancovZaObdobieField;
        
        private bool iDMzdovychProstriedkovZamestnancovZaObdobieFieldSpecified;
        
        private System.Nullable<int> iDPracovnehoPomeruField;
        
        private bool iDPracovnehoPomeruFieldSpecified;
        
        private string kategoriaMzdovychProstriedkovField;
        
        private int obdobieField;
        
        private bool obdobieFieldSpecified;
        
        private System.Nullable<decimal> pocetHodinField;
        
        private bool pocetHodinFieldSpecified;
        
        private string recordIdField;
        
        private string saSZField;
        
        private decimal sumaField;
        
        private bool sumaFieldSpecified;
        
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
        public System.Nullable<int> IDMzdovychProstriedkovZamestnancovZaObdobie {
            get {
                return this.iDMzdovychProstriedkovZamestnancovZaObdobieField;
            }
            set {
                this.iDMzdovychProstriedkovZamestnancovZaObdobieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDMzdovychProstriedkovZamestnancovZaObdobieSpecified {
            get {
                return this.iDMzdovychProstriedkovZamestnancovZaObdobieFieldSpecified;
            }
            set {
                this.iDMzdovychProstriedkovZamestnancovZaObdobieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDPracovnehoPomeru {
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
        public System.Nullable<decimal> PocetHodin {
            get {
                return this.pocetHodinField;
            }
            set {
                this.pocetHodinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PocetHodinSpecified {
            get {
                return this.pocetHodinFieldSpecified;
            }
            set {
                this.pocetHodinFieldSpecified = value;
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
        
        public decimal Suma {
            get {
                return this.sumaField;
            }
            set {
                this.sumaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumaSpecified {
            get {
                return this.sumaFieldSpecified;
            }
            set {
                this.sumaFieldSpecified = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessData_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In[] BusinessDataInRecords {
            get {
                return this.businessDataInRecordsField;
            }
            set {
                this.businessDataInRecordsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class B2B_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In {
        
        private BusinessData_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In businessDataInField;
        
        private TransEnvIn transEnvInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In BusinessDataIn {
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessDataRecord_PriznanyPriplatok_Out {
        
        private string descriptionField;
        
        private System.Nullable<int> iDPriznanehoPriplatkuField;
        
        private bool iDPriznanehoPriplatkuFieldSpecified;
        
        private int processingCodeField;
        
        private bool processingCodeFieldSpecified;
        
        private string recordIdField;
        
        private int stateField;
        
        private bool stateFieldSpecified;
        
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
        public System.Nullable<int> IDPriznanehoPriplatku {
            get {
                return this.iDPriznanehoPriplatkuField;
            }
            set {
                this.iDPriznanehoPriplatkuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDPriznanehoPriplatkuSpecified {
            get {
                return this.iDPriznanehoPriplatkuFieldSpecified;
            }
            set {
                this.iDPriznanehoPriplatkuFieldSpecified = value;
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
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessDataRecord_PoziadavkaNaPreplatenieFinancnychProstriedkov_Out {
        
        private string descriptionField;
        
        private System.Nullable<int> iDPoziadavkyNaPreplatenieFinancnychProstriedkovField;
        
        private bool iDPoziadavkyNaPreplatenieFinancnychProstriedkovFieldSpecified;
        
        private int processingCodeField;
        
        private bool processingCodeFieldSpecified;
        
        private string recordIdField;
        
        private int stateField;
        
        private bool stateFieldSpecified;
        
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
        public System.Nullable<int> IDPoziadavkyNaPreplatenieFinancnychProstriedkov {
            get {
                return this.iDPoziadavkyNaPreplatenieFinancnychProstriedkovField;
            }
            set {
                this.iDPoziadavkyNaPreplatenieFinancnychProstriedkovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDPoziadavkyNaPreplatenieFinancnychProstriedkovSpecified {
            get {
                return this.iDPoziadavkyNaPreplatenieFinancnychProstriedkovFieldSpecified;
            }
            set {
                this.iDPoziadavkyNaPreplatenieFinancnychProstriedkovFieldSpecified = value;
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
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessDataRecord_Odmenovanie_Out {
        
        private string descriptionField;
        
        private System.Nullable<int> iDOdmenovaniaField;
        
        private bool iDOdmenovaniaFieldSpecified;
        
        private int processingCodeField;
        
        private bool processingCodeFieldSpecified;
        
        private string recordIdField;
        
        private int stateField;
        
        private bool stateFieldSpecified;
        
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
        public System.Nullable<int> IDOdmenovania {
            get {
                return this.iDOdmenovaniaField;
            }
            set {
                this.iDOdmenovaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDOdmenovaniaSpecified {
            get {
                return this.iDOdmenovaniaFieldSpecified;
            }
            set {
                this.iDOdmenovaniaFieldSpecified = value;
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
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out {
        
        private string descriptionField;
        
        private string eDU_IDField;
        
        private BusinessDataRecord_Odmenovanie_Out[] odmenovanieField;
        
        private string popisSpracovaniaField;
        
        private BusinessDataRecord_PoziadavkaNaPreplatenieFinancnychProstriedkov_Out[] poziadavkyNaPreplatenieFinancnychProstriedkovField;
        
        private BusinessDataRecord_PriznanyPriplatok_Out[] priznanePriplatkyField;
        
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
        public string EDU_ID {
            get {
                return this.eDU_IDField;
            }
            set {
                this.eDU_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_Odmenovanie_Out[] Odmenovanie {
            get {
                return this.odmenovanieField;
            }
            set {
                this.odmenovanieField = value;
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PoziadavkaNaPreplatenieFinancnychProstriedkov_Out[] PoziadavkyNaPreplatenieFinancnychProstriedkov {
            get {
                return this.poziadavkyNaPreplatenieFinancnychProstriedkovField;
            }
            set {
                this.poziadavkyNaPreplatenieFinancnychProstriedkovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PriznanyPriplatok_Out[] PriznanePriplatky {
            get {
                return this.priznanePriplatkyField;
            }
            set {
                this.priznanePriplatkyField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessData_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out[] businessDataOutRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out[] BusinessDataOutRecords {
            get {
                return this.businessDataOutRecordsField;
            }
            set {
                this.businessDataOutRecordsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class B2B_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out {
        
        private BusinessData_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out businessDataOutField;
        
        private TransEnvOut transEnvOutField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out BusinessDataOut {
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts" +
        "", IsNullable=true)]
    public class BusinessDataRecord_PriznanyPriplatok_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> iDPriznanehoPriplatkuField;
        
        private bool iDPriznanehoPriplatkuFieldSpecified;
        
        private string poznamkaField;
        
        private string recordIdField;
        
        private decimal sumaField;
        
        private bool sumaFieldSpecified;
        
        private string typPriplatkuField;
        
        private System.Nullable<System.DateTime> vyplacaneDoField;
        
        private bool vyplacaneDoFieldSpecified;
        
        private System.DateTime vyplacaneOdField;
        
        private bool vyplacaneOdFieldSpecified;
        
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
        public System.Nullable<int> IDPriznanehoPriplatku {
            get {
                return this.iDPriznanehoPriplatkuField;
            }
            set {
                this.iDPriznanehoPriplatkuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDPriznanehoPriplatkuSpecified {
            get {
                return this.iDPriznanehoPriplatkuFieldSpecified;
            }
            set {
                this.iDPriznanehoPriplatkuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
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
        
        public decimal Suma {
            get {
                return this.sumaField;
            }
            set {
                this.sumaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumaSpecified {
            get {
                return this.sumaFieldSpecified;
            }
            set {
                this.sumaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypPriplatku {
            get {
                return this.typPriplatkuField;
            }
            set {
                this.typPriplatkuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VyplacaneDo {
            get {
                return this.vyplacaneDoField;
            }
            set {
                this.vyplacaneDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VyplacaneDoSpecified {
            get {
                return this.vyplacaneDoFieldSpecified;
            }
            set {
                this.vyplacaneDoFieldSpecified = value;
            }
        }
        
        public System.DateTime VyplacaneOd {
            get {
                return this.vyplacaneOdField;
            }
            set {
                this.vyplacaneOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VyplacaneOdSpecified {
            get {
                return this.vyplacaneOdFieldSpecified;
            }
            set {
                this.vyplacaneOdFieldSpecified = value;
            }
        }
    }
}

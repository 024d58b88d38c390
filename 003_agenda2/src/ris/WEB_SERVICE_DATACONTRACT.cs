using System;

namespace ris {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessDataRecord_PoziadavkaNaPreplatenieFinancnychProstriedkov_In {
        
        private string cisloDokladuField;
        
        private string datumAktualizacieField;
        
        private System.DateTime datumDokladuField;
        
        private bool datumDokladuFieldSpecified;
        
        private System.DateTime datumZadaniaPoziadavkyField;
        
        private bool datumZadaniaPoziadavkyFieldSpecified;
        
        private string druhPreplacanejAktivityField;
        
        private System.Nullable<int> iDPoziadavkyNaPreplatenieFinancnychProstriedkovField;
        
        private bool iDPoziadavkyNaPreplatenieFinancnychProstriedkovFieldSpecified;
        
        private string recordIdField;
        
        private decimal sumaField;
        
        private bool sumaFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CisloDokladu {
            get {
                return this.cisloDokladuField;
            }
            set {
                this.cisloDokladuField = value;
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
        
        public System.DateTime DatumDokladu {
            get {
                return this.datumDokladuField;
            }
            set {
                this.datumDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDokladuSpecified {
            get {
                return this.datumDokladuFieldSpecified;
            }
            set {
                this.datumDokladuFieldSpecified = value;
            }
        }
        
        public System.DateTime DatumZadaniaPoziadavky {
            get {
                return this.datumZadaniaPoziadavkyField;
            }
            set {
                this.datumZadaniaPoziadavkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumZadaniaPoziadavkySpecified {
            get {
                return this.datumZadaniaPoziadavkyFieldSpecified;
            }
            set {
                this.datumZadaniaPoziadavkyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DruhPreplacanejAktivity {
            get {
                return this.druhPreplacanejAktivityField;
            }
            set {
                this.druhPreplacanejAktivityField = value;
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessDataRecord_Odmenovanie_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<System.DateTime> datumDoField;
        
        private bool datumDoFieldSpecified;
        
        private System.DateTime datumOdField;
        
        private bool datumOdFieldSpecified;
        
        private System.Nullable<int> iDOdmenovaniaField;
        
        private bool iDOdmenovaniaFieldSpecified;
        
        private string platovaTriedaField;
        
        private string pracovnaTriedaField;
        
        private string recordIdField;
        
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
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        public System.DateTime DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlatovaTrieda {
            get {
                return this.platovaTriedaField;
            }
            set {
                this.platovaTriedaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PracovnaTrieda {
            get {
                return this.pracovnaTriedaField;
            }
            set {
                this.pracovnaTriedaField = value;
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In {
        
        private string eDU_IDField;
        
        private System.Nullable<int> iDPracovnehoPomeruField;
        
        private bool iDPracovnehoPomeruFieldSpecified;
        
        private BusinessDataRecord_Odmenovanie_In[] odmenovanieField;
        
        private BusinessDataRecord_PoziadavkaNaPreplatenieFinancnychProstriedkov_In[] poziadavkyNaPreplatenieFinancnychProstriedkovField;
        
        private BusinessDataRecord_PriznanyPriplatok_In[] priznanePriplatkyField;
        
        private string recordIdField;
        
        private string zamestnavatelDICField;
        
        private string zamestnavatelICOField;
        
        private string zamestnavatelInyIdentifikatorField;
        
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_Odmenovanie_In[] Odmenovanie {
            get {
                return this.odmenovanieField;
            }
            set {
                this.odmenovanieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PoziadavkaNaPreplatenieFinancnychProstriedkov_In[] PoziadavkyNaPreplatenieFinancnychProstriedkov {
            get {
                return this.poziadavkyNaPreplatenieFinancnychProstriedkovField;
            }
            set {
                this.poziadavkyNaPreplatenieFinancnychProstriedkovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PriznanyPriplatok_In[] PriznanePriplatky {
            get {
                return this.priznanePriplatkyField;
            }
            set {
                this.priznanePriplatkyField = value;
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessData_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In[] BusinessDataInRecords {
            get {
                return this.businessDataInRecordsField;
            }
            set {
                this.businessDataInRecordsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class B2B_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In {
        
        private BusinessData_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In businessDataInField;
        
        private TransEnvIn transEnvInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In BusinessDataIn {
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out {
        
        private string descriptionField;
        
        private System.Nullable<int> iDTyzdennehoPracovnehoCasuField;
        
        private bool iDTyzdennehoPracovnehoCasuFieldSpecified;
        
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
        public System.Nullable<int> IDTyzdennehoPracovnehoCasu {
            get {
                return this.iDTyzdennehoPracovnehoCasuField;
            }
            set {
                this.iDTyzdennehoPracovnehoCasuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDTyzdennehoPracovnehoCasuSpecified {
            get {
                return this.iDTyzdennehoPracovnehoCasuFieldSpecified;
            }
            set {
                this.iDTyzdennehoPracovnehoCasuFieldSpecified = value;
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out[] businessDataOutRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out[] BusinessDataOutRecords {
            get {
                return this.businessDataOutRecordsField;
            }
            set {
                this.businessDataOutRecordsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class B2B_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out {
        
        private BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out businessDataOutField;
        
        private TransEnvOut transEnvOutField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out BusinessDataOut {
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<System.DateTime> datumDoField;
        
        private bool datumDoFieldSpecified;
        
        private System.Nullable<System.DateTime> datumOdField;
        
        private bool datumOdFieldSpecified;
        
        private System.Nullable<int> iDTyzdennehoPracovnehoCasuField;
        
        private bool iDTyzdennehoPracovnehoCasuFieldSpecified;
        
        private string recordIdField;
        
        private string typPrevadzkyField;
        
        private System.Nullable<decimal> tyzdennyPracovnyCasHodnotaField;
        
        private bool tyzdennyPracovnyCasHodnotaFieldSpecified;
        
        private string zamestnavatelDICField;
        
        private string zamestnavatelICOField;
        
        private string zamestnavatelInyIdentifikatorField;
        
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
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDTyzdennehoPracovnehoCasu {
            get {
                return this.iDTyzdennehoPracovnehoCasuField;
            }
            set {
                this.iDTyzdennehoPracovnehoCasuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDTyzdennehoPracovnehoCasuSpecified {
            get {
                return this.iDTyzdennehoPracovnehoCasuFieldSpecified;
            }
            set {
                this.iDTyzdennehoPracovnehoCasuFieldSpecified = value;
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
        public string TypPrevadzky {
            get {
                return this.typPrevadzkyField;
            }
            set {
                this.typPrevadzkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TyzdennyPracovnyCasHodnota {
            get {
                return this.tyzdennyPracovnyCasHodnotaField;
            }
            set {
                this.tyzdennyPracovnyCasHodnotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TyzdennyPracovnyCasHodnotaSpecified {
            get {
                return this.tyzdennyPracovnyCasHodnotaFieldSpecified;
            }
            set {
                this.tyzdennyPracovnyCasHodnotaFieldSpecified = value;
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In[] BusinessDataInRecords {
            get {
                return this.businessDataInRecordsField;
            }
            set {
                this.businessDataInRecordsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class B2B_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In {
        
        private BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In businessDataInField;
        
        private TransEnvIn transEnvInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In BusinessDataIn {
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out {
        
        private string descriptionField;
        
        private string eduIdField;
        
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
        public string EduId {
            get {
                return this.eduIdField;
            }
            set {
                this.eduIdField = value;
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out[] businessDataOutRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out[] BusinessDataOutRecords {
            get {
                return this.businessDataOutRecordsField;
            }
            set {
                this.businessDataOutRecordsField = value;
            }
        }
    }
}

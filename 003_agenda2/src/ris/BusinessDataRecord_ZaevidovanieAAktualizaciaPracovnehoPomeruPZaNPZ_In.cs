namespace ris {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In {
        
        private string datumAktualizacieField;
        
        private string druhPracovnehoPomeruField;
        
        private string eduIdField;
        
        private System.Nullable<int> iDPracovnehoPomeruField;
        
        private bool iDPracovnehoPomeruFieldSpecified;
        
        private string iSCOField;
        
        private string kZAMField;
        
        private BusinessDataRecord_KarierovaPozicia_In[] karierovePozicieField;
        
        private string kategoriaField;
        
        private string oblastPosobnostiField;
        
        private string podkategoriaField;
        
        private BusinessDataRecord_Posobnost_In[] posobnostiField;
        
        private System.Nullable<bool> poverenieCirkviAleboNabozenskejSpolocnostiField;
        
        private bool poverenieCirkviAleboNabozenskejSpolocnostiFieldSpecified;
        
        private string pracovnyUvazokField;
        
        private string recordIdField;
        
        private string typZamestnancaField;
        
        private System.Nullable<decimal> tyzdennyPracovnyCasField;
        
        private bool tyzdennyPracovnyCasFieldSpecified;
        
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
        public string DruhPracovnehoPomeru {
            get {
                return this.druhPracovnehoPomeruField;
            }
            set {
                this.druhPracovnehoPomeruField = value;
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
        public string ISCO {
            get {
                return this.iSCOField;
            }
            set {
                this.iSCOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KZAM {
            get {
                return this.kZAMField;
            }
            set {
                this.kZAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_KarierovaPozicia_In[] KarierovePozicie {
            get {
                return this.karierovePozicieField;
            }
            set {
                this.karierovePozicieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OblastPosobnosti {
            get {
                return this.oblastPosobnostiField;
            }
            set {
                this.oblastPosobnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Podkategoria {
            get {
                return this.podkategoriaField;
            }
            set {
                this.podkategoriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_Posobnost_In[] Posobnosti {
            get {
                return this.posobnostiField;
            }
            set {
                this.posobnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PoverenieCirkviAleboNabozenskejSpolocnosti {
            get {
                return this.poverenieCirkviAleboNabozenskejSpolocnostiField;
            }
            set {
                this.poverenieCirkviAleboNabozenskejSpolocnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoverenieCirkviAleboNabozenskejSpolocnostiSpecified {
            get {
                return this.poverenieCirkviAleboNabozenskejSpolocnostiFieldSpecified;
            }
            set {
                this.poverenieCirkviAleboNabozenskejSpolocnostiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PracovnyUvazok {
            get {
                return this.pracovnyUvazokField;
            }
            set {
                this.pracovnyUvazokField = value;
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
        public string TypZamestnanca {
            get {
                return this.typZamestnancaField;
            }
            set {
                this.typZamestnancaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TyzdennyPracovnyCas {
            get {
                return this.tyzdennyPracovnyCasField;
            }
            set {
                this.tyzdennyPracovnyCasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TyzdennyPracovnyCasSpecified {
            get {
                return this.tyzdennyPracovnyCasFieldSpecified;
            }
            set {
                this.tyzdennyPracovnyCasFieldSpecified = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In[] BusinessDataInRecords {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class B2B_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In {
        
        private BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In businessDataInField;
        
        private TransEnvIn transEnvInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In BusinessDataIn {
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
}

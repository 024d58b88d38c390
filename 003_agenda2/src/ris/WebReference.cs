namespace ris {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out {
        
        private string descriptionField;
        
        private System.Nullable<int> iDPracovnehoPomeruField;

        private bool iDPracovnehoPomeruFieldSpecified;
        
        private BusinessDataRecord_KarierovaPozicia_Out[] karierovePozicieField;
        
        private BusinessDataRecord_Posobnost_Out[] posobnostiField;
        
        private int processingCodeField;

        private bool processingCodeFieldSpecified;
        
        private string recordIdField;
        
        private int stateField;

        private bool stateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDPracovnehoPomeru {
            get {
                return this.iDPracovnehoPomeruField;
            }
            set {
                this.iDPracovnehoPomeruField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDPracovnehoPomeruSpecified {
            get {
                return this.iDPracovnehoPomeruFieldSpecified;
            }
            set {
                this.iDPracovnehoPomeruFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_KarierovaPozicia_Out[] KarierovePozicie {
            get {
                return this.karierovePozicieField;
            }
            set {
                this.karierovePozicieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_Posobnost_Out[] Posobnosti {
            get {
                return this.posobnostiField;
            }
            set {
                this.posobnostiField = value;
            }
        }
        
        /// <remarks/>
        public int ProcessingCode {
            get {
                return this.processingCodeField;
            }
            set {
                this.processingCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcessingCodeSpecified {
            get {
                return this.processingCodeFieldSpecified;
            }
            set {
                this.processingCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        /// <remarks/>
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out[] businessDataOutRecordsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out[] BusinessDataOutRecords {
            get {
                return this.businessDataOutRecordsField;
            }
            set {
                this.businessDataOutRecordsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class B2B_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out {
        
        private BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out businessDataOutField;
        
        private TransEnvOut transEnvOutField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out BusinessDataOut {
            get {
                return this.businessDataOutField;
            }
            set {
                this.businessDataOutField = value;
            }
        }
        
        /// <remarks/>
        public TransEnvOut TransEnvOut {
            get {
                return this.transEnvOutField;
            }
            set {
                this.transEnvOutField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessDataRecord_KontaktWWW_In {
        
        private string adresaField;
        
        private System.Nullable<int> iDKonaktZamestnancaField;

        private bool iDKonaktZamestnancaFieldSpecified;
        
        private System.Nullable<int> iDWwwField;

        private bool iDWwwFieldSpecified;
        
        private string recordIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Adresa {
            get {
                return this.adresaField;
            }
            set {
                this.adresaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDKonaktZamestnanca {
            get {
                return this.iDKonaktZamestnancaField;
            }
            set {
                this.iDKonaktZamestnancaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDKonaktZamestnancaSpecified {
            get {
                return this.iDKonaktZamestnancaFieldSpecified;
            }
            set {
                this.iDKonaktZamestnancaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDWww {
            get {
                return this.iDWwwField;
            }
            set {
                this.iDWwwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDWwwSpecified {
            get {
                return this.iDWwwFieldSpecified;
            }
            set {
                this.iDWwwFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessDataRecord_KontaktTelefonFax_In {
        
        private string cisloField;
        
        private System.Nullable<int> iDKonaktZamestnancaField;

        private bool iDKonaktZamestnancaFieldSpecified;
        
        private System.Nullable<int> iDTelefonFaxField;

        private bool iDTelefonFaxFieldSpecified;
        
        private string nazovField;
        
        private string recordIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Cislo {
            get {
                return this.cisloField;
            }
            set {
                this.cisloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDKonaktZamestnanca {
            get {
                return this.iDKonaktZamestnancaField;
            }
            set {
                this.iDKonaktZamestnancaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDKonaktZamestnancaSpecified {
            get {
                return this.iDKonaktZamestnancaFieldSpecified;
            }
            set {
                this.iDKonaktZamestnancaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDTelefonFax {
            get {
                return this.iDTelefonFaxField;
            }
            set {
                this.iDTelefonFaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDTelefonFaxSpecified {
            get {
                return this.iDTelefonFaxFieldSpecified;
            }
            set {
                this.iDTelefonFaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessDataRecord_KontaktEmail_In {
        
        private string adresaField;
        
        private System.Nullable<int> iDEmailField;

        private bool iDEmailFieldSpecified;
        
        private System.Nullable<int> iDKonaktZamestnancaField;

        private bool iDKonaktZamestnancaFieldSpecified;
        
        private string recordIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Adresa {
            get {
                return this.adresaField;
            }
            set {
                this.adresaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDEmail {
            get {
                return this.iDEmailField;
            }
            set {
                this.iDEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDEmailSpecified {
            get {
                return this.iDEmailFieldSpecified;
            }
            set {
                this.iDEmailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDKonaktZamestnanca {
            get {
                return this.iDKonaktZamestnancaField;
            }
            set {
                this.iDKonaktZamestnancaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDKonaktZamestnancaSpecified {
            get {
                return this.iDKonaktZamestnancaFieldSpecified;
            }
            set {
                this.iDKonaktZamestnancaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessDataRecord_KontaktZamestnanca_In {
        
        private BusinessDataRecord_KontaktEmail_In[] emailyField;
        
        private BusinessDataRecord_KontaktTelefonFax_In[] telefonyAFaxyField;
        
        private BusinessDataRecord_KontaktWWW_In[] wwwStrankyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_KontaktEmail_In[] Emaily {
            get {
                return this.emailyField;
            }
            set {
                this.emailyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_KontaktTelefonFax_In[] TelefonyAFaxy {
            get {
                return this.telefonyAFaxyField;
            }
            set {
                this.telefonyAFaxyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_KontaktWWW_In[] WwwStranky {
            get {
                return this.wwwStrankyField;
            }
            set {
                this.wwwStrankyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessDataRecord_PriradenieZamestnancaNaPracovisko_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<System.DateTime> datumDoField;

        private bool datumDoFieldSpecified;
        
        private System.Nullable<System.DateTime> datumOdField;

        private bool datumOdFieldSpecified;
        
        private string iCOField;
        
        private System.Nullable<int> iDPriradeniaZamestnancaNaPracoviskoField;

        private bool iDPriradeniaZamestnancaNaPracoviskoFieldSpecified;
        
        private BusinessDataRecord_KontaktZamestnanca_In kontaktyNaZamestnancaField;
        
        private string nazovField;
        
        private string recordIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatumAktualizacie {
            get {
                return this.datumAktualizacieField;
            }
            set {
                this.datumAktualizacieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ICO {
            get {
                return this.iCOField;
            }
            set {
                this.iCOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDPriradeniaZamestnancaNaPracovisko {
            get {
                return this.iDPriradeniaZamestnancaNaPracoviskoField;
            }
            set {
                this.iDPriradeniaZamestnancaNaPracoviskoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDPriradeniaZamestnancaNaPracoviskoSpecified {
            get {
                return this.iDPriradeniaZamestnancaNaPracoviskoFieldSpecified;
            }
            set {
                this.iDPriradeniaZamestnancaNaPracoviskoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessDataRecord_KontaktZamestnanca_In KontaktyNaZamestnanca {
            get {
                return this.kontaktyNaZamestnancaField;
            }
            set {
                this.kontaktyNaZamestnancaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.Data" +
        "Contracts", IsNullable=true)]
    public partial class BusinessDataRecord_Posobnost_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<System.DateTime> datumDoField;

        private bool datumDoFieldSpecified;
        
        private System.Nullable<System.DateTime> datumOdField;

        private bool datumOdFieldSpecified;
        
        private string iCOField;
        
        private System.Nullable<int> iDPosobnostiField;

        private bool iDPosobnostiFieldSpecified;
        
        private System.Nullable<int> mieraPosobnostiField;

        private bool mieraPosobnostiFieldSpecified;
        
        private string nazovField;
        
        private BusinessDataRecord_PriradenieZamestnancaNaPracovisko_In[] priradeniaNaPracoviskoField;
        
        private string recordIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatumAktualizacie {
            get {
                return this.datumAktualizacieField;
            }
            set {
                this.datumAktualizacieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ICO {
            get {
                return this.iCOField;
            }
            set {
                this.iCOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDPosobnosti {
            get {
                return this.iDPosobnostiField;
            }
            set {
                this.iDPosobnostiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDPosobnostiSpecified {
            get {
                return this.iDPosobnostiFieldSpecified;
            }
            set {
                this.iDPosobnostiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MieraPosobnosti {
            get {
                return this.mieraPosobnostiField;
            }
            set {
                this.mieraPosobnostiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MieraPosobnostiSpecified {
            get {
                return this.mieraPosobnostiFieldSpecified;
            }
            set {
                this.mieraPosobnostiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PriradenieZamestnancaNaPracovisko_In[] PriradeniaNaPracovisko {
            get {
                return this.priradeniaNaPracoviskoField;
            }
            set {
                this.priradeniaNaPracoviskoField = value;
            }
        }
        
        /// <remarks/>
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
}

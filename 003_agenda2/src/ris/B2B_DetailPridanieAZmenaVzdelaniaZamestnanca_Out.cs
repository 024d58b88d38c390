namespace ris {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class B2B_DetailPridanieAZmenaVzdelaniaZamestnanca_Out {
        
        private BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_Out businessDataOutField;
        
        private TransEnvOut transEnvOutField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_Out BusinessDataOut {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_Out {
        
        private BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_Out[] businessDataOutRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_Out[] BusinessDataOutRecords {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_Out {
        
        private string descriptionField;
        
        private System.Nullable<int> iDVzdelaniaZamestnancaField;
        
        private bool iDVzdelaniaZamestnancaFieldSpecified;
        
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
        public System.Nullable<int> IDVzdelaniaZamestnanca {
            get {
                return this.iDVzdelaniaZamestnancaField;
            }
            set {
                this.iDVzdelaniaZamestnancaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDVzdelaniaZamestnancaSpecified {
            get {
                return this.iDVzdelaniaZamestnancaFieldSpecified;
            }
            set {
                this.iDVzdelaniaZamestnancaFieldSpecified = value;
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
}

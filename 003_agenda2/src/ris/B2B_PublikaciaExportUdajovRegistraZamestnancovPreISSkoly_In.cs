namespace ris {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In {
        
        private BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In businessDataInField;
        
        private TransEnvIn transEnvInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In BusinessDataIn {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In {
        
        private BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In[] BusinessDataInRecords {
            get {
                return this.businessDataInRecordsField;
            }
            set {
                this.businessDataInRecordsField = value;
            }
        }
    }
}

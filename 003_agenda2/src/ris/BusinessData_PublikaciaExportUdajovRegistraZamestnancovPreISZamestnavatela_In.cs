namespace ris {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataCon" +
        "tracts", IsNullable=true)]
    public class BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_In {
        
        private BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_In[] businessDataInRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_In[] BusinessDataInRecords {
            get {
                return this.businessDataInRecordsField;
            }
            set {
                this.businessDataInRecordsField = value;
            }
        }
    }
}

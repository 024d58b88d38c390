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
    public class BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_Out {
        
        private string descriptionField;
        
        private int processingCodeField;
        
        private bool processingCodeFieldSpecified;
        
        private string recordIdField;
        
        private int stateField;
        
        private bool stateFieldSpecified;
        
        private string zamestnavatelDICField;
        
        private string zamestnavatelICOField;
        
        private string zamestnavatelInyIdentifikatorField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
}

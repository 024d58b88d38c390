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
    public class BusinessDataRecord_TrenerskeSposobilosti_Out {
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> druhSportuIDField;
        
        private bool druhSportuIDFieldSpecified;
        
        private string druhSportuNazovField;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<int> kvalifikacnyStupenTreneraIDField;
        
        private bool kvalifikacnyStupenTreneraIDFieldSpecified;
        
        private string kvalifikacnyStupenTreneraNazovField;
        
        private System.Nullable<int> vzdelanieIDField;
        
        private bool vzdelanieIDFieldSpecified;
        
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
        public System.Nullable<int> DruhSportuID {
            get {
                return this.druhSportuIDField;
            }
            set {
                this.druhSportuIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DruhSportuIDSpecified {
            get {
                return this.druhSportuIDFieldSpecified;
            }
            set {
                this.druhSportuIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DruhSportuNazov {
            get {
                return this.druhSportuNazovField;
            }
            set {
                this.druhSportuNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> KvalifikacnyStupenTreneraID {
            get {
                return this.kvalifikacnyStupenTreneraIDField;
            }
            set {
                this.kvalifikacnyStupenTreneraIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KvalifikacnyStupenTreneraIDSpecified {
            get {
                return this.kvalifikacnyStupenTreneraIDFieldSpecified;
            }
            set {
                this.kvalifikacnyStupenTreneraIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KvalifikacnyStupenTreneraNazov {
            get {
                return this.kvalifikacnyStupenTreneraNazovField;
            }
            set {
                this.kvalifikacnyStupenTreneraNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> VzdelanieID {
            get {
                return this.vzdelanieIDField;
            }
            set {
                this.vzdelanieIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VzdelanieIDSpecified {
            get {
                return this.vzdelanieIDFieldSpecified;
            }
            set {
                this.vzdelanieIDFieldSpecified = value;
            }
        }
    }
}

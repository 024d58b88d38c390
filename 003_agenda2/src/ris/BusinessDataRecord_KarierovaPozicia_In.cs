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
    public class BusinessDataRecord_KarierovaPozicia_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<System.DateTime> datumDoField;
        
        private bool datumDoFieldSpecified;
        
        private System.Nullable<System.DateTime> datumOdField;
        
        private bool datumOdFieldSpecified;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<int> karierovaPoziciaIdField;
        
        private bool karierovaPoziciaIdFieldSpecified;
        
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
        public System.Nullable<int> KarierovaPoziciaId {
            get {
                return this.karierovaPoziciaIdField;
            }
            set {
                this.karierovaPoziciaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KarierovaPoziciaIdSpecified {
            get {
                return this.karierovaPoziciaIdFieldSpecified;
            }
            set {
                this.karierovaPoziciaIdFieldSpecified = value;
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
}

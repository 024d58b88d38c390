namespace ris {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_ZiskanaKvalifikaciaPreOdbory_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> iDZiskanejKvalifikaciePreOdboryField;
        
        private bool iDZiskanejKvalifikaciePreOdboryFieldSpecified;
        
        private string recordIdField;
        
        private string saUOKodSKOVField;
        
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
        public System.Nullable<int> IDZiskanejKvalifikaciePreOdbory {
            get {
                return this.iDZiskanejKvalifikaciePreOdboryField;
            }
            set {
                this.iDZiskanejKvalifikaciePreOdboryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDZiskanejKvalifikaciePreOdborySpecified {
            get {
                return this.iDZiskanejKvalifikaciePreOdboryFieldSpecified;
            }
            set {
                this.iDZiskanejKvalifikaciePreOdboryFieldSpecified = value;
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
        public string SaUOKodSKOV {
            get {
                return this.saUOKodSKOVField;
            }
            set {
                this.saUOKodSKOVField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_ZiskanaKvalifikovanostPreVyucovaniePredmetu_In {
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> iDZiskanejKvalifikovanostiPreVyucovaniePredmetuField;
        
        private bool iDZiskanejKvalifikovanostiPreVyucovaniePredmetuFieldSpecified;
        
        private string klasifikaciaPredmetuField;
        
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
        public System.Nullable<int> IDZiskanejKvalifikovanostiPreVyucovaniePredmetu {
            get {
                return this.iDZiskanejKvalifikovanostiPreVyucovaniePredmetuField;
            }
            set {
                this.iDZiskanejKvalifikovanostiPreVyucovaniePredmetuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDZiskanejKvalifikovanostiPreVyucovaniePredmetuSpecified {
            get {
                return this.iDZiskanejKvalifikovanostiPreVyucovaniePredmetuFieldSpecified;
            }
            set {
                this.iDZiskanejKvalifikovanostiPreVyucovaniePredmetuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KlasifikaciaPredmetu {
            get {
                return this.klasifikaciaPredmetuField;
            }
            set {
                this.klasifikaciaPredmetuField = value;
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

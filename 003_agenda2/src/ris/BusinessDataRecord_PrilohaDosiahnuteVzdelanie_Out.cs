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
    public class BusinessDataRecord_PrilohaDosiahnuteVzdelanie_Out {
        
        private string contentTypeField;
        
        private string datumAktualizacieField;
        
        private System.DateTime datumDoruceniaField;
        
        private bool datumDoruceniaFieldSpecified;
        
        private System.Nullable<System.DateTime> datumUcinnostiField;
        
        private bool datumUcinnostiFieldSpecified;
        
        private string dokumentURIField;
        
        private System.Nullable<int> dosiahnuteVzdelanie_IDField;
        
        private bool dosiahnuteVzdelanie_IDFieldSpecified;
        
        private string filenameField;
        
        private int identifikacneCisloField;
        
        private bool identifikacneCisloFieldSpecified;
        
        private System.Nullable<int> internyIdentifikatorField;
        
        private bool internyIdentifikatorFieldSpecified;
        
        private string nazovPrilohyField;
        
        private string odosielatelField;
        
        private string poznamkaField;
        
        private System.Nullable<int> typPrilohy_IDField;
        
        private bool typPrilohy_IDFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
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
        
        public System.DateTime DatumDorucenia {
            get {
                return this.datumDoruceniaField;
            }
            set {
                this.datumDoruceniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoruceniaSpecified {
            get {
                return this.datumDoruceniaFieldSpecified;
            }
            set {
                this.datumDoruceniaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumUcinnosti {
            get {
                return this.datumUcinnostiField;
            }
            set {
                this.datumUcinnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumUcinnostiSpecified {
            get {
                return this.datumUcinnostiFieldSpecified;
            }
            set {
                this.datumUcinnostiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DokumentURI {
            get {
                return this.dokumentURIField;
            }
            set {
                this.dokumentURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DosiahnuteVzdelanie_ID {
            get {
                return this.dosiahnuteVzdelanie_IDField;
            }
            set {
                this.dosiahnuteVzdelanie_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DosiahnuteVzdelanie_IDSpecified {
            get {
                return this.dosiahnuteVzdelanie_IDFieldSpecified;
            }
            set {
                this.dosiahnuteVzdelanie_IDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        public int IdentifikacneCislo {
            get {
                return this.identifikacneCisloField;
            }
            set {
                this.identifikacneCisloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentifikacneCisloSpecified {
            get {
                return this.identifikacneCisloFieldSpecified;
            }
            set {
                this.identifikacneCisloFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> InternyIdentifikator {
            get {
                return this.internyIdentifikatorField;
            }
            set {
                this.internyIdentifikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternyIdentifikatorSpecified {
            get {
                return this.internyIdentifikatorFieldSpecified;
            }
            set {
                this.internyIdentifikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NazovPrilohy {
            get {
                return this.nazovPrilohyField;
            }
            set {
                this.nazovPrilohyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Odosielatel {
            get {
                return this.odosielatelField;
            }
            set {
                this.odosielatelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TypPrilohy_ID {
            get {
                return this.typPrilohy_IDField;
            }
            set {
                this.typPrilohy_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypPrilohy_IDSpecified {
            get {
                return this.typPrilohy_IDFieldSpecified;
            }
            set {
                this.typPrilohy_IDFieldSpecified = value;
            }
        }
    }
}

namespace ris {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bSasz {
        
        private string uvKodField;
        
        private string svIcoField;
        
        private string uvNazovField;
        
        private System.DateTime dtDatumVznikuField;
        
        private string svDruhSaszKodField;
        
        private bool lvDruhSaszJeSkolaField;
        
        private string svTypSaszKodField;
        
        private string uvAdresaUlicaField;
        
        private string nlAdresaSupisneCisloField;
        
        private string nlAdresaEvidencneCisloField;
        
        private string uvAdresaObecField;
        
        private string svAdresaPscField;
        
        private string uvAdresaKrajField;
        
        private string svTelefonCisloField;
        
        private string svMobilCisloField;
        
        private string svFaxCisloField;
        
        private string uvEmailAdresaField;
        
        private string uvWwwAdresaField;
        
        private TB2bZriadovatel tB2bZriadovatelField;
        
        private TB2bNadradenySubjekt tB2bNadradenySubjektField;
        
        private TB2bPovolenyStudijnyAUcebnyOdborList tB2bPovolenyStudijnyAUcebnyOdborListField;
        
        public string UvKod {
            get {
                return this.uvKodField;
            }
            set {
                this.uvKodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvIco {
            get {
                return this.svIcoField;
            }
            set {
                this.svIcoField = value;
            }
        }
        
        public string UvNazov {
            get {
                return this.uvNazovField;
            }
            set {
                this.uvNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtDatumVzniku {
            get {
                return this.dtDatumVznikuField;
            }
            set {
                this.dtDatumVznikuField = value;
            }
        }
        
        public string SvDruhSaszKod {
            get {
                return this.svDruhSaszKodField;
            }
            set {
                this.svDruhSaszKodField = value;
            }
        }
        
        public bool LvDruhSaszJeSkola {
            get {
                return this.lvDruhSaszJeSkolaField;
            }
            set {
                this.lvDruhSaszJeSkolaField = value;
            }
        }
        
        public string SvTypSaszKod {
            get {
                return this.svTypSaszKodField;
            }
            set {
                this.svTypSaszKodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvAdresaUlica {
            get {
                return this.uvAdresaUlicaField;
            }
            set {
                this.uvAdresaUlicaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string NlAdresaSupisneCislo {
            get {
                return this.nlAdresaSupisneCisloField;
            }
            set {
                this.nlAdresaSupisneCisloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string NlAdresaEvidencneCislo {
            get {
                return this.nlAdresaEvidencneCisloField;
            }
            set {
                this.nlAdresaEvidencneCisloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvAdresaObec {
            get {
                return this.uvAdresaObecField;
            }
            set {
                this.uvAdresaObecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvAdresaPsc {
            get {
                return this.svAdresaPscField;
            }
            set {
                this.svAdresaPscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvAdresaKraj {
            get {
                return this.uvAdresaKrajField;
            }
            set {
                this.uvAdresaKrajField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvTelefonCislo {
            get {
                return this.svTelefonCisloField;
            }
            set {
                this.svTelefonCisloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvMobilCislo {
            get {
                return this.svMobilCisloField;
            }
            set {
                this.svMobilCisloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvFaxCislo {
            get {
                return this.svFaxCisloField;
            }
            set {
                this.svFaxCisloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvEmailAdresa {
            get {
                return this.uvEmailAdresaField;
            }
            set {
                this.uvEmailAdresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvWwwAdresa {
            get {
                return this.uvWwwAdresaField;
            }
            set {
                this.uvWwwAdresaField = value;
            }
        }
        
        public TB2bZriadovatel TB2bZriadovatel {
            get {
                return this.tB2bZriadovatelField;
            }
            set {
                this.tB2bZriadovatelField = value;
            }
        }
        
        public TB2bNadradenySubjekt TB2bNadradenySubjekt {
            get {
                return this.tB2bNadradenySubjektField;
            }
            set {
                this.tB2bNadradenySubjektField = value;
            }
        }
        
        public TB2bPovolenyStudijnyAUcebnyOdborList TB2bPovolenyStudijnyAUcebnyOdborList {
            get {
                return this.tB2bPovolenyStudijnyAUcebnyOdborListField;
            }
            set {
                this.tB2bPovolenyStudijnyAUcebnyOdborListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bSaszList {
        
        private TB2bSasz[] tB2bSaszField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bSasz")]
        public TB2bSasz[] TB2bSasz {
            get {
                return this.tB2bSaszField;
            }
            set {
                this.tB2bSaszField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bStandardOut {
        
        private string recordIdField;
        
        private string stateField;
        
        private string processingCodeField;
        
        private string descriptionField;
        
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string ProcessingCode {
            get {
                return this.processingCodeField;
            }
            set {
                this.processingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd", IsNullable=false)]
    public class TransEnv1 {
        
        private string resultField;
        
        private TB2bStandardOut tB2bStandardOutField;
        
        private TB2bSaszList tB2bSaszListField;
        
        private string clientCallIdField;
        
        private string serverCallIdField;
        
        private System.DateTime serverTransactionDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public TB2bStandardOut TB2bStandardOut {
            get {
                return this.tB2bStandardOutField;
            }
            set {
                this.tB2bStandardOutField = value;
            }
        }
        
        public TB2bSaszList TB2bSaszList {
            get {
                return this.tB2bSaszListField;
            }
            set {
                this.tB2bSaszListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClientCallId {
            get {
                return this.clientCallIdField;
            }
            set {
                this.clientCallIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServerCallId {
            get {
                return this.serverCallIdField;
            }
            set {
                this.serverCallIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ServerTransactionDate {
            get {
                return this.serverTransactionDateField;
            }
            set {
                this.serverTransactionDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/REGSASZB2BSvc/IREGSASZB2BSvc")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/REGSASZB2BSvc/IREGSASZB2BSvc", IsNullable=false)]
    public class B2BPublikovanieSieteSaszResponse {
        
        private TransEnv1 transEnvField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
        public TransEnv1 TransEnv {
            get {
                return this.transEnvField;
            }
            set {
                this.transEnvField = value;
            }
        }
    }
}

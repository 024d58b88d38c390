namespace INTRFO.B2BVyhladanieOsobyVRis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_out.xsd")]
    public class TB2bVyhladanieOsobyVRisOut {
        private string uvMenoField;
        private string uvPriezviskoField;
        private string uvRodneCisloField;
        private System.DateTime dtDatumNarodeniaField;
        private string uvRodnePriezviskoField;
        private string uvEduidField;
        private string uvRegobIdField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvMeno {
            get {
                return this.uvMenoField;
            }
            set {
                this.uvMenoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvPriezvisko {
            get {
                return this.uvPriezviskoField;
            }
            set {
                this.uvPriezviskoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvRodneCislo {
            get {
                return this.uvRodneCisloField;
            }
            set {
                this.uvRodneCisloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtDatumNarodenia {
            get {
                return this.dtDatumNarodeniaField;
            }
            set {
                this.dtDatumNarodeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvRodnePriezvisko {
            get {
                return this.uvRodnePriezviskoField;
            }
            set {
                this.uvRodnePriezviskoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvEduid {
            get {
                return this.uvEduidField;
            }
            set {
                this.uvEduidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvRegobId {
            get {
                return this.uvRegobIdField;
            }
            set {
                this.uvRegobIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_out.xsd")]
    public class TB2bVyhladanieOsobyVRisOutList {
        private TB2bVyhladanieOsobyVRisOut[] tB2bVyhladanieOsobyVRisOutField;
        [System.Xml.Serialization.XmlElementAttribute("TB2bVyhladanieOsobyVRisOut")]
        public TB2bVyhladanieOsobyVRisOut[] TB2bVyhladanieOsobyVRisOut {
            get {
                return this.tB2bVyhladanieOsobyVRisOutField;
            }
            set {
                this.tB2bVyhladanieOsobyVRisOutField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_out.xsd")]
    public class TB2bStandardOut {
        private string recordIdField;
        private string stateField;
        private string processingCodeField;
        private string descriptionField;
        private TB2bVyhladanieOsobyVRisOutList tB2bVyhladanieOsobyVRisOutListField;
        private TB2bTicket tB2bTicketField;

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
        
        public TB2bVyhladanieOsobyVRisOutList TB2bVyhladanieOsobyVRisOutList {
            get {
                return this.tB2bVyhladanieOsobyVRisOutListField;
            }
            set {
                this.tB2bVyhladanieOsobyVRisOutListField = value;
            }
        }
        
        public TB2bTicket TB2bTicket {
            get {
                return this.tB2bTicketField;
            }
            set {
                this.tB2bTicketField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_out.xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_out.xsd")]
    public class TransEnv1 {
        private string resultField;
        private TB2bStandardOut tB2bStandardOutField;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc", IsNullable=false)]
    public class B2BVyhladanieOsobyVRisResponse {
        private TransEnv1 transEnvField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_out.xsd")]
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

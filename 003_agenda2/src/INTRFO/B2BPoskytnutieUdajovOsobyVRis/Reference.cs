namespace INTRFO.B2BPoskytnutieUdajovOsobyVRis {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class B2BPoskytnutieUdajovOsobyVRis {
        
        private TransEnv transEnvField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BPoskytnutieUdajovOsobyVRis_in.xsd")]
        public TransEnv TransEnv {
            get {
                return this.transEnvField;
            }
            set {
                this.transEnvField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BPoskytnutieUdajovOsobyVRis_in.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BPoskytnutieUdajovOsobyVRis_in.xsd", IsNullable=false)]
    public class TransEnv {
        
        private TB2bPoskytnutieUdajovOsobyVRisIn tB2bPoskytnutieUdajovOsobyVRisInField;
        
        private string clientCallIdField;
        
        private System.DateTime clientTransactionDateField;
        
        /// <remarks/>
        public TB2bPoskytnutieUdajovOsobyVRisIn TB2bPoskytnutieUdajovOsobyVRisIn {
            get {
                return this.tB2bPoskytnutieUdajovOsobyVRisInField;
            }
            set {
                this.tB2bPoskytnutieUdajovOsobyVRisInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClientCallId {
            get {
                return this.clientCallIdField;
            }
            set {
                this.clientCallIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ClientTransactionDate {
            get {
                return this.clientTransactionDateField;
            }
            set {
                this.clientTransactionDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BPoskytnutieUdajovOsobyVRis_in.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TB2bPoskytnutieUdajovOsobyVRisIn {
        
        private string recordIdField;
        
        private string uvEduidField;
        
        private string uvRegobIdField;
        
        private string nlTicketIdField;
        
        /// <remarks/>
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        /// <remarks/>
        public string UvEduid {
            get {
                return this.uvEduidField;
            }
            set {
                this.uvEduidField = value;
            }
        }
        
        /// <remarks/>
        public string UvRegobId {
            get {
                return this.uvRegobIdField;
            }
            set {
                this.uvRegobIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NlTicketId {
            get {
                return this.nlTicketIdField;
            }
            set {
                this.nlTicketIdField = value;
            }
        }
    }
}

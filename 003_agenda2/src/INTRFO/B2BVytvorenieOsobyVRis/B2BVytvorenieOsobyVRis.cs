namespace INTRFO.B2BVytvorenieOsobyVRis {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc", IsNullable=false)]
    public class B2BVytvorenieOsobyVRis {
        
        private TransEnv transEnvField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
        public TransEnv TransEnv {
            get {
                return this.transEnvField;
            }
            set {
                this.transEnvField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd", IsNullable=false)]
    public class TransEnv {
        
        private TB2bVytvorenieOsobyVRisIn tB2bVytvorenieOsobyVRisInField;
        
        private string clientCallIdField;
        
        private System.DateTime clientTransactionDateField;
        
        public TB2bVytvorenieOsobyVRisIn TB2bVytvorenieOsobyVRisIn {
            get {
                return this.tB2bVytvorenieOsobyVRisInField;
            }
            set {
                this.tB2bVytvorenieOsobyVRisInField = value;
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
        public System.DateTime ClientTransactionDate {
            get {
                return this.clientTransactionDateField;
            }
            set {
                this.clientTransactionDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bVytvorenieOsobyVRisIn {
        
        private string recordIdField;
        
        private string nlTicketIdField;
        
        private TB2bIdentifikacneUdajeIn tB2bIdentifikacneUdajeInField;
        
        private TB2bDokladyIn tB2bDokladyInField;
        
        private TB2bLokacneUdaje1InList tB2bLokacneUdaje1InListField;
        
        private TB2bLokacneUdaje2InList tB2bLokacneUdaje2InListField;
        
        private TB2bLokacneUdaje3InList tB2bLokacneUdaje3InListField;
        
        private TB2bVztahoveUdajeInList tB2bVztahoveUdajeInListField;
        
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NlTicketId {
            get {
                return this.nlTicketIdField;
            }
            set {
                this.nlTicketIdField = value;
            }
        }
        
        public TB2bIdentifikacneUdajeIn TB2bIdentifikacneUdajeIn {
            get {
                return this.tB2bIdentifikacneUdajeInField;
            }
            set {
                this.tB2bIdentifikacneUdajeInField = value;
            }
        }
        
        public TB2bDokladyIn TB2bDokladyIn {
            get {
                return this.tB2bDokladyInField;
            }
            set {
                this.tB2bDokladyInField = value;
            }
        }
        
        public TB2bLokacneUdaje1InList TB2bLokacneUdaje1InList {
            get {
                return this.tB2bLokacneUdaje1InListField;
            }
            set {
                this.tB2bLokacneUdaje1InListField = value;
            }
        }
        
        public TB2bLokacneUdaje2InList TB2bLokacneUdaje2InList {
            get {
                return this.tB2bLokacneUdaje2InListField;
            }
            set {
                this.tB2bLokacneUdaje2InListField = value;
            }
        }
        
        public TB2bLokacneUdaje3InList TB2bLokacneUdaje3InList {
            get {
                return this.tB2bLokacneUdaje3InListField;
            }
            set {
                this.tB2bLokacneUdaje3InListField = value;
            }
        }
        
        public TB2bVztahoveUdajeInList TB2bVztahoveUdajeInList {
            get {
                return this.tB2bVztahoveUdajeInListField;
            }
            set {
                this.tB2bVztahoveUdajeInListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bIdentifikacneUdajeIn {
        
        private TB2bMenoInList tB2bMenoInListField;
        
        private TB2bPriezviskoInList tB2bPriezviskoInListField;
        
        private TB2bRodnePriezviskoInList tB2bRodnePriezviskoInListField;
        
        private TB2bStatnaPrislusnostInList tB2bStatnaPrislusnostInListField;
        
        private TB2bTitulPredMenomInList tB2bTitulPredMenomInListField;
        
        private TB2bTitulZaMenomInList tB2bTitulZaMenomInListField;
        
        private string uvRodneCisloField;
        
        private System.DateTime dtDatumNarodeniaField;
        
        private string uvMiestoNarodeniaField;
        
        private string svStatNarodeniaField;
        
        private System.Nullable<System.DateTime> dtDatumUmrtiaField;

        private bool dtDatumUmrtiaFieldSpecified;
        
        private string uvMiestoUmrtiaField;
        
        private string svStatUmrtiaField;
        
        private string svNarodnostField;
        
        private string svPohlavieField;
        
        private string svRodinnyStavField;
        
        private string svStupenZverejneniaField;
        
        public TB2bMenoInList TB2bMenoInList {
            get {
                return this.tB2bMenoInListField;
            }
            set {
                this.tB2bMenoInListField = value;
            }
        }
        
        public TB2bPriezviskoInList TB2bPriezviskoInList {
            get {
                return this.tB2bPriezviskoInListField;
            }
            set {
                this.tB2bPriezviskoInListField = value;
            }
        }
        
        public TB2bRodnePriezviskoInList TB2bRodnePriezviskoInList {
            get {
                return this.tB2bRodnePriezviskoInListField;
            }
            set {
                this.tB2bRodnePriezviskoInListField = value;
            }
        }
        
        public TB2bStatnaPrislusnostInList TB2bStatnaPrislusnostInList {
            get {
                return this.tB2bStatnaPrislusnostInListField;
            }
            set {
                this.tB2bStatnaPrislusnostInListField = value;
            }
        }
        
        public TB2bTitulPredMenomInList TB2bTitulPredMenomInList {
            get {
                return this.tB2bTitulPredMenomInListField;
            }
            set {
                this.tB2bTitulPredMenomInListField = value;
            }
        }
        
        public TB2bTitulZaMenomInList TB2bTitulZaMenomInList {
            get {
                return this.tB2bTitulZaMenomInListField;
            }
            set {
                this.tB2bTitulZaMenomInListField = value;
            }
        }
        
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
        public string UvMiestoNarodenia {
            get {
                return this.uvMiestoNarodeniaField;
            }
            set {
                this.uvMiestoNarodeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvStatNarodenia {
            get {
                return this.svStatNarodeniaField;
            }
            set {
                this.svStatNarodeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumUmrtia {
            get {
                return this.dtDatumUmrtiaField;
            }
            set {
                this.dtDatumUmrtiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumUmrtiaSpecified {
            get {
                return this.dtDatumUmrtiaFieldSpecified;
            }
            set {
                this.dtDatumUmrtiaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvMiestoUmrtia {
            get {
                return this.uvMiestoUmrtiaField;
            }
            set {
                this.uvMiestoUmrtiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvStatUmrtia {
            get {
                return this.svStatUmrtiaField;
            }
            set {
                this.svStatUmrtiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvNarodnost {
            get {
                return this.svNarodnostField;
            }
            set {
                this.svNarodnostField = value;
            }
        }
        
        public string SvPohlavie {
            get {
                return this.svPohlavieField;
            }
            set {
                this.svPohlavieField = value;
            }
        }
        
        public string SvRodinnyStav {
            get {
                return this.svRodinnyStavField;
            }
            set {
                this.svRodinnyStavField = value;
            }
        }
        
        public string SvStupenZverejnenia {
            get {
                return this.svStupenZverejneniaField;
            }
            set {
                this.svStupenZverejneniaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bMenoInList {
        
        private TB2bMenoIn[] tB2bMenoInField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bMenoIn")]
        public TB2bMenoIn[] TB2bMenoIn {
            get {
                return this.tB2bMenoInField;
            }
            set {
                this.tB2bMenoInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bMenoIn {
        
        private string uvHodnotaField;
        
        public string UvHodnota {
            get {
                return this.uvHodnotaField;
            }
            set {
                this.uvHodnotaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_out.xsd")]
    public class TB2bVytvorenieOsobyVRisOut {
        
        private string uvEduidField;
        
        public string UvEduid {
            get {
                return this.uvEduidField;
            }
            set {
                this.uvEduidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_out.xsd")]
    public class TB2bStandardOut {
        
        private string recordIdField;
        
        private string stateField;
        
        private string processingCodeField;
        
        private string descriptionField;
        
        private TB2bVytvorenieOsobyVRisOut tB2bVytvorenieOsobyVRisOutField;
        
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
        
        public TB2bVytvorenieOsobyVRisOut TB2bVytvorenieOsobyVRisOut {
            get {
                return this.tB2bVytvorenieOsobyVRisOutField;
            }
            set {
                this.tB2bVytvorenieOsobyVRisOutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_out.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_out.xsd", IsNullable=false)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bVztahoveUdajeIn {
        
        private string svDruhPribuzenstvaField;
        
        private System.DateTime dtDatumVznikuField;
        
        private System.Nullable<System.DateTime> dtDatumUkonceniaField;

        private bool dtDatumUkonceniaFieldSpecified;
        
        private string uvEduidField;
        
        public string SvDruhPribuzenstva {
            get {
                return this.svDruhPribuzenstvaField;
            }
            set {
                this.svDruhPribuzenstvaField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumUkoncenia {
            get {
                return this.dtDatumUkonceniaField;
            }
            set {
                this.dtDatumUkonceniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumUkonceniaSpecified {
            get {
                return this.dtDatumUkonceniaFieldSpecified;
            }
            set {
                this.dtDatumUkonceniaFieldSpecified = value;
            }
        }
        
        public string UvEduid {
            get {
                return this.uvEduidField;
            }
            set {
                this.uvEduidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bVztahoveUdajeInList {
        
        private TB2bVztahoveUdajeIn[] tB2bVztahoveUdajeInField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bVztahoveUdajeIn")]
        public TB2bVztahoveUdajeIn[] TB2bVztahoveUdajeIn {
            get {
                return this.tB2bVztahoveUdajeInField;
            }
            set {
                this.tB2bVztahoveUdajeInField = value;
            }
        }
    }
}

namespace INTRFO.B2BVytvorenieOsobyVRis {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bPriezviskoInList {
        
        private TB2bPriezviskoIn[] tB2bPriezviskoInField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bPriezviskoIn")]
        public TB2bPriezviskoIn[] TB2bPriezviskoIn {
            get {
                return this.tB2bPriezviskoInField;
            }
            set {
                this.tB2bPriezviskoInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bPriezviskoIn {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bRodnePriezviskoInList {
        
        private TB2bRodnePriezviskoIn[] tB2bRodnePriezviskoInField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bRodnePriezviskoIn")]
        public TB2bRodnePriezviskoIn[] TB2bRodnePriezviskoIn {
            get {
                return this.tB2bRodnePriezviskoInField;
            }
            set {
                this.tB2bRodnePriezviskoInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bRodnePriezviskoIn {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bStatnaPrislusnostInList {
        
        private TB2bStatnaPrislusnostIn[] tB2bStatnaPrislusnostInField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bStatnaPrislusnostIn")]
        public TB2bStatnaPrislusnostIn[] TB2bStatnaPrislusnostIn {
            get {
                return this.tB2bStatnaPrislusnostInField;
            }
            set {
                this.tB2bStatnaPrislusnostInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bStatnaPrislusnostIn {
        
        private string svStatField;
        
        public string SvStat {
            get {
                return this.svStatField;
            }
            set {
                this.svStatField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bTitulPredMenomInList {
        
        private TB2bTitulPredMenomIn[] tB2bTitulPredMenomInField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bTitulPredMenomIn")]
        public TB2bTitulPredMenomIn[] TB2bTitulPredMenomIn {
            get {
                return this.tB2bTitulPredMenomInField;
            }
            set {
                this.tB2bTitulPredMenomInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bTitulPredMenomIn {
        
        private string svTitulField;
        
        public string SvTitul {
            get {
                return this.svTitulField;
            }
            set {
                this.svTitulField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bTitulZaMenomInList {
        
        private TB2bTitulZaMenomIn[] tB2bTitulZaMenomInField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bTitulZaMenomIn")]
        public TB2bTitulZaMenomIn[] TB2bTitulZaMenomIn {
            get {
                return this.tB2bTitulZaMenomInField;
            }
            set {
                this.tB2bTitulZaMenomInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bTitulZaMenomIn {
        
        private string svTitulField;
        
        public string SvTitul {
            get {
                return this.svTitulField;
            }
            set {
                this.svTitulField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bDokladyIn {
        
        private string svTypDokladuField;
        
        private string uvCisloDokladuField;
        
        public string SvTypDokladu {
            get {
                return this.svTypDokladuField;
            }
            set {
                this.svTypDokladuField = value;
            }
        }
        
        public string UvCisloDokladu {
            get {
                return this.uvCisloDokladuField;
            }
            set {
                this.uvCisloDokladuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bLokacneUdaje1InList {
        
        private TB2bLokacneUdaje1In[] tB2bLokacneUdaje1InField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bLokacneUdaje1In")]
        public TB2bLokacneUdaje1In[] TB2bLokacneUdaje1In {
            get {
                return this.tB2bLokacneUdaje1InField;
            }
            set {
                this.tB2bLokacneUdaje1InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bLokacneUdaje1In {
        
        private string svStatField;
        
        private string uvObecField;
        
        private string uvUlicaField;
        
        private string uvSupisneCisloField;
        
        private string uvOrientacneCisloField;
        
        private string uvPscField;
        
        public string SvStat {
            get {
                return this.svStatField;
            }
            set {
                this.svStatField = value;
            }
        }
        
        public string UvObec {
            get {
                return this.uvObecField;
            }
            set {
                this.uvObecField = value;
            }
        }
        
        public string UvUlica {
            get {
                return this.uvUlicaField;
            }
            set {
                this.uvUlicaField = value;
            }
        }
        
        public string UvSupisneCislo {
            get {
                return this.uvSupisneCisloField;
            }
            set {
                this.uvSupisneCisloField = value;
            }
        }
        
        public string UvOrientacneCislo {
            get {
                return this.uvOrientacneCisloField;
            }
            set {
                this.uvOrientacneCisloField = value;
            }
        }
        
        public string UvPsc {
            get {
                return this.uvPscField;
            }
            set {
                this.uvPscField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bLokacneUdaje2InList {
        
        private TB2bLokacneUdaje2In[] tB2bLokacneUdaje2InField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bLokacneUdaje2In")]
        public TB2bLokacneUdaje2In[] TB2bLokacneUdaje2In {
            get {
                return this.tB2bLokacneUdaje2InField;
            }
            set {
                this.tB2bLokacneUdaje2InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bLokacneUdaje2In {
        
        private string svStatField;
        
        private string uvObecField;
        
        private string uvUlicaField;
        
        private string uvSupisneCisloField;
        
        private string uvOrientacneCisloField;
        
        private string uvPscField;
        
        public string SvStat {
            get {
                return this.svStatField;
            }
            set {
                this.svStatField = value;
            }
        }
        
        public string UvObec {
            get {
                return this.uvObecField;
            }
            set {
                this.uvObecField = value;
            }
        }
        
        public string UvUlica {
            get {
                return this.uvUlicaField;
            }
            set {
                this.uvUlicaField = value;
            }
        }
        
        public string UvSupisneCislo {
            get {
                return this.uvSupisneCisloField;
            }
            set {
                this.uvSupisneCisloField = value;
            }
        }
        
        public string UvOrientacneCislo {
            get {
                return this.uvOrientacneCisloField;
            }
            set {
                this.uvOrientacneCisloField = value;
            }
        }
        
        public string UvPsc {
            get {
                return this.uvPscField;
            }
            set {
                this.uvPscField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bLokacneUdaje3InList {
        
        private TB2bLokacneUdaje3In[] tB2bLokacneUdaje3InField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bLokacneUdaje3In")]
        public TB2bLokacneUdaje3In[] TB2bLokacneUdaje3In {
            get {
                return this.tB2bLokacneUdaje3InField;
            }
            set {
                this.tB2bLokacneUdaje3InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVytvorenieOsobyVRis_in.xsd")]
    public class TB2bLokacneUdaje3In {
        
        private string svStatField;
        
        private string uvObecField;
        
        private string uvUlicaField;
        
        private string uvSupisneCisloField;
        
        private string uvOrientacneCisloField;
        
        private string uvPscField;
        
        public string SvStat {
            get {
                return this.svStatField;
            }
            set {
                this.svStatField = value;
            }
        }
        
        public string UvObec {
            get {
                return this.uvObecField;
            }
            set {
                this.uvObecField = value;
            }
        }
        
        public string UvUlica {
            get {
                return this.uvUlicaField;
            }
            set {
                this.uvUlicaField = value;
            }
        }
        
        public string UvSupisneCislo {
            get {
                return this.uvSupisneCisloField;
            }
            set {
                this.uvSupisneCisloField = value;
            }
        }
        
        public string UvOrientacneCislo {
            get {
                return this.uvOrientacneCisloField;
            }
            set {
                this.uvOrientacneCisloField = value;
            }
        }
        
        public string UvPsc {
            get {
                return this.uvPscField;
            }
            set {
                this.uvPscField = value;
            }
        }
    }
}

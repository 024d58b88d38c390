namespace risdzp {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaStudiumJednotlivychPredmetovList {
        
        private TB2bAktualizaciaStudiumJednotlivychPredmetov[] tB2bAktualizaciaStudiumJednotlivychPredmetovField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaStudiumJednotlivychPredmetov")]
        public TB2bAktualizaciaStudiumJednotlivychPredmetov[] TB2bAktualizaciaStudiumJednotlivychPredmetov {
            get {
                return this.tB2bAktualizaciaStudiumJednotlivychPredmetovField;
            }
            set {
                this.tB2bAktualizaciaStudiumJednotlivychPredmetovField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaStudiumJednotlivychPredmetov {
        
        private string uvPredmetField;
        
        private System.DateTime dtTerminSkuskyField;
        
        public string UvPredmet {
            get {
                return this.uvPredmetField;
            }
            set {
                this.uvPredmetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtTerminSkusky {
            get {
                return this.dtTerminSkuskyField;
            }
            set {
                this.dtTerminSkuskyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaDzpStipendiaList {
        
        private TB2bAktualizaciaDzpStipendium[] tB2bAktualizaciaDzpStipendiumField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaDzpStipendium")]
        public TB2bAktualizaciaDzpStipendium[] TB2bAktualizaciaDzpStipendium {
            get {
                return this.tB2bAktualizaciaDzpStipendiumField;
            }
            set {
                this.tB2bAktualizaciaDzpStipendiumField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaDzpStipendium {
        
        private string svDruhStipendiaField;
        
        public string SvDruhStipendia {
            get {
                return this.svDruhStipendiaField;
            }
            set {
                this.svDruhStipendiaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaZdravotnyStavList {
        
        private TB2bAktualizaciaZdravotnyStav[] tB2bAktualizaciaZdravotnyStavField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaZdravotnyStav")]
        public TB2bAktualizaciaZdravotnyStav[] TB2bAktualizaciaZdravotnyStav {
            get {
                return this.tB2bAktualizaciaZdravotnyStavField;
            }
            set {
                this.tB2bAktualizaciaZdravotnyStavField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaZdravotnyStav {
        
        private string svKodZdravotnehoPostihuField;
        
        public string SvKodZdravotnehoPostihu {
            get {
                return this.svKodZdravotnehoPostihuField;
            }
            set {
                this.svKodZdravotnehoPostihuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaNadanieList {
        
        private TB2bAktualizaciaNadanie[] tB2bAktualizaciaNadanieField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaNadanie")]
        public TB2bAktualizaciaNadanie[] TB2bAktualizaciaNadanie {
            get {
                return this.tB2bAktualizaciaNadanieField;
            }
            set {
                this.tB2bAktualizaciaNadanieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaNadanie {
        
        private string svKodNadaniaField;
        
        public string SvKodNadania {
            get {
                return this.svKodNadaniaField;
            }
            set {
                this.svKodNadaniaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaZakonneZastupovanie {
        
        private TB2bZakonneZastupovanieOsobaList tB2bZakonneZastupovanieOsobaListField;
        
        private TB2bZakonneZastupovaniePo tB2bZakonneZastupovaniePoField;
        
        public TB2bZakonneZastupovanieOsobaList TB2bZakonneZastupovanieOsobaList {
            get {
                return this.tB2bZakonneZastupovanieOsobaListField;
            }
            set {
                this.tB2bZakonneZastupovanieOsobaListField = value;
            }
        }
        
        public TB2bZakonneZastupovaniePo TB2bZakonneZastupovaniePo {
            get {
                return this.tB2bZakonneZastupovaniePoField;
            }
            set {
                this.tB2bZakonneZastupovaniePoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaUcastVSutazi {
        
        private string uvNazovSutazeField;
        
        private string svUrovenSutazeField;
        
        private string svUmiestnenieField;
        
        public string UvNazovSutaze {
            get {
                return this.uvNazovSutazeField;
            }
            set {
                this.uvNazovSutazeField = value;
            }
        }
        
        public string SvUrovenSutaze {
            get {
                return this.svUrovenSutazeField;
            }
            set {
                this.svUrovenSutazeField = value;
            }
        }
        
        public string SvUmiestnenie {
            get {
                return this.svUmiestnenieField;
            }
            set {
                this.svUmiestnenieField = value;
            }
        }
    }
}

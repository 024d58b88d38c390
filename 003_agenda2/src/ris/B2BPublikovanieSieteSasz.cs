namespace ris {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/REGSASZB2BSvc/IREGSASZB2BSvc")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/REGSASZB2BSvc/IREGSASZB2BSvc", IsNullable=false)]
    public class B2BPublikovanieSieteSasz {
        
        private TransEnv transEnvField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_in.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_in.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_in.xsd", IsNullable=false)]
    public class TransEnv {
        
        private TB2bPublikovanieSieteIn tB2bPublikovanieSieteInField;
        
        private string clientCallIdField;
        
        private System.DateTime clientTransactionDateField;
        
        public TB2bPublikovanieSieteIn TB2bPublikovanieSieteIn {
            get {
                return this.tB2bPublikovanieSieteInField;
            }
            set {
                this.tB2bPublikovanieSieteInField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_in.xsd")]
    public class TB2bPublikovanieSieteIn {
        
        private string recordIdField;
        
        private bool lvPublikovatSietSaszField;
        
        private bool lvPublikovatSietSaszFieldSpecified;
        
        private string uvKodField;
        
        private string svIcoField;
        
        private string uvNazovSaszField;
        
        private string svDruhSaszKodField;
        
        private bool lvDruhSaszJeSkolaField;
        
        private bool lvDruhSaszJeSkolaFieldSpecified;
        
        private string svTypSaszKodField;
        
        private string svVyucovaciJazykField;
        
        private string svObecField;
        
        private string svOkresField;
        
        private string svKrajField;
        
        private string svDruhZriadovatelaField;
        
        private string uvNazovZriadovatelaField;
        
        private string svIcoZriadovatelaField;
        
        private string nlKodZriadovatelaField;
        
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        public bool LvPublikovatSietSasz {
            get {
                return this.lvPublikovatSietSaszField;
            }
            set {
                this.lvPublikovatSietSaszField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LvPublikovatSietSaszSpecified {
            get {
                return this.lvPublikovatSietSaszFieldSpecified;
            }
            set {
                this.lvPublikovatSietSaszFieldSpecified = value;
            }
        }
        
        public string UvKod {
            get {
                return this.uvKodField;
            }
            set {
                this.uvKodField = value;
            }
        }
        
        public string SvIco {
            get {
                return this.svIcoField;
            }
            set {
                this.svIcoField = value;
            }
        }
        
        public string UvNazovSasz {
            get {
                return this.uvNazovSaszField;
            }
            set {
                this.uvNazovSaszField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LvDruhSaszJeSkolaSpecified {
            get {
                return this.lvDruhSaszJeSkolaFieldSpecified;
            }
            set {
                this.lvDruhSaszJeSkolaFieldSpecified = value;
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
        
        public string SvVyucovaciJazyk {
            get {
                return this.svVyucovaciJazykField;
            }
            set {
                this.svVyucovaciJazykField = value;
            }
        }
        
        public string SvObec {
            get {
                return this.svObecField;
            }
            set {
                this.svObecField = value;
            }
        }
        
        public string SvOkres {
            get {
                return this.svOkresField;
            }
            set {
                this.svOkresField = value;
            }
        }
        
        public string SvKraj {
            get {
                return this.svKrajField;
            }
            set {
                this.svKrajField = value;
            }
        }
        
        public string SvDruhZriadovatela {
            get {
                return this.svDruhZriadovatelaField;
            }
            set {
                this.svDruhZriadovatelaField = value;
            }
        }
        
        public string UvNazovZriadovatela {
            get {
                return this.uvNazovZriadovatelaField;
            }
            set {
                this.uvNazovZriadovatelaField = value;
            }
        }
        
        public string SvIcoZriadovatela {
            get {
                return this.svIcoZriadovatelaField;
            }
            set {
                this.svIcoZriadovatelaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NlKodZriadovatela {
            get {
                return this.nlKodZriadovatelaField;
            }
            set {
                this.nlKodZriadovatelaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bSkolskyVzdelavaciProgram {
        
        private string svFormaStudiaKodField;
        
        private string svVyucovaciJazykKodField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvFormaStudiaKod {
            get {
                return this.svFormaStudiaKodField;
            }
            set {
                this.svFormaStudiaKodField = value;
            }
        }
        
        public string SvVyucovaciJazykKod {
            get {
                return this.svVyucovaciJazykKodField;
            }
            set {
                this.svVyucovaciJazykKodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bSkolskyVzdelavaciProgramList {
        
        private TB2bSkolskyVzdelavaciProgram[] tB2bSkolskyVzdelavaciProgramField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bSkolskyVzdelavaciProgram")]
        public TB2bSkolskyVzdelavaciProgram[] TB2bSkolskyVzdelavaciProgram {
            get {
                return this.tB2bSkolskyVzdelavaciProgramField;
            }
            set {
                this.tB2bSkolskyVzdelavaciProgramField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bPovolenyStudijnyAUcebnyOdbor {
        
        private string ufKodSkovField;
        
        private string uvNazovField;
        
        private TB2bSkolskyVzdelavaciProgramList tB2bSkolskyVzdelavaciProgramListField;
        
        public string UfKodSkov {
            get {
                return this.ufKodSkovField;
            }
            set {
                this.ufKodSkovField = value;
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
        
        public TB2bSkolskyVzdelavaciProgramList TB2bSkolskyVzdelavaciProgramList {
            get {
                return this.tB2bSkolskyVzdelavaciProgramListField;
            }
            set {
                this.tB2bSkolskyVzdelavaciProgramListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bPovolenyStudijnyAUcebnyOdborList {
        
        private TB2bPovolenyStudijnyAUcebnyOdbor[] tB2bPovolenyStudijnyAUcebnyOdborField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bPovolenyStudijnyAUcebnyOdbor")]
        public TB2bPovolenyStudijnyAUcebnyOdbor[] TB2bPovolenyStudijnyAUcebnyOdbor {
            get {
                return this.tB2bPovolenyStudijnyAUcebnyOdborField;
            }
            set {
                this.tB2bPovolenyStudijnyAUcebnyOdborField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bNadradenySubjekt {
        
        private string uvKodField;
        
        private string svIcoField;
        
        private string uvNazovField;
        
        private string uvAdresaUlicaField;
        
        private string nlAdresaSupisneCisloField;
        
        private string nlAdresaEvidencneCisloField;
        
        private string uvAdresaObecField;
        
        private string svAdresaPscField;
        
        private string svTelefonCisloField;
        
        private string svMobilCisloField;
        
        private string svFaxCisloField;
        
        private string uvEmailAdresaField;
        
        private string uvWwwAdresaField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGSASZ/B2BPublikovanieSieteSasz_out.xsd")]
    public class TB2bZriadovatel {
        
        private string nlKodField;
        
        private string svIcoField;
        
        private string uvNazovField;
        
        private System.DateTime dtZaciatokCinnostiField;
        
        private string uvAdresaUlicaField;
        
        private string nlAdresaSupisneCisloField;
        
        private string nlAdresaEvidencneCisloField;
        
        private string uvAdresaObecField;
        
        private string svAdresaPscField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NlKod {
            get {
                return this.nlKodField;
            }
            set {
                this.nlKodField = value;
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
        public System.DateTime DtZaciatokCinnosti {
            get {
                return this.dtZaciatokCinnostiField;
            }
            set {
                this.dtZaciatokCinnostiField = value;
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
    }
}

namespace risdzp {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaDzpIn {
        
        private string recordIdField;
        
        private string uvEduidField;

        private string uvKodSaszField;

        private string svSkolskyRokField;

        private bool lvZdravotneZnevyhodnenyField;

        private bool lvPotrebaZauField;

        private string svTypRodinyField;

        private bool lvRodiciaPoberajuSocialneDavkyField;

        private bool lvOslobodenyOdPovinnostiDochadzatDoSkolyField;

        private bool lvZoSocialneZnevyhodnenehoProstrediaField;

        private System.DateTime dtStudiumOdField;

        private string uvCisloRozhodnutiaOPrijatiField;

        private System.Nullable<System.DateTime> dtDatumVydaniaRozhodnutiaOPrijatiField;

        private bool dtDatumVydaniaRozhodnutiaOPrijatiFieldSpecified;

        private bool lvPripravaNaPovinnuSkolskuDochadzkuField;

        private string svDruhStudiaField;

        private bool lvSustavnaPripravaNaPovolanieField;

        private bool lvNarokNaDopravneField;

        private string svRocnikField;

        private string uvTriedaField;

        private string itemField;

        private ItemChoiceType itemElementNameField;

        private string uvPrvyCudziJazykField;

        private string uvDruhyCudziJazykField;

        private string uvNabozenstvoEtickaVychovaField;

        private string svSposobVychovyAVzdelavaniaField;

        private string svFormaVzdelavaniaField;

        private string svTypTriedyField;

        private string svDruhSportuField;

        private string svTypDochadzkyField;

        private string svMiestoPraktickehoVyucovaniaField;

        private string svVyucovanieVoVazbeField;

        private string nlCisloTriednehoVykazuField;

        private bool lvVyucovanieVDruhejZmeneField;

        private bool lvVyucovanieVSpojenejTriedeField;

        private string uvUbytovanyNaInternateField;

        private bool lvStravnikVSjField;

        private bool lvIndividualneIntegrovanyField;

        private bool lvVyberSkolnehoField;

        private bool lvStarostlivostZauField;

        private bool lvStarostlivostSauField;

        private string uvZariadeniePraktickehoVyucovaniaField;

        private string item1Field;

        private Item1ChoiceType item1ElementNameField;

        private System.Nullable<decimal> ndCenaMesacnehoListkaField;

        private bool ndCenaMesacnehoListkaFieldSpecified;

        private TB2bEvidenciaZdravotnyStavList tB2bEvidenciaZdravotnyStavListField;

        private TB2bEvidenciaNadanieList tB2bEvidenciaNadanieListField;

        private TB2bEvidenciaStudiumJednotlivychPredmetovList tB2bEvidenciaStudiumJednotlivychPredmetovListField;

        private TB2bEvidenciaZakonneZastupovanie tB2bEvidenciaZakonneZastupovanieField;

        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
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

        public string UvKodSasz {
            get {
                return this.uvKodSaszField;
            }
            set {
                this.uvKodSaszField = value;
            }
        }

        public string SvSkolskyRok {
            get {
                return this.svSkolskyRokField;
            }
            set {
                this.svSkolskyRokField = value;
            }
        }

        public bool LvZdravotneZnevyhodneny {
            get {
                return this.lvZdravotneZnevyhodnenyField;
            }
            set {
                this.lvZdravotneZnevyhodnenyField = value;
            }
        }

        public bool LvPotrebaZau {
            get {
                return this.lvPotrebaZauField;
            }
            set {
                this.lvPotrebaZauField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvTypRodiny {
            get {
                return this.svTypRodinyField;
            }
            set {
                this.svTypRodinyField = value;
            }
        }

        public bool LvRodiciaPoberajuSocialneDavky {
            get {
                return this.lvRodiciaPoberajuSocialneDavkyField;
            }
            set {
                this.lvRodiciaPoberajuSocialneDavkyField = value;
            }
        }

        public bool LvOslobodenyOdPovinnostiDochadzatDoSkoly {
            get {
                return this.lvOslobodenyOdPovinnostiDochadzatDoSkolyField;
            }
            set {
                this.lvOslobodenyOdPovinnostiDochadzatDoSkolyField = value;
            }
        }

        public bool LvZoSocialneZnevyhodnenehoProstredia {
            get {
                return this.lvZoSocialneZnevyhodnenehoProstrediaField;
            }
            set {
                this.lvZoSocialneZnevyhodnenehoProstrediaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtStudiumOd {
            get {
                return this.dtStudiumOdField;
            }
            set {
                this.dtStudiumOdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvCisloRozhodnutiaOPrijati {
            get {
                return this.uvCisloRozhodnutiaOPrijatiField;
            }
            set {
                this.uvCisloRozhodnutiaOPrijatiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumVydaniaRozhodnutiaOPrijati {
            get {
                return this.dtDatumVydaniaRozhodnutiaOPrijatiField;
            }
            set {
                this.dtDatumVydaniaRozhodnutiaOPrijatiField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumVydaniaRozhodnutiaOPrijatiSpecified {
            get {
                return this.dtDatumVydaniaRozhodnutiaOPrijatiFieldSpecified;
            }
            set {
                this.dtDatumVydaniaRozhodnutiaOPrijatiFieldSpecified = value;
            }
        }

        public bool LvPripravaNaPovinnuSkolskuDochadzku {
            get {
                return this.lvPripravaNaPovinnuSkolskuDochadzkuField;
            }
            set {
                this.lvPripravaNaPovinnuSkolskuDochadzkuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvDruhStudia {
            get {
                return this.svDruhStudiaField;
            }
            set {
                this.svDruhStudiaField = value;
            }
        }

        public bool LvSustavnaPripravaNaPovolanie {
            get {
                return this.lvSustavnaPripravaNaPovolanieField;
            }
            set {
                this.lvSustavnaPripravaNaPovolanieField = value;
            }
        }

        public bool LvNarokNaDopravne {
            get {
                return this.lvNarokNaDopravneField;
            }
            set {
                this.lvNarokNaDopravneField = value;
            }
        }

        public string SvRocnik {
            get {
                return this.svRocnikField;
            }
            set {
                this.svRocnikField = value;
            }
        }

        public string UvTrieda {
            get {
                return this.uvTriedaField;
            }
            set {
                this.uvTriedaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanPredprimarneVzdelavanieNultyRocnik", typeof(string), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanOdborny", typeof(string), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanVseobecnovzdelavaci", typeof(string), IsNullable=true)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvPrvyCudziJazyk {
            get {
                return this.uvPrvyCudziJazykField;
            }
            set {
                this.uvPrvyCudziJazykField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvDruhyCudziJazyk {
            get {
                return this.uvDruhyCudziJazykField;
            }
            set {
                this.uvDruhyCudziJazykField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvNabozenstvoEtickaVychova {
            get {
                return this.uvNabozenstvoEtickaVychovaField;
            }
            set {
                this.uvNabozenstvoEtickaVychovaField = value;
            }
        }

        public string SvSposobVychovyAVzdelavania {
            get {
                return this.svSposobVychovyAVzdelavaniaField;
            }
            set {
                this.svSposobVychovyAVzdelavaniaField = value;
            }
        }

        public string SvFormaVzdelavania {
            get {
                return this.svFormaVzdelavaniaField;
            }
            set {
                this.svFormaVzdelavaniaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvTypTriedy {
            get {
                return this.svTypTriedyField;
            }
            set {
                this.svTypTriedyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvDruhSportu {
            get {
                return this.svDruhSportuField;
            }
            set {
                this.svDruhSportuField = value;
            }
        }

        public string SvTypDochadzky {
            get {
                return this.svTypDochadzkyField;
            }
            set {
                this.svTypDochadzkyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvMiestoPraktickehoVyucovania {
            get {
                return this.svMiestoPraktickehoVyucovaniaField;
            }
            set {
                this.svMiestoPraktickehoVyucovaniaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvVyucovanieVoVazbe {
            get {
                return this.svVyucovanieVoVazbeField;
            }
            set {
                this.svVyucovanieVoVazbeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NlCisloTriednehoVykazu {
            get {
                return this.nlCisloTriednehoVykazuField;
            }
            set {
                this.nlCisloTriednehoVykazuField = value;
            }
        }

        public bool LvVyucovanieVDruhejZmene {
            get {
                return this.lvVyucovanieVDruhejZmeneField;
            }
            set {
                this.lvVyucovanieVDruhejZmeneField = value;
            }
        }

        public bool LvVyucovanieVSpojenejTriede {
            get {
                return this.lvVyucovanieVSpojenejTriedeField;
            }
            set {
                this.lvVyucovanieVSpojenejTriedeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvUbytovanyNaInternate {
            get {
                return this.uvUbytovanyNaInternateField;
            }
            set {
                this.uvUbytovanyNaInternateField = value;
            }
        }

        public bool LvStravnikVSj {
            get {
                return this.lvStravnikVSjField;
            }
            set {
                this.lvStravnikVSjField = value;
            }
        }

        public bool LvIndividualneIntegrovany {
            get {
                return this.lvIndividualneIntegrovanyField;
            }
            set {
                this.lvIndividualneIntegrovanyField = value;
            }
        }

        public bool LvVyberSkolneho {
            get {
                return this.lvVyberSkolnehoField;
            }
            set {
                this.lvVyberSkolnehoField = value;
            }
        }

        public bool LvStarostlivostZau {
            get {
                return this.lvStarostlivostZauField;
            }
            set {
                this.lvStarostlivostZauField = value;
            }
        }

        public bool LvStarostlivostSau {
            get {
                return this.lvStarostlivostSauField;
            }
            set {
                this.lvStarostlivostSauField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvZariadeniePraktickehoVyucovania {
            get {
                return this.uvZariadeniePraktickehoVyucovaniaField;
            }
            set {
                this.uvZariadeniePraktickehoVyucovaniaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanOdbornySp", typeof(string), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanVseobecnovzdelavaciSp", typeof(string), IsNullable=true)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public string Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NdCenaMesacnehoListka {
            get {
                return this.ndCenaMesacnehoListkaField;
            }
            set {
                this.ndCenaMesacnehoListkaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NdCenaMesacnehoListkaSpecified {
            get {
                return this.ndCenaMesacnehoListkaFieldSpecified;
            }
            set {
                this.ndCenaMesacnehoListkaFieldSpecified = value;
            }
        }

        public TB2bEvidenciaZdravotnyStavList TB2bEvidenciaZdravotnyStavList {
            get {
                return this.tB2bEvidenciaZdravotnyStavListField;
            }
            set {
                this.tB2bEvidenciaZdravotnyStavListField = value;
            }
        }

        public TB2bEvidenciaNadanieList TB2bEvidenciaNadanieList {
            get {
                return this.tB2bEvidenciaNadanieListField;
            }
            set {
                this.tB2bEvidenciaNadanieListField = value;
            }
        }

        public TB2bEvidenciaStudiumJednotlivychPredmetovList TB2bEvidenciaStudiumJednotlivychPredmetovList {
            get {
                return this.tB2bEvidenciaStudiumJednotlivychPredmetovListField;
            }
            set {
                this.tB2bEvidenciaStudiumJednotlivychPredmetovListField = value;
            }
        }

        public TB2bEvidenciaZakonneZastupovanie TB2bEvidenciaZakonneZastupovanie {
            get {
                return this.tB2bEvidenciaZakonneZastupovanieField;
            }
            set {
                this.tB2bEvidenciaZakonneZastupovanieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaZdravotnyStavList {
        
        private TB2bEvidenciaZdravotnyStav[] tB2bEvidenciaZdravotnyStavField;

        [System.Xml.Serialization.XmlElementAttribute("TB2bEvidenciaZdravotnyStav")]
        public TB2bEvidenciaZdravotnyStav[] TB2bEvidenciaZdravotnyStav {
            get {
                return this.tB2bEvidenciaZdravotnyStavField;
            }
            set {
                this.tB2bEvidenciaZdravotnyStavField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaZdravotnyStav {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_out.xsd")]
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
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_out.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_out.xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bZakonneZastupovaniePo {
        
        private string svIcoField;
        
        private string svDicField;
        
        private string uvIcDphField;
        
        private string uvNazovField;
        
        private System.DateTime dtVznikField;
        
        private System.Nullable<System.DateTime> dtZanikField;
        
        private bool dtZanikFieldSpecified;
        
        private string svPravnaFormaField;
        
        private string uvRozhodnutieField;
        
        private System.DateTime dtDatumZaciatkuPlatnostiField;
        
        private System.Nullable<System.DateTime> dtDatumUkonceniaPlatnostiField;
        
        private bool dtDatumUkonceniaPlatnostiFieldSpecified;
        
        public string SvIco {
            get {
                return this.svIcoField;
            }
            set {
                this.svIcoField = value;
            }
        }
        
        public string SvDic {
            get {
                return this.svDicField;
            }
            set {
                this.svDicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvIcDph {
            get {
                return this.uvIcDphField;
            }
            set {
                this.uvIcDphField = value;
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
        public System.DateTime DtVznik {
            get {
                return this.dtVznikField;
            }
            set {
                this.dtVznikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtZanik {
            get {
                return this.dtZanikField;
            }
            set {
                this.dtZanikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtZanikSpecified {
            get {
                return this.dtZanikFieldSpecified;
            }
            set {
                this.dtZanikFieldSpecified = value;
            }
        }
        
        public string SvPravnaForma {
            get {
                return this.svPravnaFormaField;
            }
            set {
                this.svPravnaFormaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvRozhodnutie {
            get {
                return this.uvRozhodnutieField;
            }
            set {
                this.uvRozhodnutieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtDatumZaciatkuPlatnosti {
            get {
                return this.dtDatumZaciatkuPlatnostiField;
            }
            set {
                this.dtDatumZaciatkuPlatnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumUkonceniaPlatnosti {
            get {
                return this.dtDatumUkonceniaPlatnostiField;
            }
            set {
                this.dtDatumUkonceniaPlatnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumUkonceniaPlatnostiSpecified {
            get {
                return this.dtDatumUkonceniaPlatnostiFieldSpecified;
            }
            set {
                this.dtDatumUkonceniaPlatnostiFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bZakonneZastupovanieOsoba {
        
        private string uvEduidField;
        
        private string uvRozhodnutieField;
        
        private System.DateTime dtDatumZaciatkuPlatnostiField;
        
        private System.Nullable<System.DateTime> dtDatumUkonceniaPlatnostiField;
        
        private bool dtDatumUkonceniaPlatnostiFieldSpecified;
        
        public string UvEduid {
            get {
                return this.uvEduidField;
            }
            set {
                this.uvEduidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvRozhodnutie {
            get {
                return this.uvRozhodnutieField;
            }
            set {
                this.uvRozhodnutieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtDatumZaciatkuPlatnosti {
            get {
                return this.dtDatumZaciatkuPlatnostiField;
            }
            set {
                this.dtDatumZaciatkuPlatnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumUkonceniaPlatnosti {
            get {
                return this.dtDatumUkonceniaPlatnostiField;
            }
            set {
                this.dtDatumUkonceniaPlatnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumUkonceniaPlatnostiSpecified {
            get {
                return this.dtDatumUkonceniaPlatnostiFieldSpecified;
            }
            set {
                this.dtDatumUkonceniaPlatnostiFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bZakonneZastupovanieOsobaList {
        
        private TB2bZakonneZastupovanieOsoba[] tB2bZakonneZastupovanieOsobaField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bZakonneZastupovanieOsoba")]
        public TB2bZakonneZastupovanieOsoba[] TB2bZakonneZastupovanieOsoba {
            get {
                return this.tB2bZakonneZastupovanieOsobaField;
            }
            set {
                this.tB2bZakonneZastupovanieOsobaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaZakonneZastupovanie {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaStudiumJednotlivychPredmetov {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaStudiumJednotlivychPredmetovList {
        
        private TB2bEvidenciaStudiumJednotlivychPredmetov[] tB2bEvidenciaStudiumJednotlivychPredmetovField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bEvidenciaStudiumJednotlivychPredmetov")]
        public TB2bEvidenciaStudiumJednotlivychPredmetov[] TB2bEvidenciaStudiumJednotlivychPredmetov {
            get {
                return this.tB2bEvidenciaStudiumJednotlivychPredmetovField;
            }
            set {
                this.tB2bEvidenciaStudiumJednotlivychPredmetovField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaNadanie {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
    public class TB2bEvidenciaNadanieList {
        
        private TB2bEvidenciaNadanie[] tB2bEvidenciaNadanieField;
        
        [System.Xml.Serialization.XmlElementAttribute("TB2bEvidenciaNadanie")]
        public TB2bEvidenciaNadanie[] TB2bEvidenciaNadanie {
            get {
                return this.tB2bEvidenciaNadanieField;
            }
            set {
                this.tB2bEvidenciaNadanieField = value;
            }
        }
    }
}

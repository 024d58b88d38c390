using System;
using System.Xml.Serialization;

namespace risdzp {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("TransEnv", Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd", IsNullable=false)]
    public class TransEnv2 {
        
        private TB2bAktualizaciaDzpIn tB2bAktualizaciaDzpInField;
        
        private string clientCallIdField;
        
        private System.DateTime clientTransactionDateField;
        
        /// <remarks/>
        public TB2bAktualizaciaDzpIn TB2bAktualizaciaDzpIn {
            get {
                return this.tB2bAktualizaciaDzpInField;
            }
            set {
                this.tB2bAktualizaciaDzpInField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaDzpIn {
        
        private string recordIdField;
        
        private string uvEduidField;
        
        private bool lvZdravotneZnevyhodnenyField;
        
        private bool lvPotrebaZauField;
        
        private string svTypRodinyField;
        
        private bool lvRodiciaPoberajuSocialneDavkyField;
        
        private bool lvOslobodenyOdPovinnostiDochadzatDoSkolyField;
        
        private bool lvZoSocialneZnevyhodnenehoProstrediaField;
        
        private string uvKodSaszField;
        
        private System.DateTime dtStudiumOdField;
        
        private System.Nullable<System.DateTime> dtStudiumDoField;
        
        private bool dtStudiumDoFieldSpecified;
        
        private string uvCisloRozhodnutiaOPrijatiField;
        
        private System.Nullable<System.DateTime> dtDatumVydaniaRozhodnutiaOPrijatiField;
        
        private bool dtDatumVydaniaRozhodnutiaOPrijatiFieldSpecified;
        
        private System.Nullable<System.DateTime> dtDatumUkonceniaStudiaField;
        
        private bool dtDatumUkonceniaStudiaFieldSpecified;
        
        private string svTypUkonceniaStudiaField;
        
        private bool lvPripravaNaPovinnuSkolskuDochadzkuField;
        
        private System.Nullable<System.DateTime> dtDatumPreruseniaStudiaField;
        
        private bool dtDatumPreruseniaStudiaFieldSpecified;
        
        private System.Nullable<System.DateTime> dtDatumUkonceniaPovinnejSkolskejDochadzkyField;
        
        private bool dtDatumUkonceniaPovinnejSkolskejDochadzkyFieldSpecified;
        
        private string svDruhStudiaField;
        
        private bool lvSustavnaPripravaNaPovolanieField;
        
        private bool lvNarokNaDopravneField;
        
        private string itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        private TB2bAktualizaciaRocnikDzpInList tB2bAktualizaciaRocnikDzpInListField;
        
        private TB2bAktualizaciaStudiumJednotlivychPredmetovList tB2bAktualizaciaStudiumJednotlivychPredmetovListField;
        
        private TB2bAktualizaciaDzpStipendiaList tB2bAktualizaciaDzpStipendiaListField;
        
        private TB2bAktualizaciaZdravotnyStavList tB2bAktualizaciaZdravotnyStavListField;
        
        private TB2bAktualizaciaNadanieList tB2bAktualizaciaNadanieListField;
        
        private TB2bAktualizaciaZakonneZastupovanie tB2bAktualizaciaZakonneZastupovanieField;
        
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
        public bool LvZdravotneZnevyhodneny {
            get {
                return this.lvZdravotneZnevyhodnenyField;
            }
            set {
                this.lvZdravotneZnevyhodnenyField = value;
            }
        }
        
        /// <remarks/>
        public bool LvPotrebaZau {
            get {
                return this.lvPotrebaZauField;
            }
            set {
                this.lvPotrebaZauField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvTypRodiny {
            get {
                return this.svTypRodinyField;
            }
            set {
                this.svTypRodinyField = value;
            }
        }
        
        /// <remarks/>
        public bool LvRodiciaPoberajuSocialneDavky {
            get {
                return this.lvRodiciaPoberajuSocialneDavkyField;
            }
            set {
                this.lvRodiciaPoberajuSocialneDavkyField = value;
            }
        }
        
        /// <remarks/>
        public bool LvOslobodenyOdPovinnostiDochadzatDoSkoly {
            get {
                return this.lvOslobodenyOdPovinnostiDochadzatDoSkolyField;
            }
            set {
                this.lvOslobodenyOdPovinnostiDochadzatDoSkolyField = value;
            }
        }
        
        /// <remarks/>
        public bool LvZoSocialneZnevyhodnenehoProstredia {
            get {
                return this.lvZoSocialneZnevyhodnenehoProstrediaField;
            }
            set {
                this.lvZoSocialneZnevyhodnenehoProstrediaField = value;
            }
        }
        
        /// <remarks/>
        public string UvKodSasz {
            get {
                return this.uvKodSaszField;
            }
            set {
                this.uvKodSaszField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtStudiumOd {
            get {
                return this.dtStudiumOdField;
            }
            set {
                this.dtStudiumOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtStudiumDo {
            get {
                return this.dtStudiumDoField;
            }
            set {
                this.dtStudiumDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtStudiumDoSpecified {
            get {
                return this.dtStudiumDoFieldSpecified;
            }
            set {
                this.dtStudiumDoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvCisloRozhodnutiaOPrijati {
            get {
                return this.uvCisloRozhodnutiaOPrijatiField;
            }
            set {
                this.uvCisloRozhodnutiaOPrijatiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumVydaniaRozhodnutiaOPrijati {
            get {
                return this.dtDatumVydaniaRozhodnutiaOPrijatiField;
            }
            set {
                this.dtDatumVydaniaRozhodnutiaOPrijatiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumVydaniaRozhodnutiaOPrijatiSpecified {
            get {
                return this.dtDatumVydaniaRozhodnutiaOPrijatiFieldSpecified;
            }
            set {
                this.dtDatumVydaniaRozhodnutiaOPrijatiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumUkonceniaStudia {
            get {
                return this.dtDatumUkonceniaStudiaField;
            }
            set {
                this.dtDatumUkonceniaStudiaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumUkonceniaStudiaSpecified {
            get {
                return this.dtDatumUkonceniaStudiaFieldSpecified;
            }
            set {
                this.dtDatumUkonceniaStudiaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvTypUkonceniaStudia {
            get {
                return this.svTypUkonceniaStudiaField;
            }
            set {
                this.svTypUkonceniaStudiaField = value;
            }
        }
        
        /// <remarks/>
        public bool LvPripravaNaPovinnuSkolskuDochadzku {
            get {
                return this.lvPripravaNaPovinnuSkolskuDochadzkuField;
            }
            set {
                this.lvPripravaNaPovinnuSkolskuDochadzkuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumPreruseniaStudia {
            get {
                return this.dtDatumPreruseniaStudiaField;
            }
            set {
                this.dtDatumPreruseniaStudiaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumPreruseniaStudiaSpecified {
            get {
                return this.dtDatumPreruseniaStudiaFieldSpecified;
            }
            set {
                this.dtDatumPreruseniaStudiaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DtDatumUkonceniaPovinnejSkolskejDochadzky {
            get {
                return this.dtDatumUkonceniaPovinnejSkolskejDochadzkyField;
            }
            set {
                this.dtDatumUkonceniaPovinnejSkolskejDochadzkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtDatumUkonceniaPovinnejSkolskejDochadzkySpecified {
            get {
                return this.dtDatumUkonceniaPovinnejSkolskejDochadzkyFieldSpecified;
            }
            set {
                this.dtDatumUkonceniaPovinnejSkolskejDochadzkyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvDruhStudia {
            get {
                return this.svDruhStudiaField;
            }
            set {
                this.svDruhStudiaField = value;
            }
        }
        
        /// <remarks/>
        public bool LvSustavnaPripravaNaPovolanie {
            get {
                return this.lvSustavnaPripravaNaPovolanieField;
            }
            set {
                this.lvSustavnaPripravaNaPovolanieField = value;
            }
        }
        
        /// <remarks/>
        public bool LvNarokNaDopravne {
            get {
                return this.lvNarokNaDopravneField;
            }
            set {
                this.lvNarokNaDopravneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanOdborny", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanVseobecnovzdelavaci", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaRocnikDzpInList TB2bAktualizaciaRocnikDzpInList {
            get {
                return this.tB2bAktualizaciaRocnikDzpInListField;
            }
            set {
                this.tB2bAktualizaciaRocnikDzpInListField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaStudiumJednotlivychPredmetovList TB2bAktualizaciaStudiumJednotlivychPredmetovList {
            get {
                return this.tB2bAktualizaciaStudiumJednotlivychPredmetovListField;
            }
            set {
                this.tB2bAktualizaciaStudiumJednotlivychPredmetovListField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaDzpStipendiaList TB2bAktualizaciaDzpStipendiaList {
            get {
                return this.tB2bAktualizaciaDzpStipendiaListField;
            }
            set {
                this.tB2bAktualizaciaDzpStipendiaListField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaZdravotnyStavList TB2bAktualizaciaZdravotnyStavList {
            get {
                return this.tB2bAktualizaciaZdravotnyStavListField;
            }
            set {
                this.tB2bAktualizaciaZdravotnyStavListField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaNadanieList TB2bAktualizaciaNadanieList {
            get {
                return this.tB2bAktualizaciaNadanieListField;
            }
            set {
                this.tB2bAktualizaciaNadanieListField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaZakonneZastupovanie TB2bAktualizaciaZakonneZastupovanie {
            get {
                return this.tB2bAktualizaciaZakonneZastupovanieField;
            }
            set {
                this.tB2bAktualizaciaZakonneZastupovanieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaRocnikDzpInList {
        
        private TB2bAktualizaciaRocnikDzpIn[] tB2bAktualizaciaRocnikDzpInField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaRocnikDzpIn")]
        public TB2bAktualizaciaRocnikDzpIn[] TB2bAktualizaciaRocnikDzpIn {
            get {
                return this.tB2bAktualizaciaRocnikDzpInField;
            }
            set {
                this.tB2bAktualizaciaRocnikDzpInField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaRocnikDzpIn {
        
        private string svSkolskyRokField;
        
        private string svRocnikField;
        
        private string uvTriedaField;
        
        private string svSposobVychovyAVzdelavaniaField;
        
        private string svFormaVzdelavaniaField;
        
        private string itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        private string uvPrvyCudziJazykField;
        
        private string uvDruhyCudziJazykField;
        
        private string uvNabozenstvoEtickaVychovaField;
        
        private string svTypTriedyField;
        
        private string svDruhSportuField;
        
        private string svTypDochadzkyField;
        
        private string svMiestoPraktickehoVyucovaniaField;
        
        private string svVyucovanieVoVazbeField;
        
        private string nlCisloTriednehoVykazuField;
        
        private bool lvVyucovanieVDruhejZmeneField;
        
        private bool lvVyucovanieVSpojenejTriedeField;
        
        private bool lvStravnikVSjField;
        
        private bool lvIndividualneIntegrovanyField;
        
        private bool lvVyberSkolnehoField;
        
        private bool lvStarostlivostZauField;
        
        private bool lvStarostlivostSauField;
        
        private string uvZariadeniePraktickehoVyucovaniaField;
        
        private System.Nullable<decimal> ndCenaMesacnehoListkaField;
        
        private bool ndCenaMesacnehoListkaFieldSpecified;
        
        private System.Nullable<decimal> ndSkutocneVyplateneCestovneZaIViiiField;
        
        private bool ndSkutocneVyplateneCestovneZaIViiiFieldSpecified;
        
        private string uvUbytovanyNaInternateField;
        
        private string svHodnotenieRocnikaField;
        
        private TB2bAktualizaciaUcastVSkoleVPrirodeList tB2bAktualizaciaUcastVSkoleVPrirodeListField;
        
        private TB2bAktualizaciaOddVZdravZariadeniList tB2bAktualizaciaOddVZdravZariadeniListField;
        
        private TB2bAktualizaciaUcastVSutaziList tB2bAktualizaciaUcastVSutaziListField;
        
        /// <remarks/>
        public string SvSkolskyRok {
            get {
                return this.svSkolskyRokField;
            }
            set {
                this.svSkolskyRokField = value;
            }
        }
        
        /// <remarks/>
        public string SvRocnik {
            get {
                return this.svRocnikField;
            }
            set {
                this.svRocnikField = value;
            }
        }
        
        /// <remarks/>
        public string UvTrieda {
            get {
                return this.uvTriedaField;
            }
            set {
                this.uvTriedaField = value;
            }
        }
        
        /// <remarks/>
        public string SvSposobVychovyAVzdelavania {
            get {
                return this.svSposobVychovyAVzdelavaniaField;
            }
            set {
                this.svSposobVychovyAVzdelavaniaField = value;
            }
        }
        
        /// <remarks/>
        public string SvFormaVzdelavania {
            get {
                return this.svFormaVzdelavaniaField;
            }
            set {
                this.svFormaVzdelavaniaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanOdborny", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanPredprimarny", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("UvSkolskyUcebnyPlanVseobecnovzdelavaci", typeof(string))]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvPrvyCudziJazyk {
            get {
                return this.uvPrvyCudziJazykField;
            }
            set {
                this.uvPrvyCudziJazykField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvDruhyCudziJazyk {
            get {
                return this.uvDruhyCudziJazykField;
            }
            set {
                this.uvDruhyCudziJazykField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvNabozenstvoEtickaVychova {
            get {
                return this.uvNabozenstvoEtickaVychovaField;
            }
            set {
                this.uvNabozenstvoEtickaVychovaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvTypTriedy {
            get {
                return this.svTypTriedyField;
            }
            set {
                this.svTypTriedyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvDruhSportu {
            get {
                return this.svDruhSportuField;
            }
            set {
                this.svDruhSportuField = value;
            }
        }
        
        /// <remarks/>
        public string SvTypDochadzky {
            get {
                return this.svTypDochadzkyField;
            }
            set {
                this.svTypDochadzkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvMiestoPraktickehoVyucovania {
            get {
                return this.svMiestoPraktickehoVyucovaniaField;
            }
            set {
                this.svMiestoPraktickehoVyucovaniaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvVyucovanieVoVazbe {
            get {
                return this.svVyucovanieVoVazbeField;
            }
            set {
                this.svVyucovanieVoVazbeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NlCisloTriednehoVykazu {
            get {
                return this.nlCisloTriednehoVykazuField;
            }
            set {
                this.nlCisloTriednehoVykazuField = value;
            }
        }
        
        /// <remarks/>
        public bool LvVyucovanieVDruhejZmene {
            get {
                return this.lvVyucovanieVDruhejZmeneField;
            }
            set {
                this.lvVyucovanieVDruhejZmeneField = value;
            }
        }
        
        /// <remarks/>
        public bool LvVyucovanieVSpojenejTriede {
            get {
                return this.lvVyucovanieVSpojenejTriedeField;
            }
            set {
                this.lvVyucovanieVSpojenejTriedeField = value;
            }
        }
        
        /// <remarks/>
        public bool LvStravnikVSj {
            get {
                return this.lvStravnikVSjField;
            }
            set {
                this.lvStravnikVSjField = value;
            }
        }
        
        /// <remarks/>
        public bool LvIndividualneIntegrovany {
            get {
                return this.lvIndividualneIntegrovanyField;
            }
            set {
                this.lvIndividualneIntegrovanyField = value;
            }
        }
        
        /// <remarks/>
        public bool LvVyberSkolneho {
            get {
                return this.lvVyberSkolnehoField;
            }
            set {
                this.lvVyberSkolnehoField = value;
            }
        }
        
        /// <remarks/>
        public bool LvStarostlivostZau {
            get {
                return this.lvStarostlivostZauField;
            }
            set {
                this.lvStarostlivostZauField = value;
            }
        }
        
        /// <remarks/>
        public bool LvStarostlivostSau {
            get {
                return this.lvStarostlivostSauField;
            }
            set {
                this.lvStarostlivostSauField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UvZariadeniePraktickehoVyucovania {
            get {
                return this.uvZariadeniePraktickehoVyucovaniaField;
            }
            set {
                this.uvZariadeniePraktickehoVyucovaniaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NdCenaMesacnehoListka {
            get {
                return this.ndCenaMesacnehoListkaField;
            }
            set {
                this.ndCenaMesacnehoListkaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NdCenaMesacnehoListkaSpecified {
            get {
                return this.ndCenaMesacnehoListkaFieldSpecified;
            }
            set {
                this.ndCenaMesacnehoListkaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NdSkutocneVyplateneCestovneZaIViii {
            get {
                return this.ndSkutocneVyplateneCestovneZaIViiiField;
            }
            set {
                this.ndSkutocneVyplateneCestovneZaIViiiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NdSkutocneVyplateneCestovneZaIViiiSpecified {
            get {
                return this.ndSkutocneVyplateneCestovneZaIViiiFieldSpecified;
            }
            set {
                this.ndSkutocneVyplateneCestovneZaIViiiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string UvUbytovanyNaInternate {
            get {
                return this.uvUbytovanyNaInternateField;
            }
            set {
                this.uvUbytovanyNaInternateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SvHodnotenieRocnika {
            get {
                return this.svHodnotenieRocnikaField;
            }
            set {
                this.svHodnotenieRocnikaField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaUcastVSkoleVPrirodeList TB2bAktualizaciaUcastVSkoleVPrirodeList {
            get {
                return this.tB2bAktualizaciaUcastVSkoleVPrirodeListField;
            }
            set {
                this.tB2bAktualizaciaUcastVSkoleVPrirodeListField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaOddVZdravZariadeniList TB2bAktualizaciaOddVZdravZariadeniList {
            get {
                return this.tB2bAktualizaciaOddVZdravZariadeniListField;
            }
            set {
                this.tB2bAktualizaciaOddVZdravZariadeniListField = value;
            }
        }
        
        /// <remarks/>
        public TB2bAktualizaciaUcastVSutaziList TB2bAktualizaciaUcastVSutaziList {
            get {
                return this.tB2bAktualizaciaUcastVSutaziListField;
            }
            set {
                this.tB2bAktualizaciaUcastVSutaziListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaUcastVSkoleVPrirodeList {
        
        private TB2bAktualizaciaUcastVSkoleVPrirode[] tB2bAktualizaciaUcastVSkoleVPrirodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaUcastVSkoleVPrirode")]
        public TB2bAktualizaciaUcastVSkoleVPrirode[] TB2bAktualizaciaUcastVSkoleVPrirode {
            get {
                return this.tB2bAktualizaciaUcastVSkoleVPrirodeField;
            }
            set {
                this.tB2bAktualizaciaUcastVSkoleVPrirodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaUcastVSkoleVPrirode {
        
        private System.DateTime dtObdobieOdField;
        
        private System.DateTime dtObdobieDoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtObdobieOd {
            get {
                return this.dtObdobieOdField;
            }
            set {
                this.dtObdobieOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DtObdobieDo {
            get {
                return this.dtObdobieDoField;
            }
            set {
                this.dtObdobieDoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaOddVZdravZariadeniList {
        
        private TB2bAktualizaciaOddVZdravZariadeni[] tB2bAktualizaciaOddVZdravZariadeniField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaOddVZdravZariadeni")]
        public TB2bAktualizaciaOddVZdravZariadeni[] TB2bAktualizaciaOddVZdravZariadeni {
            get {
                return this.tB2bAktualizaciaOddVZdravZariadeniField;
            }
            set {
                this.tB2bAktualizaciaOddVZdravZariadeniField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaOddVZdravZariadeni {
        
        private string svKodOddeleniaField;
        
        /// <remarks/>
        public string SvKodOddelenia {
            get {
                return this.svKodOddeleniaField;
            }
            set {
                this.svKodOddeleniaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd")]
    public class TB2bAktualizaciaUcastVSutaziList {
        
        private TB2bAktualizaciaUcastVSutazi[] tB2bAktualizaciaUcastVSutaziField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TB2bAktualizaciaUcastVSutazi")]
        public TB2bAktualizaciaUcastVSutazi[] TB2bAktualizaciaUcastVSutazi {
            get {
                return this.tB2bAktualizaciaUcastVSutaziField;
            }
            set {
                this.tB2bAktualizaciaUcastVSutaziField = value;
            }
        }
    }
}

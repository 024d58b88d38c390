namespace ris {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_PracovnyPomer_Out {
        
        private string datumAktualizacieField;
        
        private System.Nullable<System.DateTime> datumDoField;
        
        private bool datumDoFieldSpecified;
        
        private System.Nullable<System.DateTime> datumOdField;
        
        private bool datumOdFieldSpecified;
        
        private System.Nullable<System.DateTime> datumSkonceniaField;
        
        private bool datumSkonceniaFieldSpecified;
        
        private System.Nullable<System.DateTime> datumUkonceniaPracovnehoPomeruField;
        
        private bool datumUkonceniaPracovnehoPomeruFieldSpecified;
        
        private System.Nullable<System.DateTime> datumVznikuField;
        
        private bool datumVznikuFieldSpecified;
        
        private string druhField;
        
        private System.Nullable<int> druhPracovnehoPomeruIdField;
        
        private bool druhPracovnehoPomeruIdFieldSpecified;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<int> iSCOIdField;
        
        private bool iSCOIdFieldSpecified;
        
        private System.Nullable<int> kZAMIdField;
        
        private bool kZAMIdFieldSpecified;
        
        private System.Nullable<int> kategoriaIdField;
        
        private bool kategoriaIdFieldSpecified;
        
        private System.Nullable<int> oblastPosobnostiIdField;
        
        private bool oblastPosobnostiIdFieldSpecified;
        
        private System.Nullable<int> odbornaPraxField;
        
        private bool odbornaPraxFieldSpecified;
        
        private System.Nullable<int> pedagogickaPraxField;
        
        private bool pedagogickaPraxFieldSpecified;
        
        private System.Nullable<int> podkategoriaIdField;
        
        private bool podkategoriaIdFieldSpecified;
        
        private System.Nullable<bool> poverenieCirkviAleboNabozenskejSpolocnostiField;
        
        private bool poverenieCirkviAleboNabozenskejSpolocnostiFieldSpecified;
        
        private System.Nullable<int> pracovnyUvazokIdField;
        
        private bool pracovnyUvazokIdFieldSpecified;
        
        private System.Nullable<int> sposobVyuzivaniaIKTIdField;
        
        private bool sposobVyuzivaniaIKTIdFieldSpecified;
        
        private string statusField;
        
        private System.Nullable<int> statusIdField;
        
        private bool statusIdFieldSpecified;
        
        private string statusKodField;
        
        private System.Nullable<int> typPoberanehoDochodkuIdField;
        
        private bool typPoberanehoDochodkuIdFieldSpecified;
        
        private System.Nullable<int> typPrevadzkyIdField;
        
        private bool typPrevadzkyIdFieldSpecified;
        
        private string typZamestnancaField;
        
        private System.Nullable<int> typZamestnancaIdField;
        
        private bool typZamestnancaIdFieldSpecified;
        
        private System.Nullable<decimal> tyzdennyPracovnyCasField;
        
        private bool tyzdennyPracovnyCasFieldSpecified;
        
        private System.Nullable<decimal> tyzdennyPracovnyUvazokPreSAUField;
        
        private bool tyzdennyPracovnyUvazokPreSAUFieldSpecified;
        
        private System.Nullable<decimal> tyzdennyPracovnyUvazokPreZAUField;
        
        private bool tyzdennyPracovnyUvazokPreZAUFieldSpecified;
        
        private System.Nullable<decimal> tyzdennyUstanovenyRozsahField;
        
        private bool tyzdennyUstanovenyRozsahFieldSpecified;
        
        private System.Nullable<int> zamestnanecIdField;
        
        private bool zamestnanecIdFieldSpecified;
        
        private string zamestnavatelField;
        
        private System.Nullable<int> zamestnavatelIdField;
        
        private bool zamestnavatelIdFieldSpecified;
        
        private System.Nullable<int> zdovodnenieIdField;
        
        private bool zdovodnenieIdFieldSpecified;
        
        /// <summary>
        /// Dátum aktualizácie
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatumAktualizacie {
            get {
                return this.datumAktualizacieField;
            }
            set {
                this.datumAktualizacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumSkoncenia {
            get {
                return this.datumSkonceniaField;
            }
            set {
                this.datumSkonceniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumSkonceniaSpecified {
            get {
                return this.datumSkonceniaFieldSpecified;
            }
            set {
                this.datumSkonceniaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumUkonceniaPracovnehoPomeru {
            get {
                return this.datumUkonceniaPracovnehoPomeruField;
            }
            set {
                this.datumUkonceniaPracovnehoPomeruField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumUkonceniaPracovnehoPomeruSpecified {
            get {
                return this.datumUkonceniaPracovnehoPomeruFieldSpecified;
            }
            set {
                this.datumUkonceniaPracovnehoPomeruFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumVzniku {
            get {
                return this.datumVznikuField;
            }
            set {
                this.datumVznikuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVznikuSpecified {
            get {
                return this.datumVznikuFieldSpecified;
            }
            set {
                this.datumVznikuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Druh {
            get {
                return this.druhField;
            }
            set {
                this.druhField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DruhPracovnehoPomeruId {
            get {
                return this.druhPracovnehoPomeruIdField;
            }
            set {
                this.druhPracovnehoPomeruIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DruhPracovnehoPomeruIdSpecified {
            get {
                return this.druhPracovnehoPomeruIdFieldSpecified;
            }
            set {
                this.druhPracovnehoPomeruIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ISCOId {
            get {
                return this.iSCOIdField;
            }
            set {
                this.iSCOIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISCOIdSpecified {
            get {
                return this.iSCOIdFieldSpecified;
            }
            set {
                this.iSCOIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> KZAMId {
            get {
                return this.kZAMIdField;
            }
            set {
                this.kZAMIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KZAMIdSpecified {
            get {
                return this.kZAMIdFieldSpecified;
            }
            set {
                this.kZAMIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> KategoriaId {
            get {
                return this.kategoriaIdField;
            }
            set {
                this.kategoriaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KategoriaIdSpecified {
            get {
                return this.kategoriaIdFieldSpecified;
            }
            set {
                this.kategoriaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OblastPosobnostiId {
            get {
                return this.oblastPosobnostiIdField;
            }
            set {
                this.oblastPosobnostiIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OblastPosobnostiIdSpecified {
            get {
                return this.oblastPosobnostiIdFieldSpecified;
            }
            set {
                this.oblastPosobnostiIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OdbornaPrax {
            get {
                return this.odbornaPraxField;
            }
            set {
                this.odbornaPraxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OdbornaPraxSpecified {
            get {
                return this.odbornaPraxFieldSpecified;
            }
            set {
                this.odbornaPraxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PedagogickaPrax {
            get {
                return this.pedagogickaPraxField;
            }
            set {
                this.pedagogickaPraxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PedagogickaPraxSpecified {
            get {
                return this.pedagogickaPraxFieldSpecified;
            }
            set {
                this.pedagogickaPraxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PodkategoriaId {
            get {
                return this.podkategoriaIdField;
            }
            set {
                this.podkategoriaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PodkategoriaIdSpecified {
            get {
                return this.podkategoriaIdFieldSpecified;
            }
            set {
                this.podkategoriaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PoverenieCirkviAleboNabozenskejSpolocnosti {
            get {
                return this.poverenieCirkviAleboNabozenskejSpolocnostiField;
            }
            set {
                this.poverenieCirkviAleboNabozenskejSpolocnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoverenieCirkviAleboNabozenskejSpolocnostiSpecified {
            get {
                return this.poverenieCirkviAleboNabozenskejSpolocnostiFieldSpecified;
            }
            set {
                this.poverenieCirkviAleboNabozenskejSpolocnostiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PracovnyUvazokId {
            get {
                return this.pracovnyUvazokIdField;
            }
            set {
                this.pracovnyUvazokIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PracovnyUvazokIdSpecified {
            get {
                return this.pracovnyUvazokIdFieldSpecified;
            }
            set {
                this.pracovnyUvazokIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SposobVyuzivaniaIKTId {
            get {
                return this.sposobVyuzivaniaIKTIdField;
            }
            set {
                this.sposobVyuzivaniaIKTIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SposobVyuzivaniaIKTIdSpecified {
            get {
                return this.sposobVyuzivaniaIKTIdFieldSpecified;
            }
            set {
                this.sposobVyuzivaniaIKTIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> StatusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusIdSpecified {
            get {
                return this.statusIdFieldSpecified;
            }
            set {
                this.statusIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StatusKod {
            get {
                return this.statusKodField;
            }
            set {
                this.statusKodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TypPoberanehoDochodkuId {
            get {
                return this.typPoberanehoDochodkuIdField;
            }
            set {
                this.typPoberanehoDochodkuIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypPoberanehoDochodkuIdSpecified {
            get {
                return this.typPoberanehoDochodkuIdFieldSpecified;
            }
            set {
                this.typPoberanehoDochodkuIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TypPrevadzkyId {
            get {
                return this.typPrevadzkyIdField;
            }
            set {
                this.typPrevadzkyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypPrevadzkyIdSpecified {
            get {
                return this.typPrevadzkyIdFieldSpecified;
            }
            set {
                this.typPrevadzkyIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypZamestnanca {
            get {
                return this.typZamestnancaField;
            }
            set {
                this.typZamestnancaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TypZamestnancaId {
            get {
                return this.typZamestnancaIdField;
            }
            set {
                this.typZamestnancaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypZamestnancaIdSpecified {
            get {
                return this.typZamestnancaIdFieldSpecified;
            }
            set {
                this.typZamestnancaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TyzdennyPracovnyCas {
            get {
                return this.tyzdennyPracovnyCasField;
            }
            set {
                this.tyzdennyPracovnyCasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TyzdennyPracovnyCasSpecified {
            get {
                return this.tyzdennyPracovnyCasFieldSpecified;
            }
            set {
                this.tyzdennyPracovnyCasFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TyzdennyPracovnyUvazokPreSAU {
            get {
                return this.tyzdennyPracovnyUvazokPreSAUField;
            }
            set {
                this.tyzdennyPracovnyUvazokPreSAUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TyzdennyPracovnyUvazokPreSAUSpecified {
            get {
                return this.tyzdennyPracovnyUvazokPreSAUFieldSpecified;
            }
            set {
                this.tyzdennyPracovnyUvazokPreSAUFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TyzdennyPracovnyUvazokPreZAU {
            get {
                return this.tyzdennyPracovnyUvazokPreZAUField;
            }
            set {
                this.tyzdennyPracovnyUvazokPreZAUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TyzdennyPracovnyUvazokPreZAUSpecified {
            get {
                return this.tyzdennyPracovnyUvazokPreZAUFieldSpecified;
            }
            set {
                this.tyzdennyPracovnyUvazokPreZAUFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TyzdennyUstanovenyRozsah {
            get {
                return this.tyzdennyUstanovenyRozsahField;
            }
            set {
                this.tyzdennyUstanovenyRozsahField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TyzdennyUstanovenyRozsahSpecified {
            get {
                return this.tyzdennyUstanovenyRozsahFieldSpecified;
            }
            set {
                this.tyzdennyUstanovenyRozsahFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ZamestnanecId {
            get {
                return this.zamestnanecIdField;
            }
            set {
                this.zamestnanecIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZamestnanecIdSpecified {
            get {
                return this.zamestnanecIdFieldSpecified;
            }
            set {
                this.zamestnanecIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Zamestnavatel {
            get {
                return this.zamestnavatelField;
            }
            set {
                this.zamestnavatelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ZamestnavatelId {
            get {
                return this.zamestnavatelIdField;
            }
            set {
                this.zamestnavatelIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZamestnavatelIdSpecified {
            get {
                return this.zamestnavatelIdFieldSpecified;
            }
            set {
                this.zamestnavatelIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ZdovodnenieId {
            get {
                return this.zdovodnenieIdField;
            }
            set {
                this.zdovodnenieIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZdovodnenieIdSpecified {
            get {
                return this.zdovodnenieIdFieldSpecified;
            }
            set {
                this.zdovodnenieIdFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Zamestnanec
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_Zamestnanec_Out {
        
        private string datumAktualizacieField;
        
        private string eduIdField;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private BusinessDataRecord_JazykovaSposobilost_Out[] jazykoveSposobilostiField;
        
        private System.Nullable<int> karierovyStupenIdField;
        
        private bool karierovyStupenIdFieldSpecified;
        
        private string karierovyStupenNazovField;
        
        private string karierovyStupenNazovSkratenyField;
        
        private string menoField;
        
        private System.Nullable<int> osobaIdField;
        
        private bool osobaIdFieldSpecified;
        
        private BusinessDataRecord_PracovnyPomer_Out[] pracovnePomeryField;
        
        private string priezviskoField;
        
        private BusinessDataRecord_SpecifickeVlastnostiZamestnanca_Out specifickeVlastnostiZamestnancaField;
        
        private BusinessDataRecord_Vzdelanie_Out[] vzdelaniaField;
        
        private System.Nullable<int> zamestnavatelIdField;
        
        private bool zamestnavatelIdFieldSpecified;
        
        private string zamestnavatelNazovField;
        
        /// <summary>
        /// Dátum aktualizácie
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatumAktualizacie {
            get {
                return this.datumAktualizacieField;
            }
            set {
                this.datumAktualizacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EduId {
            get {
                return this.eduIdField;
            }
            set {
                this.eduIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_JazykovaSposobilost_Out[] JazykoveSposobilosti {
            get {
                return this.jazykoveSposobilostiField;
            }
            set {
                this.jazykoveSposobilostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> KarierovyStupenId {
            get {
                return this.karierovyStupenIdField;
            }
            set {
                this.karierovyStupenIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KarierovyStupenIdSpecified {
            get {
                return this.karierovyStupenIdFieldSpecified;
            }
            set {
                this.karierovyStupenIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KarierovyStupenNazov {
            get {
                return this.karierovyStupenNazovField;
            }
            set {
                this.karierovyStupenNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KarierovyStupenNazovSkrateny {
            get {
                return this.karierovyStupenNazovSkratenyField;
            }
            set {
                this.karierovyStupenNazovSkratenyField = value;
            }
        }
        
        /// <summary>
        /// Meno zamestnanca
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OsobaId {
            get {
                return this.osobaIdField;
            }
            set {
                this.osobaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OsobaIdSpecified {
            get {
                return this.osobaIdFieldSpecified;
            }
            set {
                this.osobaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PracovnyPomer_Out[] PracovnePomery {
            get {
                return this.pracovnePomeryField;
            }
            set {
                this.pracovnePomeryField = value;
            }
        }
        
        /// <summary>
        /// Priezvisko zamestnanca
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Priezvisko {
            get {
                return this.priezviskoField;
            }
            set {
                this.priezviskoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessDataRecord_SpecifickeVlastnostiZamestnanca_Out SpecifickeVlastnostiZamestnanca {
            get {
                return this.specifickeVlastnostiZamestnancaField;
            }
            set {
                this.specifickeVlastnostiZamestnancaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_Vzdelanie_Out[] Vzdelania {
            get {
                return this.vzdelaniaField;
            }
            set {
                this.vzdelaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ZamestnavatelId {
            get {
                return this.zamestnavatelIdField;
            }
            set {
                this.zamestnavatelIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZamestnavatelIdSpecified {
            get {
                return this.zamestnavatelIdFieldSpecified;
            }
            set {
                this.zamestnavatelIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZamestnavatelNazov {
            get {
                return this.zamestnavatelNazovField;
            }
            set {
                this.zamestnavatelNazovField = value;
            }
        }
    }

    /// <summary>
    /// Záznamy
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out {
        
        private BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out[] businessDataOutRecordsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out[] BusinessDataOutRecords {
            get {
                return this.businessDataOutRecordsField;
            }
            set {
                this.businessDataOutRecordsField = value;
            }
        }
    }

    /// <summary>
    /// Obal služby
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out {
        
        private BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out businessDataOutField;
        
        private TransEnvOut transEnvOutField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out BusinessDataOut {
            get {
                return this.businessDataOutField;
            }
            set {
                this.businessDataOutField = value;
            }
        }
        
        public TransEnvOut TransEnvOut {
            get {
                return this.transEnvOutField;
            }
            set {
                this.transEnvOutField = value;
            }
        }
    }

    /// <summary>
    /// Záznam
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out {
        
        private string descriptionField;
        
        private string kodSaSZField;
        
        private int processingCodeField;
        
        private bool processingCodeFieldSpecified;
        
        private string recordIdField;
        
        private int stateField;
        
        private bool stateFieldSpecified;
        
        private BusinessDataRecord_Zamestnanec_Out[] zamestnanciField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KodSaSZ {
            get {
                return this.kodSaSZField;
            }
            set {
                this.kodSaSZField = value;
            }
        }
        
        public int ProcessingCode {
            get {
                return this.processingCodeField;
            }
            set {
                this.processingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcessingCodeSpecified {
            get {
                return this.processingCodeFieldSpecified;
            }
            set {
                this.processingCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_Zamestnanec_Out[] Zamestnanci {
            get {
                return this.zamestnanciField;
            }
            set {
                this.zamestnanciField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
    public class BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In {
        
        private string kodSaSZField;
        
        private string recordIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KodSaSZ {
            get {
                return this.kodSaSZField;
            }
            set {
                this.kodSaSZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
    }
}

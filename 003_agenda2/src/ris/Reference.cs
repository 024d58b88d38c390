namespace ris {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts", IsNullable=true)]
    public partial class BusinessDataRecord_KvalifikaciaPreVyucovanie_Out {
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<int> klasifikaciaPredmetuIDField;
        
        private bool klasifikaciaPredmetuIDFieldSpecified;
        
        private string klasifikaciaPredmetuNazovField;
        
        private System.Nullable<int> vzdelanieIDField;
        
        private bool vzdelanieIDFieldSpecified;
        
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
        public System.Nullable<int> KlasifikaciaPredmetuID {
            get {
                return this.klasifikaciaPredmetuIDField;
            }
            set {
                this.klasifikaciaPredmetuIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KlasifikaciaPredmetuIDSpecified {
            get {
                return this.klasifikaciaPredmetuIDFieldSpecified;
            }
            set {
                this.klasifikaciaPredmetuIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KlasifikaciaPredmetuNazov {
            get {
                return this.klasifikaciaPredmetuNazovField;
            }
            set {
                this.klasifikaciaPredmetuNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> VzdelanieID {
            get {
                return this.vzdelanieIDField;
            }
            set {
                this.vzdelanieIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VzdelanieIDSpecified {
            get {
                return this.vzdelanieIDFieldSpecified;
            }
            set {
                this.vzdelanieIDFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts", IsNullable=true)]
    public partial class BusinessDataRecord_KvalifikaciaPreOdbory_Out {
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<int> saUOIDField;
        
        private bool saUOIDFieldSpecified;
        
        private string saUOKodSKOVField;
        
        private string saUOKodSKOVNovyField;
        
        private string saUONazovField;
        
        private string saUOZameranieField;
        
        private System.Nullable<int> vzdelanieIDField;
        
        private bool vzdelanieIDFieldSpecified;
        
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
        public System.Nullable<int> SaUOID {
            get {
                return this.saUOIDField;
            }
            set {
                this.saUOIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SaUOIDSpecified {
            get {
                return this.saUOIDFieldSpecified;
            }
            set {
                this.saUOIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaUOKodSKOV {
            get {
                return this.saUOKodSKOVField;
            }
            set {
                this.saUOKodSKOVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaUOKodSKOVNovy {
            get {
                return this.saUOKodSKOVNovyField;
            }
            set {
                this.saUOKodSKOVNovyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaUONazov {
            get {
                return this.saUONazovField;
            }
            set {
                this.saUONazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SaUOZameranie {
            get {
                return this.saUOZameranieField;
            }
            set {
                this.saUOZameranieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> VzdelanieID {
            get {
                return this.vzdelanieIDField;
            }
            set {
                this.vzdelanieIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VzdelanieIDSpecified {
            get {
                return this.vzdelanieIDFieldSpecified;
            }
            set {
                this.vzdelanieIDFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts", IsNullable=true)]
    public partial class BusinessDataRecord_Vzdelanie_Out {
        
        private string datumAktualizacieField;
        
        private System.Nullable<System.DateTime> datumDoField;
        
        private bool datumDoFieldSpecified;
        
        private System.Nullable<System.DateTime> datumOdField;
        
        private bool datumOdFieldSpecified;
        
        private System.Nullable<System.DateTime> datumVydaniaDokladuField;
        
        private bool datumVydaniaDokladuFieldSpecified;
        
        private string dokladOVzdelaniVydalField;
        
        private System.Nullable<int> druhVzdelaniaIDField;
        
        private bool druhVzdelaniaIDFieldSpecified;
        
        private string druhVzdelaniaNazovField;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private BusinessDataRecord_JazykovaSposobilost_Out[] jazykoveSposobilostiField;
        
        private System.Nullable<int> kategoriaVzdelavaniaIDField;
        
        private bool kategoriaVzdelavaniaIDFieldSpecified;
        
        private string kategoriaVzdelavaniaNazovField;
        
        private BusinessDataRecord_KvalifikaciaPreOdbory_Out[] kvalifikaciePreOdboryField;
        
        private BusinessDataRecord_KvalifikaciaPreVyucovanie_Out[] kvalifikaciePreVyucovanieField;
        
        private System.Nullable<int> kvalifikacnyPredpokladIDField;
        
        private bool kvalifikacnyPredpokladIDFieldSpecified;
        
        private string kvalifikacnyPredpokladNazovField;
        
        private string nazovField;
        
        private System.Nullable<bool> pedagogickaKvalifikovanostField;
        
        private bool pedagogickaKvalifikovanostFieldSpecified;
        
        private string popisField;
        
        private BusinessDataRecord_PrilohaDosiahnuteVzdelanie_Out[] prilohyDosiahnuteVzdelanieField;
        
        private System.Nullable<int> stavDosiahnutehoVzdelaniaIDField;
        
        private bool stavDosiahnutehoVzdelaniaIDFieldSpecified;
        
        private string stavDosiahnutehoVzdelaniaNazovField;
        
        private System.Nullable<int> stupenVzdelaniaIDField;
        
        private bool stupenVzdelaniaIDFieldSpecified;
        
        private string stupenVzdelaniaNazovField;
        
        private BusinessDataRecord_TrenerskeSposobilosti_Out[] trenerskeSposobilostiField;
        
        private System.Nullable<int> typVydanehoDokladuIDField;
        
        private bool typVydanehoDokladuIDFieldSpecified;
        
        private string typVydanehoDokladuNazovField;
        
        private BusinessDataRecord_ZameraniePrePostihnutie_Out[] zameraniaPrePostihnutieField;
        
        private System.Nullable<int> zamestnanecIDField;
        
        private bool zamestnanecIDFieldSpecified;
        
        private string zamestnanecNazovField;
        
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
        public System.Nullable<System.DateTime> DatumVydaniaDokladu {
            get {
                return this.datumVydaniaDokladuField;
            }
            set {
                this.datumVydaniaDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVydaniaDokladuSpecified {
            get {
                return this.datumVydaniaDokladuFieldSpecified;
            }
            set {
                this.datumVydaniaDokladuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DokladOVzdelaniVydal {
            get {
                return this.dokladOVzdelaniVydalField;
            }
            set {
                this.dokladOVzdelaniVydalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DruhVzdelaniaID {
            get {
                return this.druhVzdelaniaIDField;
            }
            set {
                this.druhVzdelaniaIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DruhVzdelaniaIDSpecified {
            get {
                return this.druhVzdelaniaIDFieldSpecified;
            }
            set {
                this.druhVzdelaniaIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DruhVzdelaniaNazov {
            get {
                return this.druhVzdelaniaNazovField;
            }
            set {
                this.druhVzdelaniaNazovField = value;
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
        public System.Nullable<int> KategoriaVzdelavaniaID {
            get {
                return this.kategoriaVzdelavaniaIDField;
            }
            set {
                this.kategoriaVzdelavaniaIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KategoriaVzdelavaniaIDSpecified {
            get {
                return this.kategoriaVzdelavaniaIDFieldSpecified;
            }
            set {
                this.kategoriaVzdelavaniaIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KategoriaVzdelavaniaNazov {
            get {
                return this.kategoriaVzdelavaniaNazovField;
            }
            set {
                this.kategoriaVzdelavaniaNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_KvalifikaciaPreOdbory_Out[] KvalifikaciePreOdbory {
            get {
                return this.kvalifikaciePreOdboryField;
            }
            set {
                this.kvalifikaciePreOdboryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_KvalifikaciaPreVyucovanie_Out[] KvalifikaciePreVyucovanie {
            get {
                return this.kvalifikaciePreVyucovanieField;
            }
            set {
                this.kvalifikaciePreVyucovanieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> KvalifikacnyPredpokladID {
            get {
                return this.kvalifikacnyPredpokladIDField;
            }
            set {
                this.kvalifikacnyPredpokladIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KvalifikacnyPredpokladIDSpecified {
            get {
                return this.kvalifikacnyPredpokladIDFieldSpecified;
            }
            set {
                this.kvalifikacnyPredpokladIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KvalifikacnyPredpokladNazov {
            get {
                return this.kvalifikacnyPredpokladNazovField;
            }
            set {
                this.kvalifikacnyPredpokladNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PedagogickaKvalifikovanost {
            get {
                return this.pedagogickaKvalifikovanostField;
            }
            set {
                this.pedagogickaKvalifikovanostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PedagogickaKvalifikovanostSpecified {
            get {
                return this.pedagogickaKvalifikovanostFieldSpecified;
            }
            set {
                this.pedagogickaKvalifikovanostFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_PrilohaDosiahnuteVzdelanie_Out[] PrilohyDosiahnuteVzdelanie {
            get {
                return this.prilohyDosiahnuteVzdelanieField;
            }
            set {
                this.prilohyDosiahnuteVzdelanieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> StavDosiahnutehoVzdelaniaID {
            get {
                return this.stavDosiahnutehoVzdelaniaIDField;
            }
            set {
                this.stavDosiahnutehoVzdelaniaIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StavDosiahnutehoVzdelaniaIDSpecified {
            get {
                return this.stavDosiahnutehoVzdelaniaIDFieldSpecified;
            }
            set {
                this.stavDosiahnutehoVzdelaniaIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StavDosiahnutehoVzdelaniaNazov {
            get {
                return this.stavDosiahnutehoVzdelaniaNazovField;
            }
            set {
                this.stavDosiahnutehoVzdelaniaNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> StupenVzdelaniaID {
            get {
                return this.stupenVzdelaniaIDField;
            }
            set {
                this.stupenVzdelaniaIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StupenVzdelaniaIDSpecified {
            get {
                return this.stupenVzdelaniaIDFieldSpecified;
            }
            set {
                this.stupenVzdelaniaIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StupenVzdelaniaNazov {
            get {
                return this.stupenVzdelaniaNazovField;
            }
            set {
                this.stupenVzdelaniaNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_TrenerskeSposobilosti_Out[] TrenerskeSposobilosti {
            get {
                return this.trenerskeSposobilostiField;
            }
            set {
                this.trenerskeSposobilostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TypVydanehoDokladuID {
            get {
                return this.typVydanehoDokladuIDField;
            }
            set {
                this.typVydanehoDokladuIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypVydanehoDokladuIDSpecified {
            get {
                return this.typVydanehoDokladuIDFieldSpecified;
            }
            set {
                this.typVydanehoDokladuIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypVydanehoDokladuNazov {
            get {
                return this.typVydanehoDokladuNazovField;
            }
            set {
                this.typVydanehoDokladuNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BusinessDataRecord_ZameraniePrePostihnutie_Out[] ZameraniaPrePostihnutie {
            get {
                return this.zameraniaPrePostihnutieField;
            }
            set {
                this.zameraniaPrePostihnutieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ZamestnanecID {
            get {
                return this.zamestnanecIDField;
            }
            set {
                this.zamestnanecIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZamestnanecIDSpecified {
            get {
                return this.zamestnanecIDFieldSpecified;
            }
            set {
                this.zamestnanecIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZamestnanecNazov {
            get {
                return this.zamestnanecNazovField;
            }
            set {
                this.zamestnanecNazovField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts", IsNullable=true)]
    public partial class BusinessDataRecord_JazykovaSposobilost_Out {
        
        private string datumAktualizacieField;
        
        private System.Nullable<int> dosiahnuteVzdelaneIDField;
        
        private bool dosiahnuteVzdelaneIDFieldSpecified;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<int> jazykIDField;
        
        private bool jazykIDFieldSpecified;
        
        private string jazykNazovField;
        
        private string poznamkaField;
        
        private string stupenOvladaniaJazykaNazovField;
        
        private System.Nullable<int> urovenOvladaniaJazykaIDField;
        
        private bool urovenOvladaniaJazykaIDFieldSpecified;
        
        private string urovenOvladaniaJazykaNazovField;
        
        private System.Nullable<int> zamestnanecIDField;
        
        private bool zamestnanecIDFieldSpecified;
        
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
        public System.Nullable<int> DosiahnuteVzdelaneID {
            get {
                return this.dosiahnuteVzdelaneIDField;
            }
            set {
                this.dosiahnuteVzdelaneIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DosiahnuteVzdelaneIDSpecified {
            get {
                return this.dosiahnuteVzdelaneIDFieldSpecified;
            }
            set {
                this.dosiahnuteVzdelaneIDFieldSpecified = value;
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
        public System.Nullable<int> JazykID {
            get {
                return this.jazykIDField;
            }
            set {
                this.jazykIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JazykIDSpecified {
            get {
                return this.jazykIDFieldSpecified;
            }
            set {
                this.jazykIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JazykNazov {
            get {
                return this.jazykNazovField;
            }
            set {
                this.jazykNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StupenOvladaniaJazykaNazov {
            get {
                return this.stupenOvladaniaJazykaNazovField;
            }
            set {
                this.stupenOvladaniaJazykaNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UrovenOvladaniaJazykaID {
            get {
                return this.urovenOvladaniaJazykaIDField;
            }
            set {
                this.urovenOvladaniaJazykaIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrovenOvladaniaJazykaIDSpecified {
            get {
                return this.urovenOvladaniaJazykaIDFieldSpecified;
            }
            set {
                this.urovenOvladaniaJazykaIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UrovenOvladaniaJazykaNazov {
            get {
                return this.urovenOvladaniaJazykaNazovField;
            }
            set {
                this.urovenOvladaniaJazykaNazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ZamestnanecID {
            get {
                return this.zamestnanecIDField;
            }
            set {
                this.zamestnanecIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZamestnanecIDSpecified {
            get {
                return this.zamestnanecIDFieldSpecified;
            }
            set {
                this.zamestnanecIDFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contr" +
        "acts.DataContracts", IsNullable=true)]
    public partial class BusinessDataRecord_SpecifickeVlastnostiZamestnanca_Out {
        
        private string datumAktualizacieField;
        
        private string iKTKompetencieZamestnancaField;
        
        private System.Nullable<int> iKTKompetencieZamestnancaIdField;
        
        private bool iKTKompetencieZamestnancaIdFieldSpecified;
        
        private string karierovyStupenField;
        
        private System.Nullable<int> karierovyStupenIdField;
        
        private bool karierovyStupenIdFieldSpecified;
        
        private string najvyssiStupenDosiahnutehoVzdelaniaField;
        
        private System.Nullable<int> najvyssiStupenDosiahnutehoVzdelaniaIdField;
        
        private bool najvyssiStupenDosiahnutehoVzdelaniaIdFieldSpecified;
        
        private System.Nullable<decimal> percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostField;
        
        private bool percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostFieldSpecified;
        
        private string zdravotnaPoistovnaField;
        
        private System.Nullable<int> zdravotnaPoistovnaIdField;
        
        private bool zdravotnaPoistovnaIdFieldSpecified;
        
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
        public string IKTKompetencieZamestnanca {
            get {
                return this.iKTKompetencieZamestnancaField;
            }
            set {
                this.iKTKompetencieZamestnancaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IKTKompetencieZamestnancaId {
            get {
                return this.iKTKompetencieZamestnancaIdField;
            }
            set {
                this.iKTKompetencieZamestnancaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IKTKompetencieZamestnancaIdSpecified {
            get {
                return this.iKTKompetencieZamestnancaIdFieldSpecified;
            }
            set {
                this.iKTKompetencieZamestnancaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KarierovyStupen {
            get {
                return this.karierovyStupenField;
            }
            set {
                this.karierovyStupenField = value;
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
        public string NajvyssiStupenDosiahnutehoVzdelania {
            get {
                return this.najvyssiStupenDosiahnutehoVzdelaniaField;
            }
            set {
                this.najvyssiStupenDosiahnutehoVzdelaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> NajvyssiStupenDosiahnutehoVzdelaniaId {
            get {
                return this.najvyssiStupenDosiahnutehoVzdelaniaIdField;
            }
            set {
                this.najvyssiStupenDosiahnutehoVzdelaniaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NajvyssiStupenDosiahnutehoVzdelaniaIdSpecified {
            get {
                return this.najvyssiStupenDosiahnutehoVzdelaniaIdFieldSpecified;
            }
            set {
                this.najvyssiStupenDosiahnutehoVzdelaniaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost {
            get {
                return this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostField;
            }
            set {
                this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnostSpecified {
            get {
                return this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostFieldSpecified;
            }
            set {
                this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZdravotnaPoistovna {
            get {
                return this.zdravotnaPoistovnaField;
            }
            set {
                this.zdravotnaPoistovnaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ZdravotnaPoistovnaId {
            get {
                return this.zdravotnaPoistovnaIdField;
            }
            set {
                this.zdravotnaPoistovnaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZdravotnaPoistovnaIdSpecified {
            get {
                return this.zdravotnaPoistovnaIdFieldSpecified;
            }
            set {
                this.zdravotnaPoistovnaIdFieldSpecified = value;
            }
        }
    }
}

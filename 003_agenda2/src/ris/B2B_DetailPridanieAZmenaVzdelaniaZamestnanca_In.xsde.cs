using System.Xml.Serialization;

namespace ris {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_In {
    
    private BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In[] businessDataInRecordsField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In[] BusinessDataInRecords {
        get {
            return this.businessDataInRecordsField;
        }
        set {
            this.businessDataInRecordsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In {
    
    private string datumAktualizacieField;
    
    private System.Nullable<System.DateTime> datumDoField;
    
    private bool datumDoFieldSpecified;
    
    private System.DateTime datumOdField;
    
    private bool datumOdFieldSpecified;
    
    private System.Nullable<System.DateTime> datumVydaniaDokladuField;
    
    private bool datumVydaniaDokladuFieldSpecified;
    
    private string druhVzdelaniaField;
    
    private string eDU_IDField;
    
    private System.Nullable<int> iDVzdelaniaZamestnancaField;
    
    private bool iDVzdelaniaZamestnancaFieldSpecified;
    
    private string instituciaKtoraVydalaDokladOVzdelaniField;
    
    private string kategoriaVzdelavaniaField;
    
    private string kvalifikacnyPredpokladField;
    
    private string nazovField;
    
    private bool pedagogickaKvalifikovanostField;
    
    private bool pedagogickaKvalifikovanostFieldSpecified;
    
    private string popisField;
    
    private BusinessDataRecord_PrilohaVzdelanie_In[] prilohyVzdelaniaField;
    
    private string recordIdField;
    
    private string saSZKodField;
    
    private string stavDosiahnutehoVzdelaniaField;
    
    private string stupenVzdelaniaSKOVField;
    
    private BusinessDataRecord_TrenerskaSposobilost_In[] trenerskeSposobilostiField;
    
    private string typVydanehoDokladuField;
    
    private BusinessDataRecord_ZameraniePreZdravotnePostihnutie_In[] zameraniaNaZdravotnePostihnututiaField;
    
    private string zamestnavatelDICField;
    
    private string zamestnavatelICOField;
    
    private string zamestnavatelInyIdentifikatorField;
    
    private BusinessDataRecord_ZiskanaJazykovaSposobilost_In[] ziskaneJazykoveSposobilostiField;
    
    private BusinessDataRecord_ZiskanaKvalifikaciaPreOdbory_In[] ziskaneKvalifikaciePreOdboryField;
    
    private BusinessDataRecord_ZiskanaKvalifikovanostPreVyucovaniePredmetu_In[] ziskaneKvalifikovanostiPreVyucovaniePredmetovField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DatumAktualizacie {
        get {
            return this.datumAktualizacieField;
        }
        set {
            this.datumAktualizacieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> DatumDo {
        get {
            return this.datumDoField;
        }
        set {
            this.datumDoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DatumDoSpecified {
        get {
            return this.datumDoFieldSpecified;
        }
        set {
            this.datumDoFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime DatumOd {
        get {
            return this.datumOdField;
        }
        set {
            this.datumOdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DatumOdSpecified {
        get {
            return this.datumOdFieldSpecified;
        }
        set {
            this.datumOdFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> DatumVydaniaDokladu {
        get {
            return this.datumVydaniaDokladuField;
        }
        set {
            this.datumVydaniaDokladuField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DatumVydaniaDokladuSpecified {
        get {
            return this.datumVydaniaDokladuFieldSpecified;
        }
        set {
            this.datumVydaniaDokladuFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DruhVzdelania {
        get {
            return this.druhVzdelaniaField;
        }
        set {
            this.druhVzdelaniaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string EDU_ID {
        get {
            return this.eDU_IDField;
        }
        set {
            this.eDU_IDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> IDVzdelaniaZamestnanca {
        get {
            return this.iDVzdelaniaZamestnancaField;
        }
        set {
            this.iDVzdelaniaZamestnancaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDVzdelaniaZamestnancaSpecified {
        get {
            return this.iDVzdelaniaZamestnancaFieldSpecified;
        }
        set {
            this.iDVzdelaniaZamestnancaFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string InstituciaKtoraVydalaDokladOVzdelani {
        get {
            return this.instituciaKtoraVydalaDokladOVzdelaniField;
        }
        set {
            this.instituciaKtoraVydalaDokladOVzdelaniField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string KategoriaVzdelavania {
        get {
            return this.kategoriaVzdelavaniaField;
        }
        set {
            this.kategoriaVzdelavaniaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string KvalifikacnyPredpoklad {
        get {
            return this.kvalifikacnyPredpokladField;
        }
        set {
            this.kvalifikacnyPredpokladField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Nazov {
        get {
            return this.nazovField;
        }
        set {
            this.nazovField = value;
        }
    }
    
    /// <remarks/>
    public bool PedagogickaKvalifikovanost {
        get {
            return this.pedagogickaKvalifikovanostField;
        }
        set {
            this.pedagogickaKvalifikovanostField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PedagogickaKvalifikovanostSpecified {
        get {
            return this.pedagogickaKvalifikovanostFieldSpecified;
        }
        set {
            this.pedagogickaKvalifikovanostFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Popis {
        get {
            return this.popisField;
        }
        set {
            this.popisField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_PrilohaVzdelanie_In[] PrilohyVzdelania {
        get {
            return this.prilohyVzdelaniaField;
        }
        set {
            this.prilohyVzdelaniaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string RecordId {
        get {
            return this.recordIdField;
        }
        set {
            this.recordIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string SaSZKod {
        get {
            return this.saSZKodField;
        }
        set {
            this.saSZKodField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string StavDosiahnutehoVzdelania {
        get {
            return this.stavDosiahnutehoVzdelaniaField;
        }
        set {
            this.stavDosiahnutehoVzdelaniaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string StupenVzdelaniaSKOV {
        get {
            return this.stupenVzdelaniaSKOVField;
        }
        set {
            this.stupenVzdelaniaSKOVField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_TrenerskaSposobilost_In[] TrenerskeSposobilosti {
        get {
            return this.trenerskeSposobilostiField;
        }
        set {
            this.trenerskeSposobilostiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string TypVydanehoDokladu {
        get {
            return this.typVydanehoDokladuField;
        }
        set {
            this.typVydanehoDokladuField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_ZameraniePreZdravotnePostihnutie_In[] ZameraniaNaZdravotnePostihnututia {
        get {
            return this.zameraniaNaZdravotnePostihnututiaField;
        }
        set {
            this.zameraniaNaZdravotnePostihnututiaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string ZamestnavatelDIC {
        get {
            return this.zamestnavatelDICField;
        }
        set {
            this.zamestnavatelDICField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string ZamestnavatelICO {
        get {
            return this.zamestnavatelICOField;
        }
        set {
            this.zamestnavatelICOField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string ZamestnavatelInyIdentifikator {
        get {
            return this.zamestnavatelInyIdentifikatorField;
        }
        set {
            this.zamestnavatelInyIdentifikatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_ZiskanaJazykovaSposobilost_In[] ZiskaneJazykoveSposobilosti {
        get {
            return this.ziskaneJazykoveSposobilostiField;
        }
        set {
            this.ziskaneJazykoveSposobilostiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_ZiskanaKvalifikaciaPreOdbory_In[] ZiskaneKvalifikaciePreOdbory {
        get {
            return this.ziskaneKvalifikaciePreOdboryField;
        }
        set {
            this.ziskaneKvalifikaciePreOdboryField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_ZiskanaKvalifikovanostPreVyucovaniePredmetu_In[] ZiskaneKvalifikovanostiPreVyucovaniePredmetov {
        get {
            return this.ziskaneKvalifikovanostiPreVyucovaniePredmetovField;
        }
        set {
            this.ziskaneKvalifikovanostiPreVyucovaniePredmetovField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class BusinessDataRecord_PrilohaVzdelanie_In {
    
    private string datumAktualizacieField;
    
    private System.Nullable<int> iDPrilohyField;
    
    private bool iDPrilohyFieldSpecified;
    
    private string recordIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DatumAktualizacie {
        get {
            return this.datumAktualizacieField;
        }
        set {
            this.datumAktualizacieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> IDPrilohy {
        get {
            return this.iDPrilohyField;
        }
        set {
            this.iDPrilohyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDPrilohySpecified {
        get {
            return this.iDPrilohyFieldSpecified;
        }
        set {
            this.iDPrilohyFieldSpecified = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class BusinessDataRecord_TrenerskaSposobilost_In {
    
    private string datumAktualizacieField;
    
    private string druhSportuField;
    
    private System.Nullable<int> iDTrenerskejSposobilostiField;
    
    private bool iDTrenerskejSposobilostiFieldSpecified;
    
    private string kvalifikacnyStupenTreneraField;
    
    private string recordIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DatumAktualizacie {
        get {
            return this.datumAktualizacieField;
        }
        set {
            this.datumAktualizacieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DruhSportu {
        get {
            return this.druhSportuField;
        }
        set {
            this.druhSportuField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> IDTrenerskejSposobilosti {
        get {
            return this.iDTrenerskejSposobilostiField;
        }
        set {
            this.iDTrenerskejSposobilostiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDTrenerskejSposobilostiSpecified {
        get {
            return this.iDTrenerskejSposobilostiFieldSpecified;
        }
        set {
            this.iDTrenerskejSposobilostiFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string KvalifikacnyStupenTrenera {
        get {
            return this.kvalifikacnyStupenTreneraField;
        }
        set {
            this.kvalifikacnyStupenTreneraField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class BusinessDataRecord_ZameraniePreZdravotnePostihnutie_In {
    
    private string datumAktualizacieField;
    
    private System.Nullable<int> iDZameraniaPreZdravotnePostihnutieField;
    
    private bool iDZameraniaPreZdravotnePostihnutieFieldSpecified;
    
    private string prislusnyPostihField;
    
    private string recordIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DatumAktualizacie {
        get {
            return this.datumAktualizacieField;
        }
        set {
            this.datumAktualizacieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> IDZameraniaPreZdravotnePostihnutie {
        get {
            return this.iDZameraniaPreZdravotnePostihnutieField;
        }
        set {
            this.iDZameraniaPreZdravotnePostihnutieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDZameraniaPreZdravotnePostihnutieSpecified {
        get {
            return this.iDZameraniaPreZdravotnePostihnutieFieldSpecified;
        }
        set {
            this.iDZameraniaPreZdravotnePostihnutieFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string PrislusnyPostih {
        get {
            return this.prislusnyPostihField;
        }
        set {
            this.prislusnyPostihField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class BusinessDataRecord_ZiskanaJazykovaSposobilost_In {
    
    private string datumAktualizacieField;
    
    private string eDUIdField;
    
    private System.Nullable<int> iDZiskanejJazykovejSposobilostiField;
    
    private bool iDZiskanejJazykovejSposobilostiFieldSpecified;
    
    private string jazykField;
    
    private string poznamkaField;
    
    private string recordIdField;
    
    private string urovenOvladanieJazykaField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string DatumAktualizacie {
        get {
            return this.datumAktualizacieField;
        }
        set {
            this.datumAktualizacieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string EDUId {
        get {
            return this.eDUIdField;
        }
        set {
            this.eDUIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> IDZiskanejJazykovejSposobilosti {
        get {
            return this.iDZiskanejJazykovejSposobilostiField;
        }
        set {
            this.iDZiskanejJazykovejSposobilostiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDZiskanejJazykovejSposobilostiSpecified {
        get {
            return this.iDZiskanejJazykovejSposobilostiFieldSpecified;
        }
        set {
            this.iDZiskanejJazykovejSposobilostiFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Jazyk {
        get {
            return this.jazykField;
        }
        set {
            this.jazykField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Poznamka {
        get {
            return this.poznamkaField;
        }
        set {
            this.poznamkaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string RecordId {
        get {
            return this.recordIdField;
        }
        set {
            this.recordIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string UrovenOvladanieJazyka {
        get {
            return this.urovenOvladanieJazykaField;
        }
        set {
            this.urovenOvladanieJazykaField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class B2B_DetailPridanieAZmenaVzdelaniaZamestnanca_In {
    
    private BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_In businessDataInField;
    
    private TransEnvIn transEnvInField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_In BusinessDataIn {
        get {
            return this.businessDataInField;
        }
        set {
            this.businessDataInField = value;
        }
    }
    
    /// <remarks/>
    public TransEnvIn TransEnvIn {
        get {
            return this.transEnvInField;
        }
        set {
            this.transEnvInField = value;
        }
    }
}
}

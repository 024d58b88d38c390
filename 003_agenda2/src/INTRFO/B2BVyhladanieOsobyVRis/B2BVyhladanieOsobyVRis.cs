namespace INTRFO.B2BVyhladanieOsobyVRis {
  using System.Xml.Serialization;

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/INTRFOB2BSvc/IINTRFOB2BSvc", IsNullable=false)]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  public class B2BVyhladanieOsobyVRis {
    
    private TransEnv transEnvField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_in.xsd")]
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
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_in.xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_in.xsd", IsNullable=false)]
  public class TransEnv {
    
    private TB2bVyhladanieOsobyVRisIn tB2bVyhladanieOsobyVRisInField;
    
    private string clientCallIdField;
    
    private System.DateTime clientTransactionDateField;
    
    /// <remarks/>
    public TB2bVyhladanieOsobyVRisIn TB2bVyhladanieOsobyVRisIn {
      get {
        return this.tB2bVyhladanieOsobyVRisInField;
      }
      set {
        this.tB2bVyhladanieOsobyVRisInField = value;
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
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_in.xsd")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class TB2bVyhladanieOsobyVRisIn {
    
    private string recordIdField;
    
    private string uvMenoField;
    
    private string uvPriezviskoField;
    
    private string uvRodneCisloField;
    
    private System.DateTime dtDatumNarodeniaField;
    
    private bool dtDatumNarodeniaFieldSpecified;
    
    private string uvRodnePriezviskoField;
    
    private string uvEduidField;
    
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
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string UvMeno {
      get {
        return this.uvMenoField;
      }
      set {
        this.uvMenoField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string UvPriezvisko {
      get {
        return this.uvPriezviskoField;
      }
      set {
        this.uvPriezviskoField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string UvRodneCislo {
      get {
        return this.uvRodneCisloField;
      }
      set {
        this.uvRodneCisloField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime DtDatumNarodenia {
      get {
        return this.dtDatumNarodeniaField;
      }
      set {
        this.dtDatumNarodeniaField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DtDatumNarodeniaSpecified {
      get {
        return this.dtDatumNarodeniaFieldSpecified;
      }
      set {
        this.dtDatumNarodeniaFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string UvRodnePriezvisko {
      get {
        return this.uvRodnePriezviskoField;
      }
      set {
        this.uvRodnePriezviskoField = value;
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
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/INTRFO/B2BVyhladanieOsobyVRis_out.xsd")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class TB2bTicket {
    
    private string nlTicketIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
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

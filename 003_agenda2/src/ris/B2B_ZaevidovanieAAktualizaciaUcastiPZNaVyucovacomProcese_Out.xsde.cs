using System.Xml.Serialization;

namespace ris {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable=true)]
public class B2B_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out {
    
    private BusinessData_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out businessDataOutField;
    
    private TransEnvOut transEnvOutField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public BusinessData_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out BusinessDataOut {
        get {
            return this.businessDataOutField;
        }
        set {
            this.businessDataOutField = value;
        }
    }
    
    /// <remarks/>
    public TransEnvOut TransEnvOut {
        get {
            return this.transEnvOutField;
        }
        set {
            this.transEnvOutField = value;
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
public class BusinessData_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out {
    
    private BusinessDataRecord_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out[] businessDataOutRecordsField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public BusinessDataRecord_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out[] BusinessDataOutRecords {
        get {
            return this.businessDataOutRecordsField;
        }
        set {
            this.businessDataOutRecordsField = value;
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
public class BusinessDataRecord_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out {
    
    private string descriptionField;
    
    private System.Nullable<int> iDUcastiPZNaVyucovacomProceseField;
    
    private bool iDUcastiPZNaVyucovacomProceseFieldSpecified;
    
    private string popisSpracovaniaField;
    
    private int processingCodeField;
    
    private bool processingCodeFieldSpecified;
    
    private string recordIdField;
    
    private int stateField;
    
    private bool stateFieldSpecified;
    
    private string stavSpracovaniaField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> IDUcastiPZNaVyucovacomProcese {
        get {
            return this.iDUcastiPZNaVyucovacomProceseField;
        }
        set {
            this.iDUcastiPZNaVyucovacomProceseField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDUcastiPZNaVyucovacomProceseSpecified {
        get {
            return this.iDUcastiPZNaVyucovacomProceseFieldSpecified;
        }
        set {
            this.iDUcastiPZNaVyucovacomProceseFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string PopisSpracovania {
        get {
            return this.popisSpracovaniaField;
        }
        set {
            this.popisSpracovaniaField = value;
        }
    }
    
    /// <remarks/>
    public int ProcessingCode {
        get {
            return this.processingCodeField;
        }
        set {
            this.processingCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ProcessingCodeSpecified {
        get {
            return this.processingCodeFieldSpecified;
        }
        set {
            this.processingCodeFieldSpecified = value;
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
    public int State {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StateSpecified {
        get {
            return this.stateFieldSpecified;
        }
        set {
            this.stateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string StavSpracovania {
        get {
            return this.stavSpracovaniaField;
        }
        set {
            this.stavSpracovaniaField = value;
        }
    }
}
}

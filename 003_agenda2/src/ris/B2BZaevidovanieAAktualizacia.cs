namespace ris {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("B2BZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZResponse", Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    public partial class B2BZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZResponse {
        
        private B2B_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out b2BZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out B2BZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZResult {
            get {
                return this.b2BZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZResultField;
            }
            set {
                this.b2BZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZResultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ", Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    public partial class B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ {
        
        private B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In b2bInField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResponse", Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    public partial class B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResponse {
        
        private B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out b2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResult {
            get {
                return this.b2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResultField;
            }
            set {
                this.b2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("B2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZ", Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    public partial class B2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZ {
        
        private B2B_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In b2bInField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("B2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZResponse", Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    public partial class B2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZResponse {
        
        private B2B_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out b2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_Out B2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZResult {
            get {
                return this.b2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZResultField;
            }
            set {
                this.b2BZaevidovanieAAktualizaciaPracovnehoCasuVOrganizaciiPZaNPZResultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("B2BZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca", Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    public partial class B2BZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca {
        
        private B2B_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In b2bInField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
}

namespace ris {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAAktualizaciaFinancnychUdajovZamestnancaResponse {
        
        private B2B_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out b2BZaevidovanieAAktualizaciaFinancnychUdajovZamestnancaResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaFinancnychUdajovZamestnanca_Out B2BZaevidovanieAAktualizaciaFinancnychUdajovZamestnancaResult {
            get {
                return this.b2BZaevidovanieAAktualizaciaFinancnychUdajovZamestnancaResultField;
            }
            set {
                this.b2BZaevidovanieAAktualizaciaFinancnychUdajovZamestnancaResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie {
        
        private B2B_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In b2bInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobieResponse {
        
        private B2B_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out b2BZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobieResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobie_Out B2BZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobieResult {
            get {
                return this.b2BZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobieResultField;
            }
            set {
                this.b2BZaevidovanieAAktualizaciaMzdovychProstriedkovZamestnancovZaObdobieResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAktualizaciaEvidencnychPoctovZamestnancovZaObdobie {
        
        private B2B_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In b2bInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAktualizaciaEvidencnychPoctovZamestnancovZaObdobieResponse {
        
        private B2B_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out b2BZaevidovanieAktualizaciaEvidencnychPoctovZamestnancovZaObdobieResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaEvidencnychPoctovZamestnancovZaObdobie_Out B2BZaevidovanieAktualizaciaEvidencnychPoctovZamestnancovZaObdobieResult {
            get {
                return this.b2BZaevidovanieAktualizaciaEvidencnychPoctovZamestnancovZaObdobieResultField;
            }
            set {
                this.b2BZaevidovanieAktualizaciaEvidencnychPoctovZamestnancovZaObdobieResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese {
        
        private B2B_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In b2bInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProceseResponse {
        
        private B2B_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out b2BZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProceseResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_ZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProcese_Out B2BZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProceseResult {
            get {
                return this.b2BZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProceseResultField;
            }
            set {
                this.b2BZaevidovanieAAktualizaciaUcastiPZNaVyucovacomProceseResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAAktualizaciaVzdelaniaZamestnanca {
        
        private B2B_DetailPridanieAZmenaVzdelaniaZamestnanca_In b2bInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_DetailPridanieAZmenaVzdelaniaZamestnanca_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BZaevidovanieAAktualizaciaVzdelaniaZamestnancaResponse {
        
        private B2B_DetailPridanieAZmenaVzdelaniaZamestnanca_Out b2BZaevidovanieAAktualizaciaVzdelaniaZamestnancaResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_DetailPridanieAZmenaVzdelaniaZamestnanca_Out B2BZaevidovanieAAktualizaciaVzdelaniaZamestnancaResult {
            get {
                return this.b2BZaevidovanieAAktualizaciaVzdelaniaZamestnancaResultField;
            }
            set {
                this.b2BZaevidovanieAAktualizaciaVzdelaniaZamestnancaResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly {
        
        private B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In b2bInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResponse {
        
        private B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out b2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResult {
            get {
                return this.b2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResultField;
            }
            set {
                this.b2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BPublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela {
        
        private B2B_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_In b2bInField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_In b2bIn {
            get {
                return this.b2bInField;
            }
            set {
                this.b2bInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ris.minedu.sk")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ris.minedu.sk", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class B2BPublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatelaResponse {
        
        private B2B_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_Out b2BPublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatelaResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public B2B_PublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatela_Out B2BPublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatelaResult {
            get {
                return this.b2BPublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatelaResultField;
            }
            set {
                this.b2BPublikaciaExportUdajovRegistraZamestnancovPreISZamestnavatelaResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In[] businessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In", IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In[] BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In {
            get {
                return this.businessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_InField;
            }
            set {
                this.businessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_KarierovaPozicia_In {
        
        private BusinessDataRecord_KarierovaPozicia_In[] businessDataRecord_KarierovaPozicia_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_KarierovaPozicia_In", IsNullable=true)]
        public BusinessDataRecord_KarierovaPozicia_In[] BusinessDataRecord_KarierovaPozicia_In {
            get {
                return this.businessDataRecord_KarierovaPozicia_InField;
            }
            set {
                this.businessDataRecord_KarierovaPozicia_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_Posobnost_In {
        
        private BusinessDataRecord_Posobnost_In[] businessDataRecord_Posobnost_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_Posobnost_In", IsNullable=true)]
        public BusinessDataRecord_Posobnost_In[] BusinessDataRecord_Posobnost_In {
            get {
                return this.businessDataRecord_Posobnost_InField;
            }
            set {
                this.businessDataRecord_Posobnost_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_PriradenieZamestnancaNaPracovisko_In {
        
        private BusinessDataRecord_PriradenieZamestnancaNaPracovisko_In[] businessDataRecord_PriradenieZamestnancaNaPracovisko_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_PriradenieZamestnancaNaPracovisko_In", IsNullable=true)]
        public BusinessDataRecord_PriradenieZamestnancaNaPracovisko_In[] BusinessDataRecord_PriradenieZamestnancaNaPracovisko_In {
            get {
                return this.businessDataRecord_PriradenieZamestnancaNaPracovisko_InField;
            }
            set {
                this.businessDataRecord_PriradenieZamestnancaNaPracovisko_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_KontaktEmail_In {
        
        private BusinessDataRecord_KontaktEmail_In[] businessDataRecord_KontaktEmail_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_KontaktEmail_In", IsNullable=true)]
        public BusinessDataRecord_KontaktEmail_In[] BusinessDataRecord_KontaktEmail_In {
            get {
                return this.businessDataRecord_KontaktEmail_InField;
            }
            set {
                this.businessDataRecord_KontaktEmail_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_KontaktTelefonFax_In {
        
        private BusinessDataRecord_KontaktTelefonFax_In[] businessDataRecord_KontaktTelefonFax_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_KontaktTelefonFax_In", IsNullable=true)]
        public BusinessDataRecord_KontaktTelefonFax_In[] BusinessDataRecord_KontaktTelefonFax_In {
            get {
                return this.businessDataRecord_KontaktTelefonFax_InField;
            }
            set {
                this.businessDataRecord_KontaktTelefonFax_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_KontaktWWW_In {
        
        private BusinessDataRecord_KontaktWWW_In[] businessDataRecord_KontaktWWW_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_KontaktWWW_In", IsNullable=true)]
        public BusinessDataRecord_KontaktWWW_In[] BusinessDataRecord_KontaktWWW_In {
            get {
                return this.businessDataRecord_KontaktWWW_InField;
            }
            set {
                this.businessDataRecord_KontaktWWW_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out {
        
        private BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out[] businessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_OutField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out", IsNullable=true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out[] BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_Out {
            get {
                return this.businessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_OutField;
            }
            set {
                this.businessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_OutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_KarierovaPozicia_Out {
        
        private BusinessDataRecord_KarierovaPozicia_Out[] businessDataRecord_KarierovaPozicia_OutField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_KarierovaPozicia_Out", IsNullable=true)]
        public BusinessDataRecord_KarierovaPozicia_Out[] BusinessDataRecord_KarierovaPozicia_Out {
            get {
                return this.businessDataRecord_KarierovaPozicia_OutField;
            }
            set {
                this.businessDataRecord_KarierovaPozicia_OutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_Posobnost_Out {
        
        private BusinessDataRecord_Posobnost_Out[] businessDataRecord_Posobnost_OutField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_Posobnost_Out", IsNullable=true)]
        public BusinessDataRecord_Posobnost_Out[] BusinessDataRecord_Posobnost_Out {
            get {
                return this.businessDataRecord_Posobnost_OutField;
            }
            set {
                this.businessDataRecord_Posobnost_OutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContra" +
        "cts", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ArrayOfBusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out {
        
        private BusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out[] businessDataRecord_PriradenieZamestnancaNaPracovisko_OutField;
        
        [System.Xml.Serialization.XmlElementAttribute("BusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out", IsNullable=true)]
        public BusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out[] BusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out {
            get {
                return this.businessDataRecord_PriradenieZamestnancaNaPracovisko_OutField;
            }
            set {
                this.businessDataRecord_PriradenieZamestnancaNaPracovisko_OutField = value;
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ris
{
    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out
    {
        #region Fields

        private BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out businessDataOutField;

        private TransEnvOut transEnvOutField;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out BusinessDataOut
        {
            get { return this.businessDataOutField; }
            set { this.businessDataOutField = value; }
        }

        public TransEnvOut TransEnvOut
        {
            get { return this.transEnvOutField; }
            set { this.transEnvOutField = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In
    {
        #region Fields

        private string datumAktualizacieField;

        private string eduIdField;

        private Nullable<Int32> iKTKompetencieZamestnancaIdField;

        private bool iKTKompetencieZamestnancaIdFieldSpecified;

        private Nullable<Int32> karierovyStupenIdField;

        private bool karierovyStupenIdFieldSpecified;

        private Nullable<Decimal> percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostField;

        private bool percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostFieldSpecified;

        private string recordIdField;

        private string zamestnavatelDICField;

        private string zamestnavatelICOField;

        private string zamestnavatelInyIdentifikatorField;

        private Nullable<Int32> zdravotnaPoistovnaIdField;

        private bool zdravotnaPoistovnaIdFieldSpecified;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public string DatumAktualizacie
        {
            get { return this.datumAktualizacieField; }
            set { this.datumAktualizacieField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string EduId
        {
            get { return this.eduIdField; }
            set { this.eduIdField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IKTKompetencieZamestnancaId
        {
            get { return this.iKTKompetencieZamestnancaIdField; }
            set { this.iKTKompetencieZamestnancaIdField = value; }
        }

        [XmlIgnore]
        public bool IKTKompetencieZamestnancaIdSpecified
        {
            get { return this.iKTKompetencieZamestnancaIdFieldSpecified; }
            set { this.iKTKompetencieZamestnancaIdFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> KarierovyStupenId
        {
            get { return this.karierovyStupenIdField; }
            set { this.karierovyStupenIdField = value; }
        }

        [XmlIgnore]
        public bool KarierovyStupenIdSpecified
        {
            get { return this.karierovyStupenIdFieldSpecified; }
            set { this.karierovyStupenIdFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Decimal> PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost
        {
            get { return this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostField; }
            set { this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostField = value; }
        }

        [XmlIgnore]
        public bool PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnostSpecified
        {
            get { return this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostFieldSpecified; }
            set { this.percentualnyPoklesSchopnostiVykonavatZarobkovuCinnostFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string RecordId
        {
            get { return this.recordIdField; }
            set { this.recordIdField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string ZamestnavatelDIC
        {
            get { return this.zamestnavatelDICField; }
            set { this.zamestnavatelDICField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string ZamestnavatelICO
        {
            get { return this.zamestnavatelICOField; }
            set { this.zamestnavatelICOField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string ZamestnavatelInyIdentifikator
        {
            get { return this.zamestnavatelInyIdentifikatorField; }
            set { this.zamestnavatelInyIdentifikatorField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> ZdravotnaPoistovnaId
        {
            get { return this.zdravotnaPoistovnaIdField; }
            set { this.zdravotnaPoistovnaIdField = value; }
        }

        [XmlIgnore]
        public bool ZdravotnaPoistovnaIdSpecified
        {
            get { return this.zdravotnaPoistovnaIdFieldSpecified; }
            set { this.zdravotnaPoistovnaIdFieldSpecified = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In
    {
        #region Fields

        private BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In[] businessDataInRecordsField;
        #endregion

        #region Properties

        [XmlArray(IsNullable = true)]
        public BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In[] BusinessDataInRecords
        {
            get { return this.businessDataInRecordsField; }
            set { this.businessDataInRecordsField = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In
    {
        #region Fields

        private BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In businessDataInField;

        private TransEnvIn transEnvInField;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In BusinessDataIn
        {
            get { return this.businessDataInField; }
            set { this.businessDataInField = value; }
        }

        public TransEnvIn TransEnvIn
        {
            get { return this.transEnvInField; }
            set { this.transEnvInField = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_KontaktWWW_Out
    {
        #region Fields

        private string descriptionField;

        private Nullable<Int32> iDKonaktZamestnancaField;

        private bool iDKonaktZamestnancaFieldSpecified;

        private Nullable<Int32> iDWwwField;

        private bool iDWwwFieldSpecified;

        private Int32 processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private Int32 stateField;

        private bool stateFieldSpecified;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDKonaktZamestnanca
        {
            get { return this.iDKonaktZamestnancaField; }
            set { this.iDKonaktZamestnancaField = value; }
        }

        [XmlIgnore]
        public bool IDKonaktZamestnancaSpecified
        {
            get { return this.iDKonaktZamestnancaFieldSpecified; }
            set { this.iDKonaktZamestnancaFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDWww
        {
            get { return this.iDWwwField; }
            set { this.iDWwwField = value; }
        }

        [XmlIgnore]
        public bool IDWwwSpecified
        {
            get { return this.iDWwwFieldSpecified; }
            set { this.iDWwwFieldSpecified = value; }
        }

        public Int32 ProcessingCode
        {
            get { return this.processingCodeField; }
            set { this.processingCodeField = value; }
        }

        [XmlIgnore]
        public bool ProcessingCodeSpecified
        {
            get { return this.processingCodeFieldSpecified; }
            set { this.processingCodeFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string RecordId
        {
            get { return this.recordIdField; }
            set { this.recordIdField = value; }
        }

        public Int32 State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlIgnore]
        public bool StateSpecified
        {
            get { return this.stateFieldSpecified; }
            set { this.stateFieldSpecified = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_KontaktTelefonFax_Out
    {
        #region Fields

        private string descriptionField;

        private Nullable<Int32> iDKonaktZamestnancaField;

        private bool iDKonaktZamestnancaFieldSpecified;

        private Nullable<Int32> iDtelefonFaxField;

        private bool iDtelefonFaxFieldSpecified;

        private Int32 processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private Int32 stateField;

        private bool stateFieldSpecified;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDKonaktZamestnanca
        {
            get { return this.iDKonaktZamestnancaField; }
            set { this.iDKonaktZamestnancaField = value; }
        }

        [XmlIgnore]
        public bool IDKonaktZamestnancaSpecified
        {
            get { return this.iDKonaktZamestnancaFieldSpecified; }
            set { this.iDKonaktZamestnancaFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDtelefonFax
        {
            get { return this.iDtelefonFaxField; }
            set { this.iDtelefonFaxField = value; }
        }

        [XmlIgnore]
        public bool IDtelefonFaxSpecified
        {
            get { return this.iDtelefonFaxFieldSpecified; }
            set { this.iDtelefonFaxFieldSpecified = value; }
        }

        public Int32 ProcessingCode
        {
            get { return this.processingCodeField; }
            set { this.processingCodeField = value; }
        }

        [XmlIgnore]
        public bool ProcessingCodeSpecified
        {
            get { return this.processingCodeFieldSpecified; }
            set { this.processingCodeFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string RecordId
        {
            get { return this.recordIdField; }
            set { this.recordIdField = value; }
        }

        public Int32 State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlIgnore]
        public bool StateSpecified
        {
            get { return this.stateFieldSpecified; }
            set { this.stateFieldSpecified = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_KontaktEmail_Out
    {
        #region Fields

        private string descriptionField;

        private Nullable<Int32> iDEmailField;

        private bool iDEmailFieldSpecified;

        private Nullable<Int32> iDKonaktZamestnancaField;

        private bool iDKonaktZamestnancaFieldSpecified;

        private Int32 processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private Int32 stateField;

        private bool stateFieldSpecified;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDEmail
        {
            get { return this.iDEmailField; }
            set { this.iDEmailField = value; }
        }

        [XmlIgnore]
        public bool IDEmailSpecified
        {
            get { return this.iDEmailFieldSpecified; }
            set { this.iDEmailFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDKonaktZamestnanca
        {
            get { return this.iDKonaktZamestnancaField; }
            set { this.iDKonaktZamestnancaField = value; }
        }

        [XmlIgnore]
        public bool IDKonaktZamestnancaSpecified
        {
            get { return this.iDKonaktZamestnancaFieldSpecified; }
            set { this.iDKonaktZamestnancaFieldSpecified = value; }
        }

        public Int32 ProcessingCode
        {
            get { return this.processingCodeField; }
            set { this.processingCodeField = value; }
        }

        [XmlIgnore]
        public bool ProcessingCodeSpecified
        {
            get { return this.processingCodeFieldSpecified; }
            set { this.processingCodeFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string RecordId
        {
            get { return this.recordIdField; }
            set { this.recordIdField = value; }
        }

        public Int32 State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlIgnore]
        public bool StateSpecified
        {
            get { return this.stateFieldSpecified; }
            set { this.stateFieldSpecified = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_KontaktZamestnanca_Out
    {
        #region Fields

        private BusinessDataRecord_KontaktEmail_Out[] emailyField;

        private BusinessDataRecord_KontaktTelefonFax_Out[] telefonyAFaxyField;

        private BusinessDataRecord_KontaktWWW_Out[] wwwStrankyField;
        #endregion

        #region Properties

        [XmlArray(IsNullable = true)]
        public BusinessDataRecord_KontaktEmail_Out[] Emaily
        {
            get { return this.emailyField; }
            set { this.emailyField = value; }
        }

        [XmlArray(IsNullable = true)]
        public BusinessDataRecord_KontaktTelefonFax_Out[] TelefonyAFaxy
        {
            get { return this.telefonyAFaxyField; }
            set { this.telefonyAFaxyField = value; }
        }

        [XmlArray(IsNullable = true)]
        public BusinessDataRecord_KontaktWWW_Out[] WwwStranky
        {
            get { return this.wwwStrankyField; }
            set { this.wwwStrankyField = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out
    {
        #region Fields

        private string descriptionField;

        private Nullable<Int32> iDPriradeniaZamestnancaNaPracoviskoField;

        private bool iDPriradeniaZamestnancaNaPracoviskoFieldSpecified;

        private BusinessDataRecord_KontaktZamestnanca_Out kontaktyNaZamestnancaField;

        private Int32 processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private Int32 stateField;

        private bool stateFieldSpecified;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDPriradeniaZamestnancaNaPracovisko
        {
            get { return this.iDPriradeniaZamestnancaNaPracoviskoField; }
            set { this.iDPriradeniaZamestnancaNaPracoviskoField = value; }
        }

        [XmlIgnore]
        public bool IDPriradeniaZamestnancaNaPracoviskoSpecified
        {
            get { return this.iDPriradeniaZamestnancaNaPracoviskoFieldSpecified; }
            set { this.iDPriradeniaZamestnancaNaPracoviskoFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public BusinessDataRecord_KontaktZamestnanca_Out KontaktyNaZamestnanca
        {
            get { return this.kontaktyNaZamestnancaField; }
            set { this.kontaktyNaZamestnancaField = value; }
        }

        public Int32 ProcessingCode
        {
            get { return this.processingCodeField; }
            set { this.processingCodeField = value; }
        }

        [XmlIgnore]
        public bool ProcessingCodeSpecified
        {
            get { return this.processingCodeFieldSpecified; }
            set { this.processingCodeFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string RecordId
        {
            get { return this.recordIdField; }
            set { this.recordIdField = value; }
        }

        public Int32 State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlIgnore]
        public bool StateSpecified
        {
            get { return this.stateFieldSpecified; }
            set { this.stateFieldSpecified = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_Posobnost_Out
    {
        #region Fields

        private string descriptionField;

        private Nullable<Int32> iDPosobnostiField;

        private bool iDPosobnostiFieldSpecified;

        private BusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out[] priradeniaNaPracoviskoField;

        private Int32 processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private Int32 stateField;

        private bool stateFieldSpecified;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> IDPosobnosti
        {
            get { return this.iDPosobnostiField; }
            set { this.iDPosobnostiField = value; }
        }

        [XmlIgnore]
        public bool IDPosobnostiSpecified
        {
            get { return this.iDPosobnostiFieldSpecified; }
            set { this.iDPosobnostiFieldSpecified = value; }
        }

        [XmlArray(IsNullable = true)]
        public BusinessDataRecord_PriradenieZamestnancaNaPracovisko_Out[] PriradeniaNaPracovisko
        {
            get { return this.priradeniaNaPracoviskoField; }
            set { this.priradeniaNaPracoviskoField = value; }
        }

        public Int32 ProcessingCode
        {
            get { return this.processingCodeField; }
            set { this.processingCodeField = value; }
        }

        [XmlIgnore]
        public bool ProcessingCodeSpecified
        {
            get { return this.processingCodeFieldSpecified; }
            set { this.processingCodeFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string RecordId
        {
            get { return this.recordIdField; }
            set { this.recordIdField = value; }
        }

        public Int32 State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlIgnore]
        public bool StateSpecified
        {
            get { return this.stateFieldSpecified; }
            set { this.stateFieldSpecified = value; }
        }
        #endregion
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/MSSR.RIS.Common.ZAM.WCFB2B.Contracts.DataContracts")]
    public class BusinessDataRecord_KarierovaPozicia_Out
    {
        #region Fields

        private string descriptionField;

        private Nullable<Int32> idField;

        private bool idFieldSpecified;

        private Int32 processingCodeField;

        private bool processingCodeFieldSpecified;

        private string recordIdField;

        private Int32 stateField;

        private bool stateFieldSpecified;
        #endregion

        #region Properties

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> ID
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        [XmlIgnore]
        public bool IDSpecified
        {
            get { return this.idFieldSpecified; }
            set { this.idFieldSpecified = value; }
        }

        public Int32 ProcessingCode
        {
            get { return this.processingCodeField; }
            set { this.processingCodeField = value; }
        }

        [XmlIgnore]
        public bool ProcessingCodeSpecified
        {
            get { return this.processingCodeFieldSpecified; }
            set { this.processingCodeFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string RecordId
        {
            get { return this.recordIdField; }
            set { this.recordIdField = value; }
        }

        public Int32 State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlIgnore]
        public bool StateSpecified
        {
            get { return this.stateFieldSpecified; }
            set { this.stateFieldSpecified = value; }
        }
        #endregion
    }
}

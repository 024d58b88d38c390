namespace agenda2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MainDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MaturitaDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnp_ang = new global::System.Data.DataColumn("p_ang", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ang);
                this.columnp_cas_1 = new global::System.Data.DataColumn("p_cas_1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cas_1);
                this.columnp_cas_2 = new global::System.Data.DataColumn("p_cas_2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cas_2);
                this.columnp_cas_3 = new global::System.Data.DataColumn("p_cas_3", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cas_3);
                this.columnp_cas_4 = new global::System.Data.DataColumn("p_cas_4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cas_4);
                this.columnp_cas_5 = new global::System.Data.DataColumn("p_cas_5", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cas_5);
                this.columnp_cas_d1 = new global::System.Data.DataColumn("p_cas_d1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cas_d1);
                this.columnp_cas_d2 = new global::System.Data.DataColumn("p_cas_d2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cas_d2);
                this.columnp_fra = new global::System.Data.DataColumn("p_fra", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_fra);
                this.columnp_kod = new global::System.Data.DataColumn("p_kod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_kod);
                this.columnp_komisia_1 = new global::System.Data.DataColumn("p_komisia_1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_komisia_1);
                this.columnp_komisia_2 = new global::System.Data.DataColumn("p_komisia_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_komisia_2);
                this.columnp_komisia_3 = new global::System.Data.DataColumn("p_komisia_3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_komisia_3);
                this.columnp_komisia_4 = new global::System.Data.DataColumn("p_komisia_4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_komisia_4);
                this.columnp_komisia_5 = new global::System.Data.DataColumn("p_komisia_5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_komisia_5);
                this.columnp_komisia_d1 = new global::System.Data.DataColumn("p_komisia_d1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_komisia_d1);
                this.columnp_komisia_d2 = new global::System.Data.DataColumn("p_komisia_d2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_komisia_d2);
                this.columnp_matematika = new global::System.Data.DataColumn("p_matematika", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_matematika);
                this.columnp_maturita_celhod = new global::System.Data.DataColumn("p_maturita_celhod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_celhod);
                this.columnp_maturita_cprot = new global::System.Data.DataColumn("p_maturita_cprot", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_cprot);
                this.columnp_maturita_datum = new global::System.Data.DataColumn("p_maturita_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_datum);
                this.columnp_maturita_p1 = new global::System.Data.DataColumn("p_maturita_p1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_p1);
                this.columnp_maturita_p2 = new global::System.Data.DataColumn("p_maturita_p2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_p2);
                this.columnp_maturita_p3 = new global::System.Data.DataColumn("p_maturita_p3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_p3);
                this.columnp_maturita_p4 = new global::System.Data.DataColumn("p_maturita_p4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_p4);
                this.columnp_maturita_p5 = new global::System.Data.DataColumn("p_maturita_p5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_p5);
                this.columnp_maturita_pd1 = new global::System.Data.DataColumn("p_maturita_pd1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_pd1);
                this.columnp_maturita_pd2 = new global::System.Data.DataColumn("p_maturita_pd2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_pd2);
                this.columnp_nem = new global::System.Data.DataColumn("p_nem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_nem);
                this.columnp_porucha = new global::System.Data.DataColumn("p_porucha", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_porucha);
                this.columnp_rus = new global::System.Data.DataColumn("p_rus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_rus);
                this.columnp_spa = new global::System.Data.DataColumn("p_spa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_spa);
                this.columnp_svvp_forma_cj = new global::System.Data.DataColumn("p_svvp_forma_cj", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_svvp_forma_cj);
                this.columnp_tal = new global::System.Data.DataColumn("p_tal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_tal);
                this.columnp_ucebna_1 = new global::System.Data.DataColumn("p_ucebna_1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucebna_1);
                this.columnp_ucebna_2 = new global::System.Data.DataColumn("p_ucebna_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucebna_2);
                this.columnp_ucebna_3 = new global::System.Data.DataColumn("p_ucebna_3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucebna_3);
                this.columnp_ucebna_4 = new global::System.Data.DataColumn("p_ucebna_4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucebna_4);
                this.columnp_ucebna_5 = new global::System.Data.DataColumn("p_ucebna_5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucebna_5);
                this.columnp_ucebna_d1 = new global::System.Data.DataColumn("p_ucebna_d1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucebna_d1);
                this.columnp_ucebna_d2 = new global::System.Data.DataColumn("p_ucebna_d2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucebna_d2);
                this.columnp_uroven_1 = new global::System.Data.DataColumn("p_uroven_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uroven_1);
                this.columnp_uroven_2 = new global::System.Data.DataColumn("p_uroven_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uroven_2);
                this.columnp_uroven_3 = new global::System.Data.DataColumn("p_uroven_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uroven_3);
                this.columnp_uroven_4 = new global::System.Data.DataColumn("p_uroven_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uroven_4);
                this.columnp_uroven_5 = new global::System.Data.DataColumn("p_uroven_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uroven_5);
                this.columnp_uroven_d1 = new global::System.Data.DataColumn("p_uroven_d1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uroven_d1);
                this.columnp_uroven_d2 = new global::System.Data.DataColumn("p_uroven_d2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uroven_d2);
                this.columnp_zaver_celhod = new global::System.Data.DataColumn("p_zaver_celhod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zaver_celhod);
                this.columnp_zaver_celhodALT = new global::System.Data.DataColumn("p_zaver_celhodALT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zaver_celhodALT);
                this.columnp_zaver_cprot = new global::System.Data.DataColumn("p_zaver_cprot", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zaver_cprot);
                this.columnp_zaver_datum = new global::System.Data.DataColumn("p_zaver_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zaver_datum);
                this.columnp_zaver_pisomna = new global::System.Data.DataColumn("p_zaver_pisomna", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zaver_pisomna);
                this.columnp_zaver_prakticka = new global::System.Data.DataColumn("p_zaver_prakticka", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zaver_prakticka);
                this.columnp_zaver_ustna = new global::System.Data.DataColumn("p_zaver_ustna", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zaver_ustna);
                this.columnStudentID = new global::System.Data.DataColumn("StudentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentID);
                this.columnYearID = new global::System.Data.DataColumn("YearID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYearID);
                this.columnp_skupina = new global::System.Data.DataColumn("p_skupina", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina);
                this.columnp_skupina_1 = new global::System.Data.DataColumn("p_skupina_1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina_1);
                this.columnp_skupina_2 = new global::System.Data.DataColumn("p_skupina_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina_2);
                this.columnp_skupina_3 = new global::System.Data.DataColumn("p_skupina_3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina_3);
                this.columnp_skupina_4 = new global::System.Data.DataColumn("p_skupina_4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina_4);
                this.columnp_skupina_5 = new global::System.Data.DataColumn("p_skupina_5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina_5);
                this.columnp_skupina_d1 = new global::System.Data.DataColumn("p_skupina_d1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina_d1);
                this.columnp_skupina_d2 = new global::System.Data.DataColumn("p_skupina_d2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skupina_d2);
                this.columnp_kod_skoly = new global::System.Data.DataColumn("p_kod_skoly", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_kod_skoly);
                this.columnp_nahodne_cislo = new global::System.Data.DataColumn("p_nahodne_cislo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_nahodne_cislo);
                this.columnp_cislo_temy_1 = new global::System.Data.DataColumn("p_cislo_temy_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_temy_1);
                this.columnp_cislo_temy_2 = new global::System.Data.DataColumn("p_cislo_temy_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_temy_2);
                this.columnp_cislo_temy_3 = new global::System.Data.DataColumn("p_cislo_temy_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_temy_3);
                this.columnp_cislo_temy_4 = new global::System.Data.DataColumn("p_cislo_temy_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_temy_4);
                this.columnp_cislo_temy_5 = new global::System.Data.DataColumn("p_cislo_temy_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_temy_5);
                this.columnp_cislo_temy_d1 = new global::System.Data.DataColumn("p_cislo_temy_d1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_temy_d1);
                this.columnp_cislo_temy_d2 = new global::System.Data.DataColumn("p_cislo_temy_d2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_temy_d2);
                this.columnp_pcoz_forma = new global::System.Data.DataColumn("p_pcoz_forma", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pcoz_forma);
                this.columnp_hodnotenia_1 = new global::System.Data.DataColumn("p_hodnotenia_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_hodnotenia_1);
                this.columnp_hodnotenia_2 = new global::System.Data.DataColumn("p_hodnotenia_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_hodnotenia_2);
                this.columnp_hodnotenia_3 = new global::System.Data.DataColumn("p_hodnotenia_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_hodnotenia_3);
                this.columnp_hodnotenia_4 = new global::System.Data.DataColumn("p_hodnotenia_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_hodnotenia_4);
                this.columnp_hodnotenia_5 = new global::System.Data.DataColumn("p_hodnotenia_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_hodnotenia_5);
                this.columnp_hodnotenia_d1 = new global::System.Data.DataColumn("p_hodnotenia_d1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_hodnotenia_d1);
                this.columnp_hodnotenia_d2 = new global::System.Data.DataColumn("p_hodnotenia_d2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_hodnotenia_d2);
                this.columnp_slovensky_jazyk = new global::System.Data.DataColumn("p_slovensky_jazyk", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_slovensky_jazyk);
                this.columnp_sjsl = new global::System.Data.DataColumn("p_sjsl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_sjsl);
                this.columnp_mad = new global::System.Data.DataColumn("p_mad", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_mad);
                this.columnp_ukr = new global::System.Data.DataColumn("p_ukr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ukr);
                this.columnOpakovanie = new global::System.Data.DataColumn("Opakovanie", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpakovanie);
                this.columnp_maturita_z1 = new global::System.Data.DataColumn("p_maturita_z1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_z1);
                this.columnp_maturita_z2 = new global::System.Data.DataColumn("p_maturita_z2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_z2);
                this.columnp_maturita_z3 = new global::System.Data.DataColumn("p_maturita_z3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_z3);
                this.columnp_maturita_z4 = new global::System.Data.DataColumn("p_maturita_z4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_z4);
                this.columnp_maturita_z5 = new global::System.Data.DataColumn("p_maturita_z5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_z5);
                this.columnp_maturita_zd1 = new global::System.Data.DataColumn("p_maturita_zd1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_zd1);
                this.columnp_maturita_zd2 = new global::System.Data.DataColumn("p_maturita_zd2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_maturita_zd2);
                this.columnp_percentil_1 = new global::System.Data.DataColumn("p_percentil_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_percentil_1);
                this.columnp_percentil_2 = new global::System.Data.DataColumn("p_percentil_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_percentil_2);
                this.columnp_percentil_3 = new global::System.Data.DataColumn("p_percentil_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_percentil_3);
                this.columnp_percentil_4 = new global::System.Data.DataColumn("p_percentil_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_percentil_4);
                this.columnp_percentil_5 = new global::System.Data.DataColumn("p_percentil_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_percentil_5);
                this.columnp_percentil_d1 = new global::System.Data.DataColumn("p_percentil_d1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_percentil_d1);
                this.columnp_percentil_d2 = new global::System.Data.DataColumn("p_percentil_d2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_percentil_d2);
                this.columnp_pisomna_1 = new global::System.Data.DataColumn("p_pisomna_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pisomna_1);
                this.columnp_pisomna_2 = new global::System.Data.DataColumn("p_pisomna_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pisomna_2);
                this.columnp_pisomna_3 = new global::System.Data.DataColumn("p_pisomna_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pisomna_3);
                this.columnp_pisomna_4 = new global::System.Data.DataColumn("p_pisomna_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pisomna_4);
                this.columnp_pisomna_5 = new global::System.Data.DataColumn("p_pisomna_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pisomna_5);
                this.columnp_pisomna_d1 = new global::System.Data.DataColumn("p_pisomna_d1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pisomna_d1);
                this.columnp_pisomna_d2 = new global::System.Data.DataColumn("p_pisomna_d2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pisomna_d2);
                this.columnp_ustna_1 = new global::System.Data.DataColumn("p_ustna_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ustna_1);
                this.columnp_ustna_2 = new global::System.Data.DataColumn("p_ustna_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ustna_2);
                this.columnp_ustna_3 = new global::System.Data.DataColumn("p_ustna_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ustna_3);
                this.columnp_ustna_4 = new global::System.Data.DataColumn("p_ustna_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ustna_4);
                this.columnp_ustna_5 = new global::System.Data.DataColumn("p_ustna_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ustna_5);
                this.columnp_ustna_d1 = new global::System.Data.DataColumn("p_ustna_d1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ustna_d1);
                this.columnp_ustna_d2 = new global::System.Data.DataColumn("p_ustna_d2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ustna_d2);
                this.columnp_praktik_1 = new global::System.Data.DataColumn("p_praktik_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praktik_1);
                this.columnp_praktik_2 = new global::System.Data.DataColumn("p_praktik_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praktik_2);
                this.columnp_praktik_3 = new global::System.Data.DataColumn("p_praktik_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praktik_3);
                this.columnp_praktik_4 = new global::System.Data.DataColumn("p_praktik_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praktik_4);
                this.columnp_praktik_5 = new global::System.Data.DataColumn("p_praktik_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praktik_5);
                this.columnp_praktik_d1 = new global::System.Data.DataColumn("p_praktik_d1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praktik_d1);
                this.columnp_praktik_d2 = new global::System.Data.DataColumn("p_praktik_d2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praktik_d2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnOpakovanie,
                                this.columnStudentID}, true));
                this.columnStudentID.AllowDBNull = false;
                this.columnOpakovanie.AllowDBNull = false;
                this.columnp_maturita_z1.MaxLength = 10;
                this.columnp_maturita_z2.MaxLength = 10;
                this.columnp_maturita_z3.MaxLength = 10;
                this.columnp_maturita_z4.MaxLength = 10;
                this.columnp_maturita_z5.MaxLength = 10;
                this.columnp_maturita_zd1.MaxLength = 10;
                this.columnp_maturita_zd2.MaxLength = 10;
                this.columnp_percentil_1.MaxLength = 10;
                this.columnp_percentil_2.MaxLength = 10;
                this.columnp_percentil_3.MaxLength = 10;
                this.columnp_percentil_4.MaxLength = 10;
                this.columnp_percentil_5.MaxLength = 10;
                this.columnp_percentil_d1.MaxLength = 10;
                this.columnp_percentil_d2.MaxLength = 10;
                this.columnp_pisomna_1.MaxLength = 10;
                this.columnp_pisomna_2.MaxLength = 10;
                this.columnp_pisomna_3.MaxLength = 10;
                this.columnp_pisomna_4.MaxLength = 10;
                this.columnp_pisomna_5.MaxLength = 10;
                this.columnp_pisomna_d1.MaxLength = 10;
                this.columnp_pisomna_d2.MaxLength = 10;
                this.columnp_ustna_1.MaxLength = 10;
                this.columnp_ustna_2.MaxLength = 10;
                this.columnp_ustna_3.MaxLength = 10;
                this.columnp_ustna_4.MaxLength = 10;
                this.columnp_ustna_5.MaxLength = 10;
                this.columnp_ustna_d1.MaxLength = 10;
                this.columnp_ustna_d2.MaxLength = 10;
                this.columnp_praktik_1.MaxLength = 10;
                this.columnp_praktik_2.MaxLength = 10;
                this.columnp_praktik_3.MaxLength = 10;
                this.columnp_praktik_4.MaxLength = 10;
                this.columnp_praktik_5.MaxLength = 10;
                this.columnp_praktik_d1.MaxLength = 10;
                this.columnp_praktik_d2.MaxLength = 10;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MaturitaRow NewMaturitaRow() {
                return ((MaturitaRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MaturitaRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MaturitaRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MaturitaRowChanged != null)) {
                    this.MaturitaRowChanged(this, new MaturitaRowChangeEvent(((MaturitaRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MaturitaRowChanging != null)) {
                    this.MaturitaRowChanging(this, new MaturitaRowChangeEvent(((MaturitaRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.maturitaRowDeleted != null)) {
                    this.maturitaRowDeleted(this, new MaturitaRowChangeEvent(((MaturitaRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MaturitaRowDeleting != null)) {
                    this.MaturitaRowDeleting(this, new MaturitaRowChangeEvent(((MaturitaRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveMaturitaRow(MaturitaRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591

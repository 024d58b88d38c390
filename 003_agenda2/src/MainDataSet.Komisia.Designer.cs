#pragma warning disable 1591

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
        public partial class KomisiaDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public KomisiaRow AddKomisiaRow(int KomisiaID, int MaxZiakovVBloku, int MaxZiakovZaDen, string Nazov, System.DateTime p_platnost_do, System.DateTime p_platnost_od, string p_predseda, int p_predseda_ucitel, string p_skratka, string p_skusajuci1, int p_skusajuci1_ucitel, string p_skusajuci2, int p_skusajuci2_ucitel, string p_skusajuci3, int p_skusajuci3_ucitel, string p_skusajuci4, int p_skusajuci4_ucitel, string p_skusajuci5, int p_skusajuci5_ucitel, string p_skusajuci6, int p_skusajuci6_ucitel, string p_skusajuci7, int p_skusajuci7_ucitel, int p_suvisiaci_predmet1, int p_suvisiaci_predmet10, int p_suvisiaci_predmet11, int p_suvisiaci_predmet12, int p_suvisiaci_predmet13, int p_suvisiaci_predmet14, int p_suvisiaci_predmet15, int p_suvisiaci_predmet16, int p_suvisiaci_predmet17, int p_suvisiaci_predmet18, int p_suvisiaci_predmet19, int p_suvisiaci_predmet2, int p_suvisiaci_predmet20, int p_suvisiaci_predmet3, int p_suvisiaci_predmet4, int p_suvisiaci_predmet5, int p_suvisiaci_predmet6, int p_suvisiaci_predmet7, int p_suvisiaci_predmet8, int p_suvisiaci_predmet9, string Popis, int PredmetID, int PripravaPocasVyhodnotenia, int UcebnaID, int VyhodnoteniePauza, string p_skusajuci8, int p_skusajuci8_ucitel, int p_suvisiaci_predmet21, int p_suvisiaci_predmet22, int p_suvisiaci_predmet23, int p_suvisiaci_predmet24, int p_suvisiaci_predmet25, int p_suvisiaci_predmet26, int p_suvisiaci_predmet27, int p_suvisiaci_predmet28, int p_suvisiaci_predmet29, int p_suvisiaci_predmet30, string p_skusajuci9, int p_skusajuci9_ucitel, string p_skusajuci10, int p_skusajuci10_ucitel, string p_skusajuci11, int p_skusajuci11_ucitel, string p_skusajuci12, int p_skusajuci12_ucitel, string p_skusajuci13, int p_skusajuci13_ucitel, string p_skusajuci14, int p_skusajuci14_ucitel, string p_skusajuci15, int p_skusajuci15_ucitel) {
                KomisiaRow rowKomisiaRow = ((KomisiaRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        KomisiaID,
                        MaxZiakovVBloku,
                        MaxZiakovZaDen,
                        Nazov,
                        p_platnost_do,
                        p_platnost_od,
                        p_predseda,
                        p_predseda_ucitel,
                        p_skratka,
                        p_skusajuci1,
                        p_skusajuci1_ucitel,
                        p_skusajuci2,
                        p_skusajuci2_ucitel,
                        p_skusajuci3,
                        p_skusajuci3_ucitel,
                        p_skusajuci4,
                        p_skusajuci4_ucitel,
                        p_skusajuci5,
                        p_skusajuci5_ucitel,
                        p_skusajuci6,
                        p_skusajuci6_ucitel,
                        p_skusajuci7,
                        p_skusajuci7_ucitel,
                        p_suvisiaci_predmet1,
                        p_suvisiaci_predmet10,
                        p_suvisiaci_predmet11,
                        p_suvisiaci_predmet12,
                        p_suvisiaci_predmet13,
                        p_suvisiaci_predmet14,
                        p_suvisiaci_predmet15,
                        p_suvisiaci_predmet16,
                        p_suvisiaci_predmet17,
                        p_suvisiaci_predmet18,
                        p_suvisiaci_predmet19,
                        p_suvisiaci_predmet2,
                        p_suvisiaci_predmet20,
                        p_suvisiaci_predmet3,
                        p_suvisiaci_predmet4,
                        p_suvisiaci_predmet5,
                        p_suvisiaci_predmet6,
                        p_suvisiaci_predmet7,
                        p_suvisiaci_predmet8,
                        p_suvisiaci_predmet9,
                        Popis,
                        PredmetID,
                        PripravaPocasVyhodnotenia,
                        UcebnaID,
                        VyhodnoteniePauza,
                        p_skusajuci8,
                        p_skusajuci8_ucitel,
                        p_suvisiaci_predmet21,
                        p_suvisiaci_predmet22,
                        p_suvisiaci_predmet23,
                        p_suvisiaci_predmet24,
                        p_suvisiaci_predmet25,
                        p_suvisiaci_predmet26,
                        p_suvisiaci_predmet27,
                        p_suvisiaci_predmet28,
                        p_suvisiaci_predmet29,
                        p_suvisiaci_predmet30,
                        p_skusajuci9,
                        p_skusajuci9_ucitel,
                        p_skusajuci10,
                        p_skusajuci10_ucitel,
                        p_skusajuci11,
                        p_skusajuci11_ucitel,
                        p_skusajuci12,
                        p_skusajuci12_ucitel,
                        p_skusajuci13,
                        p_skusajuci13_ucitel,
                        p_skusajuci14,
                        p_skusajuci14_ucitel,
                        p_skusajuci15,
                        p_skusajuci15_ucitel};
                rowKomisiaRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowKomisiaRow);
                return rowKomisiaRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public KomisiaRow FindByKomisiaID(int KomisiaID) {
          
                
            return ((KomisiaRow)(this.Rows.Find(new object[] {KomisiaID})));
            }

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                KomisiaDataTable cln = ((KomisiaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new KomisiaDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnKomisiaID = base.Columns["KomisiaID"];
                this.columnMaxZiakovVBloku = base.Columns["MaxZiakovVBloku"];
                this.columnMaxZiakovZaDen = base.Columns["MaxZiakovZaDen"];
                this.columnNazov = base.Columns["Nazov"];
                this.columnp_platnost_do = base.Columns["p_platnost_do"];
                this.columnp_platnost_od = base.Columns["p_platnost_od"];
                this.columnp_predseda = base.Columns["p_predseda"];
                this.columnp_predseda_ucitel = base.Columns["p_predseda_ucitel"];
                this.columnp_skratka = base.Columns["p_skratka"];
                this.columnp_skusajuci1 = base.Columns["p_skusajuci1"];
                this.columnp_skusajuci1_ucitel = base.Columns["p_skusajuci1_ucitel"];
                this.columnp_skusajuci2 = base.Columns["p_skusajuci2"];
                this.columnp_skusajuci2_ucitel = base.Columns["p_skusajuci2_ucitel"];
                this.columnp_skusajuci3 = base.Columns["p_skusajuci3"];
                this.columnp_skusajuci3_ucitel = base.Columns["p_skusajuci3_ucitel"];
                this.columnp_skusajuci4 = base.Columns["p_skusajuci4"];
                this.columnp_skusajuci4_ucitel = base.Columns["p_skusajuci4_ucitel"];
                this.columnp_skusajuci5 = base.Columns["p_skusajuci5"];
                this.columnp_skusajuci5_ucitel = base.Columns["p_skusajuci5_ucitel"];
                this.columnp_skusajuci6 = base.Columns["p_skusajuci6"];
                this.columnp_skusajuci6_ucitel = base.Columns["p_skusajuci6_ucitel"];
                this.columnp_skusajuci7 = base.Columns["p_skusajuci7"];
                this.columnp_skusajuci7_ucitel = base.Columns["p_skusajuci7_ucitel"];
                this.columnp_suvisiaci_predmet1 = base.Columns["p_suvisiaci_predmet1"];
                this.columnp_suvisiaci_predmet10 = base.Columns["p_suvisiaci_predmet10"];
                this.columnp_suvisiaci_predmet11 = base.Columns["p_suvisiaci_predmet11"];
                this.columnp_suvisiaci_predmet12 = base.Columns["p_suvisiaci_predmet12"];
                this.columnp_suvisiaci_predmet13 = base.Columns["p_suvisiaci_predmet13"];
                this.columnp_suvisiaci_predmet14 = base.Columns["p_suvisiaci_predmet14"];
                this.columnp_suvisiaci_predmet15 = base.Columns["p_suvisiaci_predmet15"];
                this.columnp_suvisiaci_predmet16 = base.Columns["p_suvisiaci_predmet16"];
                this.columnp_suvisiaci_predmet17 = base.Columns["p_suvisiaci_predmet17"];
                this.columnp_suvisiaci_predmet18 = base.Columns["p_suvisiaci_predmet18"];
                this.columnp_suvisiaci_predmet19 = base.Columns["p_suvisiaci_predmet19"];
                this.columnp_suvisiaci_predmet2 = base.Columns["p_suvisiaci_predmet2"];
                this.columnp_suvisiaci_predmet20 = base.Columns["p_suvisiaci_predmet20"];
                this.columnp_suvisiaci_predmet3 = base.Columns["p_suvisiaci_predmet3"];
                this.columnp_suvisiaci_predmet4 = base.Columns["p_suvisiaci_predmet4"];
                this.columnp_suvisiaci_predmet5 = base.Columns["p_suvisiaci_predmet5"];
                this.columnp_suvisiaci_predmet6 = base.Columns["p_suvisiaci_predmet6"];
                this.columnp_suvisiaci_predmet7 = base.Columns["p_suvisiaci_predmet7"];
                this.columnp_suvisiaci_predmet8 = base.Columns["p_suvisiaci_predmet8"];
                this.columnp_suvisiaci_predmet9 = base.Columns["p_suvisiaci_predmet9"];
                this.columnPopis = base.Columns["Popis"];
                this.columnPredmetID = base.Columns["PredmetID"];
                this.columnPripravaPocasVyhodnotenia = base.Columns["PripravaPocasVyhodnotenia"];
                this.columnUcebnaID = base.Columns["UcebnaID"];
                this.columnVyhodnoteniePauza = base.Columns["VyhodnoteniePauza"];
                this.columnp_skusajuci8 = base.Columns["p_skusajuci8"];
                this.columnp_skusajuci8_ucitel = base.Columns["p_skusajuci8_ucitel"];
                this.columnp_suvisiaci_predmet21 = base.Columns["p_suvisiaci_predmet21"];
                this.columnp_suvisiaci_predmet22 = base.Columns["p_suvisiaci_predmet22"];
                this.columnp_suvisiaci_predmet23 = base.Columns["p_suvisiaci_predmet23"];
                this.columnp_suvisiaci_predmet24 = base.Columns["p_suvisiaci_predmet24"];
                this.columnp_suvisiaci_predmet25 = base.Columns["p_suvisiaci_predmet25"];
                this.columnp_suvisiaci_predmet26 = base.Columns["p_suvisiaci_predmet26"];
                this.columnp_suvisiaci_predmet27 = base.Columns["p_suvisiaci_predmet27"];
                this.columnp_suvisiaci_predmet28 = base.Columns["p_suvisiaci_predmet28"];
                this.columnp_suvisiaci_predmet29 = base.Columns["p_suvisiaci_predmet29"];
                this.columnp_suvisiaci_predmet30 = base.Columns["p_suvisiaci_predmet30"];
                this.columnp_skusajuci9 = base.Columns["p_skusajuci9"];
                this.columnp_skusajuci9_ucitel = base.Columns["p_skusajuci9_ucitel"];
                this.columnp_skusajuci10 = base.Columns["p_skusajuci10"];
                this.columnp_skusajuci10_ucitel = base.Columns["p_skusajuci10_ucitel"];
                this.columnp_skusajuci11 = base.Columns["p_skusajuci11"];
                this.columnp_skusajuci11_ucitel = base.Columns["p_skusajuci11_ucitel"];
                this.columnp_skusajuci12 = base.Columns["p_skusajuci12"];
                this.columnp_skusajuci12_ucitel = base.Columns["p_skusajuci12_ucitel"];
                this.columnp_skusajuci13 = base.Columns["p_skusajuci13"];
                this.columnp_skusajuci13_ucitel = base.Columns["p_skusajuci13_ucitel"];
                this.columnp_skusajuci14 = base.Columns["p_skusajuci14"];
                this.columnp_skusajuci14_ucitel = base.Columns["p_skusajuci14_ucitel"];
                this.columnp_skusajuci15 = base.Columns["p_skusajuci15"];
                this.columnp_skusajuci15_ucitel = base.Columns["p_skusajuci15_ucitel"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnKomisiaID = new global::System.Data.DataColumn("KomisiaID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKomisiaID);
                this.columnMaxZiakovVBloku = new global::System.Data.DataColumn("MaxZiakovVBloku", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxZiakovVBloku);
                this.columnMaxZiakovZaDen = new global::System.Data.DataColumn("MaxZiakovZaDen", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxZiakovZaDen);
                this.columnNazov = new global::System.Data.DataColumn("Nazov", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNazov);
                this.columnp_platnost_do = new global::System.Data.DataColumn("p_platnost_do", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_platnost_do);
                this.columnp_platnost_od = new global::System.Data.DataColumn("p_platnost_od", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_platnost_od);
                this.columnp_predseda = new global::System.Data.DataColumn("p_predseda", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_predseda);
                this.columnp_predseda_ucitel = new global::System.Data.DataColumn("p_predseda_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_predseda_ucitel);
                this.columnp_skratka = new global::System.Data.DataColumn("p_skratka", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skratka);
                this.columnp_skusajuci1 = new global::System.Data.DataColumn("p_skusajuci1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci1);
                this.columnp_skusajuci1_ucitel = new global::System.Data.DataColumn("p_skusajuci1_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci1_ucitel);
                this.columnp_skusajuci2 = new global::System.Data.DataColumn("p_skusajuci2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci2);
                this.columnp_skusajuci2_ucitel = new global::System.Data.DataColumn("p_skusajuci2_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci2_ucitel);
                this.columnp_skusajuci3 = new global::System.Data.DataColumn("p_skusajuci3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci3);
                this.columnp_skusajuci3_ucitel = new global::System.Data.DataColumn("p_skusajuci3_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci3_ucitel);
                this.columnp_skusajuci4 = new global::System.Data.DataColumn("p_skusajuci4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci4);
                this.columnp_skusajuci4_ucitel = new global::System.Data.DataColumn("p_skusajuci4_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci4_ucitel);
                this.columnp_skusajuci5 = new global::System.Data.DataColumn("p_skusajuci5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci5);
                this.columnp_skusajuci5_ucitel = new global::System.Data.DataColumn("p_skusajuci5_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci5_ucitel);
                this.columnp_skusajuci6 = new global::System.Data.DataColumn("p_skusajuci6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci6);
                this.columnp_skusajuci6_ucitel = new global::System.Data.DataColumn("p_skusajuci6_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci6_ucitel);
                this.columnp_skusajuci7 = new global::System.Data.DataColumn("p_skusajuci7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci7);
                this.columnp_skusajuci7_ucitel = new global::System.Data.DataColumn("p_skusajuci7_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci7_ucitel);
                this.columnp_suvisiaci_predmet1 = new global::System.Data.DataColumn("p_suvisiaci_predmet1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet1);
                this.columnp_suvisiaci_predmet10 = new global::System.Data.DataColumn("p_suvisiaci_predmet10", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet10);
                this.columnp_suvisiaci_predmet11 = new global::System.Data.DataColumn("p_suvisiaci_predmet11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet11);
                this.columnp_suvisiaci_predmet12 = new global::System.Data.DataColumn("p_suvisiaci_predmet12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet12);
                this.columnp_suvisiaci_predmet13 = new global::System.Data.DataColumn("p_suvisiaci_predmet13", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet13);
                this.columnp_suvisiaci_predmet14 = new global::System.Data.DataColumn("p_suvisiaci_predmet14", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet14);
                this.columnp_suvisiaci_predmet15 = new global::System.Data.DataColumn("p_suvisiaci_predmet15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet15);
                this.columnp_suvisiaci_predmet16 = new global::System.Data.DataColumn("p_suvisiaci_predmet16", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet16);
                this.columnp_suvisiaci_predmet17 = new global::System.Data.DataColumn("p_suvisiaci_predmet17", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet17);
                this.columnp_suvisiaci_predmet18 = new global::System.Data.DataColumn("p_suvisiaci_predmet18", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet18);
                this.columnp_suvisiaci_predmet19 = new global::System.Data.DataColumn("p_suvisiaci_predmet19", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet19);
                this.columnp_suvisiaci_predmet2 = new global::System.Data.DataColumn("p_suvisiaci_predmet2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet2);
                this.columnp_suvisiaci_predmet20 = new global::System.Data.DataColumn("p_suvisiaci_predmet20", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet20);
                this.columnp_suvisiaci_predmet3 = new global::System.Data.DataColumn("p_suvisiaci_predmet3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet3);
                this.columnp_suvisiaci_predmet4 = new global::System.Data.DataColumn("p_suvisiaci_predmet4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet4);
                this.columnp_suvisiaci_predmet5 = new global::System.Data.DataColumn("p_suvisiaci_predmet5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet5);
                this.columnp_suvisiaci_predmet6 = new global::System.Data.DataColumn("p_suvisiaci_predmet6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet6);
                this.columnp_suvisiaci_predmet7 = new global::System.Data.DataColumn("p_suvisiaci_predmet7", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet7);
                this.columnp_suvisiaci_predmet8 = new global::System.Data.DataColumn("p_suvisiaci_predmet8", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet8);
                this.columnp_suvisiaci_predmet9 = new global::System.Data.DataColumn("p_suvisiaci_predmet9", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet9);
                this.columnPopis = new global::System.Data.DataColumn("Popis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPopis);
                this.columnPredmetID = new global::System.Data.DataColumn("PredmetID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPredmetID);
                this.columnPripravaPocasVyhodnotenia = new global::System.Data.DataColumn("PripravaPocasVyhodnotenia", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPripravaPocasVyhodnotenia);
                this.columnUcebnaID = new global::System.Data.DataColumn("UcebnaID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUcebnaID);
                this.columnVyhodnoteniePauza = new global::System.Data.DataColumn("VyhodnoteniePauza", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVyhodnoteniePauza);
                this.columnp_skusajuci8 = new global::System.Data.DataColumn("p_skusajuci8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci8);
                this.columnp_skusajuci8_ucitel = new global::System.Data.DataColumn("p_skusajuci8_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci8_ucitel);
                this.columnp_suvisiaci_predmet21 = new global::System.Data.DataColumn("p_suvisiaci_predmet21", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet21);
                this.columnp_suvisiaci_predmet22 = new global::System.Data.DataColumn("p_suvisiaci_predmet22", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet22);
                this.columnp_suvisiaci_predmet23 = new global::System.Data.DataColumn("p_suvisiaci_predmet23", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet23);
                this.columnp_suvisiaci_predmet24 = new global::System.Data.DataColumn("p_suvisiaci_predmet24", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet24);
                this.columnp_suvisiaci_predmet25 = new global::System.Data.DataColumn("p_suvisiaci_predmet25", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet25);
                this.columnp_suvisiaci_predmet26 = new global::System.Data.DataColumn("p_suvisiaci_predmet26", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet26);
                this.columnp_suvisiaci_predmet27 = new global::System.Data.DataColumn("p_suvisiaci_predmet27", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet27);
                this.columnp_suvisiaci_predmet28 = new global::System.Data.DataColumn("p_suvisiaci_predmet28", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet28);
                this.columnp_suvisiaci_predmet29 = new global::System.Data.DataColumn("p_suvisiaci_predmet29", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet29);
                this.columnp_suvisiaci_predmet30 = new global::System.Data.DataColumn("p_suvisiaci_predmet30", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_suvisiaci_predmet30);
                this.columnp_skusajuci9 = new global::System.Data.DataColumn("p_skusajuci9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci9);
                this.columnp_skusajuci9_ucitel = new global::System.Data.DataColumn("p_skusajuci9_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci9_ucitel);
                this.columnp_skusajuci10 = new global::System.Data.DataColumn("p_skusajuci10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci10);
                this.columnp_skusajuci10_ucitel = new global::System.Data.DataColumn("p_skusajuci10_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci10_ucitel);
                this.columnp_skusajuci11 = new global::System.Data.DataColumn("p_skusajuci11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci11);
                this.columnp_skusajuci11_ucitel = new global::System.Data.DataColumn("p_skusajuci11_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci11_ucitel);
                this.columnp_skusajuci12 = new global::System.Data.DataColumn("p_skusajuci12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci12);
                this.columnp_skusajuci12_ucitel = new global::System.Data.DataColumn("p_skusajuci12_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci12_ucitel);
                this.columnp_skusajuci13 = new global::System.Data.DataColumn("p_skusajuci13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci13);
                this.columnp_skusajuci13_ucitel = new global::System.Data.DataColumn("p_skusajuci13_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci13_ucitel);
                this.columnp_skusajuci14 = new global::System.Data.DataColumn("p_skusajuci14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci14);
                this.columnp_skusajuci14_ucitel = new global::System.Data.DataColumn("p_skusajuci14_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci14_ucitel);
                this.columnp_skusajuci15 = new global::System.Data.DataColumn("p_skusajuci15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci15);
                this.columnp_skusajuci15_ucitel = new global::System.Data.DataColumn("p_skusajuci15_ucitel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skusajuci15_ucitel);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnKomisiaID}, true));
                this.columnKomisiaID.AllowDBNull = false;
                this.columnKomisiaID.Unique = true;
                this.columnp_skusajuci8.MaxLength = 50;
                this.columnp_skusajuci9.MaxLength = 50;
                this.columnp_skusajuci10.MaxLength = 50;
                this.columnp_skusajuci11.MaxLength = 50;
                this.columnp_skusajuci12.MaxLength = 50;
                this.columnp_skusajuci13.MaxLength = 50;
                this.columnp_skusajuci14.MaxLength = 50;
                this.columnp_skusajuci15.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public KomisiaRow NewKomisiaRow() {
                return ((KomisiaRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new KomisiaRow(builder);
            }
        }
    }
}

#pragma warning restore 1591

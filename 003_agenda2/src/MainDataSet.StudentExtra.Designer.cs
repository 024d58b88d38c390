namespace agenda2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MainDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StudentExtraDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnp_datum_v1;
            
            private global::System.Data.DataColumn columnp_datum_v2;
            
            private global::System.Data.DataColumn columnp_datum_vysetrenia;
            
            private global::System.Data.DataColumn columnp_druh_postihnutia;
            
            private global::System.Data.DataColumn columnp_forma;
            
            private global::System.Data.DataColumn columnp_hlavny_cudzi_jazyk;
            
            private global::System.Data.DataColumn columnp_hlavny_predmet;
            
            private global::System.Data.DataColumn columnp_integrovany;
            
            private global::System.Data.DataColumn columnp_isic_cislo;
            
            private global::System.Data.DataColumn columnp_isic_plati_do;
            
            private global::System.Data.DataColumn columnp_isic_plati_od;
            
            private global::System.Data.DataColumn columnp_kulturne_poukazy_cisla;
            
            private global::System.Data.DataColumn columnp_majster;
            
            private global::System.Data.DataColumn columnp_menoALT;
            
            private global::System.Data.DataColumn columnp_najvyssie_vzdelanie;
            
            private global::System.Data.DataColumn columnp_obligatny_nastroj;
            
            private global::System.Data.DataColumn columnp_pobyt_lisi_sa;
            
            private global::System.Data.DataColumn columnp_pobyt_mesto;
            
            private global::System.Data.DataColumn columnp_pobyt_okres;
            
            private global::System.Data.DataColumn columnp_pobyt_psc;
            
            private global::System.Data.DataColumn columnp_pobyt_ulica;
            
            private global::System.Data.DataColumn columnp_poradna;
            
            private global::System.Data.DataColumn columnp_postih_vzdel_variant;
            
            private global::System.Data.DataColumn columnp_povinny_kurz;
            
            private global::System.Data.DataColumn columnp_povinny_kurz_do;
            
            private global::System.Data.DataColumn columnp_povinny_kurz_od;
            
            private global::System.Data.DataColumn columnp_povinny_kurzALT;
            
            private global::System.Data.DataColumn columnp_prerusenie;
            
            private global::System.Data.DataColumn columnp_prerusenie_dovod;
            
            private global::System.Data.DataColumn columnp_priezviskoALT;
            
            private global::System.Data.DataColumn columnp_skolsky_obvod;
            
            private global::System.Data.DataColumn columnp_slovhod_predmet1;
            
            private global::System.Data.DataColumn columnp_slovhod_predmet2;
            
            private global::System.Data.DataColumn columnp_slovhod_predmet3;
            
            private global::System.Data.DataColumn columnp_slovhod_predmet4;
            
            private global::System.Data.DataColumn columnp_slovhod_text1_1;
            
            private global::System.Data.DataColumn columnp_slovhod_text1_2;
            
            private global::System.Data.DataColumn columnp_slovhod_text2_1;
            
            private global::System.Data.DataColumn columnp_slovhod_text2_2;
            
            private global::System.Data.DataColumn columnp_slovhod_text3_1;
            
            private global::System.Data.DataColumn columnp_slovhod_text3_2;
            
            private global::System.Data.DataColumn columnp_slovhod_text4_1;
            
            private global::System.Data.DataColumn columnp_slovhod_text4_2;
            
            private global::System.Data.DataColumn columnp_titul_po;
            
            private global::System.Data.DataColumn columnp_titul_pred;
            
            private global::System.Data.DataColumn columnp_user1;
            
            private global::System.Data.DataColumn columnp_user10;
            
            private global::System.Data.DataColumn columnp_user2;
            
            private global::System.Data.DataColumn columnp_user3;
            
            private global::System.Data.DataColumn columnp_user4;
            
            private global::System.Data.DataColumn columnp_user5;
            
            private global::System.Data.DataColumn columnp_user6;
            
            private global::System.Data.DataColumn columnp_user7;
            
            private global::System.Data.DataColumn columnp_user8;
            
            private global::System.Data.DataColumn columnp_user9;
            
            private global::System.Data.DataColumn columnp_vyrobna_skupina;
            
            private global::System.Data.DataColumn columnp_vysvedcenie_hodnotenie1;
            
            private global::System.Data.DataColumn columnp_vysvedcenie_hodnotenie2;
            
            private global::System.Data.DataColumn columnp_vyucovaci_jazyk;
            
            private global::System.Data.DataColumn columnp_www_heslo;
            
            private global::System.Data.DataColumn columnp_www_inicialky;
            
            private global::System.Data.DataColumn columnp_www_login;
            
            private global::System.Data.DataColumn columnp_tlaciva_suce;
            
            private global::System.Data.DataColumn columnSkolaID;
            
            private global::System.Data.DataColumn columnStudentID;

            private global::System.Data.DataColumn columnYearID;

            private global::System.Data.DataColumn columnKopia;
            private global::System.Data.DataColumn columnp_internat;
            private global::System.Data.DataColumn columnp_hmotna_nudza;
            private global::System.Data.DataColumn columnp_nabozenstvo_typ;
            private global::System.Data.DataColumn columnp_alergie_lieky;
            private global::System.Data.DataColumn columnp_social_nevyhod;
            private global::System.Data.DataColumn columnp_spadova_skola;
            private global::System.Data.DataColumn columnp_hlavny_predmet_ucitel;
            private global::System.Data.DataColumn columnp_hlavny_predmet2;
            private global::System.Data.DataColumn columnp_hlavny_predmet2_ucitel;
            private global::System.Data.DataColumn columnp_hlavny_predmet3;
            private global::System.Data.DataColumn columnp_hlavny_predmet3_ucitel;
            private global::System.Data.DataColumn columnp_diagnoza;
            private global::System.Data.DataColumn columnp_pracovisko;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn p_pracoviskoColumn {
                get {
                    return this.columnp_pracovisko;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public StudentExtraRow this[int index] {
                get {
                    return ((StudentExtraRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event StudentExtraRowChangeEventHandler StudentExtraRowChanging;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event StudentExtraRowChangeEventHandler StudentExtraRowChanged;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event StudentExtraRowChangeEventHandler StudentExtraRowDeleting;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event StudentExtraRowChangeEventHandler StudentExtraRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddStudentExtraRow(StudentExtraRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public StudentExtraRow AddStudentExtraRow(System.DateTime p_datum_v1, System.DateTime p_datum_v2, System.DateTime p_datum_vysetrenia, string p_druh_postihnutia, string p_forma, int p_hlavny_cudzi_jazyk, int p_hlavny_predmet, int p_integrovany, string p_isic_cislo, System.DateTime p_isic_plati_do, System.DateTime p_isic_plati_od, string p_kulturne_poukazy_cisla, int p_majster, string p_menoALT, int p_najvyssie_vzdelanie, int p_obligatny_nastroj, int p_pobyt_lisi_sa, string p_pobyt_mesto, int p_pobyt_okres, string p_pobyt_psc, string p_pobyt_ulica, int p_poradna, int p_postih_vzdel_variant, string p_povinny_kurz, System.DateTime p_povinny_kurz_do, System.DateTime p_povinny_kurz_od, string p_povinny_kurzALT, int p_prerusenie, string p_prerusenie_dovod, string p_priezviskoALT, string p_skolsky_obvod, int p_slovhod_predmet1, int p_slovhod_predmet2, int p_slovhod_predmet3, int p_slovhod_predmet4, string p_slovhod_text1_1, string p_slovhod_text1_2, string p_slovhod_text2_1, string p_slovhod_text2_2, string p_slovhod_text3_1, string p_slovhod_text3_2, string p_slovhod_text4_1, string p_slovhod_text4_2, int p_titul_po, int p_titul_pred, string p_user1, string p_user10, string p_user2, string p_user3, string p_user4, string p_user5, string p_user6, string p_user7, string p_user8, string p_user9, string p_vyrobna_skupina, string p_vysvedcenie_hodnotenie1, string p_vysvedcenie_hodnotenie2, int p_vyucovaci_jazyk, string p_www_heslo, int p_www_inicialky, string p_www_login, string p_tlaciva_suce, int SkolaID, int StudentID, int YearID, int Kopia, int p_internat, int p_hmotna_nudza, int p_nabozenstvo_typ, string p_alergie_lieky, int p_social_nevyhod, string p_spadova_skola, int p_hlavny_predmet_ucitel, int p_hlavny_predmet2, int p_hlavny_predmet2_ucitel, int p_hlavny_predmet3, int p_hlavny_predmet3_ucitel, string p_diagnoza, int p_pracovisko) {
                StudentExtraRow rowStudentExtraRow = ((StudentExtraRow)(this.NewRow()));
                rowStudentExtraRow.ItemArray = new object[] {
                        p_datum_v1,
                        p_datum_v2,
                        p_datum_vysetrenia,
                        p_druh_postihnutia,
                        p_forma,
                        p_hlavny_cudzi_jazyk,
                        p_hlavny_predmet,
                        p_integrovany,
                        p_isic_cislo,
                        p_isic_plati_do,
                        p_isic_plati_od,
                        p_kulturne_poukazy_cisla,
                        p_majster,
                        p_menoALT,
                        p_najvyssie_vzdelanie,
                        p_obligatny_nastroj,
                        p_pobyt_lisi_sa,
                        p_pobyt_mesto,
                        p_pobyt_okres,
                        p_pobyt_psc,
                        p_pobyt_ulica,
                        p_poradna,
                        p_postih_vzdel_variant,
                        p_povinny_kurz,
                        p_povinny_kurz_do,
                        p_povinny_kurz_od,
                        p_povinny_kurzALT,
                        p_prerusenie,
                        p_prerusenie_dovod,
                        p_priezviskoALT,
                        p_skolsky_obvod,
                        p_slovhod_predmet1,
                        p_slovhod_predmet2,
                        p_slovhod_predmet3,
                        p_slovhod_predmet4,
                        p_slovhod_text1_1,
                        p_slovhod_text1_2,
                        p_slovhod_text2_1,
                        p_slovhod_text2_2,
                        p_slovhod_text3_1,
                        p_slovhod_text3_2,
                        p_slovhod_text4_1,
                        p_slovhod_text4_2,
                        p_titul_po,
                        p_titul_pred,
                        p_user1,
                        p_user10,
                        p_user2,
                        p_user3,
                        p_user4,
                        p_user5,
                        p_user6,
                        p_user7,
                        p_user8,
                        p_user9,
                        p_vyrobna_skupina,
                        p_vysvedcenie_hodnotenie1,
                        p_vysvedcenie_hodnotenie2,
                        p_vyucovaci_jazyk,
                        p_www_heslo,
                        p_www_inicialky,
                        p_www_login,
                        p_tlaciva_suce,
                        SkolaID,
                        StudentID,
                        YearID,
                        Kopia,
                        p_internat,
                        p_hmotna_nudza,
                        p_nabozenstvo_typ,
                        p_alergie_lieky,
                        p_social_nevyhod,
                        p_spadova_skola,
                        p_hlavny_predmet_ucitel,
                        p_hlavny_predmet2,
                        p_hlavny_predmet2_ucitel,
                        p_hlavny_predmet3,
                        p_hlavny_predmet3_ucitel,
                        p_diagnoza,
                        p_pracovisko};
                this.Rows.Add(rowStudentExtraRow);
                return rowStudentExtraRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public StudentExtraRow FindByStudentIDYearIDKopia(int StudentID, int YearID, int Kopia) {
                return ((StudentExtraRow)(this.Rows.Find(new object[] {
                            StudentID,
                            YearID,
                            Kopia})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                StudentExtraDataTable cln = ((StudentExtraDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new StudentExtraDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnp_datum_v1 = base.Columns["p_datum_v1"];
                this.columnp_datum_v2 = base.Columns["p_datum_v2"];
                this.columnp_datum_vysetrenia = base.Columns["p_datum_vysetrenia"];
                this.columnp_druh_postihnutia = base.Columns["p_druh_postihnutia"];
                this.columnp_forma = base.Columns["p_forma"];
                this.columnp_hlavny_cudzi_jazyk = base.Columns["p_hlavny_cudzi_jazyk"];
                this.columnp_hlavny_predmet = base.Columns["p_hlavny_predmet"];
                this.columnp_integrovany = base.Columns["p_integrovany"];
                this.columnp_isic_cislo = base.Columns["p_isic_cislo"];
                this.columnp_isic_plati_do = base.Columns["p_isic_plati_do"];
                this.columnp_isic_plati_od = base.Columns["p_isic_plati_od"];
                this.columnp_kulturne_poukazy_cisla = base.Columns["p_kulturne_poukazy_cisla"];
                this.columnp_majster = base.Columns["p_majster"];
                this.columnp_menoALT = base.Columns["p_menoALT"];
                this.columnp_najvyssie_vzdelanie = base.Columns["p_najvyssie_vzdelanie"];
                this.columnp_obligatny_nastroj = base.Columns["p_obligatny_nastroj"];
                this.columnp_pobyt_lisi_sa = base.Columns["p_pobyt_lisi_sa"];
                this.columnp_pobyt_mesto = base.Columns["p_pobyt_mesto"];
                this.columnp_pobyt_okres = base.Columns["p_pobyt_okres"];
                this.columnp_pobyt_psc = base.Columns["p_pobyt_psc"];
                this.columnp_pobyt_ulica = base.Columns["p_pobyt_ulica"];
                this.columnp_poradna = base.Columns["p_poradna"];
                this.columnp_postih_vzdel_variant = base.Columns["p_postih_vzdel_variant"];
                this.columnp_povinny_kurz = base.Columns["p_povinny_kurz"];
                this.columnp_povinny_kurz_do = base.Columns["p_povinny_kurz_do"];
                this.columnp_povinny_kurz_od = base.Columns["p_povinny_kurz_od"];
                this.columnp_povinny_kurzALT = base.Columns["p_povinny_kurzALT"];
                this.columnp_prerusenie = base.Columns["p_prerusenie"];
                this.columnp_prerusenie_dovod = base.Columns["p_prerusenie_dovod"];
                this.columnp_priezviskoALT = base.Columns["p_priezviskoALT"];
                this.columnp_skolsky_obvod = base.Columns["p_skolsky_obvod"];
                this.columnp_slovhod_predmet1 = base.Columns["p_slovhod_predmet1"];
                this.columnp_slovhod_predmet2 = base.Columns["p_slovhod_predmet2"];
                this.columnp_slovhod_predmet3 = base.Columns["p_slovhod_predmet3"];
                this.columnp_slovhod_predmet4 = base.Columns["p_slovhod_predmet4"];
                this.columnp_slovhod_text1_1 = base.Columns["p_slovhod_text1_1"];
                this.columnp_slovhod_text1_2 = base.Columns["p_slovhod_text1_2"];
                this.columnp_slovhod_text2_1 = base.Columns["p_slovhod_text2_1"];
                this.columnp_slovhod_text2_2 = base.Columns["p_slovhod_text2_2"];
                this.columnp_slovhod_text3_1 = base.Columns["p_slovhod_text3_1"];
                this.columnp_slovhod_text3_2 = base.Columns["p_slovhod_text3_2"];
                this.columnp_slovhod_text4_1 = base.Columns["p_slovhod_text4_1"];
                this.columnp_slovhod_text4_2 = base.Columns["p_slovhod_text4_2"];
                this.columnp_titul_po = base.Columns["p_titul_po"];
                this.columnp_titul_pred = base.Columns["p_titul_pred"];
                this.columnp_user1 = base.Columns["p_user1"];
                this.columnp_user10 = base.Columns["p_user10"];
                this.columnp_user2 = base.Columns["p_user2"];
                this.columnp_user3 = base.Columns["p_user3"];
                this.columnp_user4 = base.Columns["p_user4"];
                this.columnp_user5 = base.Columns["p_user5"];
                this.columnp_user6 = base.Columns["p_user6"];
                this.columnp_user7 = base.Columns["p_user7"];
                this.columnp_user8 = base.Columns["p_user8"];
                this.columnp_user9 = base.Columns["p_user9"];
                this.columnp_vyrobna_skupina = base.Columns["p_vyrobna_skupina"];
                this.columnp_vysvedcenie_hodnotenie1 = base.Columns["p_vysvedcenie_hodnotenie1"];
                this.columnp_vysvedcenie_hodnotenie2 = base.Columns["p_vysvedcenie_hodnotenie2"];
                this.columnp_vyucovaci_jazyk = base.Columns["p_vyucovaci_jazyk"];
                this.columnp_www_heslo = base.Columns["p_www_heslo"];
                this.columnp_www_inicialky = base.Columns["p_www_inicialky"];
                this.columnp_www_login = base.Columns["p_www_login"];
                this.columnp_tlaciva_suce = base.Columns["p_tlaciva_suce"];
                this.columnSkolaID = base.Columns["SkolaID"];
                this.columnStudentID = base.Columns["StudentID"];
                this.columnYearID = base.Columns["YearID"];
                this.columnKopia = base.Columns["Kopia"];
                this.columnp_internat = base.Columns["p_internat"];
                this.columnp_hmotna_nudza = base.Columns["p_hmotna_nudza"];
                this.columnp_nabozenstvo_typ = base.Columns["p_nabozenstvo_typ"];
                this.columnp_alergie_lieky = base.Columns["p_alergie_lieky"];
                this.columnp_social_nevyhod = base.Columns["p_social_nevyhod"];
                this.columnp_spadova_skola = base.Columns["p_spadova_skola"];
                this.columnp_hlavny_predmet_ucitel = base.Columns["p_hlavny_predmet_ucitel"];
                this.columnp_hlavny_predmet2 = base.Columns["p_hlavny_predmet2"];
                this.columnp_hlavny_predmet2_ucitel = base.Columns["p_hlavny_predmet2_ucitel"];
                this.columnp_hlavny_predmet3 = base.Columns["p_hlavny_predmet3"];
                this.columnp_hlavny_predmet3_ucitel = base.Columns["p_hlavny_predmet3_ucitel"];
                this.columnp_diagnoza = base.Columns["p_diagnoza"];
                this.columnp_pracovisko = base.Columns["p_pracovisko"];
            }
        }
    }
}
#pragma warning restore 1591

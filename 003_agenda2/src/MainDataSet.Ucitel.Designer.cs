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
        public partial class UcitelDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public UcitelRow AddUcitelRow(int p_bezuhonnost, System.DateTime p_bezuhonnost_od, bool p_canLogin, string p_cislo_cipu, string p_cislo_karty, string p_cislo_op, string p_cislo_pasu, string p_cislo_snr, string p_domov_mesto, int p_domov_okres, string p_domov_psc, string p_domov_telefon, string p_domov_ulica, string p_heslo, string p_isic_cislo, System.DateTime p_isic_plati_do, System.DateTime p_isic_plati_od, int p_jazyk_skuska, System.DateTime p_jazyk_skuska_datum, double p_kredit, int p_kredit_automaticky, System.DateTime p_kredit_pripl_datum, double p_kredit_pripl_vyska, string p_kulturne_poukazy_cisla, string p_mail, int p_materska, string p_meno, string p_mobil, System.DateTime p_narodeny_datum, string p_narodeny_miesto, int p_narodeny_okres, int p_platova_trieda, int p_plny_uvazok, int p_pohlavie, string p_poistenie, string p_prac_zmluva_cislo, System.DateTime p_prac_zmluva_datum, string p_praca_telefon, int p_pracovna_trieda, int p_prerusenie, string p_priezvisko, string p_rodne_cislo, string p_rodne_priezvisko, double p_rozsah_prace, string p_skratka, System.DateTime p_special_pripl_datum, double p_special_pripl_vyska, string p_stupen_vzdelania, string p_tabulka_uzatvaranie, string p_titulmenopriezvisko, int p_ucitel_ms, string p_user1, string p_user2, string p_user3, string p_user4, string p_user5, double p_uvazok, string p_vypoved_zmluva_cislo, System.DateTime p_vypoved_zmluva_datum, string p_www_heslo, int p_www_hide, string p_www_login, System.DateTime p_zamestnany_do, System.DateTime p_zamestnany_od, int p_zdrav_sposob, System.DateTime p_zdrav_sposob_od, int SkolaID, int TitulID_po, int TitulID_pred, int TypZamestnanca, int UcebnaID, int UcitelID, System.DateTime p_special_pripl2_datum, double p_special_pripl2_vyska, string p_eduid) {
                UcitelRow rowUcitelRow = ((UcitelRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        p_bezuhonnost,
                        p_bezuhonnost_od,
                        p_canLogin,
                        p_cislo_cipu,
                        p_cislo_karty,
                        p_cislo_op,
                        p_cislo_pasu,
                        p_cislo_snr,
                        p_domov_mesto,
                        p_domov_okres,
                        p_domov_psc,
                        p_domov_telefon,
                        p_domov_ulica,
                        p_heslo,
                        p_isic_cislo,
                        p_isic_plati_do,
                        p_isic_plati_od,
                        p_jazyk_skuska,
                        p_jazyk_skuska_datum,
                        p_kredit,
                        p_kredit_automaticky,
                        p_kredit_pripl_datum,
                        p_kredit_pripl_vyska,
                        p_kulturne_poukazy_cisla,
                        p_mail,
                        p_materska,
                        p_meno,
                        p_mobil,
                        p_narodeny_datum,
                        p_narodeny_miesto,
                        p_narodeny_okres,
                        p_platova_trieda,
                        p_plny_uvazok,
                        p_pohlavie,
                        p_poistenie,
                        p_prac_zmluva_cislo,
                        p_prac_zmluva_datum,
                        p_praca_telefon,
                        p_pracovna_trieda,
                        p_prerusenie,
                        p_priezvisko,
                        p_rodne_cislo,
                        p_rodne_priezvisko,
                        p_rozsah_prace,
                        p_skratka,
                        p_special_pripl_datum,
                        p_special_pripl_vyska,
                        p_stupen_vzdelania,
                        p_tabulka_uzatvaranie,
                        p_titulmenopriezvisko,
                        p_ucitel_ms,
                        p_user1,
                        p_user2,
                        p_user3,
                        p_user4,
                        p_user5,
                        p_uvazok,
                        p_vypoved_zmluva_cislo,
                        p_vypoved_zmluva_datum,
                        p_www_heslo,
                        p_www_hide,
                        p_www_login,
                        p_zamestnany_do,
                        p_zamestnany_od,
                        p_zdrav_sposob,
                        p_zdrav_sposob_od,
                        SkolaID,
                        TitulID_po,
                        TitulID_pred,
                        TypZamestnanca,
                        UcebnaID,
                        UcitelID,
                        p_special_pripl2_datum,
                        p_special_pripl2_vyska,
                        p_eduid};
                rowUcitelRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUcitelRow);
                return rowUcitelRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public UcitelRow FindByUcitelID(int UcitelID) {
                return ((UcitelRow)(this.Rows.Find(new object[] {
                            UcitelID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                UcitelDataTable cln = ((UcitelDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UcitelDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnp_bezuhonnost = base.Columns["p_bezuhonnost"];
                this.columnp_bezuhonnost_od = base.Columns["p_bezuhonnost_od"];
                this.columnp_canLogin = base.Columns["p_canLogin"];
                this.columnp_cislo_cipu = base.Columns["p_cislo_cipu"];
                this.columnp_cislo_karty = base.Columns["p_cislo_karty"];
                this.columnp_cislo_op = base.Columns["p_cislo_op"];
                this.columnp_cislo_pasu = base.Columns["p_cislo_pasu"];
                this.columnp_cislo_snr = base.Columns["p_cislo_snr"];
                this.columnp_domov_mesto = base.Columns["p_domov_mesto"];
                this.columnp_domov_okres = base.Columns["p_domov_okres"];
                this.columnp_domov_psc = base.Columns["p_domov_psc"];
                this.columnp_domov_telefon = base.Columns["p_domov_telefon"];
                this.columnp_domov_ulica = base.Columns["p_domov_ulica"];
                this.columnp_heslo = base.Columns["p_heslo"];
                this.columnp_isic_cislo = base.Columns["p_isic_cislo"];
                this.columnp_isic_plati_do = base.Columns["p_isic_plati_do"];
                this.columnp_isic_plati_od = base.Columns["p_isic_plati_od"];
                this.columnp_jazyk_skuska = base.Columns["p_jazyk_skuska"];
                this.columnp_jazyk_skuska_datum = base.Columns["p_jazyk_skuska_datum"];
                this.columnp_kredit = base.Columns["p_kredit"];
                this.columnp_kredit_automaticky = base.Columns["p_kredit_automaticky"];
                this.columnp_kredit_pripl_datum = base.Columns["p_kredit_pripl_datum"];
                this.columnp_kredit_pripl_vyska = base.Columns["p_kredit_pripl_vyska"];
                this.columnp_kulturne_poukazy_cisla = base.Columns["p_kulturne_poukazy_cisla"];
                this.columnp_mail = base.Columns["p_mail"];
                this.columnp_materska = base.Columns["p_materska"];
                this.columnp_meno = base.Columns["p_meno"];
                this.columnp_mobil = base.Columns["p_mobil"];
                this.columnp_narodeny_datum = base.Columns["p_narodeny_datum"];
                this.columnp_narodeny_miesto = base.Columns["p_narodeny_miesto"];
                this.columnp_narodeny_okres = base.Columns["p_narodeny_okres"];
                this.columnp_platova_trieda = base.Columns["p_platova_trieda"];
                this.columnp_plny_uvazok = base.Columns["p_plny_uvazok"];
                this.columnp_pohlavie = base.Columns["p_pohlavie"];
                this.columnp_poistenie = base.Columns["p_poistenie"];
                this.columnp_prac_zmluva_cislo = base.Columns["p_prac_zmluva_cislo"];
                this.columnp_prac_zmluva_datum = base.Columns["p_prac_zmluva_datum"];
                this.columnp_praca_telefon = base.Columns["p_praca_telefon"];
                this.columnp_pracovna_trieda = base.Columns["p_pracovna_trieda"];
                this.columnp_prerusenie = base.Columns["p_prerusenie"];
                this.columnp_priezvisko = base.Columns["p_priezvisko"];
                this.columnp_rodne_cislo = base.Columns["p_rodne_cislo"];
                this.columnp_rodne_priezvisko = base.Columns["p_rodne_priezvisko"];
                this.columnp_rozsah_prace = base.Columns["p_rozsah_prace"];
                this.columnp_skratka = base.Columns["p_skratka"];
                this.columnp_special_pripl_datum = base.Columns["p_special_pripl_datum"];
                this.columnp_special_pripl_vyska = base.Columns["p_special_pripl_vyska"];
                this.columnp_stupen_vzdelania = base.Columns["p_stupen_vzdelania"];
                this.columnp_tabulka_uzatvaranie = base.Columns["p_tabulka_uzatvaranie"];
                this.columnp_titulmenopriezvisko = base.Columns["p_titulmenopriezvisko"];
                this.columnp_ucitel_ms = base.Columns["p_ucitel_ms"];
                this.columnp_user1 = base.Columns["p_user1"];
                this.columnp_user2 = base.Columns["p_user2"];
                this.columnp_user3 = base.Columns["p_user3"];
                this.columnp_user4 = base.Columns["p_user4"];
                this.columnp_user5 = base.Columns["p_user5"];
                this.columnp_uvazok = base.Columns["p_uvazok"];
                this.columnp_vypoved_zmluva_cislo = base.Columns["p_vypoved_zmluva_cislo"];
                this.columnp_vypoved_zmluva_datum = base.Columns["p_vypoved_zmluva_datum"];
                this.columnp_www_heslo = base.Columns["p_www_heslo"];
                this.columnp_www_hide = base.Columns["p_www_hide"];
                this.columnp_www_login = base.Columns["p_www_login"];
                this.columnp_zamestnany_do = base.Columns["p_zamestnany_do"];
                this.columnp_zamestnany_od = base.Columns["p_zamestnany_od"];
                this.columnp_zdrav_sposob = base.Columns["p_zdrav_sposob"];
                this.columnp_zdrav_sposob_od = base.Columns["p_zdrav_sposob_od"];
                this.columnSkolaID = base.Columns["SkolaID"];
                this.columnTitulID_po = base.Columns["TitulID_po"];
                this.columnTitulID_pred = base.Columns["TitulID_pred"];
                this.columnTypZamestnanca = base.Columns["TypZamestnanca"];
                this.columnUcebnaID = base.Columns["UcebnaID"];
                this.columnUcitelID = base.Columns["UcitelID"];
                this.columnp_special_pripl2_datum = base.Columns["p_special_pripl2_datum"];
                this.columnp_special_pripl2_vyska = base.Columns["p_special_pripl2_vyska"];
                this.columnp_eduid = base.Columns["p_eduid"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnp_bezuhonnost = new global::System.Data.DataColumn("p_bezuhonnost", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_bezuhonnost);
                this.columnp_bezuhonnost_od = new global::System.Data.DataColumn("p_bezuhonnost_od", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_bezuhonnost_od);
                this.columnp_canLogin = new global::System.Data.DataColumn("p_canLogin", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_canLogin);
                this.columnp_cislo_cipu = new global::System.Data.DataColumn("p_cislo_cipu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_cipu);
                this.columnp_cislo_karty = new global::System.Data.DataColumn("p_cislo_karty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_karty);
                this.columnp_cislo_op = new global::System.Data.DataColumn("p_cislo_op", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_op);
                this.columnp_cislo_pasu = new global::System.Data.DataColumn("p_cislo_pasu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_pasu);
                this.columnp_cislo_snr = new global::System.Data.DataColumn("p_cislo_snr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_cislo_snr);
                this.columnp_domov_mesto = new global::System.Data.DataColumn("p_domov_mesto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_domov_mesto);
                this.columnp_domov_okres = new global::System.Data.DataColumn("p_domov_okres", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_domov_okres);
                this.columnp_domov_psc = new global::System.Data.DataColumn("p_domov_psc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_domov_psc);
                this.columnp_domov_telefon = new global::System.Data.DataColumn("p_domov_telefon", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_domov_telefon);
                this.columnp_domov_ulica = new global::System.Data.DataColumn("p_domov_ulica", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_domov_ulica);
                this.columnp_heslo = new global::System.Data.DataColumn("p_heslo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_heslo);
                this.columnp_isic_cislo = new global::System.Data.DataColumn("p_isic_cislo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_isic_cislo);
                this.columnp_isic_plati_do = new global::System.Data.DataColumn("p_isic_plati_do", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_isic_plati_do);
                this.columnp_isic_plati_od = new global::System.Data.DataColumn("p_isic_plati_od", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_isic_plati_od);
                this.columnp_jazyk_skuska = new global::System.Data.DataColumn("p_jazyk_skuska", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_jazyk_skuska);
                this.columnp_jazyk_skuska_datum = new global::System.Data.DataColumn("p_jazyk_skuska_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_jazyk_skuska_datum);
                this.columnp_kredit = new global::System.Data.DataColumn("p_kredit", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_kredit);
                this.columnp_kredit_automaticky = new global::System.Data.DataColumn("p_kredit_automaticky", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_kredit_automaticky);
                this.columnp_kredit_pripl_datum = new global::System.Data.DataColumn("p_kredit_pripl_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_kredit_pripl_datum);
                this.columnp_kredit_pripl_vyska = new global::System.Data.DataColumn("p_kredit_pripl_vyska", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_kredit_pripl_vyska);
                this.columnp_kulturne_poukazy_cisla = new global::System.Data.DataColumn("p_kulturne_poukazy_cisla", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_kulturne_poukazy_cisla);
                this.columnp_mail = new global::System.Data.DataColumn("p_mail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_mail);
                this.columnp_materska = new global::System.Data.DataColumn("p_materska", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_materska);
                this.columnp_meno = new global::System.Data.DataColumn("p_meno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_meno);
                this.columnp_mobil = new global::System.Data.DataColumn("p_mobil", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_mobil);
                this.columnp_narodeny_datum = new global::System.Data.DataColumn("p_narodeny_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_narodeny_datum);
                this.columnp_narodeny_miesto = new global::System.Data.DataColumn("p_narodeny_miesto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_narodeny_miesto);
                this.columnp_narodeny_okres = new global::System.Data.DataColumn("p_narodeny_okres", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_narodeny_okres);
                this.columnp_platova_trieda = new global::System.Data.DataColumn("p_platova_trieda", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_platova_trieda);
                this.columnp_plny_uvazok = new global::System.Data.DataColumn("p_plny_uvazok", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_plny_uvazok);
                this.columnp_pohlavie = new global::System.Data.DataColumn("p_pohlavie", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pohlavie);
                this.columnp_poistenie = new global::System.Data.DataColumn("p_poistenie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_poistenie);
                this.columnp_prac_zmluva_cislo = new global::System.Data.DataColumn("p_prac_zmluva_cislo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_prac_zmluva_cislo);
                this.columnp_prac_zmluva_datum = new global::System.Data.DataColumn("p_prac_zmluva_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_prac_zmluva_datum);
                this.columnp_praca_telefon = new global::System.Data.DataColumn("p_praca_telefon", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_praca_telefon);
                this.columnp_pracovna_trieda = new global::System.Data.DataColumn("p_pracovna_trieda", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_pracovna_trieda);
                this.columnp_prerusenie = new global::System.Data.DataColumn("p_prerusenie", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_prerusenie);
                this.columnp_priezvisko = new global::System.Data.DataColumn("p_priezvisko", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_priezvisko);
                this.columnp_rodne_cislo = new global::System.Data.DataColumn("p_rodne_cislo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_rodne_cislo);
                this.columnp_rodne_priezvisko = new global::System.Data.DataColumn("p_rodne_priezvisko", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_rodne_priezvisko);
                this.columnp_rozsah_prace = new global::System.Data.DataColumn("p_rozsah_prace", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_rozsah_prace);
                this.columnp_skratka = new global::System.Data.DataColumn("p_skratka", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_skratka);
                this.columnp_special_pripl_datum = new global::System.Data.DataColumn("p_special_pripl_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_special_pripl_datum);
                this.columnp_special_pripl_vyska = new global::System.Data.DataColumn("p_special_pripl_vyska", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_special_pripl_vyska);
                this.columnp_stupen_vzdelania = new global::System.Data.DataColumn("p_stupen_vzdelania", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_stupen_vzdelania);
                this.columnp_tabulka_uzatvaranie = new global::System.Data.DataColumn("p_tabulka_uzatvaranie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_tabulka_uzatvaranie);
                this.columnp_titulmenopriezvisko = new global::System.Data.DataColumn("p_titulmenopriezvisko", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_titulmenopriezvisko);
                this.columnp_ucitel_ms = new global::System.Data.DataColumn("p_ucitel_ms", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_ucitel_ms);
                this.columnp_user1 = new global::System.Data.DataColumn("p_user1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_user1);
                this.columnp_user2 = new global::System.Data.DataColumn("p_user2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_user2);
                this.columnp_user3 = new global::System.Data.DataColumn("p_user3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_user3);
                this.columnp_user4 = new global::System.Data.DataColumn("p_user4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_user4);
                this.columnp_user5 = new global::System.Data.DataColumn("p_user5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_user5);
                this.columnp_uvazok = new global::System.Data.DataColumn("p_uvazok", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_uvazok);
                this.columnp_vypoved_zmluva_cislo = new global::System.Data.DataColumn("p_vypoved_zmluva_cislo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vypoved_zmluva_cislo);
                this.columnp_vypoved_zmluva_datum = new global::System.Data.DataColumn("p_vypoved_zmluva_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vypoved_zmluva_datum);
                this.columnp_www_heslo = new global::System.Data.DataColumn("p_www_heslo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_www_heslo);
                this.columnp_www_hide = new global::System.Data.DataColumn("p_www_hide", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_www_hide);
                this.columnp_www_login = new global::System.Data.DataColumn("p_www_login", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_www_login);
                this.columnp_zamestnany_do = new global::System.Data.DataColumn("p_zamestnany_do", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zamestnany_do);
                this.columnp_zamestnany_od = new global::System.Data.DataColumn("p_zamestnany_od", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zamestnany_od);
                this.columnp_zdrav_sposob = new global::System.Data.DataColumn("p_zdrav_sposob", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zdrav_sposob);
                this.columnp_zdrav_sposob_od = new global::System.Data.DataColumn("p_zdrav_sposob_od", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_zdrav_sposob_od);
                this.columnSkolaID = new global::System.Data.DataColumn("SkolaID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkolaID);
                this.columnTitulID_po = new global::System.Data.DataColumn("TitulID_po", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitulID_po);
                this.columnTitulID_pred = new global::System.Data.DataColumn("TitulID_pred", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitulID_pred);
                this.columnTypZamestnanca = new global::System.Data.DataColumn("TypZamestnanca", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypZamestnanca);
                this.columnUcebnaID = new global::System.Data.DataColumn("UcebnaID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUcebnaID);
                this.columnUcitelID = new global::System.Data.DataColumn("UcitelID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUcitelID);
                this.columnp_special_pripl2_datum = new global::System.Data.DataColumn("p_special_pripl2_datum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_special_pripl2_datum);
                this.columnp_special_pripl2_vyska = new global::System.Data.DataColumn("p_special_pripl2_vyska", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_special_pripl2_vyska);
                this.columnp_eduid = new global::System.Data.DataColumn("p_eduid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_eduid);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUcitelID}, true));
                this.columnUcitelID.AllowDBNull = false;
                this.columnUcitelID.Unique = true;
                this.columnp_eduid.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public UcitelRow NewUcitelRow() {
                return ((UcitelRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UcitelRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(UcitelRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UcitelRowChanged != null)) {
                    this.UcitelRowChanged(this, new UcitelRowChangeEvent(((UcitelRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UcitelRowChanging != null)) {
                    this.UcitelRowChanging(this, new UcitelRowChangeEvent(((UcitelRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UcitelRowDeleted != null)) {
                    this.UcitelRowDeleted(this, new UcitelRowChangeEvent(((UcitelRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UcitelRowDeleting != null)) {
                    this.UcitelRowDeleting(this, new UcitelRowChangeEvent(((UcitelRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveUcitelRow(UcitelRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591

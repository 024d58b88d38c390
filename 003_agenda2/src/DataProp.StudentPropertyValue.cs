/*
 * Turns a student row and a property name into the text a report prints for it.
 * GetStudentPropertyValue first rewrites a few names: p_pobyt_ names fall back to their p_domov_
 * form, and combined _enter_ names are split and rejoined. ParseProperty then splits the name into
 * a leading part and a remainder. A leading part that has a case in the switch is answered from a
 * related record such as Trieda, Skoly, Okres, Maturita, or the student's extra or global record,
 * and the remainder goes to that record's getter. Other names run down a long chain of exact and
 * prefix checks, and a name nothing matches reads the student column of the same name. The extra
 * record (studextra) and global record (globalrow) are shared locals filled on first need, tables
 * are loaded with FillReportTable just before they are searched, and many branches call the method
 * again with a derived name, so the order of the checks decides which branch answers.
 */
using MainTools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;


namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// The row is read both as a plain DataRow by column name and as a typed StudentRow, so
        /// callers must pass a student row. style is only forwarded to the getters that take it and
        /// is never read directly here. m_BasePropertyName and m_lastReport, set elsewhere on this
        /// object, change several answers, so the same name can give different text in different
        /// reports.
        /// </summary>
        public string GetStudentPropertyValue(System.Data.DataRow row, string prop, string style)
        {
            // A null row yields an empty string. The recursive calls made for another year's row
            // in the Zast case and in the opakuje checks depend on this when that year has no
            // record.
            if (row == null) return "";
            // These three casts need non-null integer StudentID, YearID and Kopia columns.
            // Together they key the lookups of the extra record, the Vysvedcenie record and the
            // StudentProperty rows below.
            int id = (int)row["StudentID"];
            int year = (int)row["YearID"];
            int kopia = (int)row["Kopia"];
            // The cast throws InvalidCastException unless the row really is a
            // MainDataSet.StudentRow; student and row are the same object read in two ways.
            MainDataSet.StudentRow student = (MainDataSet.StudentRow)row;
            // Both stay null until a branch needs them. studextra may already be set by the
            // p_pobyt_ check below, and several later branches test it for null before looking it
            // up again.
            MainDataSet.StudentExtraRow studextra = null;
            MainDataSet.StudentGlobalRow globalrow = null;
            // A p_pobyt_ name is answered from the extra record only when that record exists and
            // p_pobyt_lisi_sa is non-zero; otherwise the name is rewritten to its p_domov_ form
            // and read from the student row. For example, p_pobyt_mesto becomes p_domov_mesto when
            // the flag is null or zero. Later branches rely on this: any branch that still sees a
            // p_pobyt_ name can use studextra without a null check, because it was found here.
            if (prop.StartsWith("p_pobyt_"))
            {
                studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                if (studextra == null || studextra.Isp_pobyt_lisi_saNull() || studextra.p_pobyt_lisi_sa == 0)
                {
                    prop = prop.Replace("p_pobyt_", "p_domov_");
                }
            }
            else if (prop == "OdborID")
            {
                // The rewritten name enters the OdborID case of the switch with the remainder
                // OdborID. The value therefore comes from the Odbor row, including that case's
                // fallback to the Trieda's OdborID when the student has none.
                prop = "OdborID->OdborID";    // aby sme nedostali &nbsp; ale id číslo odboru v prípade ak chceme v etikete
            }

            // A name of this form is built from two recursive answers. The cut removes exactly as
            // many characters as SK_enter_MAD has (twelve), so the suffix must be SK_enter_ plus a
            // three-letter code. For example, p_rok_dochadzkySK_enter_MAD gives prop1
            // p_rok_dochadzky, stylealt MAD and a second lookup of p_rok_dochadzkyMAD.
            // GetSKenterALTProperty then joins the plain answer and the alternate one.
            if (prop.StartsWith("p_rok_dochadzky")
                && prop.IndexOf("_enter_")>0)
            {
                // ak končí na slepo enter_MAD, tak prenesie aj slepo madarčinu
                // pre ostatné jazyky najprv skúsi jeho overenie voči časti bez toho slepého jazyka a následne potom s dodatočným prekladom
                string prop1 = prop.Substring(0, prop.Length - string.Concat("SK_enter_MAD").Length);
                string s = this.GetStudentPropertyValue(row, prop1, style);
                string stylealt = prop.Substring(prop.Length - 3);
                string vlavo = this.GetStudentPropertyValue(row, prop1 + stylealt, style);
                return this.GetSKenterALTProperty(s, vlavo, false);
            }

            // The Student table is requested before the switch on every call that gets past the
            // check above. The later FillReportTable calls follow the same pattern of loading a
            // table just before its rows are searched or selected.
            FillReportTable("Student", false);
            string prop1_start, prop1_end;
            // The switch is entered only when prop1_start is non-empty. The composite names built
            // in this method, such as OdborID->OdborID and p_povinny_kurz_od->…, show the ->
            // separator that this split handles.
            ParseProperty(prop, out prop1_start, out prop1_end);

            if (prop1_start != "")
            {
                // Every case returns except Zast, which rewrites prop and breaks out so that the
                // new name runs through the checks after the switch. A leading part with no case
                // here, such as Dochadzka, also falls out of the switch and is handled further
                // down by testing prop1_start.
                switch (prop1_start)
                {
                    // AbsolventskaSkuska and ZaverecnaSkuska records are found by StudentID alone,
                    // not by year or copy. The remainder and style are passed on unchanged.
                    case "AbsolventskaSkuska":
                        return GetAbsolventskaSkuskaPropertyValue(m_Form.m_DataManag.FindAbsolventskaSkuskaStudentID(id), prop1_end, style);
                    case "Maturita":
                        // This getter receives the whole student row and resolves the Maturita
                        // record itself.
                        return this.GetMaturitaPropertyValueFromStudentID(row, prop1_end, style);
                    case "Trieda":
                        // Only remainders starting Triedny_1 or Triedny_2 are checked against
                        // VyskrtavaSaVysvedcenieVydaniePolrok for polrok 1 or 2, and a true result
                        // blanks the value. Every other Trieda remainder goes straight to the
                        // Trieda getter.
                        if (prop1_end.StartsWith("Triedny_1"))
                        {
                            // ak vyskrtavame, tak triedny prvého polroka
                            if (VyskrtavaSaVysvedcenieVydaniePolrok(student, 1))
                            {
                                return "";
                            }
                        }
                        else if (prop1_end.StartsWith("Triedny_2"))
                        {
                            // ak vyskrtavame, tak triedny druhého polroka
                            if (VyskrtavaSaVysvedcenieVydaniePolrok(student, 2))
                            {
                                return "";
                            }
                        }
                        // The Trieda is looked up by the student's TriedaID in the row's own
                        // YearID, so a Trieda from another year is never used here.
                        return this.GetTriedaPropertyValue(m_Form.m_DataManag.FindTriedaReport(ToInt(row["TriedaID"]), year), prop1_end, style);
                    case "Vysvedcenie":
                        // The Vysvedcenie record is keyed by all three of StudentID, YearID and
                        // Kopia.
                        return this.GetVysvedceniePropertyValue(m_Form.m_DataManag.FindVysvedcenie(id, year, kopia), prop1_end, style);
                    case "ZaverecnaSkuska":
                        return GetZaverecnaSkuskaPropertyValue(m_Form.m_DataManag.FindZaverecnaSkuskaStudentID(id), prop1_end, style);
                    case "p_domov_okres":
                    case "p_narodeny_okres":
                        // For these two names, the student column named by prop1_start holds an
                        // Okres id. That id is turned into the Okres row before the remainder is
                        // read.
                        return this.GetOkresPropertyValue(m_Form.m_DataManag.FindOkres(ToInt(row[prop1_start])), prop1_end);
                    case "p_pobyt_okres":
                        // studextra is non-null here. A name starting p_pobyt_ reaches this case
                        // only when the first check found the extra record with p_pobyt_lisi_sa
                        // set; otherwise it was rewritten to p_domov_okres.
                        return this.GetOkresPropertyValue(m_Form.m_DataManag.FindOkres(ToInt(studextra["p_pobyt_okres"])), prop1_end);
                    case "PrimackyVysledok":
                        // PrimackyVysledok, p_pohlavie, p_narodnost and p_obcianstvo follow one
                        // pattern: the column named by the leading part holds an id, and the
                        // matching lookup row is passed on with the remainder.
                        return this.GetPrimackyVysledokPropertyValue(m_Form.m_DataManag.FindPrimackyVysledok(ToInt(row[prop1_start])), prop1_end);
                    case "p_pohlavie":
                        return this.GetPohlaviePropertyValue(m_Form.m_DataManag.FindPohlavie(ToInt(row[prop1_start])), prop1_end);
                    case "p_narodnost":
                        return this.GetNarodnostPropertyValue(m_Form.m_DataManag.FindNarodnost(ToInt(row[prop1_start])), prop1_end);
                    case "OdborID":
                        {
                            // odborid starts at -1 and keeps that value when the student has no
                            // OdborID and either has no Trieda or the Trieda for this year has no
                            // OdborID; FindOdbor is then asked for id -1. The student's own
                            // OdborID wins over the Trieda's: a student with OdborID 7 in a Trieda
                            // with OdborID 3 gets 7.
                            int odborid = -1;
                            if (row["OdborID"] == System.DBNull.Value)
                            {
                                if (row["TriedaID"] != System.DBNull.Value)
                                {
                                    MainDataSet.TriedaRow trtmp = this.m_Form.m_DataManag.FindTriedaReport((int)row["TriedaID"], year);
                                    if (trtmp != null && !trtmp.IsOdborIDNull())
                                    {
                                        odborid = trtmp.OdborID;
                                    }
                                }
                            }
                            else
                            {
                                odborid = (int)row["OdborID"];
                            }
                            // The student's p_pohlavie value is passed to GetOdborPropertyValue as
                            // a third argument.
                            return this.GetOdborPropertyValue(this.m_Form.m_DataManag.FindOdbor(odborid), prop1_end, ToInt(row["p_pohlavie"]));
                        }
                    case "p_obcianstvo":
                        return this.GetStatPropertyValue(m_Form.m_DataManag.FindStat(ToInt(row[prop1_start])), prop1_end);
                    case "datum_narodenia":
                        // A null p_datumNarodenia gives an empty string before the DateTime cast
                        // is reached.
                        if (row["p_datumNarodenia"] == DBNull.Value) return "";
                        return GetDatumPropertyValue((DateTime)row["p_datumNarodenia"], prop1_end);
                    case "p_meniny_datum":
                        // An empty p_meno, or a name for which KedyMaMeniny returns
                        // DateTime.MinValue, gives an empty string.
                        string meno = row["p_meno"].ToString().Trim();
                        if (meno == "") return "";
                        DateTime mena = this.m_Form.m_StartPage.KedyMaMeniny(meno);
                        if (mena == DateTime.MinValue) return "";
                        // A date in September to December is moved back one calendar year with
                        // month and day kept, so it comes before the January to August dates of
                        // the same returned year. For example, 15 October of year Y becomes 15
                        // October of Y-1, while 15 March stays in Y. February 29 cannot reach this
                        // step, so the new DateTime cannot fail.
                        if (mena.Month >= 9)
                        {
                            mena = new DateTime(mena.Year - 1, mena.Month, mena.Day);
                        }
                        return GetDatumPropertyValue(mena, prop1_end);
                    case "Zast":
                        string p = "";
                        // ZakZastupcaIsOtec decides from p_zastupca which column set answers; any
                        // result other than true selects the p_matka_ columns.
                        if (m_Form.m_DataManag.ZakZastupcaIsOtec(row["p_zastupca"]))
                        {
                            p = "p_otec_";
                        }
                        else
                        {
                            p = "p_matka_";
                        }
                        // The two ifs combine. Only in the RokyStudenta and RokyStudentaZUS bases,
                        // and only when the chosen surname column is empty, is the same student in
                        // the previous year tried, which also needs the all-years Student table.
                        // The recursive call gets the unchanged Zast name, so it can step back
                        // year by year until it finds a non-empty value or reaches a year with no
                        // row, where the null row gives an empty string.
                        if (m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS") if (student[p + "priezvisko"].ToString().Trim() == "")
                            {
                                if (JeVyfillovanaTabulkaAllYears("Student"))
                                {
                                    MainDataSet.StudentRow student2 = this.m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(student.StudentID, student.YearID - 1, student.Kopia);
                                    string s2 = this.GetStudentPropertyValue(student2, prop, style);
                                    if (s2 != "")
                                    {
                                        return s2;
                                    }
                                }
                            }
                        // A rod-> remainder is answered from two flags alone: the p_otec_ prefix
                        // sets boycko, the p_matka_ prefix sets dievcatko, and the text after
                        // rod-> is passed to GetZakonnyZastupcaRodValue.
                        if (prop1_end.StartsWith("rod->"))
                        {
                            bool boycko = p == "p_otec_";
                            bool dievcatko = p == "p_matka_";
                            return DataProp.GetZakonnyZastupcaRodValue(prop1_end.Substring("rod->".Length), boycko, dievcatko);
                        }
                        else
                        {
                            // Any other remainder becomes a column name; for example,
                            // Zast->priezvisko becomes p_otec_priezvisko. The break lets the later
                            // checks, or the final column read, answer it.
                            prop = p + prop1_end;
                        }
                        break;
                    case "Skola":
                        // For p_riaditel and Mieste remainders, polrok is 1 when the remainder
                        // ends in 1 or 1ALT and 2 otherwise. So Mieste1ALT checks polrok 1, while
                        // p_riaditel2 and a plain p_riaditel check polrok 2.
                        if (prop1_end.StartsWith("p_riaditel") || prop1_end.StartsWith("Mieste"))
                        {
                            // ak vyskrtavame, tak riaditelovo meno príslušného polroka
                            if (VyskrtavaSaVysvedcenieVydaniePolrok(student, (prop1_end.EndsWith("1") || prop1_end.EndsWith("1ALT")) ? 1 : 2))
                            {
                                return "";
                            }
                        }

                        // With pref_student_skola_organizacna_zlozka off, a null Skoly row is
                        // passed in three cases: there is no last report, the last report is a
                        // formular report, or its DokumentID is one of the three listed. In every
                        // other case the Skoly row comes from SkolaID in the student's extra
                        // record.
                        if (!DataFormat.pref_student_skola_organizacna_zlozka
                            && (m_lastReport == null
                            || (m_lastReport != null && (m_lastReport.JeFormularovaZostava() == true || m_lastReport.DokumentID == "032" || m_lastReport.DokumentID == "034" || m_lastReport.DokumentID == "037"))))
                        {
                            // použi vždy údaje školy ako keby sme mali jednu zložku
                            return GetSkolyPropertyValue(null, prop1_end);
                        }
                        // A missing extra record also falls back to the null Skoly row, so
                        // GetSkolyPropertyValue decides what a null row yields.
                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        if (studextra == null)
                        {
                            return GetSkolyPropertyValue(null, prop1_end);
                        }
                        MainDataSet.SkolyRow skola = this.m_Form.m_DataManag.FindSkola(ToInt(studextra["SkolaID"]));
                        return this.GetSkolyPropertyValue(skola, prop1_end);
                    case "Majster":
                        // The Ucitel id for Majster is read from p_majster in the extra record; no
                        // extra record gives an empty string.
                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        if (studextra == null) return "";
                        return this.GetUcitelPropertyValue(this.m_Form.m_DataManag.FindUcitel(ToInt(studextra["p_majster"])), prop1_end, style);
                    case "kulturne_poukazy":
                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        if (studextra == null) return "";
                        // kp_cN picks one entry from the semicolon-separated list in
                        // p_kulturne_poukazy_cisla. The index is N-1 plus 2, so the first two
                        // entries are never returned: kp_c1 reads entry 2 (the third) and kp_c3
                        // reads entry 4. A list too short for the index gives an empty string, and
                        // text after kp_c that is not an integer makes int.Parse throw
                        // FormatException. Remainders not starting kp_c give an empty string.
                        if (prop1_end.StartsWith("kp_c"))
                        {
                            string[] kp = studextra["p_kulturne_poukazy_cisla"].ToString().Split(';');

                            int i = int.Parse(prop1_end.Substring(4)) - 1;
                            i += 2;
                            if (kp.Length <= i)
                            {
                                return "";
                            }
                            return kp[i];

                        }
                        return "";
                    case "p_datum_v1":
                    case "p_datum_v2":
                        // In the PredmetStudentKatalog, RokyStudenta and RokyStudentaZUS bases the
                        // dates are held back by the clock. Nothing is shown while the current
                        // year is YearID or earlier, and for p_datum_v2 also nothing from January
                        // to April of YearID+1. With YearID Y, the polrok 1 date shows from
                        // January of Y+1 and the polrok 2 date from May of Y+1.
                        if (m_BasePropertyName == "PredmetStudentKatalog" || m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS") // aby sme len prsto v Rokoch Studenta
                        {
                            int yearend = student.YearID;

                            if (yearend >= DateTime.Now.Year)
                            {
                                // ak sme v priebehu skolskeho roka, tak ziadne vysledky
                                return "";
                            }

                            if (prop1_start.EndsWith("2"))
                            {
                                // druhe polrocie

                                int yearbeg = student.YearID + 1;

                                if (yearbeg == DateTime.Now.Year)
                                {
                                    // sme v roku nasledujucom
                                    if (DateTime.Now.Month <= 4)
                                    {
                                        // a sme najneskôr v apríli - vtedy ziadny vysledok
                                        return "";
                                    }
                                }
                            }
                        }

                        // ak vyskrtavame, tak nič nevracaj ak sa jedná o vyskrtávanie polroka
                        if (VyskrtavaSaVysvedcenieVydaniePolrok(student, prop1_start.EndsWith("1") ? 1 : 2))
                        {
                            return "";
                        }

                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        // Without a stored date, polrok is read from the suffix (p_datum_v2 gives
                        // 2). The latest non-null p_datum among this student's KomisionalnaSkuska
                        // rows for that polrok and year is used if there is one, and rows with
                        // null dates are ignored. If no row has a date,
                        // DataFormat.GetDatumOdovzdaniaVysvedcenia supplies one for the year and
                        // polrok.
                        if (studextra == null || studextra[prop1_start] == DBNull.Value)
                        {
                            int polrok = int.Parse(prop1_start.Substring("p_datum_v".Length));

                            // ak tam nemame dátum vydania vysvedčenia, skúsme to zistiť najprv z komisionalky...
                            FillReportTable("KomisionalnaSkuska", false);
                            MainDataSet.KomisionalnaSkuskaDataTable tab = this.m_Form.GetDataSet().KomisionalnaSkuska;
                            // The filter expression is built from integer values only, so no
                            // quoting is needed.
                            MainDataSet.KomisionalnaSkuskaRow[] rowsofstudent = (MainDataSet.KomisionalnaSkuskaRow[])tab.Select("polrok=" + polrok + " AND StudentID=" + id + " AND YearID=" + year);
                            if (rowsofstudent != null && rowsofstudent.Length > 0)
                            {
                                DateTime ma = DateTime.MinValue;
                                foreach (MainDataSet.KomisionalnaSkuskaRow r in rowsofstudent)
                                {
                                    if (!r.Isp_datumNull() && r.p_datum > ma)
                                    {
                                        ma = r.p_datum;
                                    }
                                }
                                if (ma != DateTime.MinValue)
                                {
                                    return GetDatumPropertyValue(ma, prop1_end);
                                }
                            }

                            return m_Form.m_DataFormat.GetDatumOdovzdaniaVysvedcenia(year, polrok, prop1_end);
                        }
                        return GetDatumPropertyValue((DateTime)studextra[prop1_start], prop1_end);
                    case "p_hlavny_predmet":
                    case "p_obligatny_nastroj":
                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        // The extra record stores a Predmet id for p_hlavny_predmet and
                        // p_obligatny_nastroj. A missing record or null id gives an empty string,
                        // and the (int) cast needs an integer column.
                        if (studextra == null || studextra[prop1_start] == DBNull.Value) return "";
                        return GetPredmetPropertyValue(this.m_Form.m_DataManag.FindPredmet((int)studextra[prop1_start]), prop1_end);
                    case "p_isic_plati_od":
                    case "p_isic_plati_do":
                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        // The p_isic_plati_od and p_isic_plati_do values come straight from the
                        // extra record and are formatted by the remainder; a missing record or
                        // null value gives an empty string.
                        if (studextra == null || studextra[prop1_start] == DBNull.Value) return "";
                        return GetDatumPropertyValue((DateTime)studextra[prop1_start], prop1_end);
                    case "p_zaciatok_studia":
                    case "p_koniec_studia":
                        // p_zaciatok_studia and p_koniec_studia live in the global record, which
                        // is keyed by StudentID and Kopia without a year, so they are the same for
                        // every YearID of the student.
                        globalrow = m_Form.m_DataManag.FindStudentGlobalReport(id, kopia);
                        if (globalrow == null || globalrow[prop1_start] == DBNull.Value) return "";
                        return GetDatumPropertyValue((DateTime)globalrow[prop1_start], prop1_end);
                    case "p_skolsky_rok":
                        // The three names are represented by 1 September of a year, and the
                        // remainder chooses the format. With YearID Y they use Y, Y-1 and Y+1.
                        return GetDatumPropertyValue(new DateTime(year, 9, 1), prop1_end);
                    case "p_skolsky_rok_minuly":
                        return GetDatumPropertyValue(new DateTime(year - 1, 9, 1), prop1_end);
                    case "p_skolsky_rok_dalsi":
                        return GetDatumPropertyValue(new DateTime(year + 1, 9, 1), prop1_end);
                    case "Integrovany":
                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        // The two flag remainders are answered even without an extra record. A
                        // missing record, or a null or non-positive p_integrovany, counts as
                        // false.
                        if (prop1_end == "stav_ano_nie" || prop1_end == "stav_0_1")
                        {
                            bool ano = studextra != null && !studextra.Isp_integrovanyNull() && studextra.p_integrovany > 0;
                            if (prop1_end == "stav_ano_nie")
                            {
                                return ano ? "áno" : "nie";
                            }
                            else
                            {
                                return ano ? "1" : "0";
                            }
                        }
                        // Other remainders need the extra record and are split again: Poradna
                        // resolves the Firma whose id is in p_poradna, Datum formats
                        // p_datum_vysetrenia, and anything else gives an empty string.
                        if (studextra == null)
                            return "";
                        {
                            string p1, p2;
                            ParseProperty(prop1_end, out p1, out p2);
                            switch (p1)
                            {
                                case "Poradna":
                                    return this.GetFirmaPropertyValue(this.m_Form.m_DataManag.FindFirma(ToInt(studextra["p_poradna"])), p2, style);
                                case "Datum":
                                    return GetDatumPropertyValue(studextra["p_datum_vysetrenia"], p2);
                            }
                        }
                        return "";
                    case "VseobecnyLekar":
                        // The Firma for VseobecnyLekar is stored per student and year as a
                        // StudentProperty row of that name. Its data column holds the Firma id as
                        // text, and non-numeric text becomes id 0.
                        FillReportTable("StudentProperty", false);
                        MainDataSet.StudentPropertyRow spr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia, "VseobecnyLekar", id, year);
                        if (spr != null)
                            return GetFirmaPropertyValue(m_Form.m_DataManag.FindFirma(Tools.StrToInt(spr["data"].ToString(), 0)), prop1_end, style);
                        return "";
                    case "p_zus_absol_skuska_den":
                    case "PovinnyKurz":
                        // p_zus_absol_skuska_den is answered as the PovinnyKurz start date; for
                        // example, p_zus_absol_skuska_den->datum becomes p_povinny_kurz_od->datum.
                        // The two date columns are formatted by the rest of the remainder. Any
                        // other remainder names an extra-record column whose raw text is returned.
                        if (prop1_start == "p_zus_absol_skuska_den")
                        {
                            prop1_end = "p_povinny_kurz_od->" + prop1_end;
                        }
                        studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        if (studextra == null) return "";

                        {
                            string p1, p2;
                            ParseProperty(prop1_end, out p1, out p2);
                            switch (p1)
                            {
                                case "p_povinny_kurz_od":
                                case "p_povinny_kurz_do":
                                    return GetDatumPropertyValue(studextra[p1], p2);
                                default:
                                    return studextra[prop1_end].ToString();
                            }
                        }
                    case "archiv_prijatie":
                        {
                            // najprv si najdeme príslušnú položku
                            FillReportTable("PrintLog", false);
                            MainDataSet.PrintLogRow[] rows = (MainDataSet.PrintLogRow[])(this.m_Form.GetDataSet().PrintLog.Select("p_id=" + id + " and p_table='Student'", "p_datum"));
                            foreach (MainDataSet.PrintLogRow r in rows)
                            {
                                if (frmPrintLog.JePrijatie(r))
                                {
                                    return this.GetPrintLogPropertyValue(r, prop1_end, style);
                                }
                            }
                        }
                        return "";
                    case "maPredmet":
                        // While m_reg2009cached is false, every maPredmet query returns the
                        // DataLoadingRowTools.AzVoVerzii2009 text instead of a value.
                        if (!MainForm.m_reg2009cached)
                        {
                            return DataLoadingRowTools.AzVoVerzii2009;
                        }

                        string pred, predVlastnost;
                        // The remainder holds the Predmet code and the wanted property. Znamky is
                        // loaded only for PredmetTyp and oslobodeny properties, the only ones that
                        // read Znamky rows.
                        ParseProperty(prop1_end, out pred, out predVlastnost);
                        FillReportTable("Predmet", false, true);
                        FillReportTable("StudentPredmet", false);
                        FillReportTable("Trieda", false);
                        if (predVlastnost.StartsWith("PredmetTyp") || predVlastnost.StartsWith("oslobodeny"))
                            FillReportTable("Znamky", false); // ak sú dotazované informácie o type predmetu, treba to načítať

                        // dic maps Predmet ids to the code compared with pred. Entries of the
                        // Trieda's p_Predmety list whose id is not in the map, or whose code is
                        // null, are skipped.
                        Dictionary<int, string> dic = GetPredmetID2Index();
                        if (row["TriedaID"] != System.DBNull.Value)
                        {
                            MainDataSet.TriedaRow rowTr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)row["TriedaID"], year);
                            // Only the Trieda's p_Predmety list is searched. A student without a
                            // TriedaID, a Trieda missing for this year, or an empty list all end
                            // in the fallback answers after the loop.
                            if (rowTr != null && !rowTr.Isp_PredmetyNull() && rowTr.p_Predmety != "")
                            {
                                TriedaPredmet tp = new TriedaPredmet(m_Form);
                                tp.InitFromString(rowTr.p_Predmety);
                                for (int i = 0; i < tp.GetCount(); i++)
                                {
                                    xTrPr pr = tp.Get(i);
                                    if (dic.ContainsKey(pr.PredmetID))
                                    {
                                        string code = dic[pr.PredmetID];
                                        if (code != null && code == pred)
                                        {
                                            // A StudentPredmet row with the STUDENT_PREDMET_NEMA
                                            // marker in place of the Ucitel id decides ma. With no
                                            // such row ma is true; with such a row ma is true only
                                            // when p_uci_sa is non-null and non-zero.
                                            MainDataSet.StudentPredmetRow rowStPr = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(pr.PredmetID, id, Const.STUDENT_PREDMET_NEMA, year);
                                            bool ma = (rowStPr == null || (!rowStPr.Isp_uci_saNull() && rowStPr.p_uci_sa != 0));
                                            if (predVlastnost == "stav_0_1")
                                            {
                                                return ma ? "1" : "0";
                                            }
                                            else if (predVlastnost == "stav_ano_nie")
                                            {
                                                return ma ? "áno" : "nie";
                                            }
                                            else if (predVlastnost.StartsWith("PredmetTyp"))
                                            {
                                                // The Trieda's TypID is reported only when the
                                                // Znamky row is missing, has no Typ1, or has a Typ1
                                                // equal to it. On a mismatch nothing is returned and
                                                // the loop goes on to later entries with the same
                                                // code, reaching the empty fallback if none answers.
                                                MainDataSet.ZnamkyRow rowStPrTyp = this.m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(pr.PredmetID, id, year);
                                                if (rowStPrTyp == null || rowStPrTyp.IsTyp1Null() || rowStPrTyp.Typ1 == (int)pr.TypID)
                                                {
                                                    return this.GetPredmetTypPropertyValue(pr.TypID, predVlastnost);
                                                }
                                                // typ sa neberie do úvahy lebo typ predmetu u žiaka v známkach je iný ako ho má trieda
                                            }
                                            else if (predVlastnost == "oslobodeny_stav_ano_nie")
                                            {
                                                // oslob is true when V1 or V2 of the Znamky row
                                                // holds the text o; no Znamky row counts as false.
                                                MainDataSet.ZnamkyRow rowSt = this.m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(pr.PredmetID, id, year);
                                                bool oslob = false;
                                                if (rowSt != null)
                                                {
                                                    oslob = rowSt["V1"].ToString() == "o" || rowSt["V2"].ToString() == "o";
                                                }
                                                return oslob ? "áno" : "nie";
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // alebo zlyhalo hladanie
                        if (predVlastnost == "stav_0_1")
                        {
                            return "0";
                        }
                        else if (predVlastnost == "stav_ano_nie")
                        {
                            return "nie";
                        }
                        else
                        {
                            return "";
                        }
                    case "cudzi_jazyk1":
                    case "cudzi_jazyk2":
                    case "cudzi_jazyk3":
                        FillReportTable("Trieda", false);
                        FillReportTable("Predmet", false);
                        FillReportTable("StudentPredmet", false);

                        {
                            // The digit after cudzi_jazyk works as a count-down. Each Predmet
                            // whose name Predmet.NajdiPredmet maps to a type accepted by
                            // JeTypPredmetuCudziJazyk decrements it, and the Predmet that brings
                            // it to zero is answered. So cudzi_jazyk2 returns the second such
                            // Predmet in the order of the student's list. Entries with no Predmet
                            // row or an unrecognised name are not counted, and too few matches
                            // give an empty string.
                            int prejazyk = int.Parse(prop1_start.Substring("cudzi_jazyk".Length));
                            TriedaPredmet tp = TriedaPredmet.InitFromStudent(m_Form, (MainDataSet.StudentRow)row, true);
                            for (int i = 0; i < tp.GetCount(); i++)
                            {
                                MainDataSet.PredmetRow rowpr = this.m_Form.GetDataSet().Predmet.FindByPredmetID(tp.Get(i).PredmetID);
                                if (rowpr != null)
                                {
                                    Predmet pr = Predmet.NajdiPredmet(rowpr["p_meno"].ToString());
                                    if (pr != null)
                                    {
                                        if (Predmet.JeTypPredmetuCudziJazyk(pr.TypPredmetu))
                                        {
                                            prejazyk--;
                                            if (prejazyk == 0)
                                            {
                                                return this.GetPredmetPropertyValue(rowpr, prop1_end);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        return "";
                    case "etika_ci_nabozenstvo":
                        FillReportTable("Trieda", false);
                        FillReportTable("Predmet", false);
                        FillReportTable("StudentPredmet", false);

                        {
                            // Only the entry that GetEtikaCiNabozenstvo returns for argument 1 is
                            // used. A missing entry or Predmet row gives an empty string.
                            TriedaPredmet tp = TriedaPredmet.InitFromStudent(m_Form, (MainDataSet.StudentRow)row, true);
                            xTrPr trpr = tp.GetEtikaCiNabozenstvo(1);
                            if (trpr == null)
                            {
                                return "";
                            }
                            MainDataSet.PredmetRow rowpr = this.m_Form.GetDataSet().Predmet.FindByPredmetID(trpr.PredmetID);
                            if (rowpr == null)
                            {
                                return "";
                            }
                            return this.GetPredmetPropertyValue(rowpr, prop1_end);
                        }
                    case "rod":
                        bool boys = false;
                        bool girls = false;
                        // p_pohlavie 1 sets boys and 2 sets girls. A null value or any other
                        // number leaves both false, and GetStudentRodValue picks its answer from
                        // the remainder and these flags.
                        if (student != null && !student.Isp_pohlavieNull())
                        {
                            if (student.p_pohlavie == 1) boys = true;
                            if (student.p_pohlavie == 2) girls = true;
                        }
                        return GetStudentRodValue(prop1_end, boys, girls);
                    case "pocet_hodin":
                        {
                            // -1 marks an unknown count for each of the four hour kinds. A zero or
                            // negative Odbor value also counts as missing when deciding whether to
                            // consult the plan, but only -1 prints as empty.
                            double hTeoria = -1;
                            double hPrax = -1;
                            double hKlinPrax = -1;
                            double hPriprava = -1;

                            MainDataSet.OdborRow orow = null;
                            // The student's own OdborID takes precedence; the Trieda of the same
                            // YearID is consulted only when it is null.
                            if (!student.IsOdborIDNull())
                            {
                                orow = m_Form.m_DataManag.FindOdbor(student.OdborID);
                            }
                            else if (!student.IsTriedaIDNull())
                            {
                                MainDataSet.TriedaRow tr = m_Form.m_DataManag.FindTriedaReport(student.TriedaID, student.YearID);
                                // A class missing for the year leaves the field of study unset.
                                if (tr != null && !tr.IsOdborIDNull())
                                {
                                    orow = m_Form.m_DataManag.FindOdbor(tr.OdborID);
                                }
                            }

                            if (orow != null)
                            {
                                if (!orow.Isp_hodiny_teoriaNull())
                                    hTeoria = orow.p_hodiny_teoria;
                                if (!orow.Isp_hodiny_praxNull())
                                    hPrax = orow.p_hodiny_prax;
                                if (!orow.Isp_hodiny_klinicka_praxNull())
                                    hKlinPrax = orow.p_hodiny_klinicka_prax;
                                if (!orow.Isp_hodiny_pripravaNull())
                                    hPriprava = orow.p_hodiny_priprava;
                            }

                            // If any count is still zero or below, the student's
                            // PlanVzdelavaciStudent is loaded and each Predmet's
                            // pocet_hodin_celkovo is summed by its p_typ_teoria_prax. A null or 0
                            // type, or a missing Predmet row, counts toward teoria; 1 counts
                            // toward prax, 2 toward klinicka prax and 3 toward priprava. Other
                            // type values are dropped, and Predmet entries with zero hours are
                            // skipped.
                            if (hTeoria <= 0 || hPrax <= 0 || hKlinPrax <= 0 || hPriprava <= 0)
                            {
                                // skús sa kuknúť do vzdelávacieho plánu študenta
                                FillReportTable("Predmet", false);
                                PlanVzdelavaciStudent plan = PlanVzdelavaciStudent.Load(m_Form, student);
                                if (plan != null)
                                {
                                    double hPlanTeoria = 0;
                                    double hPlanPrax = 0;
                                    double hPlanKlinPrax = 0;
                                    double hPlanPriprava = 0;

                                    foreach (PlanVzdelavaciStudentPredmet planPredmet in plan.m_predmety)
                                    {
                                        double hodiny = planPredmet.pocet_hodin_celkovo;
                                        if (hodiny != 0)
                                        {
                                            MainDataSet.PredmetRow rowpr = this.m_Form.GetDataSet().Predmet.FindByPredmetID(planPredmet.PredmetID);
                                            if (rowpr == null || rowpr.Isp_typ_teoria_praxNull() || rowpr.p_typ_teoria_prax == 0)
                                            {
                                                hPlanTeoria += hodiny;
                                            }
                                            else if (rowpr.p_typ_teoria_prax == 1)
                                            {
                                                hPlanPrax += hodiny;
                                            }
                                            else if (rowpr.p_typ_teoria_prax == 2)
                                            {
                                                hPlanKlinPrax += hodiny;
                                            }
                                            else if (rowpr.p_typ_teoria_prax == 3)
                                            {
                                                hPlanPriprava += hodiny;
                                            }
                                        }
                                    }

                                    // doplň chýbajúce hodiny z plánu
                                    if (hTeoria <= 0 && hPlanTeoria > 0)
                                        hTeoria = hPlanTeoria;
                                    // Each plan sum replaces only a count that is still zero or
                                    // below, and only when the sum is positive. For example, an
                                    // Odbor with teoria 120 and no prax keeps 120 for teoria and
                                    // takes prax from the plan if the plan's prax Predmet entries
                                    // total more than zero. An Odbor prax of 0 with no plan prax
                                    // stays 0 and prints as a number, not as empty.
                                    if (hPrax <= 0 && hPlanPrax > 0)
                                        hPrax = hPlanPrax;
                                    if (hKlinPrax <= 0 && hPlanKlinPrax > 0)
                                        hKlinPrax = hPlanKlinPrax;
                                    if (hPriprava <= 0 && hPlanPriprava > 0)
                                        hPriprava = hPlanPriprava;
                                }

                            }

                            // spolu sums only the known counts; for example, teoria 120 and
                            // klinicka_prax 40 with the other two unknown gives 160. With no known
                            // count, spolu is empty. Values are printed with
                            // MainTools.Tools.DoubleToStr(…, 1), and an unknown remainder gives an
                            // empty string.
                            switch (prop1_end)
                            {
                                case "teoria":
                                    if (hTeoria == -1) return "";
                                    return MainTools.Tools.DoubleToStr(hTeoria, 1);
                                case "prax":
                                    if (hPrax == -1) return "";
                                    return MainTools.Tools.DoubleToStr(hPrax, 1);
                                case "klinicka_prax":
                                    if (hKlinPrax == -1) return "";
                                    return MainTools.Tools.DoubleToStr(hKlinPrax, 1);
                                case "priprava":
                                    if (hPriprava == -1) return "";
                                    return MainTools.Tools.DoubleToStr(hPriprava, 1);
                                case "spolu":
                                    double spolu = 0;
                                    bool boSpolu = false;
                                    if (hTeoria != -1)
                                    {
                                        spolu += hTeoria;
                                        boSpolu = true;
                                    }
                                    if (hPrax != -1)
                                    {
                                        spolu += hPrax;
                                        boSpolu = true;
                                    }
                                    if (hKlinPrax != -1)
                                    {
                                        spolu += hKlinPrax;
                                        boSpolu = true;
                                    }
                                    if (hPriprava != -1)
                                    {
                                        spolu += hPriprava;
                                        boSpolu = true;
                                    }
                                    if (!boSpolu)
                                    {
                                        return "";
                                    }
                                    return MainTools.Tools.DoubleToStr(spolu, 1);
                            }

                        }
                        return "";
                    case "p_stupen_vzdelania":
                    case "p_stupen_vzdelaniaMad":
                    case "p_stupen_vzdelaniaFra":
                    case "p_stupen_vzdelaniaSpa":
                    case "p_stupen_vzdelaniaUkr":
                    case "p_stupen_vzdelaniaAng":
                    case "p_stupen_vzdelaniaNem":
                    case "p_stupen_vzdelaniaTal":
                    case "p_stupen_vzdelaniaRus":
                        // The Trieda's p_stupen_vzdelania wins, and the Trieda getter receives the
                        // whole name, leading part included. When the student has no TriedaID, the
                        // Trieda is missing for the year, or the column is null or empty, the
                        // method recurses: with stupen_vzdelania for the plain leading part, or
                        // with stupen_vzdelaniaALT for every language variant. The
                        // stupen_vzdelania branch near the end answers those. Either result goes
                        // through FixCodePage.
                        MainDataSet.TriedaRow trStupenVz = null;
                        if (!student.IsTriedaIDNull())
                        {
                            trStupenVz = this.m_Form.m_DataManag.FindTriedaReport(student.TriedaID, student.YearID);
                        }
                        string sStupenVzd = "";
                        if (trStupenVz == null || trStupenVz.Isp_stupen_vzdelaniaNull() || trStupenVz.p_stupen_vzdelania == "")
                        {
                            if (prop1_start == "p_stupen_vzdelania")
                            {
                                prop = "stupen_vzdelania";
                            }
                            else
                            {
                                prop = "stupen_vzdelaniaALT";
                            }
                            sStupenVzd = GetStudentPropertyValue(row, prop, style);
                        }
                        else
                        {
                            sStupenVzd = GetTriedaPropertyValue(trStupenVz, prop, style);
                        }
                        return this.FixCodePage(sStupenVzd);
                    case "CisloTlaciva":
                        string klucTlaciva, vlastnostTlaciva;
                        ParseProperty(prop1_end, out klucTlaciva, out vlastnostTlaciva);
                        // The first part of the remainder is the key that
                        // TlacivaSuce.GetNazovFromTyp turns into a tlacivo name; an unknown key
                        // gives an empty string.
                        string kluc = klucTlaciva;

                        // zisti podľa kľúča meno tlačiva
                        string tlacivo = TlacivaSuce.GetNazovFromTyp(kluc);
                        if (tlacivo == null)
                        {
                            return "";
                        }

                        // The third argument passes on JeVyfillovanaTabulkaAllYears for the base
                        // table. The filter matches the student, the row's YearID and a p_popis
                        // equal to the tlacivo name, with single quotes doubled as the DataTable
                        // expression syntax requires. Sorting by p_datum descending makes the
                        // first row the latest matching entry.
                        FillReportTable("PrintLog", false, this.JeVyfillovanaTabulkaAllYears(m_BasePropertyName));
                        MainDataSet.PrintLogRow[] rowsPL = (MainDataSet.PrintLogRow[])(this.m_Form.GetDataSet().PrintLog.Select("p_table='Student' and p_id='" + student.StudentID + "' and YearID=" + student.YearID + " and p_popis='" + tlacivo.Replace("'", "''") + "'", "p_datum desc"));

                        if (rowsPL == null || rowsPL.Length == 0) return "";
                        return this.GetPrintLogPropertyValue(rowsPL[0], vlastnostTlaciva, style);
                    case "skd":
                        FillReportTable("Kruzok", false);
                        FillReportTable("KruzokStudent", false);
                        // Only KruzokStudent rows of this student and year with p_platba equal to
                        // 0 are scanned. The first whose Kruzok row has p_je_skd above zero sets
                        // jeSkd. Any remainder other than stav_ano_nie, an empty one included,
                        // gives 1 or 0.
                        MainDataSet.KruzokStudentRow[] rowskrks = (MainDataSet.KruzokStudentRow[])(this.m_Form.GetDataSet().KruzokStudent.Select("StudentID=" + id + " and YearID=" + year + " and p_platba=0"));

                        bool jeSkd = false;
                        foreach (MainDataSet.KruzokStudentRow rowkrkr in rowskrks)
                        {
                            MainDataSet.KruzokRow rowkr = this.m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(rowkrkr.KruzokID, rowkrkr.YearID);
                            if (rowkr != null && !rowkr.Isp_je_skdNull() && rowkr.p_je_skd > 0)
                            {
                                jeSkd = true;
                                break;
                            }
                        }

                        if (prop1_end == "stav_ano_nie")
                        {
                            return jeSkd ? "áno" : "nie";
                        }
                        else
                        {
                            return jeSkd ? "1" : "0";
                        }
                    case "p_hmotna_nudza":
                    case "p_social_nevyhod":
                        // studextra is reused if an earlier step found it. The value is true when
                        // the column is non-null and its text is neither empty nor 0, and
                        // remainders other than stav_ano_nie give 1 or 0.
                        if (studextra == null)
                        {
                            studextra = this.m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        }

                        bool bRF_SN_Value = false;
                        if (studextra != null && studextra[prop1_start] != DBNull.Value)
                        {
                            bRF_SN_Value = studextra[prop1_start].ToString() != "" && studextra[prop1_start].ToString() != "0";
                        }
                        if (prop1_end == "stav_ano_nie")
                        {
                            return bRF_SN_Value ? "áno" : "nie";
                        }
                        else
                        {
                            return bRF_SN_Value ? "1" : "0";
                        }
                    case "RajonSkola":
                        string rsSkolaKod = null;   // kód školy lebo sa do nej dostaneme jednak spádovej školy, ale tiež i z rajónu
                        if (studextra == null)
                        {
                            studextra = this.m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                        }

                        RajonSkoly rajony = null;
                        // A non-empty p_spadova_skola code takes precedence: when
                        // RajonSkola.NajdiSkolu knows the code, a RajonSkoly built from that
                        // RajonSkola answers. Otherwise Rajony.Najdi gets the p_nazov of the
                        // p_domov_okres Okres, p_domov_mesto, p_domov_ulica, and rocnik_cislom
                        // from a recursive call, which is -1 when it is not numeric.
                        if (studextra != null && studextra["p_spadova_skola"].ToString() != "")
                        {
                            rsSkolaKod = studextra["p_spadova_skola"].ToString();
                            RajonSkola spadovaSkola = RajonSkola.NajdiSkolu(rsSkolaKod);
                            if (spadovaSkola != null)
                            {
                                // skusme najst rajon obce kde bol nastaveny ako spadova skola
                                rajony = new RajonSkoly(spadovaSkola);
                            }
                        }

                        // ak sa nenasla podla spadovej skoly skusme podla obce trvaleho bydliska
                        if (rajony == null)
                        {
                            rajony = Rajony.Najdi(
                                GetOkresPropertyValue(m_Form.m_DataManag.FindOkres(ToInt(student["p_domov_okres"])), "p_nazov"),
                                student["p_domov_mesto"].ToString(),
                                student["p_domov_ulica"].ToString(),
                                Tools.StrToInt(GetStudentPropertyValue(student, "rocnik_cislom", null), -1));
                        }

                        // If neither route finds a RajonSkoly, the result is an empty string.
                        if (rajony == null)
                        {
                            return "";
                        }
                        return GetRajonSkolyPropertyValue(rajony, prop1_end);
                    case "p_cestovne":
                        // The global row is taken from the StudentGlobal table directly when no
                        // earlier step found it. p_cestovne is then parsed as an interval list.
                        // Only the interval that GetPravePrerusene returns for DateTime.Now is
                        // used, so the answer depends on the moment the report runs.
                        if (globalrow == null)
                        {
                            FillReportTable("StudentGlobal", false);
                            globalrow = this.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(id, kopia);
                        }
                        if (globalrow == null) return "";

                        AgendaIntervaly<AgendaIntervalCestovnyListok> cl_intervaly = new AgendaIntervaly<AgendaIntervalCestovnyListok>(globalrow["p_cestovne"].ToString());
                        AgendaInterval<AgendaIntervalCestovnyListok> cl_aktualny = cl_intervaly.GetPravePrerusene(DateTime.Now);
                        if (cl_aktualny != null)
                        {
                            return this.GetCestovnePropertyValue(cl_aktualny.Data, prop1_end);
                        }

                        return "";
                    case "KomisionalnaSkuska_1_1":
                    case "KomisionalnaSkuska_1_2":
                    case "KomisionalnaSkuska_2_1":
                    case "KomisionalnaSkuska_2_2":

                        // The two numbers in the leading part are an index and a polrok.
                        // KomisionalnaSkuska_2_1 splits into index 2 and polrok 1, and returns the
                        // second of the student's KomisionalnaSkuska rows for polrok 1 of this
                        // YearID, ordered by p_datum. Fewer rows than the index give an empty
                        // string; the four listed cases never produce index 0.
                        string[] casti = prop1_start.Split('_');

                        int polrok2 = MainTools.Tools.StrToInt(casti[2], 0);
                        int idx = MainTools.Tools.StrToInt(casti[1], 0);

                        FillReportTable("KomisionalnaSkuska", false, true);
                        MainDataSet.KomisionalnaSkuskaDataTable xTab = this.m_Form.GetDataSet().KomisionalnaSkuska;
                        MainDataSet.KomisionalnaSkuskaRow[] rowsStudenta = (MainDataSet.KomisionalnaSkuskaRow[])xTab.Select("YearID=" + (int)student.YearID + " and StudentID=" + (int)student.StudentID + " and polrok=" + polrok2, "p_datum");
                        if (rowsStudenta == null || rowsStudenta.Length < idx)
                        {
                            return "";
                        }

                        MainDataSet.KomisionalnaSkuskaRow rKS = rowsStudenta[idx - 1];

                        return GetKomisionalnaSkuskaPropertyValue(rKS, prop1_end, style);
                }
            }

            if (prop == "plne_menoALT")
            {
                // Each part is handled on its own: a non-empty p_menoALT or p_priezviskoALT
                // replaces p_meno or p_priezvisko, and an empty or missing ALT value keeps the
                // plain column. The default order is surname then first name, so p_meno A and
                // p_priezvisko B give B A. For the listed GetAltJazykTlaciva codes the result is A
                // B.
                if (studextra == null) studextra = this.m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                string menoSK = student["p_meno"].ToString().Trim();
                string priezviskoSK = student["p_priezvisko"].ToString().Trim();
                string menoALT = studextra != null ? studextra["p_menoALT"].ToString().Trim() : "";
                string priezviskoALT = studextra != null ? studextra["p_priezviskoALT"].ToString().Trim() : "";
                if (menoALT != "")
                {
                    menoSK = menoALT;
                }
                if (priezviskoALT != "")
                {
                    priezviskoSK = priezviskoALT;
                }
                string menopriezvisko = priezviskoSK + " " + menoSK;

                // GetAltJazykTlaciva may return null, and then the default order stays. The code
                // is compared in upper case, so a lower-case code matches too.
                string kodAkt = GetAltJazykTlaciva();
                if (kodAkt != null)
                {
                    kodAkt = kodAkt.ToUpper();
                    if (kodAkt == "FRA" || kodAkt == "SPA" || kodAkt == "ANG" || kodAkt == "TAL" || kodAkt == "UKR" || kodAkt == "BUL" || kodAkt == "RSN" || kodAkt == "RUS")
                    {
                        // vysvedčenie obrátené
                        menopriezvisko = menoSK + " " + priezviskoSK;
                    }
                }


                return this.FixCodePage(menopriezvisko.Trim());
            }
            if (prop == "plne_meno")
            {
                // Trimming after the join removes the separating space when one part is empty, so
                // an empty p_meno yields just the surname.
                string menopriezvisko = row["p_meno"].ToString().Trim() + " " + row["p_priezvisko"].ToString().Trim();
                return this.FixCodePage(menopriezvisko.Trim());
            }
            if (prop == "priezvisko_meno")
            {
                string menopriezvisko = row["p_priezvisko"].ToString().Trim() + " " + row["p_meno"].ToString().Trim();
                return this.FixCodePage(menopriezvisko.Trim());
            }
            if (prop == "p_rodne_priezvisko")
            {
                // An empty p_rodne_priezvisko falls back to p_priezvisko.
                string prez = row["p_rodne_priezvisko"].ToString().Trim();
                if (prez == "")
                {
                    prez = row["p_priezvisko"].ToString().Trim();
                }
                return this.FixCodePage(prez);
            }
            if (prop == "p_priezvisko")
            {
                return this.FixCodePage(row["p_priezvisko"].ToString());
            }
            if (prop == "Katc3z")
            {
                // p_cislo_katalogu is left-padded with zeros to three characters, so 7 becomes
                // 007; longer values are returned unchanged.
                return row["p_cislo_katalogu"].ToString().PadLeft(3, '0');
            }
            if (prop == "triedakatcislo")
            {
                // The Trieda Meno is left-padded with 0 to twenty characters, and the three-digit
                // p_cislo_katalogu follows. A Trieda named 1.A with number 7 gives seventeen
                // zeros, then 1.A, then 007. A name longer than twenty characters is not cut.
                return this.GetTriedaPropertyValue(this.m_Form.m_DataManag.FindTriedaReport(ToInt(row["TriedaID"]), (int)row["YearID"]), "Meno", "").PadLeft(20, '0') + row["p_cislo_katalogu"].ToString().PadLeft(3, '0');
            }
            // These names are answered by GetRocnikStupenPropertyValue. Names starting
            // stupen_vzdelania are excluded here so they reach their own branch further down.
            if (prop.StartsWith("p_rocnik") || prop.StartsWith("rocnik") || prop == "zus_stupen_int" || ((prop.StartsWith("stupen")) && (!prop.StartsWith("stupen_vzdelania"))) || prop.StartsWith("cast"))
            {
                MainDataSet.TriedaRow trSpec = null;
                bool bJeSpecne = false;
                // bJeSpecne is true only when the Trieda of this YearID exists and has a non-null,
                // non-zero p_specialna.
                if (row["TriedaID"] != System.DBNull.Value)
                {
                    trSpec = m_Form.m_DataManag.FindTriedaReport((int)row["TriedaID"], year);
                    if (trSpec != null && !trSpec.Isp_specialnaNull() && trSpec.p_specialna != 0)
                    {
                        bJeSpecne = true;
                    }
                }

                // ROCNIK, ROK_DOCHADZKY and ODBOR come from the student. Each is replaced by the
                // Trieda's value when the student's column is null or 0 and the Trieda has a
                // value. With no usable value, ROCNIK and ROK_DOCHADZKY stay -1 (for null) or 0,
                // and ODBOR stays DBNull or 0. A null p_zus_stupen is passed as 0.
                int ROCNIK = student.Isp_rocnikNull() ? -1 : student.p_rocnik;
                int ROK_DOCHADZKY = student.Isp_rok_dochadzkyNull() ? -1 : student.p_rok_dochadzky;

                object ODBOR = row["OdborID"];

                if (row["p_rocnik"] == System.DBNull.Value || (int)row["p_rocnik"] == 0)
                {
                    if (trSpec != null && !trSpec.Isp_rocnikNull()) ROCNIK = trSpec.p_rocnik;
                }
                if (row["p_rok_dochadzky"] == System.DBNull.Value || (int)row["p_rok_dochadzky"] == 0)
                {
                    if (trSpec != null && !trSpec.Isp_rok_dochadzkyNull()) ROK_DOCHADZKY = trSpec.p_rok_dochadzky;
                }
                if (ODBOR == System.DBNull.Value || ((int)ODBOR) == 0)
                {
                    if (trSpec != null && !trSpec.IsOdborIDNull()) ODBOR = trSpec.OdborID;
                }
                return this.GetRocnikStupenPropertyValue(ROCNIK, prop, row["p_zus_stupen"] == System.DBNull.Value ? 0 : (int)row["p_zus_stupen"], ODBOR, ROK_DOCHADZKY, bJeSpecne, student);
            }
            if (prop.StartsWith("p_zameranie"))
            {
                // pref_odbor_zameranie_po_novom chooses the source. When it is on, the student's
                // Odbor row answers through GetZameraniePoNovomPropertyValue; when it is off, the
                // student's own p_zameranie text answers through
                // GetZameraniePoStaromPropertyValue. In both modes a missing value falls back to
                // the Trieda of the row's YearID, which receives the whole name.
                if (DataFormat.pref_odbor_zameranie_po_novom)
                {
                    // z odboru
                    if (row["OdborID"] == System.DBNull.Value)
                    {
                        // vráť údaj z triedy
                        return this.GetTriedaPropertyValue(this.m_Form.m_DataManag.FindTriedaReport(ToInt(row["TriedaID"]), (int)row["YearID"]), prop, style);
                    }
                    else
                    {
                        return this.GetZameraniePoNovomPropertyValue(this.m_Form.m_DataManag.FindOdbor((int)row["OdborID"]), prop);
                    }
                }
                else
                {
                    // zo študenta
                    if (row["p_zameranie"] == System.DBNull.Value || row["p_zameranie"].ToString() == "")
                    {
                        // vráť údaj z triedy
                        return this.GetTriedaPropertyValue(this.m_Form.m_DataManag.FindTriedaReport(ToInt(row["TriedaID"]), (int)row["YearID"]), prop, style);
                    }
                    else
                    {
                        return this.GetZameraniePoStaromPropertyValue(row["p_zameranie"].ToString(), prop);
                    }
                }
            }
            if (prop == "p_narodeny_datum_miesto")
            {
                // The date uses the datum_slovom_slk format, and the place comes from
                // GetAltProperty in the print language. The comma is added only when both parts
                // are non-empty, so an empty place leaves just the date.
                string narodeny = GetDatumPropertyValue(row["p_datumNarodenia"], "datum_slovom_slk");
                string miesto = Tools.GetAltProperty("p_narodeny_miesto", row, "p_narodeny_miesto", GetAltJazykTlaciva());
                string ret = narodeny;
                if (ret != "" && miesto != "")
                {
                    ret += ", ";
                }
                ret += miesto;
                return ret;
            }
            if (prop == "p_narodeny_datum_miestoSPA")
            {
                // The SPA variant fixes the datum_slovom_spa format and the SPA language, with
                // p_narodeny_miestoALT as the column passed to GetAltProperty.
                string narodeny = GetDatumPropertyValue(row["p_datumNarodenia"], "datum_slovom_spa");
                string miesto = Tools.GetAltProperty("p_narodeny_miesto", row, "p_narodeny_miestoALT", "SPA");
                string ret = narodeny;
                if (ret != "" && miesto != "")
                {
                    ret += ", ";
                }
                ret += miesto;
                return ret;
            }
            if (prop == "p_matka_titul_pred" || prop == "p_matka_titul_po" || prop == "p_otec_titul_pred" || prop == "p_otec_titul_po")
            {
                // These four columns hold a Titul id, and the p_skratka of that Titul is returned.
                return this.GetTitulPropertyValue(this.m_Form.m_DataManag.FindTitul(ToInt(row[prop])), "p_skratka");
            }
            if (prop.StartsWith("p_otec_") || prop.StartsWith("p_matka_"))
            {
                // The two string replacements turn either suffix into _meno and _priezvisko, so
                // p_otec_plne_meno_titl reads p_otec_meno and p_otec_priezvisko. Only the _titl
                // form adds titles: titl gets a space appended if it lacks one, and titp is joined
                // directly after the trimmed name. Other p_otec_ and p_matka_ names fall through
                // to the later checks.
                if (prop.EndsWith("_plne_meno") || prop.EndsWith("_plne_meno_titl"))
                {
                    string titl = "";
                    string titp = "";
                    if (prop.EndsWith("_titl"))
                    {
                        titl = this.GetTitulPropertyValue(this.m_Form.m_DataManag.FindTitul(ToInt(row[prop.Replace("_plne_meno_titl", "_titul_pred")])), "p_skratka");
                        titp = this.GetTitulPropertyValue(this.m_Form.m_DataManag.FindTitul(ToInt(row[prop.Replace("_plne_meno_titl", "_titul_po")])), "p_skratka");
                    }
                    if (titl != "")
                    {
                        if (!titl.EndsWith(" "))
                        {
                            titl = titl + " ";
                        }
                    }
                    string mp = row[prop.Replace("_plne_meno_titl", "_plne_meno").Replace("_plne_meno", "_meno")].ToString().Trim() + " " + row[prop.Replace("_plne_meno_titl", "_plne_meno").Replace("_plne_meno", "_priezvisko")].ToString().Trim();
                    string rv = titl + mp.Trim() + titp;
                    return this.FixCodePage(rv);
                }
            }
            if (prop == "p_datumNarodenia" || prop == "p_datumNarodeniaANGLICKY" || prop == "p_datumNarodeniaMAD")
            {
                // All three names read p_datumNarodenia; GetDatumStyle receives the style and the
                // property name.
                return this.m_Form.m_DataFormat.GetDatumStyle(row["p_datumNarodenia"], style, prop);
            }
            if (prop == "p_cisloVzdPoukazu")
            {
                // p_cisloVzdPoukazu is returned in upper case, and an empty value as an empty
                // string.
                if (row[prop].ToString() == "")
                {
                    return "";
                }
                return row[prop].ToString().ToUpper();
            }
            if (prop == "p_rodne_cislo")
            {
                string rcislo = row[prop].ToString().Trim();
                // When JeRodneCisloKorektne returns non-zero and the seventh character is not a
                // slash, a slash is inserted after the sixth character, so 1234567890 becomes
                // 123456/7890.
                if (this.m_Form.m_DataCheck.JeRodneCisloKorektne(rcislo) != 0)
                {
                    if (rcislo[6] != '/')
                    {
                        rcislo = rcislo.Substring(0, 6) + "/" + rcislo.Substring(6);
                    }
                }
                // Users without the basic STUDENTI_UDAJE read right get OchranaUdajov unless
                // GetRightTriedaUdaje grants read for the student's Trieda. For such users, a
                // student with no TriedaID is always masked.
                if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE))
                {
                    if (row["TriedaID"] == DBNull.Value || !UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje((int)row["TriedaID"])))
                    {
                        return OchranaUdajov;
                    }
                }
                return rcislo;
            }
            if (prop == "p_www_heslo")
            {
                // p_www_heslo gets the same masking, but when reading is allowed nothing is
                // returned here. The name falls through to the p_www_ entry of the extra-record
                // group below, which reads the column from the extra record.
                if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE))
                {
                    if (row["TriedaID"] == DBNull.Value || !UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje((int)row["TriedaID"])))
                    {
                        return OchranaUdajov;
                    }
                }
            }
            if (prop == "PrimackyKod")
            {
                // All Primacky rows of the student, from any year, are joined in p_KodZiaka order
                // with single spaces. Null or blank codes are skipped, and no rows give an empty
                // string.
                FillReportTable("Primacky", false);
                MainDataSet.PrimackyRow[] prows = (MainDataSet.PrimackyRow[])m_Form.GetDataSet().Primacky.Select("StudentID=" + row["StudentID"], "p_KodZiaka");
                if (prows == null || prows.Length == 0)
                {
                    return "";
                }
                StringBuilder sb = new StringBuilder();
                foreach (MainDataSet.PrimackyRow p in prows)
                {
                    if (!p.Isp_KodZiakaNull())
                    {
                        string kod = p.p_KodZiaka.Trim();
                        if (kod != "")
                        {
                            if (sb.Length > 0) sb.Append(" ");
                            sb.Append(kod);
                        }
                    }
                }
                return sb.ToString();
            }

            if (prop == "Rok narodenia" || prop == "Rok narodenia 2 cifry" || prop == "Den Narodenia" || prop.StartsWith("Mesiac Narodenia") || prop == "Vek" || prop == "Vek1231")
            {
                DateTime? dNarodenia = null;
                // A null p_datumNarodenia or a failing cast returns an empty string before any of
                // the formats below is tried.
                try
                {
                    if (row["p_datumNarodenia"] == DBNull.Value)
                    {
                        return "";
                    }
                    dNarodenia = (DateTime)row["p_datumNarodenia"];
                }
                catch
                {
                    return "";
                }

                if (prop == "Rok narodenia")
                {
                    // yyyy gives the four-digit year, and Substring(2) keeps its last two digits.
                    // %d is the single custom day specifier, giving the day without a leading
                    // zero. MMMM is the month name in the current culture.
                    return dNarodenia.Value.ToString("yyyy");
                }
                else if (prop == "Rok narodenia 2 cifry")
                {
                    return dNarodenia.Value.ToString("yyyy").Substring(2);
                }
                else if (prop == "Den Narodenia")
                {
                    return dNarodenia.Value.ToString("%d");
                }
                else if (prop == "Mesiac Narodenia")
                {
                    return dNarodenia.Value.ToString("MMMM");
                }
                else if (prop == "Mesiac Narodenia v pade")
                {
                    return GetDatumPropertyValue(dNarodenia.Value, "mesiac_slovom2");
                }
                else if (prop == "Mesiac Narodenia cislom")
                {
                    return dNarodenia.Value.Month.ToString();
                }
                else if (prop == "Vek")
                {
                    // Vek is the year difference minus one when the month and day have not yet
                    // been reached this year. Someone born on 5 October is one year below the
                    // plain difference on 4 October.
                    DateTime now = DateTime.Now;
                    int vek = now.Year - dNarodenia.Value.Year;
                    if (now.Month < dNarodenia.Value.Month || (now.Month == dNarodenia.Value.Month && now.Day < dNarodenia.Value.Day)) vek--;
                    return vek.ToString();
                }
                else if (prop == "Vek1231")
                {
                    // Vek1231 ignores month and day and subtracts the birth year from
                    // m_CurrentYear.
                    int now = this.m_Form.m_CurrentYear;
                    int vek = now - dNarodenia.Value.Year;
                    return vek.ToString();
                }
            }

            if (prop == "Den menin" || prop == "Mesiac menin" || prop == "Mesiac menin cislom")
            {
                // Unlike the p_meniny_datum case, an empty p_meno or an unknown KedyMaMeniny date
                // gives the string 0 here, not an empty string.
                string meno = row["p_meno"].ToString().Trim();
                if (meno == "") return "0"; // nevie, nezadal meno

                DateTime mena = m_Form.m_StartPage.KedyMaMeniny(meno);
                if (mena == DateTime.MinValue) return "0"; // vráť nulu
                if (prop == "Den menin")
                {
                    return mena.Day.ToString();
                }
                else if (prop == "Mesiac menin")
                {
                    return mena.ToString("MMMM");
                }
                else if (prop == "Mesiac menin cislom")
                {
                    return mena.Month.ToString();
                }
            }

            // A tu je kod pre podporu viac jazykov... v tomto prípade slovenčina, anglická a maďarčina
            if (prop == "p_rok_dochadzky"
                || MainTools.Tools.StripMad(prop) == "p_rok_dochadzky"
                || prop == "p_rok_dochadzky_cislo"
                || prop == "p_rok_dochadzky_cislo2")
            {
                // padPropName holds the language code from StripLangGetLang and is used both for
                // the words and for the code-page fix. The value comes from the student's
                // p_rok_dochadzky and, when that is null or 0, from the Trieda of this YearID. A
                // missing Trieda or a null value there gives an empty string.
                string padPropName = MainTools.Tools.StripLangGetLang(prop);    // zisti kód jazyka do reflexie
                int rocnik = 0;
                if (row["p_rok_dochadzky"] != System.DBNull.Value)
                {
                    rocnik = (int)row["p_rok_dochadzky"];
                }
                if (rocnik == 0)
                {
                    // ak nemame roky dochádzky v zázname študenta, zoberieme ich z triedy
                    MainDataSet.TriedaRow tr = m_Form.m_DataManag.FindTriedaReport(ToInt(row["TriedaID"]), year);
                    if (tr == null)
                    {
                        return "";
                    }
                    if (tr.Isp_rok_dochadzkyNull())
                    {
                        return "";
                    }
                    rocnik = tr.p_rok_dochadzky;    // prekopiruj z triedy
                }

                // načítame nastavenia
                DataFormat.InitPreferencie(m_Form);

                // v prípade, že sa bráni z vysvedčenia, tak aby sa nevracali čísla
                if (this.IdeOVysvedcenie()
                    || m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS")
                {
                    // When IdeOVysvedcenie is true or the base is RokyStudenta or RokyStudentaZUS,
                    // pref_vysvedcenie_rok_dochadzky_do_16 can hide the value. With true, or an
                    // empty preference, it is hidden when the date sixteen years after
                    // p_datumNarodenia falls before 1 September of YearID. Someone born in August
                    // of year B is hidden from YearID B+16 on, and someone born on 1 September
                    // from B+17. With do10, any value above 10 is hidden.
                    if (DataFormat.pref_vysvedcenie_rok_dochadzky_do_16 == "true"
                        || DataFormat.pref_vysvedcenie_rok_dochadzky_do_16 == "")
                    {
                        // nezobrazuj ak dovŕšil 16 rokov pred začiatkom školského roka
                        if (!student.Isp_datumNarodeniaNull())
                        {
                            DateTime narodeny = student.p_datumNarodenia;
                            // pridaj 16 rokov
                            DateTime po = new DateTime(narodeny.Year + 16, narodeny.Month, narodeny.Day);
                            if (po.CompareTo(new DateTime(student.YearID, 9, 1)) < 0)
                            {
                                return "";
                            }
                        }
                    }
                    else if (DataFormat.pref_vysvedcenie_rok_dochadzky_do_16 == "do10")
                    {
                        if (rocnik > 10)
                        {
                            return "";
                        }
                    }
                }

                // _cislo gives the plain number and _cislo2 pads it to two digits, so 3 becomes
                // 03. Every other name is written in words by GetRokDochadzkyString with the
                // language code found above.
                if (prop == "p_rok_dochadzky_cislo")
                {
                    return rocnik.ToString();
                }
                else if (prop == "p_rok_dochadzky_cislo2")
                {
                    return rocnik.ToString().PadLeft(2, '0');
                }
                else
                {
                    string rocnikSlovom = DataProp.GetRokDochadzkyString(rocnik, padPropName, null);
                    rocnikSlovom = FixCodePage(rocnikSlovom, padPropName);
                    return rocnikSlovom;
                }
            }
            if (prop == "bUplatnujePoukaz"
                || prop == "bExterny")
            {
                // These two columns are turned into text by GetBoolSlovensky.
                return MainTools.Tools.GetBoolSlovensky(row[prop]);
            }

            if (prop == "Kruzky" || prop == "Kruzky_pocet" || prop == "Kruzky_ano_nie" || prop == "Kruzky_dva_ano_nie" || prop == "Kruzky_dva_hviezdicka" || prop == "Kruzky_1_ano_nie" || prop == "Kruzky_2_ano_nie")
            {
                if (m_BasePropertyName != "KruzokStudent")
                {
                    // ak sme v tlači kruzkov pre jedného žiaka, tak už máme table načítanú
                    FillReportTable("KruzokStudent", false, true);
                }
                FillReportTable("Kruzok", false, true);
                FillReportTable("Vysvedcenie", false, true);

                // onlyY2 is 1 for names containing _1, 2 for names containing _2, and 0 otherwise.
                // Kruzky_dva_ano_nie and Kruzky_dva_hviezdicka get 0 because they contain neither
                // substring. GetKruzkyStudentNavstevuje returns the list text and sets the count
                // through pocet.
                int onlyY2 = 0;
                if (prop.Contains("_1"))
                {
                    onlyY2 = 1;
                }
                else if (prop.Contains("_2"))
                {
                    onlyY2 = 2;
                }

                int pocet = 0;
                string kruzky = this.m_Form.m_DataManag.GetKruzkyStudentNavstevuje(id, year, onlyY2, out pocet, true);

                // A pocet of two or more gives áno or an asterisk, and fewer gives nie or an empty
                // string. The remaining ano_nie names test only whether the list text is blank.
                if (prop == "Kruzky_dva_ano_nie")
                {
                    return pocet < 2 ? "nie" : "áno";
                }
                else if (prop == "Kruzky_dva_hviezdicka")
                {
                    return pocet < 2 ? "" : "*";
                }
                else if (prop == "Kruzky_pocet")
                {
                    return pocet.ToString();
                }
                else if (prop.EndsWith("ano_nie"))
                {
                    return kruzky.Trim() == "" ? "nie" : "áno";
                }
                else
                {
                    return kruzky;
                }
            }

            if (prop == "p_otec_telefon" || prop == "p_matka_telefon" || prop == "p_telefon")
            {
                // The prefix picks the column set: p_otec_, p_matka_, or p_ for the student.
                // domov_telefon and mobil are joined with a comma and space, each only when
                // non-blank, so a single number has no comma.
                int idx = prop.IndexOf("_telefon");
                string prefix = "";     // p_otec_, p_matka_
                if (prop.StartsWith("p_otec_"))
                {
                    prefix = "p_otec_";
                }
                else if (prop.StartsWith("p_matka_"))
                {
                    prefix = "p_matka_";
                }
                else if (prop == "p_telefon")
                {
                    prefix = "p_";
                }

                string sVystup = "";
                {
                    string cislo = row[prefix + "domov_telefon"].ToString().Trim();
                    if (cislo != null && cislo != "")
                    {
                        if (sVystup != "") sVystup += ", ";
                        sVystup += cislo;
                    }
                }
                {
                    string cislo = row[prefix + "mobil"].ToString().Trim();
                    if (cislo != "")
                    {
                        if (sVystup != "") sVystup += ", ";
                        sVystup += cislo;
                    }
                }
                return sVystup;
            }
            // Dochadzka is reached by its leading part because the switch has no case for it.
            // do_dna holds the start and od_dna the end of the counted period. A remainder ending
            // in 1 counts from the V1 start to the V1 end, one ending in 2 from the V2 start to
            // the V2 end, and any other from the V1 start to the V2 end. For the V2 end,
            // JeMaturant, JeZaverecnaSkuska and JeAbsolventskaSkuska are passed on.
            if (prop1_start == "Dochadzka")
            {
                FillReportTable("Dochadzka", false);
                ChybanieZiaka chz = new ChybanieZiaka(m_Form, id, 0);

                DateTime do_dna = prop1_end.EndsWith("2") ? ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V2", year) : ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V1", year);
                DateTime od_dna = prop1_end.EndsWith("1") ? ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V1", year) : ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V2", year, m_Form.JeMaturant(id, year), m_Form.JeZaverecnaSkuska(id, year), m_Form.JeAbsolventskaSkuska(id, year));
                // A start on 1 September is moved back to the Monday on or before it; a start on
                // another date, or a 1 September that is a Monday, stays.
                if (do_dna.Month == 9 && do_dna.Day == 1)
                {
                    // ak je začiatok 1.9., posuň ho na predchádzajúci pondelok
                    while (do_dna.DayOfWeek != DayOfWeek.Monday)
                    {
                        do_dna = do_dna.AddDays(-1);
                    }
                }
                DochadzkaSpolu ds = chz.GetSpolu(do_dna, od_dna);

                // No totals give the string 0. A remainder matching none of the five prefixes
                // returns nothing here and falls through to the remaining checks.
                if (ds == null)
                    return "0";
                if (prop1_end.StartsWith("Ospr"))
                    return MainTools.Tools.DoubleToStr(ds.Ospr, 1);
                if (prop1_end.StartsWith("Neosp"))
                    return MainTools.Tools.DoubleToStr(ds.Neosp, 1);
                if (prop1_end.StartsWith("PraxOspr"))
                    return MainTools.Tools.DoubleToStr(ds.PraxOspr, 1);
                if (prop1_end.StartsWith("PraxNeosp"))
                    return MainTools.Tools.DoubleToStr(ds.PraxNeosp, 1);
                if (prop1_end.StartsWith("Neskore"))
                    return ds.Neskore.ToString();
            }

            // táto časť je pomerne dôležitá - v prípade že je nastavená alt verzia jazyka vo vysvedčení
            // tak ňou nahradíme miesto narodenia na správnu cieľovú reč použitú vo vysvedčení
            string verzia_miesto_narodenia;
            // Any GetAltProperty result other than the N/A marker, an empty one included, is
            // returned at once; only N/A lets the chain continue.
            if ((verzia_miesto_narodenia = MainTools.Tools.GetAltProperty("p_narodeny_miesto", row, prop, GetAltJazykTlaciva())) != "N/A")
            {
                return verzia_miesto_narodenia;
            }

            // meno súboru s obrázkom študenta
            if (prop == "fotka" || prop == "fotka_ak_existuje")
            {
                // fotka returns the name from GetStudentPictureName in lower case.
                // fotka_ak_existuje checks File.Exists on the name as returned, before
                // lowercasing, and gives an empty string when no file exists.
                string fotka = Tools.GetStudentPictureName((int)row["StudentID"]);
                if (prop == "fotka")
                {
                    return fotka.ToLower();
                }
                else if (prop == "fotka_ak_existuje")
                {
                    if (System.IO.File.Exists(fotka))
                    {
                        return fotka.ToLower();
                    }
                    return "";
                }
            }

            if (prop == "plne_meno_pomlcka_pm_ALT") // vysvedcenia
            {
                // Both parts are recursive answers that already went through FixCodePage. They are
                // unfixed before joining, so FixCodePage runs once on the joined text. With no ALT
                // part, the plain plne_meno answer is returned as it is.
                string vysvedcenie_sk = GetStudentPropertyValue(row, "plne_meno", style);
                string vysvedcenie_alt = GetStudentPropertyValue(row, "p_pomlcka_priezvisko_menoALT", style);
                if (vysvedcenie_alt != "")
                {
                    return this.FixCodePage(UnfixCodePage(vysvedcenie_sk) + UnfixCodePage(vysvedcenie_alt));
                }
                else
                {
                    return vysvedcenie_sk;
                }
            }
            else if (// zoznam extra parametrov
                prop.StartsWith("p_user")
                || prop == "p_vyrobna_skupina"
                || prop == "p_skolsky_obvod"
                || prop.StartsWith("p_prerusenie")
                || prop.StartsWith("p_druh_postihnutia")
                || prop.StartsWith("p_www_")
                || prop.StartsWith("p_vysvedcenie_hodnotenie")
                || prop.StartsWith("p_slovhod_text")
                || prop == "p_forma"
                || prop == "p_formaALT"
                || prop.StartsWith("p_isic_")
                || prop == "p_menoALT"
                || prop == "p_priezviskoALT"
                || prop == "p_pomlcka_priezvisko_menoALT"
                || prop == "p_nabozenstvo_typ")
            {
                // p_isic_druh_karty is decided by bExterny alone and needs no extra record: 2 when
                // the flag is set and true, 1 otherwise.
                if (prop == "p_isic_druh_karty")
                {
                    if (!student.IsbExternyNull() && student.bExterny)
                    {
                        return "2";
                    }
                    else
                    {
                        return "1";
                    }
                }
                // The extra record is looked up again for every name in this group. p_forma and
                // p_formaALT are handled before the null check, so a missing record, or an empty
                // p_forma, still falls back to the Trieda value Forma or FormaALT.
                studextra = m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                if (prop == "p_forma" || prop == "p_formaALT")
                {
                    if (studextra == null || studextra["p_forma"].ToString().Trim() == "")
                    {
                        return this.GetTriedaPredmetPropertyValue(this.m_Form.m_DataManag.FindTriedaReport(ToInt(row["TriedaID"]), ToInt(row["YearID"])), prop == "p_forma" ? "Forma" : "FormaALT", style);
                    }
                    else
                    {
                        return MainTools.Tools.GetAltProperty("p_forma", studextra, prop, GetAltJazykTlaciva());
                    }
                }

                // Every other name in the group needs the extra record and gives an empty string
                // without it.
                if (studextra == null) return "";

                if (prop == "p_vyrobna_skupina")
                {
                    this.FillReportTable("Firma", false);
                    // The Firma table is loaded before VyrobnaSkupina.GetNazov is asked for the
                    // name of the stored p_vyrobna_skupina value.
                    VyrobnaSkupina vyrobna_skupina = new VyrobnaSkupina(studextra["p_vyrobna_skupina"].ToString());
                    return vyrobna_skupina.GetNazov(this.m_Form);
                }
                else if (prop == "p_pomlcka_priezvisko_menoALT")
                {
                    // The result is empty when pref_tlacit_prezvisko_menoALT is off or both ALT
                    // names are blank. Otherwise it is the ALT surname and first name preceded by
                    // a space, a dash and a space, so C D becomes space dash space C D. The
                    // plne_meno_pomlcka_pm_ALT name appends this to the plain name.
                    if (!DataFormat.pref_tlacit_prezvisko_menoALT)
                    {
                        return "";
                    }

                    string ret = studextra["p_priezviskoALT"].ToString().Trim() + " " + studextra["p_menoALT"].ToString().Trim();
                    ret = ret.Trim();
                    if (ret == "")
                    {
                        return ret;
                    }
                    else
                    {
                        return this.FixCodePage(" - " + ret);
                    }
                }
                else if (prop.StartsWith("p_druh_postihnutia"))
                {
                    // The _skratka form turns the stored list into abbreviations. The text is
                    // lowercased and split on semicolons, and blank entries and short skupina
                    // entries are dropped. Each known text maps to a fixed abbreviation, and the
                    // results are joined with semicolons. Lowercasing first lets the lower-case
                    // case labels match stored text written in any case.
                    string s = studextra["p_druh_postihnutia"].ToString();
                    if (prop.EndsWith("_skratka"))
                    {
                        // je to vo forme nápisu a nie kódu, treba to zlúskať

                        s = s.ToLower().Trim();
                        if (s == "")
                            return "";

                        string[] casti = s.Split(';');

                        string ret = "";
                        foreach (string c in casti)
                        {
                            if (c.Trim() == "")
                                continue;

                            // The limit is skupina plus three characters, so skupina and skupina 1
                            // are dropped while skupina 12 goes on to the default rule.
                            if (c.Trim().StartsWith("skupina") && c.Trim().Length < "skupina".Length + 3)
                                continue; // nepouzivame to

                            string skratka = "";
                            switch (c.Trim())
                            {
                                case "žiak s mentálnym postihnutím":
                                    skratka = "MP";
                                    break;
                                case "žiak so sluchovým postihnutím":
                                    skratka = "SP";
                                    break;
                                case "žiak so zrakovým postihnutím":
                                    skratka = "ZP";
                                    break;
                                case "žiak s telesným postihnutím":
                                    skratka = "TP";
                                    break;
                                case "žiak chorý a zdravotne oslabený":
                                    skratka = "CH a ZO";
                                    break;
                                case "žiak hluchoslepý":
                                    skratka = "HS";
                                    break;
                                case "žiak s vývin. poruchami učenia alebo správania (add, adhd syndróm)":
                                case "žiak s vývinovými poruchami učenia":
                                    skratka = "VPU";
                                    break;
                                case "žiak s poruchami aktivity a pozornosti":
                                    skratka = "PAP";
                                    break;
                                case "žiak s poruchami správania":
                                    skratka = "PS";
                                    break;
                                case "žiak s narušenou komunikačnou schopnosťou":
                                    skratka = "NKS";
                                    break;
                                case "žiak s pervazívnymi vývinovými poruchami (autizmus)":
                                case "žiak s autizmom alebo ďalšími pervazívnymi vývinovými poruchami":
                                    skratka = "AUT";
                                    break;
                                case "žiak s viacnásobným postihnutím":
                                    skratka = "VP";
                                    break;
                                case "žiak s intelektovým nadaním":
                                    skratka = "IND";
                                    break;
                                // An unrecognised entry is abbreviated by the initials of its own
                                // text, keeping commas after words. For example, "žiak s
                                // iným postihnutím" gives "IP".
                                default:
                                    {
                                        // naparsuj z toho pismena
                                        string xx = c.Trim();
                                        string[] pismenka = xx.Split(' ');
                                        foreach (string p in pismenka)
                                        {
                                            if (p == "")
                                                continue;

                                            if (p == "žiak")
                                                continue;

                                            if (p == "žiačka")
                                                continue;

                                            if (p == "s")
                                                continue;

                                            // prvé písmeno slova
                                            skratka += p[0];
                                            // A word ending in a comma keeps the comma after its
                                            // initial. For example, žiak s iným, ťažkým
                                            // postihnutím gives I,ŤP: žiak and s are skipped,
                                            // iným, yields i and a comma, and the last two words
                                            // yield ť and p before upper-casing.
                                            if (p.Length > 1 && p.EndsWith(","))
                                            {
                                                skratka += ',';
                                            }
                                        }
                                        skratka = skratka.ToUpper();
                                        break;
                                    }
                            }
                            if (skratka != "")
                            {
                                if (ret != "")
                                {
                                    ret += ";";
                                }
                                ret += skratka;
                            }
                        }

                        return ret;
                    }
                    else
                    {
                        // Without _skratka, a non-empty value is passed to DruhPostihnutia and its
                        // ToString is returned.
                        if (s == "")
                            return s;
                        return new DruhPostihnutia(s).ToString();
                    }
                }
                else if (prop == "p_nabozenstvo_typ")
                {
                    // A null p_nabozenstvo_typ, or a type that Nabozenstvo.Najdi does not find,
                    // gives an empty string; otherwise NazovVychova is returned.
                    if (studextra["p_nabozenstvo_typ"] == System.DBNull.Value) return "";

                    Nabozenstvo n = Nabozenstvo.Najdi(studextra.p_nabozenstvo_typ);
                    if (n == null) return "";
                    return n.NazovVychova;
                }
                else
                {
                    string val = null;
                    // p_vysvedcenie_hodnotenie names are read in the print language through
                    // GetAltProperty, and the rest read the extra-record column of the same name.
                    // In the three text groups a backslash stands for a line break, so a\b becomes
                    // a, CRLF, b.
                    if (prop.StartsWith("p_vysvedcenie_hodnotenie"))
                    {
                        val = GetAltProperty(prop, studextra, GetAltJazykTlaciva());
                    }
                    else
                    {
                        val = studextra[prop].ToString();
                    }

                    if (prop.StartsWith("p_vysvedcenie_hodnotenie") || prop.StartsWith("p_slovhod_text") || prop.StartsWith("p_user"))
                    {
                        val = val.Replace("\\", "\r\n");
                    }

                    return val;
                }
            }
            else if (prop == "p_cislo_karty" || prop == "p_cislo_cipu" || prop == "p_cislo_snr"
                || prop == "p_predch_vzdelanie" || prop == "p_predch_vzdelanieALT"
                || prop == "p_ukoncena_dochadzka" || prop == "p_ukoncena_dochadzka_datum")
            {
                // načítame globálny záznam študenta
                globalrow = m_Form.m_DataManag.FindStudentGlobalReport(id, kopia);
                if (globalrow == null) return "";

                if (prop == "p_predch_vzdelanie" || prop == "p_predch_vzdelanieALT")
                {
                    return Tools.GetAltProperty("p_predch_vzdelanie", globalrow, prop, GetAltJazykTlaciva());
                }
                else if (prop == "p_ukoncena_dochadzka_datum")
                {
                    // p_ukoncena_dochadzka stores a year, and the text is 31 August of the
                    // following year, so a stored Y gives 31.8. followed by Y+1.
                    if (globalrow["p_ukoncena_dochadzka"] == System.DBNull.Value)
                    {
                        return "";
                    }
                    int rok = (int)globalrow["p_ukoncena_dochadzka"];
                    return "31.8." + (rok + 1);
                }
                else
                {
                    return globalrow[prop].ToString();
                }
            }
            if (prop == "p_domov_psc" || prop == "p_otec_domov_psc" || prop == "p_matka_domov_psc" || prop == "p_pobyt_psc")
            {
                // p_pobyt_psc reaches this point only when the first check kept the p_pobyt_ name,
                // which means studextra was found there. A five-character value is split three
                // plus two with a space, so 12345 gives 123 45; any other length is returned
                // trimmed.
                string psc = null;
                if (prop == "p_pobyt_psc")
                {
                    psc = studextra[prop].ToString();
                }
                else
                {
                    psc = row[prop].ToString();
                }
                psc = psc.Trim();
                if (psc.Length == 5)
                {
                    return psc.Substring(0, 3) + " " + psc.Substring(3, 2);
                }
                else
                {
                    return psc;
                }
            }
            if (prop == "p_domov_cislo_domu")
            {
                // The _cislo_domu and _ulica_bez_cisla names split the stored ulica text with
                // GetUlicaIbaCisloDomu and GetUlicaBezCislaDomu.
                return this.GetUlicaIbaCisloDomu(row["p_domov_ulica"].ToString());
            }
            if (prop == "p_matka_domov_cislo_domu")
            {
                return this.GetUlicaIbaCisloDomu(row["p_matka_domov_ulica"].ToString());
            }
            if (prop == "p_otec_domov_cislo_domu")
            {
                return this.GetUlicaIbaCisloDomu(row["p_otec_domov_ulica"].ToString());
            }
            if (prop == "p_domov_ulica_bez_cisla")
            {
                return this.GetUlicaBezCislaDomu(row["p_domov_ulica"].ToString());
            }
            if (prop == "p_matka_domov_ulica_bez_cisla")
            {
                return this.GetUlicaBezCislaDomu(row["p_matka_domov_ulica"].ToString());
            }
            if (prop == "p_otec_domov_ulica_bez_cisla")
            {
                return this.GetUlicaBezCislaDomu(row["p_otec_domov_ulica"].ToString());
            }
            if (prop == "p_domov_posta" || prop == "p_otec_domov_posta" || prop == "p_matka_domov_posta" || prop == "p_pobyt_posta")
            {
                // The prefix comes from the name, and the PSC is fetched recursively, already
                // split with a space, then trimmed. PostaPosta.NajdiPodlaPSC resolves it, and an
                // unknown PSC gives an empty string. p_pobyt_posta keeps its prefix only when the
                // first check found the extra record with p_pobyt_lisi_sa set, and the recursive
                // p_pobyt_psc call repeats that check.
                string prefix = "p_domov_";
                if (prop.StartsWith("p_otec"))
                {
                    prefix = "p_otec_domov_";
                }
                else if (prop.StartsWith("p_matka"))
                {
                    prefix = "p_matka_domov_";
                }
                else if (prop.StartsWith("p_pobyt_"))
                {
                    prefix = "p_pobyt_";
                }
                string psc = this.GetStudentPropertyValue(row, prefix + "psc", style).Trim();
                PostaPosta posta = PostaPosta.NajdiPodlaPSC(psc);
                if (posta == null)
                {
                    return "";
                }
                return posta.Nazov;
            }
            if (prop == "p_domov_mesto")
            {
                return row[prop].ToString().Trim();
            }
            // Like p_pobyt_psc, these p_pobyt_ names reach here only with studextra already found
            // by the first check.
            if (prop == "p_pobyt_cislo_domu")
            {
                return this.GetUlicaIbaCisloDomu(studextra["p_pobyt_ulica"].ToString());
            }
            if (prop == "p_pobyt_ulica_bez_cisla")
            {
                return this.GetUlicaBezCislaDomu(studextra["p_pobyt_ulica"].ToString());
            }
            if (prop == "p_pobyt_mesto" || prop == "p_pobyt_ulica")
            {
                return studextra[prop].ToString().Trim();
            }
            // Each part is fetched recursively with the chosen prefix, so the PSC arrives split
            // three plus two and p_pobyt_ parts follow the same fallback. GetAdresaNaMaxXRiadkov
            // receives 2 or 1 together with ulica, PSC and mesto.
            if (prop.EndsWith("adresa_2riadky") || prop.EndsWith("adresa_1riadok"))
            {
                string prefix = "p_domov_";
                if (prop.StartsWith("p_otec"))
                {
                    prefix = "p_otec_domov_";
                }
                else if (prop.StartsWith("p_matka"))
                {
                    prefix = "p_matka_domov_";
                }
                else if (prop.StartsWith("p_pobyt_"))
                {
                    prefix = "p_pobyt_";
                }
                string ulica = GetStudentPropertyValue(row, prefix + "ulica", style).Trim();
                string psc = GetStudentPropertyValue(row, prefix + "psc", style).Trim();
                string mesto = GetStudentPropertyValue(row, prefix + "mesto", style).Trim();
                string adresa = GetAdresaNaMaxXRiadkov(prop.EndsWith("adresa_2riadky") ? 2 : 1, ulica, psc, mesto);
                return adresa;
            }
            if (prop == "p_order_sort")
            {
                // The key is the lowercased p_priezvisko, the lowercased p_meno, TriedaID and
                // StudentID joined with single spaces. A null TriedaID adds an empty string
                // between two spaces.
                string cislytriedy = row["p_priezvisko"].ToString().Trim().ToLower();
                cislytriedy = cislytriedy + " " + row["p_meno"].ToString().Trim().ToLower();
                cislytriedy = cislytriedy.ToString() + " " + row["TriedaID"].ToString() + " " + row["StudentID"].ToString();
                return cislytriedy;
            }
            if (prop.StartsWith("p_zus_stupen"))
            {
                if (row["p_zus_stupen"] == System.DBNull.Value)
                {
                    return "";
                }
                int stupen = (int)row["p_zus_stupen"];
                if (prop == "p_zus_stupen_skratka")
                {
                    switch (stupen)
                    {
                        case 5:
                            return "PŠ";
                        case 1:
                        case 3:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            return "I";
                        case 12:
                            return "PŠ2";
                        case 2:
                        case 4:
                            return "II";
                        case 6:
                            return "ŠPD";
                        case 11:
                            return "SKR";
                        default:
                            return "";
                    }
                }
                else if (prop == "p_zus_stupen_do_2007")
                {
                    switch (stupen)
                    {
                        case 5:
                            return "PŠ";
                        case 1:
                        case 3:
                            return "I2007";
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            return "I";
                        case 12:
                            return "PŠ2";
                        case 2:
                        case 4:
                            return "II";
                        case 6:
                            return "ŠPD";
                        case 11:
                            return "SKR";
                        default:
                            return "";
                    }
                }
            }
            if (prop.StartsWith("opakuje_rocnik_stav") || prop.StartsWith("bude_opakovat_rocnik_stav") || prop.StartsWith("novozaradeny_stav"))
            {
                FillReportTable("Student", false, true);
                FillReportTable("Trieda", false, true);
                bool vystup = false;
                int aktuostatneho = -1;
                // aktuostatneho is the year offset of the compared record: +1 for bude_opakovat
                // names and -1 otherwise. The opakuje and bude_opakovat values are true when
                // rocnik_cislom, computed recursively, is the same for this YearID's record and
                // the other year's record. novozaradeny is true when there is no previous-year
                // record or that record has no TriedaID. Names ending in neither ano_nie nor 0_1
                // fall through.
                if (prop.StartsWith("bude_opakovat"))
                {
                    aktuostatneho = 1;
                }
                MainDataSet.StudentRow stf = this.m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(id, year + aktuostatneho, kopia);
                if (stf != null)
                {
                    if (prop.StartsWith("opakuje_rocnik_stav") || prop.StartsWith("bude_opakovat_rocnik_stav"))
                    {
                        MainDataSet.StudentRow stred = this.m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(id, year, kopia);
                        string stst = this.GetStudentPropertyValue(stred, "rocnik_cislom", null);
                        string stop = this.GetStudentPropertyValue(stf, "rocnik_cislom", null);
                        if (stst == stop)
                        {
                            vystup = true;
                        }
                    }
                }
                if (prop.StartsWith("novozaradeny_stav"))
                {
                    bool stlpec = false;
                    if (stf == null)
                    {
                        stlpec = true;
                    }
                    else if (stf.IsTriedaIDNull())
                    {
                        stlpec = true;
                    }
                    vystup = stlpec;
                }
                if (prop.EndsWith("ano_nie"))
                {
                    return vystup ? "áno" : "nie";
                }
                else if (prop.EndsWith("0_1"))
                {
                    return vystup ? "1" : "0";
                }
            }
            if (prop.StartsWith("sklonuj_"))
            {
                // srod is 2 only when p_pohlavie reads 2, and 1 otherwise, null included. The text
                // is p_meno for names starting meno and p_priezvisko for names starting
                // priezvisko. Any other name, or an empty value, gives an empty string, and
                // suffixes other than _pad3 return the trimmed text unchanged.
                int srod = 1;
                if (row["p_pohlavie"].ToString() == "2")
                {
                    srod = 2;   // dievca
                }
                prop = prop.Substring("sklonuj_".Length);

                string text = "";
                bool priezvisko = false;
                if (prop.StartsWith("meno"))
                {
                    text = row["p_meno"].ToString();
                }
                else if (prop.StartsWith("priezvisko"))
                {
                    text = row["p_priezvisko"].ToString();
                    priezvisko = true;
                }
                text = text.Trim();
                if (text == "")
                {
                    return "";
                }

                // For srod 2, the endings ňa, ďa, ľa and ťa are tested before a plain final a and
                // become ni, di, li and ti. Endings ia, ea, ša, ča and ža change their final a to
                // i, another final a becomes e, á becomes ej, and any other ending gets e. If the
                // plain a test came first, the other a endings would get the e form.
                if (prop.EndsWith("_pad3"))
                {
                    // For srod 1 the first matching ending wins. A p_meno value ending ter drops
                    // er and adds rovi (Xter becomes Xtrovi), and one ending vol drops ol and adds
                    // lovi. Then, for both columns, ý becomes ému, a final a becomes ovi, a final
                    // o gets vi, and any other ending gets ovi.
                    if (srod == 1)
                    {
                        // hoch
                        if (!priezvisko && text.EndsWith("ter"))
                            {
                                text = text.Substring(0, text.Length - "er".Length) + "rovi";
                            }
                            else if (!priezvisko && text.EndsWith("vol"))
                            {
                                text = text.Substring(0, text.Length - "ol".Length) + "lovi";
                            }
                            else if (text.EndsWith("ý"))
                            {
                                text = text.Substring(0, text.Length - "ý".Length) + "ému";
                            }
                            else if (text.EndsWith("a"))
                            {
                                text = text.Substring(0, text.Length - "a".Length) + "ovi";
                            }
                            else if (text.EndsWith("o"))
                            {
                                text += "vi";
                            }
                            else
                            {
                                text = text.Substring(0) + "ovi";
                            }
                    }
                    else
                    {
                        // dievca
                            if (text.EndsWith("ňa"))
                            {
                                text = text.Substring(0, text.Length - "ňa".Length) + "ni";
                            }
                            else if (text.EndsWith("ďa"))
                            {
                                text = text.Substring(0, text.Length - "ďa".Length) + "di";
                            }
                            else if (text.EndsWith("ľa"))
                            {
                                text = text.Substring(0, text.Length - "ľa".Length) + "li";
                            }
                            else if (text.EndsWith("ťa"))
                            {
                                text = text.Substring(0, text.Length - "ťa".Length) + "ti";
                            }
                            else if (text.EndsWith("ia") || text.EndsWith("ea")
                                || text.EndsWith("ša") || text.EndsWith("ča") || text.EndsWith("ža"))
                            {
                                text = text.Substring(0, text.Length - "a".Length) + "i";
                            }
                            else if (text.EndsWith("a"))
                            {
                                text = text.Substring(0, text.Length - "a".Length) + "e";
                            }
                            else if (text.EndsWith("á"))
                            {
                                text = text.Substring(0, text.Length - "á".Length) + "ej";
                            }
                            else
                            {
                                text = text.Substring(0) + "e";
                            }
                    }
                }
                return text;
            }

            if (prop.StartsWith("plan_vzdelavaci_student"))
            {
                // jazyková verzia platí i pre názvy predmetov
                string codeAkt = "SK";
                string overenLang = MainTools.Tools.StripLangGetLang(prop);
                if (overenLang != null && overenLang != "")
                {
                    prop = MainTools.Tools.StripMad(prop);
                    if (!prop.EndsWith("SK_"))
                    {
                        codeAkt = null;
                    }
                    else
                    {
                        codeAkt = "SK";
                        prop = prop.Substring(0, prop.Length - "SK_".Length);
                    }
                }

                bool predmety = false;
                if (prop.EndsWith("_predmety"))
                {
                    predmety = true;
                    prop = prop.Substring(0, prop.Length - "_predmety".Length);
                }

                FillReportTable("Trieda", false, true);
                FillReportTable("Predmet", false);
                FillReportTable("PlanVzdelavaci", false);
                FillReportTable("PlanPredmet", false);
                FillReportTable("StudentProperty", false, true);
                FillReportTable("StudentPredmet", false);
                FillReportTable("Znamky", false, true);

                PlanVzdelavaciStudent pvs = PlanVzdelavaciStudent
                    .Load(m_Form, student);

                // No PlanVzdelavaciStudent gives an empty string. The bare plan_vzdelavaci_student
                // name passes the literal separator space ?|? and every other variant a comma and
                // space; ToString also gets both language codes and the predmety flag.
                if (pvs == null)
                    return "";

                string separator = ", ";
                if (prop == "plan_vzdelavaci_student")
                {
                    separator = " ?|?";
                }

                return pvs.ToString(m_Form, student,
                    separator,
                    codeAkt,
                    overenLang,
                    predmety);
            }
            if (prop.StartsWith("stupen_vzdelania"))
            {
                // The StupenVzdelania value is stored per student and Kopia in a StudentProperty
                // row with YearID 0, so it does not vary by year. Its data is read with
                // GetLangText, or with GetALTLangText in the print language for ALT names.
                bool alt = prop.EndsWith("ALT");

                FillReportTable("StudentProperty", false, true);
                MainDataSet.StudentPropertyRow sp = this.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(student.Kopia, "StupenVzdelania", student.StudentID, 0);
                if (sp != null)
                {
                    if (alt)
                    {
                        return MainTools.Tools.GetALTLangText(sp["data"], GetAltJazykTlaciva());
                    }
                    else
                    {
                        return MainTools.Tools.GetLangText(sp["data"]);
                    }
                }
                // short default values, when is nothing set: middle-level education in this school we provide only middle-level education
                if (this.m_Form.m_DataManag.SchoolTypeJeStredna() || m_BasePropertyName == "Maturita")
                {
                    if (alt)
                    {
                        return "teljes középfokú szakmai képzettség";
                    }
                    else
                    {
                        return "úplné stredné odborné vzdelanie";
                    }
                }
                else
                {
                    return "základné vzdelanie";
                }
            }
            if (prop == "p_poznamka")
            {
                // Backslashes in p_poznamka become line breaks, as in the extra-record text
                // groups.
                return row[prop].ToString().Replace("\\", "\r\n");
            }
            if (prop.StartsWith("archiv_"))
            {
                // An archiv_ name lists the student's PrintLog entries oldest first, one line
                // each, skipping entries with a blank p_popis. A trailing _teraz is cut off and
                // limits the list to m_CurrentYear. The opatrenia, komisionalne_skusky and
                // opravne_skusky prefixes keep only entries whose text starts with one of their
                // keywords, compared without case. Any other archiv_ name has no keywords and
                // keeps every entry.
                bool teraz = prop.EndsWith("_teraz");
                if (teraz)
                {
                    prop = prop.Substring(0, prop.Length - "_teraz".Length);
                }

                this.FillReportTable("PrintLog", false, true);
                MainDataSet.PrintLogRow[] rowsl = (MainDataSet.PrintLogRow[])(this.m_Form.GetDataSet().PrintLog.Select("p_table='Student' and p_id=" + student.StudentID, "p_datum"));

                StringBuilder ret = new StringBuilder();

                // prida kluce
                ArrayList klucove_slova = new ArrayList();
                if (prop.StartsWith("archiv_opatrenia"))
                {
                    klucove_slova.Add("Napomienka");
                    klucove_slova.Add("Napomenutie");
                    klucove_slova.Add("Pokarhanie");
                    klucove_slova.Add("Pochvala");
                }
                if (prop.StartsWith("archiv_komisionalne_skusky"))
                {
                    klucove_slova.Add("Nariadenie komisionálnej skúšky");
                    klucove_slova.Add("Nepovolenie komisionálnej skúšky");
                    klucove_slova.Add("Povolenie komisionálnej skúšky");
                }
                if (prop.StartsWith("archiv_opravne_skusky"))
                {
                    klucove_slova.Add("Nepovolenie opravnej skúšky");
                    klucove_slova.Add("Povolenie opravnej skúšky");
                }

                // v rokoch študenta sa berú do úvahy iba záznamy z rokov RokYearID1..6
                System.Data.DataRow rowRokyStudenta = null;
                // The RokYearID restriction applies only when the RokyStudenta table has exactly
                // one row for the student and Kopia. With none, or with more than one, entries
                // from every year are kept.
                if (m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS")
                {
                    System.Data.DataTable tr = this.m_Form.GetDataSet().Tables["RokyStudenta"];
                    System.Data.DataRow[] rowsR = tr.Select("StudentID="
                        + student.StudentID + " AND Kopia=" + student.Kopia);
                    if (rowsR.Length == 1)
                    {
                        rowRokyStudenta = rowsR[0];
                    }
                }    


                foreach (MainDataSet.PrintLogRow r in rowsl)
                {
                    if (r.Isp_popisNull() || r.p_popis.Trim() == "")
                    {
                        continue;
                    }

                    if (teraz)
                    {
                        // spracuj iba záznamy z aktuálneho roka
                        if (r.IsYearIDNull() || r.YearID != this.m_Form.m_CurrentYear)
                        {
                            continue;
                        }
                    }

                    if (rowRokyStudenta != null)
                    {
                        bool je = false;
                        for (int i = 1; i <= 6; i++)
                        {
                            if (rowRokyStudenta["RokYearID" + i] != System.DBNull.Value 
                                && !r.IsYearIDNull()
                                && (int)rowRokyStudenta["RokYearID" + i] == r.YearID)
                            {
                                je = true;
                                break;
                            }
                        }
                        if (!je)
                        {
                            continue;
                        }
                    }

                    // The Predmet name stored under the key názov predmetu in p_ask_values is
                    // appended before the keyword test. No keyword starts this text, so such
                    // entries appear only in lists without keywords.
                    string line = r.p_popis.Trim();

                    // ak je to oslobodenie od predmetu, tak pridaj názov predmetu
                    if (line == "Oslobodenie od predmetu")
                    {
                        Dictionary<string, Premenna> dSlovnik = Premenna.ParsePremenne(r["p_ask_values"].ToString());
                        if (dSlovnik != null && dSlovnik.ContainsKey("názov predmetu"))
                        {
                            Premenna pr = dSlovnik["názov predmetu"];
                            string val = pr.Value;
                            if (val != null)
                            {
                                val = val.Trim();
                                if (val != "")
                                {
                                    line += " " + val;
                                }
                            }
                        }
                    }

                    if (klucove_slova.Count > 0)
                    {
                        bool vyhovel = false;
                        for (int i = 0; i < klucove_slova.Count; i++)
                        {
                            string kluc = (string)klucove_slova[i];
                            if (line.ToLower().StartsWith(kluc.ToLower()))
                            {
                                vyhovel = true;
                                break;
                            }
                        }
                        if (!vyhovel)
                        {
                            continue;
                        }
                    }

                    // Each line is the date when present, then a comma and space, then the text,
                    // with učiteľom added after a final triednym, then comma, č.listu and
                    // p_cislo_listu when that is set, ending in CRLF. For example, a dated
                    // Pochvala with number 5 gives the date, Pochvala, č.listu 5.
                    if (!r.Isp_datumNull())
                    {
                        ret.Append(GetDatumPropertyValue(r.p_datum, "datum"));
                        ret.Append(", ");
                    }

                    if (line.EndsWith(" triednym"))
                    {
                        line = line + " učiteľom";
                    }

                    if (!r.Isp_cislo_listuNull()
                        && r.p_cislo_listu != "")
                    {
                        line = line + ", č.listu " + r.p_cislo_listu;
                    }

                    ret.Append(line);
                    ret.Append("\r\n");
                }
                return ret.ToString();
            }
            if (prop == "datum" || prop == "datumMad" || prop == "datumFra" || prop == "datumUkr" || prop == "datumAng")
            {
                // The suffix picks a datum_slovom format. The date source depends on the last
                // report's Tab: maturity, zaverecnaskuska and absolutorium read their own records,
                // and vysved recurses into the p_datum_v2 case unless BaseTable is ZnamkyTabulka.
                // No last report, or any other Tab, gives an empty string.
                string fmt = "datum_slovom";
                if (prop == "datumFra")
                {
                    fmt = "datum_slovom_fra";
                }
                else if (prop == "datumMad")
                {
                    fmt = "datum_slovom_mad_bez_bodky";
                }
                else if (prop == "datumUkr")
                {
                    fmt = "datum_slovom_ukr";
                }
                else if (prop == "datumAng")
                {
                    fmt = "datum_slovom_ang";
                }

                if (m_lastReport != null && m_lastReport.Tab.ToLower() == "maturity")
                {
                    return GetMaturitaPropertyValueFromStudentID(row, "p_maturita_datum_rozbal->" + fmt, style);
                }
                else if (m_lastReport != null && m_lastReport.Tab.ToLower() == "zaverecnaskuska")
                {
                    return this.GetZaverecnaSkuskaPropertyValue(this.m_Form.m_DataManag.FindZaverecnaSkuskaStudentID(id), "p_vysvedcenie_datum->" + fmt, style);
                }
                else if (m_lastReport != null && m_lastReport.Tab.ToLower() == "absolutorium")
                {
                    return this.GetAbsolventskaSkuskaPropertyValue(this.m_Form.m_DataManag.FindAbsolventskaSkuskaStudentID(id), "p_vysvedcenie_datum->" + fmt, style);
                }
                else if (m_lastReport != null && m_lastReport.Tab.ToLower() == "vysved" && m_lastReport.BaseTable != "ZnamkyTabulka")
                {
                    return GetStudentPropertyValue(row, "p_datum_v2->" + fmt, style);
                }
                return "";
            }
            // These three names are shortcuts into the Skola case. meste and mesteALT also pass
            // through its VyskrtavaSaVysvedcenieVydaniePolrok check for polrok 2, since Mieste and
            // MiesteALT do not end in 1.
            if (prop == "mesto") return GetStudentPropertyValue(row, "Skola->Miesto", style);
            if (prop == "meste") return GetStudentPropertyValue(row, "Skola->Mieste", style);
            if (prop == "mesteALT") return GetStudentPropertyValue(row, "Skola->MiesteALT", style);
            if (prop == "predseda" || prop == "predseda_komisie")
            {
                // Preferences are loaded first. When TlacitMenoRiaditelaUcitelaPredsedu is false
                // the value is blank in every report. Otherwise maturity reports print
                // pref_maturita_predseda_smk, absolutorium and zaverecnaskuska reports print the
                // p_predseda of their Komisia, and any other report prints nothing.
                DataFormat.InitPreferencie(m_Form);
                if (!TlacitMenoRiaditelaUcitelaPredsedu())
                {
                    return "";
                }
                if (m_lastReport != null && m_lastReport.Tab.ToLower() == "maturity")
                {
                    return DataFormat.pref_maturita_predseda_smk;
                }
                else if (m_lastReport != null && m_lastReport.Tab.ToLower() == "absolutorium")
                {
                    return this.GetAbsolventskaSkuskaPropertyValue(this.m_Form.m_DataManag.FindAbsolventskaSkuskaStudentID(id), "Komisia->p_predseda", style);
                }
                else if (m_lastReport != null && m_lastReport.Tab.ToLower() == "zaverecnaskuska")
                {
                    return this.GetZaverecnaSkuskaPropertyValue(this.m_Form.m_DataManag.FindZaverecnaSkuskaStudentID(id), "Komisia->p_predseda", style);
                }
                return "";
            }
            if (prop == "priloha_cislo")
            {
                // priloha_cislo is answered only for maturity reports, from p_maturita_cprot.
                if (m_lastReport != null && m_lastReport.Tab.ToLower() == "maturity")
                {
                    return GetMaturitaPropertyValueFromStudentID(row, "p_maturita_cprot", style);
                }
                return "";
            }
            if (prop == "staznost_cislo")
            {
                // nema zatial cislo
                return "";
            }
            if (prop.StartsWith("p_forma_dlzka"))
            {
                // lang is ALT when the name carries a language code or ends in ALT, which selects
                // p_formaALT over p_forma. The dlzka text uses Dlzka_slovom_rocne_studium of the
                // Trieda's p_druh_studia with the same language code appended. Both parts are
                // unfixed and joined with a comma and space before one FixCodePage, so F and D
                // give F, D, and an empty dlzka leaves forma alone.
                string overenLang = MainTools.Tools.StripLangGetLang(prop);
                string lang = overenLang != "" || prop.EndsWith("ALT") ? "ALT" : "";
                string forma = this.GetStudentPropertyValue(row, "p_forma" + lang, style);
                string dlzka =  GetStudentPropertyValue(row, "Trieda->p_druh_studia->Dlzka_slovom_rocne_studium" + overenLang, style);
                if (dlzka != "")
                {
                    forma = UnfixCodePage(forma);
                    dlzka = UnfixCodePage(dlzka);
                    if (forma != "")
                    {
                        forma += ", ";
                    }
                    forma += dlzka;
                }
                return this.FixCodePage(forma);
            }
            if (prop == "datum_vystavenia_odpis"
                || prop == "datum_prevzatia_odpis"
                || prop == "datum_vystavenia_vysved"
                || prop == "datum_prevzatia_vysved"
                || prop == "podpis")
            {
                // tieto veci su nevyplnene a dopisuju sa rucne
                return "";
            }

            if (prop == "qr_kod_bmp")
            {
                // The QR file is produced once per StudentID and Kopia for this object. The key
                // joins the two with #, so student 15 with Kopia 0 uses 15#0, and later calls
                // return the cached file name. The dictionary is created on first use, and nothing
                // is produced while pref_vysvedcenie_tlac_qr_kod is false.
                if (!DataFormat.pref_vysvedcenie_tlac_qr_kod)
                {
                    return "";
                }
                string key = student.StudentID.ToString() + "#" + kopia.ToString();
                if (m_qrkodsubory != null && m_qrkodsubory.ContainsKey(key))
                {
                    return m_qrkodsubory[key];
                }
                if (m_qrkodsubory == null)
                {
                    m_qrkodsubory = new Dictionary<string, string>();
                }
                string subor = this.GetQRKodFile(student.StudentID, kopia, true);
                m_qrkodsubory.Add(key, subor);
                return subor;
            }

            if (prop == "prerusenie_interval" || prop == "prerusenia_interval")
            {
                // The interval list is built from both records, each looked up only if not already
                // set. prerusenia_interval lists every interval, and prerusenie_interval lists
                // only those for which Zahrna(DateTime.Now) is true. Each interval prints od and
                // do with their dates, leaving out a bound equal to DateTime.MinValue, and
                // intervals are separated by a comma. One interval with both bounds gives a space,
                // od, the start date, a space, do and the end date.
                if (studextra == null) studextra = this.m_Form.m_DataManag.FindStudentExtraReport(id, year, kopia);
                if (globalrow == null) globalrow = this.m_Form.m_DataManag.FindStudentGlobalReport(id, kopia);
                
                AgendaIntervaly<AgendaIntervalPrerusenieStudia> int_prerus = AgendaIntervaly<AgendaIntervalPrerusenieStudia>.Init(studextra, globalrow);
                if (int_prerus == null)
                {
                    return "";
                }
                StringBuilder ret = new StringBuilder();
                foreach (AgendaInterval<AgendaIntervalPrerusenieStudia> int_prerusenie in int_prerus.GetIntervaly())
                {
                    if (prop == "prerusenie_interval" && !int_prerusenie.Zahrna(DateTime.Now))
                    {
                        continue;
                    }
                    if (ret.Length > 0) ret.Append(",");
                    if (int_prerusenie.Od != DateTime.MinValue)
                    {
                        ret.Append(" od ");
                        ret.Append(GetDatumPropertyValue(int_prerusenie.Od, "datum"));
                    }
                    if (int_prerusenie.Do != DateTime.MinValue)
                    {
                        ret.Append(" do ");
                        ret.Append(GetDatumPropertyValue(int_prerusenie.Do, "datum"));
                    }
                }
                return ret.ToString();
            }

            if (prop.StartsWith("individualna_forma"))
            {
                // GetZUSformaIndividualna answers in two cases. The first is when zus_stupen_int,
                // fetched recursively and 0 when not numeric, equals 5. The second is when the
                // Odbor Kod starts with ho (ignoring case and surrounding blanks) and the
                // p_hlavny_predmet name contains hra v súbore, zbor or hra v orchestri. Otherwise
                // the same name goes to the Odbor row through the OdborID case.
                int irocnik = Tools.StrToInt(GetStudentPropertyValue(student, "zus_stupen_int", null), 0);
                if (irocnik == 5)
                {
                    return GetZUSformaIndividualna(prop, false);
                }
                else
                {
                    string kod = GetStudentPropertyValue(row, "OdborID->Kod", null);
                    if (kod != null && kod.ToLower().Trim().StartsWith("ho"))
                    {
                        string predmet = GetStudentPropertyValue(row, "p_hlavny_predmet->p_meno", null);
                        if (predmet != null && predmet != "")
                        {
                            string x = predmet.ToLower().Trim();
                            if (x.Contains("hra v súbore") || x.Contains("zbor") || x.Contains("hra v orchestri"))
                            {
                                return GetZUSformaIndividualna(prop, false);
                            }
                        }
                    }
                }

                return GetStudentPropertyValue(row, "OdborID->" + prop, style);
            }
            // The last fallback reads the student column named exactly by prop. A name that is not
            // a column makes the DataRow indexer throw ArgumentException, and a DBNull value gives
            // an empty string.
            return row[prop].ToString();
        }
    }
}

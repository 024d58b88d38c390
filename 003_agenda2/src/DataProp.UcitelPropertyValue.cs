/*
 * Turns named properties of data set rows into display strings for report printing, and sums
 * averages over a set of classes. A property string such as "ZamestnanecTyp->p_nazov_zena" goes
 * through ParseProperty, which yields a base object and a sub-property. When the base object is
 * known, the getter looks up the related row and passes the sub-property on, so each call follows
 * one step of the path. Getters call FillReportTable for the tables they read before reading them.
 * A property that matches no special case falls back to the raw column of the same name. The last
 * helpers read m_lastReport and m_lastGenerickeTlacivo to decide report details and how grades are
 * styled.
 */
namespace agenda2
{
    using MainTools;
    using System;
    using System.Data;
    using System.Drawing.Printing;
    using System.Text;
    using System.Windows.Forms;

    public partial class DataProp
    {
        /// <summary>
        /// Returns a running sum and count in a Priemer rather than a quotient, so the caller can
        /// divide or merge totals. priemery_tried adds each class's stored average for polrok.
        /// prospechy_ziakov adds each counted student's stored average. znamky_ziakov adds the
        /// totals that PriemerNaVysvedceni reports. Any other mode adds nothing and returns an
        /// empty Priemer.
        /// </summary>
        public Priemer PriemerSkoly(int[] TriedaIDs, int polrok, DataProp.PriemerSkolyVypocet akoPocitat)
        {
            // Only the student-based modes read certificate and student data, so only they load
            // these tables; class mode reads class properties instead.
            if ((akoPocitat == DataProp.PriemerSkolyVypocet.prospechy_ziakov) || (akoPocitat == DataProp.PriemerSkolyVypocet.znamky_ziakov))
            {
                this.FillReportTable("Vysvedcenie", false);
                this.FillReportTable("StudentExtra", false);
                this.FillReportTable("StudentGlobal", false);
            }
            Priemer priemer = new Priemer();
            foreach (MainDataSet.TriedaRow row in this.m_Form.GetDataSet().Trieda)
            {
                // A null TriedaIDs means every class in the data set counts, while an empty array
                // leaves no class selected. Each class is found by a linear scan of the array.
                if (TriedaIDs != null)
                {
                    bool triedaVybrana = false;
                    for (int j = 0; j < TriedaIDs.Length; j++)
                    {
                        if (TriedaIDs[j] == row.TriedaID)
                        {
                            triedaVybrana = true;
                            break;
                        }
                    }
                    if (!triedaVybrana)
                    {
                        continue;
                    }
                }
                if (akoPocitat == DataProp.PriemerSkolyVypocet.priemery_tried)
                {
                    // With polrok 1 the path is "Prospech->1->priemer". Text that is missing or
                    // unparsable becomes 0.0, and the next check treats 0.0 as no value, so such
                    // classes add to neither sum nor count.
                    double priemerTriedy = Tools.StrToDouble(this.GetTriedaPropertyValue(row, "Prospech->" + polrok + "->priemer", null), 0.0);
                    if (priemerTriedy != 0.0)
                    {
                        priemer.pocet++;
                        priemer.sucet += priemerTriedy;
                    }
                }
                else if ((akoPocitat == DataProp.PriemerSkolyVypocet.prospechy_ziakov) || (akoPocitat == DataProp.PriemerSkolyVypocet.znamky_ziakov))
                {
                    // Students are matched on both the class id and the class row's year, so
                    // classes with the same id in other years do not mix in.
                    foreach (MainDataSet.StudentRow studentRow in (MainDataSet.StudentRow[]) this.m_Form.GetDataSet().Student.Select("TriedaID=" + row.TriedaID + " and YearID=" + row.YearID))
                    {
                        // Students rejected by FiltrujOdidenehoZiaka for key "V" plus polrok are
                        // skipped. When m_SelectedOdbor is non-zero, students with no OdborID or a
                        // different one are skipped as well.
                        if (!this.m_Form.FiltrujOdidenehoZiaka(studentRow, "V" + polrok, PrerusenieParameter.ZOZNAM_ZIAKOV) && ((this.m_SelectedOdbor == 0) || (!studentRow.IsOdborIDNull() && (studentRow.OdborID == this.m_SelectedOdbor))))
                        {
                            MainDataSet.VysvedcenieRow vysvedcenieRow = this.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
                            if (!this.m_Form.FiltrujNeklasifikovanehoZiaka(vysvedcenieRow, polrok))
                            {
                                if (akoPocitat == DataProp.PriemerSkolyVypocet.prospechy_ziakov)
                                {
                                    // The column name is built from the half-year, so polrok 2
                                    // reads "p_priemer_2". DBNull and a parsed 0.0 are both
                                    // skipped and do not raise the count.
                                    if (vysvedcenieRow["p_priemer_" + polrok] != DBNull.Value)
                                    {
                                        double priemerZiaka = Tools.StrToDouble(vysvedcenieRow["p_priemer_" + polrok].ToString(), 0.0);
                                        if (priemerZiaka != 0.0)
                                        {
                                            priemer.pocet++;
                                            priemer.sucet += priemerZiaka;
                                        }
                                    }
                                }
                                else if (akoPocitat == DataProp.PriemerSkolyVypocet.znamky_ziakov)
                                {
                                    int pocetZnamok;
                                    int pocetZnamokRelevantnychPocitaniePriemeru;
                                    int pocetZnamokPocitaniePriemeru;
                                    // Only when PriemerNaVysvedceni returns true, its first out
                                    // value goes into sucet and its second into pocet. The
                                    // pref_klasifikacia_priemer_znamok_aj_nepovinne setting is
                                    // passed to it.
                                    if (this.m_Form.m_DataManag.PriemerNaVysvedceni(vysvedcenieRow, polrok, DataFormat.pref_klasifikacia_priemer_znamok_aj_nepovinne, out pocetZnamok, out pocetZnamokRelevantnychPocitaniePriemeru, out pocetZnamokPocitaniePriemeru))
                                    {
                                        priemer.sucet += pocetZnamok;
                                        priemer.pocet += pocetZnamokRelevantnychPocitaniePriemeru;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return priemer;
        }

        /// <summary>
        /// Returns "" for a null row. A "Budova" base object leads to the building row through
        /// BudovaID. Any other base object does not return here, so the checks below compare the
        /// full property string and not its sub-property.
        /// </summary>
        private string GetUcebnaPropertyValue(DataRow row, string prop)
        {
            string tabName;
            string subProp;
            if (row == null)
            {
                return "";
            }
            this.FillReportTable("Ucebna", false);
            this.ParseProperty(prop, out tabName, out subProp);
            if (tabName != "")
            {
                if (tabName == "Budova")
                {
                    return this.GetBudovaPropertyValue(this.m_Form.m_DataManag.FindBudova(DataProp.ToInt(row["BudovaID"])), subProp);
                }
            }
            // The sort form pads the type ID to four digits so that text order matches number
            // order: ID 7 gives "0007" and ID 12 gives "0012", and "0007" sorts first. This holds
            // for IDs up to 9999.
            if (((prop == "p_typ_kod") || (prop == "p_typ_text")) || (prop == "p_typ_sort"))
            {
                UcebnaTyp typ = UcebnaTyp.Find(row["p_typ"]);
                if (typ == null)
                {
                    return "";
                }
                if (prop == "p_typ_kod")
                {
                    return typ.Kategoria;
                }
                if (prop == "p_typ_sort")
                {
                    return typ.ID.ToString().PadLeft(4, '0');
                }
                return typ.Popis;
            }
            if ((prop == "p_upratovanie_perioda") || (prop == "p_upratovanie_perioda_sort"))
            {
                if (row["p_upratovanie_perioda"] == DBNull.Value)
                {
                    return "";
                }
                // The column must hold an int here. The sort form pads to ten digits, for example
                // 3 gives "0000000003", which keeps the number order of non-negative values in
                // text order.
                int id = (int) row["p_upratovanie_perioda"];
                if (prop == "p_upratovanie_perioda_sort")
                {
                    return id.ToString().PadLeft(10, '0');
                }
                // The display text comes from the matching item of DataDef.CBUpratovaniePerioda. A
                // value with no matching item gives "".
                foreach (ComboItem item in DataDef.CBUpratovaniePerioda)
                {
                    if ((item.mValue == id) && (prop == "p_upratovanie_perioda"))
                    {
                        return item.mText;
                    }
                }
                return "";
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Building properties have no nested paths, so prop is used as the column name directly.
        /// </summary>
        private string GetBudovaPropertyValue(DataRow row, string prop)
        {
            if (row == null)
            {
                return "";
            }
            this.FillReportTable("Budova", false);
            return row[prop].ToString();
        }

        /// <summary>
        /// Main teacher getter. style is passed on to date and class formatting. Private values
        /// such as the birth date, rodne cislo and passwords are checked against m_UserRights, and
        /// the user's own row is always allowed. When that check fails, the fixed text "o.ú." is
        /// returned instead of the value.
        /// </summary>
        private string GetUcitelPropertyValue(DataRow row, string prop, string style)
        {
            string baseObject;
            string subProp;
            if (row == null)
            {
                return "";
            }
            // This cast runs before any dispatch, so every call needs a non-null int in UcitelID,
            // whatever property is asked for.
            int ucitelID = (int) row["UcitelID"];
            this.FillReportTable("Ucitel", false);
            this.ParseProperty(prop, out baseObject, out subProp);
            if (baseObject != "")
            {
                // Most base objects follow a foreign key column to a lookup row. KvalifB and
                // KvalifC are looked up by the teacher's own UcitelID. TitulID_pred, TitulID_po,
                // p_pohlavie and p_narodeny_okres use the column named by the base object itself.
                switch (baseObject)
                {
                    case "TitulID_pred":
                    case "TitulID_po":
                        return this.GetTitulPropertyValue(this.m_Form.m_DataManag.FindTitul(DataProp.ToInt(row[baseObject])), subProp);

                    case "Ucebna":
                        return this.GetUcebnaPropertyValue(this.m_Form.m_DataManag.FindUcebna(DataProp.ToInt(row["UcebnaID"])), subProp);

                    case "ZamestnanecTyp":
                        return this.GetZamestnanecTypPropertyValue(this.m_Form.m_DataManag.FindZamestnanecTyp(DataProp.ToInt(row["TypZamestnanca"])), subProp);

                    case "KvalifB":
                        return this.GetKvalifBPropertyValue(this.m_Form.m_DataManag.FindKvalifB(DataProp.ToInt(row["UcitelID"])), subProp);

                    case "KvalifC":
                        return this.GetKvalifCPropertyValue(this.m_Form.m_DataManag.FindKvalifC(DataProp.ToInt(row["UcitelID"])), subProp);

                    case "p_pohlavie":
                        return this.GetPohlaviePropertyValue(this.m_Form.m_DataManag.FindPohlavie(DataProp.ToInt(row[baseObject])), subProp);

                    case "datum_narodenia":
                        // The birth date is shown only to a user with read right KVALIFIKACIA or
                        // UCITELIA_UDAJE, or to the teacher whose row it is. The same rule guards
                        // p_rodne_cislo below.
                        if (!this.m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.KVALIFIKACIA) && !this.m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.UCITELIA_UDAJE) && (((int) row["UcitelID"]) != this.m_Form.m_UserRights.GetUserID()))
                        {
                            return "o.ú.";
                        }
                        if (row["p_narodeny_datum"] == DBNull.Value)
                        {
                            return "";
                        }
                        return GetDatumPropertyValue((DateTime) row["p_narodeny_datum"], subProp);

                    case "p_narodeny_okres":
                        return this.GetOkresPropertyValue(this.m_Form.m_DataManag.FindOkres(DataProp.ToInt(row[baseObject])), subProp);

                    case "p_zamestnany_od":
                    case "p_zamestnany_do":
                        if (row[baseObject] == DBNull.Value)
                        {
                            return "";
                        }
                        return GetDatumPropertyValue((DateTime) row[baseObject], subProp);

                    case "kulturne_poukazy":
                    {
                        // subProp "kp_cN" picks the N-th number, counted from 1, in the
                        // semicolon-separated list. The suffix after "kp_c" must parse as an
                        // integer.
                        if (!subProp.StartsWith("kp_c"))
                        {
                            return "";
                        }
                        string[] poukazyCisla = row["p_kulturne_poukazy_cisla"].ToString().Split(new char[] { ';' });
                        int index = int.Parse(subProp.Substring(4)) - 1;
                        // The first two fields of the list are skipped. For "kp_c1" the index is 0
                        // + 2 = 2, so in "a;b;c;d" it returns "c". A list too short for the index
                        // gives "".
                        index += 2;
                        if (poukazyCisla.Length > index)
                        {
                            return poukazyCisla[index];
                        }
                        return "";
                    }
                    case "last_login_cas":
                    case "last_logout_cas":
                    {
                        this.FillReportTable("LoginLog", false);
                        // Rows are sorted by p_login in ascending order, so the last row is the
                        // latest login.
                        DataRow[] loginLogRows = this.m_Form.GetDataSet().LoginLog.Select("UcitelID=" + ((int) row["UcitelID"]), "p_login");
                        if ((loginLogRows == null) || (loginLogRows.Length == 0))
                        {
                            return "";
                        }
                        MainDataSet.LoginLogRow poslednyLogin = (MainDataSet.LoginLogRow) loginLogRows[loginLogRows.Length - 1];
                        // When the latest session has no logout, last_logout_cas shows the login
                        // time as well, just like last_login_cas.
                        if (poslednyLogin.Isp_logoutNull() || (baseObject == "last_login_cas"))
                        {
                            return GetDatumPropertyValue(poslednyLogin["p_login"], subProp);
                        }
                        return GetDatumPropertyValue(poslednyLogin["p_logout"], subProp);
                    }
                    case "p_isic_plati_od":
                    case "p_isic_plati_do":
                        return GetDatumPropertyValue(row[baseObject], subProp);

                    case "p_meniny_datum":
                    {
                        string meno = row["p_meno"].ToString().Trim();
                        if (meno == "")
                        {
                            return "";
                        }
                        // KedyMaMeniny reports an unknown name as DateTime.MinValue, which gives
                        // "". A blank first name never reaches the lookup.
                        DateTime date = this.m_Form.m_StartPage.KedyMaMeniny(meno);
                        if (date == DateTime.MinValue)
                        {
                            return "";
                        }
                        // Dates from September to December move back one year, so a date in month
                        // 10 of year Y becomes month 10 of year Y−1. Those months then come before
                        // January to August of the returned year. February 29 is never moved, so
                        // this constructor cannot fail.
                        if (date.Month >= 9)
                        {
                            date = new DateTime(date.Year - 1, date.Month, date.Day);
                        }
                        return GetDatumPropertyValue(date, subProp);
                    }
                    case "koho_uci":
                    {
                        // Without MainForm.m_reg2009cached, the text in
                        // DataLoadingRowTools.AzVoVerzii2009 is returned instead of a result.
                        if (!MainForm.m_reg2009cached)
                        {
                            return DataLoadingRowTools.AzVoVerzii2009;
                        }
                        string rocnikText;
                        string stav;
                        // subProp is split again: a first part "rocnik_3" with second part
                        // "stav_0_1" gives rocnik 3 and output form "stav_0_1". The first part
                        // must be "rocnik_" followed by an integer, or int.Parse throws.
                        this.ParseProperty(subProp, out rocnikText, out stav);
                        int rocnik = int.Parse(rocnikText.Substring("rocnik_".Length));
                        this.FillReportTable("Rights", false);
                        this.FillReportTable("Trieda", false);
                        this.FillReportTable("Student", false);
                        // The teacher counts as teaching the grade when one of their grading
                        // rights of type PREDMET_TRIEDA_ZNAMKY names a class of m_CurrentYear with
                        // that p_rocnik. It also counts when any current-year student of that
                        // class has that non-zero p_rocnik. The search stops at the first match.
                        MainDataSet.RightsRow[] pravaRows = (MainDataSet.RightsRow[]) this.m_Form.GetDataSet().Rights.Select("UcitelID=" + ucitelID + " and RightTypeID=" + (int) UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY);
                        bool uci = false;
                        foreach (MainDataSet.RightsRow pravoRow in pravaRows)
                        {
                            if (pravoRow.IsTriedaIDNull())
                            {
                                continue;
                            }
                            MainDataSet.TriedaRow triedaRow = this.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(pravoRow.TriedaID, this.m_Form.m_CurrentYear);
                            if ((triedaRow != null) && (!triedaRow.Isp_rocnikNull() && (triedaRow.p_rocnik == rocnik)))
                            {
                                uci = true;
                                break;
                            }
                            MainDataSet.StudentRow[] studentRows = (MainDataSet.StudentRow[]) this.m_Form.GetDataSet().Student.Select("TriedaID=" + pravoRow.TriedaID + " and YearID=" + this.m_Form.m_CurrentYear);
                            foreach (MainDataSet.StudentRow studentRow in studentRows)
                            {
                                if (!studentRow.Isp_rocnikNull() && (studentRow.p_rocnik != 0) && (studentRow.p_rocnik == rocnik))
                                {
                                    uci = true;
                                    break;
                                }
                            }
                            if (uci)
                            {
                                break;
                            }
                        }
                        // Only "stav_ano_nie" and "stav_0_1" are known output forms; any other
                        // gives "".
                        if (stav == "stav_ano_nie")
                        {
                            if (uci)
                            {
                                return "áno";
                            }
                            return "nie";
                        }
                        if (stav == "stav_0_1")
                        {
                            if (uci)
                            {
                                return "1";
                            }
                            return "0";
                        }
                        return "";
                    }
                    case "Triedny":
                    {
                        this.FillReportTable("Trieda", false);
                        // Classes are chosen only by UcitelID_triedy, with no year filter, so the
                        // first matching row in table order is used.
                        MainDataSet.TriedaRow[] triedy = (MainDataSet.TriedaRow[]) this.m_Form.GetDataSet().Trieda.Select("UcitelID_triedy=" + ucitelID);
                        if ((triedy != null) && (triedy.Length > 0))
                        {
                            return this.GetTriedaPropertyValue(triedy[0], subProp, style);
                        }
                        return "";
                    }
                    case "p_jazyk_skuska_datum":
                    case "p_bezuhonnost_od":
                    case "p_zdrav_sposob_od":
                    case "p_kredit_pripl_datum":
                    case "p_special_pripl_datum":
                    case "p_prac_zmluva_datum":
                    case "p_vypoved_zmluva_datum":
                        return GetDatumPropertyValue(row[baseObject], subProp);

                    case "rod":
                    {
                        bool chlapec = false;
                        bool dievca = false;
                        // p_pohlavie 1 sets chlapec and 2 sets dievca. A null or any other value
                        // leaves both false, and GetUcitelRodValue chooses the text from subProp
                        // and these flags.
                        MainDataSet.UcitelRow ucitelRow = (MainDataSet.UcitelRow) row;
                        if ((ucitelRow != null) && !ucitelRow.Isp_pohlavieNull())
                        {
                            if (ucitelRow.p_pohlavie == 1)
                            {
                                chlapec = true;
                            }
                            if (ucitelRow.p_pohlavie == 2)
                            {
                                dievca = true;
                            }
                        }
                        return DataProp.GetUcitelRodValue(subProp, chlapec, dievca);
                    }
                }
            }
            if (prop == "plne_meno")
            {
                // When TlacitMenoRiaditelaUcitelaPredsedu returns false, the name is left blank;
                // the titled form below follows the same rule.
                if (!this.TlacitMenoRiaditelaUcitelaPredsedu())
                {
                    return "";
                }
                // The outer Trim removes the joining space when the first name or the surname is
                // blank.
                return (row["p_meno"].ToString().Trim() + " " + row["p_priezvisko"].ToString().Trim()).Trim();
            }
            if (prop == "plne_meno_titl")
            {
                if (!this.TlacitMenoRiaditelaUcitelaPredsedu())
                {
                    return "";
                }
                string meno = (row["p_meno"].ToString().Trim() + " " + row["p_priezvisko"].ToString().Trim()).Trim();
                string titulPred = this.GetTitulPropertyValue(this.m_Form.m_DataManag.FindTitul(DataProp.ToInt(row["TitulID_pred"])), "p_skratka");
                string titulPo = this.GetTitulPropertyValue(this.m_Form.m_DataManag.FindTitul(DataProp.ToInt(row["TitulID_po"])), "p_skratka");
                // No space is put before titulPo, so any separator has to be part of the stored
                // abbreviation. A missing title gives "" from GetTitulPropertyValue, and the final
                // Trim drops the leading space left by an empty titulPred.
                meno = titulPred.Trim() + " " + meno + titulPo.Trim();
                return meno.Trim();
            }
            if (prop == "p_rodne_priezvisko")
            {
                string rodnePriezvisko = row["p_rodne_priezvisko"].ToString().Trim();
                if (rodnePriezvisko == "")
                {
                    // A blank birth surname falls back to the current surname.
                    rodnePriezvisko = row["p_priezvisko"].ToString().Trim();
                }
                return rodnePriezvisko;
            }
            if (prop == "p_narodeny_datum")
            {
                return this.m_Form.m_DataFormat.GetDatumStyle(row["p_narodeny_datum"], style);
            }
            if (prop == "p_momentalne_zamestnany")
            {
                // Starts as employed. A positive p_prerusenie or p_materska clears it. Otherwise
                // it is cleared when the current local time is before p_zamestnany_od or after
                // p_zamestnany_do. A null bound does not limit.
                bool zamestnany = true;
                if ((row["p_prerusenie"] != DBNull.Value) && (((int) row["p_prerusenie"]) > 0))
                {
                    zamestnany = false;
                }
                else if ((row["p_materska"] != DBNull.Value) && (((int) row["p_materska"]) > 0))
                {
                    zamestnany = false;
                }
                else
                {
                    if (row["p_zamestnany_od"] != DBNull.Value)
                    {
                        DateTime now = DateTime.Now;
                        if (now.CompareTo((DateTime) row["p_zamestnany_od"]) < 0)
                        {
                            zamestnany = false;
                        }
                    }
                    if (row["p_zamestnany_do"] != DBNull.Value)
                    {
                        DateTime now = DateTime.Now;
                        if (now.CompareTo((DateTime) row["p_zamestnany_do"]) > 0)
                        {
                            zamestnany = false;
                        }
                    }
                }
                if (zamestnany)
                {
                    return "áno";
                }
                return "nie";
            }
            if (prop == "ZamestnanecTypRod")
            {
                // Text that is missing or unparsable counts as 1. Only value 2 tries p_nazov_zena
                // first. Every other case, and a blank p_nazov_zena, falls back to p_nazov_muz
                // through the same recursive path lookup.
                int pohlavie = Tools.StrToInt(row["p_pohlavie"].ToString(), 1);
                if (pohlavie == 2)
                {
                    string nazovZena = this.GetUcitelPropertyValue(row, "ZamestnanecTyp->p_nazov_zena", style);
                    if (nazovZena != "")
                    {
                        return nazovZena;
                    }
                }
                return this.GetUcitelPropertyValue(row, "ZamestnanecTyp->p_nazov_muz", style);
            }
            if ((prop == "p_order_sort") || (prop == "p_order_sort_hierarchia"))
            {
                // The sort key is the lowercased surname, a space, then the first name, so rows
                // order by surname first.
                string sortKluc = row["p_priezvisko"].ToString().Trim().ToLower();
                sortKluc = sortKluc + " " + row["p_meno"].ToString().Trim().ToLower();
                if (prop == "p_order_sort")
                {
                    return sortKluc;
                }
                if (prop == "p_order_sort_hierarchia")
                {
                    // The hierarchy key puts p_dolezitost first and uses "9" when the type or its
                    // value is missing. Order is by text, so "10" would sort before "9".
                    string dolezitost = this.GetZamestnanecTypPropertyValue(this.m_Form.m_DataManag.FindZamestnanecTyp(DataProp.ToInt(row["TypZamestnanca"])), "p_dolezitost");
                    if (dolezitost == "")
                    {
                        dolezitost = "9";
                    }
                    return (dolezitost + " " + sortKluc);
                }
            }
            if ((prop == "p_rodne_cislo") && (((!this.m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.KVALIFIKACIA) && !this.m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.UCITELIA_UDAJE)) && ((int) row["UcitelID"]) != this.m_Form.m_UserRights.GetUserID())))
            {
                return "o.ú.";
            }
            // Passwords need the ALL read right unless the row is the user's own.
            if (((prop == "p_www_heslo") || (prop == "p_heslo")) && ((!this.m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) && ((int) row["UcitelID"]) != this.m_Form.m_UserRights.GetUserID())))
            {
                return "o.ú.";
            }
            if ((prop == "p_fotka") || (prop == "fotka_ak_existuje"))
            {
                // Both photo properties give the lowercased result of Tools.GetTabulkaPicture for
                // this teacher with index 0.
                return Tools.GetTabulkaPicture("Ucitel", (int) row["UcitelID"], 0).ToLower();
            }
            if (prop == "p_domov_cislo_domu")
            {
                return this.GetUlicaIbaCisloDomu(row["p_domov_ulica"].ToString());
            }
            if (prop == "p_domov_ulica_bez_cisla")
            {
                return this.GetUlicaBezCislaDomu(row["p_domov_ulica"].ToString());
            }
            if (prop == "p_domov_posta")
            {
                // The postcode is read through GetStudentPropertyValue on the teacher row and
                // trimmed. A postcode with no match in PostaPosta gives "".
                string psc = this.GetStudentPropertyValue(row, "p_domov_psc", style).Trim();
                PostaPosta posta = PostaPosta.NajdiPodlaPSC(psc);
                if (posta == null)
                {
                    return "";
                }
                return posta.Nazov;
            }
            if (prop == "p_isic_druh_karty")
            {
                return "";
            }
            if ((prop == "p_plny_uvazok_stav_ano_nie") || (prop == "p_plny_uvazok_stav_0_1"))
            {
                // A null p_plny_uvazok counts as 1. Only 1 gives "áno" or "1"; any other value,
                // such as 2, gives "nie" or "0".
                bool plnyUvazok = (row["p_plny_uvazok"] == DBNull.Value) || (((int) row["p_plny_uvazok"]) == 1);
                if (prop == "p_plny_uvazok_stav_ano_nie")
                {
                    if (plnyUvazok)
                    {
                        return "áno";
                    }
                    return "nie";
                }
                if (prop == "p_plny_uvazok_stav_0_1")
                {
                    if (plnyUvazok)
                    {
                        return "1";
                    }
                    return "0";
                }
            }
            if (prop == "p_plny_uvazok_kod")
            {
                // A null value reports the code "1", matching the default used by the two forms
                // above.
                if (row["p_plny_uvazok"] == DBNull.Value)
                {
                    return 1.ToString();
                }
                return ((int) row["p_plny_uvazok"]).ToString();
            }
            if (prop == "kontinualne_vzdelavanie")
            {
                // Builds one line per training record of this teacher that SkoleniePlatneDna
                // accepts for today, ordered by p_zaciatok, with lines joined by CRLF. Records
                // whose Skolenie row is missing or has a null p_typ are skipped.
                StringBuilder builder = new StringBuilder();
                this.FillReportTable("SkolenieUcitel", false);
                this.FillReportTable("Skolenie", false);
                foreach (MainDataSet.SkolenieUcitelRow skolenieUcitelRow in (MainDataSet.SkolenieUcitelRow[]) this.m_Form.GetDataSet().SkolenieUcitel.Select("UcitelID=" + ucitelID, "p_zaciatok"))
                {
                    if (DataManag.SkoleniePlatneDna(skolenieUcitelRow, DateTime.Now))
                    {
                        MainDataSet.SkolenieRow skolenieRow = this.m_Form.GetDataSet().Skolenie.FindBySkolenieID(skolenieUcitelRow.SkolenieID);
                        if ((skolenieRow != null) && !skolenieRow.Isp_typNull())
                        {
                            if (builder.Length > 0)
                            {
                                builder.Append("\r\n");
                            }
                            builder.Append(skolenieRow["p_nazov"].ToString().Trim());
                            if (!skolenieUcitelRow.Isp_uznanie_kreditNull())
                            {
                                builder.Append(", ");
                                builder.Append(skolenieUcitelRow.p_uznanie_kredit);
                                builder.Append("kr.");
                            }
                            // The end date is written only after a start date. A record with name
                            // A, credit 5, both dates and p_typ "0" gives "A, 5kr., start-end"
                            // with no type part.
                            if (!skolenieUcitelRow.Isp_zaciatokNull())
                            {
                                builder.Append(", ");
                                builder.Append(GetDatumPropertyValue(skolenieUcitelRow.p_zaciatok, "datum"));
                                if (!skolenieUcitelRow.Isp_koniecNull())
                                {
                                    builder.Append("-");
                                    builder.Append(GetDatumPropertyValue(skolenieUcitelRow.p_koniec, "datum"));
                                }
                            }
                            if (!skolenieRow.Isp_typNull() && (skolenieRow.p_typ != "0"))
                            {
                                builder.Append(", ");
                                builder.Append(DataManag.TypVzdelavaniaText(skolenieRow.p_typ));
                            }
                        }
                    }
                }
                return builder.ToString().Trim();
            }
            // At this point prop must name a column of the row; DataRow throws for an unknown
            // name.
            return row[prop].ToString();
        }

        private string GetTitulPropertyValue(DataRow row, string prop)
        {
            if (row == null)
            {
                return "";
            }
            this.FillReportTable("Titul", false);
            // p_skratka_simple trims spaces and commas from both ends, so ", X," becomes "X".
            if (prop == "p_skratka_simple")
            {
                char[] trimChars = new char[] { ' ', ',' };
                return row["p_skratka"].ToString().Trim().Trim(trimChars);
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// With no m_lastReport the count is 0; otherwise that report gives the answer.
        /// </summary>
        private int KolkoPredmetovJePredtlacenych()
        {
            if (this.m_lastReport == null)
            {
                return 0;
            }
            return this.m_lastReport.KolkoPredmetovJePredtlacenych();
        }

        /// <summary>
        /// With no m_lastReport the answer is false; otherwise that report decides.
        /// </summary>
        private bool ExistujeSekciaVolitelnePredmety()
        {
            if (this.m_lastReport == null)
            {
                return false;
            }
            return this.m_lastReport.ExistujeSekciaVolitelnePredmety();
        }

        /// <summary>
        /// The m_zakazOpravovaniaStyluZnamok flag overrides every other check. The text checked is
        /// m_lastReport.Popis, replaced by the generic form's m_nazovPredpisu when that is set.
        /// </summary>
        private bool OpravujStylZnamok()
        {
            if (this.m_zakazOpravovaniaStyluZnamok)
            {
                return false;
            }
            string popis = "";
            if ((this.m_lastReport != null) && (this.m_lastReport.Popis != null))
            {
                popis = this.m_lastReport.Popis;
            }
            if ((this.m_lastGenerickeTlacivo != null) && (this.m_lastGenerickeTlacivo.Settings.m_nazovPredpisu != null))
            {
                popis = this.m_lastGenerickeTlacivo.Settings.m_nazovPredpisu;
            }
            popis = popis.ToLower();
            // The lowercased text is matched by substring, so " 8." matches any text with a space,
            // an 8 and a dot. Grade style is also corrected for reports whose Control starts with
            // "vypisUniverzalny" and that accept school type "1", and for reports whose file name
            // contains "_vypis_".
            if ((((popis.Contains("šzš") || popis.Contains("špeciálnej základnej školy")) || (popis.Contains("špeciálnu základnú školu") || popis.Contains(" 8."))) || (((this.m_lastReport != null) && ((this.m_lastReport.Control != null) && this.m_lastReport.Control.StartsWith("vypisUniverzalny"))) && this.m_lastReport.VhodnePreTypSkoly("1"))) || ((this.m_lastReport != null) && this.m_lastReport.OfficialCurrentOrOriginalFilename.Contains("_vypis_")))
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Reads and writes named school settings and answers named text questions for printed forms.
 * GetAskValue computes the built-in answers (dates, school years, name days, the director's
 * grammatical gender) and otherwise looks the name up in the Vseob rows of the non-print dataset.
 * DB settings live in agSettings rows and are read through two lazily built Hashtables:
 * GetDBSetting fills both from the rows, SetDBSetting writes row and cache together, and
 * Load/SaveDBSettings drop both so the next read rebuilds them. The rest are small helpers built
 * on these: customer ID checking, school type and region, circle (krúžok) attendance strings and
 * voucher number generation.
 */
using System;
using System.Collections;
using System.Text;

#pragma warning disable 168

namespace agenda2
{
    /// <summary>
    /// Pomocna trieda pre Form-a
    /// </summary>
    public partial class DataManag
    {
        /// <summary>
        /// dodatocne údaje pre značky odovzdania vysvedčenia v tlačive
        /// </summary>
        /// <param name="returnNull">ak true, tak vráti mu null (ak false, pri neznámej otázke vráti otázku)</param>
        /// <param name="forPrint">POZOR: urcuje datovy zdroj</param>
        public string GetAskValue(string sAsk, bool returnNull, bool forPrint)
        {
            // Holds the value found in the Vseob lookup at the end; a matching row whose
            // VseobValue is null leaves it "", so such a name answers "" rather than null or sAsk.
            System.String sVseob = "";

            // Cases that return here never reach the Vseob lookup; cases that break (such as
            // "Riaditeľ školy" when no single director is found) or match nothing continue to the
            // lookup block below the switch.
            switch (sAsk)
            {
                // The four "Dátum dnes" variants format the current moment with differently named
                // formats of DataProp.GetDatumPropertyValue.
                case "Dátum dnes":
                    return agenda2.DataProp.GetDatumPropertyValue(DateTime.Now, "datum2");
                case "Dátum dnes slovom":
                    return agenda2.DataProp.GetDatumPropertyValue(DateTime.Now, "datum_slovom_slk");
                case "Dátum dnes maďarsky":
                    return agenda2.DataProp.GetDatumPropertyValue(DateTime.Now, "datum_slovom_mad");
                case "Dátum dnes maďarsky bez bodky":
                    return agenda2.DataProp.GetDatumPropertyValue(DateTime.Now, "datum_slovom_mad_bez_bodky");
                // The school-year cases are offsets from m_Form.m_CurrentYear, formatted by
                // Tools.GetYearString: next year is +1, last year is -1.
                case "Školský rok":
                    return MainTools.Tools.GetYearString(m_Form.m_CurrentYear);
                case "Školský rok budúci":
                    return MainTools.Tools.GetYearString(m_Form.m_CurrentYear + 1);
                case "Školský rok minulý":
                    return MainTools.Tools.GetYearString(m_Form.m_CurrentYear - 1);
                // The first half-year is reported as m_CurrentYear itself and the second as
                // m_CurrentYear + 1, as plain numbers.
                case "Školský rok 1. polrok":
                    return m_Form.m_CurrentYear.ToString();
                case "Školský rok 2. polrok":
                    return (m_Form.m_CurrentYear + 1).ToString();
                // Only the last digit is kept: a year ending in 9 gives "9" for the first
                // half-year and "0" for the second, because the +1 wraps through % 10.
                case "Školský rok 1. polrok posledná cifra":
                    return (m_Form.m_CurrentYear % 10).ToString();
                case "Školský rok 2. polrok posledná cifra":
                    return ((m_Form.m_CurrentYear + 1) % 10).ToString();
                // Unlike the other school-year cases, this one is based on the calendar year of
                // DateTime.Now and not on m_CurrentYear.
                case "Školský rok prijímací":
                    return MainTools.Tools.GetYearString(DateTime.Now.Year);
                // The day offsets of 1, 2 and 3 days are added as whole-day TimeSpans to
                // DateTime.Now; names are joined with ", ".
                case "Meniny":
                    return m_Form.m_StartPage.GetMeniny(DateTime.Now);
                case "Meniny dnes":
                    return m_Form.m_StartPage.GetMeninyStudentovStr(DateTime.Now, ", ", false);
                case "Meniny zajtra":
                    return m_Form.m_StartPage.GetMeninyStudentovStr(DateTime.Now.Add(new TimeSpan(1, 0, 0, 0)), ", ", false);
                case "Meniny pozajtra":
                    return m_Form.m_StartPage.GetMeninyStudentovStr(DateTime.Now.Add(new TimeSpan(2, 0, 0, 0)), ", ", false);
                case "Meniny popozajtra":
                    return m_Form.m_StartPage.GetMeninyStudentovStr(DateTime.Now.Add(new TimeSpan(3, 0, 0, 0)), ", ", false);
                case "Narodeniny dnes":
                    return m_Form.m_StartPage.GetNarodeninyStudentovStr(DateTime.Now, ", ", false);
                case "Narodeniny zajtra":
                    return m_Form.m_StartPage.GetNarodeninyStudentovStr(DateTime.Now.Add(new TimeSpan(1, 0, 0, 0)), ", ", false);
                case "Narodeniny pozajtra":
                    return m_Form.m_StartPage.GetNarodeninyStudentovStr(DateTime.Now.Add(new TimeSpan(2, 0, 0, 0)), ", ", false);
                case "Narodeniny popozajtra":
                    return m_Form.m_StartPage.GetNarodeninyStudentovStr(DateTime.Now.Add(new TimeSpan(3, 0, 0, 0)), ", ", false);
                // These two answers return whatever the form last stored in its print selection
                // fields, with no lookup.
                case "Vybraný rozsah":
                    return m_Form.m_print_vybrany_rozsah;
                case "Vybraná trieda":
                    return m_Form.m_print_vybrana_trieda;
                case "CymeZa":
                    // Prefers an explicit stored URL; only when it is empty is a host built from
                    // id_skoly plus a fixed domain suffix.
                    string url = m_Form.m_DataManag.GetDBSetting("id_skoly_url");
                    if (url == "")
                    {
                        string id_skoly = m_Form.m_DataManag.GetDBSetting("id_skoly");
                        // With neither setting present, a fixed notice text is returned instead of
                        // a host.
                        if (id_skoly == "")
                        {
                            return "Zatiaľ neprihlásená škola";
                        }
                        url = id_skoly + ".cymeza.org";
                    }
                    if (url.StartsWith("http://"))
                    {
                        url = url.Substring("http://".Length);
                    }
                    if (url.EndsWith("students/"))
                    {
                        url = url.Substring(0,url.Length - "students/".Length);
                    }
                    if (url.EndsWith("/"))
                    {
                        url = url.Substring(0, url.Length - 1);
                    }
                    return url;
                case "1.polrok dátum odovzdania vysvedčenia":
                case "2.polrok dátum odovzdania vysvedčenia":
                case "1.polrok dátum odovzdania vysvedčeniaALT":
                case "2.polrok dátum odovzdania vysvedčeniaALT":
                    {
                        // The half-year is read from the first character of the question, so
                        // "1.polrok…" gives 1 and both "2.polrok…" forms give 2.
                        int polrok;
                        if (sAsk.StartsWith("1"))
                        {
                            polrok = 1;
                        }
                        else
                        {
                            polrok = 2;
                        }
                        // A trailing "ALT" sets the flag passed to GetDatumOdovzdaniaVysvedcenia;
                        // the year is always m_CurrentYear.
                        bool uprav_alt = sAsk.EndsWith("ALT");
                        return m_Form.m_DataFormat.GetDatumOdovzdaniaVysvedcenia(m_Form.m_CurrentYear, polrok, uprav_alt);
                    }
                case "riaditeľ v rode":
                case "riaditeľa v rode":
                case "riaditeľovi v rode":
                case "Riaditeľ v rode":
                    {
                        // The two flags collect whether any director is male or female; female
                        // forms are used only when at least one female and no male director
                        // exists, so a mixed or empty result falls back to male forms.
                        bool existujeMuz = false;
                        bool existujeZena = false;
                        {
                            // Both tables are loaded first because the loop reads Ucitel and
                            // resolves each teacher's TypZamestnanca through ZamestnanecTyp.
                            m_Form.m_DataProp.FillReportTable("Ucitel", false);
                            m_Form.m_DataProp.FillReportTable("ZamestnanecTyp", false);
                            foreach (MainDataSet.UcitelRow uc in m_Form.GetDataSet().Ucitel)
                            {
                                if (uc.IsTypZamestnancaNull() == false)
                                {
                                    MainDataSet.ZamestnanecTypRow ztr = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(uc.TypZamestnanca);
                                    if (ztr != null)
                                    {
                                        {
                                            // A teacher counts as a director when the male name of
                                            // their employee type, lowercased and trimmed, starts
                                            // with "riadit".
                                            if (ztr["p_nazov_muz"].ToString().ToLower().Trim().StartsWith("riadit"))
                                            {
                                                // p_pohlavie 1 marks a man and 2 a woman; a null or
                                                // any other value sets neither flag.
                                                if (uc.Isp_pohlavieNull() == false && uc.p_pohlavie == 1)
                                                {
                                                    existujeMuz = true;
                                                }
                                                if (uc.Isp_pohlavieNull() == false && uc.p_pohlavie == 2)
                                                {
                                                    existujeZena = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        {
                            // Each of the three inflected questions maps to its own form;
                            // "riaditeľ v rode" and "Riaditeľ v rode" both reach the nominative
                            // branch, which keeps the capital letter only for the question that
                            // starts with "R".
                            if (existujeZena && !existujeMuz)
                            {
                                if (sAsk == "riaditeľa v rode")
                                {
                                    return "riaditeľky";
                                }
                                if (sAsk == "riaditeľovi v rode")
                                {
                                    return "riaditeľke";
                                }
                                {
                                    if (!sAsk.StartsWith("R"))
                                    {
                                        return "riaditeľka";
                                    }
                                    return "Riaditeľka";
                                }
                            }
                            // Male (default) forms, mirroring the female branch above.
                            if (sAsk == "riaditeľa v rode")
                            {
                                return "riaditeľa";
                            }
                            if (sAsk == "riaditeľovi v rode")
                            {
                                return "riaditeľovi";
                            }
                            {
                                if (!sAsk.StartsWith("R"))
                                {
                                    return "riaditeľ";
                                }
                                return "Riaditeľ";
                            }
                        }
                    }
            case "Riaditeľ školy":
                // Outside print mode this case finds nothing and breaks, so the answer comes from
                // a stored Vseob row of the same name.
                if (forPrint)
                {
                    // Table choice: start with the print dataset's Ucitel, switch to the non-print
                    // one when it has rows, but if the print table is empty it is filled and used
                    // instead, overriding the non-print choice.
                    MainDataSet.UcitelDataTable ut = m_Form.GetDataSet().Ucitel;
                    if (m_Form.GetNonPrintDataSet().Ucitel.Count > 0)
                    {
                        ut = m_Form.GetNonPrintDataSet().Ucitel;
                    }
                    if (m_Form.GetDataSet().Ucitel.Count == 0)
                    {
                        m_Form.m_DataProp.FillReportTable("Ucitel", false);
                        ut = m_Form.GetDataSet().Ucitel;
                    }
                    // ZamestnanecTyp must hold rows before FindByZamestnanecTypID can resolve a
                    // teacher's employee type below.
                    if (m_Form.GetDataSet().ZamestnanecTyp.Count == 0)
                    {
                        m_Form.m_DataProp.FillReportTable("ZamestnanecTyp", false);
                    }
                    // The cut-off date passed to FiltrujUcitela is the end of the selected period
                    // when a report and period are active, and now otherwise.
                    DateTime koniecObdobia = DateTime.Now;
                    {
                        if (m_Form.m_DataProp.m_lastReport != null && m_Form.m_DataProp.m_SelectedObdobie != null)
                        {
                            koniecObdobia = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, m_Form.m_DataProp.m_SelectedObdobie, m_Form.m_CurrentYear);
                        }
                        MainDataSet.UcitelRow ur = null;
                        foreach (MainDataSet.UcitelRow u in ut)
                        {
                            // FiltrujUcitela returning true skips the teacher; only teachers it
                            // keeps for the cut-off date are checked for the director type.
                            if (!m_Form.FiltrujUcitela(u, koniecObdobia))
                            {
                                if (u.IsTypZamestnancaNull() == false)
                                {
                                    {
                                        MainDataSet.ZamestnanecTypRow ztr = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(u.TypZamestnanca);
                                        if (ztr != null)
                                        {
                                            if (ztr["p_nazov_muz"].ToString().ToLower().Trim().StartsWith("riadit"))
                                            {
                                                // A second director makes the answer ambiguous: ur
                                                // is cleared and the loop stops, so no name is
                                                // returned and the Vseob fallback runs.
                                                if (ur != null)
                                                {
                                                    ur = null;
                                                    break;
                                                }
                                                ur = u;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        {
                            if (ur != null)
                            {
                                return m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                            }
                        }
                    }
                }
                // Falls through to the Vseob lookup below the switch, using "Riaditeľ školy" as
                // the setting name.
                break;
            case "rozhodol v rode":
                {
                    // Reuses the director gender logic: only the exact answer "riaditeľka" selects
                    // the feminine verb form; anything else gives the masculine one.
                    bool jeRiaditelkou = (GetAskValue("riaditeľ v rode") == "riaditeľka");
                    if (jeRiaditelkou)
                    {
                        return "rozhodla";
                    }
                    return "rozhodol";
                }
            case "Mena":
                // The euro sign is the default; "Sk" is returned only when
                // DataFormat.pref_radsej_koruny_ako_euro is true.
                if (DataFormat.pref_radsej_koruny_ako_euro == false)
                {
                    return "€";
                }
                return "Sk";
            }
            {
                // Set only for the print-mode "ZriaďovateľALT" alias, so the Zriaďovateľ value is
                // later translated into the form's alternative language.
                bool uprav_alt = false;
                {
                    // Numbered aliases share one stored row: "Mieste_1" and "Mieste_2" both read
                    // "Mieste", and likewise for "Miesto".
                    if (sAsk == "Mieste_1" || sAsk == "Mieste_2")
                    {
                        sAsk = "Mieste";
                    }
                    else if (sAsk == "Miesto_1" || sAsk == "Miesto_2")
                    {
                        sAsk = "Miesto";
                    }
                    if (forPrint)
                    {
                        if (sAsk == "ZriaďovateľALT")
                        {
                            sAsk = "Zriaďovateľ";
                            uprav_alt = true;
                        }
                    }
                    {
                        // Linear scan of the non-print Vseob rows; the first row whose name
                        // matches decides the answer, and later duplicates are ignored.
                        for (int iVseob = 0; iVseob < m_Form.GetNonPrintDataSet().Vseob.Count; iVseob++)
                        {
                            MainDataSet.VseobRow vr = m_Form.GetNonPrintDataSet().Vseob[iVseob];
                            if (vr.IsVseobNameNull() == false && vr.VseobName == sAsk)
                            {
                                if (vr.IsVseobValueNull() == false)
                                {
                                    sVseob = vr.VseobValue;
                                }
                                // The stored Okres value is passed through GetOkresString rather
                                // than returned raw.
                                if (sAsk == "Okres")
                                {
                                    return m_Form.m_DataManag.GetOkresString(sVseob);
                                }
                                // Every question starting with "Meno školy" gets the line-break
                                // handling: in print mode with an active report the HINT_ENTER
                                // markers go through FixMultiLineEnter, otherwise each marker
                                // becomes a space and double spaces are collapsed once.
                                if (sAsk.StartsWith("Meno školy"))
                                {
                                    if (m_Form.m_DataProp.m_lastReport != null && forPrint != false)
                                    {
                                        sVseob = m_Form.m_DataProp.FixMultiLineEnter(sVseob);
                                    }
                                    else
                                    {
                                        if (sVseob.Contains("HINT_ENTER"))
                                        {
                                            sVseob = sVseob.Replace("HINT_ENTER", " ").Replace("  ", " ");
                                        }
                                    }
                                }
                                // In print mode with an active report the password row is blanked
                                // so it does not reach the form.
                                if (forPrint && sAsk == "Zriaďovateľ heslo" && m_Form.m_DataProp.m_lastReport != null)
                                {
                                    return "";
                                }
                                // In print mode the founder text is passed through the language
                                // text helpers: the ALT alias uses the form's alternative
                                // language, the plain name uses GetLangText.
                                if (forPrint && sAsk == "Zriaďovateľ")
                                {
                                    if (uprav_alt)
                                    {
                                        return MainTools.Tools.GetALTLangText(sVseob, m_Form.m_DataProp.GetAltJazykTlaciva());
                                    }
                                    return MainTools.Tools.GetLangText(sVseob);
                                }
                                return sVseob;
                            }
                        }
                        // No matching row: callers choose between null, to detect a missing value,
                        // and the question text itself, so that unknown placeholders stay visible.
                        if (returnNull)
                        {
                            return null;
                        }
                        return sAsk;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a Vseob value under a name and saves it at once; an existing row is written only
        /// when its text differs, and a missing row is created with a fresh ID.
        /// </summary>
        public void SetAskValue(string sAsk, string sValue)
        {
            bool bFound = false;

            System.Data.DataTable dtVseob = m_Form.GetNonPrintDataSet().Tables["Vseob"];
            for (int iVseob = 0; iVseob < dtVseob.Rows.Count; iVseob++)
            {
                System.Data.DataRow r = dtVseob.Rows[iVseob];
                // Names and values are compared through ToString, so a DBNull value counts as ""
                // and setting "" on such a row neither writes nor saves.
                if (r["VseobName"].ToString() == sAsk)
                {
                    if (r["VseobValue"].ToString() != sValue)
                    {
                        r["VseobValue"] = sValue;
                        m_Form.m_DataManag.UpdateDataRowSimple(r, "Vseob", true);
                    }
                    bFound = true;
                    break;
                }
            }
            // Only the first row with the name is updated; without a match, execution continues to
            // create a new row.
            if (bFound)
            {
                return;
            }

            MainDataSet.VseobRow vr = m_Form.GetNonPrintDataSet().Vseob.NewVseobRow();
            vr.VseobID = m_Form.m_DataManag.GetNewID();
            vr.VseobName = sAsk;
            vr.VseobValue = sValue;
            m_Form.GetNonPrintDataSet().Vseob.AddVseobRow(vr);
            UpdateDataRowSimple(vr, "Vseob", true);
        }

        /// <summary>
        /// vrati stringovu hodnotu datalastu pre dany zapis - pokial nie je najdeny zaznam, tak vrati null
        /// </summary>
        public string GetObjektProperty(string tabulka, int ObjektID, string property)
        {
            // The row is found by the composite key (ObjektID, property, tabulka) in the current
            // (print or non-print) dataset, and a row whose data is null is treated the same as a
            // missing row.
            MainDataSet.ObjektPropertyRow opr = m_Form.GetDataSet().ObjektProperty.FindByObjektIDPropertyTabulka(ObjektID, property, tabulka);
            if (opr != null && opr.IsdataNull() == false)
            {
                return opr.data;
            }

            return null;
        }

        /// <summary>
        /// pokial val == null, tak sa datalast zmaze
        /// </summary>
        /// <param name="ObjektID">Pozor: Pre trieda alebo trieda/predmet/vyucujuci1/vyucujuci2 je nutné ukladať triedu v ktoroom roku vznikla, pretože každy rok vzniká vlastné ID triedy</param>
        public void SetObjektProperty(string tabulka, int ObjektID, string property, string val, bool immediateSave)
        {
            // Four outcomes: no row and null val does nothing; no row and a value adds a row; a
            // row and null val marks it deleted; a row with null or different data is overwritten.
            bool bUpdateRow = false;
            MainDataSet.ObjektPropertyRow opr = m_Form.GetDataSet().ObjektProperty.FindByObjektIDPropertyTabulka(ObjektID, property, tabulka);

            if (opr == null)
            {
                if (val != null)
                {
                    opr = m_Form.GetDataSet().ObjektProperty.NewObjektPropertyRow();
                    opr.ObjektID = ObjektID;
                    opr.Property = property;
                    opr.Tabulka = tabulka;
                    opr.data = val;
                    m_Form.GetDataSet().ObjektProperty.AddObjektPropertyRow(opr);
                    bUpdateRow = true;
                }
            }
            else if (val == null)
            {
                opr.Delete();
                bUpdateRow = true;
            }
            else if (opr.IsdataNull() || val != opr.data)
            {
                opr.data = val;
                bUpdateRow = true;
            }

            // Unchanged values are never written back, and with immediateSave false the change
            // stays only in the dataset until a later save.
            if (immediateSave && bUpdateRow)
            {
                UpdateDataRowSimple(opr);
            }
        }

        /// <summary>
        /// DBNull and every value other than 2 count as father (true); a value that cannot be cast
        /// to int lands in the empty catch and also yields true.
        /// </summary>
        public bool ZakZastupcaIsOtec(object zast)
        {
            try
            {
                if (zast == System.DBNull.Value)
                {
                    return true;
                }
                int i = (int)zast;
                if (i == 2)
                {
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Writes the codes that ZakZastupcaIsOtec reads back: 1 for father, 2 otherwise.
        /// </summary>
        public void ZakZastupcaSet(System.Data.DataRowView r, bool bOtec)
        {
            if (bOtec)
            {
                r["p_zastupca"] = 1;
                return;
            }
            r["p_zastupca"] = 2;
        }

        /// <summary>
        /// Both caches are dropped before the reload so that the next GetDBSetting rebuilds them
        /// from the fresh agSettings rows.
        /// </summary>
        public bool LoadDBSettings()
        {
            bool bRet = true;

            m_DBSettingsCache = null;
            m_DBSettingsCacheMemo = null;
            if (FillSimple("agSettings", m_Form.GetNonPrintDataSet()) == false)
            {
                bRet = false;
            }

            // User column captions are kept in settings, so they are applied to the column
            // definitions after each reload.
            m_Form.m_DataManag.InitializeUserColumnsDef("StudentExtra");
            m_Form.m_DataManag.InitializeUserColumnsDef("Ucitel");
            m_Form.m_DataManag.InitializeUserColumnsDef("Trieda");
            return bRet;
        }

        /// <summary>
        /// Saves pending agSettings changes, then drops the caches and refills the table; either
        /// failure makes the result false, but the refill still runs.
        /// </summary>
        public bool SaveDBSettings()
        {
            bool bRet = true;
            if (Update("agSettings",true)==false)
            {
                bRet = false;
            }
            m_DBSettingsCache = null;
            m_DBSettingsCacheMemo = null;
            if (FillSimple("agSettings", m_Form.GetNonPrintDataSet()) == false)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Reads a comma-separated list of class IDs from the memo setting; for "12,34" and
        /// TriedaID 34 the class is locked and false is returned.
        /// </summary>
        public bool MoznoZnamkyMenitTriede(int TriedaID)
        {
            string znamkyNemenitTrieda = GetDBSetting("znamkyNemenitTrieda", true);
            string[] znT = znamkyNemenitTrieda.Split(',');
            foreach (string t in znT)
            {
                // Entries that yield 0 are skipped, so an empty setting or empty pieces lock no
                // class.
                int cislo = MainTools.Tools.StrToInt(t, 0);
                if (cislo != 0)
                {
                    if (cislo == TriedaID)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The setting key is built as "p_user_" + table + "_" + number, for example
        /// "p_user_Ucitel_3"; a missing setting gives "", and commas become underscores.
        /// </summary>
        public string GetUserColumnName(string tabulka, int cislo)
        {
            string zz=GetDBSetting("p_user_" + tabulka + "_" + cislo, false);
            zz=zz.Replace(",", "_");
            return zz;
        }

        public void SetUserColumnName(string tabulka, int cislo, string hodnota)
        {
            SetDBSetting("p_user_" + tabulka + "_" + cislo, hodnota, false, false);
        }

        /// <summary>
        /// Loops over user columns p_user1 to p_user10; a column whose stored name is empty, or
        /// whose caption is currently "-", keeps its existing caption.
        /// </summary>
        public void InitializeUserColumnsDef(string tabulka)
        {
            // Student user columns are stored under the "StudentExtra" table name.
            if (tabulka == "Student")
            {
                tabulka = "StudentExtra";
            }
            for (int i = 1; i <= 10; i++)
            {
                string zz=GetUserColumnName(tabulka, i);
                if (zz != "")
                {
                    if (m_Form.m_DataDef.GetColumnCaption(tabulka, "p_user" + i.ToString()) != "-")
                    {
                        m_Form.m_DataDef.SetColumnCaption(tabulka, "p_user" + i.ToString(), zz);
                    }
                }
            }
        }

        /// <summary>
        /// Derives a check value from the customer ID: an MD5 hash of the UTF-8 bytes of a fixed
        /// prefix plus the ID, encoded by StringWebZakoduj; an exception is logged and gives null.
        /// </summary>
        string CountCIDC(string cid)
        {
            if (cid == null)
            {
                return null;
            }
            try
            {
                System.Security.Cryptography.MD5 md5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] hashedBytes = md5Hasher.ComputeHash(System.Text.Encoding.UTF8.GetBytes("cidc h: "+cid));
                string s = StringWebZakoduj(hashedBytes, false);
                return s;
            }
            catch (Exception xx)
            {
                MainTools.Tools.EvidujRunLog(xx.ToString());
            }
            return null;
        }

        /// <summary>
        /// Returns the stored ID only when the stored CIDC equals the value recomputed from it; a
        /// missing or empty ID, or a mismatch, gives null.
        /// </summary>
        public string GetCustomerID()
        {
            string id=GetDBSetting("CustomerID");
            if (id == null || id == "")
            {
                return null;
            }
            string cidc = GetDBSetting("CIDC");
            if (cidc != CountCIDC(id))
            {
                return null;
            }
            return id;
        }

        /// <summary>
        /// Stores the ID and its check value together; the first write skips saving and the second
        /// saves, so one SaveDBSettings call writes both rows.
        /// </summary>
        public void SetCustomerID(string cid)
        {
            if (cid == null)
            {
                cid = "";
            }
            SetDBSetting("CustomerID", cid, false, false);
            SetDBSetting("CIDC", CountCIDC(cid), false, true);
        }

        #region Zachovanie zaloha update DBSettings

        public string GetDBSetting(string strName)
        {
            return GetDBSetting(strName, false);
        }

        /// <summary>
        /// bMemo selects the HodnotaMemo column instead of Hodnota; an unknown name, or one whose
        /// cached value is null, returns "".
        /// </summary>
        public string GetDBSetting(string strName, bool bMemo)
        {
            // The caches are built on first read from every non-deleted agSettings row with a
            // name; both tables are filled together, so one null check covers both.
            if (m_DBSettingsCache == null)
            {
                m_DBSettingsCache = new Hashtable();
                m_DBSettingsCacheMemo = new Hashtable();
                foreach (MainDataSet.agSettingsRow r in m_Form.GetNonPrintDataSet().agSettings)
                {
                    if (r.RowState != System.Data.DataRowState.Deleted && r.IsMenoNull() == false)
                    {
                        string Meno = r.Meno;
                        // For a repeated name the first row seen is kept and each later one is
                        // marked deleted, so duplicates disappear at the next save.
                        if (m_DBSettingsCache.ContainsKey(Meno))
                        {
                            //bola tu chyba - v databaze mohlo existovat viac zaznamov s tym istym menom, takze sa zmaze chybny zaznam
                            r.Delete();
                        }
                        else
                        {
                            m_DBSettingsCache.Add(Meno, r["Hodnota"].ToString());
                            m_DBSettingsCacheMemo.Add(Meno, r["HodnotaMemo"].ToString());
                        }
                    }
                }
            }
            {
                if (bMemo)
                {
                    object oMemo=m_DBSettingsCacheMemo[strName];
                    if (oMemo != null)
                    {
                        return (string)oMemo;
                    }
                }
                else
                {
                    object o=m_DBSettingsCache[strName];
                    if (o != null)
                    {
                        return (string)o;
                    }
                }
                return "";
            }
        }

        public void SetDBSetting(string strName, string strValue)
        {
            SetDBSetting(strName, strValue, false, true);
        }

        /// <summary>
        /// A null strStringValue deletes the first row with the name; otherwise only the chosen
        /// column of that row is written, and a new row with a fresh ID is added when none exists.
        /// </summary>
        public void SetDBSetting(string strName, string strValue, bool bMemo, bool saveImmediately)
        {
            bool bOK = false;
            for (int i = 0; i < m_Form.GetNonPrintDataSet().agSettings.Rows.Count; i++)
            {
                System.Data.DataRow DR = m_Form.GetNonPrintDataSet().agSettings.Rows[i];
                // Rows already marked deleted are skipped, so a name deleted earlier can be
                // re-added as a new row.
                if (DR.RowState != System.Data.DataRowState.Deleted && DR["Meno"].ToString() == strName)
                {
                    //bOK - kvoli multi-row
                    if (strValue == null)
                    {
                        DR.Delete();
                    }
                    else
                    {
                        if (bMemo)
                        {
                            DR["HodnotaMemo"] = strValue;
                        }
                        else
                        {
                            DR["Hodnota"] = strValue;
                        }
                    }
                    bOK = true;
                    break;
                }
            }
            if (bOK == false)
            {
                if (strValue != null)
                {
                    MainDataSet.agSettingsRow NewRow = m_Form.GetNonPrintDataSet().agSettings.NewagSettingsRow();
                    NewRow.ID = m_Form.m_DataManag.GetNewID();
                    NewRow.Meno = strName;
                    if (bMemo)
                    {
                        NewRow.HodnotaMemo = strValue;
                    }
                    else
                    {
                        NewRow.Hodnota = strValue;
                    }
                    m_Form.GetNonPrintDataSet().agSettings.AddagSettingsRow(NewRow);
                }
            }
            // The cache is updated only if it has been built; a null written here later reads back
            // as "" through GetDBSetting.
            if (bMemo)
            {
                if (m_DBSettingsCacheMemo != null)
                {
                    m_DBSettingsCacheMemo[strName] = strValue;
                }
            }
            else
            {
                if (m_DBSettingsCache != null)
                {
                    m_DBSettingsCache[strName] = strValue;
                }
            }
            // Without saveImmediately the change stays in the dataset and cache until
            // SaveDBSettings runs.
            if (saveImmediately)
            {
                SaveDBSettings();
            }
        }

        #endregion

        /// <summary>
        /// Předmet, že se počítá do průměrného prospěchu
        /// </summary>
        public bool PocitatPredmetDoProspechu(int predmetID)
        {
            // An unknown predmetID counts as not included (false).
            MainDataSet.PredmetRow r = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
            if (r == null)
            {
                return false;
            }
            return PocitatPredmetDoProspechu(r);
        }

        /// <summary>
        /// A subject is left out only when p_neratatdoprospechu equals 1; a null or any other value
        /// keeps it in.
        /// </summary>
        public bool PocitatPredmetDoProspechu(MainDataSet.PredmetRow r)
        {
            if (r == null)
            { 
                return false;
            }
            //p_neratatdoprospechu = ano
            if (r.Isp_neratatdoprospechuNull() == false && r.p_neratatdoprospechu == 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ziskanie kraja školy od okresu v ktorom sídli škola
        /// </summary>
        public Const.KRAJ GetSchoolKraj()
        {
            string okres_vseob = null;
            // The loop does not stop at a match, so with several "Okres" rows the last one with a
            // value wins.
            foreach (MainDataSet.VseobRow r in m_Form.GetNonPrintDataSet().Vseob)
            {
                if (r.IsVseobNameNull() == false && r.VseobName == "Okres" && r.IsVseobValueNull() == false)
                {
                    okres_vseob = r.VseobValue;
                }
            }

            // A missing, null or non-numeric value makes Int32.Parse throw inside the try, and the
            // empty catch leads to NEZADANY.
            if (okres_vseob != "")
            {
                try
                {
                    int okresID = Int32.Parse(okres_vseob);
                    MainDataSet.OkresRow o = m_Form.GetDataSet().Okres.FindByOkresID(okresID);
                    if (o != null && o.IsKrajIDNull() == false)
                    {
                        MainDataSet.KrajRow k = m_Form.GetDataSet().Kraj.FindByKrajID(o.KrajID);
                        if (k != null && k.Isp_nazovNull() == false)
                        {
                            // The region name is normalized: "Nitriansky kraj" becomes "nitriansky
                            // kraj", loses " kraj" to give "nitriansky", and is cut to five
                            // characters, "nitri", which maps to ZAPAD.
                            string krajk = k.p_nazov.ToLower().Trim();//nitriansky kraj
                            if (krajk.EndsWith(" kraj"))
                            {
                                krajk = krajk.Substring(0, krajk.Length - " kraj".Length);
                            }
                            if (krajk.Length > 5)
                            {
                                krajk = krajk.Substring(0, 5);
                            }
                            // A prefix not listed here leaves the switch and ends in NEZADANY.
                            switch (krajk)
                            {
                                case "brati":
                                case "nitri":
                                case "trnav":
                                    return Const.KRAJ.ZAPAD;
                                case "žilin":
                                case "bansk":
                                case "trenč":
                                    return Const.KRAJ.STRED;
                                case "prešo":
                                case "košic":
                                    return Const.KRAJ.VYCHOD;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return Const.KRAJ.NEZADANY;
        }

        /// <summary>
        /// ziskanie priamo typu školy z nastavení
        /// </summary>
        public string GetSchoolType()
        {
            return GetDBSetting("TypSkoly");
        }

        public bool SchoolTypeJeStredna()
        {
            string TypSkoly = GetDBSetting("TypSkoly");
            return SchoolTypeJeStredna(TypSkoly);
        }

        /// <summary>
        /// Only the type codes "2" and "7" count as secondary; every other value, including "",
        /// gives false.
        /// </summary>
        public static bool SchoolTypeJeStredna(string st)
        {
            if (st == "2")
            {
                return true;
            }
            if (st == "7")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Type "11" always counts; type "1" counts only when the school name, lowercased, contains
        /// either of the two markers of a special primary school.
        /// </summary>
        public bool SchoolTypeJeSpecialnaZakladna()
        {
            string TypSkoly = GetDBSetting("TypSkoly");
            if (TypSkoly == "11")
            {
                return true;
            }
            if (TypSkoly == "1")
            {
                string meno_skoly = GetAskValue("Meno školy");
                if (meno_skoly.ToLower().IndexOf("šzš")>=0 
                    || meno_skoly.ToLower().IndexOf("špeciálna základná")>=0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when id_skoly_ok is set and equals id_skoly; the next method reports the case
        /// where it is set but differs.
        /// </summary>
        public bool MajuCymeZa()
        {
            string id_skoly = GetDBSetting("id_skoly");
            string ok = GetDBSetting("id_skoly_ok");
            bool Mame_CymeZa = (ok != "" && ok == id_skoly);
            return Mame_CymeZa;
        }

        public bool MajuCymeZaAleNesediAdresa()
        {
            string id_skoly = GetDBSetting("id_skoly");
            string ok = GetDBSetting("id_skoly_ok");
            return (ok != "" && ok != id_skoly);
        }

        /// <summary>
        /// +načíta sa do nonprintSetu tam, kam treba
        /// filluje StudentKrúžok ale so špeciálnym StudentID parametrom
        /// </summary>
        public bool FillStudentKruzok(int StudentID)
        {
            // The data adapter is limited to the current year and this one student before the
            // fill, so only that student's circle rows are loaded.
            SetYearStudentParameters(m_Form.m_db.DAKruzokStudent, new int[] { m_Form.m_CurrentYear }, new int[] { StudentID });
            return FillSimple("KruzokStudent");
        }

        /// <summary>
        /// filluje KvalifikačnéštúdiaB ale so špeciálnym UcitelID parametrom
        /// </summary>
        public bool FillKvalifB(int UcitelID)
        {
            // An ID of -1 clears the WHERE parameters so the fill loads all rows; any other value
            // limits it to that teacher. FillKvalifC below follows the same rule.
            if (UcitelID == -1)
            {
                m_Form.m_DataManag.SetDAWhereParams(m_Form.m_db.DAKvalifB, null, null, null, null);
            }
            else
            {
                m_Form.m_DataManag.SetDAWhereParams(m_Form.m_db.DAKvalifB, "UcitelID", new int[] { UcitelID }, null, null);
            }
            return FillSimple("KvalifB");
        }

        /// <summary>
        /// filluje KvalifikačnéštúdiaC ale so špeciálnym UcitelID parametrom
        /// </summary>
        public bool FillKvalifC(int UcitelID)
        {
            if (UcitelID == -1)
            {
                m_Form.m_DataManag.SetDAWhereParams(m_Form.m_db.DAKvalifC, null, null, null, null);
            }
            else
            {
                m_Form.m_DataManag.SetDAWhereParams(m_Form.m_db.DAKvalifC, "UcitelID", new int[] { UcitelID }, null, null);
            }
            return FillSimple("KvalifC");
        }

        /// <summary>
        /// StudentID - ID studenta,
        /// YearID - Rok na prospech
        /// polrok = 0 (a||o), =1,=2 pre 1. alebo 2. polrok
        /// ibaTieCoIduNaVysvedcenie - true/false - berú sa do úvahy iba záznamy v tabuľke kruzky, ktoré idú na vysvedčenie - pokiaľ ide o 1/2 vysvedčenie, 
        /// </summary>
        /// <returns>Kruzky Navstevuje Oddelene | Studenta alebo ked sa nic nenachádza v StudentKruzok, tak sa berie kruzok z tabulky Vysvedcenie</returns>
        public string GetKruzkyStudentNavstevuje(int StudentID, int YearID,int polrok,out int pocet, bool ibaTieCoIduNaVysvedcenie)
        {
            pocet = 0;
            // Rows marked with p_platba 1 are left out of the attendance list.
            string sFilter = "StudentID = " + StudentID + " AND YearID = " + YearID + " AND p_platba<>1";
            MainDataSet.KruzokStudentRow[] KruzokStudentRows = (MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select(sFilter);
            // When print and non-print datasets differ, the one that yields more rows for the
            // student is used.
            if (m_Form.GetDataSet() != m_Form.GetNonPrintDataSet())
            {
                MainDataSet.KruzokStudentRow[] KruzokStudentRowsNP = (MainDataSet.KruzokStudentRow[])m_Form.GetNonPrintDataSet().KruzokStudent.Select(sFilter);
                if (KruzokStudentRowsNP != null)
                {
                    if (KruzokStudentRows == null || KruzokStudentRowsNP.Length > KruzokStudentRows.Length)//pokial je v nonPrint zradlo viac zaznamov - tak je vecsia sanca, ze bol vstiepeny prebrany zaznam z parent
                    {
                        KruzokStudentRows = KruzokStudentRowsNP;
                    }
                }
            }
            // With no circle rows the text is taken from the student's certificate row (Kopia 0),
            // print dataset first; polrok 1 reads p_zaujmovkruzok_1 and any other polrok reads
            // p_zaujmovkruzok_2.
            if (KruzokStudentRows == null || KruzokStudentRows.Length==0)
            {
                MainDataSet.VysvedcenieRow vr = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(StudentID, YearID, 0);
                if (vr == null && m_Form.GetDataSet() != m_Form.GetNonPrintDataSet())
                {
                    vr = m_Form.GetNonPrintDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(StudentID, YearID, 0);
                }
                string vr_kruzky = "";
                if (vr != null)
                {
                    if (polrok == 1)
                    {
                        vr_kruzky = vr["p_zaujmovkruzok_1"].ToString();
                    }
                    else
                    {
                        vr_kruzky = vr["p_zaujmovkruzok_2"].ToString();
                    }
                }
                if (vr_kruzky != "")
                {
                    pocet = pocet + 1;//pocitanie kruzkov sa vobec nepouziva
                }
                return vr_kruzky;
            }
            else
            {
                StringBuilder res = new StringBuilder();
                foreach (MainDataSet.KruzokStudentRow r in KruzokStudentRows)
                {
                    // For half-year 1 or 2 a row whose matching p_navstevuje_polrok column is 2 is
                    // skipped; polrok 0 keeps every row.
                    if (polrok == 1 || polrok == 2)
                    {
                        if (r["p_navstevuje_polrok" + polrok].ToString() == (2).ToString())
                        {//p_navstevuje_polrok = nenavstevuje
                            continue;
                        }
                    }
                    // The circle is looked up in the print dataset first, then in the non-print
                    // one; a row whose circle is found in neither adds nothing.
                    MainDataSet.KruzokRow kr = m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(r.KruzokID, r.YearID);
                    if (kr == null && m_Form.GetDataSet() != m_Form.GetNonPrintDataSet())
                    {
                        kr = m_Form.GetNonPrintDataSet().Kruzok.FindByKruzokIDYearID(r.KruzokID, r.YearID);
                    }
                    if (kr != null)
                    {
                        // With ibaTieCoIduNaVysvedcenie set, circles whose p_nekopirovat_na_vysved
                        // is non-zero are left out; null or 0 keeps them.
                        if (ibaTieCoIduNaVysvedcenie == false || kr.Isp_nekopirovat_na_vysvedNull() == true || kr.p_nekopirovat_na_vysved==0)
                        {
                            {
                                // Names are joined with "/", so circles A and B give "A/B" and
                                // pocet 2.
                                if (res.Length > 0)
                                {
                                    res.Append("/");
                                }
                                res.Append(m_Form.m_DataFormat.GetKruzokName(r.KruzokID, r.YearID));
                                pocet = pocet + 1;
                            }
                        }
                    }
                }
                return res.ToString();
            }
        }

        /// <summary>
        /// Returns the name of the first current-year circle with p_platba 0 whose twelve voucher
        /// flags poukaz1 to poukaz12 are all true; a null or false flag rules the row out, and no
        /// such row gives "".
        /// </summary>
        public string GetKruzokStudentUplatnuje(int StudentID)
        {
            MainDataSet.KruzokStudentDataTable kst=m_Form.GetDataSet().KruzokStudent;
            MainDataSet.KruzokStudentRow[] KruzokStudentRows = (MainDataSet.KruzokStudentRow[])kst.Select("StudentID = " + StudentID + " AND YearID = " + m_Form.m_CurrentYear+" and p_platba=0");
            if (KruzokStudentRows == null || KruzokStudentRows.Length==0)
            {
                return "";
            }
            for(int i=0;i<KruzokStudentRows.GetLength(0);i++)
            {
                bool vsetkyA=true;
                for(int j=1;j<=12;j++)
                {
                    if(KruzokStudentRows[i]["poukaz"+j]==System.DBNull.Value || (bool)KruzokStudentRows[i]["poukaz"+j]==false)
                    {
                        vsetkyA=false;
                        break;
                    }
                }
                if (vsetkyA)
                {
                    return m_Form.m_DataFormat.GetKruzokName(KruzokStudentRows[i].KruzokID, KruzokStudentRows[i].YearID);
                }
            }
            return "";
        }

        /// <summary>
        /// Vygeneruje číslo poukazu
        /// </summary>
        public string GenerCisloPoukazu(MainDataSet.StudentRow sr)
        {
            // The number is built from the school's IČO answer, the student's catalogue number and
            // the class number of the current year.
            string skolaID = m_Form.m_DataManag.GetAskValue("IČO Školy");
            string cc=sr["p_cislo_katalogu"].ToString();
            {
                string tt = "";
                System.Data.DataRow tr;
                // The class part stays "" when the student has no class or the class is not found
                // for m_CurrentYear.
                if (sr.IsTriedaIDNull() == false)
                {
                    tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, m_Form.m_CurrentYear);
                    if (tr == null)
                    {
                        tt = "";
                    }
                    else
                    {
                        tt = tr["p_cislo"].ToString().ToUpper().Trim();
                    }
                }
                // Example: if m_CurrentYear - 2000 is 7, IČO is "12345678", the class is "5A" and
                // the catalogue number is "7", the result is "07" + "012345678" + "5A" + "07".
                // PadLeft pads but never shortens, so longer parts are kept whole.
                int rok = m_Form.m_CurrentYear - 2000;
                return (rok.ToString()).PadLeft(2, '0') + (skolaID.Trim().PadLeft(9, '0') + tt + cc.PadLeft(2, '0'));
            }
        }
    }
}

/*
 * Turns named report properties into display strings for exam records: corrective maturita
 * sittings, graduation (absolventská) exams, final (záverečná) exams and commission exams. It also
 * resets and registers the per-report state these lookups rely on. Most getters first make sure
 * their source table is loaded with FillReportTable, then call ParseProperty to split the property
 * into a head and a remainder. A known head is passed to the getter for the related object
 * (student, commission, date, subject, classroom); other names are matched directly, and the last
 * fallback is the raw column. NewReport clears the tables, years, caches and temporary QR files
 * before AddYear and AddTable build up a new report, and FillPlanPredmetLink rebuilds a derived
 * table that links each education plan to its subjects in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MainTools;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Reads a property of the corrective maturita rows that GetMaturitaOpravnaRows returns for
        /// the student, the repeat number (Opakovanie) and poradie. Values with a head go through
        /// the switch, plain names go through the poradie and Predmety checks, and anything
        /// unmatched gives an empty string.
        /// </summary>
        public string GetMaturitaOpravnaPropertyValue(MaturitaFullRow mfr, string prop, string style, int poradie)
        {
            // Loads the MaturitaOpravna report table before any of its rows are read.
            FillReportTable("MaturitaOpravna", false);

            string strProp, strViacProp;
            // When strProp comes back empty, the switch is skipped and only the flat-name checks
            // further down apply.
            ParseProperty(prop, out strProp, out strViacProp);
            MainDataSet.MaturitaOpravnaRow[] poleRow = m_Form.m_DataManag.GetMaturitaOpravnaRows(mfr.StudentID, mfr.Opakovanie, poradie);

            int id;
            if (strProp != "")
            {
                int i;
                int maturitaPredmet;
                switch (strProp)
                {
                    case "predmet1":
                    case "predmet2":
                    case "predmet3":
                        // The digit after "predmet" becomes a zero-based index into poleRow, so
                        // "predmet2" selects poleRow[1].
                        id = int.Parse(strProp.Substring("predmet".Length)) - 1;
                        // A student with fewer corrective subjects than the requested index gets
                        // an empty value; for example, predmet3 with two rows returns "".
                        if (poleRow.Length <= id)
                        {
                            return "";
                        }

                        maturitaPredmet = 0;
                        // Finds which of the seven maturita subject slots
                        // p_maturita_p1..p_maturita_p7 holds this row's PredmetID. If the subject
                        // sits in p_maturita_p4, maturitaPredmet becomes 4. The DBNull test comes
                        // first so that the int cast never runs on an empty slot.
                        for (i = 1; i <= 7; i++)
                        {
                            if (mfr["p_maturita_p" + i] != System.DBNull.Value && (int)mfr["p_maturita_p" + i] == poleRow[id].PredmetID)
                            {
                                maturitaPredmet = i;
                                break;
                            }
                        }
                        if (maturitaPredmet == 0)
                        {
                            return ""; // nema taky predmet v maturite, nepyta sa ho
                        }

                        // Oral and practical grades are read from the corrective row itself. The
                        // full remainder is passed to GetZnamkaStyle so that it can choose the
                        // wording variant.
                        if (strViacProp.StartsWith("p_ustna_"))
                        {
                            string znamka = poleRow[id]["p_ustna"].ToString();
                            znamka = m_Form.m_DataFormat.GetZnamkaStyle(znamka, style, 1, strViacProp);
                            return FixCodePage(znamka); // 17.08.2016: toto je pridane kvoli kodovaniu znamok ako x2021 a pod.
                        }
                        if (strViacProp.StartsWith("p_praktik_"))
                        {
                            string znamka = poleRow[id]["p_praktik"].ToString();
                            znamka = m_Form.m_DataFormat.GetZnamkaStyle(znamka, style, 1, strViacProp);
                            return FixCodePage(znamka); // 17.08.2016: toto je pridane kvoli kodovaniu znamok ako x2021 a pod.
                        }
                        if (strViacProp == "p_cislo_temy")
                        {
                            return poleRow[id][strViacProp].ToString();
                        }
                        // The digits after "hodnotenie" must form a number. "hodnotenie2" picks
                        // index 1 of the semicolon-separated p_hodnotenia, so "A;B;C" yields "B",
                        // and an index past the end yields "".
                        if (strViacProp.StartsWith("hodnotenie"))
                        {
                            if (poleRow[id]["p_hodnotenia"] == System.DBNull.Value)
                            {
                                return "";
                            }
                            int hodn = int.Parse(strViacProp.Substring("hodnotenie".Length)) - 1;
                            string[] hodnotenia = poleRow[id]["p_hodnotenia"].ToString().Split(';');
                            if (hodn < hodnotenia.Length)
                            {
                                return hodnotenia[hodn];
                            }
                            return "";
                        }
                        // Any other remainder is read from the original maturita data. The first
                        // capital 'I' is replaced by the slot number found above; with slot 4,
                        // "xI_y" becomes "x4_y". A remainder without an 'I' gives an empty value.
                        string inTuName = strViacProp;
                        int podtrz = inTuName.IndexOf('I');
                        if (podtrz >= 0)
                        {
                            inTuName = inTuName.Substring(0, podtrz) + maturitaPredmet + inTuName.Substring(podtrz + 1);
                            return GetMaturitaPropertyValue(mfr.MaturitaRow, inTuName, style);
                        }

                        return "";
                    case "datum_konania":
                        // Keeps the latest non-null p_cas across all corrective rows.
                        // DateTime.MinValue marks that no date was found, and in that case the
                        // method returns an empty string instead of formatting it.
                        DateTime datum = DateTime.MinValue;
                        foreach (MainDataSet.MaturitaOpravnaRow maturitaOpravnaRow in poleRow)
                        {
                            if (!maturitaOpravnaRow.Isp_casNull())
                            {
                                if (datum == DateTime.MinValue || datum.CompareTo(maturitaOpravnaRow.p_cas) < 0)
                                {
                                    datum = maturitaOpravnaRow.p_cas;
                                }
                            }
                        }
                        if (datum == DateTime.MinValue)
                        {
                            return "";
                        }
                        return GetDatumPropertyValue(datum, strViacProp);
                    case "MaturitaOpravna":
                        // A nested MaturitaOpravna head reads its remainder against the next
                        // poradie. This lets one template refer to the following sitting.
                        return GetMaturitaOpravnaPropertyValue(mfr, strViacProp, style, poradie + 1);
                }
            }
            if (prop.StartsWith("poradie"))
            {
                int pocetPredm = int.Parse(GetMaturitaUspesnostProperty(m_Form, mfr, "neuspesne_predmety_pocet", m_SelectedMaturitaOpravnaKtora, null));
                if (prop == "poradie")
                {
                    return poradie.ToString();
                }
                if (prop == "poradie_slovom")
                {
                    return GetRokDochadzkyString(poradie, "", null);
                }
                if (prop == "poradie_slovomMAD")
                {
                    return GetRokDochadzkyString(poradie, "mad", null);
                }
                // The German ordinal has a trailing "s" or "r" replaced by "n", so a word ending
                // in "er" is returned ending in "en".
                if (prop == "poradie_slovomNEM")
                {
                    string porad = GetRokDochadzkyString(poradie, "nem", null);
                    if (porad.EndsWith("s") || porad.EndsWith("r"))
                    {
                        porad = porad.Substring(0, porad.Length - 1) + "n";
                    }

                    return porad;
                }
                if (prop == "poradie_slovomANG")
                {
                    return GetRokDochadzkyString(poradie, "ang", null);
                }
                if (prop == "poradie_slovomFRA")
                {
                    return FixCodePage(GetRokDochadzkyString(poradie, "fra", null), "FRA");
                }
                if (prop == "poradie_slovomSPA")
                {
                    return FixCodePage(GetRokDochadzkyString(poradie, "spa", "a"), "SPA");
                }
                if (prop == "poradie_slovomTAL")
                {
                    return GetRokDochadzkyString(poradie, "tal", null);
                }
                if (prop == "poradie_slovomRUS")
                {
                    return FixCodePage(GetRokDochadzkyString(poradie, "rus", "o"), "RUS");
                }
                if (prop == "poradie_slovomUKR")
                {
                    return FixCodePage(GetRokDochadzkyString(poradie, "ukr", null), "UKR");
                }
                if (prop == "poradie_slovomBUL")
                {
                    return FixCodePage(GetRokDochadzkyString(poradie, "bul", null), "BUL");
                }
            }

            // Builds a comma-separated list of subject names, one per corrective row, in row
            // order. Rows whose subject cannot be found, and names that are blank after trimming,
            // are left out.
            if (prop == "Predmety" || prop == "PredmetyALT")
            {
                string ret = "";
                foreach (MainDataSet.MaturitaOpravnaRow maturitaOpravnaRow in poleRow)
                {
                    MainDataSet.PredmetRow predmetRow = m_Form.m_DataManag.FindPredmet(maturitaOpravnaRow.PredmetID);
                    if (predmetRow != null)
                    {
                        string voci = "";
                        if (!prop.EndsWith("ALT"))
                        {
                            voci = predmetRow["p_meno"].ToString();
                        }
                        else
                        {
                            voci = predmetRow["p_menoALT"].ToString();
                        }
                        voci = voci.Trim();
                        string porojazyk = GetAltJazykTlaciva();
                        // An empty alternative name falls back to translating the main name into
                        // the form language. This happens only for the ALT variant and only when
                        // such a language is set.
                        if (voci == "" && (prop.EndsWith("ALT") && !string.IsNullOrEmpty(porojazyk)))
                        {
                            voci = GenerickeTlacivo.GetStaticTextPreklad(predmetRow["p_meno"].ToString(), porojazyk);
                        }

                        if (voci != "")
                        {
                            // The first letter is made upper or lower case according to the
                            // preference. With the preference on, "slovenský jazyk" becomes
                            // "Slovenský jazyk"; with it off, a capitalised name is lower-cased.
                            if (DataFormat.pref_vysvedcenie_predmet_velke_pismeno && char.IsLower(voci, 0))
                            {
                                voci = char.ToUpper(voci[0]) + voci.Substring(1);
                            }
                            else if (!DataFormat.pref_vysvedcenie_predmet_velke_pismeno && char.IsUpper(voci, 0))
                            {
                                voci = char.ToLower(voci[0]) + voci.Substring(1);
                            }
                            if (ret != "")
                            {
                                ret += ", ";
                            }
                            ret += voci;
                        }
                    }
                }
                // Only the ALT list is passed through FixCodePage.
                if (prop.EndsWith("ALT"))
                {
                    return FixCodePage(ret);
                }
                return ret;
            }

            return "";
        }

        /// <summary>
        /// Reads a graduation-exam property from a DataRow. A null row gives an empty string before
        /// any table is loaded.
        /// </summary>
        public string GetAbsolventskaSkuskaPropertyValue(DataRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("AbsolventskaSkuska", false);

            string strProp, strViacProp;
            ParseProperty(prop, out strProp, out strViacProp);
            if (strProp != "")
            {
                switch (strProp)
                {
                    case "Student":
                        // The student is looked up by the StudentID and YearID stored on the exam
                        // row.
                        MainDataSet.StudentRow studRow = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), (int)row["YearID"]);
                        return GetStudentPropertyValue(studRow, strViacProp, style);
                    case "p_praca_datum":
                    case "p_skuska_datum":
                    case "p_vysvedcenie_datum":
                        // The head p_vysvedcenie_datum maps to the column p_datum_vysvedcenie. The
                        // other two date heads are also the column names.
                        if (strProp == "p_vysvedcenie_datum")
                        {
                            strProp = "p_datum_vysvedcenie";
                        }
                        return GetDatumPropertyValue(row[strProp], strViacProp);
                    case "Komisia":
                        return GetKomisiaZaverAbsolPropertyValue(m_Form.m_DataManag.FindKomisiaZaverAbsol(ToInt(row["KomisiaID"])), strViacProp);
                }
            }
            // If the genitive-case preference is off and the property has no language suffix, the
            // genitive grade style is replaced by the nominative "Známka: slovo+rod". The column
            // is found by stripping the name with StripMad, while the full prop is still passed to
            // GetZnamkaStyle.
            if (prop.EndsWith("_prospech") || prop.EndsWith("_prospechMAD"))
            {
                string dovLang = MainTools.Tools.StripLangGetLang(prop);
                if (!DataFormat.pref_zaver_absol_znamka_pad && dovLang == "" && style == "Známka v 2.páde: slovo+rod")
                {
                    style = "Známka: slovo+rod";
                }
                string property = MainTools.Tools.StripMad(prop);
                return m_Form.m_DataFormat.GetZnamkaStyle(row[property], style, 1, prop);
            }
            if (prop.StartsWith("skolsky_rok"))
            {
                // The school year is derived from 1 September of YearID. The property name then
                // chooses the format.
                return GetDatumPropertyValue(new System.DateTime((int)row["YearID"], 9, 1), prop);
            }
            // Returns the study length as a Slovak word prefix for 0 through 12 years, digits for
            // any other number, and an empty string when the column is null.
            if (prop == "p_dlzka_studia_x_rocnom")
            {
                if (row["p_dlzka_studia"] == System.DBNull.Value)
                {
                    return "";
                }
                int p_dlzka_studia = (int)row["p_dlzka_studia"];
                switch (p_dlzka_studia)
                {
                    case 0:
                        return "nula";
                    case 1:
                        return "jedno";
                    case 2:
                        return "dvoj";
                    case 3:
                        return "troj";
                    case 4:
                        return "štvor";
                    case 5:
                        return "päť";
                    case 6:
                        return "šesť";
                    case 7:
                        return "sedem";
                    case 8:
                        return "osem";
                    case 9:
                        return "deväť";
                    case 10:
                        return "desať";
                    case 11:
                        return "jedenásť";
                    case 12:
                        return "dvanásť";
                    default:
                        return p_dlzka_studia.ToString();
                }
            }
            // Any other name is read as a column directly. A name the row does not have makes the
            // DataRow indexer throw.
            return row[prop].ToString();
        }

        /// <summary>
        /// Reads a final-exam property from a DataRow using the same head dispatch as the
        /// graduation exam. It adds exam-part dates, a mark flag for the overall result, a span of
        /// exam days and normalised overall-result text.
        /// </summary>
        public string GetZaverecnaSkuskaPropertyValue(DataRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("ZaverecnaSkuska", false);

            string strProp, strViacProp;
            ParseProperty(prop, out strProp, out strViacProp);
            if (strProp != "")
            {
                switch (strProp)
                {
                    case "Student":
                        MainDataSet.StudentRow studRow = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), (int)row["YearID"]);
                        return GetStudentPropertyValue(studRow, strViacProp, style);
                    case "p_pisomna_zaciatok":
                    case "p_pisomna_koniec":
                    case "p_prakticka_zaciatok":
                    case "p_prakticka_koniec":
                    case "p_ustna_zaciatok":
                    case "p_ustna_koniec":
                    case "p_vysvedcenie_datum":
                        // dodatocne aj datum vysvedcenia - ci je vypisatelny
                        if (strProp == "p_vysvedcenie_datum")
                        {
                            // The certificate date is stored under p_datum_vysvedcenie, not under
                            // the head name.
                            return GetDatumPropertyValue(row["p_datum_vysvedcenie"], strViacProp);
                        }
                        return GetDatumPropertyValue(row[strProp], strViacProp);
                    case "Komisia":
                        return GetKomisiaZaverAbsolPropertyValue(m_Form.m_DataManag.FindKomisiaZaverAbsol(ToInt(row["KomisiaID"])), strViacProp);
                    case "cel_hod":
                        // Gets the overall result as a sort code by recursion, then returns "1"
                        // when that code matches the remainder and "0" otherwise. "OK" matches 1V,
                        // 2D or 3P; "NIC" matches an empty result; any remainder not listed gives
                        // "0".
                        string cel = GetZaverecnaSkuskaPropertyValue(row, "p_celkove_hodnotenie_sort", null);
                        bool ret = false;
                        switch (strViacProp)
                        {
                            case "1V":
                            case "2D":
                            case "3P":
                            case "4N":
                                ret = cel == strViacProp;
                                break;
                            case "OK":
                                ret = cel == "1V" || cel == "2D" || cel == "3P";
                                break;
                            case "NIC":
                                ret = cel == ""; // => null, null sa znamena ze sa nema nic premarkovat
                                break;
                        }
                        if (!ret)
                        {
                            return "0";
                        }
                        return "1";
                }
            }
            // Takes the earliest and latest of the six part timestamps that are not null. When
            // none is set, the start stays at MaxValue and the end at MinValue, so the check below
            // returns "".
            if (prop == "dni_skusky")
            {
                DateTime d_stt = DateTime.MaxValue;
                DateTime d_end = DateTime.MinValue;

                foreach (string prefix in new string[] { "p_pisomna_zaciatok", "p_pisomna_koniec", "p_prakticka_zaciatok", "p_prakticka_koniec", "p_ustna_zaciatok", "p_ustna_koniec" })
                {
                    if (row[prefix] != System.DBNull.Value)
                    {
                        DateTime p = (DateTime)row[prefix];
                        if (p < d_stt)
                        {
                            d_stt = p;
                        }
                        if (p > d_end)
                        {
                            d_end = p;
                        }
                    }
                }
                if (d_stt > d_end)
                {
                    return "";
                }
                // The times are removed so that two sessions on the same day produce a single
                // date.
                d_stt = d_stt.Date;
                d_end = d_end.Date;

                if (d_stt == d_end)
                {
                    return GetDatumPropertyValue(d_stt, "datum");
                }
                // A span that crosses a year boundary prints two full dates. Within one year the
                // start omits its year: day 3 to day 5 of month 6 prints "3.6. - 5.6." followed by
                // the year.
                if (d_stt.Year != d_end.Year)
                {
                    return GetDatumPropertyValue(d_stt, "datum") + " - " + GetDatumPropertyValue(d_end, "datum");
                }
                return d_stt.Day + "." + d_stt.Month + ". - " + d_end.Day + "." + d_end.Month + "." + d_end.Year;
            }
            
            if (prop.EndsWith("_prospech") || prop.EndsWith("_prospechMAD"))
            {
                string dovLang = MainTools.Tools.StripLangGetLang(prop);
                if (!DataFormat.pref_zaver_absol_znamka_pad && dovLang == "" && style == "Známka v 2.páde: slovo+rod")
                {
                    style = "Známka: slovo+rod";
                }
                string property = MainTools.Tools.StripMad(prop);
                return m_Form.m_DataFormat.GetZnamkaStyle(row[property], style, 1, prop);
            }
            if (prop.StartsWith("skolsky_rok"))
            {
                return GetDatumPropertyValue(new System.DateTime((int)row["YearID"], 9, 1), prop);
            }
            // The stored overall result is trimmed of spaces and of the characters - . _ , at both
            // ends, and lower-cased, before any variant is built from it.
            if (prop.StartsWith("p_celkove_hodnotenie"))
            {
                // vytlacenost, verzia, jazyk a pohlavie
                string zakl = row["p_celkove_hodnotenie"].ToString();
                zakl = zakl.Trim(new char[] { ' ', '-', '.', '_', ',' });
                zakl = zakl.ToLower();

                if (prop == "p_celkove_hodnotenie")
                {
                    string result = zakl;
                    // Preferences are loaded before they are read. A pref_prospel_s_pomlckami
                    // value of 2 wraps any non-empty result in dashes, other positive values wrap
                    // only "prospel" or "prospela", and zero or less leaves the text bare.
                    DataFormat.InitPreferencie(m_Form);
                    if (DataFormat.pref_prospel_s_pomlckami == 2)
                    {
                        if (result != "")
                        {
                            result = "-- " + result + " --";
                        }
                    }
                    else if (DataFormat.pref_prospel_s_pomlckami > 0)
                    {
                        if (result == "prospel" || result == "prospela")
                        {
                            result = "-- " + result + " --";
                        }
                    }
                    return result;
                }
                // Feminine forms are reduced to the masculine stem, so "prospela veľmi dobre"
                // becomes "prospel veľmi dobre". Other p_celkove_hodnotenie_ names besides _muz
                // and _sort continue down to the raw column read.
                if (prop.StartsWith("p_celkove_hodnotenie_"))
                {
                    if (zakl.StartsWith("prospela"))
                    {
                        zakl = "prospel" + zakl.Substring("prospela".Length);
                    }
                    if (zakl.StartsWith("neprospela"))
                    {
                        zakl = "neprospel" + zakl.Substring("neprospela".Length);
                    }

                    if (prop == "p_celkove_hodnotenie_muz")
                    {
                        if (zakl == "")
                        {
                            return "?";
                        }
                        return zakl;
                    }
                    // Maps the four masculine results to the codes that cel_hod compares. Text
                    // that is not recognised is returned unchanged, so cel_hod then gives "0".
                    if (prop == "p_celkove_hodnotenie_sort")
                    {
                        switch (zakl)
                        {
                            case "prospel s vyznamenaním":
                                return "1V";
                            case "prospel veľmi dobre":
                                return "2D";
                            case "prospel":
                                return "3P";
                            case "neprospel":
                                return "4N";
                        }
                        return zakl;
                    }
                }
            }
            // Topic and assessment texts have an optional ALT suffix. Without it they name the
            // column; with it, the suffix is removed to get the column and the full name is still
            // passed to GetAltProperty together with the form language.
            if (prop.StartsWith("p_pisomna_tema") || prop.StartsWith("p_pisomna_zhodnotenie") ||
                prop.StartsWith("p_prakticka_tema") || prop.StartsWith("p_prakticka_zhodnotenie") ||
                prop.StartsWith("p_ustna_tema") || prop.StartsWith("p_ustna_zhodnotenie"))
            {
                string proper = prop;
                if (prop.EndsWith("ALT"))
                {
                    proper = prop.Substring(0, prop.Length - "ALT".Length);
                }

                return MainTools.Tools.GetAltProperty(proper, row[proper].ToString(), prop, GetAltJazykTlaciva());
            }

            return row[prop].ToString();
        }

        /// <summary>
        /// Reads a commission-exam property from a typed row; a null row gives an empty string.
        /// Unlike the other exam getters it loads no table of its own up front, and only the
        /// Student head loads the Student and Trieda tables.
        /// </summary>
        public string GetKomisionalnaSkuskaPropertyValue(MainDataSet.KomisionalnaSkuskaRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            string strProp, strViacProp;
            ParseProperty(prop, out strProp, out strViacProp);
            if (strProp != "")
            {
                switch (strProp)
                {
                    case "Student":
                        m_Form.m_DataProp.FillReportTable("Student", false);
                        m_Form.m_DataProp.FillReportTable("Trieda", false);
                        int predmetID = MainTools.Tools.ToInt(row["PredmetID"]);
                        // The student is looked up together with the subject of the exam, so the
                        // match takes the subject into account.
                        MainDataSet.StudentRow studRow = m_Form.m_DataManag.FindStudentFromIDsMaPredmet(ToInt(row["StudentID"]), (int)row["YearID"], false, predmetID);
                        return GetStudentPropertyValue(studRow, strViacProp, style);
                    case "p_datum":
                        return GetDatumPropertyValue(row[strProp], strViacProp);
                    case "Komisia":
                        return GetKomisiaZaverAbsolPropertyValue(m_Form.m_DataManag.FindKomisiaZaverAbsol(ToInt(row["KomisiaID"])), strViacProp);
                    case "Predmet":
                        return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), strViacProp);
                    case "Ucebna":
                        // An exam without a classroom yields "" instead of a failed lookup.
                        if (row["UcebnaID"] == System.DBNull.Value)
                        {
                            return "";
                        }
                        return GetUcebnaPropertyValue(m_Form.m_DataManag.FindUcebna((int)row["UcebnaID"]), strViacProp);
                }
            }
            // The three exam parts each hold a grade, which is formatted in the requested style.
            if (prop == "p_ustna" || prop == "p_pisomna" || prop == "p_prakticka")
            {
                return m_Form.m_DataFormat.GetZnamkaStyle(row[prop], style, 1, prop);
            }
            if (prop.StartsWith("skolsky_rok"))
            {
                return GetDatumPropertyValue(new System.DateTime((int)row["YearID"], 9, 1), prop);
            }
            // An empty polrok value gives "". Otherwise polrok_bodka gives "1." or "2.",
            // polrok_1pad gives the Slovak words for 1 and 2, and every other case falls back to
            // the plain number.
            if (prop.StartsWith("polrok"))
            {
                if (row["polrok"].ToString() == "")
                {
                    return "";
                }
                int polrok = (int)row["polrok"];
                if (prop == "polrok_bodka")
                {
                    return polrok.ToString() + ".";
                }
                if (prop == "polrok_1pad")
                {
                    if (polrok == 1)
                    {
                        return "prvý";
                    }
                    if (polrok == 2)
                    {
                        return "druhý";
                    }
                }
                return polrok.ToString();
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Resets all per-report state so that the next report starts from scratch. The year list
        /// is left holding only the current year, and the selections, the student-year cache, the
        /// global certificate cache and the language are cleared.
        /// </summary>
        public void NewReport()
        {
            m_Filter = null;
            m_BasePropertyName = "";

            m_TablesHashtable.Clear();
            m_TablesArrayList.Clear();
            m_Years.Clear();
            m_Years.Add(m_Form.m_CurrentYear);
            m_tableIndices = new Hashtable();
            m_SelectedObdobie = null;
            m_SelectedOdbor = 0;
            m_SelectedMaturitaOpravnaKtora = 0;
            m_SelectedMaturitaOpravnaIbaOpravna = false;
            m_predmetID2Index = null;
            m_Form.m_DataManag.propCacheRokyStudentaKey = null;
            m_Form.m_DataManag.propCacheRokyStudentaRow = null;

            VysvedceniePredtlaceneZiak.globalCache = null;

            m_MainLang = null;
            m_lastReport = null;
            m_lastGenerickeTlacivo = null;
            m_propsInReport = null;
            // Deletes the QR code files made for the previous report. An exception is logged, and
            // the one try around the whole loop stops it at the first file that fails.
            if (m_qrkodsubory != null && m_qrkodsubory.Count > 0)
            {
                try
                {
                    foreach (string qrkodsubor in m_qrkodsubory.Values)
                    {
                        if (System.IO.File.Exists(qrkodsubor))
                        {
                            System.IO.File.Delete(qrkodsubor);
                        }
                    }
                }
                catch (Exception e)
                {
                    MainTools.Tools.EvidujRunLog("Problem vymazat QR: " + e.ToString());
                }
            }
            // The dictionary is dropped whether or not every file was deleted.
            m_qrkodsubory = null;
            m_zakazOpravovaniaStyluZnamok = false;
            m_bMergeCymezaData = true;
        }

        /// <summary>
        /// Adds or removes a year in the report's year list. Adding a year already present, or
        /// removing one that is absent, changes nothing, so the list has no duplicates.
        /// </summary>
        public void AddYear(int i, bool bAdd)
        {
            if (bAdd)
            {
                if (!m_Years.Contains(i))
                {
                    m_Years.Add(i);
                }
            }
            else if (m_Years.Contains(i))
            {
                m_Years.Remove(i);
            }
        }

        public bool IsYearChecked(int i)
        {
            return m_Years.Contains(i);
        }

        /// <summary>
        /// Registers a table opened for the report. Its id is its position in m_TablesArrayList,
        /// its position starts at zero, and max is the table's row count; Vseobecne counts as a
        /// single row.
        /// </summary>
        public OpenTable AddTable(string strTable, bool bMainTable, bool allYears)
        {
            OpenTable ot = new OpenTable();
            ot.id = m_TablesArrayList.Count;
            ot.strTableName = strTable;
            ot.SetZeroPos();
            ot.m_bAllYears = allYears;
            ot.m_bMainTable = bMainTable;
            if (strTable == "Vseobecne")
            {
                ot.max = 1;
            }
            else
            {
                ot.max = m_Form.m_DataManag.GetRowCount(strTable);
            }
            // A second registration under the same name only writes a console message. The new
            // OpenTable is still returned, but it is not stored, so its id does not match any
            // entry in the list.
            if (m_TablesHashtable.ContainsKey(strTable))
            {
                System.Console.WriteLine("Multiple fill: " + strTable);
            }
            else
            {
                m_TablesHashtable.Add(strTable, ot);
                m_TablesArrayList.Add(ot);
            }

            return ot;
        }

        /// <summary>
        /// Rebuilds the PlanPredmetLink table with one row for each subject of each education plan.
        /// An existing table is cleared and reused; otherwise a four-column table is created and
        /// added to the data set only after it has been filled.
        /// </summary>
        public bool FillPlanPredmetLink(bool bMainTable)
        {
            string tableName = "PlanPredmetLink";
            DataTable dt = null;
            if (m_Form.GetDataSet().Tables.Contains(tableName))
            {
                dt = m_Form.GetDataSet().Tables[tableName];
                dt.Rows.Clear();
            }
            else
            {
                dt = new DataTable(tableName);
                dt.Columns.Add("PlanVzdelavaciID", typeof(int));
                dt.Columns.Add("PlanPredmetID", typeof(int));
                dt.Columns.Add("poradie", typeof(int));
                dt.Columns.Add("VzdelavaciaOblastID", typeof(string));
            }
            // Both plan tables are loaded before PlanVzdelavaci is enumerated and each plan's
            // subjects are read.
            FillReportTable("PlanVzdelavaci", false); // ked je aj hlavna tabulka PlanVzdelavaci, tak uz je vyplnena, pretoze jej sa to tyka
            FillReportTable("PlanPredmet", false); // taktiez plnim PlanPredmet

            foreach (MainDataSet.PlanVzdelavaciRow rowPV in m_Form.GetDataSet().PlanVzdelavaci)
            {
                // Deleted rows are skipped, because reading fields of a deleted DataRow throws.
                if (rowPV.RowState == DataRowState.Deleted)
                    continue;

                PlanVzdelavaci pv = new PlanVzdelavaci(m_Form, rowPV);
                ArrayList planpredmety = pv.PlanPredmety;
                if (planpredmety != null && planpredmety.Count > 0)
                {
                    // poradie restarts at 1 for each plan and follows the order of PlanPredmety.
                    int poradie = 0;
                    foreach (PlanPredmet planPredmet in planpredmety)
                    {
                        poradie++;
                        DataRow newRow = dt.NewRow();
                        newRow["PlanVzdelavaciID"] = pv.PlanVzdelavaciID;
                        newRow["PlanPredmetID"] = planPredmet.PlanPredmetID;
                        newRow["poradie"] = poradie;
                        // A subject without an education area leaves VzdelavaciaOblastID null.
                        if (planPredmet.VzdelavaciaOblast != null)
                        {
                            newRow["VzdelavaciaOblastID"] = planPredmet.VzdelavaciaOblast.ID;
                        }
                        dt.Rows.Add(newRow);
                    }
                }
            }

            if (!m_Form.GetDataSet().Tables.Contains(tableName))
            {
                m_Form.GetDataSet().Tables.Add(dt);
            }

            return true;
        }
    }
}

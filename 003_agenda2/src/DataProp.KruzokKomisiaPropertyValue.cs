/*
 * Turns report property names into display strings for several kinds of data rows. Each row
 * resolver returns "" for a null row and splits the property with ParseProperty into a table part
 * and a column part. It then either passes the column part to the resolver of a related row found
 * through m_Form.m_DataManag, computes a derived value such as a count or a joined list, or falls
 * back to the row's column of the same name. Most resolvers call FillReportTable with the tables
 * they read first. The remaining helpers decide whether names are printed on certain reports, test
 * a place name's leading letters, and rewrite backslash line breaks for the report engine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Linq;
using MainTools;
using agenda2.Statistiky.Kvalif2005;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Resolves a property of a Kruzok row. Tries, in order: the Veduci/Veduci2 links, the
        /// fixed derived names, and finally the raw column. A name matching none of these is read
        /// directly with row[prop].
        /// </summary>
        string GetKruzokPropertyValue(System.Data.DataRow row, string prop, string style)
        {
            if (row == null) return "";

            // The cast requires the caller to pass a MainDataSet.KruzokRow; any other DataRow type
            // throws InvalidCastException here rather than returning "".
            MainDataSet.KruzokRow kruzokRow = (MainDataSet.KruzokRow)row;

            FillReportTable("Kruzok");

            // ##veduci podla typu
            string tabName, colName;
            // A property such as "Veduci->colName" is forwarded to the teacher resolver. The table
            // part picks which of the two leader columns, p_veduci or p_veduci2, supplies the
            // teacher ID.
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "Veduci":
                    return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(ToInt(row["p_veduci"])), colName, style);
                case "Veduci2":
                    return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(ToInt(row["p_veduci2"])), colName, style);
            }

            // "pocet_skupin" is recognised but always yields an empty string, so it never reaches
            // the raw column fallback.
            if (prop == "pocet_skupin")
            {
                return "";
            }

            // ##"pocet_deti"
            if (prop == "pocet_deti" || prop == "pocet_chlapcov" || prop == "pocet_dievcat" || prop == "pocet_poukazov")
            {
                // The four counting properties share one pass over the enrolments of this Kruzok
                // in its own year. Only rows with p_platba=0 are selected.
                int YearID = (int)row["YearID"];
                FillReportTable("KruzokStudent");

                DataRow[] drs = m_Form.GetDataSet().KruzokStudent.Select("YearID = " + YearID + " AND KruzokID=" + (int)row["KruzokID"] + " AND p_platba=0");
                // With no matching enrolment rows, all four counting properties return "0" here,
                // including "pocet_poukazov", which skips the version check further down.
                if (drs == null || drs.Length == 0) return "0";
                FillReportTable("Student");
                FillReportTable("StudentExtra");
                FillReportTable("StudentGlobal");
                int cnt_chlapcov = 0;
                int cnt_dievcat = 0;
                int cnt = 0;
                int cnt_poukazov = 0;
                bool bPoukaz = (prop == "pocet_poukazov");
                foreach (DataRow dr in drs)
                {
                    MainDataSet.KruzokStudentRow ksrow = (MainDataSet.KruzokStudentRow)dr;
                    // Each enrolment is mapped to its student row for the same year. Enrolments
                    // whose student cannot be found are skipped and not counted at all.
                    MainDataSet.StudentRow studentRow = m_Form.m_DataManag.FindStudentFromIDs(ksrow.StudentID, YearID);
                    if (studentRow == null) continue;
                    // Students that FiltrujOdidenehoZiakaStudentIDYearIDKopia flags for the
                    // ZOZNAM_ZIAKOV parameter are excluded from every count, not only from the
                    // total.
                    if (m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV)) continue;
                    cnt++;
                    // p_pohlavie 1 and 2 feed the two separate counters. A null or any other value
                    // still counts toward cnt, so the two counters may sum to less than cnt.
                    if (!studentRow.Isp_pohlavieNull())
                    {
                        if (studentRow.p_pohlavie == 1) cnt_chlapcov++;
                        else if (studentRow.p_pohlavie == 2) cnt_dievcat++;
                    }

                    // The voucher count only runs when "pocet_poukazov" was requested and the
                    // student has bUplatnujePoukaz set to true; a null flag is treated as false.
                    if (bPoukaz && !studentRow.IsbUplatnujePoukazNull() && studentRow.bUplatnujePoukaz)
                    {
                        int count = 0;
                        // Counts how many of the twelve columns poukaz1 to poukaz12 are true on
                        // the enrolment row, with DBNull counted as false. For example, nine true
                        // flags give count 9 and the student is not counted, while ten or more
                        // are.
                        for (int i = 1; i <= 12; i++)
                        {
                            if (ksrow["poukaz" + i] != System.DBNull.Value && (bool)ksrow["poukaz" + i])
                            {
                                count++;
                            }
                        }
                        if (count >= 10)
                        {
                            cnt_poukazov++;  
                        }                       
                    }
                }

                if (prop == "pocet_deti") return cnt.ToString();
                if (prop == "pocet_chlapcov") return cnt_chlapcov.ToString();
                if (prop == "pocet_dievcat") return cnt_dievcat.ToString();
                if (prop == "pocet_poukazov")
                {
                    // When MainForm.m_reg2008cached is false, the voucher count is replaced by the
                    // fixed text DataLoadingRowTools.AzVoVerzii2008 even though it was computed.
                    if (!MainForm.m_reg2008cached)
                        return DataLoadingRowTools.AzVoVerzii2008;
                    else
                        return cnt_poukazov.ToString();
                }

                
            }
            if (prop == "skd_stav_ano_nie" || prop == "skd_stav_0_1")
            {
                // p_je_skd is compared as text, so only a value whose ToString is "1" counts as
                // set. Null, 0 or any other value produce the negative form ("nie" or "0").
                bool je_skd = row["p_je_skd"].ToString() == "1";
                if (prop.EndsWith("ano_nie"))
                {
                    if (!je_skd)
                        return "nie";
                    else
                        return "áno";
                }
                if (prop.EndsWith("0_1"))
                {
                    if (!je_skd)
                        return "0";
                    else
                        return "1";

                }
                return "";
            }
            if (prop == "poplatok_mesacny")
            {
                // The fee comes from KruzokPlatbaPoplatky after Init with the form and this row.
                // The value from GetPoplatok(9) is converted by DataFormat.PrevodNaEura and then
                // rounded to two decimals. A zero or negative result prints as "".
                KruzokPlatbaPoplatky kpp = new KruzokPlatbaPoplatky();
                kpp.Init(m_Form, kruzokRow);
                double euro = DataFormat.PrevodNaEura(kpp.GetPoplatok(9));
                if (euro > 0)
                {
                    return MainTools.Tools.DoubleToStr(DataFormat.ZaokruhliEuro(euro, 2));
                }
                else return "";
            }
            if (prop == "p_order_sort")
            {
                // Builds a sort key of trimmed name, lowercased trimmed abbreviation and ID joined
                // by "|". For example, name " Chess " with abbreviation "SCH" and ID 12 gives
                // "Chess|sch|12". The ID keeps keys distinct when name and abbreviation repeat.
                string order = row["p_name"].ToString().Trim();
                order += "|" + row["p_skratka"].ToString().Trim().ToLower();
                order += "|" + row["KruzokID"].ToString();
                return order;
            }
            return row[prop].ToString();
        }
        /// <summary>
        /// Resolves a property of an enrolment row: Student-&gt; and Kruzok-&gt; go to the linked
        /// student or Kruzok in the same year, two names report voucher eligibility, and anything
        /// else reads the raw column.
        /// </summary>
        string GetKruzokStudentPropertyValue(System.Data.DataRow row, string prop, string style)
        {
            if (row == null) return "";

            int YearID = ToInt(row["YearID"]);
            FillReportTable("KruzokStudent");

            // ##student
            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "Student":
                    int nStudentID = ToInt(row["StudentID"]);
                    FillReportTable("Student");
                    MainDataSet.StudentRow studentRow;
                    // When m_PrintTriedaOnly is set (not -1), the student lookup prefers the
                    // student's record in that class. Otherwise the lookup ignoring copies is
                    // used, so the same StudentID can resolve to different rows depending on that
                    // field.
                    if (m_PrintTriedaOnly != -1)
                        studentRow = m_Form.m_DataManag.FindStudentFromIDsUprednostniTriedu(nStudentID, YearID, m_PrintTriedaOnly);
                    else
                        studentRow = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(nStudentID, YearID);
                    return GetStudentPropertyValue(studentRow, colName, style);
                case "Kruzok":
                    return GetKruzokPropertyValue(m_Form.m_DataManag.FindKruzok(ToInt(row["KruzokID"]),YearID), colName, style);
            }

            if (prop == "uplatnuje_cislom" || prop == "uplatnuje_slovom")
            {
                // pre vyplnenie "uplatnuje zlavu"
                FillReportTable("Student");
                // Eligibility follows the same rule as the Kruzok voucher count: the student must
                // have bUplatnujePoukaz true, and at least ten of poukaz1 to poukaz12 on this
                // enrolment row must be true. A missing student gives false.
                MainDataSet.StudentRow studrow = m_Form.m_DataManag.FindStudentFromIDs((int)row["StudentID"], YearID);
                bool bUplatnuje = false;
                if (studrow != null && !studrow.IsbUplatnujePoukazNull() && studrow.bUplatnujePoukaz)
                {
                    int count = 0;
                    for (int i = 1; i <= 12; i++)
                    {
                        if (row["poukaz" + i] != System.DBNull.Value && (bool)row["poukaz" + i])
                        {
                            count++;
                        }
                    }
                    bUplatnuje = (count >= 10);
                }
                if (prop == "uplatnuje_cislom")
                {
                    if (!bUplatnuje) return "0";
                    else return "1";
                }
                if (prop == "uplatnuje_slovom")
                {
                    if (!bUplatnuje)
                        return "nie";
                    else
                        return "áno";
                }
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// ParseProperty is called but its result is unused; every property is read straight from
        /// the row's column.
        /// </summary>
        string GetVseobPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            FillReportTable("Vseob");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            // ##neexistujuce
            return row[prop].ToString();
        }

        /// <summary>
        /// Only the UcitelID-&gt; prefix is resolved through the teacher lookup, with a null style;
        /// every other property reads the raw column.
        /// </summary>
        string GetOddeleniePropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            FillReportTable("Oddelenie");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "UcitelID":
                    return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID"])), colName, null);
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Okres, Kraj and TriedaOdbor resolvers chain upward: a KrajID-&gt; prefix goes to the
        /// Kraj resolver, which in turn handles StatID-&gt;, and Odbor-&gt; goes to the Odbor
        /// resolver.
        /// </summary>
        string GetOkresPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            FillReportTable("Okres");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "KrajID":
                    return GetKrajPropertyValue(m_Form.m_DataManag.FindKraj(ToInt(row["KrajID"])), colName);
            }
            return row[prop].ToString();
        }
        string GetKrajPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            FillReportTable("Kraj");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "StatID":
                    return GetStatPropertyValue(m_Form.m_DataManag.FindStat(ToInt(row["StatID"])), colName);
            }
            return row[prop].ToString();
        }

        string GetTriedaOdborPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            FillReportTable("Odbor");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "Odbor":
                    return GetOdborPropertyValue(m_Form.m_DataManag.FindOdbor(ToInt(row["OdborID"])), colName);
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Resolves a Komisia property. Predmet-&gt; goes to the subject resolver, and two derived
        /// names build a concatenated order key or the examiner list.
        /// </summary>
        string GetKomisiaPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            // As in the Kruzok resolver, a row of another type throws InvalidCastException at this
            // cast.
            MainDataSet.KomisiaRow komisiaRow = (MainDataSet.KomisiaRow)row;
            FillReportTable("Komisia");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "Predmet":
                    return GetPredmetPropertyValue(
                        m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), colName);
            }
            if (prop == "order_full")
            {
                // Name and description are concatenated with no separator, so the result is only
                // suitable as an ordering key.
                return row["Nazov"].ToString() + row["Popis"].ToString();
            }
            if (prop == "vsetci_skusajuci")
            {
                List<string> l = new List<string>();
                // Collects the full names from p_skusajuci1 to p_skusajuci15. Empty names are
                // dropped and duplicates kept once in first-seen order, then everything is joined
                // with ", ". For example, names A, B, A give "A, B".
                for (int i = 1; i <= 15; i++)
                {
                    string s = GetMaturitaSkusajuciUcitelFullMeno(row, "p_skusajuci" + i);
                    if (s != "")
                        if (!l.Contains(s)) l.Add(s);
                }
                StringBuilder sb = new StringBuilder();
                foreach (string s in l)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(s);
                }
                return sb.ToString();
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Resolves a KomisiaZaverAbsol property. Chair, vice-chair and numbered member prefixes
        /// lead to the teacher resolver. A null teacher column in any of them yields "" before the
        /// lookup.
        /// </summary>
        public string GetKomisiaZaverAbsolPropertyValue(MainDataSet.KomisiaZaverAbsolRow row, string prop)
        {
            if (row == null) return "";

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "ClenPredseda":
                    if (row["p_predseda_ucitel"] == System.DBNull.Value) return "";
                    int nUcitelIDClenPredseda = (int)row["p_predseda_ucitel"];
                    return GetUcitelPropertyValue(
                        m_Form.m_DataManag.FindUcitel(nUcitelIDClenPredseda), colName, null);
                case "ClenPodpredseda":
                    if (row["p_podpredseda_ucitel"] == System.DBNull.Value) return "";
                    int nUcitelIDClenPodpredseda = (int)row["p_podpredseda_ucitel"];
                    return GetUcitelPropertyValue(
                        m_Form.m_DataManag.FindUcitel(nUcitelIDClenPodpredseda), colName, null);
            }
            // The number after "ClenUcitel" selects the column. For example, "ClenUcitel3" reads
            // p_clen3_ucitel, and a DBNull there returns "".
            if (tabName.StartsWith("ClenUcitel"))
            {
                int nClen = Tools.StrToInt(tabName.Substring("ClenUcitel".Length));
                if (row["p_clen" + nClen + "_ucitel"] == System.DBNull.Value) return "";
                int nUcitelIDClen = (int)row["p_clen" + nClen + "_ucitel"];
                return GetUcitelPropertyValue(
                    m_Form.m_DataManag.FindUcitel(nUcitelIDClen), colName, null);
            }
            if (prop == "vsetci_clenovia")
            {
                List<string> l = new List<string>();
                // Joins the distinct, non-empty full names from p_clen1 to p_clen6 in first-seen
                // order with ", ", in the same way as the Komisia examiner list.
                for (int i = 1; i <= 6; i++)
                {
                    string s = GetMaturitaSkusajuciUcitelFullMeno(row, "p_clen" + i);
                    if (s != "")
                        if (!l.Contains(s)) l.Add(s);
                }
                StringBuilder sb = new StringBuilder();
                foreach (string s in l)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(s);
                }
                return sb.ToString();
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Resolves a MaturitnaSkupina property. Several derived names scan every MaturitnyRozvrh
        /// row belonging to this group. Each scan skips rows whose ucast_pfic and ucast_pfec are
        /// both "0", so only rows taking part in at least one of those count.
        /// </summary>
        string GetMaturitnaSkupinaPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            FillReportTable("MaturitnaSkupina");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            // The group ID is read with a direct cast before any branch, so a DBNull
            // MaturitnaSkupinaID throws InvalidCastException even for properties that never use
            // it.
            int nMaturitnaSkupinaID = (int)row["MaturitnaSkupinaID"];
            switch (tabName)
            {
                case "Predmet":
                    return GetPredmetPropertyValue(
                        m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), colName);
                case "Ucebna":
                    return GetUcebnaPropertyValue(m_Form.m_DataManag.FindUcebna(ToInt(row["UcebnaID"])), colName);
                case "Termin":
                    return GetDatumPropertyValue(row["p_termin"], colName);
            }

            // A table part such as "p_hodnotitel2" reads the teacher ID from the column with
            // "_ucitel" appended, here p_hodnotitel2_ucitel.
            if (tabName.StartsWith("p_hodnotitel"))
            {
                return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(ToInt(row[tabName + "_ucitel"])), colName, "");
            }
            if (tabName.StartsWith("skola_"))
            {
                // "skola_N" picks the school with the N-th highest number of participating
                // students in this group. A missing, non-numeric or non-positive N skips the whole
                // branch, because only pocinskola > 0 enters it.
                int pocinskola = Tools.StrToInt(tabName.Substring("skola_".Length), 0);
                if (pocinskola > 0)
                {
                    FillReportTable("MaturitnyRozvrh");
                    Dictionary<string, int> skolaCount = new Dictionary<string, int>();

                    foreach (DataRow drm in m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Rows)
                    {
                        if (drm["MaturitnaSkupinaID"] != System.DBNull.Value &&
                            nMaturitnaSkupinaID == (int)drm["MaturitnaSkupinaID"])
                        {
                            if (drm["ucast_pfic"].ToString() == "0" && drm["ucast_pfec"].ToString() == "0") continue;
                            // The school code of each participating student comes from the
                            // Maturita resolver's "p_kod_skoly_vzdy" property. It is trimmed, and
                            // students with an empty code are not counted.
                            string sk = GetMaturitaPropertyValue(
                                m_Form.m_DataManag.FindMaturitaStudentID((int)drm["StudentID"]),
                                "p_kod_skoly_vzdy", null).Trim();
                            if (sk == "") continue;

                            if (!skolaCount.ContainsKey(sk))
                                skolaCount[sk] = 1;
                            else
                                skolaCount[sk] += 1;
                        }
                    }
                    // N larger than the number of distinct school codes gives "". This also guards
                    // the keys[pocinskola - 1] index below.
                    if (pocinskola > skolaCount.Count) return "";

                    // zoradit podla poctu
                    List<string> keys = new List<string>(skolaCount.Keys);
                    // Exchange sort into descending order of count. For example, counts A=3, B=5,
                    // C=1 sort to B, A, C, so "skola_2" selects A. The relative order of equal
                    // counts is not defined by any rule here.
                    for (int i = 0; i < keys.Count - 1; i++)
                        for (int j = i + 1; j < keys.Count; j++)
                        {
                            if (skolaCount[keys[i]] < skolaCount[keys[j]])
                            {
                                string pom = keys[i];
                                keys[i] = keys[j];
                                keys[j] = pom;
                            }
                        }


                    string SkolaKod = keys[pocinskola - 1];
                    if (!String.IsNullOrEmpty(SkolaKod))
                    {
                        FillReportTable("Skoly");
                        // Searches the Skoly table for the first row whose non-null p_kod_skoly
                        // equals the chosen code, and resolves colName on it.
                        foreach (MainDataSet.SkolyRow sr in m_Form.GetDataSet().Skoly)
                        {
                            if (sr.Isp_kod_skolyNull()) continue;
                            if (sr.p_kod_skoly == SkolaKod)
                                return GetSkolyPropertyValue(sr, colName);
                        }
                    }
                    // prazdny dummy riadok so strukturou
                    return GetSkolyPropertyValue(null, colName);
                }
            }

            // ak je viac ako 7 hodnotitelov :)
            if (prop == "hodnotitelia")
            {
                List<string> l = new List<string>();
                // Joins the distinct non-empty full names from p_hodnotitel1 to p_hodnotitel7 with
                // ", ". The null check also covers a null name.
                for (int i = 1; i <= 7; i++)
                {
                    string s = GetMaturitaSkusajuciUcitelFullMeno(row, "p_hodnotitel" + i);
                    if (s != null && s != "")
                        if (!l.Contains(s)) l.Add(s);
                }                
                StringBuilder sb = new StringBuilder();
                foreach (string s in l)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(s);
                }
                return sb.ToString();
            }

            if (prop == "p_uroven_rovnaka")
            {
                // Returns the shared p_uroven of all participating rows, compared as text. The
                // first differing value returns "" immediately. No participating rows also give
                // "".
                string sUroven = null;
                FillReportTable("MaturitnyRozvrh");
                foreach (DataRow drm in m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Rows)
                {
                    if (drm["MaturitnaSkupinaID"] != System.DBNull.Value &&
                        nMaturitnaSkupinaID == (int)drm["MaturitnaSkupinaID"])
                    {
                        if (drm["ucast_pfic"].ToString() == "0" && drm["ucast_pfec"].ToString() == "0") continue;

                        string sUrovenStudent = drm["p_uroven"].ToString();
                        if (sUroven == null)
                            sUroven = sUrovenStudent;
                        else if (sUroven != sUrovenStudent) return "";
                    }
                }
                if (sUroven != null) return sUroven;
                return "";
            }
            if (prop == "kod_skoly_vacsina")
            {
                // Counts participating students per school code and returns the most frequent one.
                // Because the comparison is strict, on a tie the key enumerated first keeps the
                // win. For example, A=2, B=2 returns whichever was enumerated first.
                Dictionary<string, int> skolaCount = new Dictionary<string, int>();
                FillReportTable("MaturitnyRozvrh");
                foreach (DataRow drm in m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Rows)
                {
                    if (drm["MaturitnaSkupinaID"] != System.DBNull.Value &&
                        nMaturitnaSkupinaID == (int)drm["MaturitnaSkupinaID"])
                    {
                        if (drm["ucast_pfic"].ToString() == "0" && drm["ucast_pfec"].ToString() == "0") continue;

                        string sk = GetMaturitaPropertyValue(
                            m_Form.m_DataManag.FindMaturitaStudentID((int)drm["StudentID"]), "p_kod_skoly_vzdy", null);

                        if (sk == null || sk == "") continue;

                        if (skolaCount.ContainsKey(sk))
                            skolaCount[sk]++;
                        else
                            skolaCount.Add(sk, 1);
                    }
                }

                if (skolaCount.Count == 0) return "";

                int max = 0;
                string skola = "";
                foreach (string key in skolaCount.Keys)
                {
                    if (skolaCount[key] > max)
                    {
                        max = skolaCount[key];
                        skola = key;
                    }
                }
                return skola;
            }

            // Only "pocet_pfec" and "pocet_pfic" increment the counter, on a "1" in the matching
            // ucast column. Any other name starting with "pocet_" scans the rows but returns "0".
            if (prop.StartsWith("pocet_"))
            {
                FillReportTable("MaturitnyRozvrh");
                int pocet = 0;
                foreach (DataRow drm in m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Rows)
                {
                    if (drm["MaturitnaSkupinaID"] != System.DBNull.Value &&
                        nMaturitnaSkupinaID == (int)drm["MaturitnaSkupinaID"])
                    {
                        if (drm["ucast_pfic"].ToString() == "0" && drm["ucast_pfec"].ToString() == "0") continue;

                        if (prop == "pocet_pfec" && drm["ucast_pfec"].ToString() == "1") pocet++;
                        if (prop == "pocet_pfic" && drm["ucast_pfic"].ToString() == "1") pocet++;
                    }
                }
                return pocet.ToString();
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Resolves a LoginLog property: the teacher link, formatted login and logout times, and
        /// numeric and marker variants of n_ columns.
        /// </summary>
        string GetLoginLogPropertyValue(System.Data.DataRow row, string prop, string style)
        {
            if (row == null) return "";
            FillReportTable("LoginLog");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);
            switch (tabName)
            {
                case "Ucitel":
                    int nUcitelID = ToInt(row["UcitelID"]);
                    // A UcitelID of -1 has no teacher row. Only "p_priezvisko" is answered for it,
                    // with the fixed text "Administrátor"; every other column gives "".
                    if(nUcitelID!=-1)
                        return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(nUcitelID), colName, style);
                    else 
                    {
                        if (colName == "p_priezvisko") return "Administrátor";
                    }
                    return "";
                case "p_login":
                case "p_logout":
                    // A missing login or logout time yields "" rather than reaching the DateTime
                    // cast, which would throw on DBNull.
                    if (row[tabName] == System.DBNull.Value) return "";
                    return GetDatumPropertyValue((DateTime)row[tabName], colName);
            }
            if (prop.StartsWith("n_"))
            {
                // Columns starting with "n_" print as integers, with DBNull shown as "0". The
                // direct cast needs the column to hold an int.
                if (row[prop] == System.DBNull.Value) return "0";
                return ((int)row[prop]).ToString();
            }
            if (prop.StartsWith("s_"))
            {
                // An "s_" property is a marker view of the matching "n_" column. For example,
                // "s_x" reads n_x and prints "X" unless that value is null or "0", in which case
                // it prints "".
                prop = "n" + prop.Substring(1);
                if (row[prop] == System.DBNull.Value || row[prop].ToString() == "0") return "";
                return "X";
            }

            return row[prop].ToString();
        }
        /// <summary>
        /// Looks up a code list by name. "KodID" returns the code itself, "Value" returns the Name
        /// of the first item whose trimmed ID equals the trimmed code, and anything else, or no
        /// match, gives "".
        /// </summary>
        private string GetCiselnikPropertyValue(string ciselnikName, string v, string prop)
        {
            if (prop == "KodID") return v;
            if (prop == "Value")
            {
                List<FCItem> lCiselnik = FilterCombo.LoadDataCiselnik(ciselnikName);
                for (int i = 0; i < lCiselnik.Count; i++)
                {
                    FCItem kurzItem = lCiselnik[i];
                    if (kurzItem.ID.Trim() == v.Trim()) return kurzItem.Name;
                }
                return "";
            }
            return "";
        }

        /// <summary>
        /// Resolves a KvalifB property, returning "" without the qualification rights. A table part
        /// naming a column from Kvalif2005.m_Fields or Kvalif2005_2.m_Fields is resolved through
        /// that field's code list when it has one. Otherwise it reads the column named by the
        /// column part.
        /// </summary>
        string GetKvalifBPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            if (!m_Form.m_UserRights.HasKvalifRights()) return "";
            
            FillReportTable("KvalifB");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);

            if (tabName != "")
            {
                // Kvalif2005 fields are searched before Kvalif2005_2, so a column defined in both
                // is handled by the first definition.
                for (int i = 0; i < Kvalif2005.m_Fields.Length; i++)
                {
                    if (Kvalif2005.m_Fields[i].m_DBColumn.Equals(tabName))
                    {
                        if (Kvalif2005.m_Fields[i].m_Ciselnik != "")
                            return GetCiselnikPropertyValue(Kvalif2005.m_Fields[i].m_Ciselnik, row[tabName].ToString(), colName);
                        return row[colName].ToString();
                    }
                }
                for (int i = 0; i < Kvalif2005_2.m_Fields.Length; i++)
                {
                    if (Kvalif2005_2.m_Fields[i].m_DBColumn.Equals(tabName))
                    {
                        if (Kvalif2005_2.m_Fields[i].m_Ciselnik != "")
                            return GetCiselnikPropertyValue(Kvalif2005_2.m_Fields[i].m_Ciselnik, row[tabName].ToString(), colName);
                        return row[colName].ToString();
                    }
                }
                switch (tabName)
                {
                    case "Skola":
                        MainDataSet.SkolyRow findRow = m_Form.m_DataManag.FindSkola(ToInt(row["SkolaID"]));
                        return GetSkolyPropertyValue(findRow, colName);
                    case "Kategoria":
                        // Only the first character of p_kategoria is used as the code looked up in
                        // the "kat_master" list; an empty value is passed on as "".
                        string sVal = row["p_kategoria"].ToString();
                        if (sVal.Length > 0) sVal = sVal.Substring(0, 1);
                        return GetCiselnikPropertyValue("kat_master", sVal, colName);
                }
            }

            if (prop == "aprobacia")
            {
                StringBuilder sb = new StringBuilder();
                // Builds properties APROBA1->Value to APROBA4->Value and resolves each through
                // this same method. The non-empty names are then joined with ", ".
                for (int i = 1; i <= 4; i++)
                {
                    string s = GetKvalifBPropertyValue(row, "APROBA"+i+"->Value");
                    if (s != "")
                    {
                        if (sb.Length > 0) sb.Append(", ");
                        sb.Append(s);
                    }
                }
                return sb.ToString();
            }
            
            return row[prop].ToString();
        }

        /// <summary>
        /// Resolves a KvalifC property, returning "" without the qualification rights. Only table
        /// parts starting with "Predmet" are handled specially; everything else reads the raw
        /// column.
        /// </summary>
        string GetKvalifCPropertyValue(System.Data.DataRow row, string prop)
        {
            if (row == null) return "";
            if (!m_Form.m_UserRights.HasKvalifRights()) return "";

            FillReportTable("KvalifC");

            string tabName, colName;
            ParseProperty(prop, out tabName, out colName);

            if (tabName.StartsWith("Predmet"))
            {
                // The text after "Predmet" is appended to the field name to form the column read.
                // For example, table part "Predmet3" with field X reads column X3.
                string predmetNum = tabName.Substring("Predmet".Length);
                string tabName2, colName2;
                ParseProperty(colName, out tabName2, out colName2);
                // When the column part itself splits, its own table part becomes the field name
                // and its column part is passed on to the code list lookup (KodID or Value).
                if (tabName2 != "") colName = tabName2;
                for (int i = 0; i < Kvalif2005Predmet.m_Fields.Length; i++)
                {
                    // Fields are matched by prefix, so the first entry of
                    // Kvalif2005Predmet.m_Fields whose column starts with the requested name wins.
                    // An unmatched name returns "".
                    if (Kvalif2005Predmet.m_Fields[i].m_DBColumn.StartsWith(colName))
                    {
                        if (Kvalif2005Predmet.m_Fields[i].m_Ciselnik != "")
                            return GetCiselnikPropertyValue(Kvalif2005Predmet.m_Fields[i].m_Ciselnik, row[colName + predmetNum].ToString(), colName2);
                        return row[colName + predmetNum].ToString();
                    }
                }
                return "";

            }
            
            return row[prop].ToString();
        }

        /// <summary>
        /// Decides whether names are printed. It returns true when the vysvedcenie name preference
        /// is on or no report has run yet. For matching certificate, exam and extract reports it
        /// returns false, except for DokumentID "034" or a generic form of type "Odpis
        /// vysvedčenia".
        /// </summary>
        bool TlacitMenoRiaditelaUcitelaPredsedu()
        {
            if (!DataFormat.pref_vysvedcenie_tlac_meno_ucitel_riaditel)
                if (m_lastReport != null)
                {
                    // Control and Tab are compared case-insensitively except for the exact
                    // "vysvedcenie" Control. A report is also matched by "_vypis_" in its official
                    // file name.
                    if (m_lastReport.Control == "vysvedcenie" ||
                        (m_lastReport.Control != null && m_lastReport.Control.ToLower().StartsWith("vypisuniverzalny")) ||
                        m_lastReport.Tab.ToLower() == "vysved" ||
                        m_lastReport.Tab.ToLower() == "maturity" ||
                        m_lastReport.Tab.ToLower() == "absolutorium" ||
                        m_lastReport.Tab.ToLower() == "zaverecnaskuska" ||
                        m_lastReport.OfficialCurrentOrOriginalFilename.Contains("_vypis_"))
                    {
                        if(m_lastReport.DokumentID == "034")
                            return true; //zaverecne vysvedcenie ostava na ziadost skoly
                        if (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings != null &&
                            m_lastGenerickeTlacivo.Settings.m_typTlaciva == "Odpis vysvedčenia") return true;
                        else return false;
                    }
                }
            return true;
        }

        /// <summary>
        /// Tests the first letters of a trimmed, lowercased place name. It returns true when the
        /// name starts with v or f, or when a listed consonant is followed by v or f, unless that
        /// pair is followed by r in a name longer than three letters. For example, "kvetná" gives
        /// true and "tvrdošín" gives false.
        /// </summary>
        public static bool TrebaDatVoNamiestoV(string obci)
        {
            obci = obci.Trim().ToLower();

            if (obci.StartsWith("v") || obci.StartsWith("f"))
                return true;

            if (obci.Length >= 2 && "bcčdďfghjklĺľmnňprŕřsštťvxzž".IndexOf(obci[0]) >= 0)
            {
                if (obci[1] == 'v' || obci[1] == 'f')
                {
                    if (obci.Length > 3 && obci[2] == 'r')
                        return false;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rewrites backslashes in trimmed text in one of three ways. Single-line school name forms
        /// get real CR LF breaks, report engine version 102 or later gets HINT_ENTER markers, and
        /// anything else gets plain spaces. When bHint holds, a long line without breaks can also
        /// get a marker.
        /// </summary>
        public string FixMultiLineEnter(string str)
        {
            bool bHint = false;
            // bHint requires both a last report and frmChooseReport.m_iReportovacVerzia of at
            // least 102.
            if (m_lastReport != null && frmChooseReport.m_iReportovacVerzia >= 102) bHint = true;

            str = str.Trim();
            if (str.IndexOf('\\') >= 0)
            {
                if (m_lastGenerickeTlacivo != null &&
                    m_lastGenerickeTlacivo.m_nazovSkolyPocetRiadkov == 1)
                {
                    str = str.Replace("\\", "\r\n");
                }
                else if (bHint)
                {
                    // Surrounding spaces are collapsed around each marker. For example, "A \ B"
                    // becomes "A HINT_ENTER  B", then "AHINT_ENTER  B", then "AHINT_ENTER B", the
                    // same as for "A\B".
                    str = str
                        .Replace("\\", "HINT_ENTER ")
                        .Replace(" HINT_ENTER", "HINT_ENTER")
                        .Replace("HINT_ENTER  ", "HINT_ENTER ");
                }
                else
                    str = str.Replace('\\', ' ').Replace("  ", " ");
            }
            else
            {
                // ak nie je enter a je tam %line prida sa enter za prvu ciarku
                if (bHint && str.Length > 70 && str.IndexOf('\r') < 0 && str.IndexOf('\n') < 0)
                {
                    int ipos = str.IndexOf(", ");
                    // The break goes after the first ", " only when that comma lies past the
                    // middle and before position 70. For example, in an 80-character line with the
                    // comma at 50, 50 > 40 and 50 < 70, so the text splits after the comma.
                    if (ipos > str.Length / 2 && ipos < 70)
                        str = str.Substring(0, ipos + 1).Trim() + "HINT_ENTER " + str.Substring(ipos + 1).Trim();
                }
            }
            return str;
        }
    }
}

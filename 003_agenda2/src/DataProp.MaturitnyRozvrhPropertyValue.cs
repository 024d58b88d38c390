/*
 * Turns a report property name into display text for one data row, mostly for MaturitnyRozvrh
 * rows, plus MaturitnePredmetyVysledky, Udalosti, Cinnost and Cinnost_ucitel rows, and lists the
 * Ročník and Stupeň property names. Each getter splits the name with ParseProperty, fills the
 * report tables it needs with FillReportTable, and only then looks rows up through
 * m_Form.GetDataSet() or m_Form.m_DataManag. Names that point at a related row, such as
 * "Student->..." or "Predmet->...", go to that row's own getter. Composite names call
 * GetMaturitnyRozvrhPropertyValue again with built names, such as "suvisiace_predmety->x" and
 * "suvisiaci_predmet3->x". A name no branch matches is read as a plain column of the row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Janus.Data;

using MainTools;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Gives the text for one property of a MaturitnyRozvrh row; style is passed on to the
        /// nested getters and grade formatters. The switch handles names that point at related rows
        /// or dates. After it come, in order, the two-language suffixes, fixed names, the
        /// "komisia_den_", "suvisiaci_predmet" and "vysved_" prefixes, grade columns, the "_3"
        /// numbers, and finally a plain column read.
        /// </summary>
        public string GetMaturitnyRozvrhPropertyValue(DataRow row, string prop, string style)
        {
            string mainPropName;
            string secondPropName;
            // mainPropName picks the branch and secondPropName is passed on; the recursive calls
            // below build names joined by "->", which this split reads back.
            ParseProperty(prop, out mainPropName, out secondPropName);

            // These four tables are filled before any Find call below, because the lookups only
            // see rows that are already loaded; the branches fill further tables only where they
            // need them.
            FillReportTable("MaturitnyRozvrh", false);
            FillReportTable("Student", false);
            FillReportTable("Komisia", false);
            FillReportTable("Ucebna", false);

            int studentID = (int)row["StudentID"];
            int opakovanie = (int)row["Opakovanie"];

            // Any "cas_" name whose column is DBNull returns "" here, so the DateTime casts in the
            // cas_ cases below never meet DBNull.
            if (mainPropName.StartsWith("cas_"))
                if (row[mainPropName] == DBNull.Value)
                    return "";

            // Cleared only when no particular retake is selected (m_SelectedMaturitaOpravnaKtora
            // is 0) and the last report's Control is one of the three "maturita_opravna" values.
            // In that case the language grades below keep the Maturita row's value and
            // MaturitaOpravna is not read.
            bool okMatOpravCteDenSum = true;
            if (m_SelectedMaturitaOpravnaKtora == 0)
                if (m_lastReport != null)
                    if (m_lastReport.Control == "maturita_opravna" || m_lastReport.Control == "maturita_opravna_optional" ||
                        m_lastReport.Control == "maturita_opravna_nie")
                    {
                        okMatOpravCteDenSum = false;
                    }

            // Each case returns, so code after the switch only runs for names that match no case.
            switch (mainPropName)
            {
                case "Student":
                    // The student is found by ID and the current year, and the rest of the name is
                    // passed on with style.
                    return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromIDs(studentID, m_Form.m_CurrentYear), secondPropName, style);

                case "Predmet":
                    return GetPredmetPropertyValue(m_Form.GetDataSet().Predmet.FindByPredmetID((int)row["PredmetID"]), secondPropName);

                case "Komisia":
                    return GetKomisiaPropertyValue(m_Form.m_DataManag.FindKomisia(ToInt(row["KomisiaID"])), secondPropName);

                case "Ucebna":
                    // A schedule row without an Ucebna gives "" rather than a failed cast.
                    if (row["UcebnaID"] == DBNull.Value) return "";
                    return GetUcebnaPropertyValue(m_Form.GetDataSet().Ucebna.FindByUcebnaID((int)row["UcebnaID"]), secondPropName);

                case "Skupina":
                    if (row["MaturitnaSkupinaID"] == DBNull.Value) return "";
                    // MaturitnaSkupina is filled only here because only this case looks it up, by
                    // group ID together with m_CurrentYear.
                    FillReportTable("MaturitnaSkupina", false);
                    return GetMaturitnaSkupinaPropertyValue(m_Form.GetDataSet().MaturitnaSkupina.FindByMaturitnaSkupinaIDYearID((int)row["MaturitnaSkupinaID"], m_Form.m_CurrentYear), secondPropName);

                // Each of the three times is formatted by GetDatumPropertyValue, which receives
                // the part after "->".
                case "cas_zaciatok":
                    return GetDatumPropertyValue((DateTime)row["cas_zaciatok"], secondPropName);
                case "cas_stred":
                    return GetDatumPropertyValue((DateTime)row["cas_stred"], secondPropName);
                case "cas_koniec":
                    return GetDatumPropertyValue((DateTime)row["cas_koniec"], secondPropName);

                case "JazykHodnotenie":
                    {
                        // Builds the grade from the Maturita row with the same Opakovanie and
                        // StudentID. A missing Maturita row, a missing Predmet, or a Predmet with
                        // no p_maturita_typ gives "".
                        FillReportTable("Maturita", false);

                        MainDataSet.MaturitaRow maturitaRow;
                        maturitaRow = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(opakovanie, studentID);
                        if (maturitaRow == null)
                            return "";

                        FillReportTable("Predmet", false, true);

                        MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)row["PredmetID"]);
                        if (predmetRow == null)
                            return "";

                        if (predmetRow.Isp_maturita_typNull() == true)
                            return "";

                        // Only these four MaturitaPredmetTyp values are handled here; any other
                        // type gives "" at the end of the case.
                        if (predmetRow.p_maturita_typ == (int)MaturitaPredmetTyp.KlasickyJazyk 
                            || predmetRow.p_maturita_typ == (int)MaturitaPredmetTyp.MaterinskyJazyk
                            || predmetRow.p_maturita_typ == (int)MaturitaPredmetTyp.MaterinskyJazyk2
                            || predmetRow.p_maturita_typ == (int)MaturitaPredmetTyp.MaterinskyJazyk3)
                        {
                            MaturitaJazykHodnotenie mjh;
                            // The grade from the Maturita row is the default, and a
                            // MaturitaOpravna row may replace it below.
                            mjh = new MaturitaJazykHodnotenie(maturitaRow, predmetRow.p_maturita_typ);
                            if (okMatOpravCteDenSum == true)
                            {
                                this.FillReportTable("MaturitaOpravna", false);

                                // The rows are the retakes of this Predmet, student and
                                // Opakovanie, in descending poradie. Each row that passes the
                                // checks replaces mjh, so the value kept is the one from the
                                // qualifying row met last, the one with the smallest poradie.
                                foreach (MainDataSet.MaturitaOpravnaRow mrow in (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("PredmetID=" + predmetRow.PredmetID + " AND StudentID=" + studentID + " AND Opakovanie=" + opakovanie, "poradie desc")) 
                                {
                                    // With a retake selected, later retakes are ignored: for a
                                    // selection of 2, a row with poradie 3 is skipped and rows
                                    // with poradie 2 and 1 are kept.
                                    if (m_SelectedMaturitaOpravnaKtora > 0)
                                        if (m_SelectedMaturitaOpravnaKtora < mrow.poradie)
                                            continue;

                                    // A retake counts only when p_pfic_kalkulacka is non-null and
                                    // non-empty; its grade is then rebuilt from that text and
                                    // m_CurrentYear.
                                    if (mrow.Isp_pfic_kalkulackaNull() == true) continue;
                                    if (mrow.p_pfic_kalkulacka == "") continue;

                                    mjh = new MaturitaJazykHodnotenie(m_Form.m_CurrentYear, false, mrow.p_pfic_kalkulacka);

                                }
                            }
                            return GetMaturitaJazykHodnoteniePropertyValue(mjh, secondPropName);
                        }
                        return "";
                    }

                case "CudziJazykHodnotenie":
                    {
                        this.FillReportTable("Maturita", false);

                        MainDataSet.MaturitaRow maturitaRow;
                        maturitaRow = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(opakovanie, studentID);
                        if (maturitaRow == null)
                            return "";

                        FillReportTable("Predmet", false, true);

                        MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)row["PredmetID"]);
                        if (predmetRow == null)
                            return "";

                        if (predmetRow.Isp_maturita_typNull() == true)
                            return "";

                        // Works like the JazykHodnotenie case, except that the type check is
                        // Predmet.JeTypPredmetuCudziJazyk and the grade class is
                        // MaturitaCudziJazykHodnotenie.
                        if (Predmet.JeTypPredmetuCudziJazyk(predmetRow.p_maturita_typ))
                        {
                            MaturitaCudziJazykHodnotenie mjh;
                            mjh = new MaturitaCudziJazykHodnotenie(maturitaRow, predmetRow.p_maturita_typ);
                            if (okMatOpravCteDenSum == true)
                            {
                                this.FillReportTable("MaturitaOpravna", false);

                                foreach (MainDataSet.MaturitaOpravnaRow mrow in (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("PredmetID=" + predmetRow.PredmetID + " AND StudentID=" + studentID + " AND Opakovanie=" + opakovanie, "poradie desc"))
                                {
                                    if (m_SelectedMaturitaOpravnaKtora > 0)
                                        if (m_SelectedMaturitaOpravnaKtora < mrow.poradie)
                                            continue;

                                    if (mrow.Isp_pfic_kalkulackaNull() == true) continue;
                                    if (mrow.p_pfic_kalkulacka == "") continue;

                                    mjh = new MaturitaCudziJazykHodnotenie(m_Form.m_CurrentYear, false, mrow.p_pfic_kalkulacka);

                                }
                            }
                            return GetMaturitaCudziJazykHodnoteniePropertyValue(mjh, secondPropName);
                        }
                        return "";
                    }

                // Joins the row's own Predmet value with the related subjects' values. For
                // "nazov", "Matematika" and related "Fyzika, Chémia" give "Matematika (Fyzika,
                // Chémia)".
                case "hlavny_plus_suvisiace_predmety":
                    {
                        string vysledok;
                        string sucasti;

                        vysledok = "";
                        // Three names are answered from the row's Predmet directly;
                        // "nazov_skratka" is built here as "name (abbreviation)".
                        if (secondPropName == "nazov")
                        {
                            vysledok = GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), "p_meno");
                        }
                        else if (secondPropName == "skratka")
                        {
                            vysledok = GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), "p_skratka");
                        }
                        else if (secondPropName == "nazov_skratka")
                        {
                            vysledok = GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), "p_meno");
                            vysledok += " (";
                            vysledok += GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), "p_skratka");
                            vysledok += ")";
                        }
                        else
                            vysledok = GetMaturitnyRozvrhPropertyValue(row, secondPropName, style);

                        // The related part always goes through the "suvisiace_predmety" case with
                        // the same secondPropName.
                        sucasti = GetMaturitnyRozvrhPropertyValue(row, "suvisiace_predmety->" + secondPropName, style);
                        // With no own value, a single related value is put in parentheses, as in
                        // "(FYZ)", while a list that contains a comma is returned bare.
                        if (vysledok == "")
                        {
                            if (sucasti == "")
                            {
                                return "";
                            }

                            if (sucasti.Contains(","))
                                return sucasti; // ked je ich viac alebo ked je budha
                            return "(" + sucasti + ")";
                        }

                        if (sucasti == "")
                            return vysledok;

                        // The space before the parenthesis is added only for name forms. "skratka"
                        // gives "MAT(FYZ,CHE)", while "nazov" gives "Matematika (Fyzika, Chémia)".
                        string cely = vysledok;
                        if (secondPropName == "nazov" || secondPropName == "nazov_skratka")
                            cely += " ";

                        cely += "(" + sucasti + ")";
                        return cely;
                    }
                case "suvisiace_predmety":
                    {
                        StringBuilder sb = new StringBuilder();
                        // A "priemer" name is fetched as the matching "vysved" name and then
                        // averaged; "priemer_polrok_1" is fetched as "vysved_polrok_1".
                        bool priemerVysved = secondPropName.StartsWith("priemer");
                        if (priemerVysved)
                            secondPropName = secondPropName.Replace("priemer", "vysved");

                        // Slots 1 to 30 are each asked through the "suvisiaci_predmet" branch, and
                        // empty answers are left out, so the list has no gaps.
                        for (int i = 1; i <= 30; ++i)
                        {
                            string sucast = GetMaturitnyRozvrhPropertyValue(row, "suvisiaci_predmet" + i + "->" + secondPropName, style);
                            if (sucast != "")
                            {
                                // Entries are separated by ","; for name forms a space follows,
                                // giving "A, B" instead of "A,B".
                                if (sb.Length > 0)
                                {
                                    sb.Append(",");
                                    if (secondPropName == "nazov" || secondPropName == "nazov_skratka")
                                        sb.Append(" ");
                                }
                                sb.Append(sucast);
                            }
                        }
                        if (priemerVysved)
                        {
                            if (sb.Length == 0)
                                return "";

                            // Only entries that read as whole numbers from 1 to 5 count, and
                            // anything else, with 0 as the fallback, is dropped. "1,3,x" averages
                            // 1 and 3 to 2. With no valid entry the result is "".
                            string[] znamky = sb.ToString().Split(',');
                            int pocet = 0;
                            double sucet = 0;
                            foreach (string znamka in znamky)
                            {
                                int znamkaInt = Tools.StrToInt(znamka, 0);
                                if (znamkaInt >= 1 && znamkaInt <= 5)
                                {
                                    sucet += znamkaInt;
                                    pocet++;
                                }
                            }
                            if (pocet == 0)
                                return "";
                            return Tools.DoubleToStr(sucet / pocet, 2);
                        }
                        return sb.ToString();
                    }
            }
            // Two-language value. For "p_menoSK_MAD", hodnotaSK is the value of "p_meno" and
            // hodnotaALT the value of "p_menoMAD", both got through this same method. Any suffix
            // checked here is 6 characters, hence the "SK_XXX" length.
            if (prop.EndsWith("SK_ALT") || prop.EndsWith("SK_MAD") || prop.EndsWith("SK_UKR") || prop.EndsWith("SK_NEM"))
            {
                string hodnotaSK = GetMaturitnyRozvrhPropertyValue(row, prop.Substring(0, prop.Length - "SK_XXX".Length), style);
                string hodnotaALT = GetMaturitnyRozvrhPropertyValue(row, prop.Substring(0, prop.Length - "SK_XXX".Length) + prop.Substring(prop.Length - "XXX".Length), style);

                if (hodnotaALT.EndsWith("{1251}")) hodnotaSK = Tools.Oddiakritizuj(hodnotaSK);

                // With both values present they are joined by " - " or a space depending on
                // DataFormat.pref_sk_alt_pomlcka; otherwise the one that exists, or "", is
                // returned.
                if (hodnotaSK != "" && hodnotaALT != "")
                {
                    if (DataFormat.pref_sk_alt_pomlcka)
                        return hodnotaSK + " - " + hodnotaALT;
                    return hodnotaSK + " " + hodnotaALT;
                }

                return hodnotaSK + hodnotaALT;
            }

            if (prop == "dobrovolny_ano_nie")
            {
                // While MainForm.m_reg2008cached is false, the text in
                // DataLoadingRowTools.AzVoVerzii2008 is returned instead of a value.
                if (MainForm.m_reg2008cached == false)
                    return DataLoadingRowTools.AzVoVerzii2008;

                // A p_koncovka that starts with "d" marks the row; the same test sets the 1/0 flag
                // in the MaturitaPredmetStudent lookup further down.
                if (!row["p_koncovka"].ToString().StartsWith("d")) return "nie";
                return "áno";
            }

            // These three names differ only in the text returned for a marked row; an unmarked row
            // gives "".
            if (prop == "dobrovolny_d_nic")
            {
                if (!row["p_koncovka"].ToString().StartsWith("d")) return "";
                return "D";
            }

            if (prop == "dobrovolny_dobrov_nic")
            {
                if (!row["p_koncovka"].ToString().StartsWith("d")) return "";
                return "dobrov.";
            }

            if (prop == "dobrovolny_dobrovolny_nic")
            {
                if (!row["p_koncovka"].ToString().StartsWith("d")) return "";
                return "dobrovoľný";
            }

            if (prop == "p_uroven_text")
            {
                // An empty p_uroven gives "bez úrovne", and otherwise the level is returned in
                // upper case, so "a" becomes "A"; the "_zatvorka" form gives "(A)", or "" when the
                // level is empty.
                string rovina = row["p_uroven"].ToString();
                if (rovina == "") return "bez úrovne";

                return rovina.ToUpper();
            }

            if (prop == "p_uroven_zatvorka")
            {
                string rovina = row["p_uroven"].ToString();
                if (rovina == "") return "";

                return "(" + rovina.ToUpper() + ")";
            }

            if (prop.StartsWith("komisia_den_"))
            {
                // The flags come from the name itself: for example "komisia_den_ucebne_skratky"
                // asks for the distinct Ucebna abbreviations used by this Komisia on this row's
                // day.
                bool zac = prop.EndsWith("zaciatok");
                bool ucebne = prop.Contains("ucebne");
                bool skratky = prop.Contains("skratky");

                FillReportTable("MaturitaPredmetStudent", false);

                // Without a Komisia or a start time there is no day to collect, so the result is
                // "".
                if (row["KomisiaID"] == DBNull.Value) return "";
                int komisiaid = (int)row["KomisiaID"];

                if (row["cas_zaciatok"] == DBNull.Value) return "";
                DateTime den = ((DateTime)row["cas_zaciatok"]).Date;

                // The schedule rows considered are all MaturitnyRozvrh rows with the same
                // KomisiaID, and they are then narrowed to the same calendar day.
                DataRow[] rowsMaturitneRozvrhy = m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Select("KomisiaID=" + komisiaid);
                // DateTime.MinValue means "not set yet" for both bounds, so the first accepted row
                // sets them.
                DateTime minCasZaciatok = DateTime.MinValue;
                DateTime maxCasKoniec = DateTime.MinValue;
                List<string> usedUcebky = new List<string>();
                if (ucebne)
                    FillReportTable("Ucebna", false);
                foreach (DataRow rowRozvrh in rowsMaturitneRozvrhy)
                {
                    // A row counts only if it has a start, an end and a Predmet, and if both start
                    // and end fall on the chosen day.
                    if (rowRozvrh["cas_zaciatok"] == DBNull.Value) continue;
                    if (rowRozvrh["cas_koniec"] == DBNull.Value) continue;
                    if (rowRozvrh["PredmetID"] == DBNull.Value) continue;

                    DateTime casZaciatok = (DateTime)rowRozvrh["cas_zaciatok"];
                    if (!casZaciatok.Date.Equals(den)) continue;

                    DateTime casKoniec = (DateTime)rowRozvrh["cas_koniec"];
                    if (!casKoniec.Date.Equals(den)) continue;

                    MainDataSet.MaturitaPredmetStudentRow mpsRow;
                    // The key uses the same p_koncovka "d" test, as 1 or 0, that the dobrovolny
                    // names use.
                    mpsRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(
                            (int)rowRozvrh["PredmetID"],
                            (int)rowRozvrh["StudentID"], 
                            rowRozvrh["p_koncovka"].ToString().StartsWith("d") ? 1 : 0, 
                            (int)rowRozvrh["Opakovanie"]);

                    // Rows whose MaturitaPredmetStudent entry has p_neucast_ufic above 0 are left
                    // out of both the times and the Ucebna list; a missing entry does not exclude
                    // the row.
                    if (mpsRow != null && !mpsRow.Isp_neucast_uficNull() && mpsRow.p_neucast_ufic > 0) continue;

                    if (minCasZaciatok == DateTime.MinValue || minCasZaciatok.CompareTo(casZaciatok) > 0)
                        minCasZaciatok = casZaciatok;

                    if (maxCasKoniec == DateTime.MinValue || maxCasKoniec.CompareTo(casKoniec) < 0)
                        maxCasKoniec = casKoniec;

                    // Ucebna texts are trimmed and added once each, in the order first met; empty
                    // or null texts are skipped.
                    if (rowRozvrh["UcebnaID"] != DBNull.Value && ucebne)
                    {
                        MainDataSet.UcebnaRow ucebnaRow;
                        ucebnaRow = m_Form.GetDataSet().Ucebna.FindByUcebnaID((int)rowRozvrh["UcebnaID"]);
                        if (ucebnaRow != null)
                        {
                            if (skratky)
                            {
                                if (!ucebnaRow.Isp_skratkaNull() && ucebnaRow.p_skratka != "")
                                    if (!usedUcebky.Contains(ucebnaRow.p_skratka.Trim()))
                                        usedUcebky.Add(ucebnaRow.p_skratka.Trim());
                            }
                            else
                            {
                                if (!ucebnaRow.Isp_nazovNull() && ucebnaRow.p_nazov != "")
                                    if (!usedUcebky.Contains(ucebnaRow.p_nazov.Trim()))
                                        usedUcebky.Add(ucebnaRow.p_nazov.Trim());
                            }
                        }
                    }

                } // koniec iterovania rozvrhov v rovnkaky den a komisiu

                // If no row was accepted, every form of the name gives "".
                if (minCasZaciatok == DateTime.MinValue || maxCasKoniec == DateTime.MinValue)
                    return "";
                // Times are given as zero-padded "HH:mm", so 8:05 becomes "08:05". The "zaciatok"
                // test comes first, then "koniec".
                if (zac)
                    return minCasZaciatok.Hour.ToString().PadLeft(2, '0') + ':' + minCasZaciatok.Minute.ToString().PadLeft(2, '0');
                if (prop.EndsWith("koniec"))
                    return maxCasKoniec.Hour.ToString().PadLeft(2, '0') + ':' + maxCasKoniec.Minute.ToString().PadLeft(2, '0');

                // The Ucebna list is joined with ", ", for example "A1, B2".
                if (ucebne)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string str in usedUcebky)
                    {
                        if (sb.Length > 0)
                            sb.Append(", ");
                        sb.Append(str);
                    }
                    return sb.ToString();
                }

                // A "komisia_den_" name with none of the recognised parts gives "".
                return "";
            }
            if (prop.StartsWith("suvisiaci_predmet"))
            {
                // The value passed to GetZnamkaVysvedcenieHistoriaHodnota is 2, or 1 for a
                // "vysved_polrok_" name, which is then read as the plain "vysved_" form.
                int dnaDelta = 2;
                if (secondPropName.StartsWith("vysved_polrok_"))
                {
                    dnaDelta = 1;
                    secondPropName = secondPropName.Replace("_polrok", "");
                }

                // The slot number follows the prefix, so "suvisiaci_predmet3" reads column
                // "p_suvisiaci_predmet3" of this row's Komisia. A number of 0 or less, a missing
                // Komisia or an empty slot gives "".
                int predmetNo = Tools.StrToInt(mainPropName.Substring("suvisiaci_predmet".Length));
                if (predmetNo <= 0) return "";

                FillReportTable("Komisia", false);
                if (row["KomisiaID"] == DBNull.Value) return "";
                MainDataSet.KomisiaRow komisiaRow;
                komisiaRow = (MainDataSet.KomisiaRow)m_Form.GetDataSet().Komisia.FindByKomisiaID((int)row["KomisiaID"]);
                if (komisiaRow == null) return "";

                if (komisiaRow["p_suvisiaci_predmet" + predmetNo] == DBNull.Value) return "";

                int suvisiaciPredmetID = (int)komisiaRow["p_suvisiaci_predmet" + predmetNo];

                // The name forms describe the related Predmet itself; any other second part is
                // read as a grade name.
                if (secondPropName == "nazov")
                    return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(suvisiaciPredmetID), "p_meno");
                if (secondPropName == "skratka")
                    return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(suvisiaciPredmetID), "p_skratka");
                if (secondPropName == "nazov_skratka")
                    return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(suvisiaciPredmetID), "nazov_skratka");

                // A trailing "_skratka" asks for the Predmet abbreviation in parentheses after the
                // grade: "vysved_2_skratka" can give "1(FYZ)".
                bool usesPredmetSkratka = false;
                if (secondPropName.EndsWith("_skratka"))
                {
                    usesPredmetSkratka = true;
                    secondPropName = secondPropName.Substring(0, secondPropName.Length - "_skratka".Length);
                }

                // The "vysved_" prefix is removed by its length, leaving "teraz" or a column
                // number.
                secondPropName = secondPropName.Substring("vysved_".Length);

                // "teraz" passes kol as -1; otherwise the number must be above 0, or the result is
                // "".
                int kol = -1;
                if (secondPropName != "teraz")
                {
                    kol = Tools.StrToInt(secondPropName, 0);
                    if (kol <= 0) return "";
                }
                string hodnota = GetZnamkaVysvedcenieHistoriaHodnota((int)row["StudentID"], suvisiaciPredmetID, kol, dnaDelta);
                // The abbreviation is appended only to a non-empty grade, and only when the
                // Predmet has a non-empty abbreviation.
                if (hodnota != null && hodnota != "")
                    if (usesPredmetSkratka)
                    {
                        string skratka = m_Form.m_DataManag.GetPredmetSkratka(suvisiaciPredmetID);
                        if (skratka != "" && skratka != null)
                            hodnota = hodnota + "(" + skratka + ")";
                    }
                return hodnota;
            }

            if (prop.StartsWith("vysved_"))
            {
                // Same grade lookup as above, but for this row's own PredmetID.
                // "vysved_polrok_1_skratka" loses "_polrok", then "_skratka", then "vysved_",
                // which leaves "1".
                if (row["PredmetID"] == DBNull.Value) return "";

                int dnaDelta = 2;
                if (prop.StartsWith("vysved_polrok_"))
                {
                    dnaDelta = 1;
                    prop = prop.Replace("_polrok", "");
                }

                bool usesPredmetSkratka = false;
                if (prop.EndsWith("_skratka"))
                {
                    usesPredmetSkratka = true;
                    prop = prop.Substring(0, prop.Length - "_skratka".Length);
                }

                prop = prop.Substring("vysved_".Length);

                int kol = -1;
                if (prop != "teraz")
                {
                    kol = Tools.StrToInt(prop, 0);
                    if (kol <= 0) return "";
                }
                int predmetID = (int)row["PredmetID"];
                string hodnota = GetZnamkaVysvedcenieHistoriaHodnota((int)row["StudentID"], predmetID, kol, dnaDelta);
                if (hodnota != null && hodnota != "")
                    if (usesPredmetSkratka)
                    {
                        string skratka = m_Form.m_DataManag.GetPredmetSkratka(predmetID);
                        if (skratka != "" && skratka != null)
                            hodnota = hodnota + "(" + skratka + ")";
                    }
                return hodnota;
            }

            // StripMad turns the name into the column to read, and the trimmed value is formatted
            // by DataFormat.GetZnamkaStyle with the requested style and the original name.
            if (prop == "Ustna" || prop == "Prakticka" || prop == "UstnaMAD" || prop == "PraktickaMAD")
            {
                return DataFormat.GetZnamkaStyle(m_Form, row[Tools.StripMad(prop)].ToString().Trim(), style, 1, prop, 0);
            }

            if (prop.EndsWith("_3"))
            {
                // Only PFEC_3 and Percentil_3 get this form; other "_3" names fall through to the
                // plain column read.
                if (prop == "PFEC_3" || prop == "Percentil_3")
                {
                    prop = prop.Substring(0, prop.Length - 2); // len pfec a percentil
                    string value = row[prop].ToString();
                    if (value != "")
                    {
                        // A value that does not parse falls back to double.MinValue, so it, zero
                        // and negative values are returned as they stand.
                        double val = Tools.StrToDouble(value, double.MinValue);
                        if (val > 0)
                        {
                            value = Tools.DoubleToStr(val, 3, 3);
                            // The text from DoubleToStr is padded with leading zeros to seven
                            // characters, so a six-character result gains one "0".
                            value = value.PadLeft(7, '0');
                        }
                    }
                    return value;
                }
            }

            // Any other name is read as a column of this row; a name that is not a column makes
            // the DataRow indexer throw.
            return row[prop].ToString();
        }

        /// <summary>
        /// Gives the text for one property of a MaturitnePredmetyVysledky row. ajUroven chooses
        /// which of the two report tables is filled first.
        /// </summary>
        public string GetMaturitnePredmetyVysledkyPropertyValue(bool ajUroven, DataRow row, string prop, string style)
        {
            string mainPropName;
            string secondPropName;
            ParseProperty(prop, out mainPropName, out secondPropName);

            if (ajUroven)
                this.FillReportTable("MaturitnePredmetyVysledky", false);
            else
                this.FillReportTable("MaturitnePredmetyVysledkyBezUrovne", false);

            switch (mainPropName)
            {
                case "Predmet":
                    return GetPredmetPropertyValue(m_Form.GetDataSet().Predmet.FindByPredmetID((int)row["PredmetID"]), secondPropName);
            }

            // Nulls and zeros show as "", and other values get two decimals and "%", so 85.5 gives
            // "85.50%" with the current culture's decimal separator.
            if (prop == "PFEC" || prop == "Pisomna")
            {
                if (row[prop] == DBNull.Value)
                    return "";
                double hodn = (double)row[prop];
                if (hodn == 0) return "";
                return String.Format("{0:0.00}%", hodn);
            }
            // Same as above but without "%", so 2.333 gives "2.33".
            if (prop == "Ustna_priemer" || prop == "Praktik_priemer")
            {
                if (row[prop] == DBNull.Value)
                    return "";
                double hodn = (double)row[prop];
                if (hodn == 0) return "";
                return String.Format("{0:0.00}", hodn);
            }
            // When MainForm.m_reg2008cached is true this falls through to the count handling
            // below.
            if (prop == "p_dobrovolnych")
            {
                if (MainForm.m_reg2008cached == false)
                    return DataLoadingRowTools.AzVoVerzii2008;
            }

            string str = row[prop].ToString();
            // These three counts keep "0", while every other column turns "0" into "".
            if (prop == "p_dievcat" || prop == "p_chlapcov" || prop == "p_dobrovolnych")
                return str;

            if (str == "0") return ""; // miesto 0 chceme prazdny retazec
            return str;

        }

        /// <summary>
        /// Maps the three date names to the StartDate, EndDate and ReminderDate columns and formats
        /// them with GetDatumPropertyValue; other names are read as columns.
        /// </summary>
        public string GetUdalostiPropertyValue(DataRow row, string prop, string style)
        {
            string mainPropName;
            string secondPropName;
            ParseProperty(prop, out mainPropName, out secondPropName);

            FillReportTable("Udalosti", false);

            switch (mainPropName)
            {
                case "zaciatok":
                    return GetDatumPropertyValue((DateTime)row["StartDate"], secondPropName);
                case "koniec":
                    return GetDatumPropertyValue((DateTime)row["EndDate"], secondPropName);
                case "pripomienka":
                    return GetDatumPropertyValue((DateTime)row["ReminderDate"], secondPropName);
            }

            return row[prop].ToString();
        }

        /// <summary>
        /// Plain column read. GetCinnost_ucitelPropertyValue also uses it for rows found by
        /// CinnostID.
        /// </summary>
        public string GetCinnostPropertyValue(DataRow row, string prop, string style)
        {
            return row[prop].ToString();
        }

        /// <summary>
        /// Resolves "Cinnost-&gt;..." and "Ucitel-&gt;..." through the row's IDs, computes Namaha,
        /// and reads any other name as a column.
        /// </summary>
        public string GetCinnost_ucitelPropertyValue(DataRow row, string prop, string style)
        {
            this.FillReportTable("Student", false);

            string mainPropName;
            string secondPropName;
            ParseProperty(prop, out mainPropName, out secondPropName);

            switch (mainPropName)
            {
                case "Cinnost":
                    return GetCinnostPropertyValue(m_Form.m_DataManag.FindCinnost(ToInt(row["CinnostID"])), secondPropName, style);
                case "Ucitel":
                    return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID"])), secondPropName, style);
            }

            if (prop == "Namaha")
            {
                // Namaha is p_hodin times the linked Cinnost's p_narocnost, so 4 and 1.5 give "6".
                return (ToDouble(row["p_hodin"].ToString()) *
                    ToDouble(GetCinnostPropertyValue(m_Form.m_DataManag.FindCinnost(ToInt(row["CinnostID"])), "p_narocnost", style))).ToString();
            }

            return row[prop].ToString();
        }

        /// <summary>
        /// Adds each Ročník and Stupeň label with its internal name through AddPropertyNames, in
        /// the order called, using the given prefixes and required flag.
        /// </summary>
        public void AddRocnikStupenPropertyNames(StringBuilder sb, string prefixUser, string prefix, bool preTriedu, bool required)
        {
            AddPropertyNames(sb, prefixUser, "Ročník", prefix, "p_rocnik", required);
            AddPropertyNames(sb, prefixUser, "Ročník číslom", prefix, "rocnik_cislom", required);
            AddPropertyNames(sb, prefixUser, "Ročník maď.", prefix, "p_rocnikMad", required);
            AddPropertyNames(sb, prefixUser, "Ročník nem.", prefix, "p_rocnikNem", required);
            AddPropertyNames(sb, prefixUser, "Ročník ukr.", prefix, "p_rocnikUkr", required);
            AddPropertyNames(sb, prefixUser, "Ročníka", prefix, "p_rocnik_pad", required);

            AddPropertyNames(sb, prefixUser, "Ročník nasledujúci", prefix, "p_rocnik_dalsi", required);
            AddPropertyNames(sb, prefixUser, "Ročníka nasledujúceho", prefix, "p_rocnik_dalsi_pad", required);
            AddPropertyNames(sb, prefixUser, "Ročník nasledujúci číslom", prefix, "rocnik_dalsi_cislom", required);
            AddPropertyNames(sb, prefixUser, "Ročník nasledujúci maď.", prefix, "p_rocnik_dalsiMad", required);

            AddPropertyNames(sb, prefixUser, "Ročník na triedenie", prefix, "rocnik_cislom00", required);

            {
                AddPropertyNames(sb, prefixUser, "Stupeň", prefix, "stupen", required);
                AddPropertyNames(sb, prefixUser, "Stupeň rímsky", prefix, "stupen_rimsky", required);
                AddPropertyNames(sb, prefixUser, "Stupeň slovom", prefix, "stupen_slovom", required);
                AddPropertyNames(sb, prefixUser, "Stupeň slovom 2.pád", prefix, "stupen_slovom_2pad", required);
                AddPropertyNames(sb, prefixUser, "Stupeň slovom 1.2.pád podľa časti", prefix, "stupen_slovom_12pad", required);
                AddPropertyNames(sb, prefixUser, "Stupeň nasledujúci rok", prefix, "stupen_dalsi", required);
                AddPropertyNames(sb, prefixUser, "Stupeň nasledujúci rok rímsky", prefix, "stupen_dalsi_rimsky", required);
                AddPropertyNames(sb, prefixUser, "Stupeň nasledujúci rok slovom", prefix, "stupen_dalsi_slovom", required);
                AddPropertyNames(sb, prefixUser, "Stupeň nasledujúci rok slovom 2.pád", prefix, "stupen_dalsi_slovom_2pad", required);

                // When preTriedu is true, the "Rozšírené" and "Časť" entries are left out and only
                // the Ročník and Stupeň ones are added.
                if (!preTriedu)
                {
                    AddPropertyNames(sb, prefixUser, "Rozšírené áno nie", prefix, "stupen_rozsirene_stav_ano_nie", required);
                    AddPropertyNames(sb, prefixUser, "Rozšírené 1 0", prefix, "stupen_rozsirene_stav_0_1", required);
                    AddPropertyNames(sb, prefixUser, "Rozšírené či základné", prefix, "stupen_rozsirene_slovom", required);
                    AddPropertyNames(sb, prefixUser, "Rozšírené či základné štúdium", prefix, "stupen_rozsirene_studium_slovom", required);
                    AddPropertyNames(sb, prefixUser, "Rozšírené či základné štúdium 2.pád", prefix, "stupen_rozsirene_studium_slovom_2pad", required);

                    AddPropertyNames(sb, prefixUser, "Rozšírené či základné štúdium nasledujúce 2.pád", prefix, "stupen_dalsi_rozsirene_studium_slovom_2pad", required);

                    AddPropertyNames(sb, prefixUser, "Časť", prefix, "cast", required);
                    AddPropertyNames(sb, prefixUser, "Časť 2.pád", prefix, "cast_slovom_2pad", required);
                    AddPropertyNames(sb, prefixUser, "Časť 4.pád", prefix, "cast_slovom_4pad", required);
                    AddPropertyNames(sb, prefixUser, "Časť nasledujúca", prefix, "cast_dalsi", required);
                    AddPropertyNames(sb, prefixUser, "Časť nasledujúca 2.pád", prefix, "cast_dalsi_slovom_2pad", required);
                    AddPropertyNames(sb, prefixUser, "Časť nasledujúca 4.pád", prefix, "cast_dalsi_slovom_4pad", required);
                }
            }
        }
    }
}

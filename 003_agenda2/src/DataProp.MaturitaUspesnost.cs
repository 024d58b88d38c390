/*
 * Produces text for printed school reports: ordinal words for years and grade levels in several
 * languages, a one-decimal mark format with a decimal comma, and the pass or fail verdict of the
 * school-leaving exam. GetRocnikString handles its own special cases first and passes everything
 * else to GetRokDochadzkyString. Any branch there that has no word for the value falls through to
 * the final table, and numbers outside that table come back as digits.
 * GetMaturitaUspesnostProperty reads a second-semester report row, up to seven exam-subject slots
 * and the latest resit rows from the main form's data set. It builds one verdict, a count and a
 * text buffer, and prop picks which of these is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MainTools;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Returns an ordinal word for a year of attendance in the given language code. The code is
        /// case-insensitive, and unknown or null codes use Slovak.
        /// </summary>
        public static string GetRokDochadzkyString(int rok, string lang, string koncovka)
        {
            // The null check comes first because ToLower on null would throw. A null or empty code
            // matches none of the branches below and goes straight to the final table.
            if (lang != null && lang != "")
                lang = lang.ToLower();

            // A branch returns only for the values listed in its switch. Any other value leaves
            // the branch and reaches the final table below. For example, code "fra" with year 5
            // returns "piaty", and code "nem" with year 11 returns "jedenásty".
            if (lang == "mad")
            {
                // Only this branch and the final table have a word for year 0. Every other branch
                // falls through for 0.
                switch (rok)
                {
                    case 0: return "nulladik";
                    case 1: return "ELSŐ".ToLower();
                    case 2: return "második";
                    case 3: return "harmadik";
                    case 4: return "negyedik";
                    case 5: return "ötödik";
                    case 6: return "hatodik";
                    case 7: return "hetedik";
                    case 8: return "nyolcadik";
                    case 9: return "kilencedik";
                    case 10: return "tizedik";
                }
            }
            else if (lang == "nem")
            {
                switch (rok)
                {
                    case 1: return "erstes";
                    case 2: return "zweites";
                    case 3: return "drittes";
                    case 4: return "viertes";
                    case 5: return "fünftes";
                    case 6: return "sechstes";
                    case 7: return "siebtes";
                    case 8: return "achtes";
                    case 9: return "neuntes";
                    case 10: return "zehntes";
                }
            }
            else if (lang == "ang")
            {
                // This branch has words up to year 12, which is more than most other branches.
                // Years 13 to 15 still fall through to the final table.
                switch (rok)
                {
                    case 1: return "first";
                    case 2: return "second";
                    case 3: return "third";
                    case 4: return "fourth";
                    case 5: return "fifth";
                    case 6: return "sixth";
                    case 7: return "seventh";
                    case 8: return "eighth";
                    case 9: return "ninth";
                    case 10: return "tenth";
                    case 11: return "eleventh";
                    case 12: return "twelfth";
                }
            }
            else if (lang == "fra")
            {
                // Only years 1 to 4 are listed here, so year 5 and above fall through to the final
                // table.
                switch (rok)
                {
                    case 1: return "première";
                    case 2: return "deuxième";
                    case 3: return "troisième";
                    case 4: return "quatrième";
                }
            }
            else if (lang == "spa")
            {
                // s stays null for years outside 1 to 10. The null test below then skips the
                // return, so those years reach the final table.
                string s = null;
                switch (rok)
                {
                    case 1: s = "primero"; break;
                    case 2: s = "segundo"; break;
                    case 3: s = "tercero"; break;
                    case 4: s = "cuarto"; break;
                    case 5: s = "quinto"; break;
                    case 6: s = "sexto"; break;
                    case 7: s = "séptimo"; break;
                    case 8: s = "octavo"; break;
                    case 9: s = "noveno"; break;
                    case 10: s = "décimo"; break;
                }
                // The koncovka parameter is read only in this branch and the "rus" branch. Any
                // ending other than "a" returns the word unchanged.
                if (s != null)
                {
                    // The Spanish masculine form ending in "o" becomes feminine when the ending
                    // "a" is requested. For example, "primero" becomes "primera".
                    if (koncovka == "a" && s.EndsWith("o"))
                        return s.Substring(0, s.Length - 1) + koncovka;
                    // Every listed word ends in "o", so the feminine rewrite above always applies
                    // when the ending "a" is passed.
                    return s;
                }
            }
            else if (lang == "rus")
            {
                // As in the branch above, s stays null for unlisted years and the code falls
                // through to the final table.
                string s = null;
                switch (rok)
                {
                    case 1: s = "первый"; break;
                    case 2: s = "второй"; break;
                    case 3: s = "третий"; break;
                    case 4: s = "четвертий"; break;
                    case 5: s = "п'ятий"; break;
                    case 6: s = "шостий"; break;
                    case 7: s = "сьомий"; break;
                    case 8: s = "восьмий"; break;
                    case 9: s = "дев'ятий"; break;
                    case 10: s = "десятий"; break;
                }
                // An ending other than "o", or a null one, returns the base form unchanged.
                if (s != null)
                {
                    // The ending "o" asks for the genitive form. Years 1 to 3 have fixed forms,
                    // and the rest replace the final "ий" with "ого", for example "шостий" becomes
                    // "шостого".
                    if (koncovka == "o")
                    {
                        switch (rok)
                        {
                            case 1: return "первого";
                            case 2: return "второго";
                            case 3: return "третьего";
                            default:
                                // All the listed words for years 4 to 10 end in "ий", so this
                                // rewrite applies to each of them. Because of the guard, a word
                                // without that ending would be returned unchanged.
                                if (s.EndsWith("ий"))
                                    return s.Substring(0, s.Length - 2) + "ого";
                                // This break leaves only the inner switch. Control then reaches
                                // the return of the unchanged base form below.
                                break;
                        }
                    }
                    return s;
                }
            }
            else if (lang == "rsn" || lang == "ukr")
            {
                // Two codes share this table. Unlike the "rus" branch, this one ignores koncovka.
                switch (rok)
                {
                    case 1: return "перший";
                    case 2: return "другий";
                    case 3: return "третій";
                    case 4: return "четвертий";
                    case 5: return "п'ятий";
                    case 6: return "шостий";
                    case 7: return "сьомий";
                    case 8: return "восьмий";
                    case 9: return "дев'ятий";
                    case 10: return "десятий";
                }
            }
            else if (lang == "tal")
            {
                switch (rok)
                {
                    case 1: return "primo";
                    case 2: return "secondo";
                    case 3: return "terzo";
                    case 4: return "quarto";
                    case 5: return "quinto";
                    case 6: return "sesto";
                    case 7: return "settimo";
                    case 8: return "ottavo";
                    case 9: return "nono";
                    case 10: return "decimo";
                }
            }
            else if (lang == "bul")
            {
                switch (rok)
                {
                    case 1: return "първи";
                    case 2: return "втори";
                    case 3: return "трети";
                    case 4: return "четвърти";
                    case 5: return "пети";
                    case 6: return "шести";
                    case 7: return "седми";
                    case 8: return "осми";
                    case 9: return "девети";
                    case 10: return "десети";
                }
            }

            // aj pre default
            switch (rok)
            {
                // Every language falls back to this table. Its words for 0 to 15 are returned
                // whatever lang was passed.
                case 0: return "nultý";
                case 1: return "prvý";
                case 2: return "druhý";
                case 3: return "tretí";
                case 4: return "štvrtý";
                case 5: return "piaty";
                case 6: return "šiesty";
                case 7: return "siedmy";
                case 8: return "ôsmy";
                case 9: return "deviaty";
                case 10: return "desiaty";
                case 11: return "jedenásty";
                case 12: return "dvanásty";
                case 13: return "trinásty";
                case 14: return "štrnásty";
                case 15: return "pätnásty";
            }
            // Values outside 0 to 15 come back as plain digits.
            return rok.ToString();
        }

        /// <summary>
        /// Returns the Slovak genitive form of a grade level. The rokDochadzky parameter is not
        /// read.
        /// </summary>
        public static string GetRocnikaString(int rocnik, int rokDochadzky, bool specialnaZakladnaSkola)
        {
            // This check has to come before the switch. Without it, case 0 would return the
            // generic zero form for special schools too.
            if (specialnaZakladnaSkola && rocnik == 0)
                return "prípravného";

            switch (rocnik)
            {
                case 0: return "nultého";
                case 1: return "prvého";
                case 2: return "druhého";
                case 3: return "tretieho";
                case 4: return "štvrtého";
                case 5: return "piateho";
                case 6: return "šiesteho";
                case 7: return "siedmeho";
                case 8: return "ôsmeho";
                case 9: return "deviateho";
                case 10: return "desiateho";
                case 11: return "jedenásteho";
                case 12: return "dvanásteho";
                case 13: return "trinásteho";
                case 14: return "štrnásteho";
                case 15: return "pätnásteho";
            }
            // Grade levels outside 0 to 15 come back as digits. For example, 16 returns "16".
            return rocnik.ToString();
        }

        /// <summary>
        /// The German masculine forms differ from the neuter forms used for years of attendance.
        /// Every other language is delegated to GetRokDochadzkyString without an ending.
        /// </summary>
        public static string GetRocnikString(int rocnik, int rokDochadzky, string lang, bool specialnaZakladnaSkola)
        {
            // lang is compared here without lowercasing, unlike in GetRokDochadzkyString. So "MAD"
            // gets the generic preparatory word, and "NEM" skips the masculine table below and
            // receives the delegated neuter form.
            if (specialnaZakladnaSkola && rocnik == 0)
            {
                // Any language code other than exactly "mad", including null, gets the default
                // preparatory word.
                if (lang == "mad")
                    return "előkészítő";
                return "prípravný";
            }

            //so specialnaZakladnaSkola uz nie je nikde dalej niazane!!!
            if (lang == "nem")
            {
                // Grade levels outside 1 to 10 leave this switch and are delegated. For example,
                // "nem" with level 11 is delegated, the "nem" branch there has no 11 either, and
                // the final table returns "jedenásty".
                switch (rocnik)
                {
                    case 1: return "erster";
                    case 2: return "zweiter";
                    case 3: return "dritter";
                    case 4: return "vierter";
                    case 5: return "fünfter";
                    case 6: return "sechster";
                    case 7: return "siebter";
                    case 8: return "achter";
                    case 9: return "neunter";
                    case 10: return "zehnter";
                }
            }
            // Passing a null ending means the "spa" and "rus" branches return their base forms,
            // never the feminine or genitive variants.
            return GetRokDochadzkyString(rocnik, lang, null);
        }

        public string GetMaturitaPropertyValueFromStudentID(System.Data.DataRow row, string prop, string style)
        {
            // The exam row is found through the StudentID column of the given data row, which
            // ToInt converts. The property lookup and formatting are then left to
            // GetMaturitaPropertyValue.
            MainDataSet.MaturitaRow mr = m_Form.m_DataManag.FindMaturitaStudentID(ToInt(row["StudentID"]));
            return GetMaturitaPropertyValue(mr, prop, style);
        }

        /// <summary>
        /// Drops a trailing percent sign and formats the value to one decimal place with a decimal
        /// comma. For example, "12.34%" becomes "12,3". Values that fail to parse come back with
        /// the comma already swapped in.
        /// </summary>
        public static string znamka1desatinneBezPercenta(string val)
        {
            // A null val throws here, because EndsWith is called without a null check.
            if (val.EndsWith("%"))
                val = val.TrimEnd('%');
            // The comma swap happens before parsing, so StrToDouble receives the comma form. The
            // value it returns decides the output.
            val = val.Trim().Replace(".", ",");
            double d;
            // A parsed value of exactly -1 is treated as a parse failure and left unformatted.
            if ((d = Tools.StrToDouble(val, -1)) != -1)
                val = string.Format("{0:0.0}", d).Replace(".", ",");
            return val;
        }

        /// <summary>
        /// Decides whether the student passed the school-leaving exam and returns the result in the
        /// form chosen by prop. The supported forms are pass/fail text, a tooltip with reasons,
        /// crossed-out markers, a failed-subject list and a failed-subject count.
        /// </summary>
        public static string GetMaturitaUspesnostProperty(MainForm m_Form, MaturitaFullRow mfr, string prop, int poradieOpravna, string ibaPredmetKoncovka)
        {
            // The verdict starts as passed, and each check below can only set it to failed, never
            // back. So one failure anywhere decides the result.
            bool uspesne = true;

            // In these three modes, and in tooltip mode, scanning goes on after a failure. The
            // other modes stop at the first failed subject.
            Boolean bude_pocitat_len_neuspesne_predmety = (prop == "neuspesne_predmety" || prop == "neuspesne_predmety_mena" || prop == "neuspesne_predmety_pocet");
            Boolean bude_tooltip = (prop == "tooltip");
            // The buffer is created lazily on the first failure, so it stays null when nothing
            // failed. It holds reasons in tooltip mode and plain subject names in the list modes.
            System.Text.StringBuilder tooltip = null;
            // This counts failed subjects only. The second-semester failure below sets the verdict
            // but is never counted here.
            int neuspesne_predmety_pocet = 0;

            // Rows with no YearID fall back to 2011, which selects the pre-2012 rules below.
            int rok = 2011;

            if (!mfr.MaturitaRow.IsYearIDNull())
            {
                // rok is the year that selects the rule set in the threshold checks below, so the
                // resit adjustment that follows can move a student onto the older rules.
                rok = mfr.MaturitaRow.YearID;

                //zistenie, ci opravuju po Vianociach/Novom roku
                if (poradieOpravna > 0)
                {
                    // DateTime.MinValue means no resit date was found. The date comparison below
                    // is skipped in that case, and rok stays at YearID.
                    DateTime p_cas_posledna = DateTime.MinValue;
                    // Looks up this student's resit rows up to the requested round for the same
                    // attempt, newest round first, so the first row is the latest applicable
                    // resit.
                    MainDataSet.MaturitaOpravnaRow[] mr = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + mfr.StudentID + " AND poradie<=" + poradieOpravna + " AND Opakovanie=" + mfr.Opakovanie, "poradie DESC");
                    if (mr.Length > 0)
                    {
                        // Only the newest matching row is read. If it has no date, rok is not
                        // adjusted, even when older rounds have dates.
                        if (!mr[0].Isp_casNull())
                        {
                            p_cas_posledna = mr[0].p_cas;
                        }
                    }
                    // A latest resit taken before 1 April of the year after YearID is judged under
                    // the previous year's rules. For example, with YearID 2012 and a resit on 15
                    // March 2013, rok drops to 2011.
                    if (p_cas_posledna != DateTime.MinValue && p_cas_posledna.CompareTo(new DateTime(mfr.MaturitaRow.YearID + 1, 4, 1)) < 0)
                    {
                        rok--;
                    }
                }
            }

            // The report-card row is looked up with copy number 0 for the same student and year.
            // The lookup is skipped entirely when YearID is null.
            MainDataSet.VysvedcenieRow vyr = mfr.MaturitaRow.IsYearIDNull() ? null : m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)mfr.GetProp("StudentID"), (int)mfr.GetProp("YearID"), 0);
            if (vyr != null)
            {
                if (!vyr.Isp_prospech_2Null())
                {
                    // Both tests are case-insensitive substring checks on the lowered text, so any
                    // capitalisation of these words matches.
                    bool neklasifikovany = vyr.p_prospech_2.ToLower().Contains("neklasifik");
                    // A "neprospel" result always counts as a failure. A "neklasifik" result
                    // counts only when at least one of the PredmetID1, PVolitID1 or VolitID1
                    // columns is filled.
                    if ((neklasifikovany || vyr.p_prospech_2.ToLower().Contains("neprospel")) && (!neklasifikovany || vyr["PredmetID1"] != DBNull.Value || vyr["PVolitID1"] != DBNull.Value || vyr["VolitID1"] != DBNull.Value))
                    {
                        uspesne = false;
                        // This reason is recorded only in tooltip mode, so the list modes collect
                        // comma-separated subject names alone.
                        if (bude_tooltip)
                        {
                            if (tooltip == null)
                                tooltip = new System.Text.StringBuilder();
                            else
                                tooltip.Append(", ");
                            // The stored text is appended as written, followed by the semester
                            // label. In tooltip mode it is the first reason, because the subject
                            // loop runs after this check.
                            tooltip.Append(vyr.p_prospech_2 + " v 2. polroku");
                        }
                    }
                }
            }

            // Each entry is a column-name suffix. It is appended to column prefixes such as
            // p_maturita_p, p_ustna_ and p_pisomna_ to read that subject's slot.
            List<String> zoznamPredmetov = new List<string>();
            // A non-empty ibaPredmetKoncovka restricts the check to that one subject suffix.
            // Otherwise exam slots 1 to 7 (p_maturita_p1 to p_maturita_p7) are examined.
            if (ibaPredmetKoncovka != null && ibaPredmetKoncovka != "")
                zoznamPredmetov.Add(ibaPredmetKoncovka);
            else
            {
                for (int i = 1; i <= 7; i++)
                    zoznamPredmetov.Add(i.ToString());
            }
            foreach (String koncovka in zoznamPredmetov)
            {
                {
                    // The oral mark is read before the slot check. A slot with no subject assigned
                    // is still skipped below, whatever its oral column holds.
                    string ustna = mfr.GetProp("p_ustna_" + koncovka).ToString().Trim();

                    // A slot that is DBNull or null has no subject assigned, so all of its marks
                    // are ignored. With a single requested suffix, that means no subject checks
                    // run at all.
                    if (mfr.GetProp("p_maturita_p" + koncovka) != DBNull.Value && mfr.GetProp("p_maturita_p" + koncovka) != null)
                    {
                        // The slot value is cast straight to int and used as the subject key. A
                        // subject ID with no matching Predmet row skips the slot.
                        MainDataSet.PredmetRow ppr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)mfr.GetProp("p_maturita_p" + koncovka));
                        if (ppr != null)
                        {
                            string predmet_skratka = ppr["p_skratka"].ToString().Trim();
                            // Subjects are listed by abbreviation and fall back to the full name
                            // when the abbreviation is blank. For "neuspesne_predmety_mena" the
                            // full name is always used.
                            if (predmet_skratka == "" || prop == "neuspesne_predmety_mena")
                                predmet_skratka = ppr["p_meno"].ToString().Trim();

                            string praktik = mfr.GetProp("p_praktik_" + koncovka).ToString().Trim();
                            // Percent signs are stripped from the written and final parts so that
                            // plain numbers reach StrToDouble later. A "percent/grade" written
                            // value keeps its slash for the grade check below.
                            string pisomna = mfr.GetProp("p_pisomna_" + koncovka).ToString().Trim().Trim('%').Trim();
                            string zaverecna = mfr.GetProp("p_maturita_z" + koncovka).ToString().Trim().Trim('%').Trim();

                            // When a resit round is given, non-empty marks from the latest resit
                            // row for this subject replace the original marks. Each part is
                            // replaced only if the student takes that part in the resit.
                            if (poradieOpravna > 0)
                            {
                                // This is the same newest-first query as the date lookup above,
                                // narrowed to this subject, so mr[0] is the latest resit row for
                                // it within the requested round.
                                MainDataSet.MaturitaOpravnaRow[] mr = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + mfr.StudentID + " AND PredmetID=" + ppr.PredmetID + " AND poradie<=" + poradieOpravna + " AND Opakovanie=" + mfr.Opakovanie, "poradie DESC");
                                if (mr.Length > 0)
                                {
                                    // The oral and practical marks are both replaced under the
                                    // same participation check. The written and final parts each
                                    // have their own check below.
                                    if (frmMaturitaOpravna.ZucastnujeSaUfic(mr[0]))
                                    {
                                        string p_ustna = mr[0]["p_ustna"].ToString().Trim();
                                        if (p_ustna != "")
                                            ustna = p_ustna;
                                        p_ustna = mr[0]["p_praktik"].ToString().Trim();
                                        if (p_ustna != "")
                                            praktik = p_ustna;
                                    }
                                    if (frmMaturitaOpravna.ZucastnujeSaPfic(mr[0]))
                                    {
                                        string p_pisomna = mr[0]["p_pisomna"].ToString().Trim().Trim('%').Trim();
                                        if (p_pisomna != "")
                                            pisomna = p_pisomna;
                                    }
                                    if (frmMaturitaOpravna.ZucastnujeSaPfec(mr[0]))
                                    {
                                        string p_maturita_z = mr[0]["p_maturita_z"].ToString().Trim().Trim('%').Trim();
                                        if (p_maturita_z != "")
                                            zaverecna = p_maturita_z;
                                    }
                                }
                            }

                            // This flag is reset for each subject, so a subject is listed and
                            // counted at most once, under the first failure reason found, even
                            // when several parts fail.
                            bool ohodnotene_znamkou_x = false;

                            // A leading "x" marks the part as manually set to failed. The prefix
                            // is stripped so the rest of the value still goes through the grade
                            // checks below.
                            if (ustna != null && ustna.StartsWith("x"))
                            {
                                uspesne = false;
                                ustna = ustna.Substring(1);
                                // In the plain pass/fail modes the first failure ends the whole
                                // subject loop, because uspesne cannot become true again. Only the
                                // tooltip and list modes keep scanning to collect every failed
                                // subject.
                                if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                    break;
                                if (!ohodnotene_znamkou_x)
                                {
                                    ohodnotene_znamkou_x = true;
                                    // In the list modes the buffer collects names here too. Only
                                    // the explanatory prefix below is limited to tooltip mode, so
                                    // list output reads as bare names separated by commas.
                                    if (tooltip == null)
                                        tooltip = new System.Text.StringBuilder();
                                    else
                                        tooltip.Append(", ");
                                    if (bude_tooltip)
                                        tooltip.Append("ústna časť nastavená neúspešná ");
                                    tooltip.Append(predmet_skratka);
                                    neuspesne_predmety_pocet++;
                                }
                            }

                            // The same marker rules apply to the written part. The stripped value
                            // then feeds both the "/5" grade check and the 25% threshold below.
                            if (pisomna != null && pisomna.StartsWith("x"))
                            {
                                uspesne = false;
                                pisomna = pisomna.Substring(1);
                                if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                    break;
                                if (!ohodnotene_znamkou_x)
                                {
                                    ohodnotene_znamkou_x = true;
                                    if (tooltip == null)
                                        tooltip = new System.Text.StringBuilder();
                                    else
                                        tooltip.Append(", ");
                                    if (bude_tooltip)
                                        tooltip.Append("PFIČ nastavená neúspešná ");
                                    tooltip.Append(predmet_skratka);
                                    neuspesne_predmety_pocet++;
                                }
                            }
                            // A stripped final-part value still goes through the 33% and 25%
                            // thresholds. For example, "x20" fails here, and "20" would count as
                            // low later, but the subject is counted only once.
                            if (zaverecna != null && zaverecna.StartsWith("x"))
                            {
                                uspesne = false;
                                zaverecna = zaverecna.Substring(1);
                                if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                    break;
                                if (!ohodnotene_znamkou_x)
                                {
                                    ohodnotene_znamkou_x = true;
                                    if (tooltip == null)
                                        tooltip = new System.Text.StringBuilder();
                                    else
                                        tooltip.Append(", ");
                                    if (bude_tooltip)
                                        tooltip.Append("PFEČ nastavená neúspešná ");
                                    tooltip.Append(predmet_skratka);
                                    neuspesne_predmety_pocet++;
                                }
                            }
                            // The stripped practical mark is compared with "5" at the end of the
                            // subject checks. It does not take part in the percentage thresholds.
                            if (praktik != null && praktik.StartsWith("x"))
                            {
                                uspesne = false;
                                praktik = praktik.Substring(1);
                                if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                    break;
                                if (!ohodnotene_znamkou_x)
                                {
                                    ohodnotene_znamkou_x = true;
                                    if (tooltip == null)
                                        tooltip = new System.Text.StringBuilder();
                                    else
                                        tooltip.Append(", ");
                                    if (bude_tooltip)
                                        tooltip.Append("praktická časť nastavená neúspešná ");
                                    tooltip.Append(predmet_skratka);
                                    neuspesne_predmety_pocet++;
                                }
                            }
                            // A written result in the form "percent/grade" fails on its own when
                            // the grade after the slash is 5. For example, "20/5" fails here even
                            // before the percentage checks.
                            if (pisomna != "")
                            {
                                // Only the text after the first slash is compared, after trimming.
                                // "30/5" fails here, but "30/4" or a value without a slash goes on
                                // to the threshold checks.
                                int spr = pisomna.IndexOf('/');
                                if (spr >= 0 && pisomna.Substring(spr + 1).Trim() == "5")
                                {
                                    uspesne = false;
                                    if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                        break;
                                    if (!ohodnotene_znamkou_x)
                                    {
                                        ohodnotene_znamkou_x = true;
                                        if (tooltip == null)
                                            tooltip = new System.Text.StringBuilder();
                                        else
                                            tooltip.Append(", ");
                                        if (bude_tooltip)
                                            tooltip.Append("päťka z PFIČ ");
                                        tooltip.Append(predmet_skratka);
                                        neuspesne_predmety_pocet++;
                                    }
                                }
                            }
                            // The oral mark is compared as exact text. After any "x" is stripped,
                            // "x5" becomes "5" and lands here as well, so the percentage checks in
                            // the else branch are skipped for that subject.
                            if (ustna == "5")
                            {
                                uspesne = false;
                                if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                    break;
                                if (!ohodnotene_znamkou_x)
                                {
                                    ohodnotene_znamkou_x = true;
                                    if (tooltip == null)
                                        tooltip = new System.Text.StringBuilder();
                                    else
                                        tooltip.Append(", ");
                                    if (bude_tooltip)
                                        tooltip.Append("päťka z ");
                                    tooltip.Append(predmet_skratka);
                                    neuspesne_predmety_pocet++;
                                }
                            }
                            else
                            {
                                // Before 2012 the percentage thresholds apply only with an oral
                                // mark of 4. From 2012 they apply for every oral mark except 5,
                                // which has already failed above.
                                bool kontrola25 = false;
                                // Before 2012, oral marks 1 to 3, an empty mark or any other text
                                // skip the thresholds entirely. Such a subject can then fail only
                                // through a marker, a written grade of 5 or a practical 5.
                                if (ustna == "4")
                                    kontrola25 = true;
                                else if ( rok >= 2012)
                                    kontrola25 = true;

                                if (kontrola25)
                                {
                                    // The 33% test is computed once here. The 2012 branch without
                                    // a written part recomputes it at 25% for oral marks 1 to 3.
                                    bool ci_z_zaverecnej = false;
                                    if (zaverecna != "")
                                    {
                                        // An unparseable value becomes 100, so it never counts as
                                        // low. The final part is low at 33 or below.
                                        double p = Tools.StrToDouble(zaverecna, 100);

                                        if (p <= 33)
                                            ci_z_zaverecnej = true;
                                    }

                                    bool pisomna_ci = false;
                                    if (pisomna != "")
                                    {
                                        // pisomna is overwritten with the percentage part. The
                                        // 2012 test below then sees the stripped value, so "/4"
                                        // becomes empty and is judged as if there were no written
                                        // part.
                                        int spr = pisomna.IndexOf('/');
                                        if (spr >= 0)
                                        {
                                            // Only the percentage before the slash is kept for the
                                            // 25% threshold. For example, "24/4" becomes "24",
                                            // which counts as low.
                                            string spr1 = pisomna.Substring(0, spr).Trim().Trim('%').Trim();
                                            pisomna = spr1;
                                        }
                                        // A value that cannot be parsed becomes 100, so it never
                                        // counts as low. For example, "24" parses to 24, which is
                                        // at most 25, so pisomna_ci becomes true.
                                        double p = Tools.StrToDouble(pisomna, 100);

                                        if (p <= 25)
                                            pisomna_ci = true;
                                    }

                                    if (rok >= 2012)
                                    {
                                        if (pisomna != "")
                                        {
                                            // From 2012, with a written part and an oral mark of 1
                                            // to 3 or none, the subject fails only when both the
                                            // final part is at most 33% and the written part is at
                                            // most 25%.
                                            if (ustna == "1" || ustna == "2" || ustna == "3" || ustna == "")
                                            {
                                                // Both low results are needed together here. For
                                                // example, 30% final with 40% written passes, while
                                                // 30% final with 20% written fails.
                                                if (ci_z_zaverecnej)
                                                    if (pisomna_ci)
                                                    {
                                                        uspesne = false;
                                                        if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                                            break;
                                                        if (!ohodnotene_znamkou_x)
                                                        {
                                                            ohodnotene_znamkou_x = true;
                                                            if (tooltip == null)
                                                                tooltip = new System.Text.StringBuilder();
                                                            else
                                                                tooltip.Append(", ");
                                                            if (bude_tooltip)
                                                                tooltip.Append("nie viac ako 33% z PFEČ a nie viac ako 25% z PFIČ ");
                                                            tooltip.Append(predmet_skratka);
                                                            neuspesne_predmety_pocet++;
                                                        }
                                                    }
                                            }
                                            else if (ustna == "4")
                                            {
                                                // With an oral mark of 4, either low percentage
                                                // fails on its own. The written check runs first, so
                                                // when both are low only the 25% reason is shown and
                                                // the subject is counted once.
                                                if (pisomna_ci)
                                                {
                                                    uspesne = false;
                                                    if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                                        break;
                                                    if (!ohodnotene_znamkou_x)
                                                    {
                                                        ohodnotene_znamkou_x = true;
                                                        if (tooltip == null)
                                                            tooltip = new System.Text.StringBuilder();
                                                        else
                                                            tooltip.Append(", ");
                                                        if (bude_tooltip)
                                                            tooltip.Append("nie viac ako 25% z PFIČ ");
                                                        tooltip.Append(predmet_skratka);
                                                        neuspesne_predmety_pocet++;
                                                    }
                                                }

                                                if (ci_z_zaverecnej)
                                                {
                                                    uspesne = false;
                                                    if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                                        break;
                                                    if (!ohodnotene_znamkou_x)
                                                    {
                                                        ohodnotene_znamkou_x = true;
                                                        if (tooltip == null)
                                                            tooltip = new System.Text.StringBuilder();
                                                        else
                                                            tooltip.Append(", ");
                                                        if (bude_tooltip)
                                                            tooltip.Append("nie viac ako 33% z PFEČ ");
                                                        tooltip.Append(predmet_skratka);
                                                        neuspesne_predmety_pocet++;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a written part, the final-part threshold
                                            // drops to 25% for oral marks 1 to 3. For example, 30%
                                            // passes here but would count as low at mark 4.
                                            if (ustna == "1" || ustna == "2" || ustna == "3" || ustna == "" )
                                            {
                                                // The 33% result from above is thrown away and the
                                                // final part is parsed again, so only 25% or less
                                                // fails in this case.
                                                ci_z_zaverecnej = false;
                                                if (zaverecna != "")
                                                {
                                                    double p = Tools.StrToDouble(zaverecna, 100);

                                                    if (p <= 25)
                                                        ci_z_zaverecnej = true;
                                                }
                                                if (ci_z_zaverecnej)
                                                {
                                                    uspesne = false;
                                                    if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                                        break;
                                                    if (!ohodnotene_znamkou_x)
                                                    {
                                                        ohodnotene_znamkou_x = true;
                                                        if (tooltip == null)
                                                            tooltip = new System.Text.StringBuilder();
                                                        else
                                                            tooltip.Append(", ");
                                                        if (bude_tooltip)
                                                            tooltip.Append("nie viac ako 25% z PFEČ pri známke "+ustna+" ");
                                                        tooltip.Append(predmet_skratka);
                                                        neuspesne_predmety_pocet++;
                                                    }
                                                }
                                            }
                                            else if (ustna == "4")
                                            {
                                                // This reuses the 33% result computed before the
                                                // year split, so with an oral mark of 4 and no
                                                // written part, 30% fails.
                                                if (ci_z_zaverecnej)
                                                {
                                                    uspesne = false;
                                                    if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                                        break;
                                                    if (!ohodnotene_znamkou_x)
                                                    {
                                                        ohodnotene_znamkou_x = true;
                                                        if (tooltip == null)
                                                            tooltip = new System.Text.StringBuilder();
                                                        else
                                                            tooltip.Append(", ");
                                                        if (bude_tooltip)
                                                            tooltip.Append("nie viac ako 33% z PFEČ pri známke 4 ");
                                                        tooltip.Append(predmet_skratka);
                                                        neuspesne_predmety_pocet++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Before 2012 only an oral mark of 4 reaches this point,
                                        // and either low percentage fails the subject.
                                        if (ci_z_zaverecnej)
                                        {
                                            uspesne = false;
                                            if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                                break;
                                            if (!ohodnotene_znamkou_x)
                                            {
                                                ohodnotene_znamkou_x = true;
                                                if (tooltip == null)
                                                    tooltip = new System.Text.StringBuilder();
                                                else
                                                    tooltip.Append(", ");
                                                if (bude_tooltip)
                                                    tooltip.Append("nie viac ako 33% z PFEČ ");
                                                tooltip.Append(predmet_skratka);
                                                neuspesne_predmety_pocet++;
                                            }
                                        }
                                        if (pisomna_ci)
                                        {
                                            uspesne = false;
                                            if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                                break;
                                            if (!ohodnotene_znamkou_x)
                                            {
                                                ohodnotene_znamkou_x = true;
                                                if (tooltip == null)
                                                    tooltip = new System.Text.StringBuilder();
                                                else
                                                    tooltip.Append(", ");
                                                if (bude_tooltip)
                                                    tooltip.Append("nie viac ako 25% z PFIČ ");
                                                tooltip.Append(predmet_skratka);
                                                neuspesne_predmety_pocet++;
                                            }
                                        }
                                    }
                                }
                            }
                            // A practical mark of 5 fails the subject regardless of the other
                            // parts, unless the subject was already counted.
                            if (praktik == "5")
                            {
                                // This runs whether or not the oral mark was 5, so a practical 5
                                // is still checked when the threshold block was skipped.
                                uspesne = false;
                                if (!bude_pocitat_len_neuspesne_predmety && !bude_tooltip)
                                    break;
                                if (!ohodnotene_znamkou_x)
                                {
                                    ohodnotene_znamkou_x = true;
                                    if (tooltip == null)
                                        tooltip = new System.Text.StringBuilder();
                                    else
                                        tooltip.Append(", ");
                                    if (bude_tooltip)
                                        tooltip.Append("päťka z praktickej časti ");
                                    tooltip.Append(predmet_skratka);
                                    neuspesne_predmety_pocet++;
                                }
                            }
                        }
                    }
                }
            }

            // The tooltip check comes before the prop comparisons because "tooltip" matches none
            // of them. The verdict then includes the second-semester reason and every subject
            // reason collected.
            if (bude_tooltip)
            {
                // Tooltip mode returns the verdict followed by every collected reason, each
                // prefixed with its explanation.
                string res = uspesne ? "úspešne" : "neúspešne";
                if (tooltip != null && tooltip.Length > 0)
                    res += ", dôvod: " + tooltip.ToString();
                return res;
            }

            // These two return a single space for the crossed-out alternative and an empty string
            // otherwise, so a report can strike through the wrong word.
            if (prop == "vyskrt_uspesne")
            {
                // A failed verdict blanks the passed wording, so the passed word is the one
                // crossed out.
                if (!uspesne) return "";
                return " ";
            }
            else if (prop == "vyskrt_neuspesne")
            {
                if (!uspesne) return " ";
                return "";
            }
            else if (prop == "uspesne_ci_neuspesne")
            {
                if (!uspesne) return "neúspešne";
                return "úspešne";
            }
            else if (prop.StartsWith("uspesne_ci_neuspesne"))
            {
                // A language suffix after "uspesne_ci_neuspesne" selects a translated verdict.
                // Without a recognised suffix the method falls through and returns an empty
                // string.
                string jazyk = Tools.StripLangGetLang(prop);
                // When no language is found, this branch returns nothing itself. Control then
                // reaches the empty string at the end of the method.
                if (jazyk != null && jazyk != "")
                {
                    // The Slovak verdict word is the lookup key, and the translation depends on
                    // jazyk. rok here is the year after any resit adjustment.
                    string dt = GenerickeTlacivo.GetStaticTextPreklad(uspesne ? "úspešne" : "neúspešne", jazyk);
                    // For Spanish, from 2012, documents 406 and 407 use their own wording instead
                    // of the generic translation.
                    if (rok >= 2012 && jazyk.ToLower() == "spa" && m_Form.m_DataProp.m_lastReport != null)
                    {
                        if (m_Form.m_DataProp.m_lastReport.DokumentID == "407")
                        {
                            dt = uspesne ? "ha sido" : "no ha sido";
                        }
                        else if( m_Form.m_DataProp.m_lastReport.DokumentID == "406")
                        {
                            dt = uspesne ? "con éxito" : "sin éxito";
                        }

                    }
                    // Translated text goes through FixCodePage with the "UNIVERZAL" setting, and
                    // the plain Slovak verdicts above are returned without it.
                    return FixCodePage(dt, "UNIVERZAL");
                }
            }
            else if (prop == "neuspesne_predmety" || prop == "neuspesne_predmety_mena")
            {
                // The list modes return the comma-separated subject names collected above, or an
                // empty string when nothing failed.
                if (tooltip != null)
                    return tooltip.ToString();
                return "";
            }
            else if (prop == "neuspesne_predmety_pocet")
            {
                // The count includes each failed subject once. It also counts subjects that fail
                // only through "x" markers, but not the second-semester result.
                return neuspesne_predmety_pocet.ToString();
            }
            // Any prop not handled above, such as an unknown name, returns an empty string and not
            // an error.
            return "";
        }
    }
}

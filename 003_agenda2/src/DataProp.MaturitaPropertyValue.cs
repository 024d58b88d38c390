/*
 * Turns one property name of a maturita report into the text printed for a given MaturitaRow, all
 * inside one large method of the partial DataProp class. The name is tested in a fixed order
 * against language suffixes, then against a table part split off by ParseProperty, then against
 * prefixes, and the first branch that matches returns. Composed names call the method again on
 * their parts, so one request can recurse several levels. Instance state read throughout
 * (m_SelectedMaturitaOpravnaKtora, m_SelectedMaturitaOpravnaIbaOpravna, m_lastReport,
 * m_lastGenerickeTlacivo and m_Form with its dataset) decides whether retake rows from
 * MaturitaOpravna replace original values and which subjects are hidden. FillReportTable is called
 * before tables are read, and missing data mostly yields an empty string rather than an error.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using MainTools;
using System.Collections.Generic;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Vrati textovo reprezentaciu vlastnosti riadku v typednom datasete.
        /// Napriklad, pre prop == "Student->p_meno" najde v row stlpec "StudentID",
        /// spravy vyhladanie v tabulke Student a tej priradenom riadku vrati hodnotu stlpca p_meno
        /// formatovanu vhodnym sposobom - datumy ako retazec, znamky v styloch (ked je uvedeny style),
        /// boolean, atd.
        /// </summary>
        public string GetMaturitaPropertyValue(MainDataSet.MaturitaRow row, string prop, string style)
        {
            // Runs on every entry, so each recursive call made for a composed property repeats it
            // before the row is touched. Most tables used below are filled in the same way just
            // before their first lookup.
            FillReportTable("Maturita");

            // tableName and valuePart are assigned only by ParseProperty further down. The two
            // enter branches return before that and never use them.
            string tableName, valuePart;
            // Both casts run for every property, before any branch is chosen. A row whose
            // StudentID or Opakovanie is DBNull therefore makes the call throw an
            // InvalidCastException, whatever property is asked for. studentID and opakovanie later
            // go into the DataTable.Select filter strings and the MaturitaPredmetStudent lookups.
            int studentID = (int)row["StudentID"];
            int opakovanie = (int)row["Opakovanie"];
            // Properties ending in SK_enter_XYZ print the Slovak value together with the value in
            // language XYZ. Every suffix listed here is exactly 12 characters long, the same as
            // "SK_enter_MAD", so cutting by that length works for all of them.
            if ((prop.EndsWith("SK_enter_MAD") ||
                prop.EndsWith("SK_enter_UKR") ||
                prop.EndsWith("SK_enter_ALT") ||
                prop.EndsWith("SK_enter_NEM") ||
                prop.EndsWith("SK_enter_ANG") ||
                prop.EndsWith("SK_enter_FRA") ||
                prop.EndsWith("SK_enter_SPA") ||
                prop.EndsWith("SK_enter_BUL") ||
                prop.EndsWith("SK_enter_RUS") ||
                prop.EndsWith("SK_enter_TAL") ||
                prop.EndsWith("SK_enter_RSN"))
                )
            {
                // vlastnosti aj_zaver_ustna_SK_enter_XYZ, p_percentil_dNEM__XYZ
                string basicProp = prop.Substring(0, prop.Length - "SK_enter_MAD".Length); // odstrihneme aj "SK_enter_MAD"

                // ziskam basicProp bez jazyka
                string slovakValue = GetMaturitaPropertyValue(row, basicProp, style);

                // The last three characters are the language code, for example "NEM". It is
                // appended to the base property to fetch the foreign-language variant.
                string altLang = prop.Substring(prop.Length - 3);

                // ziskam cudzojazycnu hodnotu
                string otherValue = GetMaturitaPropertyValue(row, basicProp + altLang, style);

                // Only the part after the last "->" is tested for a mark prefix, so a linked
                // property such as "X->p_percentil_1" is still recognised.
                string lastProp = prop;
                // Example: prop "X->p_percentil_1_SK_enter_NEM" gives lastProp
                // "p_percentil_1_SK_enter_NEM", which still starts with p_percentil_. Because the
                // test is index > 0, a "->" at the very start of prop is not cut off, and lastProp
                // stays the whole string.
                int index = prop.LastIndexOf("->");
                if (index > 0)
                {
                    lastProp = prop.Substring(index + 2);
                }
                // For written marks, percentiles and final marks the two language variants usually
                // differ only in formatting. If they differ by at most one character, only the
                // Slovak value is printed, so the same number does not appear twice.
                if (lastProp.StartsWith("p_pisomna_") || lastProp.StartsWith("p_percentil_") || lastProp.StartsWith("p_maturita_z"))
                {
                    // ak sa hodnoty takmer nelisia, zobrazi sa len jedna
                    if (Tools.StringDistance(slovakValue, otherValue) <= 1)
                    {
                        // This early return exists only for the three mark prefixes. Every other
                        // property ending in an SK_enter suffix goes to the combined form below,
                        // even when the two values are identical.
                        return slovakValue;
                    }
                }

                // Both values come from full recursive calls with the same style. Each has
                // therefore already gone through its own retake, filter and formatting rules
                // before the two are combined here.
                return GetSKenterALTProperty(slovakValue, otherValue, false);
            }
            else if (prop.EndsWith("_enter_ALT"))
            {
                // vlastnost aj_zaver_ustna_enter_ALT, ktora sa ma zobrazit - naraz SK aj cudzojazycna
                string basicProp = prop.Substring(0, prop.Length - "_enter_ALT".Length); // odstrihneme aj "_enter_ALT"

                // ziskam basicProp bez jazyka, napr. aj_zaver_ustna
                string slovakValue = GetMaturitaPropertyValue(row, basicProp, style);

                // ziskam basicProp s cudzojazycnou priponou, napr. aj_zaver_ustnaALT
                string otherValue = GetMaturitaPropertyValue(row, basicProp + "ALT", style);

                // Only _enter_ALT endings not caught above reach this branch. "..._SK_enter_ALT"
                // matches the first branch because that branch is tested first. Example:
                // "aj_zaver_ustna_enter_ALT" reads "aj_zaver_ustna" and "aj_zaver_ustnaALT".
                // Unlike the SK branch, no near-equal check is made here, so both values are
                // always passed on.
                return GetSKenterALTProperty(slovakValue, otherValue, false);
            }

            // Retake values normally override the original marks. The exception is when no retake
            // is selected and the current report is one of the retake forms; there the original
            // marks are printed instead.
            bool bDoOpravneny = true;
            // This test does not treat a negative m_SelectedMaturitaOpravnaKtora as "none", so a
            // negative value keeps retake override on; later tests use <= 0 or > 0 instead. With
            // no last report, override stays on here, though a p_bez_oprav_N prefix can still turn
            // it off.
            if (m_SelectedMaturitaOpravnaKtora == 0 && m_lastReport != null)
            {
                // The three Control names are compared with ordinal, case-sensitive string
                // equality, so any other spelling or case keeps override on.
                if (m_lastReport.Control == "maturita_opravna" || m_lastReport.Control == "maturita_opravna_optional" || m_lastReport.Control == "maturita_opravna_nie")
                {
                    bDoOpravneny = false;
                }
            }

            // The null test that follows always succeeds, so a new MaturitaFullRow is built on
            // every call, including each recursive one. Nothing is cached between calls.
            MaturitaFullRow maturitaFullRow = null;
            if (maturitaFullRow == null)
            {
                // StudentProperty is filled before MaturitaFullRow is constructed from m_Form and
                // the row. From here on, most slot and mark reads go through
                // maturitaFullRow.GetProp, while a few branches index row directly.
                FillReportTable("StudentProperty", false, JeVyfillovanaTabulkaAllYears("Student"));
                maturitaFullRow = new MaturitaFullRow(m_Form, row);
            }

            // The property is split into tableName and valuePart. After this call, tableName is ""
            // when the property names no linked table.
            ParseProperty(prop, out tableName, out valuePart);
            // With an empty tableName the switch is skipped, and the property is handled only by
            // the tests that follow.
            if (tableName != "")
            {
                switch (tableName)
                {
                    case "Student":
                        // The student is found from the StudentID and YearID of this maturita row,
                        // converted with ToInt instead of the casts used above. valuePart is
                        // resolved by GetStudentPropertyValue with the same style.
                        return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), ToInt(row["YearID"])), valuePart, style);
                    case "p_skolsky_rok":
                        // Without a YearID there is no school year to format, so nothing is
                        // printed.
                        if (row.IsYearIDNull())
                        {
                            return "";
                        }
                        // The school year is represented by 1 September of YearID, so any date
                        // format in valuePart applies to that day. Example: YearID 2020 gives new
                        // DateTime(2020, 9, 1).
                        return GetDatumPropertyValue(new DateTime(row.YearID, 9, 1), valuePart);
                    case "zaverecna_skuska":
                        // A "zaverecna_skuska->x" property is re-parsed as just "x", so the rest
                        // of the method handles the inner property.
                        prop = valuePart;
                        // After this call, tableName and valuePart describe the inner property.
                        // break leaves the switch, so the new tableName is not dispatched by these
                        // cases again. It is seen only by the tableName tests further down, such
                        // as the p_cas_ or p_jazyk_skusky_ ones.
                        ParseProperty(prop, out tableName, out valuePart);
                        break;
                    // Picks the exam date to print. With a selected retake, the latest retake time
                    // up to that retake wins over the original date. Retakes without a time are
                    // ignored. If no date is found at all, an empty string is returned.
                    case "p_maturita_datum_rozbal":
                        DateTime datum = DateTime.MinValue;
                        // The original exam date from the row is the starting value. A DBNull date
                        // leaves MinValue, which serves as the "no date found" marker for the rest
                        // of this case.
                        if (row["p_maturita_datum"] != DBNull.Value)
                        {
                            datum = (DateTime)row["p_maturita_datum"];
                        }
                        // With no retake selected (0 or less), retakes are not looked at and the
                        // original date alone is used.
                        if (m_SelectedMaturitaOpravnaKtora > 0)
                        {
                            // Only retakes with poradie up to the selected one and the same
                            // repetition are considered, so later retakes never change the printed
                            // date.
                            MainDataSet.MaturitaOpravnaRow[] rows = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + studentID + " AND poradie<=" + m_SelectedMaturitaOpravnaKtora + " AND Opakovanie=" + opakovanie);
                            foreach (agenda2.MainDataSet.MaturitaOpravnaRow maturitaOpravnaRow in rows)
                            {
                                if (!maturitaOpravnaRow.Isp_casNull())
                                {
                                    // While datum is still MinValue, the first retake that has a
                                    // time is taken without comparison. This also lets a retake
                                    // supply the date when the row has none.
                                    if (datum != DateTime.MinValue)
                                    {
                                        // A retake date is kept only if it is later than the date
                                        // found so far. The loop therefore ends with the maximum
                                        // date, whatever order the rows come in.
                                        if(datum.CompareTo(maturitaOpravnaRow.p_cas.Date)>=0)
                                        {
                                            continue;
                                        }
                                    }
                                    // Only the Date part is kept, so the time of day of a retake
                                    // is dropped. Example: original date 10 May, retake 1 on 3
                                    // June and retake 2 on 1 June. With retake 2 selected both
                                    // qualify, and the result is 3 June, because the later date
                                    // wins even when it belongs to the earlier retake.
                                    datum = maturitaOpravnaRow.p_cas.Date;
                                }
                            }
                        }
                        if (datum == DateTime.MinValue)
                        {
                            return "";
                        }
                        // valuePart decides how the chosen date is printed, in the same way as for
                        // the school year case.
                        return GetDatumPropertyValue(datum, valuePart);
                    case "p_maturita_datum_plus1_rozbal":
                        if (row["p_maturita_datum"] == DBNull.Value)
                        {
                            return "";
                        }
                        // datum is the variable declared in the p_maturita_datum_rozbal section.
                        // All sections of one C# switch share a scope, so it is reused here.
                        // Retakes are not consulted for this case.
                        datum = (DateTime)row["p_maturita_datum"];
                        // Example: an exam date of 31 May gives 1 June, since AddDays moves across
                        // month ends.
                        return GetDatumPropertyValue(datum.AddDays(1), valuePart);
                    case "MaturitaOpravna":
                        // This case always reads retake 1, whatever retake is selected.
                        return GetMaturitaOpravnaPropertyValue(maturitaFullRow, valuePart, style, 1);
                    case "MaturitaOpravnaVybrana":
                        // Math.Max raises 0 or a negative selection to 1, so with no retake
                        // selected this behaves like the MaturitaOpravna case.
                        return GetMaturitaOpravnaPropertyValue(maturitaFullRow, valuePart, style, Math.Max(1, m_SelectedMaturitaOpravnaKtora));
                    // The p_bez_oprav_N prefixes print the original mark of subject N and ignore
                    // any retakes. They turn off retake override and continue with the inner
                    // property.
                    case "p_bez_oprav_1":
                    case "p_bez_oprav_2":
                    case "p_bez_oprav_3":
                    case "p_bez_oprav_4":
                    case "p_bez_oprav_5":
                    case "p_bez_oprav_6":
                    case "p_bez_oprav_7":
                    case "p_bez_oprav_d1":
                    case "p_bez_oprav_d2":
                        bDoOpravneny = false;
                        // Only prop is replaced. tableName and valuePart keep the values from the
                        // outer parse, because ParseProperty is not called again, unlike in the
                        // zaverecna_skuska case. Example: "p_bez_oprav_1->p_ustna_1" continues as
                        // prop "p_ustna_1" with bDoOpravneny false, so the original oral mark is
                        // printed.
                        prop = valuePart;
                        break;
                    // Finds the single teaching language shared by all subjects. Languages with ID
                    // 0 and 1 are skipped. If two different languages appear, the result is empty,
                    // so only a single common language is printed.
                    case "BilingvalnyJazyk":
                        Jazyk j = null;
                        FillReportTable("Predmet");
                        // The loop stops early only when a second, different language is found. A
                        // subject is passed over without affecting j when its slot is DBNull, its
                        // Predmet row is missing, or it has no teaching language.
                        for(int i=1; i<=10; i++)
                        {
                            // The 10 subject slots are named 1 to 7 and then d1 to d3. Example:
                            // i=8 gives "d1" and i=10 gives "d3".
                            string ss = i <= 7 ? "" + i : "d" + (i - 7);
                            object o = maturitaFullRow.GetProp("p_maturita_p"+ss);
                            if (o != DBNull.Value)
                            {
                                // The slot value is cast to int, so it must hold a subject ID
                                // whenever it is not DBNull.
                                MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)o);
                                if (predmetRow != null)
                                {
                                    if (!predmetRow.Isp_vyucovaci_jazykNull())
                                    {
                                        Jazyk jj = Jazyk.Najdi(predmetRow.p_vyucovaci_jazyk);
                                        if (jj != null && jj.ID != 0 && jj.ID != 1)
                                        {
                                            if (j != null)
                                            {
                                                if (j==jj)
                                                {
                                                    // This continue only moves on to the next subject.
                                                    // The same language found again keeps j unchanged.
                                                    continue;
                                                }
                                                else
                                                {
                                                    // A second, different language clears j and stops
                                                    // the loop, so mixed-language subjects print
                                                    // nothing.
                                                    j = null;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                j = jj;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (j==null)
                        {
                            return "";
                        }
                        // valuePart picks what is printed about the language. The
                        // predmety_bilingvalne property below asks this case for "ID".
                        return GetJazykPropertyValue(j, valuePart);
                    // Any other tableName leaves the switch unchanged and is handled by the
                    // tableName and prefix tests below.
                    default:
                        break;
                }
            }

            //
            // predmet_uroven
            if (prop.StartsWith("predmet_uroven"))
            {
                // "predmet_urovenXALT" gives the alternative subject name for slot X, plus its
                // level in brackets. Example: name "Math" and level "B1" give "Math (B1)". Without
                // a level only the name is printed.
                string stripped = prop.Substring("predmet_uroven".Length);
                // Example: "predmet_uroven3ALT" leaves stripped as "3" with bAlt set, so the name
                // comes from "p_maturita_p3->p_menoALT" and the level from "p_uroven_3".
                // "predmet_urovend1" reads "p_maturita_pd1->p_meno" and "p_uroven_d1".
                bool bAlt = stripped.EndsWith("ALT");
                string p_meno_alt = "";
                if (bAlt)
                {
                    p_meno_alt = "ALT";
                    stripped = stripped.Substring(0, stripped.Length - "ALT".Length);
                }

                // Both parts come from recursive calls. The name goes through the p_maturita_p
                // branch, including any replacement note and code-page handling. The level goes
                // through the p_uroven_ branch with its own empty cases.
                string predmetNazov = GetMaturitaPropertyValue(row, "p_maturita_p"+stripped+"->p_meno"+ p_meno_alt, style);
                string predmetUroven = GetMaturitaPropertyValue(row, "p_uroven_" + stripped, style);
                if (predmetUroven != null && predmetUroven != "")
                {
                    if (predmetNazov != "")
                    {
                        // The space is added only when a name exists, so a missing name with level
                        // "B1" prints just "(B1)".
                        predmetNazov += " ";
                    }
                    predmetNazov = predmetNazov + "(" + predmetUroven + ")";
                }
                return predmetNazov;
            }

            //
            // p_kod_skoly
            if (prop.StartsWith("p_kod_skoly_"))
            {
                // Spaces are removed from the school code. An empty code falls back to the code of
                // the school linked through the student's extra data.
                string code = row["p_kod_skoly"].ToString().Trim().Replace(" ", "");
                // Example: " 12 345 " becomes "12345". A DBNull column gives "" through ToString,
                // which starts the fallback below.
                if (code == "")
                {
                    // The fallback goes from the student with this StudentID and YearID, to the
                    // StudentExtra row for the same Kopia, to the Skoly row for its SkolaID. A
                    // miss at any step leaves code empty. A school code that is found is cleaned
                    // the same way as the row's.
                    MainDataSet.StudentRow studentRow = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), ToInt(row["YearID"]));
                    if (studentRow != null)
                    {
                        FillReportTable("StudentExtra");
                        MainDataSet.StudentExtraRow studentExtra = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
                        if (studentExtra != null)
                        {
                            if (!studentExtra.IsSkolaIDNull())
                            {
                                FillReportTable("Skoly");
                                MainDataSet.SkolyRow skola = m_Form.GetDataSet().Skoly.FindBySKOLAID(studentExtra.SkolaID);
                                if (skola != null)
                                {
                                    code = skola["p_kod_skoly"].ToString().Trim().Replace(" ", "");
                                }
                            }
                        }
                    }
                }
                // Any p_kod_skoly_ name other than the three tested here still runs the lookup,
                // but returns nothing from this block and continues into the tests below.
                if (prop == "p_kod_skoly_zadany")
                {
                    return code;
                }

                // p_kod_skoly_vzdy always prints a code. If neither the row nor the linked school
                // has one, the user-entered value is used.
                if (prop == "p_kod_skoly_vzdy")
                {
                    if (code != "")
                    {
                        return code;
                    }
                    // The asked value is only trimmed. Spaces inside it are kept, while code had
                    // all its spaces removed.
                    string hodnota = m_Form.m_DataManag.GetAskValue("Kód školy", false, true).Trim();
                    return hodnota;
                }

                // p_kod_skoly_cudzi prints the code only when it differs from the user-entered
                // school code. When the codes match, an empty string is printed.
                if (prop == "p_kod_skoly_cudzi")
                {
                    string hodnota = m_Form.m_DataManag.GetAskValue("Kód školy", false, true).Trim();
                    // The comparison is ordinal and case-sensitive. An empty code therefore always
                    // prints empty here, whether or not it matches.
                    if (code != hodnota)
                    {
                        return code;
                    }
                    return "";
                }
            }

            //
            // p_zaver_
            if (prop.StartsWith("p_zaver_"))
            {
                FillReportTable("ZaverecnaSkuska");
                // The final-exam record is looked up by studentID alone. Opakovanie and YearID of
                // the row play no part in the choice.
                MainDataSet.ZaverecnaSkuskaRow zaverecnaSkuskaRow = m_Form.m_DataManag.FindZaverecnaSkuskaStudentID(studentID);
                // When the student has a final-exam record, p_zaver_* values come from that
                // record. Otherwise they come from the corresponding maturita properties.
                bool bZaver = (zaverecnaSkuskaRow != null);
                // This name is matched against tableName, so it applies only when ParseProperty
                // split off a table part called p_zaver_datum. Without a record, the same
                // valuePart is passed to p_maturita_datum_rozbal, which can bring in a retake
                // date.
                if (tableName == "p_zaver_datum")
                {
                    if (bZaver)
                    {
                        // The date printed from the record is its p_datum_vysvedcenie column.
                        return GetDatumPropertyValue(zaverecnaSkuskaRow["p_datum_vysvedcenie"], valuePart);
                    }
                    return GetMaturitaPropertyValue(row, "p_maturita_datum_rozbal->" + valuePart, style);
                }
                if (prop == "p_zaver_celhod")
                {
                    if (bZaver)
                    {
                        // Record values are printed with ToString and no styling, unlike the mark
                        // columns further down in this block.
                        return zaverecnaSkuskaRow["p_celkove_hodnotenie"].ToString();
                    }
                    return GetMaturitaPropertyValue(row, "p_maturita_celhod", style);
                }
                if (prop == "p_zaver_celhodALT")
                {
                    if (bZaver)
                    {
                        return zaverecnaSkuskaRow["p_celkove_hodnotenieALT"].ToString();
                    }
                    return GetMaturitaPropertyValue(row, "p_maturita_celhodALT", style);
                }
                if (prop == "p_zaver_cprot")
                {
                    if (bZaver)
                    {
                        return zaverecnaSkuskaRow["p_cislo_protokolu"].ToString();
                    }
                    return GetMaturitaPropertyValue(row, "p_maturita_cprot", style);
                }

                // Tools.StripMad is applied to the whole p_zaver_ name. When a record exists, the
                // result is used to build the final-exam column name; otherwise it is read
                // directly as a column of the maturita row.
                string zaverProp = Tools.StripMad(prop);

                if (bZaver)
                {
                    // Maps for example "p_zaver_ustna" to "p_ustna_prospech" in the final-exam
                    // record.
                    zaverProp = "p_" + zaverProp.Substring("p_zaver_".Length) + "_prospech";
                    // The genitive mark form is used only when the preference allows it. Otherwise
                    // it is downgraded to the nominative word-plus-gender style.
                    if (!DataFormat.pref_zaver_absol_znamka_pad && style == "Známka v 2.páde: slovo+rod")
                    {
                        // 2. pad len na vyzadanie
                        style="Známka: slovo+rod";
                    }
                    // The mark is read from the record column built above. The original prop, not
                    // zaverProp, goes to GetZnamkaStyle as its last argument.
                    return m_Form.m_DataFormat.GetZnamkaStyle(zaverecnaSkuskaRow[zaverProp], style, 1, prop);
                }
                // When there is no final-exam record, the stripped property name is read straight
                // from the maturita row. For names that are not columns of that row, the indexer
                // throws.
                string res = row[zaverProp].ToString();

                // These redirects run only after res has been read from the row above, so that
                // read must succeed first. Each one maps to the PCOZ property of the same kind,
                // which picks the subject through GetMaturitaPredmetTyp.
                if (prop == "p_zaver_pisomna")
                {
                    return GetMaturitaPropertyValue(row, "p_maturita_PCOZPisomna", style);
                }

                if (prop == "p_zaver_ustna")
                {
                    return GetMaturitaPropertyValue(row, "p_maturita_PCOZUstna", style);
                }

                if (prop == "p_zaver_prakticka")
                {
                    return GetMaturitaPropertyValue(row, "p_maturita_PCOZPrakticka", style);
                }

                if (prop == "p_zaver_pisomnaMAD")
                {
                    return GetMaturitaPropertyValue(row, "p_maturita_PCOZPisomnaMAD", style);
                }

                if (prop == "p_zaver_ustnaMAD")
                {
                    return GetMaturitaPropertyValue(row, "p_maturita_PCOZUstnaMAD", style);
                }

                if (prop == "p_zaver_praktickaMAD")
                {
                    return GetMaturitaPropertyValue(row, "p_maturita_PCOZPraktickaMAD", style);
                }

                // Only p_zaver_ names not matched above get here. An empty style leaves the raw
                // value, which is still trimmed.
                if (style != "")
                {
                    res = m_Form.m_DataFormat.GetZnamkaStyle(res, style, 1, prop);
                }
                res = res.Trim();
                return res;
            }

            //
            // p_maturita_P1 - p_maturita_P7, -->p_meno
            string prop2 = prop;
            // znamkaProp stays empty unless a later branch maps the property to a concrete mark
            // column. The final two blocks depend on this: an empty value means a plain value,
            // anything else means a styled mark.
            string znamkaProp = "";
            {
                // prop2 keeps the last segment after "->", for example "p_meno" from
                // "p_maturita_p3->p_meno". The p_maturita_p branch later asks the subject for
                // exactly that property.
                int ii = prop.LastIndexOf("->");
                if (ii != -1)
                {
                    prop2 = prop.Substring(ii+2);
                }

                //
                // filterPredmetMaturitaUstna: predmet, na ktorom sa ziak nezucastnil, do tlaciva nepojde
                if (m_lastReport != null)
                {
                    // With this filter, any property of a subject the student did not take part in
                    // prints empty. The slot is read from the trailing digit of tableName, or from
                    // "dN" when a 'd' precedes that digit.
                    if (m_lastReport.Filter == "filterPredmetMaturitaUstna")
                    {
                        // Example: tableName "p_cas_3" gives end "3" and pole "p_maturita_p3",
                        // while "p_cas_d2" gives "d2" and "p_maturita_pd2". A tableName that is
                        // empty or does not end in a digit skips the check, and the property is
                        // printed normally.
                        if (tableName.Length > 2)
                        {
                            string end = tableName.Substring(tableName.Length - 1);
                            if (char.IsDigit(end, 0))
                            {
                                if (tableName[tableName.Length - 2] == 'd')
                                {
                                    end = 'd' + end;
                                }
                                string pole = "p_maturita_p" + end;
                                if (maturitaFullRow.GetProp(pole)!=DBNull.Value)
                                {
                                    int predmetID = (int)maturitaFullRow.GetProp(pole);
                                    FillReportTable("MaturitaPredmetStudent");
                                    // Dobrovolny is 1 for the d slots and 0 for the others, and
                                    // the repetition comes from maturitaFullRow. A missing
                                    // MaturitaPredmetStudent row or a null p_neucast_ufic leaves
                                    // the subject printed.
                                    MainDataSet.MaturitaPredmetStudentRow maturitaPredmetStudentRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetID, studentID, (end.StartsWith("d") ? 1 : 0), maturitaFullRow.Opakovanie);
                                    if (maturitaPredmetStudentRow != null)
                                    {
                                        if (!maturitaPredmetStudentRow.Isp_neucast_uficNull())
                                        {
                                            if (maturitaPredmetStudentRow.p_neucast_ufic > 0)
                                            {
                                                return "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // On certificate reports, the optional subjects d1 and d2 are left out when an
                    // oral or practical mark is 5, or when the subject is judged "neúspešne".
                    if (m_lastReport.Tab == "Maturity" && m_lastReport.Nazov.ToLower().Contains("vysvedčenie"))
                    {
                        // Nazov is lowercased before the Contains test. "d1" or "d2" anywhere in
                        // prop, including after "->", starts the check, and when both appear d1 is
                        // used.
                        if (prop.Contains("d1") || prop.Contains("d2"))
                        {
                            string d = prop.Contains("d1") ? "d1" : (prop.Contains("d2") ? "d2" : "d3");
                            // ToString turns DBNull into "", so an empty oral or practical mark
                            // does not count as 5, and the success test below decides instead.
                            string pu = maturitaFullRow.GetProp("p_ustna_" + d).ToString().Trim();
                            string pp = maturitaFullRow.GetProp("p_praktik_" + d).ToString().Trim();
                            bool n = false;
                            if (pu == "5" || pp == "5")
                            {
                                n = true;
                            }
                            else
                            {
                                // The selected retake and the single slot d are passed to
                                // GetMaturitaUspesnostProperty. The uspesne properties further
                                // down pass null for the slot instead.
                                n = GetMaturitaUspesnostProperty(m_Form, maturitaFullRow, "uspesne_ci_neuspesne", m_SelectedMaturitaOpravnaKtora, d) == "neúspešne";
                            }
                            if (n)
                            {
                                return "";
                            }
                        }
                    }
                }
            }

            // Properties for time, room, board, assessments and group take their slot from the
            // last two characters of tableName. Example: "p_cas_3" gives "3" and "p_cas_d1" gives
            // "d1". An empty subject slot prints nothing.
            if (tableName.StartsWith("p_cas_") ||
                tableName.StartsWith("p_ucebna_") ||
                tableName.StartsWith("p_komisia_") ||
                tableName.StartsWith("p_hodnotenia_") ||
                tableName.StartsWith("p_skupina_")
                )
            {
                string ss = null;

                if (tableName.Length > 2)
                {
                    // Only the last two characters are taken, so this assumes a single-digit slot
                    // after the underscore. The underscore of "_3" is then dropped by the
                    // Substring(1) below.
                    ss = tableName.Substring(tableName.Length - 2);
                    if (!ss.StartsWith("d"))
                    {
                        ss = ss.Substring(1);
                    }
                    // The slot test uses the MaturitaFullRow view. A subject slot that is DBNull
                    // prints nothing, even if the time, room or other column has a value.
                    if (maturitaFullRow.GetProp("p_maturita_p" + ss) == DBNull.Value)
                    {
                        return "";
                    }
                }

                // tableName is itself the column name, for example p_ucebna_2, so the original
                // value is read before any retake is considered.
                object oValue = maturitaFullRow.GetProp(tableName);

                // With a retake selected, each non-null value of that retake replaces the original
                // one. If the option to print only retakes is set and this subject has no retake
                // row, nothing is printed.
                if (m_SelectedMaturitaOpravnaKtora > 0 && ss!=null)
                {
                    // MaturitaOpravna is filled only when a retake is selected, and then before
                    // the slot test.
                    FillReportTable("MaturitaOpravna");
                    if (maturitaFullRow.GetProp("p_maturita_p" + ss)!=DBNull.Value)
                    {
                        int predmetID = (int)maturitaFullRow.GetProp("p_maturita_p" + ss);
                        // This lookup matches the selected retake exactly by poradie, together
                        // with Opakovanie, PredmetID and StudentID. The date and mark logic
                        // elsewhere also accepts earlier retakes; this lookup does not.
                        MainDataSet.MaturitaOpravnaRow maturitaOpravnaRow = m_Form.GetDataSet().MaturitaOpravna.FindByOpakovanieporadiePredmetIDStudentID(maturitaFullRow.Opakovanie, m_SelectedMaturitaOpravnaKtora,
                            predmetID, maturitaFullRow.StudentID);
                        if (maturitaOpravnaRow != null)
                        {
                            if (tableName.StartsWith("p_cas_"))
                            {
                                if (!maturitaOpravnaRow.Isp_casNull())
                                {
                                    // Each column is replaced only from its matching retake field.
                                    // A retake with a room but no time therefore keeps the
                                    // original time.
                                    oValue = maturitaOpravnaRow.p_cas;
                                }
                            }
                            else if (tableName.StartsWith("p_ucebna_"))
                            {
                                if (!maturitaOpravnaRow.Isp_ucebnaNull())
                                {
                                    oValue = maturitaOpravnaRow.p_ucebna;
                                }
                            }
                            else if (tableName.StartsWith("p_komisia_"))
                            {
                                if (!maturitaOpravnaRow.Isp_komisiaNull())
                                {
                                    oValue = maturitaOpravnaRow.p_komisia;
                                }
                            }
                            else if (tableName.StartsWith("p_hodnotenia_"))
                            {
                                if (!maturitaOpravnaRow.Isp_hodnoteniaNull())
                                {
                                    oValue = maturitaOpravnaRow.p_hodnotenia;
                                }
                            }
                            else if (tableName.StartsWith("p_skupina_"))
                            {
                                if (!maturitaOpravnaRow.Isp_skupinaNull())
                                {
                                    oValue = maturitaOpravnaRow.p_skupina;
                                }
                            }
                        }
                        else
                        {
                            if (m_SelectedMaturitaOpravnaIbaOpravna)
                            {
                                // Reached when the subject has no row for the selected retake.
                                // Without m_SelectedMaturitaOpravnaIbaOpravna, the original value
                                // stays in oValue.
                                return "";
                            }
                        }
                    }
                }

                // oValue may be DBNull from the row, and a retake replaces it only when its own
                // column is non-null, so both cases end here.
                if (oValue == null || oValue == DBNull.Value)
                {
                    return "";
                }

                if (tableName.StartsWith("p_cas_"))
                {
                    // The cast works for both sources, since the original column and the retake's
                    // p_cas both hold a DateTime.
                    DateTime cas = (DateTime)oValue;
                    // A time of exactly midnight is treated as "no time entered" and prints empty.
                    // The same rule applies to the TCOZ and PCOZ start and end times.
                    if (cas.TimeOfDay == new TimeSpan(0))
                    {
                        return "";
                    }
                    // oValue is passed as an object, and valuePart chooses the date or time
                    // format.
                    return GetDatumPropertyValue(oValue, valuePart);
                }
                if (tableName.StartsWith("p_ucebna_"))
                {
                    FillReportTable("Ucebna");
                    // FindByUcebnaID returns null for an unknown ID, and that null is handed to
                    // GetUcebnaPropertyValue as it is. The same holds for the Komisia and
                    // MaturitnaSkupina lookups below.
                    return GetUcebnaPropertyValue(m_Form.GetDataSet().Ucebna.FindByUcebnaID((int)oValue), valuePart);
                }
                if (tableName.StartsWith("p_komisia_"))
                {
                    FillReportTable("Komisia");
                    return GetKomisiaPropertyValue(m_Form.GetDataSet().Komisia.FindByKomisiaID((int)oValue), valuePart);
                }
                if (tableName.StartsWith("p_hodnotenia_"))
                {
                    if (valuePart.StartsWith("hodnotenie"))
                    {
                        // "hodnotenie1" maps to index 0 of the ';'-separated list, "hodnotenie2"
                        // to index 1, and so on. An index past the end of the list prints an empty
                        // string. A suffix that is not a number makes int.Parse throw.
                        int hodnIndex = int.Parse(valuePart.Substring("hodnotenie".Length)) - 1;
                        string[] txt = oValue.ToString().Split(';');
                        // Example: value "a;b;c" with valuePart "hodnotenie3" gives index 2 and
                        // prints "c". "hodnotenie4" gives index 3, past the end, and prints an
                        // empty string.
                        if (hodnIndex < txt.Length)
                        {
                            return txt[hodnIndex];
                        }
                    }
                    // Any valuePart that does not start with hodnotenie also prints an empty
                    // string.
                    return "";
                }
                if (tableName.StartsWith("p_skupina_"))
                {
                    FillReportTable("MaturitnaSkupina");
                    // The group is looked up together with the row's own YearID, which is cast
                    // directly from the row rather than converted through ToInt.
                    return GetMaturitnaSkupinaPropertyValue(m_Form.GetDataSet().MaturitnaSkupina.FindByMaturitnaSkupinaIDYearID((int)oValue, (int)row["YearID"]), valuePart);
                }

            }

            // The exam language comes from MaturitaPredmetStudent. A missing value or 0 falls
            // through to the subject's teaching language in the next block. The value 101 means
            // the subject's teaching language and 100 means the class's teaching language.
            if (tableName.StartsWith("p_jazyk_skusky_"))
            {
                // Example: "p_jazyk_skusky_d1" gives ss "d1", the slot column "p_maturita_pd1",
                // and Dobrovolny 1 in the lookup below.
                string ss = tableName.Substring("p_jazyk_skusky_".Length);
                string property = "p_maturita_p" + ss;
                if (maturitaFullRow.GetProp(property) == DBNull.Value)
                {
                    return "";
                }
                FillReportTable("Predmet", false, true);
                FillReportTable("MaturitaPredmetStudent", false, true);
                int predmetID = (int)maturitaFullRow.GetProp(property);
                MainDataSet.MaturitaPredmetStudentRow maturitaPredmetStudentRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetID, studentID, (ss.StartsWith("d") ? 1 : 0), opakovanie);
                int jazyk;

                // In this fallback only tableName is rewritten and nothing is returned. Control
                // then reaches the p_vyucovaci_jazyk_ test right below with the same slot and
                // valuePart.
                if (maturitaPredmetStudentRow == null || maturitaPredmetStudentRow.Isp_jazyk_skuskyNull() || maturitaPredmetStudentRow.p_jazyk_skusky==0)
                {
                    // ak nie je nastaveny v tabulke jazyk skusania, ratam s neurceny, a pojde sa podla premennej p_vyucovaci_jazyk_Px
                    tableName = "p_vyucovaci_jazyk_" + ss;
                }
                else
                {
                    jazyk = maturitaPredmetStudentRow.p_jazyk_skusky;
                    if (jazyk == 101)
                    {
                        // For 101 the subject's own teaching language is required. A missing
                        // subject row or a null language prints nothing.
                        MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
                        if (predmetRow == null)
                        {
                            return "";
                        }
                        if (predmetRow.Isp_vyucovaci_jazykNull())
                        {
                            return "";
                        }
                        jazyk = predmetRow.p_vyucovaci_jazyk;
                    }
                    else if (jazyk == 100)
                    {
                        FillReportTable("Trieda");
                        MainDataSet.StudentRow studentRow = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), ToInt(row["YearID"]));
                        if (studentRow != null)
                        {
                            MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentRow.TriedaID, studentRow.YearID);
                            // triedaRow is used without a null check, so a student whose class is
                            // not loaded makes this line throw.
                            if (!triedaRow.Isp_vyucovaci_jazykNull())
                            {
                                jazyk = triedaRow.p_vyucovaci_jazyk;
                            }
                        }
                    }

                    // Any stored value other than 100 or 101 is passed on unchanged as the
                    // language code. For 100, a missing student or a class without a language
                    // leaves jazyk at 100.
                    return GetJazykPropertyValue(jazyk, valuePart);
                }
            }

            // Reached directly for p_vyucovaci_jazyk_ names, and from the exam-language block
            // above when no exam language is stored.
            if (tableName.StartsWith("p_vyucovaci_jazyk_"))
            {
                string ss = tableName.Substring("p_vyucovaci_jazyk_".Length);
                string property = "p_maturita_p" + ss;
                if (maturitaFullRow.GetProp(property) == DBNull.Value)
                {
                    return "";
                }
                FillReportTable("Predmet", false, true);
                MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)maturitaFullRow.GetProp(property));
                if(predmetRow==null)
                {
                    return "";
                }
                if (predmetRow.Isp_vyucovaci_jazykNull())
                {
                    return "";
                }
                int jazyk = predmetRow.p_vyucovaci_jazyk;
                // The value 100 means the class's teaching language. If the class has none set,
                // 100 is passed on unchanged.
                if (jazyk == 100)
                {
                    FillReportTable("Trieda");
                    MainDataSet.StudentRow studentRow = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), ToInt(row["YearID"]));
                    if (studentRow != null)
                    {
                        MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentRow.TriedaID, studentRow.YearID);
                        if (!triedaRow.Isp_vyucovaci_jazykNull())
                        {
                            jazyk = triedaRow.p_vyucovaci_jazyk;
                        }
                    }
                }
                // The language code, possibly the unresolved 100, is formatted by
                // GetJazykPropertyValue according to valuePart.
                return GetJazykPropertyValue(jazyk, valuePart);
            }

            if (prop.StartsWith("p_maturita_celhod"))
            {
                // The whole prop goes to Tools.GetAltProperty together with the language from
                // GetAltJazykTlaciva. This test comes before the p_maturita_p tests, and the two
                // prefixes do not overlap.
                return Tools.GetAltProperty("p_maturita_celhod", row, prop, GetAltJazykTlaciva());
            }

            // Only the five exact subject-name forms for each of the 10 slots are handled here.
            // Any other p_maturita_p name leaves the loop without returning and continues to the
            // tests below.
            if (prop.StartsWith("p_maturita_p"))
            {
                for (int i = 1; i <= 10; i++)
                {
                    string ss = i <= 7 ? "" + i : "d" + (i - 7);
                    string p = "p_maturita_p" + ss;
                    // Subject name properties append " - náhrada" when the exam was replaced by a
                    // certificate. The ALT variant appends the translated word, and skips it when
                    // no translation exists.
                    if (prop == p + "->p_meno" || prop == p + "->p_menoALT" || prop == p + "->p_nazovz" || prop == p + "->p_nazov_vysved" || prop == p + "->p_skratka")
                    {
                        if (maturitaFullRow.GetProp(p) == DBNull.Value)
                        {
                            return "";
                        }
                        // prop2 is the segment after "->", so the same property name is asked of
                        // the subject row found by FindPredmet.
                        string valDlhe = GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(maturitaFullRow.GetProp(p))), prop2);
                        FillReportTable("MaturitaPredmetStudent", false);
                        // The MaturitaPredmetStudent row is matched by subject, student,
                        // Dobrovolny (1 for d slots) and the repetition of maturitaFullRow.
                        MainDataSet.MaturitaPredmetStudentRow maturitaPredmetStudentRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(ToInt(maturitaFullRow.GetProp(p)), row.StudentID, ss.StartsWith("d") ? 1 : 0, maturitaFullRow.Opakovanie);
                        if (maturitaPredmetStudentRow != null)
                        {
                            if (!maturitaPredmetStudentRow.Isp_nahradaNull())
                            {
                                if (maturitaPredmetStudentRow.p_nahrada > 0)
                                {
                                    if (prop.EndsWith("ALT"))
                                    {
                                        string jazyk = GetAltJazykTlaciva();
                                        if (jazyk != null && jazyk != "")
                                        {
                                            string nahradaStr = GenerickeTlacivo.GetStaticTextPreklad("náhrada", jazyk);
                                            if (nahradaStr!=null && nahradaStr!="")
                                            {
                                                valDlhe += " - " + nahradaStr;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        valDlhe += " - náhrada";
                                    }
                                }
                            }
                        }
                        if (prop.EndsWith("ALT"))
                        {
                            // Only the ALT forms are converted with FixCodePage and "UNIVERZAL".
                            // The other forms return the text as built.
                            valDlhe = FixCodePage(valDlhe, "UNIVERZAL");
                        }
                        return valDlhe;
                    }
                }
            }

            if (prop.StartsWith("p_maturita_z"))
            {
                // bAngl is decided before Tools.StripMad runs, so the suffix is still present when
                // it is tested. After stripping, prop is used as a column name of maturitaFullRow.
                bool bAngl = prop.EndsWith("ANGLICKY") || prop.EndsWith("ANG");
                prop = Tools.StripMad(prop);
                string val = maturitaFullRow.GetProp(prop).ToString();
                if (bDoOpravneny)
                {
                    // Example: "p_maturita_z3" gives suffix "3" and the slot column
                    // "p_maturita_p3". A DBNull slot skips the retake lookup and keeps the
                    // original mark.
                    string predmetSuffix = prop.Substring("p_maturita_z".Length);
                    string propPredmet = "p_maturita_p"+predmetSuffix;
                    if (maturitaFullRow.GetProp(propPredmet) != DBNull.Value)
                    {
                        int predmetID = (int)maturitaFullRow.GetProp(propPredmet);
                        FillReportTable("MaturitaOpravna", false);
                        MainDataSet.MaturitaOpravnaRow[] rows = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("PredmetID=" + predmetID + " AND StudentID=" + studentID + " AND Opakovanie=" + opakovanie, "poradie desc");
                        foreach (agenda2.MainDataSet.MaturitaOpravnaRow maturitaOpravnaRow in rows)
                        {
                            // Retakes are scanned from the highest poradie down. The first
                            // non-empty mark with poradie not above the selected retake wins. With
                            // no retake selected, the latest retake wins.
                            if (m_SelectedMaturitaOpravnaKtora <= 0 || m_SelectedMaturitaOpravnaKtora >= maturitaOpravnaRow.poradie)
                            {
                                // Example: retake poradie 1 has mark "4" and poradie 2 has mark
                                // "3". With retake 1 selected, poradie 2 fails the test and "4" is
                                // printed. With none selected, the rows come highest first and "3"
                                // is printed.
                                if (maturitaOpravnaRow["p_maturita_z"].ToString().Trim() != "")
                                {
                                    val = maturitaOpravnaRow["p_maturita_z"].ToString().Trim();
                                    break;
                                }
                            }
                        }
                    }
                }
                // A leading "x" is stripped before formatting, so "x85" is formatted as "85".
                if (val!=null && val.StartsWith("x"))
                {
                    val = val.Substring(1);
                }
                // znamka1desatinneBezPercenta is applied to every result here, original or retake.
                // The same call formats written marks and percentiles in the blocks at the end.
                val=znamka1desatinneBezPercenta(val);
                // English output uses a decimal point. Example: "85,5" becomes "85.5".
                if (bAngl) val = val.Replace(",", ".");
                return val;
            }
            if (prop == "p_maturita_datum" || prop == "p_maturita_datumANGLICKY" || prop == "p_maturita_datumMAD")
            {
                // These three names always format the original date column with the style. Retake
                // dates are not looked at here, unlike in p_maturita_datum_rozbal.
                return m_Form.m_DataFormat.GetDatumStyle(row["p_maturita_datum"], style, prop);
            }

            //
            // p_maturita_TCOZUstna, p_maturita_TCOZPrakticka, TCOZzac, TCOZkon
            if(prop.StartsWith("p_maturita_TCOZ") || tableName=="TCOZzac" || tableName=="TCOZkon")
            {
                FillReportTable("Predmet", false, true);
                int trvanie = 0;
                // Type 9 selects the subject used for TCOZ. An empty topic means the student has
                // no such subject, and every TCOZ property prints empty.
                string tema = m_Form.m_DataManag.GetMaturitaPredmetTyp(row, 9, out trvanie);
                // tema is the slot suffix returned by GetMaturitaPredmetTyp and is appended to
                // column names such as p_ustna_ and p_cas_. trvanie receives the duration in
                // minutes that is added for the end time.
                if(tema == "")
                {
                    return "";
                }
                // The two mark names only set znamkaProp and do not return. They pass the PCOZ
                // test below without matching and are finally printed by the styled-mark block at
                // the end of the method.
                if(prop=="p_maturita_TCOZUstna")
                {
                    znamkaProp = "p_ustna_" + tema;
                }
                if(prop=="p_maturita_TCOZPrakticka")
                {
                    znamkaProp = "p_praktik_" + tema;
                }
                if(tableName=="TCOZzac")
                {
                    // The start time is read from the row itself, so retake times do not apply to
                    // TCOZzac and TCOZkon.
                    if( row["p_cas_" + tema] == DBNull.Value)
                    {
                        return "";
                    }
                    DateTime cas_zac = (DateTime)row["p_cas_" + tema];
                    if (cas_zac.TimeOfDay == new TimeSpan(0))
                    {
                        return "";
                    }
                    return GetDatumPropertyValue((DateTime)row["p_cas_" + tema], valuePart);
                }
                if (tableName =="TCOZkon")
                {
                    if( row["p_cas_" + tema] == DBNull.Value)
                    {
                        return "";
                    }
                    DateTime cas_zac = (DateTime)row["p_cas_" + tema];
                    if (cas_zac.TimeOfDay == new TimeSpan(0))
                    {
                        return "";
                    }
                    // The end time is the start plus the duration in minutes. Example: 08:00 plus
                    // 90 gives 09:30.
                    cas_zac = cas_zac.AddMinutes(trvanie);
                    return GetDatumPropertyValue(cas_zac, valuePart);
                }
            }

            //
            // p_maturita_PCOZUstna, p_maturita_PCOZPrakticka, p_maturita_PCOZPisomna, PCOZzac, PCOZkon
            if (prop.StartsWith("p_maturita_PCOZ") || tableName == "PCOZzac" || tableName == "PCOZkon")
            {
                // This branch must come before the topic lookup. It joins the oral and practical
                // marks as "oral, practical", and either part may be left out when empty.
                if (prop.StartsWith("p_maturita_PCOZUstnaAPrakticka"))
                {
                    // Example: "p_maturita_PCOZUstnaAPraktickaMAD" calls for
                    // "p_maturita_PCOZUstnaMAD" and "p_maturita_PCOZPraktickaMAD". With "2" and ""
                    // the result is "2"; with both empty it is "".
                    string valUstna = GetMaturitaPropertyValue(row, "p_maturita_PCOZUstna" + (prop.EndsWith("MAD")?"MAD":""), style).Trim();
                    string valPraktik = GetMaturitaPropertyValue(row, "p_maturita_PCOZPrakticka" + (prop.EndsWith("MAD") ? "MAD" : ""), style).Trim();
                    if (valUstna != "")
                    {
                        if (valPraktik == "")
                        {
                            return valUstna;
                        }
                        return valUstna + ", " + valPraktik;
                    }
                    return valPraktik;
                }

                FillReportTable("Predmet", false, true);

                int trvanie = 0;
                // Type 8 selects the subject used for PCOZ, in the same way that type 9 is used
                // for TCOZ.
                string tema = m_Form.m_DataManag.GetMaturitaPredmetTyp(row, 8, out trvanie);
                // A student without a type 8 subject prints nothing for any PCOZ name, including
                // the start and end times.
                if (tema == "")
                {
                    return "";
                }
                // The MAD forms keep their suffix on znamkaProp. The mark block at the end applies
                // Tools.StripMad to read the column, while Tools.StripLangGetLang still sees the
                // unstripped znamkaProp.
                if (prop == "p_maturita_PCOZUstna")
                {
                    znamkaProp = "p_ustna_" + tema;
                }
                if (prop == "p_maturita_PCOZUstnaMAD")
                {
                    znamkaProp = "p_ustna_" + tema+"MAD";
                }
                if (prop == "p_maturita_PCOZPrakticka")
                {
                    znamkaProp = "p_praktik_" + tema;
                }
                if (prop == "p_maturita_PCOZPraktickaMAD")
                {
                    znamkaProp = "p_praktik_" + tema+"MAD";
                }
                if (prop == "p_maturita_PCOZPisomna")
                {
                    znamkaProp = "p_pisomna_" + tema;
                }
                if (prop == "p_maturita_PCOZPisomnaMAD")
                {
                    znamkaProp = "p_pisomna_" + tema + "MAD";
                }
                if (tableName == "PCOZzac")
                {
                    if (row["p_cas_" + tema] == DBNull.Value)
                    {
                        return "";
                    }
                    DateTime cas_zac = (DateTime)row["p_cas_" + tema];
                    if (cas_zac.TimeOfDay == new TimeSpan(0))
                    {
                        return "";
                    }
                    return GetDatumPropertyValue((DateTime)row["p_cas_" + tema], valuePart);
                }
                if (tableName == "PCOZkon")
                {
                    if (row["p_cas_" + tema] == DBNull.Value)
                    {
                        return "";
                    }
                    DateTime cas_zac = (DateTime)row["p_cas_" + tema];
                    if (cas_zac.TimeOfDay == new TimeSpan(0))
                    {
                        return "";
                    }
                    cas_zac = cas_zac.AddMinutes(trvanie);
                    return GetDatumPropertyValue(cas_zac, valuePart);
                }
            }

            if (prop.StartsWith("PredmetySpolu"))
            {
                string strProp = "p_skratka";
                // PredmetySpoluNazvy lists subject names. Every other PredmetySpolu name lists the
                // p_skratka abbreviations.
                if (prop == "PredmetySpoluNazvy")
                {
                    strProp = "p_meno";
                }
                string val = "";
                for (int i = 1; i <= 10; i++)
                {
                    string ss = i <= 7 ? "" + i : "d" + (i - 7);
                    string p = "p_maturita_p" + ss;
                    // Slots are visited in the order 1 to 7, then d1 to d3, so the list follows
                    // slot order and empty slots leave no separator.
                    if (maturitaFullRow.GetProp(p) != DBNull.Value)
                    {
                        if (val != "")
                        {
                            val += ", ";
                        }
                        val += GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(maturitaFullRow.GetProp(p))), strProp);

                        // Each subject is followed by its level in brackets when one exists.
                        // Example: "SJL (B2), MAT".
                        string skupina=DataDef.UrovenString(maturitaFullRow.GetProp("p_uroven_" + ss), 2, row.IsYearIDNull() ? m_Form.m_CurrentYear : row.YearID);
                        if (skupina != null && skupina != "")
                        {
                            val = val + " (" + skupina + ")";
                        }
                    }
                }
                // Trims trailing commas left over in case a subject text itself ends with one.
                val = val.TrimEnd(new char[] { ',' });
                return val;
            }

            //
            // p_mj_

            if (prop.StartsWith("p_mj_"))
            {
                // hodnotenia is built for every p_mj_ name, even those that end up returning
                // nothing.
                MaturitaJazykHodnotenie hodnotenia = new MaturitaJazykHodnotenie(row, 1);

                if (prop == "p_mj_vnutorna_forma_body" || 
                    prop == "p_mj_vnutorna_forma_znamka" || 
                    prop == "p_mj_celkove_hodnotenie" || 
                    prop == "p_mj_spolu_bodov")
                {
                    // BodyVnutornaForma is evaluated for all four names, and ZnamkaVnutornaForma
                    // for the last three, before the name is tested. A result of -1 from either
                    // means no value and prints an empty string.
                    int v = hodnotenia.BodyVnutornaForma();
                    if (prop == "p_mj_vnutorna_forma_body")
                    {
                        if (v != -1)
                        {
                            return "" + v;
                        }
                        return "";
                    }

                    int vz=hodnotenia.ZnamkaVnutornaForma();
                    if (prop == "p_mj_vnutorna_forma_znamka")
                    {
                        if (vz != -1)
                        {
                            return ""+vz;
                        }
                        return "";
                    }

                    if (prop == "p_mj_celkove_hodnotenie")
                    {
                        // For p_mj_celkove_hodnotenie, a main free subject (maturita type 1) among
                        // slots 1 to 7 with a numeric written mark takes priority. The '%' is
                        // stripped and the value is printed with one decimal place. Otherwise the
                        // total from MaturitaJazykHodnotenie is used.
                        for (int i = 1; i <= 7; i++)
                        {
                            // The first slot holding a type 1 subject with a numeric written mark
                            // wins. The mark is read from the row, so retake written marks are not
                            // used here. Example: "78%" is trimmed to "78" and parsed before
                            // Tools.DoubleToStr formats it. A type 1 subject with a non-numeric
                            // mark is passed over, and the loop goes on.
                            if (maturitaFullRow.GetProp("p_maturita_p" + i) != DBNull.Value)
                            {
                                int predmetID = (int)maturitaFullRow.GetProp("p_maturita_p" + i);
                                MainDataSet.PredmetRow predmetRow = m_Form.m_DataManag.FindPredmet(predmetID);
                                if (predmetRow != null && !predmetRow.Isp_maturita_typNull() && predmetRow.p_maturita_typ == 1)
                                {
                                    // hlavny volny predmet, vezmeme pisomnu
                                    string pisomna = row["p_pisomna_" + i].ToString().Trim();
                                    double percenta = Tools.StrToDouble(pisomna.Trim(new char[] { '%' }), -1);
                                    if( percenta != -1)
                                    {
                                        return Tools.DoubleToStr(percenta, 1);
                                    }
                                }
                            }
                        }
                        // When no slot qualifies, the total comes from CelkoveHodnotenie with
                        // false. p_mj_spolu_bodov calls the same method with true.
                        return hodnotenia.CelkoveHodnotenie(false);
                    }

                    if (prop == "p_mj_spolu_bodov")
                    {
                        return hodnotenia.CelkoveHodnotenie(true);
                    }
                }
                // The remaining p_mj_ names return fields of hodnotenia unchanged. An unknown
                // p_mj_ name falls through to the tests below.
                if (prop == "p_mj_cislo_temy"){
                    return hodnotenia.CisloTemy;
                }
                if (prop == "p_mj_obsah"){
                    return hodnotenia.Obsah;
                }
                if (prop == "p_mj_kompozicia"){
                    return hodnotenia.Kompozicia;
                }
                if (prop == "p_mj_jazyk"){
                    return hodnotenia.Jazyk;
                }
                if (prop == "p_mj_pravopis"){
                    return hodnotenia.Pravopis;
                }
                if (prop == "p_mj_styl"){
                    return hodnotenia.Styl;
                }
                if (prop == "p_mj_vonkajsia_forma"){
                    return hodnotenia.VonkajsiaForma;
                }
                if (prop == "p_mj_vnutorna_forma"){
                    return hodnotenia.VnutornaForma;
                }
                if (prop == "p_mj_celkovy_dojem"){
                    return hodnotenia.CelkovyDojem;
                }
            }

            if (prop.StartsWith("p_ustna_") || prop.StartsWith("p_pisomna_") || prop.StartsWith("p_praktik_"))
            {
                // p_percentil_ is not in this list, so percentiles reach the plain-value block at
                // the end. p_maturita_z names have already returned above.
                znamkaProp = prop;
            }

            {
                if (prop.StartsWith("p_uroven_"))
                {
                    // Example: "p_uroven_d1" reads the slot "p_maturita_pd1" and uses Dobrovolny 1
                    // in the lookup below.
                    string otherprop = prop.Replace("p_uroven_", "p_maturita_p");
                    if (maturitaFullRow.GetProp(otherprop) == DBNull.Value)
                    {
                        return "";
                    }
                    int predmetID = ToInt(maturitaFullRow.GetProp(otherprop));
                    // A slot value that ToInt converts to -1 is treated as no subject.
                    if (predmetID == -1)
                    {
                        return "";
                    }
                    DataRow predmetRow = m_Form.m_DataManag.FindPredmet(predmetID);
                    if (predmetRow == null)
                    {
                        return "";
                    }
                    // Subjects of maturita types 8 and 9 have no level printed, and neither do
                    // replaced subjects.
                    if (predmetRow["p_maturita_typ"].ToString() == "8" || predmetRow["p_maturita_typ"].ToString() == "9")
                    {
                        return "";
                    }

                    FillReportTable("MaturitaPredmetStudent", false);
                    // The repetition here is the row's Opakovanie, read at the top, and the
                    // student is row.StudentID.
                    MainDataSet.MaturitaPredmetStudentRow maturitaPredmetStudentRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetID, row.StudentID, (prop.StartsWith("p_uroven_d") ? 1 : 0), opakovanie);
                    if (maturitaPredmetStudentRow != null)
                    {
                        if (!maturitaPredmetStudentRow.Isp_nahradaNull())
                        {
                            if (maturitaPredmetStudentRow.p_nahrada > 0)
                            {
                                return "";
                            }
                        }
                    }
                    // The level is read from the p_uroven_ column of maturitaFullRow and turned
                    // into text by UrovenString, with m_CurrentYear used when YearID is null.
                    return DataDef.UrovenString(maturitaFullRow.GetProp(prop), 1, row.IsYearIDNull()?m_Form.m_CurrentYear:row.YearID);
                }

                // Builds a sortable key from the protocol number "number/year". Example: "123/21"
                // gives the year padded to 2 digits, "21", followed by the number padded to 4
                // digits, "0123", so the result is "210123". A value without '/' is only
                // left-padded to 6 digits, so "45" gives "000045".
                if (prop == "p_maturita_cprot_order" || prop == "p_maturita_cprot_order_rok_naopak")
                {
                    string strCislo = row["p_maturita_cprot"].ToString().Trim().Replace(" ", "");
                    int ii = strCislo.IndexOf('/');
                    if (ii >= 0)
                    {
                        string strRok = strCislo.Substring(ii + 1);
                        // Example: "7/5" gives strValue "0007" and the year "05", so the result is
                        // "050007".
                        strCislo = strCislo.Substring(0, ii);
                        string strValue = strCislo.PadLeft(4, '0');
                        strCislo = strRok.PadLeft(2, '0');
                        // The reversed variant replaces the year by 99 minus the year, so later
                        // years sort first. Example: "123/21" gives 99-21=78 and the result
                        // "780123". A year part that is not numeric (StrToInt returns -1) is kept
                        // unchanged.
                        if (prop == "p_maturita_cprot_order_rok_naopak")
                        {
                            int iRok = Tools.StrToInt(strCislo, -1);
                            if (iRok >= 0)
                            {
                                // Example: "7/5" with the reversed variant gives 99-5=94 and the
                                // result "940007".
                                strCislo = (99 - iRok).ToString().PadLeft(2, '0');
                            }
                        }
                        strCislo += strValue;
                    }
                    else
                    {
                        // Neither part is cut to its pad width. Example: "12345/2021" gives "2021"
                        // followed by "12345", so "202112345".
                        strCislo = strCislo.PadLeft(6, '0');
                    }
                    return strCislo;
                }  
  
                // The uspesne_ci_neuspesne prefix test also covers longer names that start the
                // same way. MaturitaOpravna is filled only when a retake is selected. No single
                // slot is passed to the helper, unlike the certificate check above.
                if (prop=="vyskrt_uspesne" || prop=="vyskrt_neuspesne" || prop=="uspesne_ci_neuspesne" || prop == "neuspesne_predmety" || prop == "neuspesne_predmety_mena" || prop == "neuspesne_predmety_pocet" || prop.StartsWith("uspesne_ci_neuspesne"))
                {
                    if (m_SelectedMaturitaOpravnaKtora > 0)
                    {
                        FillReportTable("MaturitaOpravna");
                    }
                    FillReportTable("Predmet");
                    FillReportTable("Vysvedcenie");
                    return GetMaturitaUspesnostProperty(m_Form, maturitaFullRow, prop, m_SelectedMaturitaOpravnaKtora,null);
                }

                if (prop=="opravna_povolena_do")
                {
                    // A DBNull YearID prints nothing, before any tables are filled.
                    if (row["YearID"] == DBNull.Value)
                    {
                        return "";
                    }
                    // The same tables as for the uspesne properties are filled, except
                    // Vysvedcenie.
                    if (m_SelectedMaturitaOpravnaKtora > 0)
                    {
                        FillReportTable("MaturitaOpravna");
                    }
                    FillReportTable("Predmet");
                    // int.Parse throws if the uspesnost helper returns anything other than an
                    // integer string, so this branch relies on "neuspesne_predmety_pocet" always
                    // yielding a number.
                    int nepoc = int.Parse(GetMaturitaUspesnostProperty(m_Form, maturitaFullRow, "neuspesne_predmety_pocet", m_SelectedMaturitaOpravnaKtora,null));
                    if (nepoc<3)
                    {
                        return "";
                    }
                    // The result is YearID plus 4. Example: YearID 2020 prints "2024". It is
                    // printed only when there are at least 3 failed subjects; fewer than 3 print
                    // an empty string.
                    int rok1 = (int)row["YearID"] + 1;
                    rok1 = rok1 + 3;
                    return rok1.ToString();
                }

                // Counts exam days from the schedule rows of this student. rozpis_pocet_dni is the
                // number of distinct calendar dates. rozpis_rozptyl_dni is the inclusive span
                // between the first and last date. Example: exams on the 3rd, 3rd and 5th give a
                // count of 2 and a span of 3.
                if (prop == "rozpis_pocet_dni" || prop == "rozpis_rozptyl_dni")
                {
                    FillReportTable("MaturitnyRozvrh");
                    // Rows are selected by StudentID only, so schedule entries of every repetition
                    // and year for this student count.
                    DataRow[] rows = m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Select("StudentID=" + row["StudentID"]);
                    DateTime minDatum = DateTime.MaxValue;
                    DateTime maxDatum = DateTime.MinValue;
                    // Only the keys of hashDni matter. The stored true value is never read, and
                    // Count gives the number of distinct dates.
                    Hashtable hashDni = new Hashtable(10);
                    foreach (DataRow xrow in rows)
                    {
                        if (xrow["cas_zaciatok"] != DBNull.Value)
                        {
                            DateTime zc = (DateTime)xrow["cas_zaciatok"];
                            // Only the date part is kept, so two exams on the same day count as
                            // one key in hashDni.
                            zc = zc.Date;
                            hashDni[zc] = true;
                            if (minDatum.CompareTo(zc) > 0)
                            {
                                minDatum = zc;
                            }
                            if (maxDatum.CompareTo(zc) < 0)
                            {
                                maxDatum = zc;
                            }
                        }
                    }
                    if (prop == "rozpis_pocet_dni")
                    {
                        // With no rows, or no start times, the count is "0".
                        return hashDni.Count.ToString();
                    }
                    else
                    {   // rozpis_rozptyl_dni
                        // minDatum still equal to MaxValue means no row had a start time. The span
                        // is then "0" instead of a value computed from the sentinel dates.
                        if (minDatum == DateTime.MaxValue)
                        {
                            return "0";
                        }
                        // The +1 makes the span inclusive. A single day gives 1, not 0.
                        return "" + (1+maxDatum.Subtract(minDatum).Days);
                    }
                }

                // The word is chosen by suffix alone, tested in the order TAL, NEM, MAD, FRA, and
                // Opakovanie is not consulted. Any other suffix gives "prvý". The MAD word is
                // lowercased with ToLower under the current culture, and the FRA word is passed
                // through FixCodePage with "FRA".
                if (prop.StartsWith("kolky_pokus_slovom"))
                {
                    if (prop.EndsWith("TAL"))
                    {
                        return "uno";
                    }
                    if (prop.EndsWith("NEM"))
                    {
                        return "erstem";
                    }
                    if (prop.EndsWith("MAD"))
                    {
                        return "ELSŐ".ToLower();
                    }
                    if (prop.EndsWith("FRA"))
                    {
                        return FixCodePage("premi"+(char)232+"re", "FRA");
                    }
                    return "prvý";
                }

                if (prop == "predmety_bilingvalne" || prop=="predmety_bilingvalneALT")
                {
                    // Lists the subjects in slots 1 to 5 and d1 to d2 that are taught in the
                    // common bilingual language. For the ALT form the alternative name is used
                    // when it exists.
                    string idj = GetMaturitaPropertyValue(row, "BilingvalnyJazyk->ID", null);
                    if (idj == "")
                    {
                        return "";
                    }
                    // Tools.StrToInt falls back to 0 when the text is not a number, and the IDs 0
                    // and 1 are rejected below, just as in the BilingvalnyJazyk case.
                    Jazyk jazyk = Jazyk.Najdi(Tools.StrToInt(idj,0));
                    if (jazyk.ID == 0 || jazyk.ID == 1)
                    {
                        return "";
                    }
                    StringBuilder sb = new StringBuilder();
                    for (int i = 1; i <= 7; i++)
                    {
                        // This loop covers only 7 slots, so i=6 gives "d1" and i=7 gives "d2".
                        // That differs from the 10-slot loops elsewhere in this method.
                        string ss = i <= 5 ? "" + i : "d" + (i - 5);
                        // Slots are read from row directly. No FillReportTable call is made for
                        // Predmet in this branch; the table is filled in the BilingvalnyJazyk case
                        // that the call above targets.
                        object o = row["p_maturita_p" + ss];
                        if (o != DBNull.Value)
                        {
                           MainDataSet.PredmetRow predmetRow= m_Form.GetDataSet().Predmet.FindByPredmetID((int)o);
                           if (predmetRow != null && !predmetRow.Isp_vyucovaci_jazykNull())
                           {
                               // A subject is kept only when its teaching language resolves,
                               // through Jazyk.Najdi, to the same language as the common one.
                               if (jazyk == Jazyk.Najdi(predmetRow.p_vyucovaci_jazyk))
                               {
                                   if (sb.Length > 0)
                                   {
                                       sb.Append(", ");
                                   }
                                   if (prop.EndsWith("ALT") && predmetRow["p_menoALT"].ToString().Trim()!="")
                                   {
                                       sb.Append(predmetRow["p_menoALT"].ToString().Trim());
                                   }
                                   else
                                   {
                                       sb.Append(predmetRow["p_meno"].ToString().Trim());
                                   }
                               }
                           }
                        }
                    }
                    // Matching subjects are listed in slot order, separated by ", ". When none
                    // matches, an empty string is returned.
                    return sb.ToString();
                }

                // Builds one notice for each replaced subject, separated by CRLF. The director's
                // decision number and date come from the print log of the replacement decision.
                // When they are missing, dotted placeholders are printed.
                if (prop.StartsWith("uznanie_nahrady"))
                {
                    FillReportTable("Predmet");
                    FillReportTable("MaturitaPredmetStudent");
                    // studentRow is loaded lazily for the first replaced subject and reused for
                    // later ones. It is found with m_CurrentYear rather than the row's YearID.
                    MainDataSet.StudentRow studentRow = null;
                    StringBuilder res = new StringBuilder();
                    for (int i = 1; i <= 10; i++)
                    {
                        string ss = i <= 7 ? "" + i : "d" + (i - 7);
                        object o = maturitaFullRow.GetProp("p_maturita_p" + ss);
                        if (o != DBNull.Value)
                        {
                            MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)o);
                            if (predmetRow != null)
                            {
                                MainDataSet.MaturitaPredmetStudentRow maturitaPredmetStudentRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetRow.PredmetID, row.StudentID, (ss.StartsWith("d") ? 1 : 0), opakovanie);
                                if (maturitaPredmetStudentRow != null)
                                {
                                    if (!maturitaPredmetStudentRow.Isp_nahradaNull())
                                    {
                                        if (maturitaPredmetStudentRow.p_nahrada > 0)
                                        {
                                            if (studentRow == null)
                                            {
                                                FillReportTable("Student");
                                                studentRow = m_Form.m_DataManag.FindStudentFromIDs(maturitaFullRow.StudentID, m_Form.m_CurrentYear);
                                            }
                                            FillReportTable("PrintLog");
                                            FillReportTable("MaturitaNahrada");
                                            DataRow[] rMaturitaNahradaRows = m_Form.GetDataSet().Tables["MaturitaNahrada"].Select("MaturitaNahradaID=" + maturitaPredmetStudentRow.p_nahrada);
                                            // Exactly one MaturitaNahrada row must match the
                                            // stored p_nahrada ID. With none or several, this
                                            // subject adds no notice.
                                            if (rMaturitaNahradaRows != null && rMaturitaNahradaRows.Length == 1)
                                            {
                                                // The log is filtered by year, student, table and
                                                // the exact decision description, and sorted by
                                                // p_datum descending, so a single entry is also the
                                                // newest one.
                                                MainDataSet.PrintLogRow[] log = (MainDataSet.PrintLogRow[])m_Form.GetDataSet().PrintLog.Select("YearID=" + row.YearID
                                                    + " AND p_id=" + row.StudentID
                                                    + " AND p_table='Student' AND p_popis='Uznanie náhrady maturitnej skúšky'", "p_datum desc");
                                                // pr is the subject kind of the replacement, and
                                                // testName is its test name. Both feed the notice
                                                // text below.
                                                Predmet pr = Predmet.NajdiPredmet((int)rMaturitaNahradaRows[0]["p_predmet_typ"]);
                                                string testName = rMaturitaNahradaRows[0]["p_test"].ToString();
                                                MainDataSet.PrintLogRow logRow = null;
                                                // A single log entry is used directly. When there
                                                // are several, the entry is chosen by comparing the
                                                // first 4 letters of the subject name with the
                                                // recorded source language. If none matches, the
                                                // placeholders are printed.
                                                if (log.Length > 0)
                                                {
                                                    if (log.Length == 1)
                                                    {
                                                        logRow = log[0];
                                                    }
                                                    else if (pr != null)
                                                    {
                                                        foreach (MainDataSet.PrintLogRow lr in log)
                                                        {
                                                            if (!lr.Isp_ask_valuesNull())
                                                            {
                                                                Dictionary<string, Premenna> pr2 = Premenna.ParsePremenne(lr.p_ask_values);
                                                                if (pr2 != null && pr2.ContainsKey("z akého cudzieho jazyka"))
                                                                {
                                                                    Premenna ppp = pr2["z akého cudzieho jazyka"];
                                                                    if (ppp != null && ppp.Value != null)
                                                                    {
                                                                        string val = ppp.Value.ToLower().Trim();
                                                                        // Example: an asked value "Z nemeckého" becomes "z
                                                                        // nemeckého" and then "nemeckého". Only val is
                                                                        // lowercased, so the first 4 letters of pr.Meno must
                                                                        // appear in the case in which the name is stored.
                                                                        if (val.ToLower().StartsWith("z "))
                                                                        {
                                                                            val = val.Substring(2);
                                                                        }
                                                                        if (val.Contains(pr.Meno.Substring(0, 4)))
                                                                        {
                                                                            logRow = lr;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // altLang is the language suffix of prop, used to
                                                // fetch the translated maturita_nahrada_text
                                                // template. Without a translation containing both
                                                // {nazov} and {datum}, the built-in texts below are
                                                // used.
                                                string altLang = Tools.StripLangGetLang(prop);
                                                string hlaseniePredmetu = GenerickeTlacivo.GetStaticTextPreklad("maturita_nahrada_text", altLang);
                                                string cisloListu = null;
                                                if (logRow != null) 
                                                {
                                                    // p_cislo_listu is trimmed. An empty number falls
                                                    // back to the dotted placeholder, just like a
                                                    // missing log entry.
                                                    cisloListu = logRow["p_cislo_listu"].ToString().Trim();
                                                }
                                                if (cisloListu == null || cisloListu.Length == 0)
                                                {
                                                    cisloListu = ".....................";
                                                }
                                                string datumSlovom = null;
                                                if (logRow != null)
                                                {
                                                    // The date is written in words in the format tied to
                                                    // the suffix. Any other suffix, or none, uses the
                                                    // plain datum_slovom format.
                                                    if (prop.EndsWith("NEM"))
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom_nem");
                                                    }
                                                    else if (prop.EndsWith("FRA"))
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom_fra");
                                                    }
                                                    else if (prop.EndsWith("MAD"))
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom_mad_bez_bodky");
                                                    }
                                                    else if (prop.EndsWith("TAL"))
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom_tal");
                                                    }
                                                    else if (prop.EndsWith("SPA"))
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom_spa");
                                                    }
                                                    else if (prop.EndsWith("ANG"))
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom_ang");
                                                    }
                                                    else if (prop.EndsWith("RUS"))
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom_rus");
                                                    }
                                                    else
                                                    {
                                                        datumSlovom = GetDatumPropertyValue(logRow["p_datum"], "datum_slovom");
                                                    }
                                                }
                                                else
                                                {
                                                    datumSlovom = ".....................";
                                                }
                                                // skratkaJazyka is looked up from the three-letter
                                                // code of the replaced subject's language and may be
                                                // null. Each text branch then leaves the language
                                                // name out.
                                                Jazyk skratkaJazyka = Jazyk.NajdiSkratka(pr.GetCudziJazykTrojpismenko());
                                                if (res.Length != 0)
                                                {
                                                    // Notices for several replaced subjects are joined
                                                    // with CRLF, so none is added before the first.
                                                    res.Append("\r\n");
                                                }
                                                // A translated template with {nazov} and {datum}
                                                // takes priority over the built-in texts. {jazyk} is
                                                // filled with the NazovSPA name of the language.
                                                if (hlaseniePredmetu != null && hlaseniePredmetu.Contains("{nazov}") && hlaseniePredmetu.Contains("{datum}"))
                                                {
                                                    string hlasenie = hlaseniePredmetu;
                                                    // {jazyk} becomes an empty string when the language
                                                    // was not found. {cislo} is filled as well, though
                                                    // the template is not required to contain it.
                                                    hlasenie = hlasenie.Replace("{nazov}", testName).Replace("{jazyk}", skratkaJazyka != null ? skratkaJazyka.NazovSPA : "").Replace("{datum}", datumSlovom).Replace("{cislo}", cisloListu);
                                                    res.Append(hlasenie);
                                                }
                                                else
                                                {
                                                    // The languages that set formaMuz skip the Slovak
                                                    // gender-dependent director wording.
                                                    bool formaMuz = prop.EndsWith("NEM") ||
                                                                    prop.EndsWith("FRA") ||
                                                                    prop.EndsWith("ANG") ||
                                                                    prop.EndsWith("MAD") ||
                                                                    prop.EndsWith("TAL") ||
                                                                    prop.EndsWith("SPA");

                                                    // Each foreign text has its own order for the
                                                    // number, date, test name and language. The MAD text
                                                    // puts the date before the decision number and does
                                                    // not include testName.
                                                    if (prop.EndsWith("MAD"))
                                                    {
                                                        res.Append("A nevelésről és művelődésről, valamint egyes törvényeknek a későbbi előírások szövegének megfelelő módosításáról és kiegészítéséről szóló 245/2008 sz. törvénytári törvény (iskolatörvény) 89. § 8) és 9) bekezdéseinek értelmében a ");
                                                        res.Append(datumSlovom);
                                                        res.Append("-n ");
                                                        res.Append(cisloListu);
                                                        res.Append(" szám alatt kiadott igazgatói határozatban az iskola a tanulónak ");
                                                        if (skratkaJazyka != null)
                                                        {
                                                            res.Append(skratkaJazyka.NazovMAD);
                                                        }
                                                        res.Append(" nyelvből szerzett nyelvvizsga-bizonyítványát az idegen nyelvi érettségi vizsgát pótló okiratként elismerte.");
                                                    }
                                                    else if (prop.EndsWith("FRA"))
                                                    {
                                                        res.Append("La Directrice du lycée a décidé, par son décret No ");
                                                        res.Append(cisloListu);
                                                        res.Append(", délivré le ");
                                                        res.Append(datumSlovom);
                                                        res.Append(",");
                                                        res.Append(" de reconnaître à l’élève le certificat linguistique ");
                                                        res.Append(testName);
                                                        res.Append(" de langue ");
                                                        if (skratkaJazyka != null)
                                                        {
                                                            res.Append(skratkaJazyka.NazovFRA);
                                                        }
                                                        res.Append(" et de le dispenser de l’épreuve de Maturita bilingue de langue vivante,");
                                                        res.Append(" conformément au § 89, alinéa 8 et 9 de la loi № 245/2008 du Recueil des lois, relative à l’éducation et la formation,");
                                                        res.Append(" et sur la modification et le complètement de certaines lois aux termes des prescriptions ultérieures.");
                                                    }
                                                    else if (prop.EndsWith("TAL"))
                                                    {
                                                        res.Append("Allo studente/studentessa e stato riconosciuto I’attestato di competenza linguistica in lingua ");
                                                        res.Append(testName);
                                                        res.Append(", da considerarsi equipollente all’Esame di Stato in lingua straniera");
                                                        res.Append(" ai sensi della legge n. 245/2008 G.U. sull’educazione e l’istruzione (legge scolastica) § 89 comma 8 e 9 e ai sensi delle successive modificazioni e integrazioni legislative,");
                                                        res.Append(" con delibera della presidenza dell’istituto n. ");
                                                        res.Append(cisloListu);
                                                        res.Append(" del giomo ");
                                                        res.Append(datumSlovom);
                                                        res.Append(".");
                                                    }
                                                    else if (prop.EndsWith("RUS"))
                                                    {
                                                        res.Append("Учащемуся/ейся был признан языковый сертификат ");
                                                        res.Append(testName);
                                                        res.Append(" по ");
                                                        if (skratkaJazyka != null)
                                                        {
                                                            res.Append(skratkaJazyka.Nazov6padRUS);
                                                        }
                                                        res.Append(" языку взамен");
                                                        res.Append(" выпускного экзамена по иностранному языку согласно с  § 89 раздел 8 и 9 закона номер 245/2008 Кодекса законов о воспитании и образовании (школьный закон)");
                                                        res.Append(" и об изменении и дополнении некоторых законов с внесенными поправками, решением директора школы номер ");
                                                        res.Append(cisloListu);
                                                        res.Append(" дня ");
                                                        res.Append(datumSlovom);
                                                        res.Append(".");
                                                    }
                                                    else if (prop.EndsWith("ANG") || prop.EndsWith("ANGLICKY"))
                                                    {
                                                        res.Append("The student gained a language certificate in ");
                                                        if (skratkaJazyka != null)
                                                        {
                                                            res.Append(skratkaJazyka.NazovANGLICKY);
                                                        }
                                                        res.Append(" language (");
                                                        res.Append(testName);
                                                        res.Append("), which was accepted as a substitution for the school-leaving exam in foreign language in accordance with Section 89(8) and Section 89(9) of");
                                                        res.Append(" Act no. 245/2008 (The Education Act) by the decision of the head teacher no. ");
                                                        res.Append(cisloListu);
                                                        res.Append(" from ");
                                                        res.Append(datumSlovom);
                                                        res.Append(".");
                                                    }
                                                    else
                                                    {
                                                        // pohlavie stays 0 when the student was not found or
                                                        // has no value. Only 1 and 2 pick the two single
                                                        // forms; any other value prints the combined form.
                                                        int pohlavie = 0;
                                                        if (studentRow != null && !studentRow.Isp_pohlavieNull())
                                                        {
                                                            pohlavie = studentRow.p_pohlavie;
                                                        }
                                                        if (prop.EndsWith("NEM"))
                                                        {
                                                            if (pohlavie == 1)
                                                            {
                                                                res.Append("Dem Schüler");
                                                            }
                                                            else if (pohlavie == 2)
                                                            {
                                                                res.Append("Der Schülerin");
                                                            }
                                                            else
                                                            {
                                                                res.Append("Dem Schüler / der Schülerin");
                                                            }
                                                            res.Append(" wurde das Sprachzertifikat ");
                                                        }
                                                        else
                                                        {
                                                            if (pohlavie == 1)
                                                            {
                                                                res.Append("Žiakovi");
                                                            }
                                                            else if (pohlavie == 2)
                                                            {
                                                                res.Append("Žiačke");
                                                            }
                                                            else
                                                            {
                                                                res.Append("Žiakovi/žiačke");
                                                            }
                                                            res.Append(" bol uznaný jazykový certifikát ");
                                                        }
                                                        res.Append(testName);
                                                        // Among the suffixes that reach this branch,
                                                        // formaMuz is true only for NEM and SPA, because the
                                                        // other languages in its list returned their own
                                                        // text above. The Slovak legal text and the director
                                                        // wording are added only when formaMuz is false.
                                                        if (!formaMuz)
                                                        {
                                                            res.Append(" z ");
                                                            res.Append(pr.GetGenitivCudziJazykKratky());
                                                            res.Append(" jazyka ako náhrada maturitnej skúšky z cudzieho jazyka podľa § 89 ods. 8 a 9 zákona č. 245/2008 Z. z. o výchove a vzdelávaní (školský zákon)");
                                                            res.Append(" a o zmene a doplnení niektorých zákonov v znení neskorších predpisov");
                                                            res.Append(", rozhodnutím ");
                                                        }
                                                        else if (prop.EndsWith("NEM"))
                                                        {
                                                            res.Append(" als Ersatz für die Reifeprüfung in der Fremdsprache im Sinne des Gesetzes Nr. 245/2008 Slg.");
                                                            res.Append(" § 89, Ab. 8 und 9 über Erziehung und Ausbildung (Schulgesetz) und über die Änderung und Ergänzung einiger Gesetze");
                                                            res.Append(" in der Fassung der späteren Vorschriften durch die Entscheidung des Schulleiters Nr. ");
                                                        }
                                                        bool datumMat = false;
                                                        bool datumSach = false;
                                                        {
                                                            // The staff scan runs for every notice built here,
                                                            // also when formaMuz leaves its result unused. Both
                                                            // tables are filled through m_Form.m_DataProp.
                                                            m_Form.m_DataProp.FillReportTable("Ucitel", false);
                                                            m_Form.m_DataProp.FillReportTable("ZamestnanecTyp", false);
                                                            // Picks the feminine "riaditeľky" only when the
                                                            // staff list has a female director and no male
                                                            // director. In every other case the masculine form
                                                            // is used.
                                                            foreach (MainDataSet.UcitelRow ukRow in m_Form.GetDataSet().Ucitel)
                                                            {
                                                                if (!ukRow.IsTypZamestnancaNull())
                                                                {
                                                                    MainDataSet.ZamestnanecTypRow drTyp = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(ukRow.TypZamestnanca);
                                                                    if (drTyp != null)
                                                                    {
                                                                        // A staff type counts for the wording when its
                                                                        // p_nazov_muz, lowercased and trimmed, starts with
                                                                        // "riadit". The gender of each such staff member
                                                                        // then sets one of the two flags.
                                                                        if (drTyp["p_nazov_muz"].ToString().ToLower().Trim().StartsWith("riadit"))
                                                                        {
                                                                            if (!ukRow.Isp_pohlavieNull())
                                                                            {
                                                                                if (ukRow.p_pohlavie == 1)
                                                                                {
                                                                                    datumMat = true;
                                                                                }
                                                                            }
                                                                            if (!ukRow.Isp_pohlavieNull())
                                                                            {
                                                                                if (ukRow.p_pohlavie == 2)
                                                                                {
                                                                                    datumSach = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (!formaMuz)
                                                        {
                                                            if (datumSach && !datumMat)
                                                            {
                                                                res.Append("riaditeľky");
                                                            }
                                                            else
                                                            {
                                                                res.Append("riaditeľa");
                                                            }
                                                            res.Append(" školy č. ");
                                                        }
                                                        res.Append(cisloListu);
                                                        // NEM uses " am " and the closing "anerkannt.".
                                                        // Every other suffix that reaches here uses " zo dňa
                                                        // " and a full stop.
                                                        if (prop.EndsWith("NEM"))
                                                        {
                                                            res.Append(" am ");
                                                        }
                                                        else
                                                        {
                                                            res.Append(" zo dňa ");
                                                        }
                                                        res.Append(datumSlovom);
                                                        if (prop.EndsWith("NEM"))
                                                        {
                                                            res.Append(" anerkannt.");
                                                        }
                                                        else
                                                        {
                                                            res.Append(".");
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (res.Length > 0)
                    {
                        // The joined text is converted with FixCodePage and "UNIVERZAL" only when
                        // at least one notice was built.
                        return FixCodePage(res.ToString(), "UNIVERZAL");
                    }
                    return "";
                }

                // No mark column was chosen, so the property is printed as a plain value. Linked
                // "->" properties that reach this point print empty.
                if (znamkaProp == "")
                {
                    // p_pisomna_dNEM__DVA
                    bool bAngl = prop.EndsWith("ANGLICKY") || prop.EndsWith("ANG");
                    // bAngl is tested before Tools.StripMad changes prop. Example: "p_percentil_2"
                    // has no link part, so it reads that column from maturitaFullRow and, when
                    // override is on, goes through the retake lookup below.
                    prop = Tools.StripMad(prop);
                    if (prop.IndexOf("->") > 0)
                    {
                        return "";
                    }
                    string val = maturitaFullRow.GetProp(prop).ToString();
                    // The retake lookup mirrors the p_maturita_z branch above. Rows for this
                    // subject, student and repetition are sorted by poradie descending, and the
                    // first non-empty value allowed by the selected retake wins.
                    if (bDoOpravneny)
                    {
                        if (prop.StartsWith("p_pisomna_") || prop.StartsWith("p_percentil_") || prop.StartsWith("p_maturita_z"))
                        {
                            bool bPisomna = prop.StartsWith("p_pisomna_");
                            bool bPercentil = prop.StartsWith("p_percentil_");
                            bool bZnamka = prop.StartsWith("p_maturita_z");
                            string predmetSuffix = null;
                            if (bPisomna)
                            {
                                predmetSuffix = prop.Substring("p_pisomna_".Length);
                            }
                            else if( bPercentil)
                            {
                                predmetSuffix = prop.Substring("p_percentil_".Length);
                            }
                            else if (bZnamka)
                            {
                                predmetSuffix = prop.Substring("p_maturita_z".Length);
                            }
                            string propPredmet = "p_maturita_p" + predmetSuffix;
                            if (maturitaFullRow.GetProp(propPredmet) != DBNull.Value)
                            {
                                int predmetID = (int)maturitaFullRow.GetProp(propPredmet);
                                FillReportTable("MaturitaOpravna", false);
                                MainDataSet.MaturitaOpravnaRow[] rows = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("PredmetID=" + predmetID + " AND StudentID=" + studentID + " AND Opakovanie=" + opakovanie, "poradie desc");
                                foreach (agenda2.MainDataSet.MaturitaOpravnaRow maturitaOpravnaRow in rows)
                                {
                                    if (m_SelectedMaturitaOpravnaKtora <= 0 || m_SelectedMaturitaOpravnaKtora >= maturitaOpravnaRow.poradie)
                                    {
                                        if (bPisomna && maturitaOpravnaRow["p_pisomna"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_pisomna"].ToString().Trim();
                                            break;
                                        }
                                        if (bPercentil && maturitaOpravnaRow["p_percentil"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_percentil"].ToString().Trim();
                                            break;
                                        }
                                        if (bZnamka && maturitaOpravnaRow["p_maturita_z"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_maturita_z"].ToString().Trim();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A one-character percentile is treated as a mark and styled. The style is
                    // applied only when it actually changes the character.
                    if (prop.StartsWith("p_percentil_") && style!="" && val.Length==1)
                    {
                        string val2 = m_Form.m_DataFormat.GetZnamkaStyle(val.Substring(0, 1), style, 1, prop);
                        if(val2!=val.Substring(0,1))
                        {
                            val=val2;
                        }
                    }
                    // The leading "x" is stripped and the value formatted only for written marks,
                    // percentiles and final marks. Any other plain property is returned as read.
                    if (prop.StartsWith("p_pisomna_") || prop.StartsWith("p_percentil_") || prop.StartsWith("p_maturita_z"))
                    {
                        if (val != null && val.StartsWith("x"))
                        {
                            val = val.Substring(1);
                        }
                        val=znamka1desatinneBezPercenta(val);
                        if (bAngl) val = val.Replace(",", ".");
                    }
                    return val;
                }

                {
                    // p_pisomna_dNEM__DVA

                    bool bAngl = znamkaProp.EndsWith("ANGLICKY") || znamkaProp.EndsWith("ANG");
                    // bAngl, and the language later used for FixCodePage, are taken from
                    // znamkaProp before stripping. The stripped name is the column read from
                    // maturitaFullRow.
                    prop = Tools.StripMad(znamkaProp);
                    string val = maturitaFullRow.GetProp(prop).ToString();
                    if (bDoOpravneny)
                    {
                        if (prop.StartsWith("p_ustna_") || prop.StartsWith("p_praktik_") || prop.StartsWith("p_pisomna_") || prop.StartsWith("p_percentil_") || prop.StartsWith("p_maturita_z"))
                        {
                            bool bUstna = prop.StartsWith("p_ustna_");
                            bool bPraktik = prop.StartsWith("p_praktik_");
                            bool bPisomna = prop.StartsWith("p_pisomna_");
                            bool bPercentil = prop.StartsWith("p_percentil_");
                            bool bZnamka = prop.StartsWith("p_maturita_z");
                            string predmetSuffix = null;
                            if (bUstna)
                            {
                                predmetSuffix = prop.Substring("p_ustna_".Length);
                            }
                            else if( bPraktik)
                            {
                                predmetSuffix = prop.Substring("p_praktik_".Length);
                            }
                            else if( bPisomna)
                            {
                                predmetSuffix = prop.Substring("p_pisomna_".Length);
                            }
                            else if( bPercentil)
                            {
                                predmetSuffix = prop.Substring("p_percentil_".Length);
                            }
                            else if (bZnamka)
                            {
                                predmetSuffix = prop.Substring("p_maturita_z".Length);
                            }
                            string propPredmet = "p_maturita_p" + predmetSuffix;
                            if (maturitaFullRow.GetProp(propPredmet) != DBNull.Value)
                            {
                                int predmetID = (int)maturitaFullRow.GetProp(propPredmet);
                                FillReportTable("MaturitaOpravna", false);
                                MainDataSet.MaturitaOpravnaRow[] rows = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("PredmetID=" + predmetID + " AND StudentID=" + studentID + " AND Opakovanie=" + opakovanie, "poradie desc");
                                foreach (agenda2.MainDataSet.MaturitaOpravnaRow maturitaOpravnaRow in rows)
                                {
                                    // Same rule as above: with a selected retake, only rows with
                                    // poradie up to it count, and the first non-empty value of the
                                    // mark's own column wins. This variant also covers the oral
                                    // and practical columns.
                                    if (m_SelectedMaturitaOpravnaKtora <= 0 || m_SelectedMaturitaOpravnaKtora >= maturitaOpravnaRow.poradie)
                                    {
                                        if (bUstna && maturitaOpravnaRow["p_ustna"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_ustna"].ToString().Trim();
                                            break;
                                        }
                                        if (bPraktik && maturitaOpravnaRow["p_praktik"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_praktik"].ToString().Trim();
                                            break;
                                        }
                                        if (bPisomna && maturitaOpravnaRow["p_pisomna"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_pisomna"].ToString().Trim();
                                            break;
                                        }
                                        if (bPercentil && maturitaOpravnaRow["p_percentil"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_percentil"].ToString().Trim();
                                            break;
                                        }
                                        if (bZnamka && maturitaOpravnaRow["p_maturita_z"].ToString().Trim() != "")
                                        {
                                            val = maturitaOpravnaRow["p_maturita_z"].ToString().Trim();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The leading "x" is removed from every mark here before the written-mark
                    // split, so "x2/3" is handled as "2/3".
                    if (val!=null && val.StartsWith("x"))
                    {
                        val = val.Substring(1);
                    }
                    string skripta = null;
                    if (prop.StartsWith("p_pisomna_"))
                    {
                        // A written mark "A/B" is split into the main value and the mark for
                        // skripta after the '/'. That mark is printed as a word, and " / " is
                        // added only when a main value exists.
                        int ii = val.IndexOf('/');
                        // Example: "2/3" leaves val "2" and styles the first character "3" as a
                        // word, giving skripta " / " plus that word. "/3" gives no main value, so
                        // skripta has no slash. "2/" has nothing after the slash, so skripta stays
                        // null and only "2" remains.
                        if (ii >= 0)
                        {
                            string skriptavalue = val.Substring(ii + 1).Trim();
                            val=val.Substring(0, ii).Trim();
                            if (skriptavalue.Length > 0)
                            {
                                string s = m_Form.m_DataFormat.GetZnamkaStyle(skriptavalue.Substring(0, 1), "Známka: slovo+rod", 1, znamkaProp);
                                if (s != skriptavalue.Substring(0, 1))
                                {
                                    skriptavalue = s;
                                }
                                if (val == "")
                                {
                                    skripta = skriptavalue;
                                }
                                else
                                {
                                    skripta = " / " + skriptavalue;
                                }
                            }
                        }
                        // Exam-language forms add '%' after a numeric written result, and the '%'
                        // goes before any skripta suffix.
                        if (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_bJazykSkusky)
                        {
                            // On such forms, a numeric val gets skripta "%", or "%" in front of an
                            // existing skripta text. The '%' is appended only after val has been
                            // formatted and styled.
                            if (val != null && val.Trim() != "" && Tools.StrToDouble(znamka1desatinneBezPercenta(val), -1) != -1)
                            {
                                if (skripta != null && skripta != "")
                                {
                                    skripta = "%" + skripta;
                                }
                                else
                                {
                                    skripta = "%";
                                }
                            }
                        }
                    }
                    // Oral and practical marks skip znamka1desatinneBezPercenta, so they reach
                    // styling as read.
                    if (prop.StartsWith("p_pisomna_") || prop.StartsWith("p_percentil_") || prop.StartsWith("p_maturita_z"))
                    {
                        val=znamka1desatinneBezPercenta(val);
                    }
                    if (style != "")
                    {
                        // A single-digit mark formatted as "N,0" is styled by its digit alone. All
                        // other values are styled as a whole.
                        if (maturitaFullRow.GetProp(prop).ToString().Length == 1 && val.Length == 3 && val.EndsWith(",0"))
                        {
                            string val2 = m_Form.m_DataFormat.GetZnamkaStyle(val.Substring(0, 1), style, 1, znamkaProp);
                            if (val2 != val.Substring(0, 1))
                            {
                                val = val2;
                            }
                        }
                        else
                        {
                            val = m_Form.m_DataFormat.GetZnamkaStyle(val, style, 1, znamkaProp);
                        }
                    }
                    val = val.Trim();
                    // The replacement comes after styling and before skripta is appended. Commas
                    // in the styled text therefore change too, but not those in skripta.
                    if (bAngl)
                    {
                        // decimal separator
                        val=val.Replace(",", ".");
                    }
                    if (skripta != null)
                    {
                        val += skripta;
                    }
                    // Text for properties with a language suffix is converted to that language's
                    // code page.
                    string jazyk = Tools.StripLangGetLang(znamkaProp);
                    if (jazyk != "")
                    {
                        return FixCodePage(val, jazyk);
                    }
                    // Without a language suffix, val is returned as built, with no code-page
                    // conversion.
                    return val;
                }
            }
        }
    }
}

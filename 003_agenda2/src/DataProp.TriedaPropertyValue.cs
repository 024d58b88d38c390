/*
 * Turns one named property of a row carrying TriedaID and YearID into the text a report prints.
 * ParseProperty splits the property into a control part and a sub-property (popis). The control
 * part, or else the full property name, picks one branch. A branch may format a related record
 * through another Get*PropertyValue helper, aggregate over the Student, Vysvedcenie, PrintLog and
 * related tables for this class and year, or read the column directly. The aggregating branches
 * call FillReportTable for the tables they select from before selecting. The branches share state
 * with the rest of the partial class: m_lastReport can rename the requested property,
 * m_SelectedOdbor and m_SelectedObdobie narrow which students count, and one branch writes
 * m_SelectedObdobie.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// The switch on control is tried first, then the prefix tests on control, then the tests
        /// on the full prop. Most branches return as soon as they match. A property that matches no
        /// branch is read as a plain column at the end.
        /// </summary>
        public string GetTriedaPropertyValue(DataRow row, string prop, string style)
        {
            // A null row yields "" before any column is read, so no branch ever sees a missing
            // row.
            if (row == null) return "";

            // If the last report's Control is "vysvedcenie", or starts with "vypisuniverzalny"
            // when lower-cased, a "Meno" request is redirected to "p_nazov_naVysved". The first
            // test is exact and the second ignores case. The redirected property is handled
            // further down and falls back to Meno when empty.
            if (m_lastReport != null && prop == "Meno")
            {
                if (m_lastReport.Control == "vysvedcenie" ||
                    (m_lastReport.Control != null && m_lastReport.Control.ToLower().StartsWith("vypisuniverzalny")))
                {
                    prop = "p_nazov_naVysved";
                }
            }

            // These are direct unboxing casts, so both columns must hold non-null int values or
            // the cast throws before any branch runs. The two ids key most of the student
            // selections below.
            int triedaID = (int)row["TriedaID"];
            int yearID = (int)row["YearID"];
            FillReportTable("Trieda");

            string control;
            string popis;
            // control picks the switch case or prefix branch, and popis is the sub-property passed
            // on to the helper or aggregation. The full prop is still kept for the whole-name
            // tests further down.
            ParseProperty(prop, out control, out popis);

            int UcitelID;
            // An empty control skips the switch. A control matching no case falls through to the
            // prefix tests, because every case below returns.
            if (control != "")
            {
                switch (control)
                {
                    // UcitelID_triedy is taken first. UcitelID_triedny2 replaces it when the first
                    // is null or 0, or when control is "Triedny_1". With triedy 5 and triedny2 7,
                    // "Triedny" and "Triedny_2" give 5 and "Triedny_1" gives 7. With triedy null
                    // all three give 7, and with both null the result is "".
                    case "Triedny_1":
                    case "Triedny_2":
                    case "Triedny":
                        UcitelID = 0;
                        if (row["UcitelID_triedy"] != DBNull.Value) UcitelID = (int)row["UcitelID_triedy"];
                        if (row["UcitelID_triedny2"] != DBNull.Value)
                        {
                            if (UcitelID == 0 || control == "Triedny_1")
                            {
                                UcitelID = (int)row["UcitelID_triedny2"];
                            }
                        }
                        if (UcitelID == 0) return "";
                        return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(UcitelID), popis, style);

                    case "Zastupca":
                        // The column is converted with ToInt and looked up. Formatting of the
                        // record that comes back, with popis and style, is left to
                        // GetUcitelPropertyValue.
                        return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID_zastupca"])),
                                                      popis, style);

                    case "Ucebna":
                        // Same pattern as the case above for the classroom and Odbor lookups.
                        // GetOdborPropertyValue receives a fixed third argument of 0.
                        return GetUcebnaPropertyValue(m_Form.m_DataManag.FindUcebna(ToInt(row["UcebnaID"])), popis);

                    case "Odbor":
                        return GetOdborPropertyValue(m_Form.m_DataManag.FindOdbor(ToInt(row["OdborID"])), popis, 0);

                    case "klasifikacia_1":
                    case "klasifikacia_2":
                        // Both period variants need MainForm.m_reg2008cached. Without it the fixed
                        // text DataLoadingRowTools.AzVoVerzii2008 is printed in place of a value.
                        // The TriedaOdbor and UcitelPredmetTrieda branches use the same gate.
                        if (!MainForm.m_reg2008cached)
                        {
                            return DataLoadingRowTools.AzVoVerzii2008;
                        }

                        // The period number is the text after "klasifikacia_", so "klasifikacia_2"
                        // gives 2. Only the two case labels above reach this line, so the parse
                        // sees "1" or "2".
                        int obdobieID = int.Parse(control.Substring("klasifikacia_".Length));

                        // The cast requires row to be a typed MainDataSet.TriedaRow. If
                        // TlacitTriedeKlasifikacneVysledky refuses this class and period, the
                        // field prints empty.
                        if (!TlacitTriedeKlasifikacneVysledky((MainDataSet.TriedaRow) row, obdobieID)) return "";

                        FillReportTable("Student");
                        FillReportTable("StudentGlobal");
                        FillReportTable("Maturita");
                        FillReportTable("ZaverecnaSkuska");
                        FillReportTable("AbsolventskaSkuska");
                        int maturitaCasti = 0;
                        int zaverecnaCasti = 0;
                        int absolventskaCasti = 0;
                        int ziadnaSkuskaCasti = 0;
                        // Each student of the class in this year is checked against three exam
                        // tables. A student counts toward an exam only when that table has a row
                        // for them whose YearID is non-null and equals the class year, so one
                        // student can count toward several. Only whether each count is above zero
                        // is used afterwards.
                        foreach (DataRow sdr in m_Form.GetDataSet().Student.Select("TriedaID=" + triedaID + " and YearID=" + yearID))
                        {
                            MainDataSet.StudentRow sr = (MainDataSet.StudentRow) sdr;
                            MainDataSet.MaturitaRow maturita = m_Form.m_DataManag.FindMaturitaRow(sr.StudentID);
                            bool maturitaCast = (maturita != null) && (!maturita.IsYearIDNull()) && (maturita.YearID == yearID);
                            MainDataSet.ZaverecnaSkuskaRow skuska = m_Form.GetDataSet().ZaverecnaSkuska.FindByStudentID(sr.StudentID);
                            bool skuskaCast = (skuska != null) && (!skuska.IsYearIDNull()) && (skuska.YearID == yearID);
                            MainDataSet.AbsolventskaSkuskaRow absolventska = m_Form.GetDataSet().AbsolventskaSkuska.FindByStudentID(sr.StudentID);
                            bool absolventskaCast = (absolventska != null) && (!absolventska.IsYearIDNull()) && (absolventska.YearID == yearID);
                            if (maturitaCast) maturitaCasti++;
                            if (skuskaCast) zaverecnaCasti++;
                            if (absolventskaCast) absolventskaCasti++;
                            if (!maturitaCast && !skuskaCast && !absolventskaCast) ziadnaSkuskaCasti++;
                        }
                        // The period key is "V" plus the number, e.g. "V1". The three flags tell
                        // GetObdobieKoniecDatum whether any student in the class has a Maturita,
                        // ZaverecnaSkuska or AbsolventskaSkuska row for this year. The returned
                        // date is formatted through popis.
                        DateTime datum = ZnamkyDataGrid.GetObdobieKoniecDatum(this.m_Form, "V" + obdobieID, yearID,
                                (maturitaCasti > 0), (zaverecnaCasti > 0), (absolventskaCasti > 0));
                        return GetDatumPropertyValue(datum, popis);

                    case "p_vyucovaci_jazyk":
                        // The raw column value, possibly DBNull, goes to the helper, which does
                        // its own conversion.
                        return GetJazykPropertyValue(row[control], popis);

                    case "p_druh_studia":
                        return GetDruhStudiaPropertyValue(row[control], popis);

                    case "p_stupen_vzdelania":
                        // A null or empty p_stupen_vzdelania (DBNull converts to "") is replaced
                        // by "3B" before the lookup in the "stupen" list.
                        string hstp = row["p_stupen_vzdelania"].ToString();
                        if (hstp == "") hstp = "3B";
                        return GetCiselnikPropertyValue("stupen", hstp, popis);

                    case "p_stupen_vzdelaniaMad":
                        // Same column and default as above, looked up in the "stupen_mad" list.
                        string hstpMad = row["p_stupen_vzdelania"].ToString();
                        if (hstpMad == "") hstpMad = "3B";
                        return GetCiselnikPropertyValue("stupen_mad", hstpMad, popis);

                    case "p_stupen_vzdelaniaTal":
                        // Same column and default, looked up in the "stupen_tal" list.
                        string hstpTal = row["p_stupen_vzdelania"].ToString();
                        if (hstpTal == "") hstpTal = "3B";
                        return GetCiselnikPropertyValue("stupen_tal", hstpTal, popis);

                    case "p_stupen_vzdelaniaNem":
                        // Same column and default, looked up in the "stupen_nem" list.
                        string hstpNem = row["p_stupen_vzdelania"].ToString();
                        if (hstpNem == "") hstpNem = "3B";
                        return GetCiselnikPropertyValue("stupen_nem", hstpNem, popis);

                    case "p_stupen_vzdelaniaFra":
                    case "p_stupen_vzdelaniaSpa":
                    case "p_stupen_vzdelaniaUkr":
                    case "p_stupen_vzdelaniaAng":
                    case "p_stupen_vzdelaniaRus":
                        // All five of these controls share one lookup in the "stupen_fra" list,
                        // with the same "3B" default.
                        string hstpFra = row["p_stupen_vzdelania"].ToString();
                        if (hstpFra == "") hstpFra = "3B";
                        return GetCiselnikPropertyValue("stupen_fra", hstpFra, popis);
                }
            }

            // Only reached when control matched no switch case.
            if (control.StartsWith("TriedaOdbor"))
            {
                if (!MainForm.m_reg2008cached)
                {
                    return DataLoadingRowTools.AzVoVerzii2008;
                }

                FillReportTable("TriedaOdbor");
                // The rows for this class and year are sorted by kod, so the numbered variants
                // below follow kod order.
                DataRow[] rows = m_Form.GetDataSet().Tables["TriedaOdbor"].Select(
                    "TriedaID=" + row["TriedaID"] + " and YearID=" + row["YearID"], "kod");
                // "TriedaOdborSpolu" sums column popis over all rows and skips values that are not
                // boxed ints, such as DBNull. Values 12, DBNull and 8 give "20". This test comes
                // before the numeric parse, which could not read "Spolu".
                if (control == "TriedaOdborSpolu")
                {
                    int suma = 0;
                    foreach (DataRow r in rows)
                    {
                        if (r[popis] is int)
                            suma += ((int)r[popis]);
                    }
                    return suma.ToString();
                }
                else
                {
                    // The digits after "TriedaOdbor" are a 1-based position in the sorted rows, so
                    // "TriedaOdbor2" reads rows[1]. A position past the last row prints "".
                    int index = int.Parse(control.Substring("TriedaOdbor".Length));
                    if (rows.Length < index) return "";
                    return GetTriedaOdborPropertyValue(rows[index - 1], popis);
                }
            }

            if (control.StartsWith("UcitelPredmetTrieda"))
            {
                if (!MainForm.m_reg2008cached)
                {
                    return DataLoadingRowTools.AzVoVerzii2008;
                }

                FillReportTable("UcitelPredmetTrieda");
                // Keeps rows for this class whose PredmetID differs from
                // Const.PREDMET_SPRAVANIE_ID and whose Pravo is 0, ordered by poradie. The filter
                // has no year condition.
                DataRow[] rows = m_Form.GetDataSet().Tables["UcitelPredmetTrieda"].Select(
                    "PredmetID<>" + Const.PREDMET_SPRAVANIE_ID + " and TriedaID=" + row["TriedaID"] + " and Pravo=0",
                    "poradie");
                // The suffix is a 1-based position like the TriedaOdbor variants, so
                // "UcitelPredmetTrieda3" reads rows[2] and a position past the end prints "".
                int index = int.Parse(control.Substring("UcitelPredmetTrieda".Length));
                if (rows.Length < index) return "";
                return GetUcitelPredmetTriedaPropertyValue(rows[index - 1], popis, "");
            }

            // The cast again requires row to be a typed TriedaRow.
            if (prop == "p_order_sort_full") return GetTriedaOrderSortFull((MainDataSet.TriedaRow)row);

            if (prop == "p_order_sort")
            {
                // Builds a fixed-width text sort key: "42" becomes "00042". An empty p_order
                // becomes "99999", so unordered classes sort after numbered ones. PadLeft leaves
                // values of five or more characters unchanged.
                string ohodnoteniePocet = row["p_order"].ToString();
                if (ohodnoteniePocet == "") ohodnoteniePocet = "99999";
                else ohodnoteniePocet = ohodnoteniePocet.PadLeft(5, '0');
                return ohodnoteniePocet;
            }

            if (prop == "p_nazov_naVysved")
            {
                // Also reached through the "Meno" redirect at the top. A whitespace-only value
                // counts as empty and yields the trimmed Meno.
                string hodnota = row["p_nazov_naVysved"].ToString().Trim();
                if (hodnota == "")
                {
                    return row["Meno"].ToString().Trim();
                }
                return hodnota;
            }

            if (prop == "MenoALT")
            {
                string hodnota = "";
                // A non-empty MenoALT is passed with a leading "*" to GetALTLangText, for the
                // language GetAltJazykTlaciva returns. If that yields "" or MenoALT is empty, the
                // trimmed Meno is used. FixCodePage is applied to whichever text wins.
                string s = row["MenoALT"].ToString().Trim();
                if (s != "")
                {
                    hodnota = MainTools.Tools.GetALTLangText("*" + s, GetAltJazykTlaciva());
                }
                if (hodnota == "")
                {
                    hodnota = row["Meno"].ToString().Trim();
                }
                return this.FixCodePage(hodnota);
            }

            // Covers every property beginning with "p_rocnik", "rocnik" or "stupen". The full prop
            // is handed to GetRocnikStupenPropertyValue to tell the variants apart. A null
            // p_rocnik prints as "".
            if (prop.StartsWith("p_rocnik") || prop.StartsWith("rocnik") || prop.StartsWith("stupen"))
            {
                if (row["p_rocnik"] == DBNull.Value) return "";

                int rocnik = (int) row["p_rocnik"];
                // A null p_rok_dochadzky is passed as -1. p_specialna counts as set when it is
                // non-null and its text is not "0". The p_specialna_ properties near the end use a
                // narrower test, equality with "1".
                int rok_dochadzky = (row["p_rok_dochadzky"] == DBNull.Value) ? -1 : ((int) row["p_rok_dochadzky"]);
                bool specialna = (row["p_specialna"] != DBNull.Value && row["p_specialna"].ToString() != "0");

                return GetRocnikStupenPropertyValue(rocnik, prop, 0, row["OdborID"], rok_dochadzky, specialna, null);
            }

            if (prop.StartsWith("Zameranie") || prop.StartsWith("p_zameranie"))
            {
                // With pref_odbor_zameranie_po_novom, the text comes from the class's Odbor
                // record, and is empty when OdborID is null. Otherwise it comes from the class's
                // own Zameranie column, or ZameranieALT when prop ends with "ALT".
                if (DataFormat.pref_odbor_zameranie_po_novom)
                {
                    if (row["OdborID"] == DBNull.Value)
                    {
                        return "";
                    }
                    return GetZameraniePoNovomPropertyValue(m_Form.m_DataManag.FindOdbor((int)row["OdborID"]), prop);
                }
                else
                {
                    if (prop.EndsWith("ALT"))
                    {
                        return GetZameraniePoStaromPropertyValue(row["ZameranieALT"].ToString(), prop);
                    }
                    else
                    {
                        return GetZameraniePoStaromPropertyValue(row["Zameranie"].ToString(), prop);
                    }
                }
            }


            // Counts the students of this class and year. The prefix picks what is counted; a
            // trailing period marker picks the period.
            if (prop.StartsWith("pocet_ziakov") || prop.StartsWith("pocet_chlapcov") || 
                prop.StartsWith("pocet_dievcat") || prop.StartsWith("pocet_klasifikovanych_ziakov") ||
                prop.StartsWith("pocet_neklasifikovanych_ziakov"))
            {
                int obdobiePocet = 0;

                FillReportTable("Student");
                FillReportTable("StudentExtra");
                FillReportTable("StudentGlobal");
                // The local period starts as the field's value and is only overridden below.
                string selectedObdobie = m_SelectedObdobie;
                if (m_Form.m_DataManag.SchoolTypeJeStredna())
                {
                    FillReportTable("Maturita");
                    FillReportTable("ZaverecnaSkuska");
                }
                // For the two classified-count variants the period comes from the last character.
                // It is written to the field m_SelectedObdobie as well as the local copy, so it
                // stays set on this object for later calls. A prop ending in neither digit still
                // sets "V2" but leaves obdobiePocet at 0, so students are then tested in both
                // periods.
                if (prop.StartsWith("pocet_klasifikovanych_ziakov") || prop.StartsWith("pocet_neklasifikovanych_ziakov"))
                {
                    FillReportTable("Vysvedcenie");
                    m_SelectedObdobie = prop.EndsWith("1") ? "V1" : "V2";
                    selectedObdobie = m_SelectedObdobie;
                    obdobiePocet = (prop.EndsWith("1")) ? 1 : ((prop.EndsWith("2")) ? 2 : 0);
                }
                else
                {
                    // The other variants change only the local period, for "_1" or "_2". Without a
                    // suffix they keep whatever m_SelectedObdobie holds, which may be null.
                    if (prop.EndsWith("_1"))
                    {
                        selectedObdobie = "V1";
                    }
                    else if (prop.EndsWith("_2"))
                    {
                        selectedObdobie = "V2";
                    }
                }

                string select = "YearID = " + yearID + " AND TriedaID = " + triedaID;
                // p_pohlavie is matched against 1 or 2. pocet_ziakov and the two classified
                // variants add no gender condition.
                if (prop.StartsWith("pocet_chlapcov"))
                {
                    select += " AND p_pohlavie = 1";
                }
                else if (prop.StartsWith("pocet_dievcat"))
                {
                    select += " AND p_pohlavie = 2";
                }

                MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select(select);
                int pocet = 0;
                frmFilter.filterPodmienkaStudent podmienkaStudent = null;
                // The saved "Student" filter is consulted only when no period is selected. It must
                // be active, of type filtrovat, and carry an active filterPodmienkaStudent. When
                // it does, that condition alone decides which students stay.
                if (selectedObdobie == null)
                {
                    frmFilter.filterPodmienky podmienky = frmFilter.GetFilterPodmienky("Student");
                    if (podmienky != null && podmienky.Aktivne && podmienky.Typ == frmFilter.FilterTyp.filtrovat)
                    {
                        object o = podmienky.PodmienkaPodlaTypu(typeof (frmFilter.filterPodmienkaStudent));
                        if (o != null)
                        {
                            frmFilter.filterPodmienkaStudent fps = (frmFilter.filterPodmienkaStudent) o;
                            if (fps.m_aktivna) podmienkaStudent = fps;
                        }
                    }
                }
                foreach (MainDataSet.StudentRow sr in studenti)
                {
                    if (podmienkaStudent != null)
                    {
                        if (!podmienkaStudent.FilterPlati(this.m_Form, sr)) continue;
                    }
                    else
                    {
                        // Without such a condition, students are dropped through
                        // FiltrujOdidenehoZiakaStudentIDYearIDKopia for the selected period
                        // (possibly null), with ZOZNAM_ZIAKOV.
                        if (m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(
                                    sr.StudentID, sr.YearID, sr.Kopia, selectedObdobie, PrerusenieParameter.ZOZNAM_ZIAKOV))
                            continue;
                    }

                    // An m_SelectedOdbor of 0 means no Odbor filter. Otherwise a student with a
                    // null OdborID is excluded.
                    if (m_SelectedOdbor == 0 ||
                        (!sr.IsOdborIDNull() && sr.OdborID == m_SelectedOdbor))
                    {
                        if (prop.StartsWith("pocet_klasifikovanych_ziakov") || prop.StartsWith("pocet_neklasifikovanych_ziakov"))
                        {
                            // The student's Vysvedcenie row is checked with
                            // FiltrujNeklasifikovanehoZiaka for the chosen period, or for either
                            // period when obdobiePocet is 0.
                            MainDataSet.VysvedcenieRow vr = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
                            bool filtrujTohotoZiaka = false;
                            if (obdobiePocet != 0)
                            {
                                filtrujTohotoZiaka = m_Form.FiltrujNeklasifikovanehoZiaka(vr, obdobiePocet);
                            }
                            else
                            {
                                filtrujTohotoZiaka = m_Form.FiltrujNeklasifikovanehoZiaka(vr, 1)
                                                     || m_Form.FiltrujNeklasifikovanehoZiaka(vr, 2);
                            }
                            // Marked students are skipped by the classified count and unmarked
                            // ones by the other, so the two counts split the same filtered set.
                            // With three students and one marked for period 1, the "_1" variants
                            // give 2 and 1.
                            if (filtrujTohotoZiaka)
                            {
                                if (prop.StartsWith("pocet_klasifikovanych_ziakov")) continue;
                            }
                            else
                            {
                                if (prop.StartsWith("pocet_neklasifikovanych_ziakov")) continue;
                            }
                        }
                        pocet++;
                    }
                }
                return (pocet.ToString());
            }


            // popis takes one of two forms. With a parenthesised date range, totals are summed
            // from ChybanieZiaka data. Without one, "Neskore" uses ChybanieZiaka over period
            // dates, and the other quantities use the stored hour totals on Vysvedcenie rows.
            if (control == "Dochadzka")
            {
                FillReportTable("Student");
                FillReportTable("StudentExtra");
                FillReportTable("StudentGlobal");
                if (m_Form.m_DataManag.SchoolTypeJeStredna())
                {
                    FillReportTable("Maturita");
                    FillReportTable("ZaverecnaSkuska");
                }
                
                if (control == "Dochadzka")
                {
                    // The "(" must follow at least one character. In the form name(from;to), o1 is
                    // the "(", o2 the first ";" after it and o3 the first ")" after that. The two
                    // texts between them are parsed by DataFormat.ParseDateTime as start and end.
                    if (popis.IndexOf("(") > 0)
                    {
                        int o1 = popis.IndexOf('(');
                        int o2 = popis.IndexOf(';', o1 + 1);
                        int o3 = popis.IndexOf(')', o2 + 1);
                        DateTime dt1 = DataFormat.ParseDateTime(popis.Substring(o1 + 1, o2 - o1 - 1));
                        // A start on 1 September is moved back day by day to the Monday on or
                        // before it. If 1 September is a Wednesday, the start moves back two days.
                        if ((dt1.Month == 9) && (dt1.Day == 1))
                        {
                            while (dt1.DayOfWeek != System.DayOfWeek.Monday)
                            {
                                dt1 = dt1.AddDays(-1);
                            }
                        }
                        DateTime dt2 = DataFormat.ParseDateTime(popis.Substring(o2 + 1, o3 - o2 - 1));

                        FillReportTable("Dochadzka");
                        DochadzkaSpolu chSpolu = new DochadzkaSpolu();

                        // Students leaving within the range are skipped. Each remaining student's
                        // totals from GetSpolu over the range are added with the DochadzkaSpolu +
                        // operator, and a null result is skipped.
                        foreach (System.Data.DataRow sdr in m_Form.GetDataSet().Student.Select("YearID=" + yearID + " and TriedaID=" + triedaID))
                        {
                            MainDataSet.StudentRow sr = (MainDataSet.StudentRow)sdr;

                            if (m_Form.FiltrujOdidenehoZiaka(sr, dt1, dt2, null, PrerusenieParameter.ZOZNAM_ZIAKOV)) continue;

                            ChybanieZiaka ziaci = new ChybanieZiaka(m_Form, sr.StudentID, 0);
                            DochadzkaSpolu ds = ziaci.GetSpolu(dt1, dt2);
                            if (ds == null) continue;
                            chSpolu = chSpolu + ds;
                        }

                        // "Neskore" is tested first and prints the late count as an integer.
                        // Otherwise "_teoria" or "_prax" after position 0 selects the theory or
                        // practice fields, and anything else selects the overall ones. The Ospr,
                        // Neosp or Zameskane prefix picks the field, printed by DoubleToStr with
                        // 3; any other prefix gives "N/A".
                        if (popis.StartsWith("Neskore"))
                        {
                            int pocetSpolu = chSpolu.Neskore;
                            return pocetSpolu.ToString();
                        }
                        else if (popis.IndexOf("_teoria") > 0)
                        {
                            if (popis.StartsWith("Ospr")) return MainTools.Tools.DoubleToStr(chSpolu.TeoriaOspr, 3);
                            if (popis.StartsWith("Neosp")) return MainTools.Tools.DoubleToStr(chSpolu.TeoriaNeosp, 3);
                            if (popis.StartsWith("Zameskane")) return MainTools.Tools.DoubleToStr(chSpolu.TeoriaZameskane, 3);
                        }
                        else if (popis.IndexOf("_prax") > 0)
                        {
                            if (popis.StartsWith("Ospr")) return MainTools.Tools.DoubleToStr(chSpolu.PraxOspr, 3);
                            if (popis.StartsWith("Neosp")) return MainTools.Tools.DoubleToStr(chSpolu.PraxNeosp, 3);
                            if (popis.StartsWith("Zameskane")) return MainTools.Tools.DoubleToStr(chSpolu.PraxZameskane, 3);
                        }
                        else
                        {
                            if (popis.StartsWith("Ospr")) return MainTools.Tools.DoubleToStr(chSpolu.Ospr, 3);
                            if (popis.StartsWith("Neosp")) return MainTools.Tools.DoubleToStr(chSpolu.Neosp, 3);
                            if (popis.StartsWith("Zameskane")) return MainTools.Tools.DoubleToStr(chSpolu.Zameskane, 3);
                        }
                        return "N/A";
                    }
                    else
                    {
                        if (popis.StartsWith("Neskore"))
                        {
                            FillReportTable("Dochadzka");
                            // Without a range, the start is V2's start when popis ends in "2",
                            // else V1's. The end is V1's end when it ends in "1", else V2's. So
                            // "Neskore1" covers V1, "Neskore2" covers V2, and plain "Neskore" runs
                            // from V1's start to V2's end.
                            DateTime dt1 = popis.EndsWith("2") ? ZnamkyDataGrid.GetObdobieZaciatokDatum(this.m_Form, "V2", yearID) : ZnamkyDataGrid.GetObdobieZaciatokDatum(this.m_Form, "V1", yearID);
                            DateTime dt2 = popis.EndsWith("1") ? ZnamkyDataGrid.GetObdobieKoniecDatum(this.m_Form, "V1", yearID) : ZnamkyDataGrid.GetObdobieKoniecDatum(this.m_Form, "V2", yearID);
                            DochadzkaSpolu chSpolu = new DochadzkaSpolu();

                            foreach (System.Data.DataRow sdr in m_Form.GetDataSet().Student.Select("YearID=" + yearID + " and TriedaID=" + triedaID))
                            {
                                MainDataSet.StudentRow sr = (MainDataSet.StudentRow)sdr;

                                if (m_Form.FiltrujOdidenehoZiaka(sr, dt1, dt2, null, PrerusenieParameter.ZOZNAM_ZIAKOV)) continue;

                                ChybanieZiaka ziaci = new ChybanieZiaka(m_Form, sr.StudentID, 0);
                                DochadzkaSpolu ds = ziaci.GetSpolu(dt1, dt2);
                                if (ds == null) continue;
                                chSpolu = chSpolu + ds;
                            }

                            int pocetSpolu = chSpolu.Neskore;
                            return pocetSpolu.ToString();
                        }

                        // typDochadzky is 1 when "teoria" appears after position 0, 2 for "prax",
                        // and 0 otherwise. obdobie is the trailing digit 1 or 2, or 0 meaning the
                        // whole year.
                        FillReportTable("Vysvedcenie");
                        string selectStudenti = "YearID = " + yearID + " AND TriedaID = " + triedaID;
                        MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(selectStudenti);
                        double pocetHodinSpolu = 0;
                        double pocetNeospravHodinSpolu = 0;
                        double pocetSpolu2 = 0;
                        double pocetNeospravHodinSpolu2 = 0;
                        int pocetZiakov1 = 0;
                        int pocetZiakov2 = 0;
                        int typDochadzky = 0;
                        if (popis.IndexOf("teoria") > 0) typDochadzky = 1;
                        else if (popis.IndexOf("prax") > 0) typDochadzky = 2;
                        int obdobie = 0;
                        if (popis.EndsWith("1") || popis.EndsWith("2"))
                            obdobie = int.Parse(popis.Substring(popis.Length - 1));
                        foreach (MainDataSet.StudentRow sr in studenti)
                        {
                            // The leaving-student filter uses the period named in popis, or the
                            // field m_SelectedObdobie when popis names none.
                            if (obdobie == 1 || obdobie == 2)
                            {
                                if (m_Form.FiltrujOdidenehoZiaka(sr, "V" + obdobie, PrerusenieParameter.ZOZNAM_ZIAKOV)) continue;
                            }
                            else
                            {
                                if (m_Form.FiltrujOdidenehoZiaka(sr, this.m_SelectedObdobie, PrerusenieParameter.ZOZNAM_ZIAKOV)) continue;
                            }
                            if (m_SelectedOdbor == 0 ||
                                (!sr.IsOdborIDNull() && sr.OdborID == m_SelectedOdbor))
                            {
                                MainDataSet.VysvedcenieRow vr = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
                                // A student without a Vysvedcenie row adds neither hours nor a
                                // head count.
                                if (vr != null)
                                {
                                    bool filtrujTohotoZiaka1 = false;
                                    bool filtrujTohotoZiaka2 = false;
                                    // When pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka
                                    // is set, no one is excluded as unclassified. Otherwise, for a
                                    // single period an unclassified student is skipped outright.
                                    // For the whole year each period is flagged separately, so a
                                    // student unclassified in one period still counts in the
                                    // other.
                                    if (!DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka)
                                    {
                                        if (obdobie != 0)
                                        {
                                            if (m_Form.FiltrujNeklasifikovanehoZiaka(vr, obdobie))
                                            {
                                                continue;
                                            } 
                                        }
                                        else
                                        {
                                            filtrujTohotoZiaka1 = m_Form.FiltrujNeklasifikovanehoZiaka(vr, 1);
                                            filtrujTohotoZiaka2 = m_Form.FiltrujNeklasifikovanehoZiaka(vr, 2);
                                        }
                                    }
                                    double pocetHodin = 0;
                                    double pocetNeospravHodin = 0;
                                    double pocetHodin2 = 0;
                                    double pocetNeospravHodin2 = 0;
                                    // A null column counts as 0, a negative stored value is raised
                                    // to 0, and a flagged period keeps 0.
                                    if (!filtrujTohotoZiaka1)
                                    {
                                        if (vr["p_ospravedlnene_1"] != DBNull.Value)
                                        {
                                            pocetHodin = (double) vr["p_ospravedlnene_1"];
                                        }
                                        if (vr["p_neospravedlnene_1"] != DBNull.Value)
                                        {
                                            pocetNeospravHodin = (double) vr["p_neospravedlnene_1"];
                                        }
                                        if (pocetHodin < 0) pocetHodin = 0;
                                        if (pocetNeospravHodin < 0) pocetNeospravHodin = 0;
                                    }
                                    if (!filtrujTohotoZiaka2)
                                    {
                                        if (vr["p_ospravedlnene_2"] != DBNull.Value)
                                        {
                                            pocetHodin2 = (double) vr["p_ospravedlnene_2"];
                                        }
                                        if (vr["p_neospravedlnene_2"] != DBNull.Value)
                                        {
                                            pocetNeospravHodin2 = (double) vr["p_neospravedlnene_2"];
                                        }
                                        if (pocetHodin2 < 0) pocetHodin2 = 0;
                                        if (pocetNeospravHodin2 < 0) pocetNeospravHodin2 = 0;
                                    }

                                    
                                    // The *_prax_ columns hold practice hours and the plain
                                    // columns hold all hours. For theory, total 10 with practice 4
                                    // gives 6, and total 3 with practice 5 gives 0.
                                    if (typDochadzky == 1 || typDochadzky == 2)
                                    {
                                        double pocetHodinT = 0;
                                        double pocetNeospravHodinT = 0;
                                        double pocetHodin2T = 0;
                                        double pocetNeospravHodin2T = 0;
                                        if (!filtrujTohotoZiaka1)
                                        {
                                            if (vr["p_ospravedlnene_prax_1"] != DBNull.Value)
                                            {
                                                pocetHodinT = (double) vr["p_ospravedlnene_prax_1"];
                                            }
                                            if (vr["p_neospravedlnene_prax_1"] != DBNull.Value)
                                            {
                                                pocetNeospravHodinT = (double) vr["p_neospravedlnene_prax_1"];
                                            }
                                        }
                                        if (!filtrujTohotoZiaka2)
                                        {
                                            if (vr["p_ospravedlnene_prax_2"] != DBNull.Value)
                                            {
                                                pocetHodin2T = (double) vr["p_ospravedlnene_prax_2"];
                                            }
                                            if (vr["p_neospravedlnene_prax_2"] != DBNull.Value)
                                            {
                                                pocetNeospravHodin2T = (double) vr["p_neospravedlnene_prax_2"];
                                            }
                                        }
                                        if (typDochadzky == 1)
                                        {
                                            // Teraz to mame ulozene len pre prax a mame odpocitat prax od celkovych hodin,
                                            // aby sme dostali pocet hodin teorie.
                                            pocetHodin = (pocetHodin > pocetHodinT) ? (pocetHodin - pocetHodinT) : 0;
                                            pocetNeospravHodin = (pocetNeospravHodin > pocetNeospravHodinT)
                                                                     ? (pocetNeospravHodin - pocetNeospravHodinT)
                                                                     : 0;
                                            pocetHodin2 = (pocetHodin2 > pocetHodin2T) ? (pocetHodin2 - pocetHodin2T) : 0;
                                            pocetNeospravHodin2 = (pocetNeospravHodin2 > pocetNeospravHodin2T)
                                                                      ? (pocetNeospravHodin2 - pocetNeospravHodin2T)
                                                                      : 0;
                                        }
                                        else if (typDochadzky == 2)
                                        {
                                            // Practice hours are capped at the total: practice 12
                                            // with total 10 gives 10, and practice 4 with total 10
                                            // gives 4.
                                            pocetHodin = (pocetHodinT <= pocetHodin) ? pocetHodinT : pocetHodin;
                                            pocetNeospravHodin = (pocetNeospravHodinT <= pocetNeospravHodin) ? pocetNeospravHodinT : pocetNeospravHodin;
                                            pocetHodin2 = (pocetHodin2T <= pocetHodin2) ? pocetHodin2T : pocetHodin2;
                                            pocetNeospravHodin2 = (pocetNeospravHodin2T <= pocetNeospravHodin2)
                                                                      ? pocetNeospravHodin2T
                                                                      : pocetNeospravHodin2;
                                        }
                                    }
                                    // Each unflagged period adds this student's hours and one head
                                    // to that period's sums. Both periods accumulate even when
                                    // popis asks for only one.
                                    if (!filtrujTohotoZiaka1)
                                    {
                                        pocetHodinSpolu += pocetHodin;
                                        pocetNeospravHodinSpolu += pocetNeospravHodin;
                                        pocetZiakov1++;
                                    }
                                    if (!filtrujTohotoZiaka2)
                                    {
                                        pocetSpolu2 += pocetHodin2;
                                        pocetNeospravHodinSpolu2 += pocetNeospravHodin2;
                                        pocetZiakov2++;
                                    }
                                }
                            }
                        }

                        double pocetDivMax = 0;
                        double pocetHodinSpoluDiv = 0;
                        double pocetNeospravHodinSpoluDiv = 0;
                        // A single period uses its own sums and head count. The whole year adds
                        // the hours of both periods and, when the head counts match, divides by
                        // that count.
                        if (obdobie == 1)
                        {
                            pocetHodinSpoluDiv = pocetHodinSpolu;
                            pocetNeospravHodinSpoluDiv = pocetNeospravHodinSpolu;
                            pocetDivMax = pocetZiakov1;
                        }
                        else if (obdobie == 2)
                        {
                            pocetHodinSpoluDiv = pocetSpolu2;
                            pocetNeospravHodinSpoluDiv = pocetNeospravHodinSpolu2;
                            pocetDivMax = pocetZiakov2;
                        }
                        else
                        {
                            pocetHodinSpoluDiv = pocetHodinSpolu + pocetSpolu2;
                            pocetNeospravHodinSpoluDiv = pocetNeospravHodinSpolu + pocetNeospravHodinSpolu2;
                            // When the whole-year head counts differ, ZamZiak, OspZiak and
                            // NeospZiak return the sum of two per-period averages, each divided by
                            // its own count (0 for an empty period). With 100 excused hours over
                            // 20 students and 90 over 18, OspZiak is 5 + 5 = 10.
                            if (pocetZiakov1 != pocetZiakov2)
                            {
                                if (popis.StartsWith("ZamZiak") || popis.StartsWith("OspZiak") || popis.StartsWith("NeospZiak") ||
                                    popis.StartsWith("Absencia"))
                                {
                                    if (popis.StartsWith("ZamZiak"))
                                    {
                                        double hzp = ((pocetZiakov1 == 0) ? 0 : ((pocetHodinSpolu + pocetNeospravHodinSpolu) / pocetZiakov1)) +
                                               ((pocetZiakov2 == 0) ? 0 : ((pocetSpolu2 + pocetNeospravHodinSpolu2) / pocetZiakov2));
                                        return MainTools.Tools.DoubleToStr(hzp, 2, 2);
                                    }
                                    if (popis.StartsWith("OspZiak"))
                                    {
                                        
                                        double hznp = ((pocetZiakov1 == 0) ? 0 : (pocetHodinSpolu / pocetZiakov1)) +
                                               ((pocetZiakov2 == 0) ? 0 : (pocetSpolu2 / pocetZiakov2));
                                        return MainTools.Tools.DoubleToStr(hznp, 2, 2);
                                    }
                                    if (popis.StartsWith("NeospZiak"))
                                    {
                                        double hznnp = ((pocetZiakov1 == 0) ? 0 : (pocetNeospravHodinSpolu / pocetZiakov1)) +
                                               ((pocetZiakov2 == 0) ? 0 : (pocetNeospravHodinSpolu2 / pocetZiakov2));
                                        return MainTools.Tools.DoubleToStr(hznnp, 2, 2);
                                    }
                                    // Absencia then divides by the mean head count, (20 + 18) / 2
                                    // = 19 in the example above. The plain totals take the smaller
                                    // count, which does not affect them.
                                    pocetDivMax = ((pocetZiakov1 + pocetZiakov2)/2.0);
                                }
                                else
                                {
                                    pocetDivMax = Math.Min(pocetZiakov1, pocetZiakov2);
                                }
                            }
                            else pocetDivMax = pocetZiakov2;
                        }

                        // Per-student values are printed with DoubleToStr(x, 2, 2) and are 0 when
                        // the divisor is 0. "NeospZiak" has to be tested before the plain "Neosp"
                        // check below, since it also starts with "Neosp".
                        if (popis.StartsWith("ZamZiak"))
                        {
                            double p1 = 0;
                            if (pocetDivMax != 0) p1 = (pocetHodinSpoluDiv + pocetNeospravHodinSpoluDiv)/pocetDivMax;

                            return MainTools.Tools.DoubleToStr(p1, 2, 2);
                        }
                        if (popis.StartsWith("OspZiak"))
                        {
                            double p1 = 0;
                            if (pocetDivMax != 0) p1 = pocetHodinSpoluDiv/pocetDivMax;

                            return MainTools.Tools.DoubleToStr(p1, 2, 2);
                        }
                        if (popis.StartsWith("NeospZiak"))
                        {
                            double p1 = 0;
                            if (pocetDivMax != 0) p1 = pocetNeospravHodinSpoluDiv/pocetDivMax;

                            return MainTools.Tools.DoubleToStr(p1, 2, 2);
                        }
                        // The plain totals are printed with double.ToString, without rounding. For
                        // the whole year they are the sum of both periods.
                        if (popis.StartsWith("Neosp"))
                        {
                            return pocetNeospravHodinSpoluDiv.ToString();
                        }
                        if (popis.StartsWith("Ospr"))
                        {
                            return pocetHodinSpoluDiv.ToString();
                        }
                        if (popis.StartsWith("Zameskane"))
                        {
                            return (pocetNeospravHodinSpoluDiv + pocetHodinSpoluDiv).ToString();
                        }
                        if (popis.StartsWith("Absencia"))
                        {
                            // Missed hours as a percentage of hours taught. Hours taught come from
                            // p_pocet_hodin1 and p_pocet_hodin2 on the class row, per period or
                            // summed, and are multiplied by the divisor when it is above 1. With
                            // 380 missed hours, 400 + 350 taught and divisor 19, the result is 100
                            // × 380 / (750 × 19) ≈ 2.67. Zero taught hours print "".
                            double pocetSpolu = (pocetHodinSpoluDiv + pocetNeospravHodinSpoluDiv);
                            int pocetVyucovacichHodinA = ((row["p_pocet_hodin1"] == DBNull.Value) ? 0 : (int)row["p_pocet_hodin1"]);
                            int pocetVyucovacichHodinB = ((row["p_pocet_hodin2"] == DBNull.Value) ? 0 : (int)row["p_pocet_hodin2"]);
                            double pocetVyucovacichHodin = 0.0;
                            if (obdobie == 1)
                            {
                                pocetVyucovacichHodin = pocetVyucovacichHodinA;
                            }
                            else if (obdobie == 2)
                            {
                                pocetVyucovacichHodin = pocetVyucovacichHodinB;
                            }
                            else
                            {
                                pocetVyucovacichHodin = pocetVyucovacichHodinA + pocetVyucovacichHodinB;
                            }
                            if (pocetVyucovacichHodin > 0)
                            {
                                if (pocetDivMax > 1)
                                {
                                    pocetVyucovacichHodin *= pocetDivMax;
                                }
                                double p2 = 100.0 * pocetSpolu / pocetVyucovacichHodin;
                                return MainTools.Tools.DoubleToStr(p2, 2, 2);
                            }
                            else
                            {
                                return "";
                            }
                        }
                        

                        // Any other popis in this form prints "N/A".
                        return "N/A";
                    }
                }
            }

            if (control == "PrintLog")
            {
                FillReportTable("PrintLog");
                FillReportTable("Student");
                if (m_Form.m_DataManag.SchoolTypeJeStredna())
                {
                    FillReportTable("Maturita");
                    FillReportTable("ZaverecnaSkuska");
                }

                string pref, sufi;
                // popis is split again: pref picks the part of the year and sufi is the text
                // matched against p_popis.
                ParseProperty(popis, out pref, out sufi);
                DataRow[] rows = null;
                // Uses the form's m_CurrentYear, not the row's YearID. Single quotes in sufi are
                // doubled so the text stays one DataTable expression literal: a'b becomes 'a''b'.
                string sqlselect = "YearID="+m_Form.m_CurrentYear+" AND p_table='Student'";
                sqlselect += " AND p_popis='"+sufi.Replace("'", "''")+"'";
                // "1" keeps entries whose p_datum is not after the literal '31-01-' followed by
                // m_CurrentYear + 1, "2" keeps those after it, and "spolu" keeps all.
                switch (pref)
                {
                    case "1":
                        rows = m_Form.GetDataSet().PrintLog.Select("p_datum <= '31-01-" + (m_Form.m_CurrentYear + 1) + "' AND " + sqlselect);
                        break;
                    case "2":
                        rows = m_Form.GetDataSet().PrintLog.Select("p_datum > '31-01-" + (m_Form.m_CurrentYear + 1) + "' AND " + sqlselect);
                        break;
                    case "spolu":
                        rows = m_Form.GetDataSet().PrintLog.Select(sqlselect);
                        break;
                }

                int pocet = 0;
                // Each entry's p_id is resolved with FindStudentFromTriedaID. It counts when the
                // student is found in this class, is not dropped as leaving for m_SelectedObdobie,
                // and matches the Odbor filter. Each entry adds one, so several entries for one
                // student each count.
                for (int irow = 0; irow < rows.Length; irow++)
                {
                    MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromTriedaID((int)rows[irow]["p_id"],
                                                    (int)rows[irow]["YearID"], (int)row["TriedaID"]);
                    if (sr != null && !sr.IsTriedaIDNull() && sr.TriedaID == (int) row["TriedaID"] && 
                        ! m_Form.FiltrujOdidenehoZiaka(sr, m_SelectedObdobie, PrerusenieParameter.ZOZNAM_ZIAKOV))
                    {
                        if (m_SelectedOdbor == 0 || (!sr.IsOdborIDNull() && sr.OdborID == m_SelectedOdbor))
                        {
                            pocet++;
                        }
                    }
                }
                return (pocet.ToString());
            }

            if (control == "Prospech")
            {
                FillReportTable("Vysvedcenie");
                FillReportTable("Student");
                if (m_Form.m_DataManag.SchoolTypeJeStredna())
                {
                    FillReportTable("Maturita");
                    FillReportTable("ZaverecnaSkuska");
                }
                string pref;
                string suf;
                // pref is the period, read by StrToInt with fallback 0. suf names the outcome to
                // count, or "priemer" for an average.
                ParseProperty(popis, out pref, out suf);
                int obd = MainTools.Tools.StrToInt(pref, 0);

                if (!TlacitTriedeKlasifikacneVysledky((MainDataSet.TriedaRow)row, obd)) return "";

                // Students are selected by TriedaID only. Those leaving for m_SelectedObdobie and
                // those outside the Odbor filter are skipped.
                MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + (int)row["TriedaID"]);

                Hashtable ht = null;
                int pocet = 0;
                double priemer = 0;
                for (int i = 0; i < studenti.Length; i++)
                {
                    MainDataSet.StudentRow sr = studenti[i];
                    if (m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, m_SelectedObdobie, PrerusenieParameter.ZOZNAM_ZIAKOV)) continue;

                    if (m_SelectedOdbor == 0 || (!sr.IsOdborIDNull() && sr.OdborID == m_SelectedOdbor))
                    {
                        MainDataSet.VysvedcenieRow v1 = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);

                        // A student with no Vysvedcenie row counts only for "nic"; every other
                        // outcome skips them.
                        if (v1 == null)
                        {
                            if (suf == "nic") pocet++;
                            continue;
                        }

                        // je sprava hodnotena v prospechu "spravanie". Potom zhoda na sprave.
                        if (suf.StartsWith("spravanie"))
                        {
                            // Unclassified students are skipped unless
                            // pref_klasifikacia_zapocitat_neklasifikovanych is set. The text after
                            // "spravanie" is compared with p_spravanie_1 or p_spravanie_2 for
                            // period obd. For any other obd the compared text is "", so only a
                            // bare "spravanie" matches, counting every remaining student.
                            if ((!DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych) &&
                                m_Form.FiltrujNeklasifikovanehoZiaka(v1, obd))
                                continue;

                            string sprava;
                            switch (obd)
                            {
                                case 2:
                                    sprava = v1["p_spravanie_2"].ToString();
                                    break;
                                case 1:
                                    sprava = v1["p_spravanie_1"].ToString();
                                    break;
                                default:
                                    sprava = "";
                                    break;
                            }
                            if (sprava == suf.Substring("spravanie".Length)) pocet++;
                            continue;
                        }

                        // The prospech text comes from GetProspechFromVysvedcenieOrProperty. The
                        // cases below match it exactly or by substring.
                        string prospech = GetProspechFromVysvedcenieOrProperty(v1, obd).ToString();

                        switch (suf)
                        {
                            case "prospel":
                                if (prospech != "prospel" && prospech != "prospela") continue;
                                pocet++;
                                break;

                            // Any non-empty text without "neprospel" or "neklasifikovan" that is
                            // not "slabé" counts. Texts with further words that pass these tests
                            // count here but not for the exact "prospel" case above.
                            case "prospel_spolu":
                                if (prospech.Trim() == "") continue;
                                if (prospech.IndexOf("neprospel") >= 0) continue;
                                if (prospech.IndexOf("neklasifikovan") >= 0) continue;
                                if (prospech == "slabé") continue;
                                pocet++;
                                break;

                            case "neprospel":
                                // "slabé" counts as neprospel too, matching its exclusion from
                                // prospel_spolu.
                                if (prospech != "neprospel" && prospech != "neprospela" && prospech != "slabé") continue;
                                pocet++;
                                break;

                            // Unclassified students are skipped. The property read is
                            // "neprospievaz_pocet_" plus pref, e.g. "neprospievaz_pocet_2", and it
                            // is compared as text with the exact count.
                            case "neprospel1":
                                if (m_Form.FiltrujNeklasifikovanehoZiaka(v1, obd)) continue;
                                if (GetVysvedceniePropertyValue(v1, "neprospievaz_pocet_" + pref, "") != "1") continue;
                                pocet++;
                                break;

                            case "neprospel2":
                                if (m_Form.FiltrujNeklasifikovanehoZiaka(v1, obd)) continue;
                                if (GetVysvedceniePropertyValue(v1, "neprospievaz_pocet_" + pref, "") != "2") continue;
                                pocet++;
                                break;

                            case "neprospel3":
                                if (m_Form.FiltrujNeklasifikovanehoZiaka(v1, obd)) continue;
                                if (GetVysvedceniePropertyValue(v1, "neprospievaz_pocet_" + pref, "") != "3") continue;
                                pocet++;
                                break;

                            case "neprospel3plus":
                                if (m_Form.FiltrujNeklasifikovanehoZiaka(v1, obd)) continue;
                                // Here the same text is parsed as a number, and any value of 3 or
                                // more counts.
                                if (int.Parse(GetVysvedceniePropertyValue(v1, "neprospievaz_pocet_" + pref, "")) < 3) continue;
                                pocet++;
                                break;

                            case "s_vyznamenanim":
                                if (prospech.IndexOf("s vyznamenan") < 0) continue;
                                pocet++;
                                break;

                            case "absolvoval_pripravne_studium":
                                // Both conditions must hold: the text starts with "absolvoval" and
                                // contains "prípravné štúdium" anywhere.
                                if (!(prospech.StartsWith("absolvoval") && prospech.IndexOf("prípravné štúdium") >= 0)) continue;
                                pocet++;
                                break;

                            case "velmi_dobre":
                                // A substring test on "veľmi dobre"; the vysledky_velmi_dobre case
                                // below needs the exact text "veľmi dobré".
                                if (prospech.IndexOf("veľmi dobre") < 0) continue;
                                pocet++;
                                break;

                            case "nic":
                                // Counts students marked unclassified for obd. Students without a
                                // Vysvedcenie row were already counted for "nic" above.
                                if (!m_Form.FiltrujNeklasifikovanehoZiaka(v1, obd)) continue;
                                pocet++;
                                break;

                            case "vysledky_velmi_dobre":
                                if (prospech != "veľmi dobré") continue;
                                pocet++;
                                break;

                            case "vysledky_dobre":
                                if (prospech != "dobré") continue;
                                pocet++;
                                break;

                            case "vysledky_slabe":
                                if (prospech != "slabé") continue;
                                pocet++;
                                break;

                            case "priemer":
                                // Unclassified students are skipped unless the pref allows them;
                                // the break leaves the switch with nothing added. p_priemer_ plus
                                // pref is parsed with fallback -1, and -1 is treated as no value.
                                if ((! DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych) && 
                                     m_Form.FiltrujNeklasifikovanehoZiaka(v1, obd)) break;

                                string hodnota = v1["p_priemer_" + pref].ToString();
                                double p = MainTools.Tools.StrToDouble(hodnota, -1);
                                // Under m_reg2008cached the three average modes are checked in
                                // this order and only the first one set applies. If none is set
                                // nothing accumulates and the result is "".
                                if (MainForm.m_reg2008cached)
                                {
                                    if (DataFormat.pref_klasifikacia_tried_priemer_prospechov)
                                    {
                                        if (p != -1)
                                        {
                                            priemer += p;
                                            pocet++;
                                        }
                                    }
                                    else if (DataFormat.pref_klasifikacia_tried_priemer_znamok)
                                    {
                                        // For each student where PriemerNaVysvedceni succeeds, its
                                        // first out value is added to priemer and its second to
                                        // pocet. The final result is therefore their ratio over
                                        // the whole class.
                                        int pocetZnamok;
                                        int pocetPredmetov;
                                        int pocetVsetkychPredmetov;
                                        if (m_Form.m_DataManag.PriemerNaVysvedceni(v1, obd, DataFormat.pref_klasifikacia_priemer_znamok_aj_nepovinne, out pocetZnamok,
                                                                                   out pocetPredmetov, out pocetVsetkychPredmetov))
                                        {
                                            priemer += pocetZnamok;
                                            pocet += pocetPredmetov;
                                        }
                                    }
                                    else if (DataFormat.pref_klasifikacia_tried_priemer_priemerov_predmetov)
                                    {
                                        // ht maps each key returned by ZnamkyZVysvedcenia to {sum
                                        // of its values, number of students having it}. The
                                        // per-key averages are formed after the loop.
                                        if (ht == null) ht = new Hashtable();
                                        Hashtable predmety = m_Form.m_DataManag.ZnamkyZVysvedcenia(v1, obd, DataFormat.pref_klasifikacia_priemer_znamok_aj_nepovinne);
                                        if (predmety != null)
                                        {
                                            foreach (int key in predmety.Keys)
                                            {
                                                if (!ht.ContainsKey(key))
                                                {
                                                    ht[key] = new int[2];
                                                }
                                                int[] array = (int[])ht[key];
                                                array[0] += (int)predmety[key];
                                                array[1]++;
                                            }
                                        }
                                    }
                                }
                                else if (p != -1)
                                {
                                    // Without m_reg2008cached the result is the plain mean of the
                                    // students' parsed p_priemer values.
                                    priemer += p;
                                    pocet++;
                                }
                                break;
                        }
                    }


                }
                if (suf == "priemer")
                {
                    // In per-subject mode pocet and priemer are rebuilt from ht as the mean of
                    // per-key averages. Key A with values 1 and 2 averages 1.5, key B with 3
                    // averages 3, so the result is (1.5 + 3) / 2 = 2.25. With nothing counted the
                    // result prints "".
                    if (DataFormat.pref_klasifikacia_tried_priemer_priemerov_predmetov && ht != null)
                    {
                        pocet = 0;
                        priemer = 0;
                        foreach (int key in ht.Keys)
                        {
                            int[] tt = (int[])ht[key];
                            if (tt[1] > 0)
                            {
                                priemer += (double)tt[0] / tt[1];
                                pocet++;
                            }
                        }
                    }
                    if (pocet == 0) return "";
                    double p1 = priemer / pocet;
                    return MainTools.Tools.DoubleToStr(p1, 2);
                }
                // Every other outcome prints its count, so an unrecognised suf prints "0".
                return pocet.ToString();
            }

            
            if (prop.StartsWith("p_specialna_"))
            {
                // Only the exact text "1" counts as set here. Suffixes other than ano_nie and 0_1
                // fall through to the plain column read below.
                bool specialna = (row["p_specialna"].ToString() == "1");
                if (prop.EndsWith("ano_nie"))
                {
                    if (!specialna) return "nie"; 
                    return "áno";
                }
                if (prop.EndsWith("0_1"))
                {
                    if (!specialna) return "0";
                    return "1";
                }
            }

            if (prop == "cast")
            {
                // "cast" prints empty for class rows instead of reading a column.
                return "";
            }
            // The fallback reads the column named prop, and DBNull prints as "". prop must name a
            // column of the row's table, or the DataRow indexer throws ArgumentException.
            return row[prop].ToString();
        }
    }
}

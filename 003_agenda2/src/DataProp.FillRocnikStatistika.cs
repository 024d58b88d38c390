/*
 * Builds derived report tables in the form's dataset from tables that FillReportTable loads first:
 * per-grade half-year statistics, textbook stock balances, ordered subject lists for classes and
 * groups, per-student subject type markers, and a combined list of classes and groups. Each method
 * loads its source tables, walks their typed rows, accumulates or copies values, and adds its
 * result table to the dataset at the end. The first three methods drop any existing table of the
 * same name and build a new one, while the last two reuse an existing table's schema after
 * clearing its rows. When bMainTable is true, most methods narrow their output with the shared
 * selection fields m_SelectedID, m_SelectedIDs and m_bPrintAll.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using MainTools;
using MainDataSetTableAdapters;
using MainDataSetTableAdapters.QueriesTableAdapters;

namespace agenda2
{
    #region class DataProp

    //***************************************************************************
    // DataProp
    //***************************************************************************

    public partial class DataProp
    {
        /// <summary>
        /// Aggregates one row per half-year and grade: number of distinct classes, students,
        /// integrated students, attendance sums, counts of students over the unexcused-absence
        /// limits, counts per result category, counts per behaviour grade, and average grades per
        /// subject. Rows for a half-year are built only from students who pass that half-year's
        /// leaver filter.
        /// </summary>
        public void FillRocnikStatistika(bool bMainTable)
        {
            if (m_Form.GetDataSet().Tables.Contains("RocnikStatistika"))
            {
                m_Form.GetDataSet().Tables.Remove("RocnikStatistika");
            }

            // Source tables are loaded with false here, and the bMainTable selection is applied in
            // the student loop below instead.
            FillReportTable("Trieda", false);
            FillReportTable("Predmet", false);
            FillReportTable("Vysvedcenie", false);
            FillReportTable("Student", false);
            FillReportTable("StudentExtra", false);
            FillReportTable("StudentGlobal", false);

            // The two half-years are numbered 1 and 2. These numbers index dictVypocet and are the
            // "_1" or "_2" suffix on source columns.
            System.Int32 lPolrokov = 2;

            DataTable table = new DataTable("RocnikStatistika");
            {
                //stlpce
                table.Columns.Add("p_polrok", typeof(Int32)); //1., 2.
                table.Columns.Add("p_rocnik", typeof(Int32)); // 1, 2, 3, 4
                table.Columns.Add("p_pocet_tried", typeof(Int32));
                table.Columns.Add("p_pocet_ziakov", typeof(Int32));
                table.Columns.Add("p_pocet_integrovanych", typeof(Int32));

                table.Columns.Add("p_pocet_neospravedlnenych_15", typeof(Int32));
                table.Columns.Add("p_pocet_neospravedlnenych_60", typeof(Int32));

                // These names are both output columns and prefixes of report card columns. For
                // example, half-year 2 reads "p_ospravedlnene" from "p_ospravedlnene_2".
                String[] arrDochodzka = new String[] { "p_ospravedlnene", "p_neospravedlnene", 
                                                    "p_ospravedlnene_prax", "p_neospravedlnene_prax" };
                foreach (String sStlpec in arrDochodzka)
                {
                    table.Columns.Add(sStlpec, typeof(Double));
                }

                //prispech
                Dictionary<String, String> dictProspech = new Dictionary<String, String>();
                // Keys are the long result texts in both genders; values are the column suffixes,
                // so "prospel" and "prospela" land in the same column.
                dictProspech["prospel"] = "prospel";
                dictProspech["prospela"] = "prospel";
                dictProspech["neprospel"] = "neprospel";
                dictProspech["neprospela"] = "neprospel";
                dictProspech["neklasifikovaný"] = "neklasifikovany";
                dictProspech["neklasifikovaná"] = "neklasifikovany";
                dictProspech["prospel veľmi dobre"] = "prospel_velmi_dobre";
                dictProspech["prospela veľmi dobre"] = "prospel_velmi_dobre";
                dictProspech["prospel s vyznamenaním"] = "prospel_s_vyznamenanim";
                dictProspech["prospela s vyznamenaním"] = "prospel_s_vyznamenanim";
                // These three texts have no gender pair, so each maps to its own column.
                dictProspech["veľmi dobré"] = "velmi_dobre";
                dictProspech["dobré"] = "dobre";
                dictProspech["slabé"] = "slabe";

                //stlpce pre predmety
                Dictionary<String, String> dictPmenoIndex = GetPredmetMeno2Index();
                // Several subject names may share one index, so the Contains check keeps the
                // column from being added twice, which would throw.
                foreach (String sIndex in dictPmenoIndex.Values)
                {
                    if (!table.Columns.Contains("p_predmet_" + sIndex))
                    {
                        table.Columns.Add("p_predmet_" + sIndex, typeof(Double));
                    }
                }

                // The index strings match the "p_predmet_" column suffixes. Subjects whose ID is
                // not in this map are left out of the averages.
                Dictionary<int, String> dictPredmetID2Index = GetPredmetID2Index();

                //stlpce pre prospech
                foreach (String sIndex in dictProspech.Values)
                {
                    // Values repeat because both gender forms share a suffix, so
                    // "p_prospech_prospel" is added only on the first pass.
                    if (!table.Columns.Contains("p_prospech_" + sIndex))
                    {
                        table.Columns.Add("p_prospech_" + sIndex, typeof(Int32));
                    }
                }

                //stlpce pre spravanie
                for (int i = 1; i <= 4; i++)
                {
                    table.Columns.Add("p_spravanie_" + i, typeof(Int32));
                }

                // The array has lPolrokov + 1 slots, so a half-year number is its index. Slot 0
                // stays null and is never read. Each dictionary is keyed by grade.
                Dictionary<int, RocnikStatistikaVypocet>[] dictVypocet = new Dictionary<int, RocnikStatistikaVypocet>[lPolrokov + 1];
                for (int polrok = 1; polrok <= lPolrokov; polrok++)
                {
                    dictVypocet[polrok] = new Dictionary<int, RocnikStatistikaVypocet>();
                }

                foreach (MainDataSet.StudentRow studentRow in m_Form.GetDataSet().Student)
                {
                    // The selection filter applies only to the main table.
                    if (bMainTable && IgnorujNeselektnutyRiadok(studentRow))
                    {
                        continue;
                    }

                    // A student with no class cannot be tied to a class row, so they are left out
                    // of every count.
                    if (studentRow.IsTriedaIDNull())
                    {
                        continue;
                    }

                    MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentRow.TriedaID, studentRow.YearID);
                    if (triedaRow == null)
                    {
                        continue;
                    }
                    // When selecting by TriedaID without printing all, only students of the
                    // selected classes are counted.
                    if (bMainTable && (m_SelectedID == "TriedaID" && !m_bPrintAll && !m_SelectedIDs.Contains(triedaRow.TriedaID)))
                    {
                        continue;
                    }

                    // The student's own grade wins when it is positive. Otherwise the class grade
                    // is used, and if neither is set the student is skipped. For example, a
                    // student p_rocnik of 0 with a class p_rocnik of 3 gives grade 3.
                    int iRocnik = -1;
                    if (!studentRow.Isp_rocnikNull() && studentRow.p_rocnik > 0)
                    {
                        iRocnik = studentRow.p_rocnik;
                    }
                    else if (!triedaRow.Isp_rocnikNull())
                    {
                        iRocnik = triedaRow.p_rocnik;
                    }
                    else
                    {
                        continue;
                    }

                    // The report card is looked up by student, year and Kopia. Without one there
                    // are no results, behaviour, attendance or grades to count.
                    MainDataSet.VysvedcenieRow vysvedRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
                    if (vysvedRow == null)
                    {
                        continue;
                    }

                    MainDataSet.StudentExtraRow studentExtraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
                    MainDataSet.StudentGlobalRow studentGlobalRow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentRow.StudentID, studentRow.Kopia);

                    for (int polrok = 1; polrok <= lPolrokov; polrok++)
                    {
                        // The filter runs once per half-year with "V1" or "V2". A student can
                        // therefore count in half-year 1 but not in half-year 2.
                        if (m_Form.FiltrujOdidenehoZiaka(studentExtraRow, studentGlobalRow, "V" + polrok, studentRow.YearID, PrerusenieParameter.ZAPOCITAVAT))
                        {
                            continue;
                        }

                        RocnikStatistikaVypocet rsv = null;

                        if (dictVypocet[polrok].ContainsKey(iRocnik))
                        {
                            rsv = dictVypocet[polrok][iRocnik];
                        }
                        else
                        {
                            rsv = new RocnikStatistikaVypocet();
                            rsv.p_polrok = polrok;
                            rsv.p_rocnik = iRocnik;
                            dictVypocet[polrok].Add(iRocnik, rsv);

                            foreach (String sStlpec in arrDochodzka)
                            {
                                rsv.p_dochadzka[sStlpec] = 0.0;
                            }
                        }

                        // p_triedy works as a set of class IDs, and its Count becomes
                        // p_pocet_tried.
                        if (!rsv.p_triedy.ContainsKey(triedaRow.TriedaID))
                        {
                            rsv.p_triedy.Add(triedaRow.TriedaID, 1);
                        }

                        rsv.p_pocet_ziakov++;

                        if (studentExtraRow != null && !studentExtraRow.Isp_integrovanyNull() && studentExtraRow.p_integrovany > 0)
                        {
                            rsv.p_pocet_integrovanych++;
                        }

                        String sProspech = GetProspechFromVysvedcenieOrProperty(vysvedRow, polrok).ToString();

                        //pre 1. polrok znamka "-" (neudel. nedostal. neklas.) => ide o neklasifikovaneho zaka (posledny rocnik pred maturitou)
                        // - alebo je to polrok v buducnosti ak sa vypocet robi skor
                        if (DataFormat.GetProspechStringShortFromLong(sProspech) == "-")
                        {
                            // If the calendar year is not past m_CurrentYear, the "-" result is
                            // blanked. For half-year 2 it is also blanked through March of the
                            // following year. With m_CurrentYear Y, a second-half "-" in March of
                            // Y+1 is blanked, but in April of Y+1 the original text is kept and
                            // counted if it is a key of dictProspech.
                            if (DateTime.Now.Year <= m_Form.m_CurrentYear)
                            {
                                sProspech = "";
                            }
                            else if (polrok == 2 && DateTime.Now.Month <= 3 && DateTime.Now.Year <= m_Form.m_CurrentYear + 1)
                            {
                                sProspech = "";
                            }
                        }

                        // Texts that are not keys are not counted in any result column. This
                        // includes the blanked "".
                        if (dictProspech.ContainsKey(sProspech))
                        {
                            sProspech = dictProspech[sProspech];

                            if (rsv.p_prospechy.ContainsKey(sProspech))
                            {
                                rsv.p_prospechy[sProspech] = rsv.p_prospechy[sProspech] + 1;
                            }
                            else
                            {
                                rsv.p_prospechy.Add(sProspech, 1);
                            }
                        }

                        // Behaviour is read from "p_spravanie_1" or "p_spravanie_2", with 0 as the
                        // fallback argument for text that does not convert.
                        int iSpravanie = MainTools.Tools.StrToInt(vysvedRow["p_spravanie_" + polrok].ToString(), 0);
                        if (iSpravanie > 0 && iSpravanie < 5)
                        {
                            if (!rsv.p_spravanie.ContainsKey(iSpravanie))
                            {
                                rsv.p_spravanie.Add(iSpravanie, 1);
                            }
                            else
                            {
                                rsv.p_spravanie[iSpravanie] = rsv.p_spravanie[iSpravanie] + 1;
                            }
                        }

                        foreach (String sStlpec in arrDochodzka)
                        {
                            // DBNull values add nothing. The cast expects a double-typed column,
                            // and the sums run over all students of the half-year and grade.
                            if (vysvedRow[sStlpec + "_" + polrok] != System.DBNull.Value)
                            {
                                Double dVal = (Double)vysvedRow[sStlpec + "_" + polrok];
                                if (dVal < 0)
                                {
                                    dVal = 0; //niekedy su aj zaporne, aj ked by nemali
                                }

                                rsv.p_dochadzka[sStlpec] = rsv.p_dochadzka[sStlpec] + dVal;
                            }
                        }
                        // The raw unexcused value is compared before any clamping. A value of 60
                        // counts toward both limits, while 20 counts only toward the 15-hour
                        // limit.
                        if (vysvedRow["p_neospravedlnene_" + polrok] != System.DBNull.Value)
                        {
                            Double dVal = (Double)vysvedRow["p_neospravedlnene_" + polrok];
                            if (dVal >= 15)
                            {
                                rsv.p_pocet_neospravedlnenych_15++;
                            }
                            if (dVal >= 60)
                            {
                                rsv.p_pocet_neospravedlnenych_60++;
                            }
                        }

                        //prospechy
                        for (int i = 1; i <= Const.VYSVED_POVINNE; i++)
                        {
                            // Slots 1 to Const.VYSVED_POVINNE pair the column PredmetID{i} with
                            // the grade column p_Znamka{i}_{polrok}.
                            if (vysvedRow["PredmetID" + i] != System.DBNull.Value)
                            {
                                int iPredmetID = (int)vysvedRow["PredmetID" + i];
                                if (dictPredmetID2Index.ContainsKey(iPredmetID))
                                {
                                    String sZnamka = vysvedRow["p_Znamka" + i + "_" + polrok].ToString();

                                    // Only one-digit grades count. For example, "2" is counted,
                                    // but "-", "" or "10" are skipped. This check is also what
                                    // makes int.Parse below succeed.
                                    if (sZnamka.Length == 1 && Char.IsDigit(sZnamka, 0))
                                    {
                                        String sIndex = dictPredmetID2Index[iPredmetID];

                                        // The count and sum keys are always added together, so the
                                        // indexing on the next lines finds both.
                                        if (!rsv.p_predmetindex2pocet.ContainsKey(sIndex))
                                        {
                                            rsv.p_predmetindex2pocet.Add(sIndex, 0);
                                            rsv.p_predmetindex2sucet.Add(sIndex, 0);
                                        }

                                        rsv.p_predmetindex2pocet[sIndex] = rsv.p_predmetindex2pocet[sIndex] + 1;
                                        rsv.p_predmetindex2sucet[sIndex] = rsv.p_predmetindex2sucet[sIndex] + int.Parse(sZnamka);
                                    }
                                }
                            }
                        }

                    }
                }

                //pridanie tried do dat
                for (int polrok = 1; polrok <= lPolrokov; polrok++)
                {
                    // Half-year 1 rows are added before half-year 2 rows. Columns left unset stay
                    // DBNull, such as a result category or behaviour grade that no student had.
                    foreach (RocnikStatistikaVypocet rsv in dictVypocet[polrok].Values)
                    {
                        DataRow dr = table.NewRow();

                        //velmi dolezite stlpce
                        dr["p_polrok"] = rsv.p_polrok;
                        dr["p_rocnik"] = rsv.p_rocnik;
                        dr["p_pocet_tried"] = rsv.p_triedy.Count;
                        dr["p_pocet_ziakov"] = rsv.p_pocet_ziakov;
                        dr["p_pocet_integrovanych"] = rsv.p_pocet_integrovanych;
                        dr["p_pocet_neospravedlnenych_15"] = rsv.p_pocet_neospravedlnenych_15;
                        dr["p_pocet_neospravedlnenych_60"] = rsv.p_pocet_neospravedlnenych_60;

                        //prospechy
                        foreach (String sProspech in rsv.p_prospechy.Keys)
                        {
                            int iPocet = (int)rsv.p_prospechy[sProspech];
                            dr["p_prospech_" + sProspech] = iPocet;
                        }

                        //spravanie
                        foreach (int iSpravanie in rsv.p_spravanie.Keys)
                        {
                            int iPocet = (int)rsv.p_spravanie[iSpravanie];
                            dr["p_spravanie_" + iSpravanie] = iPocet;
                        }

                        //dochadzka
                        foreach (String sDochStlpec in arrDochodzka)
                        {
                            dr[sDochStlpec] = rsv.p_dochadzka[sDochStlpec];
                        }

                        //priemery
                        foreach (String sPredmetIndex in rsv.p_predmetindex2pocet.Keys)
                        {
                            int iPocet = (int)rsv.p_predmetindex2pocet[sPredmetIndex];
                            // The average is sum divided by count. For example, grades 1, 2 and 2
                            // give 5 / 3, about 1.67. The count is at least 1 for every key, since
                            // keys are added only when a grade is counted.
                            if (iPocet > 0)
                            {
                                double dSucet = (double)rsv.p_predmetindex2sucet[sPredmetIndex];
                                dr["p_predmet_" + sPredmetIndex] = dSucet / iPocet;
                            }
                        }

                        table.Rows.Add(dr);
                    }
                }

                // The finished table joins the dataset only here, so until this line the dataset
                // holds no RocnikStatistika table.
                m_Form.GetDataSet().Tables.Add(table);
            }
        }


        /// <summary>
        /// Computes the net textbook stock per place type, place ID and textbook type from movement
        /// rows. Each movement subtracts its count from its source key and adds it to its
        /// destination key. It returns true on every path.
        /// </summary>
        public bool FillStavSkladuUcebnic(bool bMainTable)
        {
            if (m_Form.GetDataSet().Tables.Contains("StavSkladuUcebnic"))
            {
                m_Form.GetDataSet().Tables.Remove("StavSkladuUcebnic");
            }

            // Unlike the statistics method, bMainTable is passed through here as well as being
            // used in the selection filter below.
            FillReportTable("SkladUcebnic", bMainTable);

            DataTable table = new DataTable("StavSkladuUcebnic");
            table.Columns.Add("UcebnicaTyp", typeof(Int32));
            table.Columns.Add("p_miesto", typeof(Int32)); //0=nevraciate, //2=trieda, //3=ucitel
            table.Columns.Add("TriedaID", typeof(Int32));
            table.Columns.Add("p_pocet", typeof(Int32));

            //ziskanie poctov
            Hashtable hashPocty = new Hashtable();
            foreach (MainDataSet.SkladUcebnicRow row in m_Form.GetDataSet().SkladUcebnic)
            {
                // Rows with a non-zero p_storno are left out of the balance.
                if (!row.Isp_stornoNull() && row.p_storno != 0)
                {
                    continue;
                }

                // Rows missing a source, destination, textbook type or count are skipped, and so
                // are rows with a count of 0 or less.
                if (row.Isp_odkialNull() || row.Isp_kamNull() || row.IsUcebnicaTypNull() || row.Isp_pocetNull())
                {
                    continue;
                }

                int iUcebnicaTyp = row.UcebnicaTyp;
                int iPocet = row.p_pocet;
                if(iPocet <= 0)
                {
                    continue;
                }

                int iOdkial = row.p_odkial;
                int iOdkialID = row.IsTriedaOdkialNull() ? 0 : row.TriedaOdkial;
                // The place ID is kept only for place types 2 and 3. Every other place type
                // collapses to ID 0, so all of its movements share one key per textbook type.
                if ((iOdkial != 2 && iOdkial != 3))
                {
                    iOdkialID = 0;
                }

                int iKam = row.p_kam;
                int iKamID = row.IsTriedaKamNull() ? 0 : row.TriedaKam;
                if ((iKam != 2 && iKam != 3))
                {
                    iKamID = 0;
                }

                // Keys have the form "place#id#type". For example, moving 5 books of type 7 from
                // place type 0 to class 12 with place type 2 lowers "0#0#7" by 5 and raises
                // "2#12#7" by 5.
                String sHashOdkial = iOdkial + "#" + iOdkialID + "#" + iUcebnicaTyp;
                String sHashKam = iKam + "#" + iKamID + "#" + iUcebnicaTyp;

                if (!hashPocty.ContainsKey(sHashOdkial))
                {
                    hashPocty.Add(sHashOdkial, 0 - iPocet);
                }
                else
                {
                    hashPocty[sHashOdkial] = (int)hashPocty[sHashOdkial] - iPocet;
                }

                if (!hashPocty.ContainsKey(sHashKam))
                {
                    hashPocty.Add(sHashKam, iPocet);
                }
                else
                {
                    hashPocty[sHashKam] = (int)hashPocty[sHashKam] + iPocet;
                }
            }

            //transformacia do tabulky
            foreach (String sHash in hashPocty.Keys)
            {
                int iPocet = (int)hashPocty[sHash];
                // Balances that net to zero produce no row.
                if (iPocet == 0)
                {
                    continue;
                }

                string[] arrItems = sHash.Split(new char[] { '#' });

                int iMiesto = int.Parse(arrItems[0]);
                // Place type 0 still takes part in the balances but is never output.
                if (iMiesto == 0)
                {
                    continue;
                }

                int iTriedaID = int.Parse(arrItems[1]);
                int iUcebnicaTypID = int.Parse(arrItems[2]);

                //len vybrany partner
                if (!m_bPrintAll && bMainTable)
                {
                    // A TriedaID selection keeps only class places (type 2) with a selected ID.
                    // UcebnicaTypID filters by textbook type. UcitelID keeps only type 3 places
                    // whose ID is selected. Any other m_SelectedID value adds no filter.
                    if (this.m_SelectedID == "TriedaID")
                    {
                        if (iMiesto != 2)
                        {
                            continue;
                        }

                        if (!this.m_SelectedIDs.Contains(iTriedaID))
                        {
                            continue;
                        }
                    }
                    else if (this.m_SelectedID == "UcebnicaTypID")
                    {
                        if (!this.m_SelectedIDs.Contains(iUcebnicaTypID))
                        {
                            continue;
                        }
                    }
                    else if (this.m_SelectedID == "UcitelID")
                    {
                        if (iMiesto != 3 || !this.m_SelectedIDs.Contains(iTriedaID))
                        {
                            continue;
                        }
                    }
                }

                //pridaj riadok
                DataRow dr = table.NewRow();
                dr["p_miesto"] = iMiesto;
                dr["TriedaID"] = iTriedaID;
                dr["UcebnicaTyp"] = iUcebnicaTypID;
                dr["p_pocet"] = iPocet;
                table.Rows.Add(dr);
            }

            m_Form.GetDataSet().Tables.Add(table);

            return true;
        }

        
        /// <summary>
        /// Lists the subjects of every class and group, one row per subject or, for classes, per
        /// subject and field. Each row carries its output order, its report card position, a
        /// verbal-assessment flag and a half-year scope.
        /// </summary>
        public void FillTriedaPredmet(bool bMainTable)
        {
            if (m_Form.GetDataSet().Tables.Contains("TriedaPredmet"))
            {
                m_Form.GetDataSet().Tables.Remove("TriedaPredmet");
            }

            FillReportTable("Trieda", bMainTable);
            FillReportTable("Skupina", bMainTable);
            FillReportTable("Predmet", false);
            FillReportTable("Odbor", false);

            DataTable table = new DataTable("TriedaPredmet");
            {
                //stlpce
                table.Columns.Add("YearID", typeof(Int32));
                table.Columns.Add("TriedaID", typeof(Int32));
                table.Columns.Add("PredmetID", typeof(Int32));
                table.Columns.Add("OdborID", typeof(Int32));
                table.Columns.Add("TypID", typeof(Int32));
                table.Columns.Add("poradie", typeof(Int32));
                table.Columns.Add("poradie_original", typeof(Int32));
                table.Columns.Add("slovne", typeof(Int32));
                table.Columns.Add("polroky", typeof(Int32));

                // This single field ID 0 stands in for subjects that carry no field list, so they
                // still get exactly one row.
                int[] iarrOdboryIDs = new int[] { 0 }; // pre tie s odborom 0 (vsetkymi odbormi povolene)

                //Triedy
                foreach (MainDataSet.TriedaRow row in m_Form.GetDataSet().Trieda)
                {
                    if (!row.Isp_PredmetyNull())
                    {
                        if (!m_bPrintAll && bMainTable)
                        {
                            // When a selection is active, selecting by "Skupina" drops all
                            // classes, and selecting by "Trieda" keeps only the selected classes.
                            if (this.m_SelectedID == "Skupina" || (this.m_SelectedID == "Trieda" && !this.m_SelectedIDs.Contains(row.TriedaID)))
                            {
                                continue;
                            }
                        }

                        TriedaPredmet xTriedaPredmet = new TriedaPredmet(m_Form);
                        // The class's subject list is parsed from its p_Predmety string.
                        xTriedaPredmet.InitFromString(row.p_Predmety);

                        int iCount = xTriedaPredmet.GetCount();

                        if (iCount > 0)
                        {
                            // poradie starts at 1 and grows with every row added for this class,
                            // including the behaviour row. poradie_original follows the report
                            // card position.
                            Int32 poradie = 1;
                            Int32 poradie_original = 0;

                            int typprospech = 0;
                            if (!row.Isp_typprospechNull())
                            {
                                typprospech = row.p_typprospech;
                            }

                            // The behaviour row is added when typprospech is 0 or when
                            // MaTypProspechuSpravanie accepts it. It always takes poradie 1 and
                            // poradie_original 0.
                            if (typprospech == 0 || (ZnamkyDataGrid.MaTypProspechuSpravanie(typprospech)))
                            {
                                DataRow drNew = table.NewRow();
                                drNew["YearID"] = row.YearID;
                                drNew["TriedaID"] = row.TriedaID;
                                drNew["PredmetID"] = Const.PREDMET_SPRAVANIE_ID;
                                drNew["OdborID"] = 0;
                                drNew["TypID"] = 1;
                                drNew["poradie"] = poradie++;
                                drNew["poradie_original"] = poradie_original;
                                drNew["slovne"] = 0;
                                drNew["polroky"] = 0;
                                table.Rows.Add(drNew);
                            }

                            for (int i = 0; i < iCount; ++i)
                            {
                                xTrPr xPredmet = xTriedaPredmet.Get(i);
                                int[] iarrItemOdboryIDs = xPredmet.GetOdboryIDs();

                                if(iarrItemOdboryIDs == null || iarrItemOdboryIDs.Length == 0)
                                {
                                    iarrItemOdboryIDs = iarrOdboryIDs;
                                }

                                // Each field gets its own row with the next poradie. For subjects
                                // placed at the first free position, poradie_original also grows
                                // per field row. For example, after position 4, a subject with two
                                // fields gets 5 and 6.
                                foreach(int iOdborID in iarrItemOdboryIDs)
                                {
                                    DataRow dr = table.NewRow();
                                    dr["YearID"] = row.YearID;
                                    dr["TriedaID"] = row.TriedaID;
                                    dr["PredmetID"] = xPredmet.PredmetID;
                                    dr["OdborID"] = iOdborID;
                                    dr["TypID"] = xPredmet.TypID;
                                    dr["poradie"] = poradie;

                                    // A subject with a fixed position resets poradie_original to
                                    // PoradieNaVysvedOd, and later free-position subjects continue
                                    // counting from that value.
                                    if (!xPredmet.NaPrvejVolnejPozicii)
                                    {
                                        poradie_original = xPredmet.PoradieNaVysvedOd;
                                    }
                                    else
                                    {
                                        poradie_original++;
                                    }
                                    dr["poradie_original"] = poradie_original;

                                    // Types 12 and 14 set slovne to 3. Types 16 and 17 combine bit
                                    // 1 from SlovneHodnotenie1 and bit 2 from SlovneHodnotenie2,
                                    // so only the second flag gives 2. Any other type gives 0.
                                    if (typprospech == 14 || typprospech == 12)
                                    {
                                        dr["slovne"] = 3;
                                    }
                                    else if (typprospech == 16 || typprospech == 17)
                                    {
                                        dr["slovne"] = (xPredmet.SlovneHodnotenie1 ? 1 : 0) + (xPredmet.SlovneHodnotenie2 ? 2 : 0);
                                    }
                                    else
                                    {
                                        dr["slovne"] = 0;
                                    }

                                    // When a subject runs in a single half-year, polroky holds
                                    // that half's number. For example, polrokOd 2 and polrokDo 2
                                    // give 2.
                                    if (xPredmet.polrokOd == xPredmet.polrokDo)
                                    {
                                        dr["polroky"] = xPredmet.polrokOd;
                                    }
                                    else
                                    {
                                        dr["polroky"] = 0; //oba
                                    }

                                    table.Rows.Add(dr);
                                    poradie++;
                                }
                            }
                        }
                    }
                }

                //Skupiny
                foreach (MainDataSet.SkupinaRow row in m_Form.GetDataSet().Skupina)
                {
                    if (!row.Isp_PredmetyNull())
                    {
                        if (!m_bPrintAll && bMainTable)
                        {
                            // Groups mirror the class filter: selecting by "Trieda" drops all
                            // groups, and selecting by "Skupina" keeps only the selected groups.
                            if (this.m_SelectedID == "Trieda" || (this.m_SelectedID == "Skupina" && !this.m_SelectedIDs.Contains(row.SkupinaID)))
                            {
                                continue;
                            }
                        }

                        TriedaPredmet xTriedaPredmet = new TriedaPredmet(m_Form);
                        xTriedaPredmet.InitFromString(row.p_Predmety);

                        int iCount = xTriedaPredmet.GetCount();

                        if (iCount > 0)
                        {
                            Int32 poradie = 1;
                            Int32 poradie_original = 0;

                            for (int i = 0; i < iCount; ++i)
                            {
                                xTrPr xPredmet = xTriedaPredmet.Get(i);

                                DataRow dr = table.NewRow();
                                dr["YearID"] = row.YearID;
                                // The group ID goes into the TriedaID column. Groups get no
                                // behaviour row, a single row with OdborID 0, and slovne 0.
                                dr["TriedaID"] = row.SkupinaID;
                                dr["PredmetID"] = xPredmet.PredmetID;
                                dr["OdborID"] = 0;
                                dr["TypID"] = xPredmet.TypID;
                                dr["poradie"] = poradie;

                                if (!xPredmet.NaPrvejVolnejPozicii)
                                {
                                    poradie_original = xPredmet.PoradieNaVysvedOd;
                                }
                                else
                                {
                                    poradie_original++;
                                }
                                dr["poradie_original"] = poradie_original;
                                dr["slovne"] = 0;

                                if (xPredmet.polrokOd == xPredmet.polrokDo)
                                {
                                    dr["polroky"] = xPredmet.polrokOd;
                                }
                                else
                                {
                                    dr["polroky"] = 0; //oba
                                }

                                table.Rows.Add(dr);
                                poradie++;
                            }
                        }
                    }
                }
                m_Form.GetDataSet().Tables.Add(table);
            }
        }

        /// <summary>
        /// Records, per student and subject, the Typ1 and Typ2 markers from the grade row. A row is
        /// written only when at least one of them is non-zero.
        /// </summary>
        public void FillStudentPredmetTyp(bool bMainTable)
        {
            string sTableName = "StudentPredmetTyp";

            System.Data.DataTable table = null;
            System.Data.DataColumn mainCol, predmetIDCol;


            //ak som nacital data z databazy, tak tymi pokracujem
            if (m_Form.GetDataSet().Tables.Contains(sTableName))
            {
                table = m_Form.GetDataSet().Tables[sTableName];
                table.Rows.Clear();
            }
            else
            {
                table = new System.Data.DataTable(sTableName);
                mainCol = table.Columns.Add("StudentID", typeof(System.Int32));
                predmetIDCol = table.Columns.Add("PredmetID", typeof(System.Int32));
                table.Columns.Add("Typ1", typeof(System.Int32)); //oznacenie na VY32 - taxativne
                table.Columns.Add("Typ2", typeof(System.Int32)); //oznacenie na VI32 - dobrovolne),
                table.Constraints.Add("StudentPredmet", new System.Data.DataColumn[] { mainCol, predmetIDCol }, true);
            }

            FillReportTable("Student", bMainTable);
            FillReportTable("Predmet", false);
            FillReportTable("Trieda", false);
            FillReportTable("StudentPredmet", false);
            FillReportTable("Znamky", false);

            foreach (MainDataSet.StudentRow studentRow in m_Form.GetDataSet().Student)
            {
                if (bMainTable && IgnorujNeselektnutyRiadok(studentRow))
                {
                    continue;
                }

                // Students for whom no subject list can be built are skipped.
                TriedaPredmet xTriedaPredmet = TriedaPredmet.InitFromStudent(m_Form, studentRow, true); 
                if (xTriedaPredmet == null)
                {
                    continue;
                }

                Dictionary<int, bool> predmetIDs = new Dictionary<int, bool>();

                for (int i = 0; i < xTriedaPredmet.GetCount(); ++i)
                {
                    xTrPr predmet = xTriedaPredmet.Get(i);

                    // Subjects of undefined type are skipped, and only the first occurrence of a
                    // PredmetID per student is used.
                    if (predmet.TypID == xTrPr.PredmetTyp.TypNedefinovany)
                    {
                        continue;
                    }

                    if (predmetIDs.ContainsKey(predmet.PredmetID))
                    {
                        continue;
                    }
                    predmetIDs.Add(predmet.PredmetID, true);


                    // Without a grade row for this subject, student and year there are no markers,
                    // so the subject is skipped.
                    MainDataSet.ZnamkyRow znRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmet.PredmetID, studentRow.StudentID, studentRow.YearID);
                    if (znRow == null)
                    {
                        continue;
                    }

                    // Rows.Find needs a primary key, hence the Constraints check. A row is already
                    // present when another student row with the same StudentID wrote it first, and
                    // that first row is kept.
                    if (table.Constraints.Count > 0 && table.Rows.Find(new object[] { studentRow.StudentID, predmet.PredmetID }) != null)
                    {
                        continue;
                    }

                    int typ1 = 0;
                    int typ2 = 0;

                    if (typ1 == 0 && !znRow.IsTyp1Null() && znRow.Typ1 != 0)
                    {
                        typ1 = znRow.Typ1;
                    }

                    if (typ2 == 0 && !znRow.IsTyp2Null() && znRow.Typ2 != 0)
                    {
                        typ2 = znRow.Typ2;
                    }

                    // A subject with both markers at zero produces no row.
                    if (typ1 == 0 && typ2 == 0)
                    {
                        continue;
                    }

                    //doplnenie v pripade, ze nie su vyplnene (pouzit prvy nenulovu hodnotu, tj. aj ked je len druhy)
                    if (typ1 == 0 && typ2 != 0)
                    {
                        typ1 = typ2;
                    }
                    if (typ2 == 0 && typ1 != 0)
                    {
                        typ2 = typ1;
                    }

                    // By here both values are non-zero. For example, Typ1 0 with Typ2 3 is stored
                    // as 3 and 3.
                    System.Data.DataRow dr = table.NewRow();
                    dr["StudentID"] = studentRow.StudentID;
                    dr["PredmetID"] = predmet.PredmetID;
                    dr["Typ1"] = typ1;
                    dr["Typ2"] = typ2;
                    table.Rows.Add(dr);
                }
            }

            // A reused table already belongs to the dataset, so only a newly built table is added
            // here.
            if (!m_Form.GetDataSet().Tables.Contains(sTableName))
            {
                m_Form.GetDataSet().Tables.Add(table);
            }
        }

        /// <summary>
        /// Merges all classes and all groups into one list, with typ 1 for a class and typ 2 for a
        /// group. No selection filter is applied, and it returns true on every path.
        /// </summary>
        public bool FillTriedoSkupina()
        {
            string sTableName = "TriedoSkupina";

            System.Data.DataTable table = null;

            //ak som nacital data z databazy, tak tymi pokracujem
            if (m_Form.GetDataSet().Tables.Contains(sTableName))
            {
                table = m_Form.GetDataSet().Tables[sTableName];
                table.Rows.Clear();
            }
            else
            {
                //vytvorenie struktury programom
                table = new System.Data.DataTable(sTableName);
                table.Columns.Add("TriedaID", typeof(System.Int32));
                table.Columns.Add("YearID", typeof(System.Int32));
                table.Columns.Add("typ", typeof(System.Int32)); //1=trieda, 2=skupina
                table.Columns.Add("Meno", typeof(System.String));
                table.Columns.Add("p_order", typeof(System.Int32));
            }

            FillReportTable("Trieda", false);
            FillReportTable("Skupina", false);

            foreach (MainDataSet.TriedaRow row in m_Form.GetDataSet().Trieda)
            {
                System.Data.DataRow drNew = table.NewRow();
                drNew["YearID"] = row.YearID;
                drNew["TriedaID"] = row.TriedaID;
                drNew["typ"] = 1; //trieda
                // Copying through the row indexer passes a DBNull Meno or p_order through as is.
                drNew["Meno"] = row["Meno"];
                drNew["p_order"] = row["p_order"];
                table.Rows.Add(drNew);
            }

            foreach (MainDataSet.SkupinaRow row in m_Form.GetDataSet().Skupina)
            {
                System.Data.DataRow drNew = table.NewRow();
                drNew["YearID"] = row.YearID;
                // The group ID goes into the TriedaID column, and typ tells which table the ID
                // came from.
                drNew["TriedaID"] = row.SkupinaID;
                drNew["typ"] = 2; //skupina
                drNew["Meno"] = row["Meno"];
                drNew["p_order"] = row["p_order"];
                table.Rows.Add(drNew);
            }

            if (!m_Form.GetDataSet().Tables.Contains(sTableName))
            {
                m_Form.GetDataSet().Tables.Add(table);
            }

            return true;
        }
    }

    #endregion class DataProp
}

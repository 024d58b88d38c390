/*
 * Builds derived report tables inside the form's dataset from rows already loaded there: class
 * counts by field of study, monthly and weekly absence totals, each student's subjects, each
 * student's school days, each student's catchment schools, and a grade substitution table read
 * from a text file. Every builder except the last follows one pattern. It reuses an existing table
 * by clearing its rows, or else creates the schema. It calls FillReportTable for the source
 * tables, passing bMainTable only to the ones that drive selection. It then walks the Student
 * rows, skips unselected ones, appends computed rows, and adds the table to the dataset only when
 * it was created in that call. A reused table keeps its columns, so the schema written here only
 * takes effect the first time each table is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// doplna sekundarnu tabulku, ktora sa ale doplna na 
        /// zaklade dat v hlavnej tabulke, tu v hlavnej tabulke (m_Form.m_ds.Trieda), kt. je teda zaroven aj 
        /// hlavnou tabulkou v reporte.
        /// Tato metoda vyvola vypocet ziakov vo vypocet v kazdej triede, triedeleneho na chlapcov a dievcata. 
        /// </summary>
        /// <param name="bMainTable"> ak je main true, potom sa do poctu v triede pocita iba tie zaznaxmy,
        /// kt splnaju filter triedaComboBox, ak je false, potom sa vsetko pocita nehladiac na filter triedaComboBox.</param>
        public void FillTriedaOdbor(bool bMainTable)
        {
            string strTableName = "TriedaOdbor";

            DataTable dt = null;

            // An existing table is reused with its columns and primary key intact and only its
            // rows dropped, so repeated report runs do not stack up old counts.
            if (m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                dt = m_Form.GetDataSet().Tables[strTableName];
                dt.Rows.Clear();
            }
            else
            {
                //primarny kluc je pritomnost sady kluca: TriedaID--YearID--OdborID
                //1. vytvorit tabulku
                dt = new DataTable(strTableName);
                DataColumn col_TriedaID = dt.Columns.Add("TriedaID", typeof(int));
                DataColumn col_YearID = dt.Columns.Add("YearID", typeof(int));
                DataColumn col_OdborID = dt.Columns.Add("OdborID", typeof(int));
                DataColumn col_kod = dt.Columns.Add("kod", typeof(string));
                col_TriedaID.AllowDBNull = false;
                col_YearID.AllowDBNull = false;
                col_OdborID.AllowDBNull = false;
                // The final true makes this a primary key, so adding a second row with the same
                // TriedaID, YearID and OdborID would throw; the hash below ensures each
                // combination is created once and then only incremented.
                dt.Constraints.Add("TriedaYearOdbor", new DataColumn[3] { col_TriedaID, col_YearID, col_OdborID }, true);

                // Each period gets three counters, giving zaciatok_pocet_ziakov,
                // zaciatok_pocet_chlapcov and zaciatok_pocet_dievcat plus the same three with the
                // koniec prefix; these names must match the strings used when counting below.
                string[] list = { "zaciatok", "koniec" };
                foreach (string obdobie in list)
                {
                    dt.Columns.Add(obdobie + "_pocet_ziakov", typeof(int));
                    dt.Columns.Add(obdobie + "_pocet_chlapcov", typeof(int));
                    dt.Columns.Add(obdobie + "_pocet_dievcat", typeof(int));
                }
            }

            //2. doplnit tabulky
            FillReportTable("Trieda", bMainTable);
            // All of these sources must be loaded before the loop, which looks up class, field,
            // StudentGlobal and the three exam rows for every student.
            FillReportTable("Odbor", false);
            FillReportTable("Student", false);
            FillReportTable("StudentExtra", false); //pohlavie, trieda
            FillReportTable("StudentGlobal", false);
            FillReportTable("Maturita", false); // nepravidelna, maturovala, zaverecna skuska
            FillReportTable("ZaverecnaSkuska", false); //nepravidelna, predmety

            FillReportTable("AbsolventskaSkuska", false); //maturovala, zaverecna skuska

            {
                //3. prejst tabulky a rozdistribuovat ziakov do tried
                System.Collections.Hashtable hash = new System.Collections.Hashtable();
                // The hash maps the key "TriedaID#YearID#OdborID" to the row already added to dt;
                // for example class 5 in year 12 with no field gives "5#12#0". It is rebuilt on
                // every call, matching the freshly cleared table.
                foreach (MainDataSet.StudentRow rStudent in m_Form.GetDataSet().Student)
                {
                    // Students without a class are not counted in any row.
                    if (rStudent.IsTriedaIDNull())
                        continue;
                    int TriedaID = rStudent.TriedaID;
                    // With a class selection active (not print-all, main table, selection by
                    // "Trieda"), only classes listed in m_SelectedIDs are counted; otherwise every
                    // class is.
                    if (!m_bPrintAll && bMainTable && m_SelectedID == "Trieda")
                        if (!m_SelectedIDs.Contains(TriedaID)) 
                            continue;

                    //najst odbor zaka, ktory je od vsetkeho najdolezitejsi
                    int nOdborID = 0;
                    // The field of study comes from the student first, then from the student's
                    // class row; if neither has one it stays 0, and the student is grouped under
                    // OdborID 0 with no kod. A student whose class row for that year cannot be
                    // found is skipped entirely, even though a class ID is set.
                    if (!rStudent.IsOdborIDNull())
                    {
                        nOdborID = rStudent.OdborID;
                    }
                    else
                    {
                        MainDataSet.TriedaRow rTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rStudent.TriedaID, rStudent.YearID);
                        if (rTrieda == null)
                        {
                            continue;
                        }

                        if (!rTrieda.IsOdborIDNull())
                        {
                            nOdborID = rTrieda.OdborID;
                        }
                    }

                    //ak je zak v skolskom roku na skole, tak pocitaj ho v triede. Inak ho ignoruj.
                    bool bZaciatok = true;
                    // Both flags start true, so a student with no StudentGlobal row, or with no
                    // study dates, is counted at both the start and the end of the year.
                    bool bKoniec = true;
                    MainDataSet.StudentGlobalRow rSG = this.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(rStudent.StudentID, rStudent.Kopia);
                    if (rSG != null)
                    {
                        // Each exam flag is true only when the exam row belongs to the same school
                        // year as the student row; all three are passed with the year to
                        // GetObdobieKoniecDatum when the end date of period V2 is computed.
                        bool bMatura = false;
                        MainDataSet.MaturitaRow rMaturita = this.m_Form.m_DataManag.FindMaturitaRow(rStudent.StudentID);
                        if (rMaturita != null)
                        {
                            if (!rMaturita.IsYearIDNull() && rMaturita.YearID == rStudent.YearID) //a je zaoraz maturant
                                bMatura = true;
                        }
                        bool bZaverecka = false;
                        MainDataSet.ZaverecnaSkuskaRow rZaverecna = this.m_Form.GetDataSet().ZaverecnaSkuska.FindByStudentID(rStudent.StudentID);
                        if (rZaverecna != null)
                        {
                            if (!rZaverecna.IsYearIDNull() && rZaverecna.YearID == rStudent.YearID) //a je seita maturant
                                bZaverecka = true;
                        }
                        bool bAbsolventska = false;
                        MainDataSet.AbsolventskaSkuskaRow rAbsolventska = this.m_Form.GetDataSet().AbsolventskaSkuska.FindByStudentID(rStudent.StudentID);
                        if (rAbsolventska != null)
                        {
                            if (!rAbsolventska.IsYearIDNull() && rAbsolventska.YearID == rStudent.YearID) //a je seita maturant
                                bAbsolventska = true;
                        }

                        // The start date of period V1 and the end date of period V2 bound the two
                        // counts: being enrolled on the first decides the zaciatok columns, and
                        // being enrolled on the second decides the koniec columns.
                        DateTime dtZaciatok = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V1", rStudent.YearID);
                        DateTime dtKoniec = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V2", rStudent.YearID, bMatura, bZaverecka, bAbsolventska);
                        // A study start after the period start removes the student from the start
                        // count, and a start also after the period end removes them from the end
                        // count too. Example with a 1 Sep start and 30 Jun end: starting on 15 Jan
                        // gives bZaciatok false and bKoniec true, so only the koniec columns grow.
                        if (!rSG.Isp_zaciatok_studiaNull())
                        {
                            DateTime dtStudia = rSG.p_zaciatok_studia;
                            if (dtStudia.CompareTo(dtZaciatok) > 0)
                            {
                                bZaciatok = false;

                                dtStudia = rSG.p_zaciatok_studia;
                                if (dtStudia.CompareTo(dtKoniec) > 0)
                                {
                                    bKoniec = false;
                                }
                            }
                        }
                        // A study end before the period end removes the student from the end
                        // count, and an end also before the period start removes them from the
                        // start count. Example with the same dates: leaving on 31 Mar gives
                        // bZaciatok true and bKoniec false.
                        if (!rSG.Isp_koniec_studiaNull())
                        {
                            DateTime dtStudia = rSG.p_koniec_studia;
                            if (dtStudia.CompareTo(dtKoniec) < 0)
                            {
                                bKoniec = false;
                                if (rSG.p_koniec_studia.CompareTo(dtZaciatok) < 0)
                                {
                                    bZaciatok = false;
                                }
                            }
                        }
                    }

                    // A student who is out at both moments produces nothing, so a class, year and
                    // field combination whose students all fall outside the year gets no row.
                    if (bZaciatok || bKoniec)
                    {
                        string strKey = TriedaID.ToString() + "#" + rStudent.YearID.ToString() + "#" + nOdborID.ToString();
                        DataRow r = null;
                        if (hash.ContainsKey(strKey))
                        {
                            r = (DataRow)hash[strKey];
                        }
                        else
                        {
                            // The key columns are set before Rows.Add so the primary key check can
                            // pass, and all six counters start at 0 so the int casts below never
                            // meet DBNull.
                            r = dt.NewRow();
                            r["TriedaID"] = TriedaID;
                            r["YearID"] = rStudent.YearID;
                            r["OdborID"] = nOdborID;
                            if (nOdborID != 0)
                            {
                                MainDataSet.OdborRow rOdbor = m_Form.GetDataSet().Odbor.FindByOdborID(nOdborID);
                                if (rOdbor != null)
                                {
                                    // kod joins the field's Kod and p_zameranie_kod with a space,
                                    // and the second Trim drops that space when one part is empty;
                                    // for example "AB" and "" give "AB" rather than "AB ".
                                    string strKod = rOdbor["Kod"].ToString().Trim() + " " + rOdbor["p_zameranie_kod"].ToString().Trim();
                                    strKod = strKod.Trim();
                                    r["kod"] = strKod;
                                }
                            }
                            r["zaciatok_pocet_ziakov"] = 0;
                            r["zaciatok_pocet_chlapcov"] = 0;
                            r["zaciatok_pocet_dievcat"] = 0;
                            r["koniec_pocet_ziakov"] = 0;
                            r["koniec_pocet_chlapcov"] = 0;
                            r["koniec_pocet_dievcat"] = 0;
                            dt.Rows.Add(r);
                            hash.Add(strKey, r);
                        }

                        // The total grows for every counted student, while p_pohlavie 1 adds to
                        // the chlapcov column and 2 to the dievcat column. A null or any other
                        // value is counted only in the total, so the two gender columns can sum to
                        // less than it.
                        if (bZaciatok)
                        {
                            r["zaciatok_pocet_ziakov"] = (int)r["zaciatok_pocet_ziakov"] + 1;
                            if (!rStudent.Isp_pohlavieNull() && rStudent.p_pohlavie == 1)
                            {
                                r["zaciatok_pocet_chlapcov"] = (int)r["zaciatok_pocet_chlapcov"] + 1;
                            }
                            if (!rStudent.Isp_pohlavieNull() && rStudent.p_pohlavie == 2)
                            {
                                r["zaciatok_pocet_dievcat"] = (int)r["zaciatok_pocet_dievcat"] + 1;
                            }
                        }
                        if (bKoniec)
                        {
                            r["koniec_pocet_ziakov"] = (int)r["koniec_pocet_ziakov"] + 1;
                            if (!rStudent.Isp_pohlavieNull() && rStudent.p_pohlavie == 1)
                            {
                                r["koniec_pocet_chlapcov"] = (int)r["koniec_pocet_chlapcov"] + 1;
                            }
                            if (!rStudent.Isp_pohlavieNull() && rStudent.p_pohlavie == 2)
                            {
                                r["koniec_pocet_dievcat"] = (int)r["koniec_pocet_dievcat"] + 1;
                            }
                        }
                    }
                }
                // The table is attached only after filling and only when it was created in this
                // call, because a reused table is already in the dataset.
                if (!m_Form.GetDataSet().Tables.Contains(strTableName))
                {
                    m_Form.GetDataSet().Tables.Add(dt);
                }
            }
        }

        /// <summary>
        /// vypocita pocet Ospravedlnenych a Neospravedlnenych hodin student vo vsetkych hodinach za mesiac
        /// </summary>
        /// <param name="bMainTable"></param>
        public void FillDochadzkaMesiac(bool bMainTable)
        {
            string strTableName = "DochadzkaMesiac";

            DataTable dt = null;

            // A reused table keeps its schema and loses its rows. A new one has no key, so rows
            // are simply appended.
            if (m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                dt = m_Form.GetDataSet().Tables[strTableName];
                dt.Rows.Clear();
            }
            else
            {
                //1. vytvorit tabulku
                dt = new DataTable(strTableName);
                DataColumn col_YearID = dt.Columns.Add("YearID", typeof(int));
                DataColumn col_StudentID = dt.Columns.Add("StudentID", typeof(int));
                DataColumn col_Mesiac = dt.Columns.Add("Mesiac", typeof(DateTime));
                DataColumn col_Ospr = dt.Columns.Add("Ospr", typeof(double));
                DataColumn col_Neosp = dt.Columns.Add("Neosp", typeof(double));
            }

            // Student is loaded with bMainTable to honour the selection, and Dochadzka must be
            // loaded before a ChybanieZiaka is built for each student.
            FillReportTable("Student", bMainTable);

            FillReportTable("Dochadzka", false);

            foreach (MainDataSet.StudentRow rStudent in this.m_Form.GetDataSet().Student)
            {
                int nStudentID = rStudent.StudentID;
                // IgnorujNeselektnutyRiadok is consulted only for the main table, so as a
                // secondary table every student row gets its months.
                if (bMainTable && IgnorujNeselektnutyRiadok(rStudent)) continue;
                int nYearID = rStudent.YearID;

                // One ChybanieZiaka per student serves all twelve month queries.
                ChybanieZiaka cz = new ChybanieZiaka(this.m_Form, nStudentID, 0);

                // Months run from 1 September of m_CurrentYear through August of the next year,
                // and each query passes the first of a month and the first of the next. With 2023
                // the first query is 1 Sep to 1 Oct 2023 and the last is 1 Aug to 1 Sep 2024. The
                // dates come from m_CurrentYear, while each row takes the student's YearID.
                DateTime dtMesiac = new DateTime(m_Form.m_CurrentYear, 9, 1);
                for (int i = 0; i < 12; i++)
                {
                    DateTime dtMesiac1 = dtMesiac.AddMonths(1);
                    DochadzkaSpolu ds = cz.GetSpolu(dtMesiac, dtMesiac1, 30, null);
                    // A month with no result or an empty total (JePrazdna) adds no row, so a
                    // student with no absences does not appear in the table.
                    if (ds != null && !ds.JePrazdna)
                    {
                        DataRow r = dt.NewRow();

                        r["YearID"] = nYearID;
                        r["StudentID"] = nStudentID;
                        r["Mesiac"] = dtMesiac;
                        r["Ospr"] = ds.Ospr;
                        r["Neosp"] = ds.Neosp;

                        dt.Rows.Add(r);
                    }
                    // The end of one span becomes the start of the next, so consecutive queries
                    // share their boundary date.
                    dtMesiac = dtMesiac1;
                }
            }

            if (!m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                m_Form.GetDataSet().Tables.Add(dt);
            }
        }

        /// <summary>
        /// vypocita pocet Ospravedlnenych a Neospravedlnenych hodin student vo vsetkych hodinach za tyzden
        /// </summary>
        /// <param name="bMainTable"></param>
        public void FillDochadzkaTyzden(bool bMainTable)
        {
            string strTableName = "DochadzkaTyzden";

            DataTable dt = null;

            if (m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                dt = m_Form.GetDataSet().Tables[strTableName];
                dt.Rows.Clear();
            }
            else
            {
                //1. vytvorit tabulku
                dt = new DataTable(strTableName);
                DataColumn col_YearID = dt.Columns.Add("YearID", typeof(int));
                DataColumn col_StudentID = dt.Columns.Add("StudentID", typeof(int));
                DataColumn col_Tyzden = dt.Columns.Add("Tyzden", typeof(DateTime));
                DataColumn col_Ospr = dt.Columns.Add("Ospr", typeof(double));
                DataColumn col_Neosp = dt.Columns.Add("Neosp", typeof(double));
            }

            FillReportTable("Student", bMainTable);

            FillReportTable("Dochadzka", false);

            foreach (MainDataSet.StudentRow rStudent in this.m_Form.GetDataSet().Student)
            {
                int nStudentID = rStudent.StudentID;
                if (bMainTable && IgnorujNeselektnutyRiadok(rStudent)) continue;
                int nYearID = rStudent.YearID;

                ChybanieZiaka cz = new ChybanieZiaka(this.m_Form, nStudentID, 0);

                // The first week starts on the Monday on or before 1 September, and rows are keyed
                // by that Monday; for example 1 Sep 2023 is a Friday, so the first week starts on
                // Monday 28 Aug 2023.
                DateTime dtTyzden = new DateTime(m_Form.m_CurrentYear, 9, 1);
                while (dtTyzden.DayOfWeek != DayOfWeek.Monday)
                {
                    dtTyzden = dtTyzden.AddDays(-1);
                }

                // The loop makes 53 seven-day queries covering 371 days; from 28 Aug 2023 the last
                // one starts on 26 Aug 2024 and ends on 2 Sep 2024.
                for (int i = 0; i < 53; i++)
                {
                    DateTime dtTyzden1 = dtTyzden.AddDays(7);
                    DochadzkaSpolu ds = cz.GetSpolu(dtTyzden, dtTyzden1, 7, null);
                    // As in the monthly version, only non-empty totals produce a row.
                    if (ds != null && !ds.JePrazdna)
                    {
                        DataRow r = dt.NewRow();

                        r["YearID"] = nYearID;
                        r["StudentID"] = nStudentID;
                        r["Tyzden"] = dtTyzden;
                        r["Ospr"] = ds.Ospr;
                        r["Neosp"] = ds.Neosp;

                        dt.Rows.Add(r);
                    }
                    dtTyzden = dtTyzden1;
                }
            }

            if (!m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                m_Form.GetDataSet().Tables.Add(dt);
            }
        }

        /// <summary>
        /// vypocita pre kazdeho zaka, ktore predmety studuje
        /// a podla toho z kt. typu to znamka je
        /// niektore znamky mozu byt MC nebo NC
        /// a potom obidva zaznamy su vypisane
        /// V jednej triede sa vyskytnu najcastejsie 13,15,17 predmetov, v celej skole okolo 30-40
        /// </summary>
        /// <param name="bMainTable"></param>
        public void FillStudentMaPredmet(bool bMainTable)
        {
            string strTableName = "StudentMaPredmet";

            DataTable dt = null;

            if (m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                dt = m_Form.GetDataSet().Tables[strTableName];
                dt.Rows.Clear();
            }
            else
            {
                // The key columns are non-nullable, but there is no primary key; every row written
                // below fills typ and poradie as well.
                dt = new DataTable(strTableName);
                dt.Columns.Add("YearID", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("StudentID", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("Kopia", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("PredmetID", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("typ", typeof(int));
                dt.Columns.Add("poradie", typeof(int));
            }

            //2. doplnit tabulky
            FillReportTable("Student", bMainTable);
            // All five sources must be loaded before the loop, which looks up the class,
            // StudentPredmet and Znamky rows for each subject.
            FillReportTable("Predmet", false);
            FillReportTable("StudentPredmet", bMainTable);
            FillReportTable("Trieda", false); // Predmety v tabulke triedy
            FillReportTable("Znamky", false);
            //3. prejst tabulky a rozdistribuovat predmety do zakov
            foreach (MainDataSet.StudentRow rStudent in m_Form.GetDataSet().Student)
            {
                // Students outside the selection, without a class, or whose class row for that
                // year is missing get no subjects.
                if (bMainTable && IgnorujNeselektnutyRiadok(rStudent)) continue;

                if (rStudent.IsTriedaIDNull()) continue;
                int TriedaID = rStudent.TriedaID;

                //predmety z jeho triedy
                MainDataSet.TriedaRow rTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(TriedaID, rStudent.YearID);
                if (rTrieda == null) continue;

                // The class's subject list is parsed from its p_Predmety text, and an empty list
                // skips the student.
                TriedaPredmet tp = new TriedaPredmet(m_Form);
                tp.InitFromString(rTrieda["p_Predmety"].ToString());
                if (tp.GetCount() <= 0)
                    continue;

                //najst odbor zaka, ktory je od vsetkeho najdolezitejsi
                int nOdborID = rStudent.IsOdborIDNull() ? 0 : rStudent.OdborID;

                // With a field of study set, the list is replaced by the subset
                // GetTriedaPredmetOdbor returns for that field; students without one keep the
                // whole class list.
                if (nOdborID != 0)
                {
                    tp = tp.GetTriedaPredmetOdbor(nOdborID);
                }

                // poradie numbers only the rows actually written, starting at 1 for each student,
                // so skipped subjects leave no gaps; if the second of three subjects is skipped,
                // the other two get 1 and 2.
                int nPocet = 1;
                for (int i = 0; i < tp.GetCount(); i++)
                {
                    xTrPr xtp = tp.Get(i);
                    // When the selection is by PredmetID (and not print-all, main table), subjects
                    // outside m_SelectedIDs are dropped here.
                    int nPredmetID = xtp.PredmetID;

                    //vyber predmety podla filtra
                    if (!m_bPrintAll && bMainTable && m_SelectedID == "PredmetID")
                        if (!m_SelectedIDs.Contains(nPredmetID))
                            continue;

                    //bez StudentPredmet a neuci, preskoc
                    MainDataSet.StudentPredmetRow rStudPr = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(nPredmetID, rStudent.StudentID, Const.STUDENT_PREDMET_NEMA, rStudent.YearID);
                    // The lookup uses the teacher value Const.STUDENT_PREDMET_NEMA. A found row
                    // with p_uci_sa null or 0 drops the subject, while no row at all keeps it, so
                    // subjects are included unless marked otherwise.
                    if (rStudPr != null)
                        if (rStudPr.Isp_uci_saNull() || rStudPr.p_uci_sa == 0)
                            continue;

                    // For a typed subject (TypID not 0) the student's grade row decides, and its
                    // Typ2 is preferred over Typ1. A nonzero value that differs from the subject
                    // type drops this entry. Example: TypID 1, Typ2 null and Typ1 2 give 2, so the
                    // entry is skipped. Both types empty, or no grade row, keep it. When a subject
                    // appears under two types and a type is recorded, only the matching entry
                    // survives.
                    int typ_odb = (int)xtp.TypID;
                    if (typ_odb != 0)
                    {
                        MainDataSet.ZnamkyRow rZ = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(nPredmetID, rStudent.StudentID, rStudent.YearID);
                        if (rZ != null)
                        {
                            int MC_NC = 0;
                            if (MC_NC == 0 && !rZ.IsTyp2Null())
                            {
                                MC_NC = rZ.Typ2;
                            }
                            if (MC_NC == 0 && !rZ.IsTyp1Null())
                            {
                                MC_NC = rZ.Typ1;
                            }
                            if (MC_NC != 0 && MC_NC != typ_odb)
                            {
                                continue;
                            }
                        }
                    }

                    //zapis
                    DataRow r = dt.NewRow();
                    r["YearID"] = rStudent.YearID;
                    r["StudentID"] = rStudent.StudentID;
                    r["Kopia"] = rStudent.Kopia;
                    r["PredmetID"] = nPredmetID;
                    r["typ"] = typ_odb;
                    r["poradie"] = nPocet;

                    dt.Rows.Add(r);
                    nPocet++;
                }
            }

            if (!m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                m_Form.GetDataSet().Tables.Add(dt);
            }
        }

        /// <summary>
        /// vypocita datumy (dny v tyzdni) pre kazdeho zaka, ked by mal chodit do skoly.
        /// Ak je filter na dochadzku, vynechaju sa dni, ked ziak chybal aspon 4 hodiny.
        /// v MS-SQLserveri sa dal vytvorit velmi jednoducho zoznam datumov cez view, ale v mySQLezabornik neexistuje
        /// takze vygenerujem cez prgramovanie
        /// </summary>
        /// <param name="bMainTable"></param>
        public void FillStudentDen(bool bMainTable)
        {
            string strTableName = "StudentDen";

            DataTable dt = null;

            if (m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                dt = m_Form.GetDataSet().Tables[strTableName];
                dt.Rows.Clear();
            }
            else
            {
                dt = new DataTable(strTableName);
                dt.Columns.Add("YearID", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("StudentID", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("Kopia", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("Datum", typeof(DateTime)).AllowDBNull = false;
            }


            // bFilterDochadzka is set only when the last report's Filter is exactly
            // "filterDochadzka"; then Dochadzka is also loaded and days with heavy absence are
            // dropped.
            bool bFilterDochadzka = false;
            if (m_lastReport != null && m_lastReport.Filter != null && m_lastReport.Filter == "filterDochadzka")
            {
                bFilterDochadzka = true;
            }


            FillReportTable("Student", bMainTable);
            FillReportTable("StudentGlobal", bMainTable);
            if (bFilterDochadzka)
            {
                FillReportTable("Dochadzka", false);
            }

            //1. vsetky dni v roku, ked skola mala byt otvorena

            DateTime date1_9_N = new DateTime(m_Form.m_CurrentYear, 9, 1);
            // The default span runs from 1 September of m_CurrentYear up to, but not including, 1
            // July of the next year.
            DateTime date1_7_N1 = new DateTime(m_Form.m_CurrentYear + 1, 7, 1);

            // For reports whose Control starts with "prichod", the wizard dates narrow the span.
            // DateTime.MinValue means a date is unset. datumOd replaces the start only if it is
            // later than 1 Sep. datumDo applies only if it is on or before the default end, and
            // one day is added to it so that datumDo itself is included.
            if (m_lastReport != null && m_lastReport.Control != null && m_lastReport.Control.StartsWith("prichod")) 
            {
                if (controlWizardPrichod.datumOd != DateTime.MinValue && 
                    controlWizardPrichod.datumOd > date1_9_N) 
                {
                    date1_9_N = controlWizardPrichod.datumOd;
                }
                if (controlWizardPrichod.datumDo != DateTime.MinValue &&
                    controlWizardPrichod.datumDo <= date1_7_N1)
                {
                    date1_7_N1 = controlWizardPrichod.datumDo.AddDays(1);
                }
            }

            // Every date in h is skipped below. The first three ranges use fixed calendar years,
            // so they affect only a span that covers those dates; the single dates are built from
            // m_CurrentYear and shift with it.
            Dictionary<DateTime, bool> h = new Dictionary<DateTime, bool>();
            for (DateTime den = new DateTime(2012, 11, 1); den <= new DateTime(2012, 11, 2); den = den.AddDays(1))
            {
                h[den] = true;
            }
            for (DateTime den = new DateTime(2012, 12, 22); den <= new DateTime(2013, 1, 7); den = den.AddDays(1))
            {
                h[den] = true;
            }
            for (DateTime den = new DateTime(2013, 3, 28); den <= new DateTime(2013, 4, 2); den = den.AddDays(1))
            {
                h[den] = true;
            }
            h[new DateTime(m_Form.m_CurrentYear + 1, 1, 1)] = true;
            h[new DateTime(m_Form.m_CurrentYear + 1, 1, 6)] = true;
            h[new DateTime(m_Form.m_CurrentYear + 1, 5, 1)] = true;
            h[new DateTime(m_Form.m_CurrentYear + 1, 5, 8)] = true;
            h[new DateTime(m_Form.m_CurrentYear, 9, 1)] = true;
            h[new DateTime(m_Form.m_CurrentYear, 9, 15)] = true;
            h[new DateTime(m_Form.m_CurrentYear, 11, 1)] = true;
            h[new DateTime(m_Form.m_CurrentYear, 11, 17)] = true;
            h[new DateTime(m_Form.m_CurrentYear, 12, 24)] = true;

            foreach (MainDataSet.StudentRow r in m_Form.GetDataSet().Student)
            {
                if (bMainTable && IgnorujNeselektnutyRiadok(r)) continue;

                // sgrow may be null, in which case the student gets the whole span.
                MainDataSet.StudentGlobalRow sgrow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(r.StudentID, r.Kopia);

                //v pripade filterDochadzka, vytvorime slovnik, ktory pouzijeme neskor na identifikaciu dni, ked student chybal nejako viacej,
                Dictionary<DateTime, double> chceck = null;
                if (bFilterDochadzka)
                {
                    // Only day-type absence rows for this student and year are read, ordered by
                    // date and, within a date, by PredmetID descending.
                    MainDataSet.DochadzkaRow[] rs = m_Form.GetDataSet().Dochadzka.Select("StudentID=" + r.StudentID + " AND YearID=" + r.YearID + " AND Typ=" + DochadzkaType.Den, "Datum ASC, PredmetID DESC") as MainDataSet.DochadzkaRow[];
                    if (rs != null)
                    {
                        if (rs.Length > 0)
                        {
                            chceck = new Dictionary<DateTime, double>();
                            foreach (MainDataSet.DochadzkaRow d in rs)
                            {
                                DateTime den = d.Datum.Date;
                                double osprneosp = (d.IsOsprNull() ? 0 : d.Ospr) + (d.IsNeospNull() ? 0 : d.Neosp);
                                // For each date, Ospr plus Neosp (nulls as 0) of the subject rows
                                // are summed, but a row with PredmetID 0 replaces the running
                                // value. Under the descending order it comes after rows with
                                // higher IDs, so its figure wins. Example: rows with 2 and 1.5
                                // followed by a PredmetID 0 row with 3 give 3.
                                if (d.PredmetID == 0) //ak je to predmetID == 0, tak definitny cislo dochadzky pre tento den
                                    chceck[den] = osprneosp;
                                else if (!chceck.ContainsKey(den))
                                    chceck[den] = osprneosp;
                                else
                                    chceck[den] = chceck[den] + osprneosp;
                            }
                        }
                    }
                }

                
                // The end is exclusive: it is the earlier of the span end and p_koniec_studia, so
                // the day study ends is not listed. The start is the later of the span start and
                // p_zaciatok_studia, and that day is included.
                DateTime date1 = date1_7_N1; //najneskorsi mozny
                if (sgrow != null && !sgrow.Isp_koniec_studiaNull() && date1 > sgrow.p_koniec_studia)
                {
                    date1 = sgrow.p_koniec_studia;
                }

                DateTime date2 = date1_9_N; //najskorsi mozny
                if (sgrow != null && !sgrow.Isp_zaciatok_studiaNull() && date2 < sgrow.p_zaciatok_studia)
                {
                    date2 = sgrow.p_zaciatok_studia;
                }

                // Each weekday in the span that is not in h becomes one row, unless filtering is
                // on and that day's total is 4 or more; a day totalling 4.0 is dropped, while one
                // with 3.5 is kept.
                for (; date2 < date1; date2 = date2.AddDays(1)) 
                {
                    if (date2.DayOfWeek == DayOfWeek.Saturday || date2.DayOfWeek == DayOfWeek.Sunday)
                        continue;
                    if (h.ContainsKey(date2))
                        continue;
                    if (chceck != null && chceck.ContainsKey(date2) && chceck[date2] >= 4) 
                        continue;

                    DataRow newRow = dt.NewRow();
                    newRow["YearID"] = r.YearID;
                    newRow["StudentID"] = r.StudentID;
                    newRow["Kopia"] = r.Kopia;
                    newRow["Datum"] = date2;
                    dt.Rows.Add(newRow);
                }

            }

            // Attached only if the table was created in this call.
            if (!m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                m_Form.GetDataSet().Tables.Add(dt);
            }

        }






        /// <summary>
        /// zisti pre kazdeho ziaka jeho spadove skoly
        /// </summary>
        /// <param name="bMainTable"></param>
        public void FillStudentSpadovaSkola(bool bMainTable)
        {
            string strTableName = "StudentSpadovaSkola";

            DataTable dt = null;

            if (m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                dt = m_Form.GetDataSet().Tables[strTableName];
                dt.Rows.Clear();
            }
            else
            {
                //1. vytvorit tabulku
                dt = new DataTable(strTableName);
                dt.Columns.Add("YearID", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("StudentID", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("Kopia", typeof(int)).AllowDBNull = false;
                dt.Columns.Add("SpadovaSkolaID", typeof(string)).AllowDBNull = false;
            }            
            
            FillReportTable("Student", bMainTable);
            FillReportTable("StudentExtra", bMainTable);

            // These flags record, across all students, whether any row had an empty school ID and
            // whether any had a filled one; only the filterSpadovaSkolaSkupina cleanup reads them.
            bool rajonskaSkolaImaStudentPrazdny = false;
            bool rajonskaSkolaImaStudentVyplneny = false;

            string xml;
            foreach (MainDataSet.StudentRow r in m_Form.GetDataSet().Student)
            {
                if (bMainTable && IgnorujNeselektnutyRiadok(r)) continue;

                // The "RajonSkola->IDs" value is split on commas, and each trimmed piece becomes
                // one row, so "12, 15" yields "12" and "15". Empty text splits into one empty
                // piece and therefore yields a single row with an empty ID.
                xml = GetStudentPropertyValue(r, "RajonSkola->IDs", null);

                foreach (string skola in xml.Split(','))
                {
                    string schoolId = skola.Trim();
                    // Under filterSpadovaSkola, empty IDs are dropped at once, so students without
                    // a school do not appear.
                    if (schoolId == "" && m_lastReport != null && m_lastReport.Filter == "filterSpadovaSkola")
                        continue;

                    DataRow newRow = dt.NewRow();
                    newRow["YearID"] = r.YearID;
                    newRow["StudentID"] = r.StudentID;
                    newRow["Kopia"] = r.Kopia;
                    newRow["SpadovaSkolaID"] = schoolId;
                    dt.Rows.Add(newRow);
                    if (schoolId != null && schoolId != "")
                    {
                        rajonskaSkolaImaStudentVyplneny = true;
                    }
                    else
                    {
                        rajonskaSkolaImaStudentPrazdny = true;
                    }
                }

            }
            // Under filterSpadovaSkolaSkupina, empty rows are removed only when some row has a
            // real ID, and they are all kept if every row is empty. Rows are gathered first and
            // deleted afterwards because Delete on a just-added row removes it from dt.Rows, which
            // cannot change while it is being enumerated.
            if (m_lastReport != null && m_lastReport.Filter == "filterSpadovaSkolaSkupina")
            {
                if (rajonskaSkolaImaStudentPrazdny)
                {
                    //ak existuju aj vyplnene skoly, prazdne zaznamy odstranime
                    if (rajonskaSkolaImaStudentVyplneny)
                    {
                        List<DataRow> ls = new List<DataRow>();
                        foreach (DataRow item in dt.Rows)
                        {
                            if (item["SpadovaSkolaID"].ToString() == "")
                            {
                                ls.Add(item);
                            }
                        }
                        foreach (DataRow item in ls)
                        {
                            item.Delete();
                        }
                    }
                }
            }

            if (!m_Form.GetDataSet().Tables.Contains(strTableName))
            {
                m_Form.GetDataSet().Tables.Add(dt);
            }
        }


        /// <summary>
        /// nacita csv subor, kt. obsahuje staticku tabulku nahrad bez vazby na databazu,
        /// tj. iba vypocitavajuce nahrady znamok na maturite 
        /// </summary>
        public void FillMaturitaNahrada()
        {
            // A loaded table with more than 50 rows is kept and the file is not read again; a
            // smaller one is removed and rebuilt from the file.
            if (m_Form.GetDataSet().Tables.Contains("MaturitaNahrada"))
            {
                if (m_Form.GetDataSet().Tables["MaturitaNahrada"].Rows.Count > 50)
                {
                    return;
                }
                m_Form.GetDataSet().Tables.Remove("MaturitaNahrada");
            }

            string txt = "";
            try
            {
                // The file in the ciselniky folder is read with Const.P_ENcoding and the bytes are
                // decoded as UTF-8. If reading throws, the exception goes to EvidujCrash and txt
                // stays empty, so an empty MaturitaNahrada table is still added.
                byte[] b = MainTools.Tools.ReadPFile(MainTools.Tools.GetDir("ciselniky") + "\\maturita_nahrada.txt", Const.P_ENcoding);
                txt = Encoding.UTF8.GetString(b);
            }
            catch (Exception ex)
            {
                MainTools.Tools.EvidujCrash(ex);
            }

            // Lines are split on '\n' only; the Trim below removes any trailing '\r'.
            string[] lines = txt.Split(new char[] { '\n' });

            DataTable dt = new DataTable("MaturitaNahrada");
            dt.Columns.Add("MaturitaNahradaID", typeof(int)).AllowDBNull = false;
            dt.Columns.Add("p_predmet_typ", typeof(int));
            dt.Columns.Add("p_inst", typeof(string));
            dt.Columns.Add("p_zast", typeof(string));
            dt.Columns.Add("p_test", typeof(string));
            dt.Columns.Add("p_uroven", typeof(string));

            // This state carries across lines: the current subject, the current INST and ZAST
            // texts, the next ID, and whether following unlabeled lines extend INST or ZAST.
            string p_inst = "";
            string p_zast = "";
            int id = 1;
            string lastRow = "";
            Predmet predmet = null;
            foreach (string line in lines)
            {
                string l = line.Trim();

                // Everything from the first '#' on is dropped. The text before the first ':' is
                // the command, while a colon at position 0 or no colon leaves cmd empty and the
                // whole line as data. The data after the colon is not trimmed.
                if (l.Contains("#"))
                {
                    l = l.Substring(0, l.IndexOf('#')).Trim();
                }

                int ix = l.IndexOf(":");
                string cmd = "";
                string data = l;
                if (ix > 0)
                {
                    cmd = l.Substring(0, ix);
                    data = l.Substring(ix + 1);
                }

                switch (cmd)
                {
                    // PREDM looks the subject up by its text; if none is found, later DATA lines
                    // are rejected until another PREDM succeeds.
                    case "PREDM":
                        predmet = Predmet.NajdiPredmet(data);
                        lastRow = "";
                        break;
                    // ID can only raise the counter: with id at 5, "ID:100" sets 100, while "ID:3"
                    // leaves 5.
                    case "ID":
                        int currID = MainTools.Tools.StrToInt(data, -1);
                        if (currID > id)
                        {
                            id = currID;
                        }
                        lastRow = "";
                        break;
                    // A new INST clears ZAST, so a ZAST always belongs to the INST before it.
                    case "INST":
                        p_zast = "";
                        p_inst = data;
                        lastRow = cmd;
                        break;
                    case "ZAST":
                        p_zast = data;
                        lastRow = cmd;
                        break;
                    // A DATA line "a;b" needs a subject, a non-empty INST and at least two ';'
                    // parts. It stores a as p_test and b as p_uroven under the current id, then
                    // increments id, so after "ID:100" two DATA lines get 100 and 101. Lines that
                    // fail are only written to the console.
                    case "DATA":
                        string[] d = data.Split(new char[]{';'});
                        if (predmet != null && p_inst != "" && d.Length >= 2)
                        {
                            DataRow r = dt.NewRow();
                            r["MaturitaNahradaID"] = id;
                            r["p_predmet_typ"] = predmet.TypPredmetu;
                            r["p_inst"] = p_inst;
                            r["p_zast"] = p_zast;
                            r["p_test"] = d[0];
                            r["p_uroven"] = d[1];

                            dt.Rows.Add(r);
                            id++;
                        }
                        else
                        {
                            System.Console.WriteLine("Chyba: " + l);
                        }
                        lastRow = "";
                        break;
                    // Unlabeled lines continue the last INST or ZAST with a space in between; for
                    // example "INST: x" followed by "y" gives " x y", and a blank line adds just a
                    // space. After any other command such lines are ignored.
                    default:
                        if (lastRow == "INST")
                        {
                            p_inst += " " + l;
                        }
                        if (lastRow == "ZAST")
                        {
                            p_zast += " " + l;
                        }
                        break;
                }
            }
            // The add never collides, because any previous table was either removed above or
            // caused an early return.
            m_Form.GetDataSet().Tables.Add(dt);
        }
    }
}

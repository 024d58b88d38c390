/*
 * Builds derived tables in the form's dataset for reports: a per-student catalogue of subjects
 * with grades for up to six years, teacher–subject–class rights, the same rights expanded to
 * individual students, and a list of district schools. It also offers small helpers around
 * FillReportTable and the m_TablesHashtable record of filled tables. Each Fill method reuses an
 * existing table by clearing its rows, or else builds the schema. It then asks FillReportTable for
 * the tables it reads, adds its own rows, and adds the table to the dataset only when it was newly
 * created. FillUcitelPredmetStudent reads the rows of UcitelPredmetTrieda, so that table must be
 * filled through FillReportTable before its rows are expanded per student.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using MainTools;
namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Produces one PredmetStudentKatalog row per student, copy (Kopia), subject and subject
        /// type, gathered from up to three sources in this order: the student's education plan, the
        /// class subject list, and the grades on report cards. A row created by an earlier source
        /// is found again through its key and only completed by later ones, never duplicated. When
        /// bMainTable is true, only students that pass IgnorujNeselektnutyRiadok contribute.
        /// </summary>
        public void FillPredmetStudentKatalog(bool bMainTable)
        {
            String tableName = "PredmetStudentKatalog";
            DataTable predmetStudentKatalogTable = null;
            // An existing table keeps its columns and only loses its rows. A new table is added to
            // the dataset only at the very end, after all rows are in.
            if (m_Form.GetDataSet().Tables.Contains(tableName))
            {
                predmetStudentKatalogTable = m_Form.GetDataSet().Tables[tableName];
                predmetStudentKatalogTable.Rows.Clear();
            }
            else
            {
                predmetStudentKatalogTable = new DataTable(tableName);
                predmetStudentKatalogTable.Columns.Add("PredmetID", typeof(int));
                predmetStudentKatalogTable.Columns.Add("PredmetTyp", typeof(int));
                DataColumn predmetStudentKatalogTableStudentIDColumn = predmetStudentKatalogTable.Columns.Add("StudentID", typeof(int));
                DataColumn predmetStudentKatalogTableKopiaColumn = predmetStudentKatalogTable.Columns.Add("Kopia", typeof(int));
                DataColumn predmetStudentKatalogTablePoradieColumn = predmetStudentKatalogTable.Columns.Add("Poradie", typeof(int));
                predmetStudentKatalogTableStudentIDColumn.AllowDBNull = false;
                predmetStudentKatalogTableKopiaColumn.AllowDBNull = false;
                predmetStudentKatalogTablePoradieColumn.AllowDBNull = false;
                // Grade columns are named Znamka{position}_{semester}, giving 6 × 2 = 12 string
                // columns. For example, Znamka3_2 holds the second-semester grade from the
                // student's third year. The position is the PoradieRoku value read from
                // RokStudenta for that report card.
                for (int i = 1; i <= 6; i++)
                    for (int j = 1; j <= 2; j++)
                        predmetStudentKatalogTable.Columns.Add("Znamka" + i + "_" + j, typeof(String));
                // YearID1..YearID6 record which school year filled each of the six positions, so a
                // report can label the grade columns.
                for (int i = 1; i <= 6; i++)
                    predmetStudentKatalogTable.Columns.Add("YearID" + i, typeof(int));
                predmetStudentKatalogTable.Columns.Add("PrecoJeTu", typeof(String));
            }
            // RokStudenta supplies PoradieRoku for mapping a report card to a column position; the
            // other tables are read through the typed dataset below and must be loaded first.
            this.FillReportTable("RokStudenta", bMainTable);
            this.FillReportTable("Vysvedcenie", false, true);
            this.FillReportTable("StudentProperty", false, true);
            this.FillReportTable("Predmet", false, true);
            this.FillReportTable("Trieda", false, true);
            this.FillReportTable("StudentPredmet", false);
            // do Hashtable vsetci Studenti v roku ...
            Hashtable studentsKopiaHashtable = new Hashtable();
            // With the "filterRokTeraz" filter on the last report, only report cards of the
            // current year add rows or grades. Cards from other years are then skipped entirely.
            bool bRestrictYears = false;
            if (m_lastReport != null)
            {
                if (m_lastReport.Filter == "filterRokTeraz")
                {
                    bRestrictYears = true;
                }
            }
            // These two parallel lists enumerate every subject slot on a report card: entry k
            // pairs a subject type with a 1-based index within that type. The numbering restarts
            // at 1 for each type. For example, the first optional slot follows the last compulsory
            // one as (TypVolitelny, 1).
            ArrayList predmetyTypyList = new ArrayList();
            ArrayList predmetyTypyPoradieList = new ArrayList();
            for (int i = 1; i <= Const.VYSVED_PROPERTY_POVINNE; i++)
            {
                predmetyTypyPoradieList.Add(xTrPr.PredmetTyp.TypPovinny);
                predmetyTypyList.Add(i);
            }
            for (int i = 1; i <= Const.VYSVED_PROPERTY_PVOLIT; i++)
            {
                predmetyTypyPoradieList.Add(xTrPr.PredmetTyp.TypVolitelny);
                predmetyTypyList.Add(i);
            }
            for (int i = 1; i <= Const.VYSVED_VOLIT; i++)
            {
                predmetyTypyPoradieList.Add(xTrPr.PredmetTyp.TypNepovinny);
                predmetyTypyList.Add(i);
            }

            // hashtabulka, ktora hovori studenta k jeho zaznamu
            MainDataSet.StudentRow[] studentList = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(
                "YearID=" + m_Form.m_CurrentYear);

            // Only students of the current year form the key set; all later sections skip anyone
            // missing from it. Hashtable.Add throws on a repeated key, so each StudentID#Kopia
            // must appear once in this year's Student rows.
            foreach (MainDataSet.StudentRow studentRow in studentList)
            {
                if (bMainTable && this.IgnorujNeselektnutyRiadok(studentRow))
                    continue;
                String kopiaKey = studentRow.StudentID + "#" + studentRow.Kopia;
                studentsKopiaHashtable.Add(kopiaKey, true);
            }

            // keyDataRowHT maps "StudentID#Kopia#PredmetID#PredmetTyp" to the catalogue row, which
            // keeps one row per combination across all sources. poradieStudentaHT maps
            // "StudentID#Kopia" to the last Poradie handed out, so each student's rows are
            // numbered 1, 2, 3… in order of creation.
            Hashtable keyDataRowHT = new Hashtable();
            Hashtable poradieStudentaHT = new Hashtable();

            if (DataFormat.pref_katalog_predmety_vzdelavaci_program)
            {
                this.FillReportTable("PlanVzdelavaci", false);
                this.FillReportTable("PlanPredmet", false);
                foreach (MainDataSet.StudentRow studentRow in studentList)
                {
                    String key3 = studentRow.StudentID + "#" + studentRow.Kopia;
                    if (!studentsKopiaHashtable.ContainsKey(key3)) continue;

                    // The plan ID comes first from the student's "UcebnyPlan" property, stored
                    // with YearID 0. A missing, null or zero value falls back to the class's
                    // p_ucebny_plan. A student with no class, or whose class has no plan, adds
                    // nothing in this section but still takes part in the later ones.
                    int ucebny_plan = 0;
                    var studentPropertyUcebnyPlan = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(studentRow.Kopia,
                        "UcebnyPlan", studentRow.StudentID, 0);
                    if (studentPropertyUcebnyPlan != null && !studentPropertyUcebnyPlan.IsdataNull())
                    {
                        ucebny_plan = Tools.StrToInt(studentPropertyUcebnyPlan.data, 0);
                    }
                    // ak student nema ucebny plan, pozrieme
                    if (ucebny_plan == 0)
                    {
                        if (studentRow.IsTriedaIDNull()) continue;

                        var trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(
                            studentRow.TriedaID, studentRow.YearID);
                        if (trieda == null || trieda.Isp_ucebny_planNull()) continue;
                        ucebny_plan = trieda.p_ucebny_plan;
                    }
                    // A plan ID with no PlanVzdelavaci row adds no rows for this student.
                    var plan = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(ucebny_plan);
                    if (plan != null)
                    {
                        var planVzdelavaci = new PlanVzdelavaci(m_Form, plan);

                        // data ziaka na zoradenie
                        StudentPredmetPoradie studentPoradie = null;

                        // Only single-subject and subject-group items that actually list subjects
                        // are used; every other item type is passed over.
                        foreach (PlanPredmet planPredmet in planVzdelavaci.PlanPredmety)
                        {
                            if (planPredmet.Typ != PlanPredmet.TypPredmetov.JEDEN_PREDMET
                                && planPredmet.Typ != PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV)
                            {
                                continue;
                            }
                            if (planPredmet.Predmety == null || planPredmet.Predmety.Count <= 0)
                                continue;

                            List<int> predmetLList = planPredmet.Predmety;

                            // ak student ma informacie o poradi. zoradim to
                            if (planPredmet.Predmety.Count >= 2
                                && !studentRow.Isp_predmet_orderNull()
                                && studentRow.p_predmet_order != "")
                            {
                                // The student's order string is parsed once, on the first group
                                // that needs it, and reused for the rest of this student's plan
                                // items.
                                if (studentPoradie == null)
                                {
                                    studentPoradie = new StudentPredmetPoradie(studentRow.p_predmet_order);
                                }
                                // The group is reordered only if at least one of its subjects
                                // appears in the student's order; otherwise the plan's own order
                                // is kept.
                                bool jeVporadi = false;
                                for (int i = 0; i < planPredmet.Predmety.Count; i++)
                                {
                                    if (!studentPoradie.JeVPoradi(planPredmet.Predmety[i]))
                                        continue;

                                    jeVporadi = true;
                                    break;
                                }
                                // ak je aspon jeden predmet uvedny v poradi
                                if (jeVporadi)
                                {
                                    predmetLList = studentPoradie.Preusporiadaj(planPredmet.Predmety);
                                }
                            }
                            // zapiseme do katalog predmetov
                            for (int ka = 0; ka < predmetLList.Count; ka++)
                            {
                                int predmetID = predmetLList[ka];

                                // nechceme predmety, co student nema
                                if (!DataFormat.pref_katalog_predmety_co_nema)
                                {
                                    // A StudentPredmet row under the STUDENT_PREDMET_NEMA teacher
                                    // whose p_uci_sa is null or 0 marks a subject the student does
                                    // not take. Such a row excludes the subject, while a missing
                                    // row leaves it in.
                                    var studentPredmetNema = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID,
                                        studentRow.StudentID, Const.STUDENT_PREDMET_NEMA, studentRow.YearID);
                                    if (studentPredmetNema != null
                                        && (studentPredmetNema.Isp_uci_saNull()
                                        || studentPredmetNema.p_uci_sa == 0))
                                        continue;
                                }
                                // Iba povinne
                                int predmetTyp = (int)xTrPr.PredmetTyp.TypPovinny;

                                // The type is always compulsory here, so a plan subject merges
                                // with the same subject from the class list or from a compulsory
                                // or optional report card slot.
                                String key = studentRow.StudentID + "#" + studentRow.Kopia + "#" + predmetID + "#" + predmetTyp;
                                DataRow katalogPredmetyRow = (DataRow)keyDataRowHT[key];
                                if (katalogPredmetyRow == null)
                                {
                                    // Poradie only advances when a new row is created. For
                                    // example, a student's first three new subjects get 1, 2 and
                                    // 3, and a subject whose key already exists keeps its old row
                                    // and number.
                                    int poradieStudent = 0;
                                    if (poradieStudentaHT.ContainsKey(key3))
                                    {
                                        poradieStudent = (int)poradieStudentaHT[key3];
                                    }
                                    poradieStudent++;
                                    poradieStudentaHT[key3] = poradieStudent;

                                    katalogPredmetyRow = predmetStudentKatalogTable.NewRow();
                                    katalogPredmetyRow["StudentID"] = studentRow.StudentID;
                                    katalogPredmetyRow["Kopia"] = studentRow.Kopia;
                                    katalogPredmetyRow["PredmetID"] = predmetID;
                                    katalogPredmetyRow["PredmetTyp"] = predmetTyp;
                                    katalogPredmetyRow["Poradie"] = poradieStudent;
                                    // PrecoJeTu stores text naming the source that created the
                                    // row, plus the formatted school year.
                                    katalogPredmetyRow["PrecoJeTu"] = "Vzdelávací plán "+DataManag.FormatYearText(studentRow.YearID);
                                    keyDataRowHT.Add(key, katalogPredmetyRow);
                                    predmetStudentKatalogTable.Rows.Add(katalogPredmetyRow);
                                }
                            }
                        }
                    }
                }
            }


            // Report cards are walked in ascending YearID, so rows created from cards are numbered
            // in year order, and older years fill their columns first.
            MainDataSet.VysvedcenieRow[] vysvedcenia = (MainDataSet.VysvedcenieRow[])m_Form.GetDataSet().Vysvedcenie.Select(null /*select all*/, "YearID ASC");
            foreach (MainDataSet.VysvedcenieRow vysvedRow in vysvedcenia)
            {
                // Cards from any year are read, but only for students in this year's key set.
                String key2 = vysvedRow.StudentID + "#" + vysvedRow.Kopia;
                if (!studentsKopiaHashtable.ContainsKey(key2)) continue;
                // A card counts only if RokStudenta has a row for the same student, year and copy.
                // Its PoradieRoku becomes the column position, and positions above 6 are dropped
                // because only six are allocated.
                var rokStudentaList = m_Form.GetDataSet().Tables["RokStudenta"].Select(
                    "StudentID=" + vysvedRow.StudentID +
                    " and YearID=" + vysvedRow.YearID +
                    " and Kopia=" + vysvedRow.Kopia);
                if (rokStudentaList == null || rokStudentaList.Length == 0)
                    continue; // iba v roku studenta
                var poradieRoku = (int)rokStudentaList[0]["PoradieRoku"];
                if (poradieRoku > 6)
                    continue; // len 6
                if (bRestrictYears && vysvedRow.YearID != m_Form.m_CurrentYear)
                    continue;

                // The wrapper gives index-based access to the card's subject IDs and grades, used
                // by FindPredmetIndex, GetPredmetID and GetZnamka below.
                VysvedcenieFullRow vysv = new VysvedcenieFullRow(m_Form, vysvedRow);
                // pozrieme prve zoznam predmetov pre triedu
                if (DataFormat.pref_katalog_predmety_zoznam_triedy)
                {
                    // The class subject list comes from the student record of the card's year, not
                    // the current year.
                    var student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vysvedRow.StudentID,
                        vysvedRow.YearID, vysvedRow.Kopia);
                    if (student != null)
                    {
                        if (!student.IsTriedaIDNull())
                        {
                            // netreba cache, natiahne sa student ten cely
                            TriedaPredmet predmetTriedy = TriedaPredmet.InitFromStudent(m_Form, student, false);
                            for (int i = 0; i < predmetTriedy.GetCount(); i++)
                            {
                                var xTrPrI = predmetTriedy.Get(i);
                                var predmetID = xTrPrI.PredmetID;
                                var typPredmetu = xTrPrI.TypID;
                                // nevypoadava, v zozname triedy
                                if (typPredmetu == xTrPr.PredmetTyp.TypVolitelny)
                                    typPredmetu = xTrPr.PredmetTyp.TypPovinny;
                                var predmetTyp = (int)typPredmetu;
                                // nechceme predmety, co student nema
                                if (!DataFormat.pref_katalog_predmety_co_nema)
                                {
                                    // Two checks apply here. A "not taken" mark in the card's year
                                    // drops the subject outright. A mark in the current year drops
                                    // it only when the card itself has no slot for that subject,
                                    // so a subject given up later still shows for the years it was
                                    // graded.
                                    var studentPredmetNema = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID,
                                        vysvedRow.StudentID, Const.STUDENT_PREDMET_NEMA, vysvedRow.YearID);
                                    if (studentPredmetNema != null
                                        && (studentPredmetNema.Isp_uci_saNull()
                                        || studentPredmetNema.p_uci_sa == 0))
                                        continue;
                                    studentPredmetNema = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID,
                                         vysvedRow.StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
                                    if (studentPredmetNema != null
                                       && (studentPredmetNema.Isp_uci_saNull()
                                       || studentPredmetNema.p_uci_sa == 0))
                                    {
                                        int ktore1 = vysv.FindPredmetIndex(predmetID, typPredmetu);
                                        if (ktore1 < 0)
                                            continue;
                                    }
                                }
                                // Optional subjects were already turned into compulsory above, so
                                // the key matches rows created from the plan or from report card
                                // slots.
                                var key = vysvedRow.StudentID + "#" + vysvedRow.Kopia + "#" + predmetID + "#" + predmetTyp;
                                DataRow katalogPredmetyRow = (DataRow)keyDataRowHT[key];
                                if (katalogPredmetyRow == null)
                                {
                                    int poradieStudent = 0;
                                    if (poradieStudentaHT.ContainsKey(key2))
                                    {
                                        poradieStudent = (int)poradieStudentaHT[key2];
                                    }
                                    poradieStudent++;
                                    poradieStudentaHT[key2] = poradieStudent;

                                    katalogPredmetyRow = predmetStudentKatalogTable.NewRow();
                                    katalogPredmetyRow["StudentID"] = vysvedRow.StudentID;
                                    katalogPredmetyRow["Kopia"] = vysvedRow.Kopia;
                                    katalogPredmetyRow["PredmetID"] = predmetID;
                                    katalogPredmetyRow["PredmetTyp"] = predmetTyp;
                                    katalogPredmetyRow["Poradie"] = poradieStudent;
                                    katalogPredmetyRow["PrecoJeTu"] = "Zoznam predmetov triedy "+DataManag.FormatYearText(student.YearID);
                                    keyDataRowHT.Add(key, katalogPredmetyRow);
                                    predmetStudentKatalogTable.Rows.Add(katalogPredmetyRow);
                                    // Only rows created here get the year column set in this
                                    // section; rows that already existed get it later, and only if
                                    // the card has a grade for them.
                                    katalogPredmetyRow["YearID" + poradieRoku] = vysvedRow.YearID;
                                }
                            }
                        }
                    }
                }

                // vsetky predmety ktore su na vysvedceni
                for (int ktore = 0; ktore < predmetyTypyList.Count; ktore++)
                {
                    // predmetType keeps the original slot type for reading the card, while typ
                    // below may be changed for building the key.
                    xTrPr.PredmetTyp predmetType = (xTrPr.PredmetTyp)predmetyTypyPoradieList[ktore];
                    int ktory = (int)predmetyTypyList[ktore];

                    var predmetID1 = vysv.GetPredmetID(predmetType, ktory);
                    // An empty slot on the card holds DBNull and is skipped.
                    if (predmetID1  == DBNull.Value)
                        continue;
                    int predmetID = (int)predmetID1;
                    // Optional is folded into compulsory for the key only; GetZnamka still reads
                    // with the original predmetType.
                    xTrPr.PredmetTyp typ = predmetType;
                    // nevypoadava, v zozname triedy
                    if (typ == xTrPr.PredmetTyp.TypVolitelny)
                        typ = xTrPr.PredmetTyp.TypPovinny;
                    int predmetTyp = (int)typ;
                    String key = vysvedRow.StudentID + "#" + vysvedRow.Kopia + "#" + predmetID + "#" + predmetTyp;
                    DataRow katalogPredmetyRow = null;

                    // semestre 
                    for (int semester = 1; semester <= 2; semester++)
                    {
                        // Both semesters are read. A slot with no non-blank grade in either
                        // semester neither creates a row nor sets a year column.
                        var znamka = vysv.GetZnamka(predmetType, ktory, semester);
                        if (znamka == DBNull.Value || znamka == null) continue;
                        String znamkaSt = znamka.ToString().Trim();
                        if (znamkaSt == "") continue;
                        katalogPredmetyRow = (DataRow)keyDataRowHT[key];
                        // New rows from grades appear only with pref_katalog_predmety_vysvedcenie
                        // on. With it off, grades only complete rows already created by the plan
                        // or the class list.
                        if (katalogPredmetyRow == null && DataFormat.pref_katalog_predmety_vysvedcenie)
                        {
                            int poradieStudent = 0;
                            if (poradieStudentaHT.ContainsKey(key2))
                            {
                                poradieStudent = (int)poradieStudentaHT[key2];
                            }
                            poradieStudent++;
                            poradieStudentaHT[key2] = poradieStudent;

                            katalogPredmetyRow = predmetStudentKatalogTable.NewRow();
                            katalogPredmetyRow["StudentID"] = vysvedRow.StudentID;
                            katalogPredmetyRow["Kopia"] = vysvedRow.Kopia;
                            katalogPredmetyRow["PredmetID"] = predmetID;
                            katalogPredmetyRow["PredmetTyp"] = predmetTyp;
                            katalogPredmetyRow["Poradie"] = poradieStudent;
                            katalogPredmetyRow["PrecoJeTu"] = "Známka na vysvedčení " + DataManag.FormatYearText(vysvedRow.YearID);
                            keyDataRowHT.Add(key, katalogPredmetyRow);
                            predmetStudentKatalogTable.Rows.Add(katalogPredmetyRow);
                        }
                        if (katalogPredmetyRow != null)
                        {
                            // The year column is set even for the current year, but the grade
                            // itself is written only for earlier years.
                            katalogPredmetyRow["YearID" + poradieRoku] = vysvedRow.YearID;
                            // aktualny rok neukladam do tabulky
                            if (vysvedRow.YearID < m_Form.m_CurrentYear)
                            {
                                // For example, a card at PoradieRoku 2 with a first-semester grade
                                // writes Znamka2_1.
                                katalogPredmetyRow["Znamka" + poradieRoku + "_" + semester] = znamkaSt;
                            }
                        }
                    }

                }
            }
            // For certain report files, chosen by OriginalFile, each student's rows are padded
            // with blank rows up to a fixed count. A student with 20 rows and a target of 33 gets
            // 13 blank rows numbered 21..33. Students with no catalogue rows are absent from
            // poradieStudentaHT and get none, and students already at or above the target get none
            // either.
            if (m_lastReport != null)
            {
                int pridajKolkoRiadkovAkoDlho = 0;
                if (m_lastReport.OriginalFile == "asc_Sevt_49_442_3_908_zs.xml")
                {
                    pridajKolkoRiadkovAkoDlho = 33;
                }
                else if (m_lastReport.OriginalFile == "asc_Sevt_51_315_0_908_zs.xml")
                {
                    pridajKolkoRiadkovAkoDlho = 33;
                }
                else if (m_lastReport.OriginalFile == "asc_Sevt_49_442_3_309_zs.xml")
                {
                    pridajKolkoRiadkovAkoDlho = 36;
                }else if (m_lastReport.OriginalFile == "asc_Sevt_51_315_0_509_zs.xml")
                {
                    pridajKolkoRiadkovAkoDlho = 33;
                }
                else if (m_lastReport.OriginalFile == "asc_Sevt_51_315_0_1208_zs.xml")
                {
                    pridajKolkoRiadkovAkoDlho = 33;
                }
                if (pridajKolkoRiadkovAkoDlho > 0)
                {
                    // natiahni na viac riadkov.
                    foreach (var pom in poradieStudentaHT.Keys)
                    {
                        // Keys have the form "StudentID#Kopia", so the first two parts give the
                        // IDs for the blank rows.
                        var kluc = (string) pom;
                        var hidel = kluc.Split('#');
                        int studentID = int.Parse(hidel[0]);
                        int kopia = int.Parse(hidel[1]);
                        int poradieStudent = (int)poradieStudentaHT[pom];
                        while(poradieStudent < pridajKolkoRiadkovAkoDlho) {
                            poradieStudent++;
                            DataRow katalogPredmetyRow = predmetStudentKatalogTable.NewRow();
                            katalogPredmetyRow["StudentID"] = studentID;
                            katalogPredmetyRow["Kopia"] = kopia;
                            katalogPredmetyRow["Poradie"] = poradieStudent;
                            katalogPredmetyRow["PrecoJeTu"] = "Doplnenie prázndeho riadku";
                            predmetStudentKatalogTable.Rows.Add(katalogPredmetyRow);
                        }
                    }
                }
            }
            // A table created in this call is added only now, once it is full.
            if (!m_Form.GetDataSet().Tables.Contains(tableName))
            {
                m_Form.GetDataSet().Tables.Add(predmetStudentKatalogTable);
            }
        }

        /// <summary>
        /// Naplni UcitelPredmetTrieda, ktora obsahuje aj prava
        /// Ako som chcel ziskat prava pouzivatela k triede a predmetu
        /// </summary>

        public void FillUcitelPredmetTrieda(bool bMainTable)
        {
            // For each teacher, every class and every subject in that class's list is checked
            // against the teacher's rights rows. A row is written when rights of type 7 naming
            // that exact subject and class yield a read/edit flag other than NONE.
            String tableName = "UcitelPredmetTrieda";
            DataTable UcitelPredmetTriedaTable = null;
            if (m_Form.GetDataSet().Tables.Contains(tableName))
            {
                UcitelPredmetTriedaTable = m_Form.GetDataSet().Tables[tableName];
                UcitelPredmetTriedaTable.Rows.Clear();
            }
            else
            {
                UcitelPredmetTriedaTable = new DataTable(tableName);
                DataColumn columnUcitelID = UcitelPredmetTriedaTable.Columns.Add("UcitelID", typeof(int));
                DataColumn columnPredmetID = UcitelPredmetTriedaTable.Columns.Add("PredmetID", typeof(int));
                DataColumn columnTriedaID = UcitelPredmetTriedaTable.Columns.Add("TriedaID", typeof(int));
                DataColumn columnPravo = UcitelPredmetTriedaTable.Columns.Add("Pravo", typeof(int));
                DataColumn columnPoradie = UcitelPredmetTriedaTable.Columns.Add("poradie", typeof(int));
                columnUcitelID.AllowDBNull = false;
                columnPredmetID.AllowDBNull = false;
                columnTriedaID.AllowDBNull = false;
                // The three IDs form a unique key, so adding the same teacher, subject and class
                // twice would throw; the per-class HTpredmetyTriedy check below keeps that from
                // happening.
                UcitelPredmetTriedaTable.Constraints.Add("UcitelPredmetTrieda",
                    new DataColumn[3] { columnUcitelID, columnPredmetID, columnTriedaID }, true);
            }
            this.FillReportTable("Ucitel", false);
            this.FillReportTable("Predmet", false);
            this.FillReportTable("Trieda", false);
            this.FillReportTable("Rights", false);

            // chcem vsetkych ucitelov
            foreach (MainDataSet.UcitelRow ucitelRow in m_Form.GetDataSet().Ucitel)
            {
                // Ucitel nie je v zozname ucitelov
                if (m_bPrintAll == false && bMainTable == true && m_SelectedID == "UcitelID"
                    && !m_SelectedIDs.Contains(ucitelRow.UcitelID))
                    continue;

                // Teachers for which FiltrujUcitela returns true are left out.
                if (m_Form.FiltrujUcitela(ucitelRow))
                {
                    continue;
                }

                // najprv vsetky prava daneho ucitela
                MainDataSet.RightsRow[] rights = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("UcitelID=" + ucitelRow.UcitelID);
                // A teacher with no rights rows cannot produce any row, so the class loop is
                // skipped.
                if (rights == null || rights.Length <= 0)
                    continue;

                foreach (MainDataSet.TriedaRow triedaRow in m_Form.GetDataSet().Trieda)
                {
                    // trieda nieje v zozname tried, ktore sa chcu exportovat
                    if (m_bPrintAll == false && bMainTable == true && m_SelectedID == "TriedaID"
                        && !m_SelectedIDs.Contains(triedaRow.TriedaID))
                        continue;

                    // The class's subject list is parsed from its p_Predmety string.
                    String predmetyTriedy = triedaRow["p_Predmety"].ToString();

                    TriedaPredmet triedaPredmet = new TriedaPredmet(m_Form);
                    triedaPredmet.InitFromString(predmetyTriedy);

                    // pre tento zaznam ucitel-predmet-trieda sa formular netlaci
                    // lebo neopakuj
                    Hashtable HTpredmetyTriedy = new Hashtable();

                    // k is the subject's position in the class list and is stored as poradie. When
                    // a subject repeats, only its first position is used.
                    for (int k = 0; k < triedaPredmet.GetCount(); k++)
                    {
                        var xTrPr1 = triedaPredmet.Get(k);
                        int predmetID = xTrPr1.PredmetID;

                        // predmet nieje v zozname predmetov, ktore sa chcu exportovat
                        if (m_bPrintAll == false && bMainTable == true && m_SelectedID == "PredmetID"
                            && !m_SelectedIDs.Contains(predmetID))
                            continue;

                        // Each subject is recorded once per class, whatever its type entries in
                        // the list.
                        if (HTpredmetyTriedy.ContainsKey(predmetID))
                            continue; // tento predmet trieda ma uz zapisany
                        HTpredmetyTriedy.Add(predmetID, true);
                        // pozrieme na citanie zapisanie
                        UserRights.ReadEditFlag readEdit = UserRights.ReadEditFlag.NONE;

                        foreach (MainDataSet.RightsRow rightRow in rights)
                        {
                            // Rights rows without a type are ignored.
                            if (rightRow.IsRightTypeIDNull())
                                continue;

                            // The match flag is reset for each rights row; only a type 7 row
                            // naming both this subject and this class sets it.
                            bool bSuhlasztudenta = false;

                            // zaznam v tabulke ratava pravo polozky
                            if (bSuhlasztudenta == false && rightRow.RightTypeID == 7)
                            {
                                if (rightRow.IsPredmetIDNull() == false && rightRow.PredmetID == predmetID && rightRow.IsTriedaIDNull() == false && rightRow.TriedaID == triedaRow.TriedaID)
                                    bSuhlasztudenta = true;
                            }

                            // ak tento zaznam udava pravo k nasej polozke
                            // ak nasiel zaznam
                            if (bSuhlasztudenta == true)
                            {
                                // A null flag counts as NONE. Flags from all matching rows are
                                // united, and the scan stops early once the union reaches the
                                // maximum.
                                UserRights.ReadEditFlag readEdit1 = rightRow.Isp_read_edit_flagNull() ? UserRights.ReadEditFlag.NONE : (UserRights.ReadEditFlag)rightRow.p_read_edit_flag;
                                readEdit = UserRights.UnionFlags(readEdit, readEdit1);
                                // nasli sme najviac po com sme pritkali
                                if (UserRights.IsMax(readEdit))
                                    break;
                            }
                        }

                        // Subjects and classes where the teacher has no read or edit right produce
                        // no row.
                        if (readEdit != UserRights.ReadEditFlag.NONE)
                        {
                            DataRow UcitelPredmetTriedaRow = UcitelPredmetTriedaTable.NewRow();
                            UcitelPredmetTriedaRow["UcitelID"] = ucitelRow.UcitelID;
                            UcitelPredmetTriedaRow["PredmetID"] = predmetID;
                            UcitelPredmetTriedaRow["TriedaID"] = triedaRow.TriedaID;
                            UcitelPredmetTriedaRow["Pravo"] = (int)readEdit;
                            UcitelPredmetTriedaRow["poradie"] = k;
                            UcitelPredmetTriedaTable.Rows.Add(UcitelPredmetTriedaRow);
                        }
                    }
                }
            }

            if (!m_Form.GetDataSet().Tables.Contains(tableName))
            {
                m_Form.GetDataSet().Tables.Add(UcitelPredmetTriedaTable);
            }
        }

        /// <summary>
        /// Naplni UcitelPredmetStudent, ktora obsahuje aj prava
        /// </summary>

        public void FillUcitelPredmetStudent(bool bMainTable)
        {
            // Expands each teacher–subject–class row to the students of that class, copying its
            // Pravo value. Students are excluded if they have left, do not take the subject, or
            // are marked as not taught by that teacher.
            String tableName = "UcitelPredmetStudent";
            DataTable UcitelPredmetStudentTable = null;
            if (m_Form.GetDataSet().Tables.Contains(tableName)) // uz to bolo zinicializovane
            {
                UcitelPredmetStudentTable = m_Form.GetDataSet().Tables[tableName];
                UcitelPredmetStudentTable.Rows.Clear();
            }
            else
            {
                UcitelPredmetStudentTable = new DataTable(tableName);
                DataColumn columnUcitelID = UcitelPredmetStudentTable.Columns.Add("UcitelID", typeof(int));
                DataColumn columnPredmetID = UcitelPredmetStudentTable.Columns.Add("PredmetID", typeof(int));
                DataColumn columnStudentID = UcitelPredmetStudentTable.Columns.Add("StudentID", typeof(int));
                DataColumn columnKopia = UcitelPredmetStudentTable.Columns.Add("Kopia", typeof(int));
                DataColumn columnPravo = UcitelPredmetStudentTable.Columns.Add("Pravo", typeof(int));
                columnUcitelID.AllowDBNull = false;
                columnPredmetID.AllowDBNull = false;
                columnStudentID.AllowDBNull = false;
                columnKopia.AllowDBNull = false;
                // The key covers teacher, subject, student and copy, so two rights rows giving the
                // same combination would throw on the second Rows.Add.
                UcitelPredmetStudentTable.Constraints.Add("UcitelPredmetStudent",
                    new DataColumn[4] { columnUcitelID, columnPredmetID, columnStudentID, columnKopia }, true);
            }
            this.FillReportTable("UcitelPredmetTrieda", bMainTable); // ak sa tlaci len na hlavnom. Tlaci sa cely zoznam.
            this.FillReportTable("StudentPredmet", false);
            this.FillReportTable("Student", false);
            this.FillReportTable("StudentExtra", false);
            this.FillReportTable("StudentGlobal", false);

            // vsetky kombinacie predmet+trieda z UcitelPredmetTrieda, ID ucitel + predmet + trieda
            foreach (DataRow ptRow1 in m_Form.GetDataSet().Tables["UcitelPredmetTrieda"].Rows)
            {
                int ucitelID = (int)ptRow1["UcitelID"];
                int triedaID = (int)ptRow1["TriedaID"];
                int predmetID = (int)ptRow1["PredmetID"];
                int pravo = (int)ptRow1["Pravo"];
                // Students are selected by TriedaID alone, with no year condition.
                MainDataSet.StudentRow[] studRows = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + triedaID);
                foreach (MainDataSet.StudentRow studRow in studRows)
                {
                    if (bMainTable && this.IgnorujNeselektnutyRiadok(studRow))
                            continue;
                    // Students that FiltrujOdidenehoZiakaStudentIDYearIDKopia reports as having
                    // left, for the ZOZNAM_ZIAKOV case, are skipped.
                    if (m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(studRow.StudentID, studRow.YearID, studRow.Kopia,
                        PrerusenieParameter.ZOZNAM_ZIAKOV))
                    {
                        continue;
                    }
                    // Two StudentPredmet checks apply, each excluding only when a row exists with
                    // p_uci_sa null or 0. The first uses the general "not taken" teacher, the
                    // second this teacher. A missing row for this teacher does not exclude the
                    // student.
                    var studentPredmetNema = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID,
                        studRow.StudentID, Const.STUDENT_PREDMET_NEMA, studRow.YearID);
                    if (studentPredmetNema != null
                        && (studentPredmetNema.Isp_uci_saNull()
                        || studentPredmetNema.p_uci_sa == 0))
                    {
                        continue; // student nema predmet, toho ucitela
                    }
                    var studentPredmet = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID,
                        studRow.StudentID, ucitelID, studRow.YearID);
                    if (studentPredmet != null
                        && (studentPredmet.Isp_uci_saNull()
                        || studentPredmet.p_uci_sa == 0))
                    {
                        continue; // student nema prideleny ucitel + predmet ucitel
                    }
                    {

                        DataRow UcitelPredmetStudentTableRow = UcitelPredmetStudentTable.NewRow();
                        UcitelPredmetStudentTableRow["StudentID"] = studRow.StudentID;
                        UcitelPredmetStudentTableRow["Kopia"] = studRow.Kopia;
                        UcitelPredmetStudentTableRow["UcitelID"] = ucitelID;
                        UcitelPredmetStudentTableRow["PredmetID"] = predmetID;
                        UcitelPredmetStudentTableRow["Pravo"] = pravo;
                        UcitelPredmetStudentTable.Rows.Add(UcitelPredmetStudentTableRow);
                    }
                }
            }
            if (!m_Form.GetDataSet().Tables.Contains(tableName))
            {
                m_Form.GetDataSet().Tables.Add(UcitelPredmetStudentTable);
            }
        }

        public bool FillRajonSkola(bool bMainTable)
        {
            // Lists every school of every district town from Rajony.GetMesta, one row per school
            // with a non-null ID. It returns true on every path shown.
            String tableName = "RajonSkola";
            DataTable rajonSkolaTable = null;
            if (m_Form.GetDataSet().Tables.Contains(tableName))
            {
                rajonSkolaTable = m_Form.GetDataSet().Tables[tableName];
                rajonSkolaTable.Rows.Clear();
            }
            else
            {
                rajonSkolaTable = new DataTable(tableName);

                DataColumn columnShortcut = rajonSkolaTable.Columns.Add("ID", typeof(string));
                DataColumn columnSkola = rajonSkolaTable.Columns.Add("Skola", typeof(string));
                DataColumn columnMesto = rajonSkolaTable.Columns.Add("Mesto", typeof(string));
                rajonSkolaTable.Columns.Add("Cast", typeof(string));
                rajonSkolaTable.Columns.Add("Obvod", typeof(int));
                columnShortcut.AllowDBNull = false;
                columnSkola.AllowDBNull = false;
                columnMesto.AllowDBNull = false;

                // ID is the primary key, so a school ID repeated in two towns would make Rows.Add
                // throw.
                rajonSkolaTable.Constraints.Add("ID", columnShortcut, true);
            }

            List<RajonMesto> rajonMestoList = Rajony.GetMesta();
            // A null list leaves the table empty but still adds it to the dataset.
            if (rajonMestoList != null)
            {
                foreach (RajonMesto rajonMesto in rajonMestoList)
                {
                    foreach (RajonSkola rajonSkola in rajonMesto.GetSkoly())
                    {
                        if (rajonSkola.ID == null)
                            continue;
                        DataRow rajonSkolaRow = rajonSkolaTable.NewRow();
                        rajonSkolaRow["ID"] = rajonSkola.ID;
                        rajonSkolaRow["Skola"] = rajonSkola.Skola;
                        rajonSkolaRow["Mesto"] = rajonMesto.Mesto;
                        // Cast stays DBNull when it is null or empty, and Obvod stays DBNull when
                        // it is 0 or negative.
                        if (rajonSkola.Cast != null && rajonSkola.Cast != "")
                        {
                            rajonSkolaRow["Cast"] = rajonSkola.Cast;
                        }
                        if (rajonSkola.Obvod > 0)
                        {
                            rajonSkolaRow["Obvod"] = rajonSkola.Obvod;
                        }
                        rajonSkolaTable.Rows.Add(rajonSkolaRow);
                    }
                }
            }
            if (!m_Form.GetDataSet().Tables.Contains(tableName))
            {
                m_Form.GetDataSet().Tables.Add(rajonSkolaTable);
            }

            return true;
        }


        /// <summary>
        /// data merge broken from original catalog of marks
        /// </summary>
        public void FillReportTableZnamkyBezCymeza()
        {
            // Merging of Cymeza data is turned off before filling Znamky. The check that follows
            // only writes a console message; FillReportTable is called whatever it returns.
            m_Form.m_DataProp.m_bMergeCymezaData = false;
            if (m_Form.m_DataManag.m_tablesFillInfo.ZakazanyUpdate("Znamky") &&
                !m_Form.m_DataManag.m_tablesFillInfo.PotrebujeFill("Znamky", ""))
            {
                Console.WriteLine("Nepotrebuje fill Znamky");
            }
            m_Form.m_DataProp.FillReportTable("Znamky", false);
        }

        /// <summary>
        /// Naplni tabulku strTable it its relative tables.
        /// </summary>
        /// <param name="strTable">Nazov tabulky</param>
        /// <param name="bMainTable">Ci je to hlana tlacena tabulka, alebo relativna</param>
        /// <returns></returns>
        public int FillReportTable(String strTable, bool bMainTable)
        {
            // The two-argument form passes false as the third argument.
            return FillReportTable(strTable, bMainTable, false);
        }

        /// <summary>
        /// Naplni relativnu (pomocnu) tabulku, napr. pri citani vlastnosti riadku inej tabulky.
        /// </summary>
        public int FillReportTable(String strTable)
        {
            // A related table is always filled with bMainTable false.
            return FillReportTable(strTable, false);
        }


        /// <summary>
        /// A table counts as filled when m_TablesHashtable holds a non-null OpenTable for its name.
        /// </summary>
        public bool JeVyfillovanaTabulka(string strTable)
        {
            if (!m_TablesHashtable.ContainsKey(strTable))
            {
                return false;
            }
            OpenTable ot = m_TablesHashtable[strTable];

            if (ot == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ci je tabulka vyfillovana, a o vsetkych rokoch
        /// </summary>
        /// <param name="strTable"></param>
        /// <returns></returns>
        public bool JeVyfillovanaTabulkaAllYears(string strTable)
        {
            // Beyond being filled, this checks that the OpenTable was loaded for all years
            // (m_bAllYears).
            if (!m_TablesHashtable.ContainsKey(strTable))
            {
                return false;
            }
            OpenTable ot = m_TablesHashtable[strTable];

            if (ot == null)
            {
                return false;
            }

            return ot.m_bAllYears;
        }

        /// <summary>
        /// Removing the entry makes JeVyfillovanaTabulka return false for this table afterwards. A
        /// key that maps to null is left in place.
        /// </summary>
        public void InvalidujReportTable(string strTable)
        {
            if (!m_TablesHashtable.ContainsKey(strTable))
            {
                return;
            }
            OpenTable ot = m_TablesHashtable[strTable];

            if (ot == null)
            {
                return;
            }


            m_TablesHashtable.Remove(strTable);
        }
    }
}

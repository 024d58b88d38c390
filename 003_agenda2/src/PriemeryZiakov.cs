/*
 * Builds a table of each student's school grades over up to ten recent years and shows it in the
 * main Janus GridEX, with averages per year and half-year. FillDataGridPriemeryZiakov reads the
 * options control, builds the column schema and fills one row per current-year student from
 * report-card rows. It then drops empty subject columns, binds the grid and calls
 * AddCustomDataTableStyle to set captions and sort keys. GridLoadingRow, fed with the grid's
 * row-load arguments, greys cells tagged as subjects the student does not take and runs
 * PrepocitajPriemer to fill the unbound average cells. Column names of the form year_half_subject
 * or year_half_priemer are parsed back by every later step, and Init must run before the first
 * fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using MainTools;

namespace agenda2
{
    /// <summary>
    /// Keeps the options (year span, halves, combined mode) in fields between calls, because
    /// AddCustomDataTableStyle and PrepocitajPriemer read them after FillDataGridPriemeryZiakov has
    /// set them.
    /// </summary>
    public class PriemeryZiakov
    {
        /// <summary>
        /// Rebuilt on every fill and bound to the grid; holds the single table tTabulka.
        /// </summary>
        private DataSet m_DS = null;
        private MainForm m_Form = null;

        /// <summary>
        /// When true, each subject gets one column per year holding both half-year grades as
        /// "first,second", and averages are computed per half inside one cell; it is only kept when
        /// both halves are selected.
        /// </summary>
        private bool m_zdruzenePolroky = false;

        /// <summary>
        /// Keyed by "StudentID#Kopia", mapping a year ID to that student's numeric year level (-1
        /// when none was found); it survives between fills and is emptied only by Init.
        /// </summary>
        private Dictionary<string, Dictionary<int, int>> m_rocnikCache = null;

        public PriemeryZiakov(MainForm aForm)
        {
            m_Form = aForm;
        }

        /// <summary>
        /// Must be called before FillDataGridPriemeryZiakov, which reads m_rocnikCache without a
        /// null check; calling it again discards cached year levels so changed data is read anew.
        /// </summary>
        public void Init()
        {
            m_rocnikCache = new Dictionary<string, Dictionary<int, int>>();
        }

        public void FillDataGridPriemeryZiakov()
        {
            int triedaId = m_Form.GetSelectedTrieda();
            GridEX aGrid = m_Form.GetMainGrid();
            aGrid.DataBindings.Clear();

            m_Form.BeginWaitCursor();

            Dictionary<int, bool> predmetyDict = null;
            List<int> predmetyVopred = null;
            // Without the options control, the fields keep the values from the previous fill or
            // their defaults (both halves, one year).
            if (m_Form.m_controlPriemeryZiakov != null)
            {
                m_polrok1 = m_Form.m_controlPriemeryZiakov.checkPolrok1.Checked;
                m_polrok2 = m_Form.m_controlPriemeryZiakov.checkPolrok2.Checked;
                m_roky = m_Form.m_controlPriemeryZiakov.roky.Value;
                // A subject filter applies only when 'all subjects' is unchecked; the ordered list
                // is read only when the filter dictionary exists, so predmetyVopred is never set
                // without predmetyDict.
                if (m_Form.m_controlPriemeryZiakov.checkPredmetyVsetky.Checked == false)
                {
                    predmetyDict = m_Form.m_controlPriemeryZiakov.GetCheckedPredmety();
                    if (predmetyDict != null)
                    {
                        predmetyVopred = m_Form.m_controlPriemeryZiakov.GetCheckedPredmetyOrder();
                    }
                }
                m_zdruzenePolroky = m_Form.m_controlPriemeryZiakov.checkZdruzenePolroky.Checked;
            }
            // At least one half-year must be shown; with neither selected the second half is used.
            if (m_polrok1 == false && m_polrok2 == false)
            {
                m_polrok2 = true;
            }
            // Clamps the year span to 1..10, e.g. 0 becomes 1 and 12 becomes 10.
            if (m_roky <= 0)
            {
                m_roky = 1;
            }
            else if (m_roky >= 10)
            {
                m_roky = 10;
            }

            // Combined cells hold both halves, so the mode is dropped unless both halves are
            // selected.
            if ((m_polrok1 == false || m_polrok2 == false))
            {
                m_zdruzenePolroky = false;
            }

            m_DS = new DataSet("DS");

            DataTable tTabulkaA = new DataTable("tTabulka");
            DataColumn columnStudentID = new DataColumn("StudentID", typeof(System.Int32));
            DataColumn columnPriezvisko = new DataColumn("Priezvisko", typeof(System.String));
            DataColumn columnMeno = new DataColumn("Meno", typeof(System.String));
            DataColumn columnTriedaID = new DataColumn("TriedaID", typeof(System.Int32));
            DataColumn columnTrieda = new DataColumn("Trieda", typeof(System.String));

            tTabulkaA.Columns.Add(columnStudentID);
            tTabulkaA.Columns.Add(columnPriezvisko);
            tTabulkaA.Columns.Add(columnMeno);
            tTabulkaA.Columns.Add(columnTriedaID);
            tTabulkaA.Columns.Add(columnTrieda);

            int currentYearID = m_Form.m_CurrentYear;

            //vlozime ulozene rocniky studenta
            {
                // One level column per year, oldest first: with m_roky = 3 and currentYearID = 100
                // this adds Rocnik98, Rocnik99 and Rocnik100.
                for (int i = m_roky; i >= 1; i--)
                {
                    tTabulkaA.Columns.Add(new DataColumn("Rocnik" + (currentYearID + 1 - i).ToString(), typeof(System.Int32)));
                }
            }

            TriedaPredmet predmetyTrieda = null;
            if (triedaId > 0)
            {
                predmetyTrieda = TriedaPredmet.InitFromTrieda(m_Form, triedaId, currentYearID);
            }

            // All subjects sorted by p_meno, used only by the last fallback below.
            MainDataSet.PredmetRow[] predmetyRows = (MainDataSet.PredmetRow[])m_Form.GetDataSet().Predmet.Select("", "p_meno");
            Dictionary<int, bool> predmetyDone = new Dictionary<int, bool>();
            List<MainDataSet.PredmetRow> predmetyVsetkych = new List<MainDataSet.PredmetRow>();
            // Subject order comes from the user's explicit order, else the selected class's
            // subjects, else all subjects by name. predmetyDone keeps a subject from being listed
            // twice, and predmetyDict, when present, limits the list in every branch.
            if (predmetyVopred != null && predmetyVopred.Count > 0)
            {
                foreach (int predID in predmetyVopred)
                {
                    if (predmetyDone.ContainsKey(predID) == false)
                    {
                        MainDataSet.PredmetRow predR = m_Form.GetDataSet().Predmet.FindByPredmetID(predID);
                        if (predR != null)
                        {
                            if (predmetyDict == null || (predmetyDict != null && predmetyDict.ContainsKey(predID) == true))
                            {
                                predmetyVsetkych.Add(predR);
                                predmetyDone.Add(predR.PredmetID, true);
                            }
                        }
                    }
                }
            }
            else if (predmetyTrieda != null && predmetyTrieda.GetCount() > 0)
            {
                for (int i = 0; i < predmetyTrieda.GetCount(); i++)
                {
                    xTrPr tp = predmetyTrieda.Get(i);
                    if (predmetyDone.ContainsKey(tp.PredmetID) == false)
                    {
                        MainDataSet.PredmetRow predR = m_Form.GetDataSet().Predmet.FindByPredmetID(tp.PredmetID);
                        if (predR != null)
                        {
                            if (predmetyDict == null || (predmetyDict != null && predmetyDict.ContainsKey(tp.PredmetID) == true))
                            {
                                predmetyVsetkych.Add(predR);
                                predmetyDone.Add(predR.PredmetID, true);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (MainDataSet.PredmetRow predR in predmetyRows)
                {
                    if (predmetyDict == null || (predmetyDict != null && predmetyDict.ContainsKey(predR.PredmetID) == true))
                    {
                        predmetyVsetkych.Add(predR);
                    }
                }
            }

            //hlavicky tabulky podla udaji
            foreach (MainDataSet.PredmetRow predR in predmetyVsetkych)
            {
                // For each subject, one column per year (oldest first) and per shown half, named
                // year_half_subjectID, or year_0_subjectID in combined mode; e.g. year 99, half 2,
                // subject 7 gives 99_2_7. Grade columns are strings because combined cells hold
                // two grades.
                for (int i = m_roky; i >= 1; i--)
                {
                    if (m_zdruzenePolroky == true)
                    {
                        DataColumn columnZnamka = new DataColumn((currentYearID + 1 - i) + "_0_" + predR.PredmetID, typeof(System.String));
                        tTabulkaA.Columns.Add(columnZnamka);
                    }
                    else
                    {
                        for (int j=1;j<=2;j++)
                        {
                            if (j == 1 && m_polrok1 == false)
                            {
                                continue;
                            }
                            if (j == 2 && m_polrok2 == false)
                            {
                                continue;
                            }
                            DataColumn columnZnamka = new DataColumn((currentYearID + 1 - i) + "_" + j + "_" + predR.PredmetID, typeof(System.String));
                            tTabulkaA.Columns.Add(columnZnamka);
                        }
                    }
                }
            }

            //priemery
            for (int i = m_roky; i >= 1; i--)
            {
                // Average columns, one per year and shown half (year_half_priemer or
                // year_0_priemer), come after all subject columns; their values are not stored
                // here but computed per row by PrepocitajPriemer.
                if (m_zdruzenePolroky == true)
                {
                    DataColumn columnPriemer = new DataColumn((currentYearID + 1 - i) + "_0_" + "priemer", typeof(System.Double));
                    tTabulkaA.Columns.Add(columnPriemer);
                }
                else
                {
                    for (int j = 1; j <= 2; j++)
                    {
                        if (j == 1 && m_polrok1 == false)
                        {
                            continue;
                        }
                        if (j == 2 && m_polrok2 == false)
                        {
                            continue;
                        }
                        DataColumn columnPriemer = new DataColumn((currentYearID + 1 - i) + "_" + j + "_" + "priemer", typeof(System.Double));
                        tTabulkaA.Columns.Add(columnPriemer);
                    }
                }
            }

            m_DS.Tables.Add(tTabulkaA);

            //naplnit studentami
            {
                int insertedCount = 0;
                // Each student row of the current year becomes one grid row, unless
                // FiltrujOdidenehoZiaka rejects it or a class is selected and the student is not
                // in it.
                foreach (MainDataSet.StudentRow studentR in m_Form.GetDataSet().Student.Rows)
                {
                    if (studentR.YearID != currentYearID)
                    {
                        continue;
                    }
                    if (m_Form.FiltrujOdidenehoZiaka(studentR))
                    {
                        continue;
                    }

                    if (triedaId > 0 && (studentR.IsTriedaIDNull() || studentR.TriedaID != triedaId))
                    {
                        //nepatri do vybranej triedy
                        continue;
                    }

                    DataRow rowS = tTabulkaA.NewRow();
                    rowS[columnStudentID] = studentR.StudentID;
                    rowS[columnPriezvisko] = studentR["p_priezvisko"].ToString().Trim();
                    rowS[columnMeno] = studentR["p_meno"].ToString().Trim();
                    if (studentR.IsTriedaIDNull() == false)
                    {
                        rowS[columnTriedaID] = studentR.TriedaID;
                        MainDataSet.TriedaRow triedaR = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentR.TriedaID, studentR.YearID);
                        if (triedaR != null)
                        {
                            rowS[columnTrieda] = triedaR["Meno"].ToString().Trim();
                        }
                    }

                    //ciselny rocnik
                    Dictionary<int, int> studSched = null;
                    // The cache key combines StudentID and Kopia, the same pair used with a year
                    // to find the student's rows for earlier years.
                    if (m_rocnikCache.ContainsKey(studentR.StudentID + "#" + studentR.Kopia) == true)
                    {
                        studSched = m_rocnikCache[studentR.StudentID + "#" + studentR.Kopia];
                    }
                    else
                    {
                        studSched = new Dictionary<int, int>();
                        m_rocnikCache[studentR.StudentID + "#" + studentR.Kopia] = studSched;
                    }

                    // Walks the same years as the columns, oldest first; studentR.YearID equals
                    // currentYearID here because of the year filter above, so names built from
                    // either match.
                    for (int i = m_roky; i >= 1; i--)
                    {
                        int rocnik = -1;
                        // Cached levels, including -1 misses, skip the table lookups.
                        if (studSched.ContainsKey(studentR.YearID + 1 - i) == true)
                        {
                            rocnik = studSched[studentR.YearID + 1 - i];
                        }
                        else
                        {
                            MainDataSet.StudentRow studR = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studentR.StudentID, studentR.YearID + 1 - i, studentR.Kopia);
                            // With no student row for that year nothing is cached, and the year's
                            // grades are skipped too, since continue leaves the whole iteration.
                            if (studR == null)
                            {
                                continue;
                            }
                            if (studR.Isp_rocnikNull() == false)
                            {
                                rocnik = studR.p_rocnik;
                            }
                            // A missing or zero p_rocnik on the student falls back to the p_rocnik
                            // of the class the student was in that year; e.g. student 0 and class
                            // 3 yields 3, and with neither the level stays -1.
                            if (studR.Isp_rocnikNull() == true || studR.p_rocnik == 0)
                            {
                                if (studR.IsTriedaIDNull() == false)
                                {
                                    MainDataSet.TriedaRow triR = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studR.TriedaID, studR.YearID);
                                    if (triR != null)
                                    {
                                        if (triR.Isp_rocnikNull() == false)
                                        {
                                            rocnik = triR.p_rocnik;
                                        }
                                    }
                                }
                            }

                            studSched[studentR.YearID + 1 - i] = rocnik;
                        }
                        // Only found levels are written; -1 leaves the cell empty.
                        if (rocnik >= 0)
                        {
                            rowS["Rocnik" + (currentYearID + 1 - i).ToString()] = rocnik;
                        }

                        //predmety tohoto studenta
                        MainDataSet.VysvedcenieRow vysvR = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentR.StudentID,
                            studentR.YearID + 1 - i, studentR.Kopia);
                        // Grades exist only where a report-card row for this student, year and
                        // Kopia is present.
                        if (vysvR != null)
                        {
                            // The subjects the student takes come from InitFromStudent on
                            // studentR, the current-year row, and are reduced to a set of subject
                            // IDs for the marking step below.
                            TriedaPredmet predmetyStud = TriedaPredmet.InitFromStudent(m_Form, studentR, true);
                            Dictionary<int, bool> predmetyHasStud = new Dictionary<int, bool>();
                            if (predmetyStud != null)
                            {
                                for (int pIndex = 0; pIndex < predmetyStud.GetCount(); pIndex++)
                                {
                                    xTrPr predR = predmetyStud.Get(pIndex);
                                    if (predmetyHasStud.ContainsKey(predR.PredmetID) == false)
                                    {
                                        predmetyHasStud.Add(predR.PredmetID, true);
                                    }
                                }
                            }
                            VysvedcenieFullRow vysvFullR = new VysvedcenieFullRow(m_Form, vysvR);

                            // Scans report-card subject slots 1 to 49 of the compulsory type;
                            // empty slots give null or DBNull and are skipped.
                            for (int vysvNum = 1; vysvNum < 50; vysvNum++)
                            {
                                xTrPr.PredmetTyp typVysv = xTrPr.PredmetTyp.TypPovinny;
                                object predID = vysvFullR.GetPredmetID(typVysv, vysvNum);
                                if (predID == null || predID == System.DBNull.Value)
                                {
                                    continue;
                                }
                                int predIDMozny = (int)predID;

                                // A grade is written only if its column exists, so subjects
                                // outside predmetyVsetkych are dropped. Combined mode stores
                                // "grade1,grade2", which PrepocitajPriemer splits on the comma.
                                if (m_zdruzenePolroky == true)
                                {
                                    string columnName = vysvR.YearID + "_0_" + predIDMozny;
                                    if (tTabulkaA.Columns.Contains(columnName) == true)
                                    {
                                        rowS[columnName] = vysvFullR.GetZnamka(typVysv, vysvNum, 1) + "," + vysvFullR.GetZnamka(typVysv, vysvNum, 2);
                                    }
                                }
                                else
                                {
                                    for (int j = 1; j <= 2; j++)
                                    {
                                        if (j == 1 && m_polrok1 == false)
                                        {
                                            continue;
                                        }
                                        if (j == 2 && m_polrok2 == false)
                                        {
                                            continue;
                                        }
                                        {
                                            string columnName = vysvR.YearID + "_" + j + "_" + predIDMozny;
                                            if (tTabulkaA.Columns.Contains(columnName) == true)
                                            {
                                                rowS[columnName] = vysvFullR.GetZnamka(typVysv, vysvNum, j);
                                            }
                                        }
                                    }
                                }
                            }

                            // Every listed subject the student does not take gets TagNemaPredmet
                            // in each still-empty cell for this year, so it shows grey later. In
                            // combined mode both half iterations target the same year_0_ column,
                            // and the empty check makes the second pass leave it alone.
                            foreach (MainDataSet.PredmetRow predR in predmetyVsetkych)
                            {
                                if (predmetyHasStud.ContainsKey(predR.PredmetID) == false)
                                {
                                    //tento predmet nema tento student
                                    //kazde polrocie zrusit
                                    for (int j = 1; j <= 2; j++)
                                    {
                                        if (j == 1 && m_polrok1 == false)
                                        {
                                            continue;
                                        }
                                        if (j == 2 && m_polrok2 == false)
                                        {
                                            continue;
                                        }
                                        // The column exists, because columns were made for every
                                        // subject in predmetyVsetkych and each year in the span.
                                        string columnName = vysvR.YearID + "_" + (m_zdruzenePolroky == true ? "0" : j.ToString()) + "_"
                                            + (predR.PredmetID).ToString();

                                        if (rowS[columnName] == null || rowS[columnName] == System.DBNull.Value)
                                        {
                                            rowS[columnName] = TagNemaPredmet;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    insertedCount++;
                    tTabulkaA.Rows.Add(rowS);
                }
            }

            //vymaz stlpce kde sa nenaslo nic dat
            {
                // Removes subject columns that no row fills with a real grade; cells holding only
                // TagNemaPredmet do not count. Average columns and names without two underscores,
                // such as Rocnik or the name columns, are kept. Removal is collected first because
                // the column collection cannot change during the foreach.
                List<DataColumn> colDel = new List<DataColumn>();
                foreach (DataColumn col in tTabulkaA.Columns)
                {
                    string[] colFull = col.ColumnName.Split('_');
                    if (colFull.Length >= 3)
                    {
                        if (colFull[2] != "priemer")
                        {
                            //== predmetovy stlpec
                            bool hasInfo = false;
                            foreach (DataRow row in tTabulkaA.Rows)
                            {
                                if (row[col] != null && row[col] != System.DBNull.Value && row[col].ToString() != (string)TagNemaPredmet)
                                {
                                    hasInfo = true;
                                    break;
                                }
                            }
                            if (hasInfo == false)
                            {
                                colDel.Add(col);
                            }
                        }
                    }
                }

                foreach (DataColumn col in colDel)
                {
                    tTabulkaA.Columns.Remove(col);
                }
            }

            // StudentID and TriedaID stay in the table for identifying rows but are hidden from
            // the bound grid.
            m_DS.Tables["tTabulka"].Columns["StudentID"].ColumnMapping = MappingType.Hidden;
            m_DS.Tables["tTabulka"].Columns["TriedaID"].ColumnMapping = MappingType.Hidden;

            //paint grid
            aGrid.Reset();
            aGrid.SetDataBinding(m_DS, "tTabulka");
            aGrid.FrozenColumns = 6;
            aGrid.AutomaticSort = true;
            aGrid.SelectionMode = SelectionMode.MultipleSelection;
            aGrid.CellSelectionMode = CellSelectionMode.SingleCell;
            aGrid.GroupByBoxVisible = true;
            aGrid.ColumnHeaders = InheritableBoolean.True;
            aGrid.AllowColumnDrag = true;
            aGrid.AllowRemoveColumns = InheritableBoolean.True;
            aGrid.AllowEdit = InheritableBoolean.False;
            aGrid.GroupMode = GroupMode.Flat;
            aGrid.TotalRow = InheritableBoolean.False;

            AddCustomDataTableStyle();
            m_Form.SetDefaultGridStyle(aGrid, false);
            {
                // Captions take up to three lines (half, subject, year); the header height is only
                // raised here, never lowered.
                int hlavickyCount = 2;
                if (m_roky > 1)
                {
                    hlavickyCount = 3;
                }

                if (aGrid.CurrentTable.HeaderLines < hlavickyCount)
                {
                    aGrid.CurrentTable.HeaderLines = hlavickyCount;
                }
                aGrid.Visible = true;
                // Marks all filled rows unchanged after binding.
                tTabulkaA.AcceptChanges();
                m_Form.EndWaitCursor();
            }
        }

        public void UpdateData()
        {
            // Refreshing rebuilds the whole table and grid.
            FillDataGridPriemeryZiakov();
        }

        /// <summary>
        /// Sets captions, widths, visibility and tooltips by parsing the column names built by
        /// FillDataGridPriemeryZiakov, and sorts by surname, first name and class. neprepocitavat
        /// is raised for the duration so PrepocitajPriemer does nothing meanwhile.
        /// </summary>
        private void AddCustomDataTableStyle()
        {
            neprepocitavat++;
            GridEX aGrid = m_Form.GetMainGrid();
            // Recreates grid columns from the bound table, so the settings below apply to fresh
            // columns.
            aGrid.RetrieveStructure();
            GridEXColumn colPriezvisko = null, colMeno = null, colTrieda = null;

            for (int i = 0; i < aGrid.CurrentTable.Columns.Count; i++)
            {
                GridEXColumn col = aGrid.CurrentTable.Columns[i];
                if (col.DataMember == "StudentID" || col.DataMember == "TriedaID" || col.DataMember.StartsWith("koncovka_") == true)
                {
                    col.Visible = false;
                }
                else if (col.DataMember == "Trieda")
                {
                    col.EditType = EditType.NoEdit;
                    col.Caption = "Trieda";
                    col.Width = 80;
                    colTrieda = col;
                }
                else if (col.DataMember == "Meno")
                {
                    col.EditType = EditType.NoEdit;
                    col.Caption = "Meno";
                    col.Width = 80;
                    colMeno = col;
                }
                else if (col.DataMember == "Priezvisko")
                {
                    col.EditType = EditType.NoEdit;
                    col.Caption = "Priezvisko";
                    col.Width = 80;
                    colPriezvisko = col;
                }
                else if (col.DataMember.StartsWith("Rocnik") == true)
                {
                    col.EditType = EditType.NoEdit;
                    // The number after Rocnik is a year ID; with several years the caption shows
                    // it as a span, e.g. Rocnik99 gives "Ročník", "99/" and "100" on three lines.
                    // With one year the level column is hidden.
                    int rocnik = MainTools.Tools.StrToInt(col.DataMember.Substring("Rocnik".Length), -1);
                    string caption = "Ročník";
                    if (m_roky > 1)
                    {
                        caption += "\r\n" + rocnik.ToString() + "/";
                        caption += "\r\n" + (rocnik + 1).ToString();
                    }
                    col.Caption = caption;
                    col.Width = 50;
                    if (m_roky <= 1)
                    {
                        col.Visible = false;
                    }
                }
                else
                {
                    string[] colFull = col.DataMember.Split('_');
                    if (colFull.Length >= 3)
                    {
                        col.EditType = EditType.NoEdit;
                        col.TextAlignment = TextAlignment.Center;
                        // Name parts are year, half (0 in combined mode) and either priemer or a
                        // subject ID; unparsable parts become -1.
                        int rocnik = MainTools.Tools.StrToInt(colFull[0], -1);
                        int polrok = MainTools.Tools.StrToInt(colFull[1], -1);
                        if (colFull[2] == "priemer")
                        {
                            string caption = "";
                            // The half number prefixes the caption only when both halves are shown
                            // separately, e.g. "2." over "priemer"; with several years, year ID +
                            // 1 is added as a further line.
                            if (m_zdruzenePolroky == false && m_polrok1 == true && m_polrok2 == true)
                            {
                                caption = (polrok).ToString() + ".\r\npriemer";
                            }
                            else
                            {
                                caption = "priemer";
                            }
                            if (m_roky > 1)
                            {
                                caption += "\r\n";
                                caption += (rocnik + 1).ToString();
                            }
                            col.Caption = caption;
                            col.Width = m_zdruzenePolroky == true ? 60 : 50;
                            col.CellToolTipText = "Priemer"
                                + "\r\n" + (m_zdruzenePolroky == true ? "" : polrok.ToString() + ". polrok\r\n") + DataManag.FormatYearText(rocnik);
                            // Unbound, so its cell values come only from PrepocitajPriemer.
                            col.BoundMode = ColumnBoundMode.UnBound;
                        }
                        else
                        {
                            int predmetId = MainTools.Tools.StrToInt(colFull[2], -1);
                            string caption = "";
                            if (m_zdruzenePolroky == false && m_polrok1 == true && m_polrok2 == true)
                            {
                                caption = polrok.ToString() + ".\r\n" + m_Form.m_DataManag.GetPredmetSkratka(predmetId);
                            }
                            else
                            {
                                caption = m_Form.m_DataManag.GetPredmetSkratka(predmetId);
                            }
                            if (m_roky > 1)
                            {
                                caption += "\r\n";
                                caption += (rocnik + 1).ToString();
                            }
                            col.Caption = caption;
                            col.CellToolTipText = m_Form.m_DataManag.GetPredmetName(predmetId) + "\r\n"
                                + (m_zdruzenePolroky == true ? "" : polrok.ToString() + ". polrok\r\n") + DataManag.FormatYearText(rocnik);
                            col.Width = 38;
                        }
                        // Every grade and average column gets an Average aggregate, and its header
                        // tooltip repeats the cell tooltip.
                        col.AggregateFunction = AggregateFunction.Average;
                        col.CellToolTip = CellToolTip.Text;
                        col.HeaderToolTip = col.CellToolTipText;
                    }
                }
            }
            // If a sort key cannot be built or added, the exception goes to the run log and the
            // keys after it are skipped.
            try
            {
                GridEXSortKey sk = null;
                sk = new GridEXSortKey(colPriezvisko, SortOrder.Ascending);
                aGrid.CurrentTable.SortKeys.Add(sk);
                sk = new GridEXSortKey(colMeno, SortOrder.Ascending);
                aGrid.CurrentTable.SortKeys.Add(sk);
                sk = new GridEXSortKey(colTrieda, SortOrder.Ascending);
                aGrid.CurrentTable.SortKeys.Add(sk);
            }
            catch (Exception ex)
            {
                Tools.EvidujRunLog(ex.ToString());
            }

            neprepocitavat--;
        }

        /// <summary>
        /// Fills each average cell of one grid row from visible columns whose name starts with that
        /// average's year_half_ prefix. In separate mode, ParseZnamka1az5 results 1, 2 and 4 give 7
        /// / 3 = 2.33, stored as the value, shown via DoubleToStr and coloured by
        /// GetCellPriemerFormatStyle. Results of 0 are not counted, and with nothing counted the
        /// cell text is cleared.
        /// </summary>
        private void PrepocitajPriemer(GridEXRow ger)
        {
            // Skipped while AddCustomDataTableStyle is reshaping the grid.
            if (neprepocitavat > 0)
            {
                return;
            }

            GridEX grid1 = ger.GridEX;

            for (int i=0; i<ger.Table.Columns.Count; i++)
            {
                GridEXColumn col = ger.Table.Columns[i];
                if (col.DataMember != null && col.DataMember.EndsWith("_priemer"))
                {
                    string[] dm = col.DataMember.Split('_');
                    if (dm.Length >= 3)
                    {
                        int rocnik = MainTools.Tools.StrToInt(dm[0], -1);
                        int polrok = MainTools.Tools.StrToInt(dm[1], -1);
                        
                        int priemerCount = 0;
                        double priemerSuma = 0;

                        int priemerCount2 = 0;
                        double priemerSuma2 = 0;

                        for (int j=0; j<ger.Table.Columns.Count; j++)
                        {
                            GridEXColumn colP = ger.Table.Columns[j];
                            // Hidden columns are left out, so hiding a subject changes the
                            // average.
                            if (colP.Visible == true && colP.DataMember.StartsWith(rocnik.ToString() + "_" + polrok.ToString() + "_"))
                            {
                                //tento stlpec patri do priemeru
                                object valueP = ger.Cells[colP].Value;
                                if (valueP != null && valueP != System.DBNull.Value)
                                {
                                    // Combined cells "a,b" feed two sums: first grades into
                                    // priemerCount and priemerSuma, second grades into
                                    // priemerCount2 and priemerSuma2.
                                    if (m_zdruzenePolroky == true)
                                    {
                                        string[] znamkyZ = valueP.ToString().Split(',');

                                        double znamkaRoc = MainTools.Tools.ParseZnamka1az5(znamkyZ[0]);
                                        if (znamkaRoc != 0)
                                        {
                                            priemerCount++;
                                            priemerSuma += znamkaRoc;
                                        }
                                        if (znamkyZ.Length >= 2)
                                        {
                                            znamkaRoc = MainTools.Tools.ParseZnamka1az5(znamkyZ[1]);
                                            if (znamkaRoc != 0)
                                            {
                                                priemerCount2++;
                                                priemerSuma2 += znamkaRoc;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        double znamkaRoc = MainTools.Tools.ParseZnamka1az5(valueP.ToString());
                                        if (znamkaRoc != 0)
                                        {
                                            priemerCount++;
                                            priemerSuma += znamkaRoc;
                                        }
                                    }
                                }
                            }
                        }

                        if (priemerCount > 0 || priemerCount2 > 0)
                        {
                            // The combined result is text joining both half averages with ';',
                            // e.g. cells "1,2" and "3,2" give averages 2 and 2; if only the second
                            // half has grades the text starts with ';'. No colour style is applied
                            // in this mode.
                            if (m_zdruzenePolroky == true)
                            {
                                string znamkyZ = "";
                                if (priemerCount > 0)
                                {
                                    double znamkaZ = (double)(priemerSuma / priemerCount);
                                    znamkyZ += MainTools.Tools.DoubleToStr(znamkaZ, 2, 0);
                                }

                                if (priemerCount2 > 0)
                                {
                                    double znamkaZ = (double)(priemerSuma2 / priemerCount2);
                                    znamkyZ += ";" + MainTools.Tools.DoubleToStr(znamkaZ, 2, 0);
                                }
                                ger.Cells[col].Value = znamkyZ;
                            }
                            else
                            {
                                double znamkaZ = (double)(priemerSuma / priemerCount);
                                ger.Cells[col].Value = znamkaZ;
                                ger.Cells[col].Text = MainTools.Tools.DoubleToStr(znamkaZ, 2, 0);
                                ger.Cells[col].FormatStyle = GetCellPriemerFormatStyle(znamkaZ);
                            }
                        }
                        else
                        {
                            ger.Cells[col].Text = "";
                        }
                    }
                }
            }
        }

        private GridEXFormatStyle m_style1_0Priemer = null;
        private GridEXFormatStyle m_style1_5Priemer = null;
        private GridEXFormatStyle m_style2_0Priemer = null;
        private GridEXFormatStyle m_style3_0Priemer = null;

        /// <summary>
        /// Returns one of four shared, lazily created styles by upper bound: up to 1.5 light green,
        /// up to 2 light goldenrod yellow, up to 3 light salmon, above that medium violet red; e.g.
        /// 2.33 gets light salmon.
        /// </summary>
        public GridEXFormatStyle GetCellPriemerFormatStyle(double priemer)
        {
            if (m_style1_0Priemer == null)
            {
                m_style1_0Priemer = new GridEXFormatStyle();
                m_style1_5Priemer = new GridEXFormatStyle();
                m_style2_0Priemer = new GridEXFormatStyle();
                m_style3_0Priemer = new GridEXFormatStyle();

                m_style1_0Priemer.BackColor = Color.LightGreen;
                m_style1_5Priemer.BackColor = Color.LightGoldenrodYellow;
                m_style2_0Priemer.BackColor = Color.LightSalmon;
                m_style3_0Priemer.BackColor = Color.MediumVioletRed;
            }

            if (priemer <= 1.5)
            {
                return m_style1_0Priemer;
            }
            if (priemer <= 2)
            {
                return m_style1_5Priemer;
            }
            if (priemer <= 3)
            {
                return m_style2_0Priemer;
            }
            return m_style3_0Priemer;
        }

        /// <summary>
        /// Marker written into cells of subjects a student does not take; column removal compares
        /// its text, and GridLoadingRow compares cell values with this same object.
        /// </summary>
        private object TagNemaPredmet = "TagNemaPredmet";

        private GridEXFormatStyle m_styleNemaPredmet = null;

        /// <summary>
        /// Creates one dark grey style on first use and shares it among all such cells.
        /// </summary>
        public GridEXFormatStyle GetCellNemaPredmetFormatStyle()
        {
            if (m_styleNemaPredmet != null)
            {
                return m_styleNemaPredmet;
            }
            m_styleNemaPredmet = new GridEXFormatStyle();
            m_styleNemaPredmet.BackColor = Color.DarkGray;
            
            return m_styleNemaPredmet;
        }

        /// <summary>
        /// Nesting counter; while positive, PrepocitajPriemer returns at once.
        /// </summary>
        int neprepocitavat = 0;

        /// <summary>
        /// Per-row hook: greys and blanks cells holding TagNemaPredmet, then computes the row's
        /// averages.
        /// </summary>
        public void GridLoadingRow(RowLoadEventArgs e)
        {
            DataRowView rowD = (DataRowView)e.Row.DataRow;
            
            foreach (GridEXCell cell in e.Row.Cells)
            {
                if (cell.Value != null && cell.Value != System.DBNull.Value && cell.Value == TagNemaPredmet)
                {
                    cell.FormatStyle = GetCellNemaPredmetFormatStyle();
                    cell.Text = "";
                }
            }
            PrepocitajPriemer(e.Row);
        }

        /// <summary>
        /// Redraws the main grid after a column action such as hiding or moving a column; averages
        /// count only visible columns.
        /// </summary>
        public void GridColumnAction(Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            m_Form.GetMainGrid().Refresh();
        }

        /// <summary>
        /// Year span shown, kept within 1..10 by the fill.
        /// </summary>
        int m_roky = 1;

        /// <summary>
        /// Which half-years are shown; at least one is true after a fill.
        /// </summary>
        bool m_polrok1 = true;
        bool m_polrok2 = true;
    }
}

/*
 * Builds and fills an attendance overview grid for teachers or students over a day, week, month or
 * year period chosen on the shared period control. FillGridByControl is the entry point: on its
 * first call it registers this object as the control's listener and hooks cell painting, and later
 * period and filter events call back into it. FillGridDatas rebuilds the in-memory table through
 * InitGridByControl when the period's table or the shown person kind changes, fixes month columns
 * and captions, then fills each person row from the attendance data provider, limited to the
 * checked terminals. The day view keeps a timeline object per card number that DrawGridAreaCell
 * paints into the cell. Week and month views mark days with "X" and count them, and GridLoadingRow
 * colours those cells.
 */
using agenda2.Dochadzka;
using Janus.Windows.GridEX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
namespace agenda2 {
    public class DochPrehlad : DochControlListener {

        private DataSet m_DS;
        private MainForm m_Form;
        /// <summary>
        /// Starts at -1 so the first FillGridDatas always rebuilds the grid, because the form's
        /// showing code is compared against it.
        /// </summary>
        private int m_LastShowing = -1;
        private bool m_WasInit;
        /// <summary>
        /// Checked terminal filter passed to every provider query; refreshed when the filter or the
        /// attendance system changes.
        /// </summary>
        private string[] m_TerminalFilter;
        private GridEXFormatStyle m_styleCellVikend;
        private GridEXFormatStyle m_styleCellPracDen;
        private GridEXFormatStyle m_styleCellPracDenPritomny;
        private GridEXFormatStyle m_styleCellBiely;
        private readonly string PREFIX_DEN = "den";
        private readonly string COL_POCETPRITOMNY = "pocetpritomny";
        private readonly string COL_OSOBA_ID = "osobaid";
        private readonly string COL_CISLO_KARTY = "cislokarty";
        private readonly string COL_OSOBA_NAME = "menoosoby";
        private readonly string COL_OSOBA_ZARADENIE = "zaradenie";
        protected string TABLE_DAY = "tTabulka_doch_day";
        protected string TABLE_WEEK = "tTabulka_doch_week";
        protected string TABLE_MONTH = "tTabulka_doch_month";
        protected string TABLE_YEAR = "tTabulka_doch_year";
        /// <summary>
        /// Maps a card number to the timeline built for that row in the day view; it is replaced by
        /// a new table on every fill.
        /// </summary>
        private Hashtable m_HCiaraGrafika = new Hashtable();

        public DochPrehlad(MainForm aForm) {
            m_Form = aForm;
        }

        public void FillGridByControl() {
            // The guard keeps the listener registration and the DrawGridArea handler from being
            // attached more than once.
            if (!m_WasInit) {
                m_WasInit = true;
                m_Form.m_controlDochPrehlad.AddListener(this);
                m_Form.m_controlDochPrehlad.SetShownPeriods(true, true, true, false);
                m_Form.GetMainGrid().DrawGridArea += new DrawGridAreaEventHandler(DrawGridAreaCell);
                this.FillTerminalFilterByDochSystem();
            }
            DochPrehladControl control = m_Form.m_controlDochPrehlad;
            this.FillGridDatas(control);
        }

        /// <summary>
        /// Loads terminals, keeps those whose DochSystemID equals the actual system, and turns each
        /// into a row of code, name and type text, with empty strings for null fields.
        /// </summary>
        protected void FillTerminalFilterByDochSystem() {
            int idDochSystem = m_Form.GetDochManagement().GetActualDochSystem();

            m_Form.m_DataManag.Fill("Terminal");

            MainDataSet.TerminalRow[] rowsTerminal = (MainDataSet.TerminalRow[])m_Form.GetDataSet().Terminal.Select("DochSystemID=" + idDochSystem);
            int poc = rowsTerminal.Length;
            string[][] filter = new string[poc][];
            for (int i=0; i<poc; i++) {
                string[] terminalFilterRow = new string[] { "", "", "" };
                if (!rowsTerminal[i].Isp_kodNull()) {
                    terminalFilterRow[0] = rowsTerminal[i].p_kod;
                }
                if (!rowsTerminal[i].Isp_nazovNull()) {
                    terminalFilterRow[1] = rowsTerminal[i].p_nazov;
                }
                if (!rowsTerminal[i].Isp_typNull()) {
                    terminalFilterRow[2] = m_Form.GetDochManagement().GetTerminalTypText(rowsTerminal[i].p_typ);
                }
                filter[i] = terminalFilterRow;
            }
            // SetFilter must run before GetFilterChecked, so the stored filter reflects the newly
            // listed terminals.
            m_Form.m_controlDochPrehlad.SetFilter(filter);
            m_TerminalFilter = m_Form.m_controlDochPrehlad.GetFilterChecked();
        }

        /// <summary>
        /// Only the terminal filter is rebuilt here; the grid data is not refilled by this method.
        /// </summary>
        public void DochSystemChanged() {
            if (m_Form.m_controlDochPrehlad != null) { 
                this.FillTerminalFilterByDochSystem();
            }
        }

        /// <summary>
        /// Paints the day-view cell from the cached timeline of the row's card, so it depends on
        /// FillDochadzkaRowDay having run for the same fill.
        /// </summary>
        public void DrawGridAreaCell(object sender, DrawGridAreaEventArgs e) {
            try {
                // Week, month and year tables are not owner drawn, so only the day table is
                // painted here.
                if (!e.Table.Key.Equals(this.TABLE_DAY)) {
                    return;
                }
                string cisloKarty = null;
                if (e.Row.Cells[COL_CISLO_KARTY].Value is string) {
                    cisloKarty = (string)e.Row.Cells[COL_CISLO_KARTY].Value;
                }
                // Uses the same rule as FillGridDatas: cards missing or shorter than five
                // characters get no timeline, so there is nothing to draw.
                if (cisloKarty == null || cisloKarty.Length < 5) {
                    return;
                }
                DochDenCiaraGrafika ciaraGrafika = (DochDenCiaraGrafika)m_HCiaraGrafika[cisloKarty];
                if (ciaraGrafika != null) {
                    Rectangle bound = e.Bounds;
                    Graphics gra = e.Graphics;
                    ciaraGrafika.m_showHourLines = true;
                    ciaraGrafika.m_showHourTexts = true;
                    // The image is one pixel smaller than the cell in each direction and is drawn
                    // unscaled at the cell's top-left corner.
                    Image image = ciaraGrafika.GetAsImage(bound.Width - 1, bound.Height - 1);
                    gra.DrawImageUnscaled(image, bound.X, bound.Y);
                }
            }catch (Exception ex) {
                // Any drawing error is written to the console instead of escaping into the grid's
                // paint handling.
                System.Console.Out.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the day dialog for the clicked card and date; a column key such as "den3" with a
        /// start date S gives S plus two days.
        /// </summary>
        public void GridCellDoubleClicked() {
            GridEXRow row = m_Form.GetMainGrid().GetRow();
            GridEXColumn column = m_Form.GetMainGrid().CurrentColumn;
            if (!(row.Cells[this.COL_CISLO_KARTY].Value is string)) {
                return; // bez platneho cisla karty nemozno pracovat
            }
            if (!column.Key.StartsWith(this.PREFIX_DEN)) {
                return; // iba den column
            }
            string cisloKarty = (string)row.Cells[this.COL_CISLO_KARTY].Value;

            DateTime dStart = m_Form.m_controlDochPrehlad.GetDateStart();
            int dayIndex = Convert.ToInt32(column.Key.Substring(this.PREFIX_DEN.Length));
            DateTime dActual = dStart.AddDays(dayIndex - 1);

            switch (m_Form.m_controlDochPrehlad.GetPeriodType()) {
                case 1: // Den
                case 2: // Týždeň
                case 3: // Mesiac
                    frmDochDen.ShowDialog(m_Form, cisloKarty, dActual);
                    break;
                // In the year view a column stands for a month, so no day is opened.
                case 4: // Rok
                    break;
            }
        }

        /// <summary>
        /// Chooses each day cell's style: year cells are green with "X" and red otherwise, day
        /// cells are white, and week or month cells are grey on Saturday or Sunday, otherwise green
        /// with "X" and red without.
        /// </summary>
        public void GridLoadingRow(RowLoadEventArgs e) {
            DochPrehladControl control = m_Form.m_controlDochPrehlad;
            DateTime dStart = control.GetDateStart();
            foreach (GridEXCell cell in e.Row.Cells) {
                if (cell.Column.Key.StartsWith(this.PREFIX_DEN)) {
                    if (control.GetPeriodType() == 4) {
                        if (cell.Value.ToString().Equals("X")) {
                            cell.FormatStyle = GetStyleCellPracDenPritomny();
                        } else {
                            cell.FormatStyle = GetStyleCellPracDen();
                        }
                    } else if (control.GetPeriodType() == 1) {
                        cell.FormatStyle = GetStyleCellBiely();
                    } else {
                        // The number after the prefix is the 1-based offset from the period start,
                        // so "den1" is the start date itself.
                        int dayIndex = Convert.ToInt32(cell.Column.Key.Substring(this.PREFIX_DEN.Length));
                        DateTime dActual = dStart.AddDays(dayIndex - 1);
                        if (dActual.DayOfWeek == DayOfWeek.Saturday || dActual.DayOfWeek == DayOfWeek.Sunday) {
                            cell.FormatStyle = GetStyleCellVikend();
                        } else if (cell.Value.ToString().Equals("X")) {
                            cell.FormatStyle = GetStyleCellPracDenPritomny();
                        } else {
                            cell.FormatStyle = GetStyleCellPracDen();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a 1-based month number to its name; for example 3 becomes index 2, "Marec". Numbers
        /// below 1 return the invalid-month text with the original number.
        /// </summary>
        private static string getMesiac(int i) {
            string[] retValList = { "Január", "Február", "Marec", "Apríl",
                "Máj", "Jún", "Júl", "August", "September", "Oktober", "November",
                "December" };
            i--;
            if (i < 0 || i > retValList.Length) {
                return "Neplatný mesiac " + (i + 1);
            }
            return retValList[i];
        }

        /// <summary>
        /// Returns the weekday name used in the day-view header caption.
        /// </summary>
        private static string getDenTyzden(DayOfWeek den) {
            if (den == DayOfWeek.Monday) {
                return "Pondelok";
            }
            if (den == DayOfWeek.Tuesday) {
                return "Utorok";
            }
            if (den == DayOfWeek.Wednesday) {
                return "Streda";
            }
            if (den == DayOfWeek.Thursday) {
                return "Štvrtok";
            }
            if (den == DayOfWeek.Friday) {
                return "Piatok";
            }
            if (den == DayOfWeek.Saturday) {
                return "Sobota";
            }
            if (den == DayOfWeek.Sunday) {
                return "Nedela";
            }
            return "Haluz";
        }

        /// <summary>
        /// Only the day of the month is compared, so the logs must cover a range in which no day
        /// number repeats, as a single week or month does.
        /// </summary>
        protected static bool IsDochItemPerDay(System.Collections.ArrayList logs, DateTime day) {
            int d = day.Day;
            foreach (DochItem item in logs) {
                if (item.time.Day == d) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This style and the three below are created on first use and cached, so every cell shares
        /// one instance per colour.
        /// </summary>
        public GridEXFormatStyle GetStyleCellVikend() {
            if (m_styleCellVikend != null) {
                return m_styleCellVikend;
            }
            m_styleCellVikend = new GridEXFormatStyle();
            m_styleCellVikend.BackColor = Color.FromArgb(200, 200, 200);
            return m_styleCellVikend;
        }

        public GridEXFormatStyle GetStyleCellPracDen() {
            if (m_styleCellPracDen != null) {
                return m_styleCellPracDen;
            }
            m_styleCellPracDen = new GridEXFormatStyle();
            m_styleCellPracDen.BackColor = Color.FromArgb(255, 200, 200);
            return m_styleCellPracDen;
        }

        public GridEXFormatStyle GetStyleCellPracDenPritomny() {
            if (m_styleCellPracDenPritomny != null) {
                return m_styleCellPracDenPritomny;
            }
            m_styleCellPracDenPritomny = new GridEXFormatStyle();
            m_styleCellPracDenPritomny.BackColor = Color.FromArgb(200, 255, 200);
            return m_styleCellPracDenPritomny;
        }

        public GridEXFormatStyle GetStyleCellBiely() {
            if (m_styleCellBiely != null) {
                return m_styleCellBiely;
            }
            m_styleCellBiely = new GridEXFormatStyle();
            m_styleCellBiely.BackColor = Color.FromArgb(255, 255, 255);
            return m_styleCellBiely;
        }

        public void PeriodChanged() {
            this.FillGridByControl();
        }

        public void PeriodMoved() {
            this.FillGridByControl();
        }

        /// <summary>
        /// Stores the new filter, but refills the grid only while a teacher or student attendance
        /// view is showing.
        /// </summary>
        public void FilterChecked() {
            m_TerminalFilter = m_Form.m_controlDochPrehlad.GetFilterChecked();
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_UCITEL ||
                m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAK) {
                this.FillGridDatas(m_Form.m_controlDochPrehlad);
            }
        }

        protected bool IsStudent() {
            return m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAK;
        }

        protected bool IsUcitel() {
            return m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_UCITEL;
        }

        /// <summary>
        /// Any row that is not a teacher row is cast as a student row, so callers must pass rows
        /// from one of those two tables.
        /// </summary>
        protected string GetMeno(DataRow row) {
            if (row is MainDataSet.UcitelRow) {
                return m_Form.m_DataFormat.GetUcitelNameTitulyFull((MainDataSet.UcitelRow)row);
            }
            return m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
        }

        protected int GetID(DataRow row) {
            if (row is MainDataSet.UcitelRow) {
                return ((MainDataSet.UcitelRow)row).UcitelID;
            }
            return ((MainDataSet.StudentRow)row).StudentID;
        }  

        /// <summary>
        /// When the actual attendance system id is 3 the p_cislo_snr number is used instead of
        /// p_cislo_karty; a null field gives null.
        /// </summary>
        protected string GetCisloKarty(DataRow row) {
            bool useCiselSNR = m_Form.GetDochManagement().GetActualDochSystem() == 3;
            if (row is MainDataSet.UcitelRow) {
                MainDataSet.UcitelRow rowU = (MainDataSet.UcitelRow)row;
                if (useCiselSNR) {
                    if (rowU.Isp_cislo_snrNull()) {
                        return null;
                    }
                    return rowU.p_cislo_snr;
                } else {
                    if (rowU.Isp_cislo_kartyNull()) {
                        return null;
                    }
                    return rowU.p_cislo_karty;
                }
            }
            MainDataSet.StudentRow rowS = (MainDataSet.StudentRow)row;
            // A student's numbers live in StudentGlobal, found by StudentID and Kopia; a missing
            // global row also yields null.
            MainDataSet.StudentGlobalRow rowSGlobal = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(rowS.StudentID, rowS.Kopia);
            if (useCiselSNR) {
                if (rowSGlobal != null && !rowSGlobal.Isp_cislo_snrNull()) {
                    return rowSGlobal.p_cislo_snr;
                }
            } else {
                if (rowSGlobal != null && !rowSGlobal.Isp_cislo_kartyNull()) {
                    return rowSGlobal.p_cislo_karty;
                }
            }
            return null;
        }

        /// <summary>
        /// Teachers get the male name of their employee type and students the name of their class
        /// in their year; null when either link or name is missing.
        /// </summary>
        protected string GetTriedaCiTyp(DataRow row) {
            if (row is MainDataSet.UcitelRow) {
                MainDataSet.UcitelRow rowU = (MainDataSet.UcitelRow)row;
                if (!rowU.IsTypZamestnancaNull()) {
                    MainDataSet.ZamestnanecTypRow rowZTyp = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(rowU.TypZamestnanca);
                    if (rowZTyp != null && !rowZTyp.Isp_nazov_muzNull()) {
                        return rowZTyp.p_nazov_muz;
                    }
                }
            } else {
                MainDataSet.StudentRow rowS = (MainDataSet.StudentRow)row;
                if (!rowS.IsTriedaIDNull()) {
                    MainDataSet.TriedaRow rowT = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rowS.TriedaID, rowS.YearID);
                    if (rowT != null && !rowT.IsMenoNull()) {
                        return rowT.Meno;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the data set for the current period: day gives one column, week seven, month
        /// the days of the start month, for example 29 for a leap February, and year twelve.
        /// </summary>
        public void InitGridByControl(DochPrehladControl control) {
            int periodType = control.GetPeriodType();
            int poctDni = 1;
            string table = this.TABLE_DAY;
            switch (periodType) {
                case 2: // Týždeň
                    poctDni = 7;
                    table = this.TABLE_WEEK;
                    break;
                case 3: // Mesiac
                    DateTime tmp = control.GetDateStart();
                    GregorianCalendar cal = new GregorianCalendar();
                    poctDni = cal.GetDaysInMonth(tmp.Year, tmp.Month);
                    table = this.TABLE_MONTH;
                    break;
                case 4: // Rok
                    poctDni = 12;
                    table = this.TABLE_YEAR;
                    break;
            }
            DateTime dStart = System.DateTime.Now;
            GridEX grid = m_Form.GetMainGrid();
            // Bindings are cleared before the teacher or student tables are refilled and a new
            // data set is bound.
            grid.DataBindings.Clear();

            m_Form.BeginWaitCursor();
            // The flag returned by the open call is handed back to the close call after both
            // fills.
            bool openedConnection = m_Form.m_DataManag.SafeOpenConnection();

            if (this.IsUcitel()) {
                m_Form.m_DataManag.FillUcitelia();
            } else {
                m_Form.m_DataManag.FillStudentWithExtra();
            }
            m_Form.m_DataManag.SafeCloseConnection(openedConnection);
            m_DS = new DataSet("DS");
            DataTable table2 = new DataTable(table);
            // The person id and card number are hidden columns; rows read them later to query
            // attendance and the timetable.
            table2.Columns.Add(new DataColumn(this.COL_OSOBA_ID, typeof(Int32), null, MappingType.Hidden));
            table2.Columns.Add(new DataColumn(this.COL_CISLO_KARTY, typeof(string), null, MappingType.Hidden));
            table2.Columns.Add(new DataColumn(this.COL_OSOBA_NAME, typeof(string)));
            table2.Columns.Add(new DataColumn(this.COL_OSOBA_ZARADENIE, typeof(string)));
            for (int i = 1; i <= poctDni; i++) {
                table2.Columns.Add(new DataColumn(this.PREFIX_DEN + i));
            }
            // In the day table the total column holds a status text, otherwise an integer count of
            // present days.
            table2.Columns.Add(new DataColumn(this.COL_POCETPRITOMNY, table == this.TABLE_DAY ? typeof(string) : typeof(int)));
            m_DS.Tables.Add(table2);

            DataRow[] named;
            if (this.IsUcitel()) {
                named = m_Form.GetDataSet().Ucitel.Select();
            } else {
                named = m_Form.GetDataSet().Student.Select();
            }
            foreach (DataRow row in named) {
                DataRow newRow = table2.NewRow();
                // Each row gets its id, card, name and class or type once here; day cells are
                // filled later by FillGridDatas.
                newRow[this.COL_OSOBA_ID] = this.GetID(row);
                newRow[this.COL_CISLO_KARTY] = this.GetCisloKarty(row);
                newRow[this.COL_OSOBA_NAME] = this.GetMeno(row);
                newRow[this.COL_OSOBA_ZARADENIE] = this.GetTriedaCiTyp(row);
                table2.Rows.Add(newRow);
            }
            grid.Visible = true;
            grid.SetDataBinding(m_DS, table);
            grid.FrozenColumns = 5;
            grid.AutomaticSort = true;
            grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            grid.CellSelectionMode = CellSelectionMode.SingleCell;
            grid.GroupByBoxVisible = true;
            grid.AllowColumnDrag = true;
            grid.AllowEdit = InheritableBoolean.False;
            grid.ColumnHeaders = InheritableBoolean.True;
            grid.GroupMode = GroupMode.Collapsable;
            // The grid structure is retrieved from the new binding before columns are configured
            // by key.
            grid.RetrieveStructure();
            m_Form.SetDefaultGridStyle(grid, false);
            GridEXColumnCollection columnsCollection = m_Form.GetMainGrid().CurrentTable.Columns;
            columnsCollection[this.COL_OSOBA_ID].Visible = false;
            columnsCollection[this.COL_CISLO_KARTY].Visible = false;
            columnsCollection[this.COL_OSOBA_NAME].Width = 120;
            columnsCollection[this.COL_OSOBA_NAME].Caption = this.IsUcitel() ? "Učiteľ" : "Žiak";
            columnsCollection[this.COL_OSOBA_ZARADENIE].Width = 120;
            columnsCollection[this.COL_OSOBA_ZARADENIE].Caption = this.IsUcitel() ? "Typ zamestnanca" : "Trieda";
            foreach (GridEXColumn column in columnsCollection) {
                if (column.Key.StartsWith(this.PREFIX_DEN)) {
                    column.TextAlignment = TextAlignment.Center;
                    switch (periodType) {
                        case 1: // den
                            column.Width = 300;
                            // Day cells are owner drawn so DrawGridAreaCell can paint the
                            // timeline; grouping and sorting are turned off for that column.
                            column.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
                            column.AllowGroup = false;
                            column.AllowSort = false;
                            break;
                        case 2: // tyzden
                            column.Width = 90;
                            break;
                        case 3: // mesiac
                            column.Width = 25;
                            break;
                        case 4: // rok
                            column.Width = 60;
                            break;
                    }
                }
            }
            columnsCollection[this.COL_POCETPRITOMNY].Width = table == this.TABLE_DAY ? 120 : 40;
            columnsCollection[this.COL_POCETPRITOMNY].Caption = table == this.TABLE_DAY ? "Stav" : "Dni";
            // Accepts the added rows so the freshly built table starts without pending changes.
            table2.AcceptChanges();
            m_Form.EndWaitCursor();
            DateTime dEnd = System.DateTime.Now;
            // Writes the build time in seconds to the console.
            System.Console.WriteLine("FillDataGrid-Dochadzka: " + (dEnd - dStart).TotalSeconds);
        }

        /// <summary>
        /// Lets the month table follow month length without a full rebuild by adding or removing
        /// only the columns for days 28 to 31.
        /// </summary>
        protected void RepairGridByMonthDays(DochPrehladControl control) {
            if (control.GetPeriodType() != 3) {
                return;
            }
            if (!this.TABLE_MONTH.Equals(m_Form.GetMainGrid().DataMember)) {
                // When the grid is not showing the month table, a full rebuild is done instead.
                this.InitGridByControl(control); // iny typ tabulky, zalezy iba na dochadzke
                return;
            }
            DateTime tmp = control.GetDateStart();
            GregorianCalendar cal = new GregorianCalendar();
            int poctDni = cal.GetDaysInMonth(tmp.Year, tmp.Month);

            GridEXColumnCollection columnsCollection = m_Form.GetMainGrid().CurrentTable.Columns;
            DataColumnCollection colsCollection = m_DS.Tables[0].Columns;
            GridEXColumn columnCELKOVO = columnsCollection[this.COL_POCETPRITOMNY];
            DataColumn dataColumnCELKOVO = colsCollection[this.COL_POCETPRITOMNY];
            // The total column is taken out first and added back at the end, so it stays after the
            // last day column.
            columnsCollection.Remove(columnCELKOVO);
            colsCollection.Remove(dataColumnCELKOVO);
            // Day 28 exists in every month, so only days 29 to 31 ever change; going from a 31-day
            // month to a 28-day one removes den29 to den31.
            for (int i = 28; i < 32; i++) {
                string colName = this.PREFIX_DEN + i;
                if (i <= poctDni) { // musim zobrazit
                    if (!colsCollection.Contains(colName)) {
                        colsCollection.Add(new DataColumn(this.PREFIX_DEN + i));
                        columnsCollection.Add(this.PREFIX_DEN + i);
                        columnsCollection[this.PREFIX_DEN + i].Width = 25;
                        columnsCollection[this.PREFIX_DEN + i].TextAlignment = TextAlignment.Center;
                    }
                } else { // nemusim zobrazit
                    if (colsCollection.Contains(colName)) {
                        columnsCollection.Remove(columnsCollection[colName]);
                        colsCollection.Remove(colName);
                    }
                }
            }
            colsCollection.Add(dataColumnCELKOVO);
            columnsCollection.Add(columnCELKOVO);
        }

        /// <summary>
        /// Sets day-column captions: the day view shows the date, month name, year and weekday, the
        /// week view shows day and month name for start plus index minus one, the month view the
        /// day number, and the year view the month name.
        /// </summary>
        protected void ActualizeHeaderCaptions(DochPrehladControl control) {
            DateTime dStart = control.GetDateStart();
            for (int i = 0; i < m_Form.GetMainGrid().CurrentTable.Columns.Count; i++) {
                GridEXColumn column = m_Form.GetMainGrid().CurrentTable.Columns[i];
                if (column.Key.StartsWith(this.PREFIX_DEN)) {
                    int dayIndex = Convert.ToInt32(column.Key.Substring(this.PREFIX_DEN.Length));
                    switch (control.GetPeriodType()) {
                        case 1: // den
                            column.Caption = dStart.Day + "." + DochPrehlad.getMesiac(dStart.Month) + " " + dStart.Year + " (" + DochPrehlad.getDenTyzden(dStart.DayOfWeek) + ")";
                            break;
                        case 2: // tyzden
                            DateTime dActual = dStart.AddDays(dayIndex - 1);
                            column.Caption = dActual.Day + "." + DochPrehlad.getMesiac(dActual.Month);
                            break;
                        case 3: // mesiac
                            column.Caption = dayIndex + "";
                            break;
                        case 4: // rok
                            column.Caption = DochPrehlad.getMesiac(dayIndex);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Works out the same period table and day count as InitGridByControl, then fills every
        /// person row for it.
        /// </summary>
        public void FillGridDatas(DochPrehladControl control) {
            int periodType = control.GetPeriodType();
            DateTime dStart = control.GetDateStart();
            int poctDni = 1;
            string table = this.TABLE_DAY;
            switch (periodType) {
                case 2: // Týždeň
                    poctDni = 7;
                    table = this.TABLE_WEEK;
                    break;
                case 3: // Mesiac
                    GregorianCalendar cal = new GregorianCalendar();
                    poctDni = cal.GetDaysInMonth(dStart.Year, dStart.Month);
                    table = this.TABLE_MONTH;
                    break;
                case 4: // Rok
                    poctDni = 12;
                    table = this.TABLE_YEAR;
                    break;
            }
            // A rebuild is needed when the bound table belongs to another period or the view
            // switched between teachers and students.
            if (!table.Equals(m_Form.GetMainGrid().DataMember) || m_LastShowing != m_Form.m_currentlyShowing) {
                this.InitGridByControl(control);
            }
            // The month table may still carry the previous month's length, so its day columns are
            // adjusted here.
            if (table.Equals(this.TABLE_MONTH)) {
                this.RepairGridByMonthDays(control);
            }
            this.ActualizeHeaderCaptions(control);
            m_LastShowing = m_Form.m_currentlyShowing;
            // Timelines from the previous fill are dropped so painting never shows data from
            // another day.
            m_HCiaraGrafika = new Hashtable(); // vymazanie ciar
            DochDataProvider provider = m_Form.GetDochManagement().GetDochDataProvider();
            DataRowCollection rowsCollection = m_DS.Tables[0].Rows;
            foreach (DataRow row in rowsCollection) {
                string cisloKarty = null;
                if (row[this.COL_CISLO_KARTY] is string) {
                    cisloKarty = (string)row[this.COL_CISLO_KARTY];
                }
                // Rows without a usable card get blank day cells and a zero total; in the day view
                // the total is a string column, so it ends up empty.
                if (cisloKarty == null || cisloKarty.Length < 5) {
                    for (int i = 1; i <= poctDni; i++) {
                        row[this.PREFIX_DEN + i] = "";
                    }
                    row[this.COL_POCETPRITOMNY] = 0;
                    if (periodType == 1) {
                        row[this.COL_POCETPRITOMNY] = "";
                    }
                } else {
                    switch (periodType) {
                        case 1: // den
                            this.FillDochadzkaRowDay(row, provider, dStart);
                            break;
                        case 2: // tyzden
                        case 3: // mesiac
                            this.FillDochadzkaRowDays(row, provider, dStart, poctDni);
                            break;
                        case 4: // rok
                            this.FillDochadzkaRowYear(row, provider, dStart.Year);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Queries the card's items once for the whole range, midnight of the start date through
        /// start plus dayCount days, then marks each day; items on days 2 and 4 of a week give "X"
        /// in den2 and den4 and a total of 2.
        /// </summary>
        protected void FillDochadzkaRowDays(DataRow row, DochDataProvider provider, DateTime start, int dayCount) {
            System.Collections.ArrayList items = null;
            DateTime dActual = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
            DateTime dEnd = dActual.AddDays(dayCount);
            string cisloKarty = (string)row[this.COL_CISLO_KARTY];

            items = provider.GetDataDevices(dActual, dEnd, m_TerminalFilter, cisloKarty);
            
            int poctPritomny = 0;
            for (int i = 1; i <= dayCount; i++) {
                string text = "";
                if (items != null) {
                    DateTime dTest = start.AddDays(i - 1);
                    if (IsDochItemPerDay(items, dTest)) {
                        text = "X";
                    }
                }
                if (text.Length > 0) {
                    poctPritomny++;
                }
                row[this.PREFIX_DEN + i] = text;
            }
            row[this.COL_POCETPRITOMNY] = poctPritomny;
        }

        /// <summary>
        /// Builds a timeline for one day, 00:00:00 to 23:59:59, bounded by the management's daily
        /// overview start and end, and stores the computed status text in the total column.
        /// </summary>
        protected void FillDochadzkaRowDay(DataRow row, DochDataProvider provider, DateTime dActual) {
            DateTime tBegin = m_Form.GetDochManagement().m_DennyPrehlad_Start;
            DateTime tEnd = m_Form.GetDochManagement().m_DennyPrehlad_End;
            DateTime dStart = new DateTime(dActual.Year, dActual.Month, dActual.Day, 0, 0, 0);
            DateTime dEnd = new DateTime(dActual.Year, dActual.Month, dActual.Day, 23, 59, 59);
            string cisloKarty = (string)row[this.COL_CISLO_KARTY];

            row[this.COL_POCETPRITOMNY] = "nepritomny";
            DochDenCiaraGrafika ciaraGrafika = new DochDenCiaraGrafika();
            ciaraGrafika.setBegin(tBegin);
            ciaraGrafika.setEnd(tEnd);

            System.Collections.ArrayList items = provider.GetDataDevices(dStart, dEnd, m_TerminalFilter, cisloKarty);
            if (items != null && items.Count > 0) {
                for (int i = 0; i < items.Count; i++) {
                    DochItem item = (DochItem)items[i];
                    // Terminal type 0 adds an arrival and 1 a departure; every item, of any type,
                    // is also added as an access.
                    switch (m_Form.GetDochManagement().GetTerminalTyp(item.device_id)) {
                        case 0: // prichod
                            ciaraGrafika.addPrichod(item.time);
                            break;
                        case 1: // odchod
                            ciaraGrafika.addOdchod(item.time);
                            break;
                    }
                    ciaraGrafika.addPristup(item.time);
                }
            }
            // The person ID is used as a teacher ID for the timetable, only when teachers are
            // shown.
            if (this.IsUcitel()) {
                // The hidden id column holds the UcitelID for teacher rows, which is the value the
                // timetable lookup takes.
                int idUcitel = (int)row[this.COL_OSOBA_ID];
                ciaraGrafika.setRozvrh(m_Form.GetRozvrhManagement().GetRozvrhUcitel(idUcitel,dActual));
            }
            ciaraGrafika.CasCiary = m_Form.m_controlDochPrehlad.GetTimeCiara();
            int typVypocetuPritomnosti = m_Form.GetDochManagement().m_TypVyhodnoteniaPritomnosti;
            // Status is evaluated at the time chosen on the control, using the management's
            // configured evaluation type.
            row[this.COL_POCETPRITOMNY] = ciaraGrafika.GetPritomnost(ciaraGrafika.CasCiary, typVypocetuPritomnosti);
            // Only the first timeline stored for a card number is kept, so rows sharing a card all
            // paint that first timeline.
            if (!m_HCiaraGrafika.ContainsKey(cisloKarty != null ? cisloKarty : "")) {
                m_HCiaraGrafika.Add(cisloKarty != null ? cisloKarty : "", ciaraGrafika);
            }
        }

        protected void FillDochadzkaRowYear(DataRow row, DochDataProvider provider, int year) {
        }
    }
}

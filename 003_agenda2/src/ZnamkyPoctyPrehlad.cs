/*
 * Builds the overview grid, with one row per class, subject and responsible teacher, and fills the
 * info label above it. FillDataGrid first copies the checkbox and period choices into fields and
 * loads the needed tables into the form's data set. It then creates a fresh DataSet and calls
 * PridajTriedaPredmet for each class subject; that method counts students and marks for the
 * selected periods, flags unusual marks or points, and computes averages. Finally FillDataGrid
 * counts database-wide totals, binds the table and lets AddCustomDataTableStyle set captions,
 * grouping and sorting. UpdateZobrazovatCheck repeats the fill when a checkbox change is detected,
 * keeping the user's grid layout.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using MainTools;
using Janus.Windows.GridEX;

namespace agenda2
{
    /// <summary>
    /// Вычисляет и отображает данные, относящиеся к подсчету количества оценок в классе,
    /// и другую информацию в соответствии с некоторыми условиями.
    /// 
    /// Данные, собранные в результате вычислений, отображаются следующим образом: по одной строке
    /// для каждой комбинации: класс, учитель, предмет.
    /// 
    /// Столбцы этой таблицы: имя класса; имя учителя; имя предмета; количество учеников;
    /// количество оценок; количество оценок 1; количество оценок 2; ... ; необычные оценки;
    /// последнее изменение.
    /// 
    /// Кроме этой таблицы, объект отображает другую информацию, например: общее количество оценок в базе данных,
    /// количество оценок на свидетельствах, последнее получение данных с веб-страницы.
    /// 
    /// Этот объект отвечает за правильное отображение всей вышеуказанной информации.
    /// </summary>
    public class ZnamkyPoctyPrehlad
    {
        /// <summary>
        /// Holds the single table tTabulka. It is replaced on every FillDataGrid, and
        /// PridajTriedaPredmet looks the table up here, so rows can only be added after the table
        /// has been attached.
        /// </summary>
        protected DataSet m_DS;
        protected MainForm m_Form;
        /// <summary>
        /// Total count of individual marks across every Znamky row for the selected periods, not
        /// limited to the classes shown in the grid.
        /// </summary>
        protected int m_pocetZnamokVDatabaze;
        /// <summary>
        /// Number of non-empty V1 and V2 fields across all Znamky rows; each filled field counts
        /// once, whichever periods are checked.
        /// </summary>
        protected int m_pocetZnamokNaVysvedceni;
        /// <summary>
        /// Adds the PriemernaZnamka column when true. FillDataGrid sets it when
        /// MainForm.m_reg2011cached is true, and nothing in this class sets it back to false.
        /// </summary>
        protected bool m_bAjPriemernaZnamka;

        /// <summary>
        /// The eight flags from here to m_bBodyDesatinne mirror checkboxes on m_controlZPP.
        /// InitCheckboxes refreshes them, and PridajTriedaPredmet reads them to decide which marks
        /// or points are listed as unusual.
        /// </summary>
        protected bool m_bZnamky12345;
        protected bool m_bZnamkyNeciselne;
        protected bool m_bZnamkyLomka;
        protected bool m_bZnamkyHviezdicka;

        protected bool m_bBodyNeciselne;
        protected bool m_bBodyNadMaximum;
        protected bool m_bBodyZaporne;
        protected bool m_bBodyDesatinne;

        /// <summary>
        /// Controls the pocet_1 to pocet_5 columns and the per-mark tally. It starts true and is
        /// never changed in this class.
        /// </summary>
        protected bool m_bAjPocty12345 = true;

        /// <summary>
        /// Column names in a Znamky row for the periods checked in listObdobia. It stays null until
        /// InitCheckboxes runs, so FillDataGrid calls that method before reading it.
        /// </summary>
        protected String[] m_sObdobia;

        /// <summary>
        /// A mark containing any of these characters counts as unusual when m_bZnamkyHviezdicka is
        /// set.
        /// </summary>
        protected char[] znakyHviezdicky = new char[] {'*','+','-'};

        /// <summary>
        /// Этот конструктор почти пустой--инициализируются только указатели.
        /// </summary>
        public ZnamkyPoctyPrehlad(MainForm aForm)
        {
            // No data is loaded here; the grid is built only when FillDataGrid is called.
            m_Form = aForm;
        }

        /// <summary>
        /// Заполняет главный GridEX объект данными из объекта ZnamkyPoctyPrehlad и
        /// настраивает это отображение. Обновляет всю необходимую информацию.
        /// </summary>
        public void FillDataGrid(bool doReset)
        {
            // Start time, used at the end to log how many seconds the whole refresh took.
            DateTime dt1 = DateTime.Now;

            // Existing bindings are cleared before the grid is bound to the new DataSet below.
            GridEX dataGrid = m_Form.GetMainGrid();
            ((System.Windows.Forms.Control)dataGrid).DataBindings.Clear();

            m_Form.BeginWaitCursor();

            // Must run before any counting, because it fills m_sObdobia and the unusual-mark flags
            // that both counting loops read. Its return value is ignored here, so the fill always
            // proceeds.
            InitCheckboxes();

            // The returned flag is passed to SafeCloseConnection after the fills. This appears to
            // keep a connection that was already open before this call from being closed.
            bool isOpen = m_Form.m_DataManag.SafeOpenConnection();
            // Данные из таблицы Database в объект DataSet
            m_Form.m_DataManag.FillUcitelia();
            m_Form.m_DataManag.FillPredmet();
            m_Form.m_DataManag.FillTrieda();
            m_Form.m_DataManag.FillZnamky();
            m_Form.m_DataManag.FillStudentWithExtra();
            m_Form.m_DataManag.FillStudentPredmet();

            // Event rows are needed so PridajTriedaPredmet can look up each event's type and
            // weight by UdalostID.
            m_Form.m_DataManag.FillZnamkyUdalost();

            m_Form.m_DataManag.SafeCloseConnection(isOpen);

            // Получить новые данные с веб-страницы
            CymezaZnamkyData.FillData(m_Form,null,true);

            // Создаем объект для хранения данных, в котором настраиваем таблицу внутри
            // DataSet-а, и добаляем туда нужные колонки.
            m_DS = new DataSet("DS");

            // The three ID columns are hidden through ColumnMapping, and AddCustomDataTableStyle
            // hides them again in the grid. The Poradie columns carry insertion order for sorting.
            DataTable tTabulka = new DataTable("tTabulka");

            DataColumn TriedaID = new DataColumn("TriedaID",typeof(int));
            TriedaID.ColumnMapping = MappingType.Hidden;

            DataColumn TriedaMeno = new DataColumn("TriedaMeno");
            DataColumn TriedaPoradie = new DataColumn("TriedaPoradie",typeof(int));

            DataColumn PredmetID = new DataColumn("PredmetID",typeof(int));
            PredmetID.ColumnMapping = MappingType.Hidden;

            DataColumn PredmetMeno = new DataColumn("PredmetMeno");
            DataColumn PredmetPoradie = new DataColumn("PredmetPoradie",typeof(int));

            DataColumn UcitelID = new DataColumn("UcitelID",typeof(int));
            UcitelID.ColumnMapping = MappingType.Hidden;

            DataColumn UcitelMeno = new DataColumn("UcitelMeno");
            DataColumn PocetZiakov = new DataColumn("PocetZiakov",typeof(int));
            DataColumn PocetZnamok = new DataColumn("PocetZnamok",typeof(int));

            DataColumn PoslednaZmena = new DataColumn("PoslednaZmena",typeof(DateTime));

            // Average number of marks per counted student; it is left null when a row has no
            // counted students.
            DataColumn ZnamokNaZiaka = new DataColumn("ZnamokNaZiaka",typeof(double));

            // Comma-separated text of every mark or point value flagged as unusual for that row.
            DataColumn DivneZnamky = new DataColumn("DivneZnamky");

            tTabulka.Columns.Add(TriedaID);
            tTabulka.Columns.Add(TriedaMeno);
            tTabulka.Columns.Add(TriedaPoradie);
            tTabulka.Columns.Add(PredmetID);
            tTabulka.Columns.Add(PredmetMeno);
            tTabulka.Columns.Add(PredmetPoradie);
            tTabulka.Columns.Add(UcitelID);
            tTabulka.Columns.Add(UcitelMeno);
            tTabulka.Columns.Add(PocetZiakov);
            tTabulka.Columns.Add(PocetZnamok);
            tTabulka.Columns.Add(DivneZnamky);
            tTabulka.Columns.Add(PoslednaZmena);
            tTabulka.Columns.Add(ZnamokNaZiaka);

            int n;

            // The five columns are named pocet_1 to pocet_5, and PridajTriedaPredmet fills them
            // from its tally by the same names.
            if (m_bAjPocty12345) {
                for (n = 1; n <= 5; n++)
                {
                    tTabulka.Columns.Add(new DataColumn("pocet_"+n,typeof(int)));
                }
            }

            // This only turns the average column on; nothing here turns it off.
            if(MainForm.m_reg2011cached){
                m_bAjPriemernaZnamka = true;
            }

            if (m_bAjPriemernaZnamka)
            {
                tTabulka.Columns.Add(new DataColumn("PriemernaZnamka",typeof(double)));
            }

            m_DS.Tables.Add(tTabulka);

            // Начинаем заполнять таблицу информацией.

            MainDataSet.TriedaRow[] trieda = m_Form.m_DataManag.GetTriedyZoznam(false);

            // Sort key for classes. It is incremented only for classes with a non-null subject
            // list, but before the empty-list check, so a class with zero subjects still uses up a
            // number.
            int triedaPoradie = 0;

            foreach (MainDataSet.TriedaRow t in trieda)
            {
                // Classes with no subject list are skipped entirely and produce no rows.
                if (t.Isp_PredmetyNull()) {
                    continue;
                }
                triedaPoradie ++;

                // Parses the class's stored subject list; GetCount and Get(n2) then give the
                // subjects in stored order.
                TriedaPredmet triedaPredmet = new TriedaPredmet(m_Form);
                triedaPredmet.InitFromString(t.p_Predmety);

                int kolko = triedaPredmet.GetCount();
                if (kolko <= 0) {
                    continue;
                }

                // All students of the class are fetched once and passed to every
                // PridajTriedaPredmet call for that class.
                MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID="+t.TriedaID);

                // Sort key for rows inside a class. It is incremented for every call, even when
                // PridajTriedaPredmet adds no row because the subject is missing.
                int predmetPoradie = 0;

                // Conduct is added as PredmetID 1 when the class has no grading type or its type
                // includes conduct. It always gets sort position 1, ahead of the listed subjects.
                if (t.Isp_typprospechNull() || ZnamkyDataGrid.MaTypProspechuSpravanie(t.p_typprospech)) {

                    // Добавляем первую строчку: оценки за поведение

                    PridajTriedaPredmet(t,triedaPoradie,studenti,1,++predmetPoradie); 
                }

                // Each listed subject is passed in with the next position number, so grid sorting
                // by PredmetPoradie reproduces the order of the class's subject list.
                for (int n2 = 0; n2 < kolko; n2++)
                {
                    xTrPr rei = triedaPredmet.Get(n2);

                    // Добавляем строчку с данным предметом

                    PridajTriedaPredmet(t,triedaPoradie,studenti,rei.PredmetID,++predmetPoradie);
                }
            }

            // Totals are reset because this object can be refilled many times.
            m_pocetZnamokVDatabaze = 0;
            m_pocetZnamokNaVysvedceni = 0;

            // This pass covers every row of Znamky regardless of class, teacher or leaving status.
            // Its numbers can therefore differ from the sum of the grid's PocetZnamok column.
            foreach (MainDataSet.ZnamkyRow z in m_Form.GetDataSet().Znamky.Rows)
            {
                // Empty period cells are skipped before parsing; for the rest, the marks of every
                // event in the cell are added up.
                foreach (String s in m_sObdobia)
                {
                    String lS = z[s].ToString();
                    if (lS == "") {
                        continue;
                    }

                    // The same helper PridajTriedaPredmet uses, so both passes split a period cell
                    // into events and marks in the same way.
                    ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form,z,s);

                    int kde, kolko;
                    for (kde = 0, kolko = zm.PocetUdalosti; kde < kolko; kde++)
                    {
                        int n2 = zm.PocetZnamok(kde);
                        m_pocetZnamokVDatabaze += n2;
                    }
                }

                // Counted outside the period loop, so V1 and V2 add to the certificate total even
                // when those periods are not checked.
                if (z["V1"].ToString() != "")
                {
                    m_pocetZnamokNaVysvedceni ++;
                }

                if (z["V2"].ToString() != "")
                {
                    m_pocetZnamokNaVysvedceni ++;
                }
            }

            // Totals are shown only when positive. For example, 0 marks in the database gives no
            // count text at all, even if V1 or V2 fields are filled.
            String additionalInfo = "";
            // Строим строку информации (количество оценок и дата последней выгрузки данных)
            if (m_pocetZnamokVDatabaze > 0)
            {
                additionalInfo += "Počet známok v databáze: "+m_pocetZnamokVDatabaze;
                if (m_pocetZnamokNaVysvedceni > 0)
                {
                    additionalInfo += ", na vysvedčeniach: "+m_pocetZnamokNaVysvedceni;
                }
            }

            // Stamp saved in the database settings; below it is compared with the stamp that
            // CymezaZnamkyData reports for the current year.
            String lastChangelogStamp = m_Form.m_DataManag.GetDBSetting("changelog_stamp");
            // Если lastChangelogStamp == "", то это значит, что сведения с веб-страницы отсутствуют.
            // Получаем запись с (потенциально) самыми последними данными.
            String correctStamp = CymezaZnamkyData.GetStamp(m_Form.m_CurrentYear);
            // The stored stamp is replaced when it is empty, or when the reported stamp is
            // non-empty and greater under string CompareTo. The greater of the two is the one
            // displayed.
            if (String.IsNullOrEmpty(lastChangelogStamp) || (!String.IsNullOrEmpty(correctStamp) && (lastChangelogStamp.CompareTo(correctStamp) < 0))) {
                lastChangelogStamp = correctStamp;
            }

            // A separator is added only when the count text is already present, so the label never
            // starts with a comma.
            if ( lastChangelogStamp!="" ) {
                if(additionalInfo!="")
                    additionalInfo += ", ";
                additionalInfo += "Posledné prevzatie údajov z www stránky: "+lastChangelogStamp;
            }

            m_Form.m_controlZPP.labelInfoPocetZnamok.Text = additionalInfo;

            // The grid is fully reset only when the caller asks. UpdateZobrazovatCheck passes
            // false and restores its saved layout afterwards.
            if (doReset) {
                dataGrid.Reset();
            }

            // Binding must come before AddCustomDataTableStyle, which calls RetrieveStructure to
            // build grid columns from the bound table.
            dataGrid.SetDataBinding(m_DS,"tTabulka");

            dataGrid.FrozenColumns = 0;
            dataGrid.AutomaticSort = true;
            dataGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            dataGrid.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            dataGrid.GroupByBoxVisible = true;

            dataGrid.AllowColumnDrag = true;
            dataGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            dataGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;

            dataGrid.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;

            // Sets captions, hides helper columns and adds the class grouping and the sort keys.
            AddCustomDataTableStyle();

            ((System.Windows.Forms.Control)dataGrid).Visible = true;
            // Marks all added rows as unchanged; the grid itself is read-only because AllowEdit is
            // False.
            tTabulka.AcceptChanges();
            m_Form.EndWaitCursor(); // Возвращаем обычный курсор

            DateTime dt2 = DateTime.Now;
            // Logs the elapsed time in seconds measured from dt1.
            Tools.EvidujRunLog("FillDataGrid-ZnamkyPoctyPrehlad: "+(dt2-dt1).TotalSeconds);
        }

        /// <summary>
        /// Adds the grid rows for one class and subject, one row per teacher found, or a single
        /// Administrátor row when none is found. For each row it counts students and marks over the
        /// selected periods, tallies marks 1 to 5, lists unusual values and, when enabled, computes
        /// an average. It returns without adding anything if the subject ID is not in the Predmet
        /// table.
        /// </summary>
        protected void PridajTriedaPredmet(MainDataSet.TriedaRow trieda, int triedaPoradie, MainDataSet.StudentRow[] studenti, int PredmetID, int predmetPoradie)
        {
            MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(PredmetID);
            if (predmet == null) {
                return;
            }
            // The table created in FillDataGrid, which must already be in m_DS.
            DataTable tTabulka = m_DS.Tables["tTabulka"];

            DataRow r = tTabulka.NewRow();
            r["TriedaID"] = trieda.TriedaID;
            r["TriedaMeno"] = trieda["Meno"];
            r["TriedaPoradie"] = triedaPoradie;

            r["PredmetID"] = PredmetID;
            r["PredmetMeno"] = predmet["p_meno"].ToString();
            r["PredmetPoradie"] = predmetPoradie;

            // Teachers are looked up in up to three passes with different flag sets. A later pass
            // runs only when the earlier ones returned nobody, so the first pass that finds anyone
            // decides the teachers for every row.
            MainDataSet.UcitelRow[] ucitel = ZiakTriedaPredmetUcitel.UciteliaCoMajuPravoNaZnamky(m_Form.GetDataSet(),trieda.TriedaID,PredmetID,true,true,true,false,false);
            if (ucitel.Length == 0) {
                ucitel = ZiakTriedaPredmetUcitel.UciteliaCoMajuPravoNaZnamky(m_Form.GetDataSet(),trieda.TriedaID,PredmetID,true,false,false,true,false);
            }
            if (ucitel.Length == 0) {
                ucitel = ZiakTriedaPredmetUcitel.UciteliaCoMajuPravoNaZnamky(m_Form.GetDataSet(),trieda.TriedaID,PredmetID,true,false,false,false,true);
            }

            int kdeUcitel, kolkoUcitel = ucitel.Length;

            // With no teacher found, one row is still produced, labelled Administrátor with
            // UcitelID -1. In that row kdeUcitel is never below ucitel.Length, so no
            // teacher-specific filtering happens.
            if (kolkoUcitel == 0) {
                r["UcitelMeno"] = "Administrátor";
                r["UcitelID"] = -1;
                kolkoUcitel = 1;
            }

            // r2 keeps the shared class and subject values as a template. With two or more
            // teachers each pass copies it into a new row, so r2 itself is never added; with one
            // teacher r2 is filled and added directly.
            DataRow r2 = r;

            // Counters are reset inside this loop, so each teacher's row counts its students and
            // marks separately. The same student can therefore count in several rows.
            for (kdeUcitel = 0; kdeUcitel < kolkoUcitel; kdeUcitel++)
            {
                if (kolkoUcitel > 1) {
                    r = tTabulka.NewRow();
                    r.ItemArray = r2.ItemArray;
                }

                // Only real teachers overwrite the name and ID; the Administrátor values set above
                // stay in place otherwise.
                if (kdeUcitel < ucitel.Length) {
                    r["UcitelMeno"] = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucitel[kdeUcitel]);
                    r["UcitelID"] = ucitel[kdeUcitel].UcitelID;
                }

                // Numeric marks are weighted by their event weight. Body points and weights are
                // summed as plain totals (v2), and Priemernabody points are summed weighted (v3).
                // How they are combined is shown at the end of the method.
                double cisty_sucet_vah = 0;
                double cisty_sucet_znamok = 0;
                double cisty_sucet_body_v2_vaha = 0;
                double cisty_sucet_body_v2_body = 0;
                double cisty_sucet_body_v3_vaha = 0;
                double cisty_sucet_body_v3_body = 0;

                // MinValue means no change date was found; the PoslednaZmena cell is then left
                // null.
                DateTime maxDatumZmeny = DateTime.MinValue;

                int pocetZnamokVTomtoBode = 0;
                int pocetZiakov = 0;

                StringBuilder stringDivneZnamky = new StringBuilder();
                // Keyed by the cleaned mark text. Every distinct value is counted, but only the
                // keys "1" to "5" are read back into columns.
                Hashtable pocetZnamok_12345 = new Hashtable();

		        foreach (MainDataSet.StudentRow stu in studenti)
                {
                    // Students for whom the form's leaving filter returns true are left out of
                    // both the student and the mark counts.
                    bool jeOdideny = m_Form.FiltrujOdidenehoZiaka(stu,null,PrerusenieParameter.StavKKDatumomNaZnamku);
                    if (jeOdideny)
                        continue;

                    // A StudentPredmet row for STUDENT_PREDMET_NEMA whose p_uci_sa is null or 0
                    // excludes the student. When no such row exists the student stays in.
                    MainDataSet.StudentPredmetRow studentPredmetRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID,stu.StudentID,Const.STUDENT_PREDMET_NEMA,m_Form.m_CurrentYear);
                    if (studentPredmetRow!=null && (studentPredmetRow.Isp_uci_saNull() || studentPredmetRow.p_uci_sa == 0))
                        continue;

                    // The same exclusion is repeated for the specific teacher, so a student can be
                    // counted under one teacher of a subject and not another.
                    if (kdeUcitel < ucitel.Length) {
                        studentPredmetRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID,stu.StudentID,ucitel[kdeUcitel].UcitelID,m_Form.m_CurrentYear);
                        if (studentPredmetRow!=null && (studentPredmetRow.Isp_uci_saNull() || studentPredmetRow.p_uci_sa == 0))
                            continue;
                    }

                    // The student is counted before the mark row is looked up, so a student
                    // without any Znamky row still adds to PocetZiakov and lowers ZnamokNaZiaka.
                    pocetZiakov ++;

                    // One Znamky row per subject, student and current year holds all period cells
                    // for that student.
                    MainDataSet.ZnamkyRow znamkyRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(PredmetID,stu.StudentID,m_Form.m_CurrentYear);
                    if (znamkyRow == null)
                        continue;

                    // Keeps the latest p_zmena over all counted students of this row.
                    if (!znamkyRow.Isp_zmenaNull())
                    {
                        if (maxDatumZmeny == DateTime.MinValue || maxDatumZmeny.CompareTo(znamkyRow.p_zmena) < 0)
                            maxDatumZmeny = znamkyRow.p_zmena;
                    }

                    // Only the periods checked in listObdobia are read, and empty cells are
                    // skipped before parsing.
                    foreach (String s in m_sObdobia)
                    {
                        String lS = znamkyRow[s].ToString();
                        if (lS == "") {
                            continue;
                        }

                        ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form,znamkyRow,s);

                        int kde, kolko;
                        for (kde = 0, kolko = zm.PocetUdalosti; kde < kolko; kde++)
                        {
                            int pocetZnamokNaUdalosti = zm.PocetZnamok(kde);
                            int udalostID = zm.UdalostID(kde);

                            // Defaults for marks with no known event: a numeric mark with weight
                            // 20 and type 1. An event of type Body or Priemernabody switches the
                            // value to points handling, and an event weight that is not null
                            // replaces the 20.
                            bool jeZaZnamku = true;

                            int typUdalosti = 1;
                            double udalostVaha = 20;

                            // Only positive event IDs are looked up; an event ID missing from
                            // ZnamkyUdalost keeps the defaults.
                            if (udalostID > 0)
                            {
                            // Если событие в баллах, это не оценка, и оно считается иначе
                                MainDataSet.ZnamkyUdalostRow udr = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostID);
                                if (udr != null)
                                {
                                    if (!udr.Isp_typ_udalostiNull()) {
                                        if (udr.p_typ_udalosti == (int)ueZnamkovanie.Body || udr.p_typ_udalosti == (int)ueZnamkovanie.Priemernabody) {
                                            jeZaZnamku = false;
                                            typUdalosti = udr.p_typ_udalosti;
                                        }
                                    }
                                    if (!udr.Isp_vahaNull()) {
                                        udalostVaha = udr.p_vaha;
                                    }
                                }
                            }

                            int jPoc;
                            for(jPoc=0; jPoc<pocetZnamokNaUdalosti; jPoc++)
                            {
                                string znamkaANeznamka = zm.Znamka(kde,jPoc);
                                // ZrusZatvorky is applied before counting, so the tally, the
                                // unusual list and the numeric check all use the cleaned text. A
                                // value that is empty after this is ignored.
                                znamkaANeznamka = Tools.ZrusZatvorky(znamkaANeznamka);
                                if(znamkaANeznamka.Length!=0) {

                                    // Every non-empty value, whether mark or points, and whether
                                    // unusual or not, goes into the tally and into PocetZnamok.
                                    if (m_bAjPocty12345)
                                    {
                                        if (!pocetZnamok_12345.ContainsKey(znamkaANeznamka))
                                        {
                                            pocetZnamok_12345.Add(znamkaANeznamka,1);
                                        }
                                        else
                                        {
                                            pocetZnamok_12345[znamkaANeznamka] = (int)pocetZnamok_12345[znamkaANeznamka]+1;
                                        }
                                    }

                                    pocetZnamokVTomtoBode ++;

                                    // At most one reason marks a value as unusual, because the
                                    // checks below are if-else chains.
                                    bool isDivna = false;

                                    // Marks that go through the numeric check below add to the
                                    // mark average, even when they are also flagged as outside 1
                                    // to 5.
                                    if (jeZaZnamku)
                                    {
                                        // Проверяем оценку, если это не свидетельство или оценка на свидетельстве не словесная
                                        if ((s != "V1" && s != "V2") || (DataFormat.PismenkoNaSlovo(znamkaANeznamka,1) == znamkaANeznamka))
                                        {
                                            // Values caught by the slash or star checks never
                                            // reach the numeric parse, so they add nothing to the
                                            // average. With a flag off, the value falls through to
                                            // the next check instead.
                                            if (m_bZnamkyLomka && znamkaANeznamka.IndexOf('/') >= 0)
                                            {
                                                isDivna = true;
                                            }
                                            else if (m_bZnamkyHviezdicka && znamkaANeznamka.IndexOfAny(znakyHviezdicky) >= 0)
                                            {
                                                isDivna = true;
                                            }
                                            else
                                            {
                                                // The code treats -987 as meaning the text did not
                                                // parse as an integer. Such a value is unusual only
                                                // when m_bZnamkyNeciselne is set, and it never
                                                // enters the average.
                                                int znInt = Tools.StrToInt(znamkaANeznamka,-987);
                                                if (znInt == -987)
                                                {
                                                    if (m_bZnamkyNeciselne)
                                                    {
                                                        isDivna = true;
                                                    }
                                                } else
                                                {
                                                    // Worked example: a 1 with weight 20 and a 3 with
                                                    // weight 10 give a mark total of 20+30=50 and a
                                                    // weight total of 30, so the average later is
                                                    // 50/30≈1.67.
                                                    cisty_sucet_vah += udalostVaha;
                                                    cisty_sucet_znamok += znInt*udalostVaha;
                                                    // Out-of-range integers such as 0 or 6 are flagged
                                                    // only when m_bZnamky12345 is set; either way they
                                                    // are already in the average.
                                                    if (m_bZnamky12345 && (znInt < 1 || znInt > 5))
                                                    {
                                                        isDivna = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Если это балл, производим эту процедуру
                                        double cisloBodu = Tools.StrToDouble(znamkaANeznamka,-987);
                                        // As with marks, -987 is treated as a value that did not
                                        // parse as a number.
                                        if (m_bBodyNeciselne && cisloBodu == -987) {
                                            isDivna = true;
                                        }
                                        else if (cisloBodu != -987) {
                                            // For Body events the raw points and the weights are
                                            // summed separately. For example, 15 with weight 20
                                            // and 8 with weight 10 give 23 points over 30.
                                            if (typUdalosti == (int)ueZnamkovanie.Body)
                                            {
                                                cisty_sucet_body_v2_vaha += udalostVaha;
                                                cisty_sucet_body_v2_body += cisloBodu;
                                            }
                                            else if (typUdalosti == (int)ueZnamkovanie.Priemernabody)
                                            {
                                                cisty_sucet_body_v3_vaha += udalostVaha;
                                                cisty_sucet_body_v3_body += cisloBodu*udalostVaha;
                                            }
                                            // The event weight serves as the maximum, and both
                                            // this check and the negative check apply only when
                                            // that weight is positive. The decimal check applies
                                            // to any numeric value whose whole-number part differs
                                            // from the value, such as 7.5.
                                            if (m_bBodyNadMaximum && udalostVaha > 0 && cisloBodu > udalostVaha)
                                            {
                                                isDivna = true;
                                            }
                                            else if (m_bBodyZaporne && udalostVaha > 0 && cisloBodu < 0)
                                            {
                                                isDivna = true;
                                            }
                                            else if (m_bBodyDesatinne && (int)(cisloBodu) != cisloBodu)
                                            {
                                                isDivna = true;
                                            }
                                        }
                                    }

                                    // Unusual values are joined with ", " in the order they were
                                    // met, with students in array order and periods in checked
                                    // order.
                                    if (isDivna) {
                                        if (stringDivneZnamky.Length > 0)
                                            stringDivneZnamky.Append(", ");
                                        stringDivneZnamky.Append(znamkaANeznamka);
                                    }
                                }
                            }
                        }
                    }
                }

                // The date stays null when no counted student has a change date.
                if (maxDatumZmeny != DateTime.MinValue) {
                    r["PoslednaZmena"] = maxDatumZmeny;
                }

                r["PocetZiakov"] = pocetZiakov;
                r["PocetZnamok"] = pocetZnamokVTomtoBode;

                // Guarded against division by zero. For example, 45 marks over 15 counted students
                // gives 3.0.
                if (pocetZiakov > 0) {
                    r["ZnamokNaZiaka"] = (double)pocetZnamokVTomtoBode/pocetZiakov;
                }

                if (stringDivneZnamky.Length > 0) {
                    r["DivneZnamky"] = stringDivneZnamky.ToString();
                }

                // A mark value with no tally entry becomes 0. For a subject whose
                // p_neklasifikovany_predmet is positive, it becomes null instead.
                if (m_bAjPocty12345)
                {
                    for (int n = 1; n <= 5; n++)
                    {
                        if (pocetZnamok_12345.ContainsKey(n.ToString()))
                        {
                            r["pocet_"+n] = (int)pocetZnamok_12345[n.ToString()];
                        } else if (!predmet.Isp_neklasifikovany_predmetNull() && predmet.p_neklasifikovany_predmet > 0) 
                        {
                            r["pocet_"+n] = DBNull.Value;
                        } else
                        {
                            r["pocet_"+n] = 0;
                        }
                    }
                }

                // Numeric marks take priority: whenever any numeric mark added weight, the points
                // average is not used for this row.
                if (m_bAjPriemernaZnamka)
                {
                    // Worked example: Priemernabody 80 with weight 20 gives v3 sums of 1600 and
                    // 20. Merging adds 16 and 20 to the v2 totals, and 100*16/20 = 80 comes back
                    // out.
                    if (cisty_sucet_body_v3_vaha > 0)
                    {
                        cisty_sucet_body_v2_vaha += cisty_sucet_body_v3_vaha;
                        // Average-points events (v3) are merged into the plain points totals
                        // before the average is taken. Their weighted sum is divided by 100 here,
                        // because the formula below multiplies by 100. Once merged they share
                        // one weight total with the plain points.
                        cisty_sucet_body_v2_body += cisty_sucet_body_v3_body/100;
                    }

                    if (cisty_sucet_vah > 0)
                    {
                        r["PriemernaZnamka"] = cisty_sucet_znamok/cisty_sucet_vah;
                    }
                    else if (cisty_sucet_body_v2_vaha > 0)
                    {
                        // For Body points this gives a percentage of the summed maxima. For
                        // example, 23 points over 30 gives 100*23/30≈76.7.
                        r["PriemernaZnamka"] = 100*cisty_sucet_body_v2_body/cisty_sucet_body_v2_vaha;
                    }
                }

                // Added once per teacher pass, after every cell of the row has been filled.
                tTabulka.Rows.Add(r);
            }
        }

        /// <summary>
        /// Настраивает GridEX, чтобы он показал DataTable в соответствии с необходимыми
        /// условиями.
        /// </summary>
        protected void AddCustomDataTableStyle()
        {
            // Rebuilds the grid columns from the currently bound table, so earlier column settings
            // are replaced.
            m_Form.GetMainGrid().RetrieveStructure();

            GridEXColumn gridTriedaMeno = null;                   
            GridEXColumn gridTriedaPoradie = null;                   
            GridEXColumn gridTriedaPredmetPoradie = null;
            // Columns are matched by DataMember, and the three order columns found here are kept
            // for the grouping and sort keys set below.
            for (int csn2 = 0; csn2 < m_Form.GetMainGrid().CurrentTable.Columns.Count; csn2 ++)
            {
                GridEXColumn column = m_Form.GetMainGrid().CurrentTable.Columns[csn2];

                // ID columns stay hidden in the grid. The TriedaPoradie and PredmetPoradie columns
                // further down are also hidden, since they serve only for sorting.
                if (column.DataMember == "TriedaID" || column.DataMember == "PredmetID" || column.DataMember == "UcitelID") {
                    column.Visible = false;
                } else if (column.DataMember == "TriedaMeno") {
                    gridTriedaMeno = column;
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Trieda";
                    column.Width = 80;
                } else if (column.DataMember == "TriedaPoradie") {
                    gridTriedaPoradie = column;
                    column.Visible = false;
                } else if (column.DataMember == "PredmetMeno") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Predmet";
                    column.Width = 120;
                } else if (column.DataMember == "PredmetPoradie") {
                    gridTriedaPredmetPoradie = column;
                    column.Visible = false;
                } else if (column.DataMember == "UcitelMeno") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Učiteľ";
                    column.Width = 120;
                } else if (column.DataMember == "PocetZnamok") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Známok";
                    column.Width = 50;
                    column.TextAlignment = TextAlignment.Far;
                    column.CellToolTip = CellToolTip.TruncatedText;
                    column.HeaderToolTip = "Počet hodnotení (známok alebo bodov)";
                } else if (column.DataMember == "PocetZiakov") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Žiakov";
                    column.Width = 50;
                    column.TextAlignment = TextAlignment.Far;
                    column.CellToolTip = CellToolTip.TruncatedText;
                    column.HeaderToolTip = "Počet žiakov";
                } else if (column.DataMember == "DivneZnamky") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Zvláštne známky/body";
                    column.Width = 120;
                    column.CellToolTip = CellToolTip.TruncatedText;
                    column.HeaderToolTip = column.Caption;
                } else if (column.DataMember == "PoslednaZmena") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Posledná zmena";
                    column.Width = 100;
                    column.CellToolTip = CellToolTip.TruncatedText;
                    column.HeaderToolTip = column.Caption;
                } else if (column.DataMember == "ZnamokNaZiaka") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Známky/Žiak";
                    column.Width = 40;
                    column.CellToolTip = CellToolTip.TruncatedText;
                    column.HeaderToolTip = "Priemerný počet známok na jedného žiaka";
                } else if (column.DataMember == "PriemernaZnamka") {
                    column.EditType = EditType.NoEdit;
                    column.Caption = "Priemerná známka";
                    column.Width = 40;
                    column.CellToolTip = CellToolTip.TruncatedText;
                    column.HeaderToolTip = "Priemerná známka";
                } else if (column.DataMember.StartsWith("pocet_")) {
                    String jeNastaveneX = column.DataMember.Substring("pocet_".Length);
                    column.EditType = EditType.NoEdit;
                    column.Caption = jeNastaveneX;
                    column.Width = 20;
                    column.CellToolTip = CellToolTip.TruncatedText;
                    column.HeaderToolTip = "Počet známok '" + DataFormat.PismenkoNaSlovo(jeNastaveneX,1) + "'";
                }
            }

            // Rows are grouped by class name; FillDataGrid already set the grid's GroupMode to
            // Collapsed.
            GridEXGroup gridEXGroup = new GridEXGroup(gridTriedaMeno,SortOrder.Ascending);
            m_Form.GetMainGrid().CurrentTable.Groups.Add(gridEXGroup);

            // Sorting by class order and then by subject order restores the order in which the
            // rows were added, with the conduct row first.
            GridEXSortKey gridEXSortKey = new GridEXSortKey(gridTriedaPoradie,SortOrder.Ascending);
            m_Form.GetMainGrid().CurrentTable.SortKeys.Add(gridEXSortKey);

            gridEXSortKey = new GridEXSortKey(gridTriedaPredmetPoradie,SortOrder.Ascending);
            m_Form.GetMainGrid().CurrentTable.SortKeys.Add(gridEXSortKey);
        }

        /// <summary>
        /// Инициализирует все переменные, автоматически обновляющиеся в зависимости от
        /// состояния чекбоксов и списков главного окна.
        /// Возвращает true, в том случае, если объект был изменен этой процедурой.
        /// </summary>
        protected bool InitCheckboxes()
        {
            // Any of the eight flags that differs from its checkbox is updated and counted as a
            // change.
            bool izmena = false;

            if (m_bZnamky12345 != m_Form.m_controlZPP.checkZnamky12345.Checked)
            {
                m_bZnamky12345 = m_Form.m_controlZPP.checkZnamky12345.Checked;
                izmena = true;
            }

            if (m_bZnamkyNeciselne != m_Form.m_controlZPP.checkZnamkyNeciselne.Checked)
            {
                m_bZnamkyNeciselne = m_Form.m_controlZPP.checkZnamkyNeciselne.Checked;
                izmena = true;
            }

            if (m_bZnamkyLomka != m_Form.m_controlZPP.checkZnamkyLomka.Checked)
            {
                m_bZnamkyLomka = m_Form.m_controlZPP.checkZnamkyLomka.Checked;
                izmena = true;
            }

            if (m_bZnamkyHviezdicka != m_Form.m_controlZPP.checkZnamkyHviezdicka.Checked)
            {
                m_bZnamkyHviezdicka = m_Form.m_controlZPP.checkZnamkyHviezdicka.Checked;
                izmena = true;
            }

            if (m_bBodyNadMaximum != m_Form.m_controlZPP.checkBodyNadMaximum.Checked)
            {
                m_bBodyNadMaximum = m_Form.m_controlZPP.checkBodyNadMaximum.Checked;
                izmena = true;
            }

            if (m_bBodyNeciselne != m_Form.m_controlZPP.checkBodyNeciselne.Checked)
            {
                m_bBodyNeciselne = m_Form.m_controlZPP.checkBodyNeciselne.Checked;
                izmena = true;
            }

            if (m_bBodyZaporne != m_Form.m_controlZPP.checkBodyZaporne.Checked)
            {
                m_bBodyZaporne = m_Form.m_controlZPP.checkBodyZaporne.Checked;
                izmena = true;
            }

            if (m_bBodyDesatinne != m_Form.m_controlZPP.checkBodyDesatinne.Checked)
            {
                m_bBodyDesatinne = m_Form.m_controlZPP.checkBodyDesatinne.Checked;
                izmena = true;
            }

            // m_sObdobia is rebuilt on every call from the m_Data of the checked list items,
            // keeping the list's checked order.
            int kolko4 = m_Form.m_controlZPP.listObdobia.CheckedItems.Count;
            String[] sObdobia_Stara = m_sObdobia;
            m_sObdobia = new String[kolko4];
            for (int kde = 0; kde < kolko4; kde ++) {
                m_sObdobia[kde] = ((ComboItem)m_Form.m_controlZPP.listObdobia.CheckedItems[kde]).m_Data;
            }

            // The period list counts as changed only when there was no earlier array or the number
            // of checked periods differs. A swap between periods with the same count is not
            // reported.
            if (sObdobia_Stara == null || m_sObdobia.Length != sObdobia_Stara.Length) {
                izmena = true;
            }

            // True means at least one stored setting or the period count changed, which tells
            // UpdateZobrazovatCheck to rebuild the grid.
            return izmena;
        }

        /// <summary>
        /// Вызывается при любом изменениии положения чекбоксов. Заново инициализирует
        /// MainGrid, если было какое-нибудь изменение.
        /// </summary>
        public void UpdateZobrazovatCheck()
        {
            // Nothing is rebuilt when InitCheckboxes reports no change.
            if (InitCheckboxes())
            {
                // The layout is saved before the refill, and the refill runs without reset. After
                // the refill, a non-empty saved layout is put back onto the rebuilt grid.
                String str = m_Form.GetMainGrid().GetLayout().LayoutString;

                FillDataGrid(false);

                if (str != "")
                {
                    m_Form.GetMainGrid().GetLayout().LayoutString = str;
                }
            }
        }

        /// <summary>
        /// Обработчик события загрузки строки главного GridEX.
        /// </summary>
        public void GridLoadingRow(RowLoadEventArgs e)
        {
        }

        public static String OZNAC = "●";
    }
}

/*
 * Runs a group of main-form menu commands, and decides whether student, teacher and commission
 * rows fall outside a given moment or period. Most menu handlers first check registration, admin
 * status or a user right. Some then load tables through the data manager between a paired open and
 * close of the connection, switch the view, or open a modal form and dispose it. The student
 * filters test study start and end dates on the global row and then fall through to interruption
 * intervals. Period bounds come from named periods, and the end of a period also depends on
 * whether the student has a maturita, final or graduation exam row for the year. Teacher and
 * commission filters compare validity dates with a moment that defaults to now.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace agenda2
{
	public partial class MainForm : Form
	{
        public void menuZaverecnaSprava_Click() {
            if (!CheckRegistration(this)) { return; }
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ZAVERECNA_SPRAVA)) {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            // When the report is not yet published, only the notice is shown; the fill info is
            // still invalidated before returning, as on the normal path.
            if (!ZaverecnaSprava.ZVEREJNIT) {
                evberaMessageBox.Show(this, "Program evbeRaAgenda Vám v blízkej budúcnosti umožní pohodlne vyplniť záverečnú správu o výchovno-vzdelávacej činnosti Vašej školy, jej výsledkoch a podmienkach za minulý školský rok.\n\nSpráva bude po vytvorení automaticky publikovaná pre verejnosť na Vašu www stránku.\n\nTermín na vytvorenie správy je 15. október 2006. (Vyhláška MŠ SR 9/2006 Z.z.)",
                    "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_DataManag.m_tablesFillInfo.InvalidujVsetko();
                return;
            }

            // The fill info is invalidated both before the year dialog and again after the report
            // form closes, so neither step relies on fill state from before it.
            m_DataManag.m_tablesFillInfo.InvalidujVsetko();
            SkolskyRok skrok = new SkolskyRok();
            skrok.YearID = ZaverecnaSprava.DefaultYearID();
            skrok.SetLabel("Za ktorý rok píšete spr\u00E1vu?");
            DialogResult dr = skrok.ShowDialog();
            // The year is read before Dispose so the dialog's value survives. A non-positive year
            // or a Cancel result ends the command.
            int yearID = skrok.YearID;
            skrok.Dispose();
            if (yearID <= 0 || dr == DialogResult.Cancel) { return; }

            // Only a user with the ALL right at a school whose type code is "2" gets the
            // school-type dialog. A false result from it cancels opening the report.
            if (m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && m_DataManag.GetSchoolType() == "2") {
                if (!zmenTypSkolyDialog(false)) { return; }
            }
            frmZaverecnaSprava frmZS = new frmZaverecnaSprava(this, yearID);
            frmZS.ShowDialog(this);
            frmZS.Dispose();
            m_DataManag.m_tablesFillInfo.InvalidujVsetko();
        }
        private void mnuVyberPoloziek_Click(object sender, EventArgs e) {
            if (HAO != null) { HAO.mnuVyberPoloziek_Click(sender,e); }
        }
        public void menuZTPU_Click() {
            if (!CheckRegistrationAndAdmin(this)) { return; }
            MainTools.Tools.EvidujRunLog("Osnova");
            // The flag from SafeOpenConnection is handed unchanged to SafeCloseConnection, so
            // every fill in between runs on one open connection and the close step knows what the
            // open step did.
            bool closeAfter = m_DataManag.SafeOpenConnection();
            m_DataManag.FillUcitelia();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.FillTrieda();
            m_DataManag.FillPredmet();
            m_DataManag.FillSimple(DataManag.Tables.Rights.ToString());
            m_DataManag.FillStudentPredmet();
            m_DataManag.FillZnamky();
            m_DataManag.SafeCloseConnection(closeAfter);
            ShowBasicType(9);
        }
        public void menuKtoCoKedyRobil_Click() {
            if (!CheckRegistrationAndAdmin(this)) { return; }
            m_DataManag.FillSimple(DataManag.Tables.LoginLog.ToString());
            m_UserRights.FixLoginLogRow();
            ShowBasicType(10);
        }
        public void menuPriemeryZiakov_Click() {
            ShowPriemeryZiakov();
        }
        public bool ShowPriemeryZiakov() {
            if (!CheckRegistration(2012, this)) { return false; }
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY)) {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }
            // The selected class filter is saved before the tables are refilled and the view is
            // switched, and then restored through ShowTriedyFilter so the toolbar keeps the user's
            // choice.
            int oldTriedaFilter = GetSelectedTrieda();
            bool closeAfter = m_DataManag.SafeOpenConnection();
            m_DataManag.FillPredmetAjVyprsane();
            m_DataManag.FillVysvedcenieAllYears();
            m_DataManag.FillStudentsAllYears();
            m_DataManag.FillTriedaAllYears();
            m_DataManag.FillStudentPredmetAllYears();
            m_DataManag.FillKomisia();
            m_DataManag.SafeCloseConnection(closeAfter);
            ShowBasicType(23);
            HT.ShowTriedyFilter(oldTriedaFilter);
            return true;
        }
        public void menuMaturitaPriradeniePredmetov_Click() {
            ShowMaturitaPriradeniePredmetov();
        }
        public bool ShowMaturitaPriradeniePredmetov() {
            if (!CheckRegistration(this)) { return false; }
            // Either of the two maturita read rights is enough; the no-right message appears only
            // when both are missing.
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO) && !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY)) {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }
            int oldTriedaFilter = GetSelectedTrieda();
            bool closeAfter = m_DataManag.SafeOpenConnection();
            m_DataManag.FillPredmetMaturitny(); // preto sa predmety iba updatuju, aby id ostali zachovane
            m_DataManag.FillMaturita(); // odmaze sa najskor obsah a nacitava sa nanovo to co je vyfiltrovane podla triedy,...
            m_DataManag.FillStudents();
            m_DataManag.FillTrieda(); // nacitaju sa triedy, ale iba tie ktore vyhovuju filtru
            m_DataManag.SafeCloseConnection(closeAfter);
            ShowBasicType(11);
            HT.ShowTriedyFilter(oldTriedaFilter); // updatuje ToolBar
            return true;
        }
        public int GetSelectedTrieda() {
            return HT.GetSelectedTrieda();
        }
        public int GetSelectedKruzok() {
            return HT.GetSelectedKruzok();
        }
        public int GetSelectedKruzokOrPlatba() {
            return HT.GetSelectedKruzokOrPlatba();
        }

        public bool JeMaturant(int StudentID, int YearID) {
            // The current dataset is searched first. The non-print dataset is searched only when
            // no row was found and it is a different object. A row counts only if its YearID is
            // set and equals the requested year.
            MainDataSet.MaturitaRow mr = DataManag.FindBestMaturitaRow(GetDataSet(), StudentID, YearID);
            if (mr == null && GetDataSet() != GetNonPrintDataSet()) {
                mr = DataManag.FindBestMaturitaRow(GetNonPrintDataSet(), StudentID, YearID);
            }
            if (mr == null || mr.IsYearIDNull() || mr.YearID != YearID) {
                return false;
            } else
                return true;
        }

        public bool JeZaverecnaSkuska(int StudentID, int YearID) {
            // The lookup is keyed by StudentID alone, so the year match is checked afterwards. A
            // row from another year gives false.
            MainDataSet.ZaverecnaSkuskaRow zsr = GetDataSet().ZaverecnaSkuska.FindByStudentID(StudentID);
            if (zsr == null && GetDataSet() != GetNonPrintDataSet()) {
                zsr = GetNonPrintDataSet().ZaverecnaSkuska.FindByStudentID(StudentID);
            }
            if (zsr == null || zsr.IsYearIDNull() || zsr.YearID != YearID) {
                return false;
            } else
                return true;
        }

        public bool JeAbsolventskaSkuska(int StudentID, int YearID)
        {
            // Same lookup and fallback as the final-exam check, applied to the graduation-exam
            // table.
            MainDataSet.AbsolventskaSkuskaRow abs = GetDataSet().AbsolventskaSkuska.FindByStudentID(StudentID);
            if (abs == null && GetDataSet() != GetNonPrintDataSet())
            {
                abs = GetNonPrintDataSet().AbsolventskaSkuska.FindByStudentID(StudentID);
            }
            if (abs == null || abs.IsYearIDNull() || abs.YearID != YearID)
            {
                return false;
            }
            else
                return true;
        }

        public bool FiltrujNeklasifikovanehoZiaka(MainDataSet.VysvedcenieRow vr, int polrok) {
            if (vr == null) { return false; }
            // Any half-year other than 1 or 2 is treated as 2. For example, 0 or 3 reads the
            // second-half result.
            if (polrok != 1 && polrok != 2) { polrok = 2; }
            object o = m_Form.m_DataProp.GetProspechFromVysvedcenieOrProperty(vr, polrok);
            // A missing result (DBNull) counts as unclassified, as does any text containing the
            // substring "neklasifikovan".
            if (o == System.DBNull.Value) { return true; }
            if (o.ToString().IndexOf("neklasifikovan") >= 0) { return true; }
            return false;
        }

        public bool FiltrujPrerusenehoZiaka(MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow gr, string obdobie, int YearID, PrerusenieParameter parameter) {
            // The ID comes from the extra row, or else from the global row. With neither row the
            // ID is 0 and the student is never treated as interrupted.
            int StudentID = er != null ? er.StudentID : (gr != null ? gr.StudentID : 0);
            if (StudentID == 0) { return false; }

            AgendaIntervaly<AgendaIntervalPrerusenieStudia> pis = AgendaIntervaly<AgendaIntervalPrerusenieStudia>.Init(er, gr);
            if (pis == null || pis.GetIntervaly() == null || pis.GetIntervaly().Count == 0) { return false; }

            DateTime zaciatokObdobia = DateTime.Now.Date;
            DateTime koniecObdobia = DateTime.Now.Date;

            // With no period name, the span runs from the start of V1 to the end of V2. The end of
            // V2 depends on the three exam flags, so it can differ between students of the same
            // year.
            if (obdobie == null || obdobie == "") {
                zaciatokObdobia = ZnamkyDataGrid.GetObdobieZaciatokDatum(this, "V1", YearID);
                bool isMaturant = JeMaturant(StudentID, YearID);
                bool isZaverecnaSkuska = JeZaverecnaSkuska(StudentID, YearID);
                bool isAbsolventskaSkuska = JeAbsolventskaSkuska(StudentID, YearID);
                koniecObdobia = ZnamkyDataGrid.GetObdobieKoniecDatum(this, "V2", YearID, isMaturant, isZaverecnaSkuska, isAbsolventskaSkuska);
            } else if (obdobie != null && obdobie != "") {
                zaciatokObdobia = ZnamkyDataGrid.GetObdobieZaciatokDatum(this, obdobie, YearID);
                // Period names starting with "mesiac" use the end overload without exam flags.
                // Every other named period passes the student's exam flags.
                if (!obdobie.StartsWith("mesiac")) {
                    bool isMaturant = JeMaturant(StudentID, YearID);
                    bool isZaverecnaSkuska = JeZaverecnaSkuska(StudentID, YearID);
                    bool isAbsolventskaSkuska = JeAbsolventskaSkuska(StudentID, YearID);
                    koniecObdobia = ZnamkyDataGrid.GetObdobieKoniecDatum(this, obdobie, YearID, isMaturant, isZaverecnaSkuska, isAbsolventskaSkuska);
                } else {
                    koniecObdobia = ZnamkyDataGrid.GetObdobieKoniecDatum(this, obdobie, YearID);
                }
            }

            return FiltrujPrerusenehoZiaka(pis, zaciatokObdobia, koniecObdobia, obdobie, parameter);
        }

        public bool FiltrujPrerusenehoZiaka(AgendaIntervaly<AgendaIntervalPrerusenieStudia> pis, DateTime zaciatokObdobia, DateTime koniecObdobia, string nazovObdobia, PrerusenieParameter parameter) {
            if (pis == null || pis.GetIntervaly() == null || pis.GetIntervaly().Count == 0) { return false; }
            // An end equal to MinValue or to the start means a single moment, so only the interval
            // covering the start date is checked. The call with DateTime.MinValue below always
            // lands here.
            if (koniecObdobia == DateTime.MinValue || koniecObdobia == zaciatokObdobia) {
                // v tomto pripade staci bud striktne cele obdobie, alebo datum
                AgendaInterval<AgendaIntervalPrerusenieStudia> p = pis.GetPravePrerusene(zaciatokObdobia);
                if (p != null && p.Data.SplnaParameter(m_Form, parameter)) {
                    return true;
                }
            } else {
                // v tomto pripade ocividne nestaci datum, tj. obdobie od-do musi byt striktne cele iba v prerusenom stave
                AgendaInterval<AgendaIntervalPrerusenieStudia> p1 = pis.GetPravePrerusene(zaciatokObdobia);
                // The end date is treated as exclusive, so the last day inside the span is
                // checked. For example, an end at the first of a month checks the last day of the
                // previous month. Both the first and last day must fall in an interruption that
                // meets the parameter.
                AgendaInterval<AgendaIntervalPrerusenieStudia> p2 = pis.GetPravePrerusene(koniecObdobia.AddDays(-1));
                if (p1 != null && p1.Data.SplnaParameter(m_Form, parameter) && p2 != null && p2.Data.SplnaParameter(m_Form, parameter)) {
                    return true;
                }

                // zanedbava ak je ziak aspon v niektorom momente vo filtre (vid mantis # 2111)
                // tj. staci ze je prerusený ešte pred koncom obdobia (p2)
                // toto by malo riešiť (vid mantis 1202) čiastočne ak je ziak pocas celeho obdobia aktivny, no neskôr je prerusený
                // ALE: nie je riesenie pre (vid mantis 1728) ak je ziak pocas celeho obdobia prerusený, no neskôr je aktivny
                if (parameter == PrerusenieParameter.ZADAVANIE_ZNAMOK) {
                    if (nazovObdobia == "V1" || nazovObdobia == "V2") {
                        if (p2 != null && p2.Data.SplnaParameter(m_Form, parameter)) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool FiltrujPrerusenehoZiaka(MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow gr, DateTime datumOd, DateTime datumDo, string obdobie, PrerusenieParameter parameter) {
            AgendaIntervaly<AgendaIntervalPrerusenieStudia> pis = AgendaIntervaly<AgendaIntervalPrerusenieStudia>.Init(er, gr);
            // With no interruption intervals on either row there is nothing to match, so the
            // result is false without computing period dates.
            if (pis == null || pis.GetIntervaly() == null || pis.GetIntervaly().Count == 0) { return false; }

            return FiltrujPrerusenehoZiaka(pis, datumOd, datumDo, obdobie, parameter);
        }

        public bool FiltrujPrerusenehoZiakaStudentIDYearIDKopia(int StudentID, int YearID, int Kopia, PrerusenieParameter parameter) {
            MainDataSet.StudentGlobalRow gr = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(StudentID, Kopia);
            MainDataSet.StudentExtraRow er = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, YearID, Kopia);
            // Passing DateTime.MinValue as the end forces the single-moment branch, so this
            // answers whether the student is interrupted right now.
            return this.FiltrujPrerusenehoZiaka(er, gr, DateTime.Now, DateTime.MinValue, null, parameter);
        }

        public bool FiltrujOdidenehoZiakaStudentIDYearID(int StudentID, int YearID, PrerusenieParameter parameter) {
            // The rows are selected by StudentID alone and the first match is used whatever its
            // Kopia. That row's Kopia, or 0 when nothing matched, is then used for the
            // interruption check.
            MainDataSet.StudentGlobalRow[] grs = (MainDataSet.StudentGlobalRow[])m_Form.GetDataSet().StudentGlobal.Select("StudentID=" + StudentID);
            MainDataSet.StudentGlobalRow gr = grs.Length > 0 ? grs[0] : null;
            if (gr != null && m_Form.FiltrujOdidenehoZiaka(null, gr, null, YearID, parameter)) {
                return true;
            }

            if (FiltrujPrerusenehoZiakaStudentIDYearIDKopia(StudentID, YearID, gr != null ? gr.Kopia : 0, parameter)) {
                return true;
            }

            return false;
        }

        public bool FiltrujOdidenehoZiakaStudentIDYearIDKopia(int StudentID, int YearID, int Kopia, PrerusenieParameter parameter) {
            return FiltrujOdidenehoZiakaStudentIDYearIDKopia(StudentID, YearID, Kopia, null, parameter);
        }

        public bool FiltrujOdidenehoZiakaStudentIDYearIDKopia(int StudentID, int YearID, int Kopia, string obdobie, PrerusenieParameter parameter) {
            // The left-or-not-started test on the global row runs first. The interruption test
            // still runs when no global row exists, using whatever extra row is found.
            MainDataSet.StudentGlobalRow gr = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(StudentID, Kopia);
            if (gr != null && m_Form.FiltrujOdidenehoZiaka(null, gr, obdobie, YearID, parameter)) {
                return true;
            }

            MainDataSet.StudentExtraRow er = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, YearID, Kopia);
            if (FiltrujPrerusenehoZiaka(er, gr, obdobie, YearID, parameter)) {
                return true;
            }

            return false;
        }

        public bool FiltrujOdidenehoZiaka(MainDataSet.StudentRow sr) {
            if (sr == null) { return false; }

            // A null student row gives false. Otherwise the check uses the row's own year and
            // copy, no period name and the NEZADANY parameter.
            return this.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, null, PrerusenieParameter.NEZADANY);
        }

        public bool FiltrujOdidenehoZiaka(MainDataSet.StudentRow sr, PrerusenieParameter parameter) {
            if (sr == null) { return false; }

            return this.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, null, parameter);
        }

        public bool FiltrujOdidenehoZiaka(MainDataSet.StudentRow sr, string obdobie, PrerusenieParameter parameter) {
            if (sr == null) { return false; }

            return this.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, obdobie, parameter);
        }

        public bool FiltrujOdidenehoZiaka(MainDataSet.StudentRow sr, DateTime zaciatokObdobia, DateTime koniecObdobia, string obdobie, PrerusenieParameter parameter) {
            if (sr == null) { return false; }

            // This overload passes the explicit start and end dates on, rather than deriving them
            // from a period name.
            return this.FiltrujOdidenehoZiaka(sr.StudentID, sr.YearID, sr.Kopia, zaciatokObdobia, koniecObdobia, obdobie, parameter);
        }

        public bool FiltrujOdidenehoZiaka(MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow sgr, string obdobie, int YearID, PrerusenieParameter parameter) {

            // The copy lets the end-of-study block rewrite the period, for example to "V2", and
            // then put back the caller's value. The start-of-study block and the interruption
            // check therefore see the original period.
            string obdobieOriginal = obdobie; // podl. potreby sa meni !!!

            // prve 2 if su kvoli MaturitantovProfileFiltra, ktory nema studentextra a bude v nich null hodnota

            if (sgr != null) {
                if (!sgr.Isp_koniec_studiaNull()) {
                    if (obdobie == null || obdobie == "") {
                        // With no period, the study end is compared only when the school's
                        // recalculated year is the requested one. If the recalculated year is
                        // later, the requested year is past and the check continues as if period
                        // V2 had been asked for.
                        int recalcYearID = m_Form.m_DataManag.RecalcSchoolYearSkola();
                        if (recalcYearID == YearID) {
                            if (sgr.p_koniec_studia < DateTime.Now) {
                                bool isMaturant = JeMaturant(sgr.StudentID, YearID);
                                bool isZaverecnaSkuska = JeZaverecnaSkuska(sgr.StudentID, YearID);
                                bool isAbsolventskaSkuska = JeAbsolventskaSkuska(sgr.StudentID, YearID);
                                DateTime datV2 = ZnamkyDataGrid.GetObdobieKoniecDatum(this, "V2", YearID, isMaturant, isZaverecnaSkuska, isAbsolventskaSkuska);
                                // While the end of V2 still lies in the future, any study end
                                // already past counts as left. Once V2 is over, only a study end
                                // before the end of V2 counts.
                                if (datV2 > DateTime.Now) {
                                    return true;
                                }
                                if (sgr.p_koniec_studia < datV2) {
                                    return true;
                                }
                            }
                        } else if (recalcYearID > YearID) {
                            obdobie = "V2";
                        }
                    }
                    if (obdobie != null && obdobie != "") {
                        DateTime datObd = ZnamkyDataGrid.GetObdobieZaciatokDatum(this, obdobie, YearID);
                        // A study end on or before the period start means the student left before
                        // the period began.
                        if (sgr.p_koniec_studia <= datObd) {
                            return true;
                        }
                        // For non-month periods a study end anywhere before the period end also
                        // counts. Month periods only use the start comparison above.
                        if (!obdobie.StartsWith("mesiac")) {
                            bool isMaturant = JeMaturant(sgr.StudentID, YearID);
                            bool isZaverecnaSkuska = JeZaverecnaSkuska(sgr.StudentID, YearID);
                            bool isAbsolventskaSkuska = JeAbsolventskaSkuska(sgr.StudentID, YearID);
                            DateTime datObd2 = ZnamkyDataGrid.GetObdobieKoniecDatum(this, obdobie, YearID, isMaturant, isZaverecnaSkuska, isAbsolventskaSkuska);
                            if (sgr.p_koniec_studia < datObd2) {
                                return true;
                            }
                        }
                    }
                    obdobie = obdobieOriginal;
                }

                if (!sgr.Isp_zaciatok_studiaNull()) {
                    if (obdobie == null || obdobie == "") {
                        int recalcYearID = m_Form.m_DataManag.RecalcSchoolYearSkola();
                        // With no period, when the recalculated year differs from the current
                        // year, a student counts as not yet started if study begins on or after 1
                        // September of the following year. For example, a recalculated year Y
                        // gives a cut-off of 1 September of Y+1.
                        if (recalcYearID != m_CurrentYear) {
                            if (sgr.p_zaciatok_studia >= new DateTime(recalcYearID + 1, 9, 1)) {
                                return true;
                            }
                        } else if (m_CurrentYear == YearID) {
                            // When the recalculated year matches the current year and that is the
                            // requested year, only a study start later than now counts.
                            if (sgr.p_zaciatok_studia > DateTime.Now) {
                                return true;
                            }
                        }
                    } else {
                        bool isMaturant = JeMaturant(sgr.StudentID, YearID);
                        bool isZaverecnaSkuska = JeZaverecnaSkuska(sgr.StudentID, YearID);
                        bool isAbsolventskaSkuska = JeAbsolventskaSkuska(sgr.StudentID, YearID);
                        // While grades are shown and the active dataset is the non-print one, the
                        // end of V2 replaces the end of V1. The comment below says this is because
                        // the end of V1 cannot be computed there.
                        if ((obdobie == "V1") && (m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY) && (m_Form.GetDataSet() == m_Form.GetNonPrintDataSet())) {
                            // specialny pripad - export z V1 do V2, kde v samostatnom mode nemame DS na to, aby sme vyratali koniec V1
                            // tj. v exporte sa pouziva GetNonPrintDataSet, ale uz je to v rezime mam jednu DS
                            // koniec V1 resp. konic 1. polroka = koniec V2 resp. koniec 2. polroka
                            obdobie = "V2";
                        }
                        DateTime datObd = ZnamkyDataGrid.GetObdobieKoniecDatum(this, obdobie, YearID, isMaturant, isZaverecnaSkuska, isAbsolventskaSkuska);
                        // A study start on or after the period end means the student had not
                        // started within the period.
                        if (sgr.p_zaciatok_studia.CompareTo(datObd) >= 0) {
                            return true;
                        }
                    }
                    obdobie = obdobieOriginal;
                }

            }

            // The interruption check runs with the period restored to the caller's value, whether
            // or not either date block ran.
            if (FiltrujPrerusenehoZiaka(er, sgr, obdobie, YearID, parameter)) {
                return true;
            }

            return false;
        }

        public bool FiltrujOdidenehoZiakaStudentIDKopia(int StudentID, int Kopia, DateTime zaciatokObdobia, DateTime koniecObdobia, PrerusenieParameter parameter) {
            // The school year is taken from the start date: September and later belong to that
            // calendar year, earlier months to the year before. For example, a start in October of
            // year Y gives Y, and March of Y gives Y-1.
            int YearID = zaciatokObdobia.Month >= 9 ? zaciatokObdobia.Year : zaciatokObdobia.Year - 1;
            return this.FiltrujOdidenehoZiaka(StudentID, YearID, Kopia, zaciatokObdobia, koniecObdobia, null, parameter);
        }

        public bool FiltrujOdidenehoZiaka(int StudentID, int YearID, int Kopia, DateTime zaciatokObdobia, DateTime koniecObdobia, string obdobie, PrerusenieParameter parameter) {
            MainDataSet.StudentGlobalRow gr = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(StudentID, Kopia);
            // The global row is looked up by StudentID and Kopia. The extra row also needs the
            // year, so it can be missing even when the global row exists.
            if (gr != null && m_Form.FiltrujOdidenehoZiaka(null, gr, zaciatokObdobia, koniecObdobia, obdobie, parameter)) {
                return true;
            }

            MainDataSet.StudentExtraRow er = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, YearID, Kopia);
            if (FiltrujPrerusenehoZiaka(er, gr, zaciatokObdobia, koniecObdobia, obdobie, parameter)) {
                return true;
            }

            return false;
        }

        // toto je akoze volane iba s tymito datumami, teda nie je to pouzite na filtrovanie znamok, chyb - preto aj nieje dolezite zohladnit obdobie
        public bool FiltrujOdidenehoZiaka(MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow sgr, DateTime zaciatokObdobia, DateTime koniecObdobia, string obdobie, PrerusenieParameter parameter) {
            // prve 2 if su kvoli MaturitantovProfileFiltra, ktory nema studentextra a bude v nich null hodnota
            if (sgr != null) {
                if (!sgr.Isp_koniec_studiaNull()) {
                    // A study end on or before the start of the span means the student had already
                    // left.
                    if (sgr.p_koniec_studia.CompareTo(zaciatokObdobia) <= 0) {
                        return true;
                    }
                }
                if (!sgr.Isp_zaciatok_studiaNull()) {
                    // For a single-day span, the end moves to 23:00 of that day, so a study start
                    // earlier that day does not exclude the student. For example, a start and end
                    // both at midnight of day D become D 00:00 to D 23:00.
                    if (zaciatokObdobia == koniecObdobia) {
                        // hodina na konci je povaovana za posledny moment v danom zobrazovanom obdobi, vyuzitie napr. v ZnamkyDataGrids (DocChecky)
                        koniecObdobia = zaciatokObdobia.Date.AddHours(23);
                    }
                    if (sgr.p_zaciatok_studia.CompareTo(koniecObdobia) >= 0) {
                        return true;
                    }
                }
            }

            // The same dates, possibly with the end moved to 23:00, go on to the interruption
            // check.
            if (FiltrujPrerusenehoZiaka(er, sgr, zaciatokObdobia, koniecObdobia, obdobie, parameter)) {
                return true;
            }

            return false;
        }

        public bool FiltrujUcitela(MainDataSet.UcitelRow ur) {
            return FiltrujUcitela(ur, DateTime.Now);
        }

        public bool FiltrujUcitela(MainDataSet.UcitelRow ur, DateTime kedy) {
            // A teacher counts as outside the moment if employment starts after it or ended before
            // it. Either date can be missing, and a missing date is simply not checked.
            if (!ur.Isp_zamestnany_odNull()) {
                if (ur.p_zamestnany_od.CompareTo(kedy) > 0) {
                    return true;
                }
            }

            if (!ur.Isp_zamestnany_doNull()) {
                if (ur.p_zamestnany_do.CompareTo(kedy) < 0) {
                    return true;
                }
            }

            // Any non-zero maternity or interruption flag excludes the teacher regardless of the
            // date passed in.
            if (!ur.Isp_materskaNull() && ur.p_materska != 0) {
                return true;
            }

            if (!ur.Isp_prerusenieNull() && ur.p_prerusenie != 0) {
                return true;
            }

            return false;
        }

        public bool FiltrujKomisiu(MainDataSet.KomisiaRow kr) {
            return FiltrujKomisiu(kr, DateTime.Now);
        }

        public bool FiltrujKomisiu(MainDataSet.KomisiaRow kr, DateTime kedy) {
            if (!kr.Isp_platnost_odNull()) {
                // A commission counts as outside the moment when its validity starts after it or
                // ends before it. Both boundaries are inclusive for validity, so a commission
                // starting exactly at the moment is kept.
                if (kr.p_platnost_od.CompareTo(kedy) > 0) return true;
            }
            if (!kr.Isp_platnost_doNull()) {
                if (kr.p_platnost_do.CompareTo(kedy) < 0) return true;
            }
            return false;
        }

        public bool FiltrujKomisiu(MainDataSet.KomisiaZaverAbsolRow kr) {
            return FiltrujKomisiu(kr, DateTime.Now);
        }

        public bool FiltrujKomisiu(MainDataSet.KomisiaZaverAbsolRow kr, DateTime kedy) {
            // Same validity rule as for the other commission table, applied to the final and
            // graduation-exam commission rows.
            if (!kr.Isp_platnost_odNull()) {
                if (kr.p_platnost_od.CompareTo(kedy) > 0) return true;
            }
            if (!kr.Isp_platnost_doNull()) {
                if (kr.p_platnost_do.CompareTo(kedy) < 0) return true;
            }
            return false;
        }

        public void menuImportISIC_Click() {
            // All five import and export card commands require the same basic right and show the
            // no-right message otherwise.
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC)) { m_Form.m_UserRights.MessageBoxNoRight(this); return; }
            menuHromadneVsetky_Click("ImportISIC");
        }

        public void menuImportITIC_Click() {
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC)) { m_Form.m_UserRights.MessageBoxNoRight(this); return; }
            menuHromadneVsetky_Click("ImportITIC");
        }

        public void menuExportISIC_Click() {
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC)) { m_Form.m_UserRights.MessageBoxNoRight(this); return; }
            // The boolean picks between the two export variants: true for the student command,
            // false for the teacher command.
            m_DataCheck.ISICexport(true);
        }

        public void menuExportITIC_Click() {
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC)) { m_Form.m_UserRights.MessageBoxNoRight(this); return; }
            m_DataCheck.ISICexport(false);
        }

        public void menuExportISICITICfotky_Click() {
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC)) { m_Form.m_UserRights.MessageBoxNoRight(this); return; }
            frmISICexport.ConnectISICServer(m_Form, "fotky", null);
        }

        public void menuZvonenie_Click() {
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)) { m_UserRights.MessageBoxNoRight(this); return; }
            frmZvonenieKalendar frmCal = new frmZvonenieKalendar(this);
            frmCal.ShowDialog(this);
            frmCal.Dispose();
        }

        public void menuZnamkyPoctyPrehlad_Click() {
            if (!CheckRegistrationAndAdmin(this)) { return; }
            ShowBasicType(12);
        }

        public void menuZriadSkolaAktualizuj_Click() {
            // backward check
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)) { m_UserRights.MessageBoxNoRight(this); return; }
            // When the current year differs from the founder's recalculated year, the user must
            // confirm. No and Cancel both abort the update.
            if (m_CurrentYear != m_DataManag.RecalcSchoolYearZriadovatel()) {
                DialogResult dr = evberaMessageBox.Show(this, "Aktualizujete údaje z neaktuálneho školského roku. Chcete pokračovať?",
                    "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes) { return; }
            }
            frmZriadSkola.AktualizujVsetky(this, false);
        }

        public void menuZoznamKlientov_Click() {
            if (!CheckRegistrationAndAdmin(this)) { return; }
            frmZoznamKlientov frm = new frmZoznamKlientov(this, true);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        public void menuTestVykonu_Click() {
            if (!CheckRegistrationAndAdmin(2011, this)) { return; }
            frmTestVykonu frm = new frmTestVykonu(this);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        public void menuDochTerminal_Click() {
            if (!CheckRegistration(this)) { return; }
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKOVY_SYSTEM)) {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            agenda2.Dochadzka.frmDochTerminal frmDT = new Dochadzka.frmDochTerminal(this);
            frmDT.ShowDialog();
            frmDT.Dispose();
        }

        public void menuPritomnostUcitelov_Click() {
            if (!CheckRegistration(this)) { return; }
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKOVY_SYSTEM)) {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            agenda2.Dochadzka.FormStavUcitelov frmSU = new Dochadzka.FormStavUcitelov(this);
            frmSU.ShowDialog();
            frmSU.Dispose();
        }

        public agenda2.Pristup.PristupManagement GetPristupManagement() {
            // Created on the first call and reused after that, so every caller shares one instance
            // for the life of the form. The same pattern holds for the attendance and timetable
            // managers below.
            if (m_PristupManagement == null) {
                m_PristupManagement = new Pristup.PristupManagement(this);
            }
            return m_PristupManagement;
        }

        public agenda2.Dochadzka.DochManagement GetDochManagement() {
            if (m_DochManagement == null) {
                m_DochManagement = new Dochadzka.DochManagement(this);
            }
            return m_DochManagement;
        }

        public agenda2.Rozvrh.RozvrhManagement GetRozvrhManagement() {
            if (m_RozvrhManagement == null) {
                m_RozvrhManagement = new Rozvrh.RozvrhManagement(this);
            }
            return m_RozvrhManagement;
        }

        public void menuImportSNR_Click() {
            GetDochManagement().ImportSRNCislaPreIsicItic();
        }

        public void menuExportDochadzkaCymeZa_Click() {
            // These exports need only admin status, without the registration check used by the
            // other admin commands.
            if (!CheckAdmin(this)) { return; }
            DochadzkaEduConnect.Export(this);
        }

        public void menuExportZriadovatelData_Click() {
            frmZriadSkola.ExportZriadovatelData(this);
        }

        public void menuVykazCestovne_Click() {
            frmCestovneVykaz.Export(this);
        }

        public void menuImportZriadovatelData_Click() {
            frmZriadSkola.ImportZriadovatelData(this);
        }

        public void menuExportLorbeniaOsoby_Click() {
            if (!CheckAdmin(this)) { return; }
            ExportLorbenia.Export(this, ExportLorbenia.Format.OSOBYZFO);
        }

        public void menuExportLorbeniaFinancovanie_Click() {
            if (!CheckAdmin(this)) { return; }
            ExportLorbenia.Export(this, ExportLorbenia.Format.FINANCOVANIE);
        }

        public void menuPoslatSMSky_Click() {
            HT.menuPoslatSMSky_Click();
        }

        public void menuSynchronizovatQuickFix_Click() {
            if (!CheckRegistrationAndAdmin(this)) { return; }
            // The flag is set before the notice, so it takes effect for the next synchronization
            // even if the notice is closed at once. The last argument is passed through to the
            // message box unchanged.
            m_quickSynchroFixEnabled = true;
            evberaMessageBox.Show(this, "Pri následnom synchronizovaní údajov s www stránkou bude možné nenačítateľné zmeny ignorovať.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information, 1500);
        }
    }
}

/*
 * Moves edits from the grid's working table tZnamky into the main data set and provides grid-wide
 * helper actions. SaveZnamka builds a ZnamkaMesiac from one row's subject cell and its event cells
 * and writes it into a Znamky row. SaveDochadzka does the same for the two absence cells and a
 * Dochadzka row. Both compare each cell's Current and Original row versions, so they need tZnamky
 * to still hold unaccepted changes, and both report whether they changed the data set.
 * KopirujZnamkyPolrok1na2, AutomatickyStlpec and the event-clearing menu only rewrite tZnamky
 * cells and call SetModifiedFlag, leaving the save to a later pass through these methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;

using DevComponents.DotNetBar;

using MainTools;




namespace agenda2
{
    public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
    {
        /// <summary>
        /// Returns true only when a Znamky row was written or inserted. Returns false when nothing
        /// changed, the column is absent, or the checks below block the save. riadok is an index
        /// into the tZnamky rows and must be in range.
        /// </summary>
        private bool SaveZnamka(int PredmetID, xTrPr.PredmetTyp TypID, int riadok)
        {
            // The grid column name carries the subject type except for behaviour or an undefined
            // type: for example PredmetID 12 with type value 2 gives "12_2", while behaviour gives
            // just its ID.
            string sPredmetIDs = PredmetID.ToString();
            if (TypID != xTrPr.PredmetTyp.TypNedefinovany && PredmetID != Const.PREDMET_SPRAVANIE_ID)
                sPredmetIDs += "_" + ((int)TypID).ToString();

            DataRow DR = m_DSZnamky.Tables["tZnamky"].Rows[riadok];

            // A subject that has no column in the current view cannot be saved from this row.
            if (!DR.Table.Columns.Contains(sPredmetIDs))
                return false;

            // Reading the Original version needs the row to have an original version. A row still
            // in the Added state throws here.
            object objNew = DR[sPredmetIDs, DataRowVersion.Current];
            object objOriginal = DR[sPredmetIDs, DataRowVersion.Original];
            bool bChanged = objOriginal != objNew;
            string sChanged = objNew.ToString();

            // Collects the subject value followed by one "{;}ID:value" segment per non-empty event
            // cell. For example, "1" with event 345 holding "2" gives "1{;}345:2", which
            // ZnamkaMesiac parses below.
            StringBuilder sb = new StringBuilder(sChanged);

            // Event cells count only outside the certificate view. The loop takes only this
            // subject's real event columns, skipping summary columns, columns that came from the
            // web and columns with event ID 0.
            if (!IsPohladVysvedcenie() && ExistujeUdalostSingleColumn())
            {
                foreach (ZnamkyDataGridStlpecUdalost lUdalostiCol in m_udalosti)
                {
                    if (lUdalostiCol.Sumarny == false && lUdalostiCol.ZWebu == false && lUdalostiCol.ZnamkyUdalostID != 0 && lUdalostiCol.PredmetID == PredmetID)
                    {
                        string lZnamkyUdalostID_s = lUdalostiCol.ZnamkyUdalostID.ToString();
                        // Event cells are keyed "PredmetID#UdalostID", for example "12#345".
                        string sKey = PredmetID.ToString() + "#" + lZnamkyUdalostID_s;
                        object objNew2 = m_DSZnamky.Tables["tZnamky"].Rows[riadok][sKey, DataRowVersion.Current];
                        object objOriginal2 = m_DSZnamky.Tables["tZnamky"].Rows[riadok][sKey, DataRowVersion.Original];
                        string value = objNew2.ToString();
                        if (value != "")
                        {
                            // Records that this event received a value during the current save.
                            m_savingZnamkyPrazdneUdalosti[lUdalostiCol.ZnamkyUdalostID] = false;
                            sb.Append("{;}" + lZnamkyUdalostID_s + ":" + objNew2);
                        }
                        // An emptied event cell adds no segment but still marks the row changed,
                        // so clearing a grade is saved as well.
                        if (objNew2 != objOriginal2)
                            bChanged = true;

                    }
                }
            }

            // bChanged can only be set to true by the event loop, never cleared, so one changed
            // cell is enough to continue.
            if (bChanged == false)
                return false;


            int StudentID = (int)m_DSZnamky.Tables["tZnamky"].Rows[riadok]["StudentID"];
            // The data set column that receives the value comes from the current view (m_Pohlad),
            // not from the row.
            string StlpecNaVysvedceni = m_Kategorie[m_Pohlad, 1];
            int Kopia = (int)m_DSZnamky.Tables["tZnamky"].Rows[riadok]["Kopia"];

            // The Znamky row is keyed by this redirected ID. A result of 0 leaves nothing to write
            // into.
            int iPredmetIDOriginal = RedirectPredmetID(PredmetID, StudentID, m_Form.m_CurrentYear, Kopia);
            if (iPredmetIDOriginal == 0)
                return false;

            // This lookup uses Const.STUDENT_PREDMET_NEMA as the teacher ID. If that assignment
            // row exists with p_uci_sa null or 0, the save is refused.
            MainDataSet.StudentPredmetRow studPredRowsCheck = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID, StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
            if (studPredRowsCheck != null)
            {
                if (studPredRowsCheck.Isp_uci_saNull() || studPredRowsCheck.p_uci_sa == 0)
                    return false;
            }

            int userid = m_Form.m_UserRights.GetUserID();
            // A user ID of -1 skips the per-teacher check. Otherwise the teacher's own assignment
            // row for this subject can block the save in the same way.
            if (userid != -1)
            {
                studPredRowsCheck = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID, StudentID, userid, m_Form.m_CurrentYear);
                if (studPredRowsCheck != null)
                {
                    if (studPredRowsCheck.Isp_uci_saNull() || studPredRowsCheck.p_uci_sa == 0)
                        return false;
                }
            }


            // The lookup uses the redirected subject ID. The StudentPredmet checks above used the
            // grid's PredmetID.
            MainDataSet.ZnamkyRow znamkyRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(iPredmetIDOriginal, StudentID, m_Form.m_CurrentYear);

            // Stays false unless a branch below writes data; it is the method's final result.
            bool bZmenyOrPlatnaZnamka = false;
            ZnamkaMesiac znamkaMesiac = new ZnamkaMesiac(sb.ToString().Trim());

            // Only a value with at least one event is merged and filtered. Without events, the
            // stored value is either cleared or left alone below.
            if (znamkaMesiac.PocetUdalosti > 0)
            {
                if (znamkyRow != null)
                {
                    // Copying grade IDs from the stored value lets unchanged grades keep their
                    // existing IDs instead of appearing as new ones.
                    ZnamkaMesiac znamkaMesiacPovodna = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, StlpecNaVysvedceni);
                    znamkaMesiac.MergeZnamkaIDcka(znamkaMesiacPovodna);
                }

                // For each event that m_ezd holds for this student, subject and column and that is
                // also present in the new value, every one of its grades is removed. Removal is
                // tried by grade ID first and, if that fails, by grade text.
                if (m_ezd != null)       // mazanie znamok z webu
                {
                    ZnamkaMesiac znamkaMesiacMaybe = m_ezd.GetZnamkaMesiac(StudentID, PredmetID, StlpecNaVysvedceni);
                    if (znamkaMesiacMaybe != null && znamkaMesiacMaybe.PocetUdalosti > 0)
                    {
                        for (int i = 0; i < znamkaMesiacMaybe.PocetUdalosti; i++)
                        {
                            int iUdalostID = znamkaMesiacMaybe.UdalostID(i);
                            int iUdIndex = znamkaMesiac.NajdiUdalost(iUdalostID);
                            if (iUdIndex != -1)
                            {
                                for (int iZPocet = znamkaMesiacMaybe.PocetZnamok(i), iZIndex = 0; iZIndex < iZPocet; iZIndex++)
                                {
                                    int iZnamkaID = znamkaMesiacMaybe.ZnamkaID(i, iZIndex);
                                    if (!znamkaMesiac.ZmazZnamku(iUdalostID, iZnamkaID))
                                    {
                                        string znamka = znamkaMesiacMaybe.Znamka(i, iZIndex);
                                        znamkaMesiac.ZmazZnamku(iUdalostID, znamka);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A result of 1 or 2 selects the Typ1 or Typ2 column that stores the subject type. Any
            // other result leaves the type unrecorded.
            int iPohPolrok = KtoryJePolrok(StlpecNaVysvedceni);

            if (znamkyRow != null)
            {
                // The change time is stamped before the early returns, so it is updated even when
                // nothing else is written.
                znamkyRow.p_zmena = Tools.DateTimeDB(DateTime.Now);
                // With no events, an already null column means there is nothing to clear, and the
                // method returns false. Otherwise the empty value is written to clear the stored
                // grade.
                if (znamkaMesiac.PocetUdalosti == 0)
                {
                    if (znamkyRow[StlpecNaVysvedceni] == DBNull.Value)
                        return bZmenyOrPlatnaZnamka;

                    znamkaMesiac.UlozZnamkuAjExtra(m_Form, znamkyRow, StlpecNaVysvedceni);
                    return true;
                }

                bool bUlozit = false;
                string sTypStlpec = "";

                // Certificate columns V1 and V2 have their value normalised before being stored.
                if (StlpecNaVysvedceni == "V1" || StlpecNaVysvedceni == "V2")
                    znamkaMesiac.LegalizujZnamkuNaVysvedceni();

                if (iPohPolrok == 1)
                    sTypStlpec = "Typ1";
                else if (iPohPolrok == 2)
                    sTypStlpec = "Typ2";

                if (znamkyRow[StlpecNaVysvedceni] == DBNull.Value)
                    bUlozit = true;
                else if (sTypStlpec != "" && znamkyRow[sTypStlpec] != DBNull.Value && (int)znamkyRow[sTypStlpec] != (int)TypID)
                    bUlozit = true;
                else
                    bUlozit = true;

                if (bUlozit)
                {
                    // Stores the value and, for a known half-year, records the subject type shown
                    // in the grid alongside it.
                    znamkaMesiac.UlozZnamkuAjExtra(m_Form, znamkyRow, StlpecNaVysvedceni);
                    if (sTypStlpec != "")
                        znamkyRow[sTypStlpec] = (int)TypID;
                    bZmenyOrPlatnaZnamka = true;
                }
            }
            else if (znamkaMesiac.PocetUdalosti > 0)
            {
                // Reached only with no existing Znamky row and at least one event. With neither,
                // the method falls through and returns false.
                bZmenyOrPlatnaZnamka = true;

                // The new row is keyed by the redirected subject ID, the student and the current
                // year, matching the lookup above.
                MainDataSet.ZnamkyRow znamkyRowIns = m_Form.GetDataSet().Znamky.NewZnamkyRow();
                znamkyRowIns.PredmetID = iPredmetIDOriginal;
                znamkyRowIns.StudentID = StudentID;
                znamkyRowIns.YearID = m_Form.m_CurrentYear;

                if (StlpecNaVysvedceni == "V1" || StlpecNaVysvedceni == "V2")
                    znamkaMesiac.LegalizujZnamkuNaVysvedceni();

                if (iPohPolrok == 1)
                    znamkyRowIns.Typ1 = (int)TypID;
                else if (iPohPolrok == 2)
                    znamkyRowIns.Typ2 = (int)TypID;

                znamkaMesiac.UlozZnamkuAjExtra(m_Form, znamkyRowIns, StlpecNaVysvedceni);
                znamkyRowIns.p_zmena = Tools.DateTimeDB(DateTime.Now);
                // Inserted rows record the user. The update path above stamps only the time.
                znamkyRowIns.p_zmena_user = m_Form.m_UserRights.GetUserID();
                m_Form.GetDataSet().Znamky.AddZnamkyRow(znamkyRowIns);
            }

            return bZmenyOrPlatnaZnamka;

        }

        /// <summary>
        /// Writes the excused (chybanie_o) and unexcused (chybanie_n) absence cells of one row into
        /// a Dochadzka row with Typ 30, dated at the start of the selected period. Returns whether
        /// the data set changed. It is skipped in the all-subjects, certificate and classification
        /// views and for behaviour.
        /// </summary>
        private bool SaveDochadzka(int PredmetID, int riadok)
        {
            if (IsVsetkyPredmety() || IsPohladVysvedcenie() || IsPohladKlasifikacia())
                return false;

            if (PredmetID == Const.PREDMET_SPRAVANIE_ID)
                return false;

            string stringo_chybanie = "";
            string stringn_chybanie = "";

            object object_o_chybanie = m_DSZnamky.Tables["tZnamky"].Rows[riadok]["chybanie_o", DataRowVersion.Current];
            object object_o_chybanie_orig = m_DSZnamky.Tables["tZnamky"].Rows[riadok]["chybanie_o", DataRowVersion.Original];
            object object_n_chybanie = m_DSZnamky.Tables["tZnamky"].Rows[riadok]["chybanie_n", DataRowVersion.Current];
            object object_n_chybanie_orig = m_DSZnamky.Tables["tZnamky"].Rows[riadok]["chybanie_n", DataRowVersion.Original];

            // When neither absence cell changed, there is nothing to save.
            if (object_o_chybanie_orig == object_o_chybanie && object_n_chybanie_orig == object_n_chybanie)
                return false;

            stringo_chybanie = object_o_chybanie.ToString().Trim();
            stringn_chybanie = object_n_chybanie.ToString().Trim();

            int StudentID = (int)m_DSZnamky.Tables["tZnamky"].Rows[riadok]["StudentID"];
            // Tools.StrToDouble is given a default of 0, so a blank cell counts as 0.
            double osprav = Tools.StrToDouble(stringo_chybanie, 0);
            double neosprav = Tools.StrToDouble(stringn_chybanie, 0);

            MainDataSet.DochadzkaRow row = m_Form.GetDataSet().Dochadzka.FindByDatumPredmetIDStudentIDTypYearID(GetObdobieZaciatokDatum(m_Form, SelectedObdobie, m_Form.m_CurrentYear), PredmetID, StudentID, 30, m_Form.m_CurrentYear);
            // There are four outcomes. No row and both counts 0 returns false. No row and any
            // positive count inserts a row. An existing row with both counts 0 is deleted. An
            // existing row with any other counts is updated.
            if (row == null)
            {
                if (osprav > 0 || neosprav > 0)
                {
                    row = m_Form.GetDataSet().Dochadzka.NewDochadzkaRow();
                    row.Ospr = osprav;
                    row.Neosp = neosprav;
                    row.StudentID = StudentID;
                    row.PredmetID = PredmetID;
                    row.Typ = 30;
                    row.Datum = GetObdobieZaciatokDatum();
                    row.YearID = m_Form.m_CurrentYear;
                    row.p_zmena = Tools.DateTimeDB(DateTime.Now);
                    row.p_zmena_user = m_Form.m_UserRights.GetUserID();
                    // The ID comes from the same generator that supplies event and Vcelicka IDs.
                    row.DochadzkaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();

                    m_Form.GetDataSet().Dochadzka.AddDochadzkaRow(row);
                    return true;
                }
            }
            else
            {
                if (osprav == 0 && neosprav == 0)
                {
                    // Deleting instead of storing zeros keeps an empty period from leaving a row
                    // behind.
                    row.Delete();
                    return true;
                }
                row.Ospr = osprav;
                row.Neosp = neosprav;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds a new grading event for the selected subject through a dialog. Behaviour, locked
        /// grades, and current years at or above a fixed threshold while the continuous-entry
        /// preference is off are refused with a message.
        /// </summary>
        public void PridajZnamkyUdalost()
        {
            if (m_selectedPredmetID == Const.PREDMET_SPRAVANIE_ID)   // biznis logika
            {
                evberaMessageBox.Show(m_Form, "Predmet správanie nemá udalosti.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }

            if (!MoznoZnamkyMenitMessage())
                return;
            
            // When the preference is off, only the later years are blocked; earlier years continue
            // to the dialog.
            if (DataFormat.pref_znamkovanie_povolit_agenda_priebezne == false)
            {
                if (m_Form.m_CurrentYear >= 2013)
                {
                    evberaMessageBox.Show(m_Form, PriebezneZadavanieNepovoleneMsg, "evbeRa Agenda - Oznam");
                    return;
                }

            }
                       
            frmZnamkyUdalost dlgZnamkyUdalost = new frmZnamkyUdalost(m_Form, m_SelectedTrieda, m_selectedPredmetID, m_Kategorie[m_Pohlad, 1]);

            // On OK, the event row is added and written at once through UpdateDataRowSimple, then
            // the grid is rebuilt so the new event column appears. The dialog is disposed in
            // either case.
            DialogResult dlgResult = dlgZnamkyUdalost.ShowDialog(m_Form);
            if (dlgResult == DialogResult.OK)
            {
                MainDataSet.ZnamkyUdalostRow ZnamkyUdalostRowTemp = dlgZnamkyUdalost.ZnamkyUdalostRow;
                
                m_Form.GetDataSet().ZnamkyUdalost.AddZnamkyUdalostRow(ZnamkyUdalostRowTemp);
                m_Form.m_DataManag.UpdateDataRowSimple(ZnamkyUdalostRowTemp, "ZnamkyUdalost");

                FillDataGrid();
            }
            dlgZnamkyUdalost.Dispose();
        }



        public override DataTable GetDataTable()
        {
            return m_DSZnamky.Tables["tZnamky"];
        }

        /// <summary>
        /// Fills empty cells of one column with the grade from the other half-year.
        /// m_znamkyDoplnokPolrok holds the other half-year's values and m_znamkyDoplnokTeraz the
        /// current ones, both keyed "StudentID_column". It needs the certificate view for half-year
        /// 1 or 2 and the both-half-years display turned on.
        /// </summary>
        public void KopirujZnamkyPolrok1na2()
        {
            if (! IsPohladVysvedcenie())
            {
                evberaMessageBox.Show(m_Form, "Na kopírovanie známok treba najskôr zvoliť pohľad vysvedčenia 2. polrok.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }

            int iPohPolrok = KtoryJePolrok(SelectedObdobie);
            if (iPohPolrok != 2 && iPohPolrok != 1)
            {
                evberaMessageBox.Show(m_Form, "Na kopírovanie známok treba najskôr zvoliť pohľad vysvedčenia 2. polrok.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }

            // In half-year 1 the copy runs from the second half-year into the first, so it asks
            // for confirmation. Any answer but Yes stops.
            if (iPohPolrok == 1)
            {
                if (DialogResult.Yes != evberaMessageBox.Show(m_Form, "Máte zvolený 1. polrok. Známky sa teda budú kopírovať z druhého polroku do prvého. Chcete pokračovať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    return;
            }

            if (m_znamkyDoplnokUvadzat == false)
            {
                evberaMessageBox.Show(m_Form, "Známky sa dajú kopírovať, iba ak máte zapnuté zobrazovanie známok z oboch polrokov naraz.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }


            // With one subject selected, the column is the grid column mapped to "ID_Typ" or plain
            // "ID". In the all-subjects view it is the current cell's column, so no current row
            // leaves it null.
            string sColumnPredmet = null;
            if (!IsVsetkyPredmety())
            {
                string predmetID = SelectedPredmet.ToString();
                string predmetIDs = SelectedPredmet.ToString() + "_" + ((int)SelectedPredmetTyp).ToString();
                int size = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles.Count;
                for (int i = 0; i < size; i++)
                {
                    if (m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[i].MappingName == predmetIDs || m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[i].MappingName == predmetID)
                    {
                        sColumnPredmet = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[i].MappingName;
                        break;
                    }
                }
            }
            else
            {
                int iRiadok = m_Form.GetDataGridZnamky().CurrentRowIndex;
                if (iRiadok >= 0)
                {
                    int iColCell = m_Form.GetDataGridZnamky().CurrentCell.ColumnNumber;
                    string stlpec = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[iColCell].MappingName;

                    if (stlpec.StartsWith("p_ospravedlnene") || stlpec.StartsWith("p_neospravedlnene"))  {
                        sColumnPredmet = stlpec;
                    }
                    else {
                        sColumnPredmet = stlpec;
                    }

                }
            }

            if (sColumnPredmet == null)
            {
                evberaMessageBox.Show(m_Form, "Na kopírovanie známok treba vybrať predmet, ktorého známky sa budú kopírovať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);                
                return;
            }


            DataTable dt = m_DSZnamky.Tables["tZnamky"];
            if (dt == null || !dt.Columns.Contains(sColumnPredmet))
                return;

            int zmeny = 0;

            // Select() with no filter returns every row as an array.
            DataRow[] rows = dt.Select();
            foreach (DataRow row in rows)
            {
                int studId = (int)row["StudentID"];

                string studPredmet = studId+"_"+sColumnPredmet;
                // Missing keys read as null, and such students are skipped.
                string znamka1 = (string)m_znamkyDoplnokPolrok[studPredmet];
                string znamka2 = (string)m_znamkyDoplnokTeraz[studPredmet];
                // Copies only into an empty current cell whose other half-year value differs. For
                // example, other "2" and current "" copies "2". A current "3" is kept.
                if (znamka1 != null && znamka2 != null && znamka1 != znamka2 && znamka2 == "")
                {
                    // A cell is written only when jeZakazanePolicko returns the default value or
                    // HLAVNY_PREDMET; every other restriction keeps it unchanged.
                    TypZakazu retTypZak = jeZakazanePolicko(studId, (int)row["Kopia"], row["OdborID"], sColumnPredmet);
                    if (retTypZak == default(TypZakazu) || retTypZak == TypZakazu.HLAVNY_PREDMET)
                    {
                        row[sColumnPredmet] = znamka1;

                        zmeny++;
                    }
                }
            }

            if (zmeny == 0)
            {
                evberaMessageBox.Show(m_Form, "Nebola vykonaná žiadna zmena.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Only tZnamky was changed; the modified flag makes a later save push the copies
            // through SaveZnamka.
            SetModifiedFlag();

            evberaMessageBox.Show(m_Form, "Známky boli skopírované. Počet zmien: " + zmeny, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok", 2000);
        }

        /// <summary>
        /// Fills every empty cell of the selected column with the selected cell's value. When that
        /// cell is empty, a default is used: 0 for absence columns, "1" for behaviour, "a" for
        /// ethics or religion or subjects whose name ends in "výchova", and "1" for other subjects.
        /// </summary>
        public void AutomatickyStlpec()
        {

            DataGridCell selCell = m_Form.GetDataGridZnamky().CurrentCell;
            int col = selCell.ColumnNumber;
            // A column number below zero means no column is selected.
            string colName = col >= 0 ? m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[col].MappingName : null;
            if (colName == null)
            {
                evberaMessageBox.Show(m_Form, "Zvoľte stĺpec (bunku v stĺpci), ktorý sa má automaticky vyplniť.", "evbeRa Agenda - Oznam");
                return;
            }

            int rowi = m_Form.GetDataGridZnamky().CurrentRowIndex;
            object cellValue = null;
            if (rowi >= 0)
                cellValue = m_Form.GetDataGridZnamky()[rowi, col];

            if (cellValue == null || cellValue == DBNull.Value || (cellValue is string && (string)cellValue == ""))
            {


                if (colName.StartsWith("p_ospravedlnene") || colName.StartsWith("p_neospravedlnene"))
                {
                    cellValue = 0d;
                }
                else if (colName == Const.PREDMET_SPRAVANIE_ID.ToString())
                {
                    cellValue = "1";
                }
                else
                {
                    // The subject ID is the column name's prefix before the first "_", for example
                    // "12_2" gives "12" and then 12.
                    int predmetID = -1;
                    string s = colName;
                    {
                        int j = s.IndexOf("_");
                        if (j > 0)
                            s = s.Substring(0, j);
                    }
                    predmetID = Tools.StrToInt(s, -1);

                    if (predmetID != -1)
                    {
                        MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
                        if (predmetRow != null)
                        {
                            if (Predmet.JeEtikaCiNabozenstvo(predmetRow["p_meno"].ToString()) || predmetRow["p_meno"].ToString().Trim().EndsWith("výchova"))
                                cellValue = "a";
                            else
                                cellValue = "1";
                        }
                    }
                }
            }

            // Still empty here means the column's subject was not found, so no default could be
            // chosen.
            if (cellValue == null || cellValue == DBNull.Value || (cellValue is string && (string)cellValue == ""))
            {
                evberaMessageBox.Show(m_Form, "Zvoľte hodnotu (bunku v stĺpci), ktorá sa má automaticky vyplniť prázdnym políčkam.", "evbeRa Agenda - Oznam");
                return;
            }

            DataTable dt = m_DSZnamky.Tables["tZnamky"];
            if (dt == null || !dt.Columns.Contains(colName))
                return;

            int zmeny = 0;

            DataRow[] rows = dt.Select();
            foreach (DataRow row in rows)
            {
                int studId = (int)row["StudentID"];

                // Rows with a negative StudentID are never filled.
                if (studId >= 0)
                {
                    object rowValue = row[colName];
                    if (rowValue == null || rowValue == DBNull.Value || (rowValue is string && (string)rowValue == ""))
                    {
                        TypZakazu retTypZak = jeZakazanePolicko(studId, (int)row["Kopia"], row["OdborID"], colName);
                        // The same restriction filter as the half-year copy decides which empty
                        // cells may be written.
                        if (retTypZak == default(TypZakazu) || retTypZak == TypZakazu.HLAVNY_PREDMET)
                        {
                            row[colName] = cellValue;

                            zmeny++;
                        }
                    }
                }
            }

            if (zmeny == 0)
            {
                evberaMessageBox.Show(m_Form, "Nebola vykonaná žiadna zmena.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SetModifiedFlag();

            // The message shows the value used, for example 0 for absence columns.
            evberaMessageBox.Show(m_Form, "Hodnota " + cellValue.ToString() + " bola zadaná. Počet zmien: " + zmeny, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok", 2000);

        }


        /// <summary>
        /// Event parameters can be changed only when there are no unsaved grade edits. Edit opens
        /// the event stored for the menu. Delete empties that event's column in every grid row and
        /// marks the grid modified, so the next save clears those grades through SaveZnamka.
        /// </summary>
        private void itemUdalostMenu_Click(object sender, EventArgs e)
        {

            if (m_bModified)
            {
                evberaMessageBox.Show(m_Form, "Parametre udalostí sa dajú meniť iba keď sú všetky zmeny známok uložené.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (((ButtonItem)sender).Name == "bUdalostEdit")
            {
                EditujUdalost(m_itemUdalostMenu_UdalostID);
            }
            else if (((ButtonItem)sender).Name == "bUdalostDelete")
            {
                try
                {
                    // The row count is taken from m_Form.m_ZnamkyDG's table. Any exception during
                    // the clearing loop is swallowed and the modified flag is still set.
                    int pocet = m_Form.m_ZnamkyDG.m_DSZnamky.Tables["tZnamky"].Rows.Count;
                    for (int i = 0; i < pocet; i++)
                    {
                        m_Form.GetDataGridZnamky()[i, m_itemUdalostMenu_col] = "";
                    }
                }
                catch { /*nieco sa nezdarilo*/ }
                SetModifiedFlag();
            }
        }

        /// <summary>
        /// Returns true only for the note's owner, compared as text against the current user ID. If
        /// id_skoly_ok_cas is empty or the note has no p_datum, the owner may edit. If the setting
        /// is later than p_datum, a message is shown and false returned. Non-owners get false
        /// without a message.
        /// </summary>
        public static bool JeMozneEditovatVcelicku(MainForm m_Form, DataRowView row)
        {            
            if (row["UcitelID"].ToString() == m_Form.m_UserRights.GetUserID().ToString())  // povolene menit len vlastnikovi
            {
                string z = m_Form.m_DataManag.GetDBSetting("id_skoly_ok_cas");
                if (z == "" || row["p_datum"] == DBNull.Value) 
                {
                    return true;
                }
                else if (DataFormat.ParseDateTime(z).CompareTo((DateTime)row["p_datum"]) > 0)
                {
                    evberaMessageBox.Show(m_Form, "Uvedenú správu nie je možné meniť, pretože už bola prenesená na školskú www stránku.", "evbeRa Agenda - Oznam");
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds or edits a Vcelicka note for m_VcelickaMenu_StudentID in the selected subject. Both
        /// paths invalidate the cached Vcelicka fill and rebuild the grid after the dialog closes.
        /// </summary>
        private void itemVcelickaMenu_Click(object sender, EventArgs e)
        {
            int i;
            int StudentID = m_VcelickaMenu_StudentID;

            if (SelectedPredmet == -1)
            {
                // The naming preference is split on '|' and its second part is used in messages,
                // so it must contain at least two parts.
                evberaMessageBox.Show(m_Form, "Nie je možné editovať " + DataFormat.pref_vcelicky_pomenovanie.Split('|')[1].ToLower() + ", kým nie je zvolený konkrétny predmet", "evbeRa Agenda - Oznam");
                return;
            }

            if (((ButtonItem)sender).Name == "bVcelickaPridat")
            {
                if (m_Form.CheckRegistration2011(m_Form) == false)
                    return;

                if (!m_Form.m_UserRights.HasRightZnamkyTriedaPredmet(SelectedTrieda, SelectedPredmet))
                {
                    evberaMessageBox.Show(m_Form, "Nemáte právo pridávať nové " + DataFormat.pref_vcelicky_pomenovanie.Split('|')[1].ToLower(), "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else if (m_Form.m_UserRights.GetUserID() == -1)
                {
                    string msg = "Nové " + DataFormat.pref_vcelicky_pomenovanie.Split('|')[1].ToLower() + " môže pridávať iba prihlásený učiteľ, nie administrátor.";
                    MsgHelp m = new MsgHelp(msg, 1419);
                    m.ShowDialog(m_Form);
                    m.Dispose();
                    return;
                }

                // The row is added to the data set before the dialog opens so the DataView can
                // find it by ID. Cancelling deletes it again, and OK writes it through
                // UpdateDataRowSimple.
                MainDataSet.VcelickaRow row = m_Form.GetDataSet().Vcelicka.NewVcelickaRow();
                row.VcelickaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
                row.PredmetID = SelectedPredmet;
                row.StudentID = StudentID;
                row.UcitelID = m_Form.m_UserRights.GetUserID();
                row.YearID = m_Form.m_CurrentYear;
                row.p_datum = Tools.DateTimeDB(DateTime.Now);
                m_Form.GetDataSet().Vcelicka.AddVcelickaRow(row);
   
                System.Data.DataView dataView = new System.Data.DataView(m_Form.m_DataManag.GetDataTable("Vcelicka"));
                DataRowView dataRowView = null;
                // DataView.Find needs Sort set to the key column first. A result of -1 means the
                // note was not found, and no dialog opens.
                dataView.Sort = "VcelickaID";
                i = dataView.Find(row.VcelickaID);
                if (i >= 0)
                {
                    dataRowView = dataView[i];
                    frmVcelicka vcelickaDlg = new frmVcelicka(m_Form);
                    if (vcelickaDlg.Edit(dataRowView, null) == DialogResult.OK)
                    {
                        m_Form.m_DataManag.UpdateDataRowSimple(row);
                    }
                    else
                    {
                        row.Delete();
                    }
                    vcelickaDlg.Dispose();
                    m_Form.m_DataManag.m_tablesFillInfo.InvalidujFill("Vcelicka");
                    FillDataGrid();
                }
            }
            else if (((ButtonItem)sender).Name.StartsWith("bVcelickaEdit")) 
            {
                // Edit buttons carry the note's VcelickaID in their Tag.
                int VcelickaID = (int)((ButtonItem)sender).Tag;
                System.Data.DataView dataView = new System.Data.DataView(m_Form.m_DataManag.GetDataTable("Vcelicka"));
                DataRowView dataRowView = null;
                dataView.Sort = "VcelickaID";
                i = dataView.Find(VcelickaID);
                if (i >= 0)
                {
                    dataRowView = dataView[i];
                    frmVcelicka vcelickaDlg = new frmVcelicka(m_Form);

                    // The permission check may show its message before the dialog opens read-only.
                    vcelickaDlg.ReadOnly = ! JeMozneEditovatVcelicku(m_Form, dataRowView);

                    if (vcelickaDlg.Edit(dataRowView, null) == DialogResult.OK)
                    {
                        m_Form.m_DataManag.UpdateDataRowSimple(dataRowView, "Vcelicka");
                    }
                    vcelickaDlg.Dispose();
                    m_Form.m_DataManag.m_tablesFillInfo.InvalidujFill("Vcelicka");
                    FillDataGrid();
                }
            }


        }

    }
}

/*
 * Handles mouse clicks, popup menus and dialogs on the grade grid. Every handler reads the hit or
 * current cell and takes the student ID from grid column 0, and where it needs one, a copy number
 * from column 1. It then dispatches on the column's mapping name: positive IDs are student rows,
 * and -2, -3 and -4 are event rows. Popup menu handlers get their context from fields set just
 * before the menu opens. Edits go into the form's data set and are saved through
 * UpdateDataRowSimple, and several actions refuse to run while m_bModified shows unsaved grade
 * edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using agenda2;
using MainTools;

namespace agenda2
{
    public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
    {
        #region Menu

        #region MouseUp

        public void dataGrid_MouseUp(MouseEventArgs e)
        {
            // The hit test uses the mouse location from the event, so the popup built below
            // belongs to the cell under the cursor, not to the grid's current cell.
            DataGrid.HitTestInfo hit = m_Form.GetDataGridZnamky().HitTest(e.Location);

            // Both left and right buttons open the same menus, and other buttons are ignored.
            if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left) {
                if (hit.Type == DataGrid.HitTestType.Cell) {
                    int nRow = hit.Row;
                    // Clicks on a cell hit with no valid row index are ignored.
                    if (nRow < 0) {
                        return;
                    }
                    int nCol = hit.Column;
                    // Columns are identified by the mapping name of the first table style, not by
                    // their position, so columns can be reordered without breaking the dispatch
                    // below.
                    string strColumnName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[nCol].MappingName;
                    // Column 0 holds the student ID as an int; the cast throws if the cell holds
                    // anything else.
                    int nStudentID = (int)m_Form.GetDataGridZnamky()[nRow, 0];
                    // The Vcelicky column always ends with the return below, even when the row is
                    // not a student, so it never reaches the event menu code.
                    if (strColumnName == "Vcelicky") {
                        if (nStudentID > 0) {
                            m_Form.mainTooltip.SetToolTip(m_Form.GetDataGridZnamky(), "");
                            // Stored before the popup opens so that itemVcelickaMenu_Click knows
                            // which student the chosen item refers to.
                            m_VcelickaMenu_StudentID = nStudentID;
                            ButtonItem itemVcelickaMenu;
                            // The parent item has no text and serves only as the container whose
                            // sub-items form the popup.
                            ButtonItem itemVcelickaMenuMain = new ButtonItem();
                            // Pridanie vcelicky
                            itemVcelickaMenu = new ButtonItem("bVcelickaPridat");
                            itemVcelickaMenu.Text = "Pridať";
                            itemVcelickaMenu.Image = m_Form.GetImageBmp("Vcelicka");
                            // The add item and every edit item share one click handler; they
                            // differ by name ("bVcelickaPridat" versus "bVcelickaEdit" plus the
                            // ID), and edit items also carry the VcelickaID in Tag.
                            itemVcelickaMenu.Click += new System.EventHandler(this.itemVcelickaMenu_Click);
                            itemVcelickaMenuMain.SubItems.Add(itemVcelickaMenu);

                            // zname vcelicky studenta v tomto obdobi:
                            string strSQL = "StudentID=" + nStudentID;
                            // Half-year filter against the configured half-year boundary date: in
                            // the second half-year, rows dated on or after the boundary match, and
                            // otherwise only rows strictly before it. For student 7 in half-year
                            // 2, the filter reads "StudentID=7 AND p_datum>=" followed by the
                            // formatted boundary.
                            strSQL += " AND p_datum" + (KtoryJePolrok(SelectedObdobie) == 2 ? ">=" : "<") + MainTools.Tools.DateTimeInQuery(DataFormat.pref_datum_polrok_1);
                            // The subject condition is added only when a real subject (ID > 0) is
                            // selected; otherwise the items of all subjects are listed.
                            if (SelectedPredmet > 0) {
                                strSQL += " and PredmetID=" + SelectedPredmet;
                            }
                            // Sorting by p_datum makes the edit items appear in date order below
                            // the add item.
                            MainDataSet.VcelickaRow[] cartoonRows = (MainDataSet.VcelickaRow[])m_Form.GetDataSet().Vcelicka.Select(strSQL, "p_datum");
                            foreach (MainDataSet.VcelickaRow cartoonRow in cartoonRows) {
                                itemVcelickaMenu = new ButtonItem("bVcelickaEdit" + cartoonRow.VcelickaID);
                                itemVcelickaMenu.Tag = cartoonRow.VcelickaID;
                                // A null type becomes 0 before the lookup. Najdi can return null,
                                // so every use of vcelickaTyp below is guarded.
                                int nTypVcelicky = cartoonRow.Isp_typNull() ? 0 : cartoonRow.p_typ;
                                // An item counts as viewed once p_datum_view is set, and viewed
                                // items show the grayscale thumbnail instead of the colour one.
                                bool bViewed = !cartoonRow.Isp_datum_viewNull();
                                VcelickaTyp vcelickaTyp = VcelickaTyp.Najdi(nTypVcelicky);
                                if (vcelickaTyp != null && vcelickaTyp.Thumb16 != null) {
                                    itemVcelickaMenu.Image = bViewed ? vcelickaTyp.Thumb16grayscale : vcelickaTyp.Thumb16;
                                }
                                System.Text.StringBuilder txt = new System.Text.StringBuilder();
                                txt.Append(DataProp.GetDatumPropertyValue(cartoonRow.p_datum, "datum"));
                                // The label is the formatted date followed by the row's own
                                // non-blank text. Only when that text is missing or blank does it
                                // fall back to the type's text, and if neither exists the label is
                                // just the date.
                                if (!cartoonRow.Isp_textNull() && cartoonRow.p_text.Trim() != "") {
                                    txt.Append(" ");
                                    txt.Append(cartoonRow["p_text"].ToString().Trim());
                                }
                                else if (vcelickaTyp != null) {
                                    txt.Append(" ");
                                    txt.Append(vcelickaTyp.Text);
                                }
                                itemVcelickaMenu.Text = "Editovať: " + txt.ToString();

                                itemVcelickaMenu.Click += new System.EventHandler(this.itemVcelickaMenu_Click);
                                itemVcelickaMenuMain.SubItems.Add(itemVcelickaMenu);
                            }

                            // The popup is registered with the bar manager before it is shown at
                            // the screen cursor position.
                            m_Form.dotNetBarManager.RegisterPopup(itemVcelickaMenuMain);
                            itemVcelickaMenuMain.PopupMenu(Control.MousePosition);
                        }
                        return;
                    }

                    //---------------------------------------------------------
                    // udalosti
                    //---------------------------------------------------------
                    ZnamkyDataGridStlpecUdalost udalostStlpec;
                    DevComponents.DotNetBar.ButtonItem itemUdalostMenu;
                    DevComponents.DotNetBar.ButtonItem itemUdalostMenuMain;
                    // Rows with -2, -3 or -4 in column 0 are the event rows, and all three get the
                    // same edit/delete menu.
                    if (nStudentID == -2
                    || nStudentID == -3
                    || nStudentID == -4) {
                        // With no subject selected (-1), event rows get no menu.
                        if (SelectedPredmet == -1) {
                            return;
                        }
                        // Only columns registered in m_udalostiStlpce have a menu; any other
                        // column on an event row is silently ignored.
                        if (m_udalostiStlpce.ContainsKey(strColumnName)) {
                            udalostStlpec = m_udalostiStlpce[strColumnName];
                            // Read-only event columns, and columns whose event ID is 0, get no
                            // menu.
                            if (udalostStlpec.ReadOnly || udalostStlpec.ZnamkyUdalostID == 0) {
                                return;
                            }
                            // Stored so that itemUdalostMenu_Click, which runs after the user
                            // picks an item, knows the event and the grid column.
                            m_itemUdalostMenu_UdalostID = udalostStlpec.ZnamkyUdalostID;
                            m_itemUdalostMenu_col = nCol;

                            itemUdalostMenuMain = new DevComponents.DotNetBar.ButtonItem();
                            itemUdalostMenu = new DevComponents.DotNetBar.ButtonItem("bUdalostEdit");
                            itemUdalostMenu.Text = "Editovať udalosť";
                            // Edit and delete share this handler and are told apart only by their
                            // item names, "bUdalostEdit" and "bUdalostDelete".
                            itemUdalostMenu.Click += new System.EventHandler(this.itemUdalostMenu_Click);
                            itemUdalostMenuMain.SubItems.Add(itemUdalostMenu);

                            itemUdalostMenu = new DevComponents.DotNetBar.ButtonItem("bUdalostDelete");
                            itemUdalostMenu.Text = "Vymazať udalosť";
                            itemUdalostMenu.Click += new System.EventHandler(this.itemUdalostMenu_Click);
                            itemUdalostMenuMain.SubItems.Add(itemUdalostMenu);

                            m_Form.dotNetBarManager.RegisterPopup(itemUdalostMenuMain);
                            itemUdalostMenuMain.PopupMenu(Control.MousePosition);
                        }
                    }
                    //---------------------------------------------------------
                }
            }
        }

        #endregion

        #region dataGridZnamkyClicked

        /// <summary>
        /// A single click on the -2 event row cycles that event column's grading-mode text and
        /// touches only the grid cell; every other click returns without effect.
        /// </summary>
        public void dataGridZnamkyClicked()
        {
            int nRow = m_Form.GetDataGridZnamky().CurrentRowIndex;
            if (nRow < 0) {
                return;
            }

            int nCol = m_Form.GetDataGridZnamky().CurrentCell.ColumnNumber;
            string strColumnName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[nCol].MappingName;

            int nStudentID = (int)m_Form.GetDataGridZnamky()[nRow, 0];

            // In the report-card view, clicks never change anything.
            if (IsPohladVysvedcenie()) {
                return;
            }

            // udalosti
            if (nStudentID == -2) {
                if (SelectedPredmet == -1) {
                    return;
                }
                // The user needs write rights for the selected class and subject; without them the
                // click is ignored silently.
                UserRights.ReadEditFlag rw = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, SelectedPredmet);
                if (!UserRights.IsWrite(rw)) {
                    return;
                }
                // The event ID is the text after the first '#' in the column name. For a name
                // ending in "#15" the ID is 15; names without '#', names starting with "all@", and
                // IDs that do not parse to a positive number all return.
                int indexPod = strColumnName.IndexOf("#");
                if (indexPod < 0 || strColumnName.StartsWith("all@")) {
                    return;
                }
                int udalostID = MainTools.Tools.StrToInt(strColumnName.Substring(indexPod + 1), -1);
                if (udalostID <= 0) {
                    return;
                }

                MainDataSet.ZnamkyUdalostRow udalost = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostID);
                if (udalost == null) {
                    return;
                }
                // When a user ID is set (> 0), only that teacher's own events can be toggled;
                // events with no UcitelID stay editable by anyone.
                if (m_Form.m_UserRights.GetUserID() > 0 && !udalost.IsUcitelIDNull() && udalost.UcitelID != m_Form.m_UserRights.GetUserID()) {
                    return;
                }
                // When ongoing grading is disabled in the preferences, events of years from 2013
                // on are locked.
                if (DataFormat.pref_znamkovanie_povolit_agenda_priebezne == false && m_Form.m_CurrentYear >= 2013) {
                    return;
                }

                if (nStudentID == -2) {
                    // A trailing "*" is stripped before the comparison and put back on the new
                    // text, so "Body*" can become "Percentá*".
                    string oldName = m_Form.GetDataGridZnamky()[nRow, nCol].ToString();
                    string sOnlyHmotnost = "";
                    if (oldName.EndsWith("*")) {
                        sOnlyHmotnost = "*";
                        oldName = oldName.Substring(0, oldName.Length - 1);
                    }
                    // Cycles Body → Percentá → Známky → Body, skipping disabled modes. For
                    // example, "Známky" with points disabled and percentages enabled becomes
                    // "Percentá"; unknown text, or no enabled alternative, leaves strNewName empty
                    // and the cell unchanged.
                    string strNewName = "";
                    if (oldName == "Body") {
                        if (DataFormat.pref_znamkovanie_povolit_percenta) {
                            strNewName = "Percentá";
                        }
                        else if (DataFormat.pref_znamkovanie_povolit_znamky) {
                            strNewName = "Známky";
                        }
                    }
                    else if (oldName == "Známky") {
                        if (DataFormat.pref_znamkovanie_povolit_body) {
                            strNewName = "Body";
                        }
                        else if (DataFormat.pref_znamkovanie_povolit_percenta) {
                            strNewName = "Percentá";
                        }
                    }
                    else if (oldName == "Percentá") {
                        if (DataFormat.pref_znamkovanie_povolit_znamky) {
                            strNewName = "Známky";
                        }
                        else if (DataFormat.pref_znamkovanie_povolit_body) {
                            strNewName = "Body";
                        }
                    }
                    if (strNewName != "") {
                        // Only the grid cell changes here; SetModifiedFlag records it as an
                        // unsaved edit.
                        m_Form.GetDataGridZnamky()[nRow, nCol] = strNewName + sOnlyHmotnost;
                        SetModifiedFlag();
                    }
                }
            }
        }

        #endregion

        #region dataGridZnamkyDoubleClicked

        /// <summary>
        /// A double-click on an event row opens the event editor. On a student row it opens the
        /// read-only student card from the name column or the overall-assessment dialog from the
        /// p_prospech column.
        /// </summary>
        public void dataGridZnamkyDoubleClicked()
        {
            int nRow = m_Form.GetDataGridZnamky().CurrentRowIndex;
            if (nRow < 0) {
                return;
            }

            int nStudentID = (int)m_Form.GetDataGridZnamky()[nRow, 0];

            // udalosti:
            UserRights.ReadEditFlag cRights;
            if (nStudentID == -2
            || nStudentID == -3
            || nStudentID == -4) {
                // Event editing is blocked in the report-card view, and likewise when no subject
                // is selected.
                if (IsPohladVysvedcenie()) {
                    return;
                }
                if (SelectedPredmet == -1) {
                    return;
                }
                cRights = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, SelectedPredmet);
                // Unlike the single-click path, missing write rights are reported to the user
                // here.
                if (!UserRights.IsWrite(cRights)) {
                    evberaMessageBox.Show(m_Form, "Nemáte právo meniť parametre udalostí vybraného predmetu v tejto triede.", "Zorvix - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DataGridCell cell = m_Form.GetDataGridZnamky().CurrentCell;
                int nCol = cell.ColumnNumber; // aktualny stlpec

                string strColumnName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[nCol].MappingName;
                int indexPod = strColumnName.IndexOf("#");
                if (indexPod < 0 || strColumnName.StartsWith("all@")) {
                    return;
                }
                // An unparsable ID becomes -1, which EditujUdalost ignores. Execution then falls
                // through to the student block, which a negative ID skips.
                int nUdalostID = MainTools.Tools.StrToInt(strColumnName.Substring(indexPod + 1), -1);
                EditujUdalost(nUdalostID);
            }

            // známky:
            if (nStudentID > 0) {
                // Student data cannot be opened by double-click while grade edits are unsaved.
                if (m_bModified) {
                    return;
                }
                int nCol = m_Form.GetDataGridZnamky().CurrentCell.ColumnNumber; // aktualny stlpec
                if (nCol < 0) {
                    return;
                }

                string strColumnName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[nCol].MappingName;
                if (strColumnName == "StudentName") {
                    if (!m_Form.CheckRegistration2008(m_Form)) {
                        return;
                    }

                    int studentID = nStudentID;
                    // Column 1 holds the copy number; the student ID together with the copy number
                    // identifies the record.
                    int kopia = (int)m_Form.GetDataGridZnamky()[nRow, 1];

                    System.Data.DataRowView student = m_Form.m_DataManag.FindStudentDataRowView(studentID, kopia);

                    // The card opens only when the student is found and the user has the basic
                    // read right on student data, or read rights on the student's class. A DBNull
                    // TriedaID skips the class check, leaving only the basic right.
                    if (student != null && (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE) || (student["TriedaID"] != (object)DBNull.Value && UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje((int)student["TriedaID"]))))) {
                        frmStudent dlgStudent = new frmStudent(m_Form);
                        // The dialog is read-only and the grid is refilled after it closes.
                        dlgStudent.ReadOnly = true;
                        dlgStudent.Edit(student, null);
                        dlgStudent.Dispose();
                        FillDataGrid();
                    }
                }
                else if (strColumnName == "p_prospech") {
                    if (!m_Form.CheckRegistrationAndAdmin(2012, m_Form)) {
                        return;
                    }
                    int studentID = nStudentID;
                    int kopia = (int)m_Form.GetDataGridZnamky()[nRow, 1];

                    // Half-year 1 uses property "CelkoveHodnotenie1", and anything else uses
                    // "CelkoveHodnotenie2". Each value is stored per copy, student and year.
                    string propertyName = (KtoryJePolrok(SelectedObdobie) == 1) ? "CelkoveHodnotenie1" : "CelkoveHodnotenie2";
                    MainDataSet.StudentPropertyRow row = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia, propertyName, studentID, m_Form.m_CurrentYear);

                    string sProsp = "";
                    if (row != null && !row.IsdataNull()) {
                        sProsp = row.data;
                    }

                    // Gender defaults to 1 when the student row is missing or has no p_pohlavie.
                    // It selects the wording of the long assessment text and of the dialog.
                    int gender = 1;

                    MainDataSet.StudentRow sRow = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                    if (sRow != null && !sRow.Isp_pohlavieNull()) {
                        gender = sRow.p_pohlavie;
                    }

                    frmCelkoveHodnotenie dlg = new frmCelkoveHodnotenie();

                    string calculatedProspDlhe = null;
                    // The precomputed short code is turned into its long form using gender and
                    // m_nTypProspechu. Without a precomputed value the dialog shows an empty
                    // calculated assessment.
                    if (m_studentVypocitanyProspech.ContainsKey(studentID)) {
                        calculatedProspDlhe = (string)m_studentVypocitanyProspech[studentID];
                        calculatedProspDlhe = DataFormat.GetProspechStringLongFromShort(calculatedProspDlhe, gender, m_nTypProspechu);
                    }

                    // nastav info pre dlg
                    string strMessageDlg = "<b>Celkové hodnotenie</b>";
                    strMessageDlg += "<br />" + m_Form.m_DataFormat.GetStudentNameFull(sRow, true);
                    strMessageDlg += "<br />Vypočítané celkové hodnotenie: <b>" + calculatedProspDlhe + "</b>";
                    dlg.SetTextRod(strMessageDlg, gender);

                    dlg.CelkoveHodnotenie = sProsp;
                    DialogResult res = dlg.ShowDialog(m_Form);
                    string strProspech = dlg.CelkoveHodnotenie;
                    dlg.Dispose();

                    // Nothing is saved unless the dialog returns OK and the value actually differs
                    // from the stored one.
                    if (res == DialogResult.OK) {
                        if (strProspech != sProsp) {
                            // A missing property row is first created with its full key (student,
                            // year, copy, property) and added to the table, so the delete or
                            // assignment below always has a row.
                            if (row == null) {
                                row = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                                row.StudentID = studentID;
                                row.YearID = m_Form.m_CurrentYear;
                                row.Kopia = kopia;
                                row.Property = propertyName;
                                m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(row);
                            }
                            // An empty or null result deletes the property row, which removes the
                            // stored assessment; any other value overwrites data.
                            if (strProspech == null || strProspech == "") {
                                row.Delete();
                            }
                            else {
                                row.data = strProspech;
                            }
                            m_Form.m_DataManag.UpdateDataRowSimple(row);
                        }
                    }
                }
            }
        }

        #endregion

        #region EditujUdalost

        /// <summary>
        /// Opens the event edit dialog after a chain of guards: a positive ID, no unsaved grade
        /// edits, an existing event row, the current user's own event, not created externally, and
        /// a year not locked. Every guard except the first and the missing-row check explains
        /// itself in a message box.
        /// </summary>
        private void EditujUdalost(int ZnamkyUdalostID)
        {
            if (ZnamkyUdalostID <= 0) {
                return;
            }
            if (m_bModified) {
                evberaMessageBox.Show(m_Form, "Parametre udalostí sa dajú meniť iba keď sú všetky zmeny známok uložené."
                    , "Zorvix - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MainDataSet.ZnamkyUdalostRow row = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(ZnamkyUdalostID);
            if (row == null) {
                return;
            }
            if (m_Form.m_UserRights.GetUserID() > 0 && !row.IsUcitelIDNull() && row.UcitelID != m_Form.m_UserRights.GetUserID()) {
                evberaMessageBox.Show(m_Form, "Parametre môžete meniť iba vlastným udalostiam, nie cudzím (príslušným inému učiteľovi)."
                    , "Zorvix - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // When m_ezd is set and reports this event, the event was created in another
            // application, as the message states, and it cannot be edited here.
            if (m_ezd != null && m_ezd.ExistujeZnamkyUdalost(row.UdalostID)) {
                evberaMessageBox.Show(m_Form, "Udalosti zadané inde ako v Zorvixe nie je možné v Zorvixe meniť. Zmeňte ich prosím v aplikácii, v ktorej boli vytvorené (t.j. napríklad v internetovej žiackej knižke)."
                    , "Zorvix - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (DataFormat.pref_znamkovanie_povolit_agenda_priebezne == false && m_Form.m_CurrentYear >= 2013) {
                evberaMessageBox.Show(m_Form, PriebezneZadavanieNepovoleneMsg, "Zorvix - Oznam");
                return;
            }
            // The dialog works directly on the event row and receives the selected class plus the
            // event's own subject and month.
            frmZnamkyUdalost dlg1 = new frmZnamkyUdalost(m_Form, SelectedTrieda, row.PredmetID, row.Mesiac);
            dlg1.ZnamkyUdalostRow = row;
            DialogResult res = dlg1.ShowDialog(m_Form);
            bool bChanged = (res == DialogResult.OK);
            dlg1.Dispose();
            // Only an OK result saves the row to the ZnamkyUdalost table and refills the grid.
            if (bChanged) {
                m_Form.m_DataManag.UpdateDataRowSimple(row, "ZnamkyUdalost");
                FillDataGrid();
            }
        }

        #endregion

        #region ZnamkyKomisionalnaSkuska

        /// <summary>
        /// Creates or edits the first (poradie 1) commission exam record for the selected student's
        /// grade cell. This works only in the report-card view with all grade edits saved.
        /// </summary>
        public void ZnamkyKomisionalnaSkuska()
        {
            int nRow = m_Form.GetDataGridZnamky().CurrentRowIndex;
            if (nRow < 0) {
                evberaMessageBox.Show(m_Form, "Najprv zvoľte známku, ku ktorej sa bude komisionálna skúška vzťahovať.", "Zorvix - Oznam");
                return;
            }

            int nCol = m_Form.GetDataGridZnamky().CurrentCell.ColumnNumber; // aktualny stlpec

            int nStudentID = (int)m_Form.GetDataGridZnamky()[nRow, 0];
            if (nStudentID <= 0 || nCol < 0) {
                evberaMessageBox.Show(m_Form, "Najprv zvoľte známku, ku ktorej sa bude komisionálna skúška vzťahovať.", "Zorvix - Oznam");
                return;
            }
            if (m_bModified) {
                evberaMessageBox.Show(m_Form, "Známky musia byť uložené, aby sa dalo pokračovať.", "Zorvix - Oznam");
                return;
            }
            if (!IsPohladVysvedcenie()) {
                evberaMessageBox.Show(m_Form, "Záznam o komisionálnej skúške je možné vytvoriť iba ak je zvolený pohľad 'Vysvedčenie'.", "Zorvix - Oznam");
                return;
            }

            // The subject ID is the column name up to its first underscore, so "12_a" gives 12.
            // With no underscore, or one at position 0, the whole name is parsed, and a non-number
            // gives -1. The SelectedPredmet value assigned to PredmetID is always overwritten
            // here.
            string strColumnName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[nCol].MappingName;
            int StudentID = nStudentID;
            int PredmetID = SelectedPredmet;
            string tempStrPred = strColumnName;
            int indexUnderscore = tempStrPred.IndexOf('_'); // -1 ak neexistuje
            string strPredNoBottom = tempStrPred;
            if (indexUnderscore > 0) {
                strPredNoBottom = tempStrPred.Substring(0, indexUnderscore);
            }
            PredmetID = Tools.StrToInt(strPredNoBottom, -1);
            if (PredmetID == -1) {
                evberaMessageBox.Show(m_Form, "Zvoľte prosím predmet pre ktorý chcete vytvoriť záznam o komisionálnej skúške - napríklad kliknutím na známku žiaka.", "Zorvix - Oznam");
                return;
            }
            // Grades "5" and "-" proceed without a question. An empty cell or any other grade asks
            // first, and only Yes continues; No and Cancel both return.
            object cellvalue = m_Form.GetDataGridZnamky()[nRow, nCol];
            if (cellvalue == null || cellvalue == DBNull.Value || cellvalue.ToString() == "") {
                if (DialogResult.Yes != evberaMessageBox.Show(m_Form, "Chcete vytvoriť komisionálnu skúšku, aj ak známka nie je zadaná?"
                    , "Zorvix - Otázka"
                    , MessageBoxButtons.YesNoCancel
                    , MessageBoxIcon.Question)) {
                    return;
                }
            }
            else if (cellvalue.ToString() != "5"
                && cellvalue.ToString() != "-"
                && DialogResult.Yes != evberaMessageBox.Show(m_Form, "Chcete vytvoriť komisionálnu skúšku aj pre známku '" + cellvalue.ToString() + "'?"
                , "Zorvix - Otázka"
                , MessageBoxButtons.YesNoCancel
                , MessageBoxIcon.Question)) {
                return; // cancel
            }
            // Both the exam table and the KomisiaZaverAbsol table must load successfully, or
            // nothing happens.
            if (m_Form.m_DataManag.FillKomisionalnaSkuska() && m_Form.m_DataManag.FillSimple("KomisiaZaverAbsol")) {
                // The lookup key is order 1, current year, student, subject and half-year.
                MainDataSet.KomisionalnaSkuskaRow row = m_Form.GetDataSet().KomisionalnaSkuska.FindByporadieYearIDStudentIDPredmetIDpolrok(1, m_Form.m_CurrentYear, StudentID, PredmetID, GetPolrok());
                bool bNewRecord = false;
                if (row == null) {
                    row = m_Form.GetDataSet().KomisionalnaSkuska.NewKomisionalnaSkuskaRow();
                    row.PredmetID = PredmetID;
                    row.StudentID = StudentID;
                    row.polrok = GetPolrok();
                    row.YearID = m_Form.m_CurrentYear;
                    row.poradie = 1;
                    m_Form.GetDataSet().KomisionalnaSkuska.AddKomisionalnaSkuskaRow(row);
                    // A new row is saved at once so the DataView below can find it; bNewRecord
                    // lets a cancelled dialog undo the creation.
                    m_Form.m_DataManag.UpdateDataRowSimple(row);

                    bNewRecord = true;
                }
                // The dialog edits through a DataRowView, located by order, year, half-year,
                // subject and student.
                DataView myview = new DataView(m_Form.m_DataManag.GetDataTable("KomisionalnaSkuska"));
                // The Find keys must follow the Sort order: half-year, subject, student. If the
                // row is not found (-1), no dialog opens and the grid is not refilled.
                myview.RowFilter = "poradie = 1 AND YearID = " + m_Form.m_CurrentYear;
                DataRowView drowview = null;
                myview.Sort = "polrok,PredmetID,StudentID";
                int iin = myview.Find(new object[] { GetPolrok(), PredmetID, StudentID });
                if (iin >= 0) {
                    drowview = myview[iin];
                    // mame existujuci zaznam
                    frmKomisionalnaSkuska dlg = new frmKomisionalnaSkuska(m_Form);
                    if (dlg.Edit(drowview, null) == DialogResult.OK) {
                        m_Form.m_DataManag.UpdateDataRowSimple(row);
                    }
                    else if (bNewRecord) {
                        // vymaz pridany riadok
                        row.Delete();
                        m_Form.m_DataManag.UpdateDataRowSimple(row);
                    }
                    dlg.Dispose();
                    // znovu-nacitat udaje
                    m_Form.m_DataManag.m_tablesFillInfo.InvalidujFill("KomisionalnaSkuska");
                    FillDataGrid();
                }
            }
        }

        #endregion

        #region ZnamkySkuskaJednotlivyPredmet

        /// <summary>
        /// Edits the details of a single-subject exam for the selected grade cell in the
        /// report-card view. The details are stored as one serialized "JednotlivyPredmet" student
        /// property per copy, student and year.
        /// </summary>
        public void ZnamkySkuskaJednotlivyPredmet()
        {
            int nRow = m_Form.GetDataGridZnamky().CurrentRowIndex;
            if (nRow < 0) {
                evberaMessageBox.Show(m_Form, "Najprv zvoľte známku, ku ktorej chcete zadať detaily.", "Zorvix - Oznam");
                return;
            }
            int nCol = m_Form.GetDataGridZnamky().CurrentCell.ColumnNumber; // aktualny stlpec
            int nStudentID = (int)m_Form.GetDataGridZnamky()[nRow, 0];
            if (nStudentID <= 0 || nCol < 0) {
                evberaMessageBox.Show(m_Form, "Najprv zvoľte známku, ku ktorej chcete zadať detaily.", "Zorvix - Oznam");
                return;
            }
            // The copy number from column 1 is needed both for the student lookup and for the
            // property key.
            int kopia = (int)m_Form.GetDataGridZnamky()[nRow, 1];
            if (!IsPohladVysvedcenie()) {
                evberaMessageBox.Show(m_Form, "Záznam o skúške z jednotlivých predmetov je možné vytvoriť iba ak je zvolený pohľad 'Vysvedčenie'.", "Zorvix - Oznam");
                return;
            }

            string strColumnName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[nCol].MappingName;
            int StudentID = nStudentID;
            int PredmetID = SelectedPredmet;
            string tempStrPred = strColumnName;
            int indexUnderscore = tempStrPred.IndexOf('_'); // -1 ak neexistuje
            string strPredNoBottom = tempStrPred;
            if (indexUnderscore > 0) {
                strPredNoBottom = tempStrPred.Substring(0, indexUnderscore);
            }
            PredmetID = Tools.StrToInt(strPredNoBottom, -1);
            if (PredmetID == -1) {
                evberaMessageBox.Show(m_Form, "Zvoľte prosím predmet, pre ktorý chcete vytvoriť záznam o skúške z jednotlivých predmetov - napríklad kliknutím na známku žiaka.", "Zorvix - Oznam");
                return;
            }

            // The dialog requires the student row; if it is missing, the method returns without a
            // message.
            MainDataSet.StudentRow rowStudent = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, kopia);
            if (rowStudent == null) {
                return;
            }
            // Only an empty cell asks for confirmation; any entered grade proceeds directly. This
            // differs from the commission-exam check above.
            object cellvalue = m_Form.GetDataGridZnamky()[nRow, nCol];
            if (cellvalue == null || cellvalue == DBNull.Value || cellvalue.ToString() == "") {
                if (DialogResult.Yes != evberaMessageBox.Show(m_Form, "Chcete zadať detaily o skúške z jednotlivých predmetov, aj ak známka nie je zadaná?"
                    , "Zorvix - Otázka"
                    , MessageBoxButtons.YesNoCancel
                    , MessageBoxIcon.Question)) {
                    return;
                }
            }
            // StudentProperty is loaded before the lookup so that an already stored value is
            // found.
            m_Form.m_DataManag.FillStudentProperty();
            MainDataSet.StudentPropertyRow row = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia, "JednotlivyPredmet", StudentID, m_Form.m_CurrentYear);
            string propertyValue = "";
            if (row != null && !row.IsdataNull() && row.data != "") {
                propertyValue = row.data;
            }
            // A missing or empty property is parsed from an empty string. The parsed collection
            // holds the entries of this student's property, of which one subject and half-year is
            // picked below.
            StudentSkuskyJednotlivePredmety objs = new StudentSkuskyJednotlivePredmety(propertyValue);
            // The existing entry for this subject and half-year is edited, or a new one is created
            // with those keys.
            StudentSkuskaJednotlivyPredmet objp = objs.GetSkuskaPredmetPolrok(PredmetID, GetPolrok());
            if (objp == null) {
                objp = new StudentSkuskaJednotlivyPredmet();
                objp.PredmetID = PredmetID;
                objp.polrok = GetPolrok();
            }
            frmStudentSkuskaJednotlivyPredmet dlg = new frmStudentSkuskaJednotlivyPredmet(m_Form, rowStudent);
            dlg.Data = objp;
            if (dlg.ShowDialog(m_Form) == DialogResult.OK) {
                // On OK the dialog's data is put back into the collection and the whole collection
                // is serialized into the property, creating the row if needed. Cancelling saves
                // nothing.
                objs.SetSkuskaPredmetPolrok(dlg.Data);
                if (row == null) {
                    row = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                    row.StudentID = StudentID;
                    row.Property = "JednotlivyPredmet";
                    row.YearID = m_Form.m_CurrentYear;
                    row.Kopia = kopia;
                    m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(row);
                }
                row.data = objs.SaveString();
                m_Form.m_DataManag.UpdateDataRowSimple(row);
            }
            dlg.Dispose();
        }

        #endregion

        #endregion
    }
}

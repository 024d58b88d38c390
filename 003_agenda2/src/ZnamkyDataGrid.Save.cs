/*
 * Recomputes per-student averages, a class ranking and rounded interim grades on the marks grid,
 * tracks whether the grid has unsaved edits, and writes those edits back through the form's data
 * manager. The grid table tZnamky mixes student rows (positive StudentID) with special rows: -1
 * rows are skipped, and -2, -3 and -4 rows hold each assessment column's type, weight and name.
 * SetModifiedFlag raises the shared m_bModified flag only when the user holds a write right, and
 * ClearModifiedFlag resets it. Save refills marks and assessments, then stores header rows, marks
 * per subject and attendance, removes unused assessment columns and, in the report-card view,
 * stores absence totals. Several predicates read the current view (pohlad) and the detail combo to
 * decide which column groups apply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Collections;


namespace agenda2
{
	public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
	{
        /// <summary>
        /// Averages are set per student row first, because the ranking and interim columns below
        /// parse the freshly written Priemer text. Rows whose StudentID is zero or below get no
        /// average.
        /// </summary>
        private void UpdateAllPriemery()
        {
            int students_count = m_DSZnamky.Tables["tZnamky"].Rows.Count;
            for (int i = 0; i < students_count; i++)
            {
                DataRow grid_row = m_DSZnamky.Tables["tZnamky"].Rows[i];
                int studentid = (int)grid_row["StudentID"];
                if (studentid > 0) SetPriemer(studentid, grid_row);
            }

            // Values are parsed after trimming '%', and empty or zero averages take no rank. A row
            // counts as a percentage row when its text contains '%'.
            if (m_bPoradiePriemer && m_DSZnamky.Tables["tZnamky"].Columns.Contains("PoradiePriemer"))
            {
                List<double> priemery = new List<double>(students_count);
                int percenta = 0;
                for (int i = 0; i < students_count; i++)
                {
                    DataRow grid_row = m_DSZnamky.Tables["tZnamky"].Rows[i];
                    object oPriemerMesiaca = grid_row["Priemer"];
                    if (oPriemerMesiaca != DBNull.Value && oPriemerMesiaca != null)
                    {
                        if (oPriemerMesiaca.ToString().Contains("%")) percenta++;

                        // Text that fails to parse falls back to 0 and is treated like an empty
                        // average.
                        double dValue = MainTools.Tools.StrToDouble(oPriemerMesiaca.ToString().Trim('%'), 0.0);
                        if (dValue != 0) priemery.Add(dValue);
                    }
                }

                priemery.Sort();
                // Percentages rank highest-first, while grade averages rank lowest-first. The test
                // uses integer division, so with 5 ranked values 3 or more percentage rows switch
                // the order. Negating, sorting ascending and negating back gives descending order.
                if (percenta > (priemery.Count / 2))
                {
                    // dopredu su percenta, t.j. z znamky 1 sa spravi 100% a z 5 sa stane 0%
                    // najprv vykycham v zozname v poradi
                    for (int i = 0; i < priemery.Count; i++) priemery[i] = -priemery[i];
                    priemery.Sort();
                    // povykycham v zozname do povodneho stavu
                    for (int i = 0; i < priemery.Count; i++) priemery[i] = -priemery[i];
                }

                // Only the first position of each value is kept, so tied values share a rank and
                // the next value skips ahead: sorted 1.5, 1.5, 2.0 gives ranks 1, 1, 3.
                Dictionary<double, int> priemery_poradie = new Dictionary<double, int>();
                for (int i = 0; i < priemery.Count; i++)
                {
                    double d = priemery[i];
                    if (!priemery_poradie.ContainsKey(d))
                    {
                        priemery_poradie.Add(d, i + 1);
                    }
                }
                for (int i = 0; i < students_count; i++)
                {
                    DataRow grid_row = m_DSZnamky.Tables["tZnamky"].Rows[i];
                    object oPriemerMesiaca = grid_row["Priemer"];
                    if (oPriemerMesiaca != DBNull.Value && oPriemerMesiaca != null)
                    {
                        double dValue = MainTools.Tools.StrToDouble(oPriemerMesiaca.ToString().Trim('%'), 0.0);
                        if (dValue != 0 && priemery_poradie.ContainsKey(dValue))
                        {
                            int i_value = priemery_poradie[dValue];
                            // The rank is padded to two characters and followed by a dot, so rank
                            // 3 becomes " 3." and rank 12 becomes "12.".
                            grid_row["PoradiePriemer"] = i_value.ToString().PadLeft(2) + ".";
                        }
                    }
                }

            }

            if (m_bPriebeznyUzaver && m_DSZnamky.Tables["tZnamky"].Columns.Contains("PriebeznyUzaver"))
            {
                for (int i = 0; i < students_count; i++)
                {
                    DataRow grid_row = m_DSZnamky.Tables["tZnamky"].Rows[i];
                    object oPriemerMesiaca = grid_row["Priemer"];
                    if (oPriemerMesiaca != DBNull.Value && oPriemerMesiaca != null)
                    {
                        double dValue = MainTools.Tools.StrToDouble(oPriemerMesiaca.ToString().Trim('%'), 0.0);
                        if (dValue != 0)
                        {
                            // Adding 0.5 before truncation rounds half up for positive averages:
                            // 2.5 gives 3 and 2.49 gives 2. A percentage average such as 85% is
                            // rounded the same way, to 85.
                            grid_row["PriebeznyUzaver"] = (int)(dValue + 0.5);
                        }
                    }
                }
            }

            // Behaviour column averages are refreshed when all subjects or behaviour is selected.
            // Absence columns are refreshed only in the report-card view, and each absence pair
            // only when the data format uses that column group ("s", "t" or "p").
            if (this.m_selectedPredmetID == -1 || this.m_selectedPredmetID == Const.PREDMET_SPRAVANIE_ID)
            {
                // ak je zobrazene spravanie, aktualizujem priemery v spravani
                if (UkazatAjSpravanie())
                {
                    SetPriemerColumn(Const.PREDMET_SPRAVANIE_ID.ToString());
                }
            }
            if (this.SelectedPredmet == -1 || this.SelectedPredmet == Const.PREDMET_SPRAVANIE_ID)
            {
                // ak je zobrazene vysvedcenie, aktualizujem priemery v dochadzke
                if (this.IsPohladVysvedcenie())
                {
                    if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s"))
                    {
                        SetPriemerColumn("p_ospravedlnene");
                        SetPriemerColumn("p_neospravedlnene");
                    }
                    if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("t"))
                    {
                        SetPriemerColumn("p_ospravedlnene_teoria");
                        SetPriemerColumn("p_neospravedlnene_teoria");
                    }
                    if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("p"))
                    {
                        SetPriemerColumn("p_ospravedlnene_prax");
                        SetPriemerColumn("p_neospravedlnene_prax");
                    }
                }
            }
            // Every non-summary assessment column also gets its column average refreshed.
            if (m_udalosti != null && m_udalosti.Count > 0)
            {
                foreach (var udalost in m_udalosti)
                {
                    if (!udalost.Sumarny) SetPriemerColumn(udalost.Index);
                }
            }
        }

        /// <summary>
        /// Raises the unsaved-changes flag after an edit, but only if the user may write the marks
        /// being edited. Without that right it returns, and the flag and buttons stay as they were.
        /// </summary>
        override public void SetModifiedFlag()
        {
            int nPredmetID = this.SelectedPredmet;
            // With all subjects shown, the subject is taken from the current cell's column mapping
            // name. The text is cut before the first '#' and then before the first '_', then
            // parsed, so "12#3_x" yields 12. A separator at position 0 is not cut, and an
            // unparsable name yields -1. Any exception is written to the console and the negative
            // subject is kept.
            if (nPredmetID < 0)
            {
                DataGridCell cell;
                try
                {
                    cell = m_Form.GetDataGridZnamky().CurrentCell;
                    int i_gridcol_index = cell.ColumnNumber;
                    String MappingName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[i_gridcol_index].MappingName;
                    // An empty mapping name leaves the subject at the selected (negative) value.
                    if (MappingName.Length > 0)
                    {
                        int index = MappingName.IndexOf("#");
                        if (index > 0)
                            MappingName = MappingName.Substring(0, index);
                        index = MappingName.IndexOf("_");
                        if (index > 0)
                            MappingName = MappingName.Substring(0, index);
                        nPredmetID = MainTools.Tools.StrToInt(MappingName, -1);
                    }
                }
                catch (Exception ec)
                {
                    Console.WriteLine(ec);
                };
            }
            // The right is chosen by class and subject. All classes with a known subject uses the
            // per-subject right, and all classes without one needs the all-marks right. A chosen
            // class uses the class-subject right or the whole-class right.
            if (SelectedTrieda == -1 /*vsetky*/)
            {
                if (nPredmetID > 0)
                {
                    // The right is looked up by the subject parsed from the column above, or by
                    // the selected subject when one is chosen.
                    if (!UserRights.IsWrite(m_Form.m_UserRights.GetRightZnamkyPredmet(nPredmetID)))
                        return;
                }
                else
                {
                    if (!UserRights.IsWrite(m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY)))
                        return;
                }
            }
            else
            {
                if (nPredmetID > 0)
                {
                    if (!UserRights.IsWrite(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(m_SelectedTrieda, nPredmetID)))
                        return;
                }
                else
                {
                    if (!UserRights.IsWrite(m_Form.m_UserRights.GetRightZnamkyTrieda(m_SelectedTrieda)))
                        return;
                }
            }
            // The buttons and status indicator change only on the first edit after a clear; later
            // edits skip this step because the flag is already set.
            if (!m_bModified)
            {
                m_Form.HAO.EnableSaveClearButtons(false, Const.CONST_SHOWING_ZNAMKY);
                m_Form.HAO.cellStatus.Visible = true;
            }

            // currentCellChanged runs on every permitted edit, not only the first, and still sees
            // m_bModified as false on the first one.
            currentCellChanged();

            m_bModified = true;
        }

        /// <summary>
        /// Resets the flag and makes the reverse button and status calls to those SetModifiedFlag
        /// makes on the first edit.
        /// </summary>
        override public void ClearModifiedFlag()
        {
            m_bModified = false;
            m_Form.HAO.EnableSaveClearButtons(true, Const.CONST_SHOWING_ZNAMKY);
            m_Form.HAO.cellStatus.Visible = false;
        }

        public bool IsModifiedFlag()
        {
            return m_bModified;
        }

        /// <summary>
        /// A selected subject ID of -1 stands for all subjects.
        /// </summary>
        public bool IsVsetkyPredmety()
        {
            return m_selectedPredmetID == -1;
        }
        /// <summary>
        /// An empty field (odbor) selection stands for all fields.
        /// </summary>
        public bool IsVsetkyOdbory()
        {
            return m_SelectedOdbor == "";
        }

        /// <summary>
        /// Looks the view up in the second column of m_Kategorie, where report-card views are coded
        /// "V1" and "V2". An index outside the table's rows returns false instead of throwing.
        /// </summary>
        public static bool IsPohladVysvedcenie(int pohlad)
        {
            if (pohlad < 0 || pohlad >= m_Kategorie.GetLength(0)) return false;
            if (ZnamkyDataGrid.m_Kategorie[pohlad, 1] == "V1" || ZnamkyDataGrid.m_Kategorie[pohlad, 1] == "V2")
                return true;

            return false;
        }

        public static bool IsPohladVysvedcenie(string pohlad)
        {
            if (pohlad == "V1" || pohlad == "V2")
                return true;

            return false;
        }

        public bool IsPohladVysvedcenie()
        {
            return IsPohladVysvedcenie(m_Pohlad);
        }

        /// <summary>
        /// Same test for the classification views "KL1" and "KL2", but m_Pohlad is used as an index
        /// without a range check, so it must lie within m_Kategorie's rows.
        /// </summary>
        public bool IsPohladKlasifikacia()
        {
            if (ZnamkyDataGrid.m_Kategorie[m_Pohlad, 1] == "KL1" || ZnamkyDataGrid.m_Kategorie[m_Pohlad, 1] == "KL2")
                return true;

            return false;
        }

        /// <summary>
        /// Does nothing unless the marks screen is showing. The detail combo is filled only once,
        /// while it is empty, with three choices keyed "vsetko", "predmety" and "specialne", and it
        /// starts on the first. Button visibility is updated in every case.
        /// </summary>
        public void UpdateVysvedcenieDetail()
        {
            if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_ZNAMKY) return;

            if (this.IsPohladVysvedcenie() || SelectedPredmet == Const.PREDMET_SPRAVANIE_ID)
            {
                if (m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Items.Count == 0)
                {
                    m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Items.Add(new CBTypStr("vsetko", "Všetko    - komplexný pohľad"));
                    m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Items.Add(new CBTypStr("predmety", "Predmety - iba zadávanie známok"));
                    m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Items.Add(new CBTypStr("specialne", "Ostatné   - dochádzka, krúžky, doložka"));
                    m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.SelectedIndex = 0;
                }
            }
            m_Form.HAO.m_controlZnamkyVysvedcenieDetail.UpdateButtonsVisibility();
        }

        /// <summary>
        /// The three IsShowing predicates read the detail combo but fall back differently. Outside
        /// class-or-group mode, subjects show and special columns do not. When the control is
        /// missing, hidden or has no selection, both groups show. Otherwise the selected ID
        /// decides, and "vsetko" shows both groups.
        /// </summary>
        public bool IsShowingPredmety()
        {
            if (!TriedaCiSkupina) return true;

            if (m_Form.HAO == null || m_Form.HAO.m_controlZnamkyVysvedcenieDetail == null) return true;

            if (!m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Visible) return true;

            if (m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.SelectedIndex < 0)
            {
                return true;
            }

            // The selected item is cast to CBTypStr, so the combo must hold only such items, as
            // UpdateVysvedcenieDetail adds.
            string ID = ((CBTypStr)(m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.SelectedItem)).ID;
            return (ID == "vsetko" || ID == "predmety");
        }

        public bool IsShowingSpecialne()
        {
            if (!TriedaCiSkupina) return false;

            if (m_Form.HAO == null || m_Form.HAO.m_controlZnamkyVysvedcenieDetail == null) return true;

            if (!m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Visible) return true;

            if (m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.SelectedIndex < 0)
            {
                return true;
            }

            string ID = ((CBTypStr)(m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.SelectedItem)).ID;
            return (ID == "vsetko" || ID == "specialne");
        }

        /// <summary>
        /// True only when the combo is visible and set to "specialne"; every fallback returns
        /// false.
        /// </summary>
        public bool IsShowingIbaSpecialne()
        {
            if (!TriedaCiSkupina) return false;

            if (m_Form.HAO == null || m_Form.HAO.m_controlZnamkyVysvedcenieDetail == null) return false;

            if (!m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Visible) return false;

            if (m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.SelectedIndex < 0)
            {
                return false;
            }

            string ID = ((CBTypStr)(m_Form.HAO.m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.SelectedItem)).ID;
            return (ID == "specialne");
        }

        /************* Save **************/
        public void Save()
        {
            // Nothing is saved unless marks may be changed. The checks that return early below
            // end the wait cursor first.
            if (!MoznoZnamkyMenitMessage()) return;
            // The start time feeds the duration logged at the end. Marks and assessments are
            // refilled before the grid is compared against them.
            DateTime before = DateTime.Now;
            m_Form.BeginWaitCursor();
            if (!m_Form.m_DataManag.FillZnamky()) { m_Form.EndWaitCursor(); return; }
            if (!m_Form.m_DataManag.FillZnamkyUdalost()) { m_Form.EndWaitCursor(); return; }
            bool bModifiedUdalost = false;

            // Every editable, non-summary assessment with a grid column starts as empty (true). A
            // non-empty weight or name below flips it to false, and only assessments still marked
            // true are considered for deletion. A column width that was never stored (0) or
            // differs from the grid column is copied into the assessment.
            m_savingZnamkyPrazdneUdalosti = new Dictionary<int, bool>();
            // prazdne udalosti budu zmazane, ale iba ak neexistuju ziadne znamky, ak aj len jedna existuje, udalost bola pouzita
            if (!this.IsPohladVysvedcenie())
            {
                foreach (var udalost in m_udalosti)
                {
                    if (!udalost.ReadOnly && !udalost.Sumarny && udalost.DataGridColumn != null)
                    {
                        if (udalost.SirkaStlpca == 0 || udalost.SirkaStlpca != udalost.DataGridColumn.Width)
                        {
                            udalost.SirkaStlpca = udalost.DataGridColumn.Width;
                            bModifiedUdalost = true;
                        }
                        m_savingZnamkyPrazdneUdalosti.Add(udalost.ZnamkyUdalostID, true);
                    }
                }
            }

            // ulozenie vsetkych zmien
            bool changed = false;
            bool changedDochadzka = false;
            {
                // Rows are told apart by StudentID: -1 is not a data row, -2, -3 and -4 carry
                // assessment types, weights and names, and any other value is a student. Header
                // rows are read only outside the report-card view.
                for (int iRow = 0; iRow < m_DSZnamky.Tables["tZnamky"].Rows.Count; iRow++)
                {
                    int studentID = (int)m_DSZnamky.Tables["tZnamky"].Rows[iRow]["StudentID"];
                    if (studentID == -1)
                        // nie je to riadok
                        continue;

                    if (studentID == -2)
                    {
                        // ulozime typy udalosti
                        if (!this.IsPohladVysvedcenie())
                        {
                            foreach (var udalost in m_udalosti)
                            {
                                if (udalost.ReadOnly)
                                    continue;

                                string strTypUdalosti = m_DSZnamky.Tables["tZnamky"].Rows[iRow][udalost.Index].ToString();

                                try
                                {
                                    int typUdalosti = 1; // znamky
                                    // The type text maps "Známky" to 1, "Body" to 2 and "Percentá"
                                    // to 3, each also with a trailing '*'. Any other text gives 1.
                                    // The assessment is marked changed only if its type differs.
                                    if (strTypUdalosti == "Známky" || strTypUdalosti == "Známky*") typUdalosti = 1;
                                    else if (strTypUdalosti == "Body" || strTypUdalosti == "Body*") typUdalosti = 2;
                                    else if (strTypUdalosti == "Percentá" || strTypUdalosti == "Percentá*") typUdalosti = 3;
                                    if (udalost.TypUdalosti != typUdalosti)
                                    {
                                        udalost.TypUdalosti = typUdalosti;
                                        bModifiedUdalost = true;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        continue;
                    }
                    if (studentID == -3)
                    {
                        // ulozime vahy udalosti
                        if (!this.IsPohladVysvedcenie())
                        {
                            foreach (var udalost in m_udalosti)
                            {
                                if (udalost.ReadOnly)
                                    continue;

                                string strVaha = m_DSZnamky.Tables["tZnamky"].Rows[iRow][udalost.Index].ToString();
                                if (strVaha != "") m_savingZnamkyPrazdneUdalosti[udalost.ZnamkyUdalostID] = false;
                                // An empty or unparsable weight falls back to -1 and leaves the
                                // stored weight alone. A stored weight of 0 is replaced by any
                                // parsed value.
                                double vaha = MainTools.Tools.StrToDouble(strVaha, -1);
                                if (vaha != -1)
                                {
                                    if (udalost.Vaha == 0 || udalost.Vaha != vaha)
                                    {
                                        udalost.Vaha = vaha;
                                        bModifiedUdalost = true;
                                    }
                                }
                            }
                        }
                        continue;
                    }
                    if (studentID == -4)
                    {
                        // ulozime nazvy udalosti
                        if (!this.IsPohladVysvedcenie())
                        {
                            foreach (var udalost in m_udalosti)
                            {
                                if (udalost.ReadOnly)
                                    continue;

                                string strMeno = m_DSZnamky.Tables["tZnamky"].Rows[iRow][udalost.Index].ToString();
                                if (strMeno != "") m_savingZnamkyPrazdneUdalosti[udalost.ZnamkyUdalostID] = false;
                                // An empty stored name is overwritten even by an empty cell.
                                if (string.IsNullOrEmpty(udalost.Meno) || udalost.Meno != strMeno)
                                {
                                    udalost.Meno = strMeno;
                                    bModifiedUdalost = true;
                                }
                            }
                            // Processing the names row marks the assessments as changed whether or
                            // not any name differed, so their rows are copied back after the marks
                            // update.
                            bModifiedUdalost = true;
                        }
                        continue;
                    }

                    int kopiaNumber = (int)m_DSZnamky.Tables["tZnamky"].Rows[iRow]["Kopia"];

                    bool changedPredmet = false;

                    // With all subjects, behaviour (when shown) and every class subject are saved.
                    // When a field is selected, subjects not taught in it are skipped, and
                    // m_SelectedOdbor must then parse as an integer.
                    if (IsVsetkyPredmety())
                    {
                        if (UkazatAjSpravanie() && SaveZnamka(Const.PREDMET_SPRAVANIE_ID, 0, iRow))
                        {
                            changedPredmet = true;
                        }
                        for (int iPredmetTyp = 0; iPredmetTyp < m_TrPr.GetCount(); iPredmetTyp++)
                        {
                            xTrPr xTP = m_TrPr.Get(iPredmetTyp);
                            if (IsVsetkyOdbory() || xTP.MaOdbor(int.Parse(m_SelectedOdbor)))
                            {
                                int predmetID = xTP.PredmetID;
                                if (SaveZnamka(predmetID, xTP.TypID, iRow))
                                {
                                    changedPredmet = true;
                                }
                            }
                        }
                    }
                    else
                    {

                        // With one subject selected, only the class subject matching both its ID
                        // and its type is saved, together with its attendance. A false result from
                        // SaveDochadzka leaves changedDochadzka unset. The loop stops at the first
                        // match.
                        for (int iPredmetTyp = 0; iPredmetTyp < m_TrPr.GetCount(); iPredmetTyp++)
                        {
                            xTrPr xTP = m_TrPr.Get(iPredmetTyp);
                            int predmetID = xTP.PredmetID;
                            if (predmetID == this.SelectedPredmet && xTP.TypID == this.SelectedPredmetTyp)
                            {
                                if (SaveZnamka(predmetID, xTP.TypID, iRow)) // predmet je ulozeny v premennej defined [for selected row, column]
                                {
                                    changedPredmet = true;
                                }

                                if (!SaveDochadzka(predmetID, iRow))
                                    break;

                                changedDochadzka = true;
                                break;
                            }
                        }

                        // Behaviour is saved separately when it is the selected subject, with type
                        // 0 as in the all-subjects branch.
                        if (m_selectedPredmetID == Const.PREDMET_SPRAVANIE_ID)
                        {
                            if (SaveZnamka(m_selectedPredmetID, 0, iRow)) // predmet je ulozeny v premennej defined [for selected row, column]
                            {
                                changedPredmet = true;
                            }
                        }
                    }

                    if (changedPredmet)
                        changed = true;
                }

                // An assessment still marked empty is deleted unless some mark still refers to it.
                // When class, subject and month are set, the month code expands: "polrokN", "P1"
                // and "P2" become the months of that half-year, "rok" becomes the whole year, and
                // anything else stays a single month.
                if (!this.IsPohladVysvedcenie())
                {
                    foreach (var udalost in m_udalosti)
                    {
                        if (!udalost.ReadOnly)
                        {
                            if (m_savingZnamkyPrazdneUdalosti.ContainsKey(udalost.ZnamkyUdalostID) && m_savingZnamkyPrazdneUdalosti[udalost.ZnamkyUdalostID])
                            {
                                // neboli sa nahodou v dany polrok pouzite iniekde uz mensie znamky, napr. v priebeznom uzavere? To by bolo ulozene skorej a vtedy by bola udalost dostupna.
                                // Pouziju ju preto, ak nie je pouzita ani znamka v priebeznom uzavere.
                                bool canDelete = true;
                                // If any of class, subject or month is unset, no search runs and
                                // the empty assessment is deleted.
                                if (udalost.TriedaID != 0 && udalost.PredmetID != 0 && !string.IsNullOrEmpty(udalost.Mesiac))
                                {
                                    string[] mesiace = new string[1] { udalost.Mesiac };
                                    if (udalost.Mesiac.StartsWith("polrok")) mesiace = GetMesiacePrePolrok(int.Parse(udalost.Mesiac.Substring("polrok".Length)));
                                    else if (udalost.Mesiac == "P1" || udalost.Mesiac == "P2") mesiace = GetMesiacePrePolrok(int.Parse(udalost.Mesiac.Substring(1)));
                                    else if (udalost.Mesiac == "rok") mesiace = GetMesiacePreRok(); 

                                    // Students come from the class by TriedaID or, for a group,
                                    // from its membership rows, where the same TriedaID is used as
                                    // SkupinaID. Memberships whose student cannot be found are
                                    // skipped.
                                    MainDataSet.StudentRow[] students = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + udalost.TriedaID);
                                    if (!m_triedaCiSkupina)
                                    {
                                        List<MainDataSet.StudentRow> list_student = new List<MainDataSet.StudentRow>();
                                        MainDataSet.SkupinaStudentRow[] arSS = (MainDataSet.SkupinaStudentRow[])m_Form.GetDataSet().SkupinaStudent.Select("SkupinaID=" + udalost.TriedaID);
                                        foreach (MainDataSet.SkupinaStudentRow ss in arSS)
                                        {
                                            MainDataSet.StudentRow student = m_Form.m_DataManag.FindStudentFromIDs(ss.StudentID, ss.YearID);
                                            if (student != null)
                                            {
                                                list_student.Add(student);
                                            }
                                        }
                                        students = list_student.ToArray();
                                    }
                                    // The search stops at the first student and month whose marks
                                    // reference the assessment, and that assessment is kept.
                                    foreach (MainDataSet.StudentRow student in students)
                                    {
                                        foreach (string mesiac in mesiace)
                                        {
                                            ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, student.StudentID, udalost.PredmetID, mesiac, student.YearID);
                                            if (zm.NajdiUdalost(udalost.ZnamkyUdalostID) >= 0)
                                            {
                                                canDelete = false;
                                                break;
                                            }
                                        }
                                        if (!canDelete) break;
                                    }
                                }
                                if (canDelete)
                                {
                                    udalost.Delete();
                                    bModifiedUdalost = true;
                                }
                            }
                        }
                    }
                }


                // Marks are updated before assessments, attendance and report cards, so an early
                // return further down happens after this update has already run.
                m_Form.m_DataManag.UpdateZnamky();
                {
                    // Assessment rows are copied back only when some type, weight, name, width or
                    // deletion changed. Assessments marked ZWebu and those without a matching
                    // ZnamkyUdalost row are skipped, and the table is updated only if a copy
                    // reported a change.
                    if (bModifiedUdalost)
                    {
                        bool changed2 = false;
                        foreach (var udalost in m_udalosti)
                        {
                            if (!udalost.ZWebu)
                            {
                                MainDataSet.ZnamkyUdalostRow rudalost = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalost.ZnamkyUdalostID);
                                if (rudalost != null && udalost.SaveToZnamkyUdalostRow(rudalost))
                                    changed2 = true;
                            }
                        }
                        if (changed2)
                            m_Form.m_DataManag.Update("ZnamkyUdalost");
                    }
                    if (changedDochadzka)
                        m_Form.m_DataManag.Update("Dochadzka");

                    {
                        bool changed2 = false;
                        // Report-card absences are saved only in the report-card view with all
                        // subjects or behaviour selected, and only for grid rows whose RowState is
                        // Modified.
                        if (this.IsPohladVysvedcenie())
                        {
                            if (IsVsetkyPredmety() || (SelectedPredmet == Const.PREDMET_SPRAVANIE_ID))
                            {
                                for (int iRow = 0; iRow < m_DSZnamky.Tables["tZnamky"].Rows.Count; iRow++)
                                {
                                    DataRow grid_row = m_DSZnamky.Tables["tZnamky"].Rows[iRow];
                                    int studentID = (int)grid_row["StudentID"];
                                    if (studentID == -1)
                                        // nie je to riadok
                                        continue;

                                    if (grid_row.RowState != DataRowState.Modified)
                                        continue;

                                    // The report-card row is matched by student, the form's
                                    // current year and the grid row's copy number (Kopia).
                                    MainDataSet.VysvedcenieRow vysvedcenieRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, (int)grid_row["Kopia"]);
                                    if (vysvedcenieRow == null)
                                    {
                                        MainTools.evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "Vexor Agenda - Chybové hlásenie");
                                        // A missing report-card row stops the whole save here,
                                        // ending the wait cursor before the saved message is shown.
                                        m_Form.EndWaitCursor();
                                        return;
                                    }
                                    // Absence fields come in excused/unexcused pairs. The total
                                    // pair is always included, and the theory and practice pairs
                                    // are added when the format uses practice. Each name gets "_"
                                    // plus the half-year from GetPolrok to form the report-card
                                    // column name.
                                    string[] puravatori = null;
                                    if (!m_Form.m_DataFormat.PouzivaSaPrax())
                                    {
                                        puravatori = new string[2] { "p_ospravedlnene", "p_neospravedlnene" };
                                    }
                                    else
                                    {
                                        puravatori = new string[6] { "p_ospravedlnene", "p_neospravedlnene",
																"p_ospravedlnene_teoria", "p_neospravedlnene_teoria",
																"p_ospravedlnene_prax", "p_neospravedlnene_prax"};
                                    }

                                    // pN holds the stored values. Theory has no column of its own:
                                    // it is the total minus practice, floored at 0, so a stored
                                    // total of 10 and practice of 4 give 6. If either value is
                                    // missing, the total is used.
                                    object[] pN = new object[puravatori.Length];
                                    for (int col = 0; col < puravatori.Length; col++)
                                    {
                                        string pNazov = puravatori[col];
                                        string pColNazov = pNazov + "_" + GetPolrok();
                                        if (pNazov.Contains("_teoria"))
                                        {
                                            object p = vysvedcenieRow[pColNazov.Replace("_teoria", "")];
                                            object ppx = vysvedcenieRow[pColNazov.Replace("_teoria", "_prax")];
                                            if (ppx != null && ppx != DBNull.Value && p != null && p != DBNull.Value)
                                            {
                                                double ppxd = (double)ppx;
                                                double pd = (double)p;
                                                pN[col] = Math.Max(0, pd - ppxd);
                                            }
                                            else
                                                pN[col] = p;
                                        }
                                        else
                                            pN[col] = vysvedcenieRow[pColNazov];
                                    }
                                    // p2 holds the grid values normalised: null, DBNull and blank
                                    // text become DBNull, other text is parsed with a 0.0
                                    // fallback, and doubles pass through. h keeps the same values
                                    // by report-card column name, so a new practice value can be
                                    // found while theory is handled.
                                    object[] p2 = new object[puravatori.Length];
                                    Hashtable h = new Hashtable();
                                    for (int col = 0; col < puravatori.Length; col++)
                                    {
                                        string pNazov = puravatori[col];
                                        string pColNazov = pNazov + "_" + GetPolrok();
                                        object pX = grid_row[pNazov];
                                        if (pX == null || pX == DBNull.Value)
                                        {
                                            pX = DBNull.Value;
                                        }
                                        else if (!(pX is double))
                                        {
                                            if (pX.ToString().Trim() == "")
                                                pX = DBNull.Value;
                                            else
                                                pX = MainTools.Tools.StrToDouble(pX.ToString().Trim(), 0.0);
                                        }
                                        p2[col] = pX;
                                        h[pColNazov] = pX;

                                    }
                                    for (int col = 0; col < puravatori.Length; col++)
                                    {
                                        string pNazov = puravatori[col];
                                        string pColNazov = pNazov + "_" + GetPolrok();
                                        object vp = p2[col];
                                        // A column is written only when at least one side has a
                                        // value and the two differ or either is not a double.
                                        if (vp != DBNull.Value || pN[col] != DBNull.Value)
                                        {
                                            if (!(vp is double) || !(pN[col] is double) || (double)vp != (double)pN[col])
                                            {
                                                // Theory is stored in the total column as theory
                                                // plus practice, using the stored practice or, if
                                                // that is DBNull, the new one. With no practice, a
                                                // practice of 0 or a cleared theory value, the total
                                                // becomes the theory value.
                                                if (pColNazov.Contains("_teoria"))
                                                {
                                                    object w = vysvedcenieRow[pColNazov.Replace("_teoria", "_prax")];
                                                    if (w == DBNull.Value) w = h[pColNazov.Replace("_teoria", "_prax")];
                                                    object wt = vysvedcenieRow[pColNazov.Replace("_teoria", "")];
                                                    if (w == DBNull.Value || w == null || (double)w == 0.0 || vp == DBNull.Value)
                                                    {
                                                        vysvedcenieRow[pColNazov.Replace("_teoria", "")] = vp;
                                                    }
                                                    else
                                                    {
                                                        vysvedcenieRow[pColNazov.Replace("_teoria", "")] = (double)vp + (double)w;
                                                    }
                                                }
                                                else
                                                {
                                                    // Without the "s" column, a practice change shifts
                                                    // the total by its difference from the old practice.
                                                    // Because theory comes first in the array, new
                                                    // theory 7 and practice 5 over a stored total of 10
                                                    // and practice of 4 give 7+4=11, then 11+(5-4)=12.
                                                    if (pColNazov.Contains("_prax") && !m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s"))
                                                    {
                                                        object ot = vysvedcenieRow[pColNazov.Replace("_prax", "")];
                                                        if (vp != DBNull.Value && ot != DBNull.Value)
                                                        {
                                                            double pa = 0.0;
                                                            if (pN[col] is double)
                                                                pa = (double)pN[col];
                                                            double pb = (double)vp - pa;
                                                            vysvedcenieRow[pColNazov.Replace("_prax", "")] = (double)ot + pb;
                                                        }
                                                    }
                                                    vysvedcenieRow[pColNazov] = vp;
                                                }
                                            }
                                        }
                                    }
                                    // With all subjects, the half-year interest-club value and the
                                    // certificate clause are copied from the grid as they are.
                                    if (IsVsetkyPredmety())
                                    {
                                        vysvedcenieRow["p_zaujmovkruzok_" + GetPolrok()] = grid_row["p_zaujmovkruzok"];
                                        vysvedcenieRow["p_vysvedeniedolozka"] = grid_row["p_vysvedeniedolozka"];
                                    }

                                    // Every modified row counts as a change, even when no absence
                                    // value differed.
                                    changed2 = true;
                                }

                                if (changed2)
                                    m_Form.m_DataManag.Update("Vysvedcenie");
                            }
                        }
                    }

                    // The wait cursor ends and the duration in seconds is logged, with a note when
                    // any marks changed, before the saved message is shown.
                    m_Form.EndWaitCursor();
                    DateTime after = DateTime.Now;

                    MainTools.Tools.EvidujRunLog("Známky trvanie: " + (after - before).TotalSeconds + " s" + (changed ? " - zmena známok" : ""));
                    MainTools.evberaMessageBox.Show(m_Form, "Známky uložené", "Vexor Agenda - Oznam", MessageBoxButtons.OK, "ok", 1500);
                }
            }
        }
    }
}

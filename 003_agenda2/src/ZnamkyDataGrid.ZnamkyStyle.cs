/*
 * Part of the grades grid: it gathers the grading events of a subject for a class or group,
 * including those held by classes and groups that share students with it, and builds the column
 * layout of the grades table for the current view. Column building reads many view flags, the
 * m_TrPr subject list and the m_udalosti event list, and passes each column the property
 * descriptor found under the same name in the tZnamky table of m_DSZnamky. Smaller helpers resolve
 * placeholder subject IDs per student, translate category strings through m_Kategorie, and refresh
 * one student's Priemer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MainTools;

namespace agenda2
{
    public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
    {
        /// <summary>
        /// Returns the events of subject PredmetID held directly by TriedaSkupinaID, then the
        /// events held by every class or group reachable from it through shared students.
        /// UdalostID2readOnly, when given, is both filter and output: an event whose ID is already
        /// a key is not listed. Direct events are marked false, and linked events are marked true
        /// only when absent. With null, every found event is returned and nothing is recorded.
        /// </summary>
        public List<MainDataSet.ZnamkyUdalostRow> GetUdalostiPreTrieduCiSkupinu(int PredmetID, int TriedaSkupinaID, Dictionary<int, bool> UdalostID2readOnly)
        {
            // The direct events are appended first and the linked ones after them.
            List<MainDataSet.ZnamkyUdalostRow> lUdalosti = new List<MainDataSet.ZnamkyUdalostRow>();

            MainDataSet.ZnamkyUdalostDataTable ZUDT = m_Form.GetDataSet().ZnamkyUdalost;
            // Both values are ints, so the filter is built by plain concatenation; e.g. 7 and 12
            // give "PredmetID=7 AND TriedaID=12". The TriedaID column is matched against class and
            // group IDs alike.
            MainDataSet.ZnamkyUdalostRow[] ZURA = (MainDataSet.ZnamkyUdalostRow[])ZUDT.Select("PredmetID=" + PredmetID + " AND TriedaID=" + TriedaSkupinaID);

            if (ZURA != null && ZURA.Length > 0)
                foreach (MainDataSet.ZnamkyUdalostRow z in ZURA)
                {
                    if (UdalostID2readOnly == null || !UdalostID2readOnly.ContainsKey(z.UdalostID))
                        lUdalosti.Add(z);

                    // The mark is written after the add check, so it does not decide whether this
                    // row is listed; an entry the caller already had is overwritten with false.
                    if (UdalostID2readOnly != null)
                        UdalostID2readOnly[z.UdalostID] = false;
                }

            // Every class and group ID found by the walk, in one shared key space. An ID is added
            // once only, which bounds the loop below.
            Dictionary<int, bool> kompletnyZoznamTriedSkupin = new Dictionary<int, bool>();
            Dictionary<int, bool> qtriedySkupiny = new Dictionary<int, bool>();
            // Work queue of IDs still to expand: true for a class, false for a group. The starting
            // entry's kind comes from TriedaCiSkupina.
            qtriedySkupiny[TriedaSkupinaID] = TriedaCiSkupina;

            // Walks the student links: a class expands to the groups of its students, and a group
            // expands to the classes of its members. The loop ends because an ID is queued only
            // when it is first put in kompletnyZoznamTriedSkupin.
            while (qtriedySkupiny.Count > 0)
            {
                bool trieda = false;
                int id = 0;

                // Takes any one entry and removes it. The break right after Remove leaves the
                // foreach before the enumerator moves again, so changing the dictionary inside the
                // loop does not throw.
                foreach (int triedaID in qtriedySkupiny.Keys)
                {
                    id = triedaID;
                    trieda = qtriedySkupiny[triedaID];
                    qtriedySkupiny.Remove(triedaID);
                    break;
                }

                if (trieda)
                {
                    // Class case: for each student of class id, every group that student belongs
                    // to in the same YearID becomes a new group entry.
                    foreach (DataRow dr in m_Form.GetDataSet().Student.Select("TriedaID=" + id))
                    {
                        MainDataSet.StudentRow s = (MainDataSet.StudentRow)dr;

                        MainDataSet.SkupinaStudentRow[] SSRA = (MainDataSet.SkupinaStudentRow[])m_Form.GetDataSet().SkupinaStudent.Select("StudentID=" + s.StudentID + " AND YearID=" + s.YearID);

                        foreach (MainDataSet.SkupinaStudentRow ss in SSRA)
                            if (!kompletnyZoznamTriedSkupin.ContainsKey(ss.SkupinaID))
                            {
                                // The starting ID itself is never put in this set, so when a
                                // linked node leads back to it, it lands here; the loop below
                                // skips it, so its events are not listed twice.
                                kompletnyZoznamTriedSkupin[ss.SkupinaID] = true;
                                qtriedySkupiny[ss.SkupinaID] = false;
                            }
                    }
                }
                else
                {
                    // Group case: each membership row leads to the student's record for that
                    // YearID, and its TriedaID becomes a new class entry. Students whose TriedaID
                    // is null are skipped.
                    foreach (DataRow dr in m_Form.GetDataSet().SkupinaStudent.Select("SkupinaID=" + id))
                    {
                        MainDataSet.SkupinaStudentRow ss = (MainDataSet.SkupinaStudentRow)dr;

                        MainDataSet.StudentRow[] SRA = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("StudentID=" + ss.StudentID + " AND YearID=" + ss.YearID);

                        foreach (MainDataSet.StudentRow s in SRA)
                            if (!s.IsTriedaIDNull() && !kompletnyZoznamTriedSkupin.ContainsKey(s.TriedaID))
                            {
                                kompletnyZoznamTriedSkupin[s.TriedaID] = true;
                                qtriedySkupiny[s.TriedaID] = true;
                            }
                    }
                }
            }

            // Example: start class 5 has a student in group 12, and group 12 also holds a student
            // of class 7. The walk finds 12 and 7, and their events for this subject are listed
            // here and marked true.
            foreach (int ts in kompletnyZoznamTriedSkupin.Keys)
            {
                if (ts == TriedaSkupinaID)
                    continue;

                MainDataSet.ZnamkyUdalostRow[] ZURA2 = (MainDataSet.ZnamkyUdalostRow[])ZUDT.Select("PredmetID=" + PredmetID + " AND TriedaID=" + ts);

                if (ZURA2 != null && ZURA2.Length > 0)
                    foreach (MainDataSet.ZnamkyUdalostRow z in ZURA2)
                    {
                        if (UdalostID2readOnly == null || !UdalostID2readOnly.ContainsKey(z.UdalostID))
                            lUdalosti.Add(z);

                        // Unlike the direct loop, an existing mark is kept, so an event already
                        // marked false stays false.
                        if (UdalostID2readOnly != null && !UdalostID2readOnly.ContainsKey(z.UdalostID))
                            UdalostID2readOnly[z.UdalostID] = true;
                    }
            }

            return lUdalosti;
        }

        /// <summary>
        /// Builds the DataGridTableStyle for tZnamky and installs it as the grid's only style.
        /// Columns show in the order they are added: hidden key columns, number and name, then
        /// optional RocnikStupen and Priemer columns, the PREDMET_SPRAVANIE_ID column, subject and
        /// event columns, Vcelicky, attendance columns and, last, certificate-view columns. Each
        /// block is gated by view flags, so one table can show different column sets.
        /// </summary>
        private void AddCustomDataTableZnamkyStyle()
        {
            DataGridTableStyle tStyle = new DataGridTableStyle();

            // The DataGrid applies a table style only to the list whose name equals MappingName,
            // so this must stay "tZnamky".
            tStyle.MappingName = "tZnamky";
            tStyle.AlternatingBackColor = m_Form.m_ZnamkyDG.m_ColorAlternateBack;
            tStyle.RowHeaderWidth = 100;
            tStyle.RowHeadersVisible = false;

            // Descriptors for the tZnamky rows. Each column below is given the entry whose name
            // equals its MappingName.
            PropertyDescriptorCollection rowProps = m_Form.BindingContext[m_DSZnamky, "tZnamky"].GetItemProperties();

            // studentID, kopiaID a OdborID vkladame vzdy
            DataGridStudentTextBoxColumn columnStudentID = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["StudentID"], "i", true);
            columnStudentID.MappingName = "StudentID";
            columnStudentID.HeaderText = "ID";
            // Width 0 keeps these key columns mapped in the style while leaving them out of view.
            columnStudentID.Width = 0;
            tStyle.GridColumnStyles.Add(columnStudentID);
            columnStudentID = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["Kopia"], "i", true);
            columnStudentID.MappingName = "Kopia";
            columnStudentID.HeaderText = "Kopia";
            columnStudentID.Width = 0;
            tStyle.GridColumnStyles.Add(columnStudentID);
            columnStudentID = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["OdborID"], "i", true);
            columnStudentID.MappingName = "OdborID";
            columnStudentID.HeaderText = "OdborID";
            columnStudentID.Width = 0;
            tStyle.GridColumnStyles.Add(columnStudentID);

            DataGridStudentTextBoxColumn columnStudentPor = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["StudentPor"], "i", true);
            columnStudentPor.MappingName = "StudentPor";
            columnStudentPor.HeaderText = "Číslo";
            columnStudentPor.Width = 20;
            columnStudentPor.NullText = "";
            tStyle.GridColumnStyles.Add(columnStudentPor);

            DataGridStudentTextBoxColumn columnStudentName = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["StudentName"], "", true);
            columnStudentName.MappingName = "StudentName";
            columnStudentName.HeaderText = "Meno";
            columnStudentName.Width = 130;
            columnStudentName.NullText = "";
            tStyle.GridColumnStyles.Add(columnStudentName);

            if (m_bRocnikStupenStlpec)
            {
                DataGridStudentTextBoxColumn columnRocnikStupen = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["RocnikStupen"], "", true);
                columnRocnikStupen.MappingName = "RocnikStupen";
                columnRocnikStupen.HeaderText = "Ročník";
                columnRocnikStupen.Width = 20;
                columnRocnikStupen.NullText = "";
                tStyle.GridColumnStyles.Add(columnRocnikStupen);
            }

            // This Priemer block appears only in single-subject views. A narrower Priemer column
            // for the all-subjects certificate view is added near the end, so the two never appear
            // together.
            if (!IsVsetkyPredmety() && m_bViemStudentPriemer)
            {
                DataGridStudentTextBoxColumn columnStudentPriemer = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["Priemer"], "f2", true);
                columnStudentPriemer.HeaderText = "Priemer";
                columnStudentPriemer.MappingName = "Priemer";
                columnStudentPriemer.Width = 45;
                columnStudentPriemer.NullText = "";
                tStyle.GridColumnStyles.Add(columnStudentPriemer);

                if (m_bPoradiePriemer)
                {
                    columnStudentPriemer = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["PoradiePriemer"], "", true);
                    columnStudentPriemer.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
                    columnStudentPriemer.HeaderText = "Poradie priemeru";
                    columnStudentPriemer.MappingName = "PoradiePriemer";
                    columnStudentPriemer.Width = 30;
                    columnStudentPriemer.NullText = "";
                    tStyle.GridColumnStyles.Add(columnStudentPriemer);
                }

                if (m_bPriebeznyUzaver)
                {
                    columnStudentPriemer = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["PriebeznyUzaver"], "", true);
                    columnStudentPriemer.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
                    columnStudentPriemer.HeaderText = "Uzatvorená známka";
                    columnStudentPriemer.MappingName = "PriebeznyUzaver";
                    columnStudentPriemer.Width = 30;
                    columnStudentPriemer.NullText = "";
                    tStyle.GridColumnStyles.Add(columnStudentPriemer);
                }
            }

            // This column is considered when m_selectedPredmetID is -1 or PREDMET_SPRAVANIE_ID. It
            // is added only when UkazatAjSpravanie and IsShowingPredmety both hold, and it is
            // mapped by the decimal text of that ID.
            if (m_selectedPredmetID == -1 || m_selectedPredmetID == Const.PREDMET_SPRAVANIE_ID)
            {
                if (UkazatAjSpravanie() && IsShowingPredmety())
                {
                    int ID = Const.PREDMET_SPRAVANIE_ID;
                    DataGridDigitsTextBoxColumn columnSpravanie = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypHlavny, rowProps[ID.ToString()], "", true, null);
                    columnSpravanie.MappingName = ID.ToString();
                    columnSpravanie.HeaderText = "Spr";
                    columnSpravanie.Width = 30;
                    columnSpravanie.NullText = "";	// miesto DBNull je tu ""
                    tStyle.GridColumnStyles.Add(columnSpravanie);
                }
            }

            // pridaj pre kazdy Predmet stlpce 
            if (IsShowingPredmety())
            {
                // One pass per m_TrPr entry. Each pass may add a subject column, that subject's
                // event columns and the all@ column.
                for (int i = 0; i < m_TrPr.GetCount(); i++)
                {
                    // The half-year test that follows keeps entries whose polrokOd and polrokDo
                    // differ in every view. An entry with equal values is kept only when that half
                    // equals m_selectedPolrok; e.g. polrokOd 1 and polrokDo 1 show only when
                    // m_selectedPolrok is 1.
                    xTrPr tp = m_TrPr.Get(i);

                    // skontroluj ci sa predmet poriesi v danom polroku alebo uz v pohlade
                    if (tp.polrokOd != tp.polrokDo || tp.polrokOd == m_selectedPolrok)
                    {
                        // In all-subjects mode every entry passes, otherwise only the one matching
                        // the selected PredmetID and TypID. The odbor test after this applies only
                        // in all-subjects mode with a non-empty m_SelectedOdbor, which int.Parse
                        // turns into the ID passed to MaOdbor; a non-numeric value throws there.
                        if (IsVsetkyPredmety() || (tp.PredmetID == SelectedPredmet && tp.TypID == SelectedPredmetTyp)) // pridaj len vsetky predmety alebo vybrany predmet
                            if (!IsVsetkyPredmety() || m_SelectedOdbor == "" || tp.MaOdbor(int.Parse(m_SelectedOdbor)))
                            {
                                // Without read right for this class and subject, the entry is
                                // skipped entirely, including its event columns.
                                if (!UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, tp.PredmetID)))
                                    continue;

                                // The formatted subject ID serves both as the descriptor key and
                                // as MappingName.
                                string Meno = tp.GetPredmetIDFormated();
                                DataGridTextBoxColumn columnPredmet = null;

                                // The all-subjects overview outside the certificate view gets a
                                // DataGridVysvReadonlyTextBoxColumn. Every other case gets a
                                // DataGridDigitsTextBoxColumn built with the entry's TypID.
                                if (IsVsetkyPredmety() && !IsPohladVysvedcenie())
                                    columnPredmet = new DataGridVysvReadonlyTextBoxColumn(m_Form, rowProps[Meno], "", true);
                                else
                                    columnPredmet = new DataGridDigitsTextBoxColumn(m_Form, tp.TypID, rowProps[Meno], "", true, null);

                                columnPredmet.MappingName = Meno;
                                if (IsVsetkyPredmety())
                                {
                                    columnPredmet.HeaderText = tp.GetSkratkaFormated();
                                    columnPredmet.Width = 30;
                                }
                                else
                                {
                                    if (IsPohladVysvedcenie())
                                        columnPredmet.HeaderText = "Výsledná známka" + tp.GetKoncovka(false);
                                    else
                                        columnPredmet.HeaderText = "Nezaradené";

                                    // When ExistujeUdalostSingleColumn is false, the single
                                    // subject column is 120 wide in the certificate view and 300
                                    // otherwise. When it is true, the column narrows to 100.
                                    if (!ExistujeUdalostSingleColumn())
                                        columnPredmet.Width = IsPohladVysvedcenie() ? 120 : 300;
                                    else
                                        columnPredmet.Width = 100;
                                }
                                columnPredmet.NullText = "";

                                // pokial je nastavenie "skry nezaradene" a to padlo, tak rovno nepridas stlpec do datagridu
                                if (DataFormat.pref_znamkovanie_povolit_nezaradene || !m_stlpceNezaradeneNezobrazovat.ContainsKey(columnPredmet.MappingName) || !(bool)m_stlpceNezaradeneNezobrazovat[columnPredmet.MappingName])
                                {
                                    // Reached unless pref_znamkovanie_povolit_nezaradene is off
                                    // and m_stlpceNezaradeneNezobrazovat holds true for this
                                    // MappingName. A hidden subject column still lets its event
                                    // columns below be added. A failing Add is shown in a message
                                    // box, and the build goes on without that column.
                                    try
                                    {
                                        tStyle.GridColumnStyles.Add(columnPredmet);
                                    }
                                    catch
                                    {
                                        evberaMessageBox.Show("Chyba: (Style)Rovnaký predmet." + tp.PredmetID, "Evidencia - Chybové hlásenie");
                                    }
                                }

                                // In all-subjects mode a PredmetID can occur in several m_TrPr
                                // entries. Events are attached only for the entry whose TypID
                                // equals what GetPredmetTyp returns for that PredmetID, so entries
                                // of the same subject with other types add none.
                                if (!IsVsetkyPredmety() || m_TrPr.GetPredmetTyp(tp.PredmetID) == tp.TypID)
                                {
                                    foreach (ZnamkyDataGridStlpecUdalost zduA in m_udalosti)
                                        if (zduA.PredmetID == tp.PredmetID)
                                        {
                                            // An event column is shown when any one of these
                                            // holds: the event's UcitelID is 0 or less; the user
                                            // may read all grades; a subject is selected and the
                                            // user may read the class or that subject; or the user
                                            // ID is 0 or less or equals the event's UcitelID.
                                            if (zduA.UcitelID <= 0 ||
                                                m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY) ||
                                                (SelectedPredmet > 0 && (UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTrieda(SelectedTrieda)) || UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyPredmet(SelectedPredmet)))) || // pokial je pravo k triede alebo predmetu tak ukazuj
                                                (m_Form.m_UserRights.GetUserID() <= 0 || zduA.UcitelID == m_Form.m_UserRights.GetUserID())) // pokial je udalostUcitelID rovne userID, tak to hned ukazuj.
                                            {
                                                string Index = zduA.Index;
                                                columnPredmet = null;

                                                // ReadOnly events get a
                                                // DataGridVysvReadonlyTextBoxColumn. The other
                                                // events get a DataGridDigitsTextBoxColumn that also
                                                // receives the event object.
                                                if (zduA.ReadOnly)
                                                {
                                                    columnPredmet = new DataGridVysvReadonlyTextBoxColumn(m_Form, rowProps[Index], "", true);
                                                }
                                                else
                                                    columnPredmet = new DataGridDigitsTextBoxColumn(m_Form, tp.TypID, rowProps[Index], "", true, zduA);

                                                columnPredmet.MappingName = Index;
                                                // In all-subjects mode the subject's short name and
                                                // a dash prefix the event name, so events of
                                                // different subjects can be told apart.
                                                columnPredmet.HeaderText = (IsVsetkyPredmety() ? tp.GetSkratkaFormated() + "-" : "") + zduA.Meno;
                                                // A SirkaStlpca of 0 falls back to 60; e.g. 0 gives
                                                // 60 and 45 stays 45.
                                                columnPredmet.Width = zduA.SirkaStlpca == 0 ? 60 : zduA.SirkaStlpca;
                                                columnPredmet.NullText = "";

                                                // The event keeps a reference to the column built
                                                // for it, and this reference is reassigned on every
                                                // build.
                                                zduA.DataGridColumn = columnPredmet;

                                                try
                                                {
                                                    tStyle.GridColumnStyles.Add(columnPredmet);
                                                }
                                                catch
                                                {
                                                    evberaMessageBox.Show(m_Form, "Chyba: (Style)Rovnaký predmet/udalosť." + zduA.ZnamkyUdalostID, "Evidencia - Chybové hlásenie");
                                                }
                                            }
                                        }

                                    // The all@ column appears only in single-subject mode, for the
                                    // selected subject and type, and only when
                                    // m_pridajSparovaneUdalostiZaVsetkyMesiace is set. Its name is
                                    // built from m_selectedPredmetID (e.g. 42 gives "all@42#0"),
                                    // and it obeys the same hide rule as the subject column.
                                    if (m_pridajSparovaneUdalostiZaVsetkyMesiace && !IsVsetkyPredmety() && tp.PredmetID == SelectedPredmet && tp.TypID == SelectedPredmetTyp)
                                    {
                                        string Index = "all@" + m_selectedPredmetID + "#0";

                                        if (DataFormat.pref_znamkovanie_povolit_nezaradene || !m_stlpceNezaradeneNezobrazovat.ContainsKey(Index) || !(bool)m_stlpceNezaradeneNezobrazovat[Index])
                                        {
                                            columnPredmet = new DataGridVysvReadonlyTextBoxColumn(m_Form, rowProps[Index], "", true);
                                            columnPredmet.MappingName = Index;
                                            columnPredmet.HeaderText = "Nezaradené";
                                            columnPredmet.Width = 80;
                                            columnPredmet.NullText = "";	// miesto DBNull je tu ""
                                            tStyle.GridColumnStyles.Add(columnPredmet);
                                        }
                                    }
                                }
                            }
                    }
                }
            }

            if (m_bVcelickyStlpec)
            {
                string Meno = "Vcelicky";
                DataGridVcelickyColumn columnVcelicky = new DataGridVcelickyColumn(m_Form, rowProps[Meno], true);
                columnVcelicky.MappingName = Meno;
                // HeaderText is the second '|'-separated part of pref_vcelicky_pomenovanie. A
                // value without '|' makes the index throw.
                columnVcelicky.HeaderText = DataFormat.pref_vcelicky_pomenovanie.Split('|')[1];

                int w = 50;    // minimalna sirka v grid-e

                // The header is measured only while fewer than 10 columns exist and mainGraphics
                // is set. The measured width plus 10 is used when above 50 and is capped at 200.
                // Example: 87.6 gives 97; 30 gives 40, so 50 stays; 250 gives 260, capped to 200.
                if (tStyle.GridColumnStyles.Count < 10 && MainForm.mainGraphics != null) // zrataj sirku stlpca podla pomenovania
                {
                    SizeF z = MainForm.mainGraphics.MeasureString(columnVcelicky.HeaderText, m_Form.GetDataGridZnamky().Font);
                    int ss = (int)z.Width + 10;

                    if (ss > w)
                        w = Math.Min(ss, 200);
                }

                columnVcelicky.Width = w;
                columnVcelicky.NullText = "";	// miesto DBNull je tu ""

                tStyle.GridColumnStyles.Add(columnVcelicky);
            }

            // pridaj stlpce pre dochadzku
            if (!IsVsetkyPredmety() && m_selectedPredmetID != 1)
            {
                // Attendance columns are skipped in all-subjects mode and when m_selectedPredmetID
                // is 1. This flag decides whether the all@chybanie total follows: it is set in the
                // certificate view, and outside that view unless printing.
                bool add_all_chybanie_column_behind_ospr_pred = false;

                if (!this.IsPohladVysvedcenie())
                {
                    // chybanie_o and chybanie_n appear only outside the certificate view, and only
                    // with pref_dochadzka_predmet_id.
                    if (DataFormat.pref_dochadzka_predmet_id)
                    {
                        string s = "chybanie_o";
                        DataGridDigitsTextBoxColumn columnChybanieo = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps[s], "", true, null);
                        columnChybanieo.MappingName = s;
                        columnChybanieo.HeaderText = "Ospravedlnené hodiny";
                        columnChybanieo.Width = 40;
                        columnChybanieo.NullText = "";	// miesto DBNull je tu ""
                        tStyle.GridColumnStyles.Add(columnChybanieo);

                        s = "chybanie_n";
                        DataGridDigitsTextBoxColumn columnChybanien = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps[s], "", true, null);
                        columnChybanien.MappingName = s;
                        columnChybanien.HeaderText = "Neospravedlnené hodiny";
                        columnChybanien.Width = 40;
                        columnChybanien.NullText = "";	// miesto DBNull je tu ""
                        tStyle.GridColumnStyles.Add(columnChybanien);
                    }

                    if (!m_bPrint)
                        add_all_chybanie_column_behind_ospr_pred = true; // nie vysvedcenie a nie tlac
                }
                else
                    add_all_chybanie_column_behind_ospr_pred = true; // vysvedcenie

                // The all@chybanie total also needs IsShowingSpecialne and
                // pref_dochadzka_predmet_id, so it is never shown when printing outside the
                // certificate view.
                if (add_all_chybanie_column_behind_ospr_pred && IsShowingSpecialne() && DataFormat.pref_dochadzka_predmet_id)
                {
                    string s = "all@chybanie";
                    DataGridTextBoxColumn columnChybanie = new DataGridVysvReadonlyTextBoxColumn(m_Form, rowProps[s], "", true);
                    columnChybanie.MappingName = s;
                    columnChybanie.HeaderText = "Vymeškané hodiny spolu";
                    columnChybanie.Width = 80;
                    columnChybanie.NullText = "";	// miesto DBNull je tu ""
                    tStyle.GridColumnStyles.Add(columnChybanie);
                }
            }

            if (this.IsPohladVysvedcenie())
            {
                // In the certificate view, the Priemer, PoradiePriemer and p_prospech block needs
                // all-subjects mode, IsShowingPredmety and m_bViemStudentPriemer. The p_
                // attendance pairs need IsShowingSpecialne and also appear when
                // PREDMET_SPRAVANIE_ID is selected.
                if (IsVsetkyPredmety() || SelectedPredmet == Const.PREDMET_SPRAVANIE_ID)
                {
                    if (IsVsetkyPredmety() && IsShowingPredmety())
                    {
                        if (m_bViemStudentPriemer)
                        {
                            DataGridStudentTextBoxColumn columnStudentPriemer = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["Priemer"], "f2",
                                                                                                              true);
                            columnStudentPriemer.HeaderText = "Priemer";
                            columnStudentPriemer.MappingName = "Priemer";
                            columnStudentPriemer.Width = 30;
                            columnStudentPriemer.NullText = "";

                            tStyle.GridColumnStyles.Add(columnStudentPriemer);

                            if (m_bPoradiePriemer)
                            {
                                columnStudentPriemer = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["PoradiePriemer"], "",
                                                                                  true);
                                columnStudentPriemer.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
                                columnStudentPriemer.HeaderText = "Poradie priemeru";
                                columnStudentPriemer.MappingName = "PoradiePriemer";
                                columnStudentPriemer.Width = 30;
                                columnStudentPriemer.NullText = "";

                                tStyle.GridColumnStyles.Add(columnStudentPriemer);
                            }

                            DataGridStudentTextBoxColumn columnStudentProspech = new DataGridStudentTextBoxColumn(false, m_Form, rowProps["p_prospech"], "", true);
                            columnStudentProspech.MappingName = "p_prospech";
                            columnStudentProspech.HeaderText = "Prospech";
                            columnStudentProspech.Width = 60;
                            columnStudentProspech.NullText = "";
                            tStyle.GridColumnStyles.Add(columnStudentProspech);
                        }
                    }

                    if (IsShowingSpecialne())
                    {
                        // When PouzivaSaPrax holds, the "s" pair gets the "Spolu-" prefix (e.g.
                        // "Spolu-Ospr."), which sets it apart from the "t" and "p" pairs.
                        bool add_all_chybanie_height_column = m_Form.m_DataFormat.PouzivaSaPrax();

                        // "s", "t" and "p" each add their pair on their own, so zero to three
                        // pairs can appear.
                        if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s"))
                        {
                            DataGridDigitsTextBoxColumn columnChybanie = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps["p_ospravedlnene"], "", true, null);
                            columnChybanie.HeaderText = (add_all_chybanie_height_column ? "Spolu-" : "") + "Ospr.";
                            columnChybanie.MappingName = "p_ospravedlnene";
                            columnChybanie.Width = 50;
                            columnChybanie.NullText = "";	// miesto DBNull je tu ""
                            tStyle.GridColumnStyles.Add(columnChybanie);

                            columnChybanie = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps["p_neospravedlnene"], "", true, null);
                            columnChybanie.HeaderText = (add_all_chybanie_height_column ? "Spolu-" : "") + "NeOspr.";
                            columnChybanie.MappingName = "p_neospravedlnene";
                            columnChybanie.Width = 50;
                            columnChybanie.NullText = "";	// miesto DBNull je tu ""
                            tStyle.GridColumnStyles.Add(columnChybanie);
                        }

                        if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("t"))
                        {
                            DataGridDigitsTextBoxColumn columnChybanie = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps["p_ospravedlnene_teoria"], "", true, null);
                            columnChybanie.HeaderText = "Teória-Ospr.";
                            columnChybanie.MappingName = "p_ospravedlnene_teoria";
                            columnChybanie.Width = 50;
                            columnChybanie.NullText = "";	// miesto DBNull je tu ""
                            tStyle.GridColumnStyles.Add(columnChybanie);

                            columnChybanie = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps["p_neospravedlnene_teoria"], "", true, null);
                            columnChybanie.HeaderText = "Teória-NeOspr.";
                            columnChybanie.MappingName = "p_neospravedlnene_teoria";
                            columnChybanie.Width = 50;
                            columnChybanie.NullText = "";	// miesto DBNull je tu ""
                            tStyle.GridColumnStyles.Add(columnChybanie);
                        }

                        if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("p"))
                        {
                            DataGridDigitsTextBoxColumn columnChybanie = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps["p_ospravedlnene_prax"], "", true, null);
                            columnChybanie.HeaderText = "Prax-Ospr.";
                            columnChybanie.MappingName = "p_ospravedlnene_prax";
                            columnChybanie.Width = 50;
                            columnChybanie.NullText = "";	// miesto DBNull je tu ""
                            tStyle.GridColumnStyles.Add(columnChybanie);

                            columnChybanie = new DataGridDigitsTextBoxColumn(m_Form, xTrPr.PredmetTyp.TypNedefinovany, rowProps["p_neospravedlnene_prax"], "", true, null);
                            columnChybanie.HeaderText = "Prax-NeOspr.";
                            columnChybanie.MappingName = "p_neospravedlnene_prax";
                            columnChybanie.Width = 50;
                            columnChybanie.NullText = "";	// miesto DBNull je tu ""
                            tStyle.GridColumnStyles.Add(columnChybanie);
                        }

                        if (IsVsetkyPredmety())
                        {
                            // When IsShowingIbaSpecialne holds, these two columns widen from 60
                            // and 120 to 120 and 400.
                            bool vsetky_specialne = IsShowingIbaSpecialne();

                            DataGridStudentTextBoxColumn columnZaujmovyKruzok = new DataGridStudentTextBoxColumn(true, m_Form, rowProps["p_zaujmovkruzok"], "", true);
                            columnZaujmovyKruzok.HeaderText = "Záuj.kr";
                            columnZaujmovyKruzok.MappingName = "p_zaujmovkruzok";
                            columnZaujmovyKruzok.Width = vsetky_specialne ? 120 : 60;
                            columnZaujmovyKruzok.NullText = "";
                            tStyle.GridColumnStyles.Add(columnZaujmovyKruzok);

                            DataGridStudentTextBoxColumn columnVysvedenieDolozka = new DataGridStudentTextBoxColumn(true, m_Form, rowProps["p_vysvedeniedolozka"], "", true);
                            columnVysvedenieDolozka.HeaderText = "Doložka";
                            columnVysvedenieDolozka.MappingName = "p_vysvedeniedolozka";
                            columnVysvedenieDolozka.Width = vsetky_specialne ? 400 : 120;
                            columnVysvedenieDolozka.NullText = "";
                            tStyle.GridColumnStyles.Add(columnVysvedenieDolozka);
                        }
                    }
                }
            }

            // pripoj datatable stlpce
            m_Form.GetDataGridZnamky().TableStyles.Clear();
            // With the Clear above, the grid ends with exactly this one style mapped to tZnamky
            // rather than an old one plus a new one with the same MappingName.
            m_Form.GetDataGridZnamky().TableStyles.Add(tStyle);
        }

        /// <summary>
        /// Replaces the PREDMET_HLAVNY_ID and PREDMET_OBLIGATNY_ID placeholders with the subject
        /// stored in StudentExtra for this student, YearID and Kopia: p_hlavny_predmet or
        /// p_obligatny_nastroj. A missing row or a null field yields 0, and any other PredmetID is
        /// returned unchanged.
        /// </summary>
        private int RedirectPredmetID(int PredmetID, int StudentID, int YearID, int Kopia)
        {
            if (PredmetID == Const.PREDMET_HLAVNY_ID || PredmetID == Const.PREDMET_OBLIGATNY_ID) // je to bud hlavny/obligatny predmet
            {
                MainDataSet.StudentExtraRow exRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, YearID, Kopia);

                if (exRow != null)
                {
                    if (PredmetID == Const.PREDMET_HLAVNY_ID) // je to hlavny predmet
                    {
                        if (!exRow.Isp_hlavny_predmetNull())
                            PredmetID = exRow.p_hlavny_predmet;
                        else
                            PredmetID = 0; // je to hlavny predmet ale nepodarilo sa mi zistit aky.
                    }
                    else if (PredmetID == Const.PREDMET_OBLIGATNY_ID)
                    {
                        if (!exRow.Isp_obligatny_nastrojNull())
                            PredmetID = exRow.p_obligatny_nastroj;
                        else
                            PredmetID = 0; // je to obligatny predmet ale nepodarilo sa mi zistit aky.
                    }
                }
                else
                {
                    PredmetID = 0; // nepodarilo sa najst zaznam v StudentExtra
                }
            }

            return PredmetID;
        }

        /// <summary>
        /// Returns the index of the first m_Kategorie row whose second column equals obdobie,
        /// compared ordinally and case-sensitively. With no match it shows a message, logs the
        /// value and returns -1, so callers must check for -1 before indexing with the result.
        /// </summary>
        public static int GetObdobieID(string obdobie)
        {
            for (int i = 0; i < m_Kategorie.GetLength(0); i++)
            {
                if (m_Kategorie[i, 1] == obdobie)
                    return i;
            }

            evberaMessageBox.Show("Chyba; chybná kategória", "Evidencia - Chybové hlásenie");
            Tools.EvidujRunLog("Chybné obdobie: " + obdobie);
            return -1;
        }

        /// <summary>
        /// Works like GetObdobieID, but a match in either column of m_Kategorie counts, and the
        /// first row in table order wins.
        /// </summary>
        private static int GetSelectedPohladID(string str)
        {
            for (int i = 0; i < m_Kategorie.GetLength(0); i++)
            {
                if (m_Kategorie[i, 0] == str || m_Kategorie[i, 1] == str)
                    return i;
            }

            evberaMessageBox.Show("Chyba; chybná kategória", "Evidencia - Chybové hlásenie");
            Tools.EvidujRunLog("Chybná kategória: " + str);
            return -1;
        }

        /// <summary>
        /// Maps either form of a category to its first-column text. The fixed forms "P1" or
        /// "polrok1", "P2" or "polrok2", and "rok" are tried only when m_Kategorie has no match.
        /// Anything else is shown, logged and yields null.
        /// </summary>
        public static string GetSelectedPohladString(string str)
        {
            for (int i = 0; i < m_Kategorie.GetLength(0); i++)
            {
                if (m_Kategorie[i, 0] == str || m_Kategorie[i, 1] == str)
                    return m_Kategorie[i, 0];
            }

            if (str == "P1" || str == "polrok1")
                return "1. polrok";
            else
                if (str == "P2" || str == "polrok2")
                    return "2. polrok";
                else
                    if (str == "rok")
                        return "školský rok";

            evberaMessageBox.Show("Chyba; chybná kategória", "Evidencia - Chybové hlásenie");
            Tools.EvidujRunLog("Chybná kategória: " + str);
            return null;
        }

        /// <summary>
        /// Refreshes the Priemer of one student's row. The cached tooltip text for the student is
        /// dropped first, even when the method then returns early during a fill or when Priemer is
        /// not known, so the old text is not kept.
        /// </summary>
        public void SetPriemer(int StudentID)
        {
            if (tooltipPriemerRiadokString.ContainsKey(StudentID))
                tooltipPriemerRiadokString.Remove(StudentID);

            if (m_bFillInProgress)
                return;

            if (!m_bViemStudentPriemer)
                return;

            // Locks on this instance while the row is read and passed on. When several rows share
            // the StudentID, only the first in Select order is handed to the two-argument
            // overload.
            lock (this)
            {
                DataRow[] DRA = m_DSZnamky.Tables["tZnamky"].Select("StudentID = " + StudentID);

                if (DRA == null || DRA.Length == 0)	// pokial nie je co updatovat, skonci
                    return;

                SetPriemer(StudentID, DRA[0]);
            }
        }
    }
}

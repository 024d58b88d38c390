/*
 * Sets up and runs the printing side of the report chooser. UpdateVyberUserInterface decides which
 * print-scope options (all items, current selection, whole class) to show, based on the selected
 * report and on the main form's view and selection. SetVyber then copies the user's choice into
 * the shared m_Form.m_DataProp object, and it must run before report data are filled.
 * JeZakazanyTab and CheckPrintRegistration gate report directories by user rights and
 * registration. ShowUkazka runs one report or graph: checks, an optional filter wizard, a modal
 * preview and a tab refresh. m_Selektol, m_bBeziReportovac and eTlacivaDruhaCesta carry state
 * between these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using MainTools;
using agenda2.Statistiky.Kvalif2005;
using agenda2.Forms.Reporty;
using agenda2.Forms.Reporty.EvPrukaz;

namespace agenda2
{
    public partial class frmChooseReport : Form
    {
        /// <summary>
        /// Rebuilds the print-scope controls each time the report or directory selection changes.
        /// The last step forces the radio button stored in m_Selektol. Branches below may override
        /// that value: 1 for the matura timetable report, 3 when a class is selected in the main
        /// class view. It also toggles the language-variant and template-edit buttons and the
        /// caption of the "move to top" button.
        /// </summary>
        private void UpdateVyberUserInterface()
        {
            // Works on a local copy of the remembered scope so that the branches below can
            // override it; the copy is written back once, just before the switch at the end.
            int selektol = m_Selektol;

            // An empty base table means none could be determined; the whole scope block is then
            // skipped and the class combo is hidden.
            string strBaseTable = "";

            // A null list means no report list control; the scope block is skipped and only the
            // per-directory overrides below can supply a base table.
            Control ided = GetList();

            if (ided != null)
            {
                Object selection = this.GetSelectionTag();

                // With nothing selected in the report list, every scope option is hidden and only
                // the info label stays visible.
                if (selection == null)
                {
                    this.radioAll.Visible = false;
                    this.radioSelection.Visible = false;
                    this.radioSelectionTrieda.Visible = false;
                    this.comboTrieda.Visible = false;
                    this.labelVyberInfo.Visible = true;
                    this.btnJazykoveMutacie.Enabled = false;
                }
                else
                {
                    // The tag may be something other than a ReportListViewItem; then rlvi and pr
                    // stay null and the buttons keep their previous state.
                    ReportListViewItem rlvi = selection as ReportListViewItem;

                    PrintReport pr = null;

                    if (rlvi != null)
                    {
                        pr = rlvi.Report;
                    }

                    if (pr != null)
                    {
                        bool jeGenericky = pr.JeGenericky(false); // false = ukazkaAjSGenerickymDialogom

                        // For a generic form that carries a Predpis, the shared static preview
                        // settings are created on first use and the Predpis is applied to them, so
                        // a preview opened later starts from these settings.
                        if (jeGenericky && rlvi.Predpis != null)
                        {
                            if (frmPreview.m_generickeTlacivoSettings == null) frmPreview.m_generickeTlacivoSettings = new GenerickeTlacivoSettings();

                            frmPreview.m_generickeTlacivoSettings.ApplyPredpis(rlvi.Predpis);
                        }

                        this.btnJazykoveMutacie.Enabled = jeGenericky;
                        // Template editing needs both a generic report and the cached 2012
                        // registration flag.
                        this.btnEditPodklad.Enabled = this.btnJazykoveMutacie.Enabled && MainForm.m_reg2012cached;
                        strBaseTable = pr.BaseTable;
                    }

                    if (rlvi != null)
                    {
                        // ReadPrefer returns the file names moved to the top of this directory;
                        // the caption offers to move the item back if it is listed there,
                        // otherwise to move it to the top.
                        List<string> preferred_list = ReadPrefer(rlvi.FInfo.Directory);

                        if (preferred_list.Contains(rlvi.FInfo.Name))
                        {
                            btnMojaZostava.Text = "Dať na pôv. miesto";
                        }
                        else
                        {
                            btnMojaZostava.Text = "Dať na začiatok";
                        }
                    }
                }
            }

            // The directory can override the base table: Klasifikacia reports always use Trieda,
            // and in Maturity a MaturitnyRozvrh report forces scope 1 (all items) regardless of
            // the earlier choice.
            if (SelectedDir != null)
            {
                if (SelectedDir.Dir == "Klasifikacia")
                {
                    strBaseTable = "Trieda";
                }
                else if (SelectedDir.Dir == "Maturity")
                {
                    if (strBaseTable == "MaturitnyRozvrh")
                    {
                        selektol = 1;
                    }
                }
            }
            
            if (strBaseTable != "")
            {
                // The name may be mapped to another table for the main form before any of the
                // comparisons below, so later checks see the mapped name.
                strBaseTable = AlternativeBaseTable(m_Form, strBaseTable);

                // When set, the main form's grid selection is re-read into m_SelectedIDs for this
                // base table before counting. It is only set under certain cached registration
                // flags combined with the main form's current view and grid numbers, which are
                // compared as they stand.
                bool parse_grid_selection = false;
                if (MainForm.m_reg2010cached && m_Form.m_currentlyShowing == 1) // iba vo vedeni
                {
                    if (strBaseTable == "Student" || strBaseTable == "Trieda")
                    {
                        parse_grid_selection = true;
                    }
                }

                // At most one of these else-if branches applies, but each of them only adds to the
                // flag, so a true value from the Student/Trieda check above is kept.
                if (MainForm.m_reg2012cached
                    && m_Form.m_currentlyShowing == 2  // iba tabulky
                    && m_Form.m_currentGrid == 26
                    )
                {
                    parse_grid_selection = true;
                }
                else if (MainForm.m_reg2013cached
                    && m_Form.m_currentlyShowing == 2  // iba tabulky
                    && m_Form.m_currentGrid == 6
                    )
                {
                    parse_grid_selection = true;
                }
                else if (MainForm.m_reg2013cached
                    && m_Form.m_currentlyShowing == 14  // iba rok. platieb
                    && strBaseTable == "Platba"
                    )
                {
                    parse_grid_selection = true;
                }
                else if (MainForm.m_reg2014cached
                    && m_Form.m_currentlyShowing == 2  // iba tabulky
                    && m_Form.m_currentGrid == 56
                    )
                {
                    parse_grid_selection = true;
                }

                if (parse_grid_selection)
                {
                    m_Form.m_DataProp.ParseGridSelection(strBaseTable);
                }

                // Picks the Slovak grammatical form for the count: 1 uses the singular, 2 to 4 the
                // few-form, 5 and more the many-form. For example, 3 selected IDs give "vybrané
                // položky typu". With no IDs the text stays empty.
                string danaOsoba = "";
                if (m_Form.m_DataProp.m_SelectedIDs.Count > 0)
                {
                    if (m_Form.m_DataProp.m_SelectedIDs.Count == 1)
                        danaOsoba = "vybranú položku typu";
                    else if (m_Form.m_DataProp.m_SelectedIDs.Count >= 2 && m_Form.m_DataProp.m_SelectedIDs.Count <= 4)
                        danaOsoba = "vybrané položky typu";
                    else
                        danaOsoba = "vybraných položiek typu";
                }


                // bAllSelected forces printing of all items. It becomes true when the base table
                // has no ID column, or when the current selection uses another ID key that
                // IsIDValidForPohlad rejects for this table. The two textbook stock tables also
                // always set it.
                bool bAllSelected = false;

                string id = m_Form.m_DataDef.GetIDStrForPohlad(strBaseTable, false);
                string idUser = m_Form.m_DataDef.GetIDStrUserForPohlad(strBaseTable, false);

                if (id == "")
                {
                    bAllSelected = true;
                }

                // A selection keyed by a different ID still counts as a selection when the
                // definition accepts that key for this base table.
                if (id != m_Form.m_DataProp.m_SelectedID)
                {
                    if (!m_Form.m_DataDef.IsIDValidForPohlad(strBaseTable, m_Form.m_DataProp.m_SelectedID))
                    {
                        bAllSelected = true;
                    }
                }

                if (strBaseTable == "SkladUcebnic" || strBaseTable == "StavSkladuUcebnic")
                {
                    bAllSelected = true;
                }

                // The all-items option is shown whenever a base table is known; its caption uses
                // the user-facing ID name.
                radioAll.Text = "Všetky položky typu: " + idUser;
                radioAll.Visible = true;
                labelVyberInfo.Visible = false;

                if (bAllSelected == true)
                {
                    radioAll.Checked = true;
                    radioSelection.Visible = false;
                }
                else
                {
                    // The selection caption combines count, plural form and type name. For
                    // example, 3 IDs of type X give "3 vybrané položky typu X", followed by ": "
                    // and the selection description when that is non-empty.
                    if (m_Form.m_DataProp.m_SelectedIDs.Count > 0)
                    {
                        radioSelection.Checked = true;
                        radioSelection.Visible = true;

                        String selstrBaseTable = m_Form.m_DataProp.m_SelectedIDStrUser;

                        radioSelection.Text = m_Form.m_DataProp.m_SelectedIDs.Count + " " + danaOsoba + " " + selstrBaseTable;

                        if (m_Form.m_DataProp.m_SelectionPopis != "")
                        {
                            radioSelection.Text += ": " + m_Form.m_DataProp.m_SelectionPopis;
                        }
                    }
                    else
                    {
                        // A selection key that is valid but has no IDs falls back to all items.
                        radioAll.Checked = true;
                        radioSelection.Visible = false;
                    }
                }
            }

            // Only Student and Vysvedcenie reports offer the whole-class scope with its class
            // combo.
            if (strBaseTable == "Student" || strBaseTable == "Vysvedcenie")
            {
                this.radioSelectionTrieda.Visible = true;
                this.radioSelectionTrieda.Text = "Všetci žiaci triedy:";
                this.comboTrieda.Visible = true;

                // The combo is filled only while it is empty, so later calls keep the existing
                // items and the user's pick; the Clear call runs on an already empty list.
                if (comboTrieda.Items.Count == 0)
                {
                    comboTrieda.Items.Clear();

                    // Item 0 is the "all classes" entry with value -1, which SetVyber passes on as
                    // "no class restriction".
                    ComboItem di = new ComboItem();
                    di.m_Value = (int)-1;
                    di.m_Text = "Všetky triedy";
                    comboTrieda.Items.Add(di);

                    // selVal defaults to index 1, the first real class. If the class from the main
                    // form matches one of the classes, that index is used instead. Example: the
                    // all-classes entry plus classes A, B, C, with trxx equal to B's ID, gives
                    // selVal 2.
                    int selVal = 1;
                    int trxx = m_Form.GetSelectedTrieda();
                    // When the main form shows classes and some are selected, the first selected
                    // ID is taken as the class and the scope switches to 3 (whole class).
                    if (m_Form.m_CurrentViewTable == "Trieda" && m_Form.m_DataProp.m_SelectedIDs.Count > 0)
                    {
                        trxx = ((int)m_Form.m_DataProp.m_SelectedIDs[0]);
                        selektol = 3;
                    }

                    MainDataSet.TriedaRow[] trieds = m_Form.m_DataManag.GetTriedyZoznam(true);
                    foreach (MainDataSet.TriedaRow trow in trieds)
                    {
                        ComboItem ci = new ComboItem();

                        ci.m_Value = trow.TriedaID;
                        ci.m_Text = trow["Meno"].ToString().Trim();

                        comboTrieda.Items.Add(ci);

                        if (trxx == ci.m_Value)
                        {
                            selVal = comboTrieda.Items.Count - 1;
                        }
                    }

                    // The index is set only when at least one class was added, so index 1 exists
                    // whenever it is used.
                    if (comboTrieda.Items.Count > 1)
                    {
                        comboTrieda.SelectedIndex = selVal;
                    }
                }
            }
            else
            {
                this.radioSelectionTrieda.Visible = false;
                this.comboTrieda.Visible = false;
            }

            // Stored back so the choice survives the next rebuild. The switch only checks a radio
            // that is visible; otherwise the radio checked above stays in effect.
            m_Selektol = selektol;

            switch (m_Selektol)
            {
                case 1:
                    radioAll.Checked = true;
                    break;
                case 2:
                    if (radioSelection.Visible)
                    {
                        radioSelection.Checked = true;
                    }
                    break;
                case 3:
                    if (radioSelectionTrieda.Visible)
                    {
                        radioSelectionTrieda.Checked = true;
                    }
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Clears the print data set, then copies the scope choice into m_Form.m_DataProp: all
        /// items, or a selection optionally limited to one class through m_PrintTriedaOnly. The
        /// value -1 means no class restriction. It is used when the whole-class radio is not
        /// checked or the combo has no selected item. Must run before a report's data are filled.
        /// </summary>
        private void SetVyber()
        {
            m_Form.ClearPrintDataSet();

            if (radioAll.Checked)
            {
                m_Form.m_DataProp.m_bPrintAll = true;
            }
            else
            {
                m_Form.m_DataProp.m_bPrintAll = false;
                if (radioSelectionTrieda.Checked)
                {
                    if (comboTrieda.SelectedIndex >= 0)
                    {
                        ComboItem di = (ComboItem)comboTrieda.SelectedItem;
                        m_Form.m_DataProp.m_PrintTriedaOnly = di.m_Value;
                    }
                    else
                    {
                        m_Form.m_DataProp.m_PrintTriedaOnly = -1;
                    }
                }
                else
                {
                    m_Form.m_DataProp.m_PrintTriedaOnly = -1;
                }
            }
        }
        /// <summary>
        /// Replaces the main form's selection with exactly one class ID under the TriedaID key and
        /// the Trieda table, then rebuilds the selection description. Scope handling then sees a
        /// one-item class selection.
        /// </summary>
        public void StartKlasifikacia(int triedaID, string strKlasifObd)
        {
            m_Form.m_DataProp.m_SelectedIDs = new System.Collections.ArrayList();
            m_Form.m_DataProp.m_SelectedIDs.Add(triedaID);
            m_Form.m_DataProp.m_SelectedID = "TriedaID";
            m_Form.m_DataProp.m_SelectedTable = "Trieda";

            m_Form.m_DataProp.BuildSelectionPopis();
        }
        /// <summary>
        /// Stores the receipt data (student, amount, currency flag, name, date) in form fields.
        /// With DirectPrint it prints a receipt at once from those fields and returns without
        /// changing the selection; any exception is only logged. Otherwise, unless the ID is -1, it
        /// makes the single payment or club record the current selection.
        /// </summary>
        public void StartKruzokStudent(int KruzokPlatbaID, bool platba,
                            int dokladStudentId, double dokladSuma, bool dokladKoruna, bool DirectPrint, string dokladKruzokPlatba,
                            DateTime dokladDatum)
        {
            m_kruzokPlatbaDokladStudentID = dokladStudentId;
            m_kruzokPlatbaDokladSuma = dokladSuma;
            m_kruzokPlatbaDokladKoruna = dokladKoruna;
            m_kruzokPlatbaDokladNazov = dokladKruzokPlatba;
            m_kruzokPlatbaDokladDatum = dokladDatum;

            if (DirectPrint)
            {

                try
                {
                    // The scope and a new report state are set on the shared data object before
                    // the print object is built, because it reads them.
                    SetVyber();
                    m_Form.m_DataProp.NewReport();

                    PrintKruzokStudent pks = new PrintKruzokStudent(this, platba, false, false, false, false, false, true, 
                        m_kruzokPlatbaDokladSuma, m_kruzokPlatbaDokladKoruna, m_kruzokPlatbaDokladStudentID, 
                        m_kruzokPlatbaDokladNazov, m_kruzokPlatbaDokladDatum);

                    pks.PrintStart();
                }
                catch (Exception exc)
                {
                    MainTools.Tools.EvidujCrash(exc);
                }

                return;
            }

            // -1 means there is no record to select, so the existing selection is kept.
            if (KruzokPlatbaID == -1)
            {
                return;
            }

            m_Form.m_DataProp.m_SelectedIDs = new System.Collections.ArrayList();
            m_Form.m_DataProp.m_SelectedIDs.Add(KruzokPlatbaID);
            // One flag picks both the ID key and the table, which keeps the pair consistent:
            // PlatbaID with Platba, or KruzokID with Kruzok.
            m_Form.m_DataProp.m_SelectedID = (platba ? "PlatbaID" : "KruzokID");
            m_Form.m_DataProp.m_SelectedTable = (platba ? "Platba" : "Kruzok");
            m_Form.m_DataProp.BuildSelectionPopis();
        }
        /// <summary>
        /// Classifies a report directory: 0 allowed, 1 limited by registration, 2 blocked by rights
        /// or settings. A null directory returns 0. Checks run in order and the first match wins.
        /// Admin needs at least one of five read rights. Kvalifikacia needs the feature enabled and
        /// its right. Unregistered installs then limit several directories, and last, Platba needs
        /// the 2008 registration.
        /// </summary>
        public int JeZakazanyTab(ReportDir rd)
        {
            string strDir = null;
            if (rd != null)
                strDir = rd.Dir;
            else return 0;

            if (strDir == "Admin")
            {
                if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
                    && !m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_UDAJE)
                    && !m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO)
                    && !m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE)
                    && !m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.KNIZNICA)
                    )
                {
                    return 2;
                }
            }

            if (strDir == "Kvalifikacia")
            {
                if (!KvalifTools.IsKvalifAllowed() || !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KVALIFIKACIA))
                {
                    return 2;
                }
            }

            if (!m_Form.IsRegistered())
            {
                if (strDir == "Dochadzka" || strDir == "Ine")
                {
                    return 1;
                }

                if (strDir == "Inventar" || strDir == "Prijimacky" || strDir == "Klasifikacia"
                    || strDir == "Kniznica")
                {
                    return 1;
                }

                // For these three directories in an unregistered install, only reports whose
                // description starts with one of the two listed prefixes are limited. Any other
                // case returns 0: no list control, no selection, or a tag that is not a report
                // item. An item without a Report object also returns 0, after showing an error
                // box.
                if ((strDir == "Maturity" || strDir == "Absolutorium" || strDir == "ZaverecnaSkuska"))
                {
                    if (!ZoznamControls.ContainsKey(rd) || ZoznamControls[rd] == null)
                    {
                        return 0;
                    }

                    Object selection = this.GetSelectionTag();

                    if (selection == null)
                    {
                        return 0;
                    }

                    if (!(selection is ReportListViewItem))
                    {
                        return 0;
                    }

                    ReportListViewItem rlvi = (ReportListViewItem)selection;

                    if (rlvi.Report == null)
                    {
                        evberaMessageBox.Show(this, "Chyba", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
                        return 0;
                    }

                    if (rlvi.Popis.ToLower().StartsWith("ševt") || rlvi.Popis.ToLower().StartsWith("š**t"))
                    {
                        return 1;
                    }

                    return 0;
                }
            }

            //ak je 2008 vypnute registrovane
            if (!m_Form.IsRegistered(2008))
            {
                if (strDir == "Platba")
                {
                    return 1;
                }
            }

            return 0;
        }
        /// <summary>
        /// Allows printing when the selected directory classifies as 0. Otherwise an unregistered
        /// install gets a notice and false, while a registered install gets true even for codes 1
        /// and 2.
        /// </summary>
        public bool CheckPrintRegistration()
        {
            if (JeZakazanyTab(SelectedDir) == 0)
            {
                return true;
            }

            if (!m_Form.IsRegistered())
            {
                evberaMessageBox.Show("V neregistrovanej verzii nie je možné tlačiť tieto zostavy.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }
        /// <summary>
        /// The class combo can only be used while the whole-class radio is checked.
        /// </summary>
        private void EnableTriedaCombo()
        {
            if (this.radioSelectionTrieda.Checked)
            {
                comboTrieda.Enabled = true;
            }
            else
            {
                comboTrieda.Enabled = false;
            }
        }
        /// <summary>
        /// Runs one report or graph: registration and format checks, an optional wizard with
        /// filters and extra option controls, loading and showing the preview as a modal dialog,
        /// then refilling the tab. bUkazkaOnly means preview and print rather than edit; NewReport
        /// runs the preview's own creation wizard instead of the filters. Returns false whenever a
        /// check or dialog stops the run; true means the report or graph dialog was shown.
        /// </summary>
        private bool ShowUkazka(FileInfo fi, PrintReport report, ReportListViewItem rlvi, bool bUkazkaOnly, bool NewReport, bool bRozmenitGenerickeTlacivoEdit)
        {
            // m_bBeziReportovac is raised while the preview dialog is open, so a second call
            // during that time returns at once.
            if (m_bBeziReportovac)
            {
                return false;
            }

            // Reset on each run. It is set to "povol" further down and compared with "export" at
            // the end.
            eTlacivaDruhaCesta = null;

            // A report that needs a newer registration than this install is refused unless it is
            // generic. If CheckRegistration returns false the run ends quietly; otherwise a notice
            // is shown and the run still ends with false.
            if (report.VerziaRegistrovana > m_registrovanaAgendaVerzia)
            {
                if (!report.JeGenericky(false)) // false = ukazkaAjSGenerickymDialogom
                {
                    if (m_Form.CheckRegistration(report.VerziaRegistrovana, this) == false)
                    {
                        return false;
                    }

                    evberaMessageBox.Show(this, "Vybraná tlačová zostava je dostupná iba v registrovanej verzii evbeRaAgendy.", "evbeRa Agenda - Oznam");
                    return false;
                }
            }

            // staryFormat marks official Opatrenia or Rozhodnutia reports made for older
            // regulations. Three checks can set it: an early registration version with an unknown
            // or old LastModified, an Opatrenia report below 2013, or a Rozhodnutia report below
            // 2013 whose AgendaVerzia is missing or sorts before "2013" as a string. The user must
            // answer Yes, and No is the default button.
            bool staryFormat = false;

            if (report.VerziaRegistrovana < 2009 && report.Oficialna == true)
            {
                if (report.Tab == "Opatrenia" || report.Tab == "Rozhodnutia")
                {
                    if (report.LastModified == DateTime.MinValue || report.LastModified.CompareTo(new DateTime(2010, 1, 1)) < 0)
                        staryFormat = true;
                }
            }

            if (report.Tab == "Opatrenia" && report.Oficialna == true && report.VerziaRegistrovana < 2013)
            {
                staryFormat = true;
            }

            if (report.Tab == "Rozhodnutia" && report.Oficialna == true && report.VerziaRegistrovana < 2013)
            {
                if (report.AgendaVerzia == null || report.AgendaVerzia.CompareTo("2013") < 0)
                    staryFormat = true;
            }

            if (staryFormat)
            {
                if (DialogResult.Yes != evberaMessageBox.Show(this, "Vybraná tlačová zostava je spracovaná podľa starších právnych predpisov. Naozaj chcete používať túto tlačovú zostavu?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    return false;
                }
            }

            // Official Diplomy reports offer the newer diploma templates instead: Cancel stops,
            // Yes opens a help page and stops, No continues with this report.
            if (report.Oficialna == true && report.Tab == "Diplomy")
            {
                DialogResult dialogResult = evberaMessageBox.Show(this, "Vybraná tlačová zostava je v staršom dizajne. Existuje však veľké množstvo predpripravených šablón a vzorov diplomov, ktoré sú pre Vás pripravené na použitie.\r\n\r\nChcete si radšej prezrieť, vybrať a vytlačiť niektorý nový diplom?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                if (dialogResult == DialogResult.Yes)
                {
                    MainTools.Tools.UkazStranku("http://help.example/text.php?id=805&lang=sk");
                    return false;
                }
            }

            // refreshni vsetko
            bool chciZobrazovat = false;

            // Graph reports skip the preview: the base table is prefilled when named, and
            // checkTlac may stop the run. In edit mode the graph editor runs first, and only OK
            // opens the graph with the edited settings. In preview mode the graph opens directly
            // with the report's settings.
            if (JeGraph(fi) == true)
            {
                if (report.BaseTable != "")
                {
                    PreFillBaseTable(report.BaseTable);
                }

                if (checkTlac(report) == false)
                {
                    return false;
                }

                if (bUkazkaOnly == false)
                {
                    agenda2.frmPrintGraphEdit fEdit =
                        new agenda2.frmPrintGraphEdit(m_Form, fi, report.Nazov, report.Popis, report.BaseTable, report.Archive,
                        report.Filter, report.Check, report.Tab);

                    DialogResult dr = fEdit.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        agenda2.frmPrintGraph grh = new agenda2.frmPrintGraph(m_Form, fEdit.BaseTable, fEdit.Archive, fEdit.Nazov, fEdit.Popis);

                        grh.ShowDialog();
                    }
                }
                else
                {
                    agenda2.frmPrintGraph grh = new agenda2.frmPrintGraph(m_Form, report.BaseTable, report.Archive, report.Nazov, report.Popis);

                    MainTools.Tools.WriteLog("showing graph: " + fi.Name + " (" + report.OriginalFile + ")");

                    grh.ShowDialog();
                }
            }
            else
            {
                // Set for every non-graph report before any of the later checks can return.
                m_boloTlacene = true;

                // Only Vseobecne is prefilled before the variables are parsed and the preview is
                // created; other base tables are prefilled later, after the wizard.
                if (report.BaseTable == "Vseobecne")
                {
                    PreFillBaseTable(report.BaseTable);
                }

                // Variables are parsed from the report archive; the same dictionary goes to the
                // preview and, in preview mode, supplies the filter wizard.
                Dictionary<string, Premenna> premenne = Premenna.ParseReportPremenne(m_Form, report.Archive);

                frmPreview frmPrev = new frmPreview(m_Form, this, fi, report, bUkazkaOnly, premenne);
                MainTools.Tools.EvidujRunLog("frmPreview created");

                // A version text starting with "2.0." is parsed: the prefix is cut, the text is
                // cut at the first newline, and the rest is read as an integer, with 0 on failure.
                // Example: "2.0.130\nx" gives 130, which is below 135 and shows the old-component
                // warning; Cancel disposes the preview and stops. The parsed number is kept in
                // m_iReportovacVerzia.
                string verzia = frmPrev.GetVersion();

                if (verzia.StartsWith("2.0."))
                {
                    verzia = verzia.Substring("2.0.".Length);
                    int idx = verzia.IndexOf('\n');

                    if (idx > 0) verzia = verzia.Substring(0, idx);

                    int veruzi = MainTools.Tools.StrToInt(verzia, 0);
                    m_iReportovacVerzia = veruzi;

                    if (veruzi > 0 && veruzi < 135)
                    {
                        DialogResult res = evberaMessageBox.Show(this, "Pri spustení tlačového komponentu sa zistilo, že na tomto počítači je nainštalovaný tlačový komponent staršej verzie: " +
                            "Pravdepodobne nebola aktualizácia programu evbeRaAgenda kompletne nainštalovaná, alebo ju inštaloval používateľ, ktorý nemal dostatočné systémové práva.\n\n" +
                            "Riešením je reinštalácia aktualizácie programu evbeRaAgenda prihláseným administrátorom (v systéme Windows), alebo spustenie súboru evbeRaAgenda/reg.bat taktiež najlepšie administrátorom. " +
                            "Tlač môže napriek tomu pokračovať, avšak s rizikom nepresností alebo chýb.", "evbeRa Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        
                        if (res == DialogResult.Cancel)
                        {
                            frmPrev.Dispose();
                            this.m_bBeziReportovac = false;
                            return false;
                        }
                    }
                }

                // For a new report the preview's own wizard runs, and canceling it disposes the
                // preview and stops the run.
                if (NewReport)
                {
                    frmPrev.ShowWizard();

                    if (frmPrev.m_bCancelInWizard)
                    {
                        frmPrev.Dispose();
                        frmPrev = null;
                        return false;
                    }
                }
                else  // filtre
                {
                    // In preview mode a filter wizard is built from the value-type variables, in
                    // the order given by UsporiadajPremenne. Extra option controls are placed
                    // before them according to report.Control. Each control is also passed to
                    // HideFields so the preview can hide the matching fields.
                    if (bUkazkaOnly)
                    {
                        frmWizard wizard = new frmWizard(m_Form, report.Nazov, report.Popis);

                        // len STRING premenne
                        List<Premenna> filtre = new List<Premenna>();
                        
                        List<Premenna> parameters = Premenna.UsporiadajPremenne(premenne);

                        foreach (Premenna p in parameters)
                        {
                            if (p.Type == Premenna.PremennaType.value)
                            {
                                filtre.Add(p);
                            }                            
                        }

                        if (filtre != null && filtre.Count > 0)
                        {
                            foreach (Premenna p in filtre)
                            {
                                wizard.AddPremenna(p);
                            }
                        }

                        controlWizardVysvedcenie kontrol = null;
                        controlWizardMaturitaOpravna kontrolMO = null;
                        controlWizardGroupBy kontrolGroupBy = null;
                        controlWizardKatalog kontrol_Katalog = null;
                        controlWizardKatalogRok kontrol_KatalogRok = null;
                        controlWizardPoukazy kontrol_poukaz = null;
                        controlWizardPrichod kontrol_prichod = null;

                        // The school-report control is added only for reports covering both
                        // half-years, and only when the stored variable oba_polroky_vzdy is not
                        // "ano".
                        if (report.Control == "vysvedcenie" && report.Polrok1 == true && report.Polrok2 == true)
                        {
                            Premenna vzdyDvaPolroky = new Premenna("oba_polroky_vzdy", Premenna.PremennaType.value);
                            vzdyDvaPolroky.Load(m_Form);

                            if (vzdyDvaPolroky.Value != "ano")
                            {
                                kontrol = new controlWizardVysvedcenie(m_Form);
                                wizard.AddPrependControl(kontrol);
                                frmPrev.HideFields(report.Control, kontrol);
                            }
                        }

                        // This match ignores case, unlike the other control names; for StudentDen
                        // reports the control hides its time inputs.
                        if (report.Control != null && report.Control.ToLower() == "prichod")
                        {
                            kontrol_prichod = new agenda2.controlWizardPrichod(m_Form);
                            if (report.BaseTable == "StudentDen")
                            {
                                kontrol_prichod.ZobrazovatAjCasy(false);
                            }

                            wizard.AddPrependControl(kontrol_prichod);
                            frmPrev.HideFields(report.Control, kontrol_prichod);
                            wizard.HideInfoControls();
                        }


                        // These two controls need the cached 2008 flag. A group_by_ control gets
                        // the rest of the name after the prefix (group_by_X passes X) and
                        // registers with HideFields under plain "group_by".
                        if (MainForm.m_reg2008cached)
                        {
                            if (report.Control == "maturita_opravna")
                            {
                                kontrolMO = new controlWizardMaturitaOpravna(m_Form, false);
                                wizard.AddPrependControl(kontrolMO);
                                frmPrev.HideFields(report.Control, kontrolMO);

                                wizard.HideInfoControls();
                            }

                            if (report.Control != null && report.Control.StartsWith("group_by_"))
                            {
                                kontrolGroupBy = new controlWizardGroupBy(m_Form, report.Control.Substring("group_by_".Length));
                                wizard.AddPrependControl(kontrolGroupBy);
                                frmPrev.HideFields("group_by", kontrolGroupBy);

                                wizard.HideInfoControls();
                            }
                        }

                        if (MainForm.m_reg2009cached)
                        {
                            // The optional repeat-exam control is added only when some repeat-exam
                            // row belongs to a Maturita row of the current year that passes the
                            // selection filter. Both tables are filled first, with Maturita using
                            // its filter only when it is the base table. When the control is
                            // added, Maturita is filled again the same way.
                            if (report.Control == "maturita_opravna_optional")
                            {
                                m_Form.m_DataProp.FillReportTable("Maturita", report.BaseTable == "Maturita"); // plati ina vyberova podmienka
                                m_Form.m_DataProp.FillReportTable("MaturitaOpravna", false);

                                // skontroluj, ci ma zacinajuci rocnik viacerych opakovnikov
                                bool hasMaturitaOpravna = false;

                                foreach (MainDataSet.MaturitaOpravnaRow row in m_Form.GetDataSet().MaturitaOpravna)
                                {
                                    MainDataSet.MaturitaRow mr = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(
                                        row.Opakovanie, row.StudentID);

                                    if (mr != null && !mr.IsYearIDNull() && mr.YearID == m_Form.m_CurrentYear)
                                    {
                                        // With all items, the first current-year match is enough.
                                        // For a selection on Maturita or Student reports, a
                                        // StudentID selection skips students outside the IDs
                                        // unless a class restriction is set. A TriedaID selection
                                        // skips students whose class in that year is unknown or
                                        // not selected. Any other key accepts the row.
                                        if (!m_Form.m_DataProp.m_bPrintAll)
                                        {
                                            // je vybrana konkretna trieda / student
                                            if (report.BaseTable == "Maturita" || report.BaseTable == "Student") // plati pre konkretny student v student, alebo trieda, alebo studeent alebo jednotlivy
                                            {
                                                if (m_Form.m_DataProp.m_SelectedID == "StudentID")
                                                {
                                                    if (m_Form.m_DataProp.m_PrintTriedaOnly == -1 && !m_Form.m_DataProp.m_SelectedIDs.Contains(mr.StudentID))
                                                    {
                                                        continue;
                                                    }
                                                }
                                                else if (m_Form.m_DataProp.m_SelectedID == "TriedaID")
                                                {
                                                    MainDataSet.StudentRow studentStudenta = m_Form.m_DataManag.FindStudentFromIDs(mr.StudentID, mr.YearID);

                                                    if (studentStudenta == null || studentStudenta.IsTriedaIDNull() ||
                                                    !m_Form.m_DataProp.m_SelectedIDs.Contains(studentStudenta.TriedaID))
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                        }


                                        hasMaturitaOpravna = true;
                                        break;
                                    }
                                }

                                if (hasMaturitaOpravna)
                                {
                                    kontrolMO = new controlWizardMaturitaOpravna(m_Form, true);
                                    wizard.AddPrependControl(kontrolMO);
                                    frmPrev.HideFields(report.Control, kontrolMO);

                                    wizard.HideInfoControls();

                                    // vrat spet mature
                                    m_Form.m_DataProp.FillReportTable("Maturita", report.BaseTable == "Maturita");
                                }
                            }

                            // The katalog and katalog_rocnik controls also need the cached 2009
                            // flag and receive the report object itself.
                            if (report.Control == "katalog")
                            {
                                kontrol_Katalog = new agenda2.Forms.Reporty.EvPrukaz.controlWizardKatalog(m_Form, report);
                                wizard.AddPrependControl(kontrol_Katalog);
                                frmPrev.HideFields(report.Control, kontrol_Katalog);

                                wizard.HideInfoControls();
                            }

                            if (report.Control == "katalog_rocnik")
                            {
                                kontrol_KatalogRok = new agenda2.Forms.Reporty.controlWizardKatalogRok (m_Form, report);
                                wizard.AddPrependControl(kontrol_KatalogRok);
                                frmPrev.HideFields(report.Control, kontrol_KatalogRok);

                                wizard.HideInfoControls();
                            }
                        }

                        // The voucher control has no registration condition; its saved choices are
                        // checked after the wizard for a plain-paper conflict.
                        if (report.Control == "poukaz")
                        {
                            kontrol_poukaz = new controlWizardPoukazy(m_Form);
                            wizard.AddPrependControl(kontrol_poukaz);
                            frmPrev.HideFields(report.Control, kontrol_poukaz);
                            wizard.HideInfoControls();
                        }

                        // Captured before the wizard so that a change made by the repeat-exam
                        // control can be detected afterwards and the filter re-applied.
                        bool selMaturitaOpravnaOpravna = m_Form.m_DataProp.m_SelectedMaturitaOpravnaIbaOpravna;

                        // The wizard is shown only when it holds at least one variable or control;
                        // Cancel disposes the preview and stops. An empty wizard is skipped and
                        // the run goes on.
                        if ((wizard.PremenneCount + wizard.PrependControlsCount) > 0 && wizard.ShowDialog(this) == DialogResult.Cancel)
                        {
                            frmPrev.Dispose();

                            return false;
                        }

                        // After the wizard, each control that was created stores its checkbox
                        // choices; several also copy results into the main form or the data
                        // object.
                        if (kontrol != null)
                        {
                            kontrol.SaveCheckBoxes();
                        }

                        if (kontrol_prichod != null)
                        {
                            kontrol_prichod.SaveCheckBoxes();
                            m_Form.m_print_vybrany_rozsah = kontrol_prichod.GetRozsahPopis();
                        }

                        if (kontrolMO != null)
                        {
                            kontrolMO.SaveCheckBoxes();
                            m_Form.m_DataProp.m_SelectedMaturitaOpravnaKtora = kontrolMO.MaturitaOpravnaKtora;
                            m_Form.m_DataProp.m_SelectedMaturitaOpravnaIbaOpravna = kontrolMO.MaturitaOpravnaIbaOpravna;
                        }

                        if (kontrolGroupBy != null)
                        {
                            kontrolGroupBy.SaveCheckBoxes();
                        }

                        if (kontrol_Katalog != null)
                        {
                            kontrol_Katalog.SaveCheckBoxes();

                            // Unless the list item forces value 2, the plain-paper preference is
                            // copied from the catalog's print-names preference.
                            if (rlvi == null || rlvi.m_forceCistyPapierCiTlacivo != 2) // 2 = opak. cisty papier
                            {
                                DataFormat.pref_tlacit_cisty_papier = DataFormat.pref_katalog_tlacit_mena;
                            }
                        }

                        if (kontrol_KatalogRok != null)
                        {
                            kontrol_KatalogRok.SaveCheckBoxes();
                        }
                        
                        if (kontrol_poukaz != null)
                        {
                            kontrol_poukaz.SaveCheckBoxes();

                            // Printing only the acceptance part of the voucher on plain paper,
                            // from a report made for plain paper, asks for confirmation; any
                            // answer but Yes stops.
                            if (DataFormat.pref_vzdelavaci_poukaz_tlacit_prijatie && !DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie)
                            {
                                if (bUkazkaOnly && report.NaCistyPapier && DataFormat.pref_tlacit_cisty_papier)
                                {
                                    if (DialogResult.Yes != evberaMessageBox.Show(this,
                                        "Nemá význam tlačiť na čistý papier formulár tlačiva a vyplniť iba spodnú časť. Ak chcete tlačiť prijatie vzdelávacieho poukazu, vyberte prosím šedú tlačovú zostavu (bez tlačiva).\n\nChcete naozaj pokračovať?",
                                        "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }

                        // A base table that is already filled gets its filter re-applied only when
                        // the repeat-only flag changed during the wizard.
                        if (m_Form.m_DataProp.JeVyfillovanaTabulka(report.BaseTable) && selMaturitaOpravnaOpravna != m_Form.m_DataProp.m_SelectedMaturitaOpravnaIbaOpravna)
                        {
                            m_Form.m_DataProp.ReApplyFilter(report.BaseTable);
                        }

                        // The base table is filled for the actual print after the wizard, and
                        // checkTlac may still stop the run.
                        PreFillBaseTable(report.BaseTable);

                        if (checkTlac(report) == false)
                        {
                            return false;
                        }

                        // An empty base table stops the run with a message; RokyStudentaZUS is
                        // looked up as the RokyStudenta table. Student reports get a
                        // student-specific text, with an extra ID-number hint for the
                        // filterStudentIC filter. Other tables get a general text, with the hint
                        // when the filter name starts with "filter" and ends with "IC".
                        if (report.BaseTable != "Vseobecne")
                        {
                            string dt = report.BaseTable;

                            if (dt == "RokyStudentaZUS")
                            {
                                dt = "RokyStudenta";
                            }

                            if (m_Form.GetDataSet().Tables[dt].Rows.Count == 0)
                            {
                                string strMsg = "";

                                if (report.BaseTable == "Student")
                                {
                                    strMsg = "Nemáte zatiaľ zadaných žiadnych študentov"
                                        + " alebo ste vybrali triedu, ktorá neobsahuje "
                                        + "študentov, prípadne nemáte právo vidieť "
                                        + "zvolené položky.";

                                    if (report.Filter == "filterStudentIC")
                                    {
                                        strMsg += " Taktiež je možné, že nemáte zatiaľ priradené "
                                           + "identifikačné čísla žiakom.";
                                    }

                                    strMsg += " Nemožno tlačiť vybranú zostavu.";
                                }
                                else
                                {
                                    strMsg = "Nemáte zatiaľ zadané žiadne dáta, alebo nemáte právo vidieť vybrané dáta.";

                                    if (report.Filter.StartsWith("filter") && report.Filter.EndsWith("IC"))
                                    {
                                        strMsg += " Taktiež je možné, že nemáte zatiaľ priradené "
                                           + "identifikačné čísla.";
                                    }

                                    strMsg += " Nemožno preto tlačiť vybranú zostavu.";
                                }

                                evberaMessageBox.Show(this, strMsg, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return false;
                            }
                        }
                    }
                    else
                    {
                        // New-report and edit runs skip the wizard and the empty-data check, but
                        // still prefill the base table and run checkTlac.
                        PreFillBaseTable(report.BaseTable);

                        if (checkTlac(report) == false)
                        {
                            return false;
                        }
                    }

                    // The alternate e-form route is enabled only for Student previews whose report
                    // has both a stock number and an imprint, and only when the external tool is
                    // found in a sufficient version.
                    if (bUkazkaOnly && report != null && report.SevtSkladoveCislo != "" && report.SevtImpresia != "" && eTlacivaTools.NajdiETlacivaExe() != null 
                        && eTlacivaTools.SuETlacivaDostatocnaVerzia() && report.BaseTable == "Student")
                    {
                        eTlacivaDruhaCesta = "povol";
                    }

                    // When editing a generic form, the preview is told whether to convert it
                    // before editing.
                    if (!bUkazkaOnly && report.JeGenericky(false)) // false = ukazkaAjSGenerickymDialogom
                    {
                        frmPrev.SetRozmenitPredEditaciou(bRozmenitGenerickeTlacivoEdit);
                    }

                    MainTools.Tools.EvidujRunLog("LoadReport start");
                    frmPrev.SetEditMode(!bUkazkaOnly);
                    // Edit mode is the inverse of bUkazkaOnly; if loading fails, nothing is shown
                    // and the run returns false.
                    if (!frmPrev.LoadReport(m_ukazkaAjSGenerickymDialogom))
                    {
                        return false;
                    }
                }

                MainTools.Tools.WriteLog("showing report: " + fi.Name + " (" + report.OriginalFile + ")");

                // The re-entry flag is raised only around the modal preview. Without a debug
                // report the chooser owns the preview window; with one the preview has no owner.
                m_bBeziReportovac = true;
                MainTools.Tools.EvidujRunLog("frmPreview::ShowDialog " + (m_debugZostava == null ? "this" : "null") + " " + frmPrev.GetVersion().Replace("\n", " "));

                frmPrev.ShowDialog(m_debugZostava == null ? this : null);

                MainTools.Tools.EvidujRunLog("frmPreview::Dispose");

                // chciZobrazovat takes over the preview's request to refill the tab, so that a
                // preview run also refreshes the tab.
                if (frmPrev.m_needsRefillTab)
                {
                    chciZobrazovat = frmPrev.m_needsRefillTab;
                }

                frmPrev.Dispose();
                frmPrev = null;
                m_bBeziReportovac = false;

                MainTools.Tools.EvidujRunLog("Ukazka frm dispose");
            }

            // The tab is refilled after every edit run and after any preview that asked for it;
            // graph previews skip the refill.
            if (!bUkazkaOnly || chciZobrazovat)
            {
                RefillTab();
            }

            // After a preview, if eTlacivaDruhaCesta equals "export" and the main form's activity
            // flags lack "S", a transfer-problem message is shown.
            if (bUkazkaOnly && report != null && eTlacivaDruhaCesta == "export" && !MainForm.m_aktivityFlag.Contains("S"))
            {
                evberaMessageBox.Show(this, "Pri prenose údajov sa vyskytol problém. Skúste prosím spustiť požadovanú operáciu neskôr.", "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK);
            }

            // The chooser is brought back to the front and focus returns to the report list, ready
            // for the next report.
            this.BringToFront();
            this.Focus();

            Control co = GetList();

            if (co != null)
            {
                co.Select();
            }

            return true;
        }
    }
}

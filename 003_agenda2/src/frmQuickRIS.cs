using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
// DotNetBar
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Janus.Windows.GridEX;
using ICSharpCode.SharpZipLib.Zip;
using MainTools;
using ris;
using riszber;
using risdzp;
using INTRFO.B2BVytvorenieOsobyVRis;
using INTRFO.AktualizaciaOsob;
using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

namespace agenda2
{
    /// <summary>
    /// Modal form opened through StartQuickRIS. Most state lives in instance fields, but the column
    /// definitions, the group on show and the export settings are static and outlive a single
    /// opening of the form.
    /// </summary>
    public class frmQuickRIS : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects which of the two groups, pupils or employees, the tree currently has expanded.
        /// Column headers and the group summary row follow this value.
        /// </summary>
        public enum qrZiakUcitel
        {
            Ziak,
            Ucitel
        }
        /// <summary>
        /// Static, so reopening the form keeps the group that was shown last. SetZiakUcitel changes
        /// it, and UpdateStlpce reads it to decide which summary row gets its progress cells.
        /// </summary>
        public static qrZiakUcitel m_showingZiakUcitel = qrZiakUcitel.Ucitel;
        /// <summary>
        /// Editor kind of a cell. strom_OznacBunku maps String, Datum, Combo and MultiCombo to
        /// editText, editDatum, editCombo and editMultiCombo. It maps Button to btnEdit, which
        /// opens a separate dialog instead of accepting a value.
        /// </summary>
        public enum qrValueTyp
        {
            String,
            Datum,
            Combo,
            MultiCombo,
            Button
        }
        /// <summary>
        /// Owning main window; it supplies the dataset, the data manager and the formatting helpers
        /// used throughout.
        /// </summary>
        public MainForm m_Form;
        /// <summary>
        /// Names of dataset tables with unsaved edits, used as a set whose values are always true.
        /// btnSave_Click calls Update for each key and then clears it, and while the set is
        /// non-empty the export button stays disabled.
        /// </summary>
        private Dictionary<string, bool> m_changedTables = null;
        /// <summary>
        /// The cell whose value the editor panel currently shows. SaveValue, the accept buttons,
        /// copy, paste and delete all act on it.
        /// </summary>
        private QuickRisBunka m_selectedCell = null;
        /// <summary>
        /// Column definition of the selected cell, found from the cell's position and the Tag of
        /// the header at that position. It stays null for the progress column or when nothing is
        /// selected.
        /// </summary>
        private QuickRisStlpec m_selectedStlpec = null;
        /// <summary>
        /// Public, so cells can be registered as changed from outside this method set. Here only
        /// its count is read, for the save button caption, and its keys, to reset each cell's
        /// original value after saving.
        /// </summary>
        public Dictionary<QuickRisBunka, bool> m_changedCells = null;
        /// <summary>
        /// Extra rows inserted above each group root; their cells host one progress bar per column,
        /// which UpdateStlpecProgress fills.
        /// </summary>
        private Node m_progressNodeUcitel = null;
        private Node m_progressNodeZiak = null;
        private List<FCItem> lfcKategoria = null;
        /// <summary>
        /// The school identification number, or null when it is empty or still equals the default
        /// value. btnOK_Click refuses to export while it is null.
        /// </summary>
        private string m_ico = null;
        /// <summary>
        /// Record describing the school's working time. UpdateSkolaNode rebuilds it, it is sent as
        /// the single record of regzam-005.xml, and its weekly hours also feed the p_rozsah_prace
        /// suggestion.
        /// </summary>
        private BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In m_pripravene005 = null;
        /// <summary>
        /// Time of the first edit not yet saved, or MinValue when there is none. UpdateSaveButton
        /// sets it and starts the reminder timer; btnSave_Click resets it after committing.
        /// </summary>
        private DateTime m_casPrvejNeulozenejZmeny = DateTime.MinValue;
        /// <summary>
        /// The cell chosen by copy; a later paste writes its value into another cell of the same
        /// column.
        /// </summary>
        private QuickRisBunka m_cellCopyOrigin = null;
        /// <summary>
        /// Completion share from 0 to 1 per person. The key is "Ucitel" plus the UcitelID, or
        /// "Student" plus the "StudentID#Kopia" tag, so a quick UpdateProgress can reuse the value.
        /// </summary>
        private Dictionary<string, double> m_osoba2podielCache = new Dictionary<string, double>();
        /// <summary>
        /// Re-entrancy depth for the expand and collapse handlers. Their own Expand and Collapse
        /// calls raise the same events again, and those nested events must be ignored.
        /// </summary>
        private int m_myStromHandling = 0;

        /// <summary>
        /// Server reply to the start check, cached for the whole process. The request is made again
        /// only while this stays null, for example after a failed request.
        /// </summary>
        private static string m_quickRISonlineCheckResult = null;

        /// <summary>
        /// Builds the column definitions on first use, loads the tree and prepares the editor
        /// panel. The order matters: FillStrom needs the column lists and lfcKategoria, because its
        /// final progress pass computes suggestions. strom_OznacBunku(null) then resets the panel
        /// to its no-selection prompt.
        /// </summary>
        public frmQuickRIS(MainForm aForm)
        {
            m_Form = aForm;
            InitializeComponent();
            try
            {
                // Small screens, at most 1024 wide or 800 high, get a maximized window. Otherwise
                // the size grows to at least three quarters of the working area; for example
                // 1600×900 gives at least 1200×675. Any failure while reading the screen leaves
                // the designer size.
                if (Screen.PrimaryScreen.WorkingArea.Width <= 1024 || Screen.PrimaryScreen.WorkingArea.Height <= 800)
                    WindowState = FormWindowState.Maximized;
                this.Width = Math.Max(this.Width, Screen.PrimaryScreen.WorkingArea.Width * 3 / 4);
                this.Height = Math.Max(this.Height, Screen.PrimaryScreen.WorkingArea.Height * 3 / 4);
            }
            catch { }

            // Column definitions are static and are built only when the list is empty, so later
            // openings reuse the same objects and their flags. Each assignment to qrs creates the
            // next column, and the flag lines after it configure that column. read_only blocks
            // editing, hromadne=false hides "set for all", kopirovat=false blocks copy and paste,
            // automaticky lets UpdateAutomatickeHodnoty propose a value, and ciselnik names the
            // code list for a combo.
            if (QuickRisStlpec.m_stlpceUcitel == null || QuickRisStlpec.m_stlpceUcitel.Count == 0)
            {
                QuickRisStlpec qrs = null;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Meno a priezvisko", "Ucitel", "meno");
                qrs.read_only = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Rodné číslo", "Ucitel", "p_rodne_cislo");
                {
                    qrs.hromadne = false;
                    qrs.kopirovat = false;
                }
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Dátum narodenia", "Ucitel", "p_narodeny_datum");
                qrs.hromadne = false;
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Miesto narodenia", "Ucitel", "p_narodeny_miesto");
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Pohlavie", "Ucitel", "p_pohlavie");
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Rodinný stav", "UcitelRIS", "p_rodinny_stav");
                qrs.ciselnik = "rodinny_stav";
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Rodné priezvisko", "Ucitel", "p_rodne_priezvisko");
                qrs.hromadne = false;
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Zdravotná poisťovňa", "UcitelRIS", "p_zdravotna_poistovna");
                qrs.ciselnik = "zdravotna_poistovna";
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Druh pracovného pomeru", "KvalifB", "DRUHPP");
                qrs.ciselnik = "druhpp";
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Vyučovacia povinnosť", "Ucitel", "p_uvazok");
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Týždenný pracovný čas", "Ucitel", "p_rozsah_prace");
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Kariérový stupeň", "KvalifB", "p_karierovy_stupen");
                qrs.ciselnik = "karstup";
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Kategória a podkategória", "KvalifB", "p_kategoria");
                qrs.ciselnik = "kategoria";
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Poverenie cirkvi", "KvalifB", "POVERCIRKEV");
                qrs.ciselnik = "povcirk";
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Percentuálny pokles schopnosti vykonávať zárobkovú činnosť", "UcitelRIS", "p_percent_pokles");
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "IKT kompetencie", "UcitelRIS", "p_ikt_kompetencie");
                qrs.ciselnik = "iktkompetencie";
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "KZAM", "UcitelRIS", "p_kzam");
                qrs.ciselnik = "kzam";
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "ISCO", "UcitelRIS", "p_isco");
                qrs.ciselnik = "isco";
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Oblasť pôsobnosti", "UcitelRIS", "p_oblast_posobnosti");
                qrs.ciselnik = "oblast_posobnosti";
                qrs.automaticky = true;
                // The three education columns live in SkolenieUcitel under a built-up column name:
                // "Vzdelanie" followed by the enum's number. btnEdit_Click parses that number back
                // out of the name.
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Dosiahnuté vzdelanie", "SkolenieUcitel", "Vzdelanie" + ((int)VzdelavanieMajstrovstvo.DOSIAHNUTE_VZDELANIE).ToString());
                qrs.hromadne = false;
                qrs.kopirovat = false;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Rozšírenie vzdelania", "SkolenieUcitel", "Vzdelanie" + ((int)VzdelavanieMajstrovstvo.ROZSIRENIE_VZDELANIA).ToString());
                qrs.hromadne = false;
                qrs.kopirovat = false;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ucitel, "Kontinuálne vzdelanie", "SkolenieUcitel", "Vzdelanie" + ((int)VzdelavanieMajstrovstvo.KONTINUALNY_KREDIT).ToString());
                qrs.hromadne = false;
                qrs.kopirovat = false;
            }
            // Pupil columns follow the same pattern, but none of them has a code list set here.
            if (QuickRisStlpec.m_stlpceZiak == null || QuickRisStlpec.m_stlpceZiak.Count == 0)
            {
                QuickRisStlpec qrs = null;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Meno a priezvisko", "Student", "meno");
                qrs.read_only = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Rodné číslo", "Student", "p_rodne_cislo");
                {
                    qrs.hromadne = false;
                    qrs.kopirovat = false;
                }
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Dátum narodenia", "Student", "p_datumNarodenia");
                qrs.hromadne = false;
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Miesto narodenia", "Student", "p_narodeny_miesto");
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Pohlavie", "Student", "p_pohlavie");
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Rodné priezvisko", "Student", "p_rodne_priezvisko");
                qrs.hromadne = false;
                qrs.automaticky = true;
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Ročník", "Student", "p_rocnik");
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Trieda", "Student", "TriedaID");
                qrs = new QuickRisStlpec(qrZiakUcitel.Ziak, "Katalógové číslo", "Student", "p_cislo_katalogu");
            }

            AgendaDialog.Panelize(this);

            // Loaded before FillStrom because the suggestion pass at the end of FillStrom uses it
            // for category, ISCO and KZAM.
            lfcKategoria = FilterCombo.LoadDataCiselnik("kategoria");

            FillStrom();

            // Passing null clears any selection state and shows the prompt to pick a person.
            strom_OznacBunku(null);

            // Gives the save button its initial caption and enables export, since nothing has been
            // changed yet.
            UpdateSaveButton();

            // ak su zle vo vyzoch pozicie tak to dorovnat
            editCombo.Left = editText.Left;
            // The combo, multi-combo and date editors share one slot; strom_OznacBunku later moves
            // whichever one is shown to the right of labelHodnota.
            editMultiCombo.Left = editText.Left;
            editDatum.Left = editText.Left;

            // export mame iba v roku 2013
            btnExport.Visible = MainForm.m_reg2013cached;
        }

        /// <summary>
        /// Loads all needed tables, filters and orders the people, and creates one tree row per
        /// person. Each row has a progress bar in its first cell and one QuickRisBunka-tagged cell
        /// per column. It must run after the column lists exist, and it ends with a full
        /// UpdateProgress, which also computes the first suggestions.
        /// </summary>
        private void FillStrom()
        {
            m_Form.BeginWaitCursor();
            // rychle nacitaj zamestnancov a ziakov
            bool b = m_Form.m_DataManag.SafeOpenConnection(); // aby to neotvaralo databazu 100x ked budeme citat tunu udaju
            // Resets the data manager's fill bookkeeping before the Fill calls below, so the form
            // starts from what those calls load.
            m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();
            m_Form.m_DataManag.FillStudentWithExtra();
            m_Form.m_DataManag.FillTrieda();
            m_Form.m_DataManag.FillUcitelia();
            m_Form.m_DataManag.FillKvalifB(-1);
            m_Form.m_DataManag.FillSimple("UcitelRIS");
            m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("ZamestnanecTyp");
            m_Form.m_DataManag.FillSimple("Skolenie");
            m_Form.m_DataManag.FillSimple("SkolenieUcitel");
            // Hands the flag from SafeOpenConnection back, so that the close matches that open.
            m_Form.m_DataManag.SafeCloseConnection(b);
            // vyfiltruj to co netreba a do zoznamu najprv daj ucitelov a potom ziakov
            MainDataSet.UcitelRow[] lUcitelRow = (MainDataSet.UcitelRow[])m_Form.GetDataSet().Ucitel.Select("", "p_priezvisko, p_meno");
            // Both selects already order by surname and first name. The loops below add filtering
            // and, for employees, a reorder that also uses the employee type.
            MainDataSet.StudentRow[] lStudentRow = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("", "p_priezvisko, p_meno");
            List<MainDataSet.UcitelRow> lUI = new List<MainDataSet.UcitelRow>();
            List<MainDataSet.StudentRow> lSI = new List<MainDataSet.StudentRow>();
            foreach (MainDataSet.UcitelRow u in lUcitelRow)
            {
                // Leading or trailing spaces in names are removed in the dataset row itself, and
                // only when present, so rows without such spaces are not written to.
                if (u["p_meno"].ToString() != u["p_meno"].ToString().Trim())
                    u["p_meno"] = u["p_meno"].ToString().Trim();
                if (u["p_priezvisko"].ToString() != u["p_priezvisko"].ToString().Trim())
                    u["p_priezvisko"] = u["p_priezvisko"].ToString().Trim();
                // FiltrujUcitela returns true for employees that are to be hidden; only the others
                // are listed.
                if (!m_Form.FiltrujUcitela(u))
                    lUI.Add(u);
            }
            foreach (MainDataSet.StudentRow s in lStudentRow)
            {
                if (s["p_meno"].ToString() != s["p_meno"].ToString().Trim())
                    s["p_meno"] = s["p_meno"].ToString().Trim();
                if (s["p_priezvisko"].ToString() != s["p_priezvisko"].ToString().Trim())
                    s["p_priezvisko"] = s["p_priezvisko"].ToString().Trim();
                // Pupils reported by FiltrujOdidenehoZiaka are left out, and so are pupils flagged
                // bExterny.
                if (m_Form.FiltrujOdidenehoZiaka(s, PrerusenieParameter.ZAPOCITAVAT))
                    continue;
                if (!s.IsbExternyNull() && s.bExterny)
                    continue;
                lSI.Add(s);
            }
            // urob zoradenie podla dolezitosti typu zamestnanca
            for (int i = 0; i < lUI.Count - 1; i++)
            {
                // Pairwise exchange over all pairs i<j. Each row's p_dolezitost is looked up
                // through its ZamestnanecTyp, with Int32.MaxValue when the type or its importance
                // is missing. The pair is swapped when the earlier row's importance number is
                // larger; otherwise it is swapped when the earlier surname compares greater, or,
                // with equal surnames, when the earlier first name compares greater. For example,
                // importance 3 before importance 1 is swapped.
                for (int j = i + 1; j < lUI.Count; j++)
                {
                    MainDataSet.UcitelRow i1 = lUI[i];
                    MainDataSet.UcitelRow i2 = lUI[j];
                    int dolezitost1 = Int32.MaxValue;
                    if (!i1.IsTypZamestnancaNull())
                    {
                        MainDataSet.ZamestnanecTypRow r = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(i1.TypZamestnanca);
                        if (r != null && !r.Isp_dolezitostNull())
                            dolezitost1 = r.p_dolezitost;
                    }
                    int dolezitost2 = Int32.MaxValue;
                    if (!i2.IsTypZamestnancaNull())
                    {
                        MainDataSet.ZamestnanecTypRow r = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(i2.TypZamestnanca);
                        if (r != null && !r.Isp_dolezitostNull())
                            dolezitost2 = r.p_dolezitost;
                    }
                    bool prehod = false;
                    if (dolezitost1 > dolezitost2)
                        prehod = true;
                    else if (i1["p_priezvisko"].ToString().CompareTo(i2["p_priezvisko"].ToString()) > 0)
                        prehod = true;
                    else if (i1["p_priezvisko"].ToString() == i2["p_priezvisko"].ToString() && i1["p_meno"].ToString().CompareTo(i2["p_meno"].ToString()) > 0)
                        prehod = true;
                    if (prehod)
                    {
                        lUI[j] = i1;
                        lUI[i] = i2;
                    }
                }
            }
            // Pupils use the same exchange pass, with only surname and first name;
            // string.CompareTo is culture-sensitive.
            for (int i = 0; i < lSI.Count - 1; i++)
            {
                for (int j = i + 1; j < lSI.Count; j++)
                {
                    MainDataSet.StudentRow i1 = lSI[i];
                    MainDataSet.StudentRow i2 = lSI[j];
                    bool prehod = false;
                    if (i1["p_priezvisko"].ToString().CompareTo(i2["p_priezvisko"].ToString()) > 0)
                        prehod = true;
                    else if (i1["p_priezvisko"].ToString() == i2["p_priezvisko"].ToString() && i1["p_meno"].ToString().CompareTo(i2["p_meno"].ToString()) > 0)
                        prehod = true;
                    if (prehod)
                    {
                        lSI[j] = i1;
                        lSI[i] = i2;
                    }
                }
            }
            // naplnime strom
            UpdateSkolaNode();
            // The school rows are built just before this, and they fill m_pripravene005, which the
            // weekly-hours suggestion of the later progress pass reads. Column 0 is the readiness
            // column, which is why data cells start at position 1.
            strom.Columns.Clear();
            ColumnHeader ch = new ColumnHeader("Pripravenosť");
            ch.MinimumWidth = 100;
            ch.Width.Absolute = 100;
            ch.SortingEnabled = false;
            strom.Columns.Add(ch);

            // Each group gets a summary row, labelled with the number of people and inserted just
            // before its root. Its cells receive per-column progress bars in UpdateStlpce.
            m_progressNodeUcitel = new Node("Počet: " + lUI.Count);
            strom.Nodes.Insert(nodeUciteliaRoot.Index, m_progressNodeUcitel);
            m_progressNodeZiak = new Node("Počet: " + lSI.Count);
            strom.Nodes.Insert(nodeZiaciRoot.Index, m_progressNodeZiak);

            // Must run after the summary rows exist, because it fills the summary row of the group
            // currently shown.
            UpdateStlpce();

            // Overrides the designer colour of the alternating-row style.
            druhyRiadok.BackColor = Color.FromArgb(241, 245, 255);

            // UCITELIA
            foreach (MainDataSet.UcitelRow u in lUI)
            {
                string nameFull = m_Form.m_DataFormat.GetUcitelNameTitulyFull(u);
                // An employee row's Tag is the int UcitelID. Other methods tell employee rows,
                // pupil rows and rows without a person apart by this Tag type.
                Node un = new Node();
                un.Tag = u.UcitelID;
                nodeUciteliaRoot.Nodes.Add(un);
                UpdateNodeStyle(un);
                MainDataSet.UcitelRISRow r = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(u.UcitelID);
                MainDataSet.KvalifBRow kv = m_Form.GetDataSet().KvalifB.FindByUcitelID(u.UcitelID);
                // A small progress bar, hosted in the row's first cell, shows how many columns of
                // this person are filled.
                ProgressBarX pbx = new ProgressBarX();
                pbx.BackgroundStyle.CornerType = eCornerType.Square;
                pbx.Name = "ucitelProgressBar" + u.UcitelID;
                pbx.Size = new System.Drawing.Size(80, 9);
                pbx.Text = "";
                pbx.TabStop = false;
                this.strom.Controls.Add(pbx);
                un.HostedControl = pbx;
                // One cell per column, in list order. Each QuickRisBunka keeps its cell, its
                // column and its loaded value, and originalVal records the loaded value so later
                // changes can be compared against it.
                foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceUcitel)
                {
                    Cell c = new Cell();
                    QuickRisBunka qrb = new QuickRisBunka();
                    qrb.cell = c;
                    qrb.stlpec = qrs;
                    // Receives the employee's three dataset rows; the UcitelRIS and KvalifB rows
                    // are null where FindBy finds no match.
                    qrb.LoadValue(m_Form, u, r, kv);
                    qrb.originalVal = qrb.val;
                    c.Tag = qrb;
                    // The name column has no tooltip. The other cells show the person's full name,
                    // the column name and, when set, the displayed value, each on its own line.
                    if (qrs.stlpec != "meno")
                    {
                        string s2 = nameFull + "\r\n" + qrs.meno;
                        if (!string.IsNullOrEmpty(c.Text))
                            s2 += "\r\n" + c.Text;
                        c.Tooltip = s2;
                    }
                    un.Cells.Add(c);
                    // na zaciatok updatnutie farby
                    qrb.UpdateFarba(this);
                }
            }

            // ZIACI
            foreach (MainDataSet.StudentRow s in lSI)
            {
                string nameFull = m_Form.m_DataFormat.GetStudentNameFull(s, true);
                Node un = new Node();
                // A pupil row's Tag is the string "StudentID#Kopia", for example "57#0", which
                // FindStudentRow splits back into the two keys.
                un.Tag = s.StudentID.ToString() + "#" + s.Kopia;
                nodeZiaciRoot.Nodes.Add(un);
                UpdateNodeStyle(un);
                ProgressBarX pbx = new ProgressBarX();
                pbx.BackgroundStyle.CornerType = eCornerType.Square;
                pbx.Name = "ziakProgressBar" + s.StudentID;
                pbx.Size = new System.Drawing.Size(80, 9);
                pbx.Text = "";
                pbx.TabStop = false;
                this.strom.Controls.Add(pbx);
                un.HostedControl = pbx;
                foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceZiak)
                {
                    Cell c = new Cell();
                    QuickRisBunka qrb = new QuickRisBunka();
                    qrb.cell = c;
                    qrb.stlpec = qrs;
                    // Pupils pass only the StudentRow; there are no extra rows.
                    qrb.LoadValue(m_Form, s);
                    qrb.originalVal = qrb.val;
                    c.Tag = qrb;
                    if (qrs.stlpec != "meno")
                    {
                        string s2 = nameFull + "\r\n" + qrs.meno;
                        if (!string.IsNullOrEmpty(c.Text))
                            s2 += "\r\n" + c.Text;
                        c.Tooltip = s2;
                    }
                    un.Cells.Add(c);
                    // na zaciatok updatnutie farby
                    qrb.UpdateFarba(this);
                }
            }
            // aktualizuj progressbary
            UpdateProgress(false);
            m_Form.EndWaitCursor();
        }

        /// <summary>
        /// Matches the tree's column headers to QuickRisStlpec.Stlpce, reusing header objects that
        /// already exist. It also adds the progress-bar cells to the summary row of the visible
        /// group, once per group.
        /// </summary>
        private void UpdateStlpce()
        {
            if (QuickRisStlpec.Stlpce == null)
                return;
            foreach (QuickRisStlpec q in QuickRisStlpec.Stlpce)
            {
                bool pridat = false;
                ColumnHeader column = null;
                // q.index selects the header position. A header already at that position is
                // renamed instead of recreated, so the cells already in the tree stay aligned with
                // it.
                if (this.strom.Columns.Count > q.index)
                {
                    column = this.strom.Columns[q.index];
                    column.Text = q.meno;
                }
                else
                {
                    column = new ColumnHeader(q.meno);
                    pridat = true;
                }
                column.MinimumWidth = 10;
                column.Width.Absolute = 100;
                // The header Tag carries the column definition; strom_OznacBunku reads it to know
                // which field a clicked cell belongs to.
                column.Tag = q;
                if (pridat)
                    this.strom.Columns.Add(column);
                column.Tooltip = q.meno; // zobrazi cely obsah cell ked je cell smallery ako text
                column.SortingEnabled = false;
            }

            // vymaz vsetkko co je za stlpcami
            
            int start = QuickRisStlpec.Stlpce.Count + 1;
            // Headers after the last data column (the count plus the progress column) are blanked
            // rather than removed. For example, with 9 definitions start is 10, so with 23
            // headers, headers 10 to 22 lose their text, Tag and tooltip.
            if (this.strom.Columns.Count > start)
            {
                for (int i = start; i < this.strom.Columns.Count; i++)
                {
                    this.strom.Columns[i].Text = "";
                    this.strom.Columns[i].Tag = null;
                    this.strom.Columns[i].Tooltip = "";
                }
            }

            // Count < 2 means only the row's own cell exists, so the bars are added once per
            // group, the first time that group is shown.
            if (m_showingZiakUcitel == qrZiakUcitel.Ucitel && m_progressNodeUcitel != null && m_progressNodeUcitel.Cells.Count < 2)
            {
                foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceUcitel)
                {
                    Cell c = new Cell();
                    ProgressBarX pbx = new ProgressBarX();
                    pbx.BackgroundStyle.CornerType = eCornerType.Square;
                    // Cells are appended in list order after the row's own cell, so each bar lines
                    // up with the header of its column; UpdateStlpecProgress reaches it through
                    // Cells[qrs.index].
                    pbx.Name = "stlpecProgressBarUcitel" + qrs.index;
                    pbx.Size = new System.Drawing.Size(80, 9);
                    pbx.Text = "";
                    pbx.TabStop = false;
                    this.strom.Controls.Add(pbx);
                    c.HostedControl = pbx;
                    m_progressNodeUcitel.Cells.Add(c);
                }
            }
            if (m_showingZiakUcitel == qrZiakUcitel.Ziak && m_progressNodeZiak != null && m_progressNodeZiak.Cells.Count < 2)
            {
                foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceZiak)
                {
                    Cell c = new Cell();
                    ProgressBarX pbx = new ProgressBarX();
                    pbx.BackgroundStyle.CornerType = eCornerType.Square;
                    pbx.Name = "stlpecProgressBarZiak" + qrs.index;
                    pbx.Size = new System.Drawing.Size(80, 9);
                    pbx.Text = "";
                    pbx.TabStop = false;
                    this.strom.Controls.Add(pbx);
                    c.HostedControl = pbx;
                    m_progressNodeZiak.Cells.Add(c);
                }
            }
        }

        /// <summary>
        /// Opens the general settings editor. On OK the school rows are rebuilt, which also renews
        /// m_pripravene005.
        /// </summary>
        private void btnZmenitUdajeSkoly_Click(object sender, EventArgs e)
        {
            DialogResult ok = m_Form.EditujVseobecne(this, true, false, false, false, false, false, false, false, false, false, false, false, false, true);
            if (ok != DialogResult.OK)
                return;
            UpdateSkolaNode();
        }

        /// <summary>
        /// Builds the school summary as DotNetBar markup, marking each missing value in dark red.
        /// At the same time it fills a new m_pripravene005 with only the values found, so fields
        /// not found keep their unspecified state. It replaces all children of nodeSkolaRoot with
        /// the text row and a row that hosts the edit button.
        /// </summary>
        private void UpdateSkolaNode()
        {
            string s = "";
            string ico = m_Form.m_DataManag.GetAskValue("IČO Školy").Trim();
            s = "IČO: <b>";
            m_pripravene005 = new BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In();
            // An ICO equal to the built-in default counts as not entered, just like an empty one.
            if (ico == DataDef.GetDefaultVseobValue("IČO Školy") || ico == "")
            {
                s += "<font color=\"#aa0000\">nezadané</font>";
                m_ico = null;
            }
            else
            {
                s += ico;
                m_ico = ico;
                m_pripravene005.ZamestnavatelICO = ico;
            }
            s += "</b>, typ prevádzky: <b>";
            string typ_prevadzka = m_Form.m_DataManag.GetAskValue("Typ prevádzky").Trim();
            // The stored code is shown through the typ_prevadzky code list; a code with no text
            // there is treated as missing.
            string temp_prevadzka = FilterCombo.GetTextValue("typ_prevadzky", typ_prevadzka);
            if (string.IsNullOrEmpty(temp_prevadzka))
                s += "<font color=\"#aa0000\">nezadaný</font>";
            else
            {
                s += temp_prevadzka;
                m_pripravene005.TypPrevadzky = typ_prevadzka;
            }
            s += "</b>, týždenný pracovný čas: <b>";
            string cas_prace = m_Form.m_DataManag.GetAskValue("Týždenný pracovný čas").Trim();
            // StrToDouble returns -1 on failure, so unparsable text and negative numbers both
            // count as missing. A value such as 37.5 is accepted and flagged as specified.
            double cas_prace_dbl = MainTools.Tools.StrToDouble(cas_prace, -1);
            if (cas_prace_dbl < 0)
                s += "<font color=\"#aa0000\">nezadaný</font>";
            else
            {
                s += cas_prace;
                m_pripravene005.TyzdennyPracovnyCasHodnota = (decimal)cas_prace_dbl;
                m_pripravene005.TyzdennyPracovnyCasHodnotaSpecified = true;
            }
            s += "</b>";

            string str_datum_vzniku = m_Form.m_DataManag.GetAskValue("Dátum vzniku školy").Trim();
            string str_datum_zmeny = m_Form.m_DataManag.GetAskValue("Dátum zmeny prevádzky").Trim();
            DateTime datum_vzniku = MainTools.Tools.ParseDateTime(str_datum_vzniku, DateTime.MinValue);
            DateTime datum_zmeny = MainTools.Tools.ParseDateTime(str_datum_zmeny, DateTime.MinValue);
            // DatumOd prefers the date of the last change of operation over the founding date.
            // Unparsable dates parse to MinValue and are skipped.
            if (datum_zmeny != DateTime.MinValue)
            {
                m_pripravene005.DatumOd = datum_zmeny;
                m_pripravene005.DatumOdSpecified = true;
            }
            else if (datum_vzniku != DateTime.MinValue)
            {
                m_pripravene005.DatumOd = datum_vzniku;
                m_pripravene005.DatumOdSpecified = true;
            }

            Node skola = new Node(s);
            nodeSkolaRoot.Nodes.Clear();
            nodeSkolaRoot.Nodes.Add(skola);
            // The second row hosts a button. Its handler is attached to a new button on every
            // rebuild, because the old rows are cleared.
            Node skola2 = new Node();
            ButtonX btn = new ButtonX();
            btn.Text = "Zmeniť všeobecné a prevádzkové údaje školy ...";
            btn.Visible = true;
            btn.Width = 300;
            btn.Height = 18;
            btn.Click += new System.EventHandler(this.btnZmenitUdajeSkoly_Click);
            skola2.HostedControl = btn;
            nodeSkolaRoot.Nodes.Add(skola2);
        }

        /// <summary>
        /// Stripes rows by their index under the parent: odd rows get no style, even rows get
        /// druhyRiadok. The selected person's row is left untouched, so it keeps whatever style it
        /// has until the selection moves.
        /// </summary>
        private void UpdateNodeStyle(Node ucitelNode)
        {
            if (m_selectedCell != null && m_selectedCell.cell.Parent == ucitelNode)
                return; // medzitym je selected, tak nema menit style
            if (ucitelNode.Index % 2 == 1)
            {
                ucitelNode.Style = null;
                return;
            }
            ucitelNode.Style = druhyRiadok;
        }

        /// <summary>
        /// Bar colour by percent: above 50 is Normal, 26 to 50 is Paused, and 25 or less is Error.
        /// For example, 40 gives Paused.
        /// </summary>
        private eProgressBarItemColor GetProgressColor(int percent)
        {
            eProgressBarItemColor col = eProgressBarItemColor.Normal;
            if (percent <= 50)
                col = eProgressBarItemColor.Paused;
            if (percent <= 25)
                col = eProgressBarItemColor.Error;
            return col;
        }

        /// <summary>
        /// Uses the same thresholds for the tooltip colour: green, yellow or red.
        /// </summary>
        private eTooltipColor GetTooltipColor(int percent)
        {
            eTooltipColor col = eTooltipColor.Green;
            if (percent <= 50)
                col = eTooltipColor.Yellow;
            if (percent <= 25)
                col = eTooltipColor.Red;
            return col;
        }

        /// <summary>
        /// Computes the share of non-empty cells in one person's row as a value from 0 to 1, and
        /// updates the row's bar and tooltip. It stores the share in m_osoba2podielCache,
        /// recomputes suggestions for the row and returns the share. The column list is chosen from
        /// the row's parent, so only rows under the employee or pupil root are valid input.
        /// </summary>
        public double UpdateProgressUcitelNode(Node n)
        {
            int pocetZadanych = 0; int pocetMusiByt = 0;
            // Data cells start at index 1, after the progress cell.
            int pos = 1; // ID
            List<QuickRisStlpec> stlpce = null;
            string ucZi = "";
            if (n.Parent == nodeUciteliaRoot)
            {
                stlpce = QuickRisStlpec.m_stlpceUcitel;
                ucZi = "Ucitel";
            }
            if (n.Parent == nodeZiaciRoot)
            {
                stlpce = QuickRisStlpec.m_stlpceZiak;
                ucZi = "Student";
            }
            foreach (QuickRisStlpec qrs in stlpce)
            {
                // Prazdna decides emptiness. Every column counts in the denominator, including
                // read-only ones such as the name.
                if (!((QuickRisBunka)n.Cells[pos].Tag).Prazdna())
                    pocetZadanych++;
                pocetMusiByt++;
                pos++;
            }
            double podiel = (double)pocetZadanych / (double)(pocetMusiByt);
            if (n.HostedControl is ProgressBarX)
            {
                // For example, 7 filled of 22 gives 0.318, rounded to 32%, which means the Paused
                // colour and a yellow tooltip.
                int percent = (int)Math.Round(100.0 * podiel);
                ProgressBarX pbx = (ProgressBarX)n.HostedControl;
                pbx.Value = percent;
                eTooltipColor c = GetTooltipColor(percent);
                pbx.ColorTable = GetProgressColor(percent);
                string zadanyUdaj = "";
                // Slovak plural of údaj: 1 takes "údaj", 2 to 4 take "údaje", and 0 or 5 and more
                // take "údajov".
                if (pocetZadanych == 1)
                    zadanyUdaj = "Zadaný 1 údaj";
                else if (pocetZadanych >= 2 && pocetZadanych <= 4)
                    zadanyUdaj = "Zadané " + pocetZadanych + " údaje";
                else
                    zadanyUdaj = "Zadaných " + pocetZadanych + " údajov";
                tooltip.SetSuperTooltip(pbx, new SuperTooltipInfo("", "", zadanyUdaj + " z " + pocetMusiByt + " ... " + percent + "%", null, null, c));
            }
            // The cache key combines the group prefix with the row Tag, matching the keys that
            // UpdateProgress looks up.
            m_osoba2podielCache[ucZi + n.Tag.ToString()] = podiel;
            // Suggestions are refreshed whenever progress is, so they follow the latest values in
            // the dataset.
            UpdateAutomatickeHodnoty(n);
            return podiel;
        }

        /// <summary>
        /// Fills the bar of one column in its group's summary row with the share of people whose
        /// cell in that column is not empty.
        /// </summary>
        private void UpdateStlpecProgress(QuickRisStlpec qrs)
        {
            Node n = null;
            Node n2 = null;
            if (qrs.m_ziakUcitel == qrZiakUcitel.Ucitel) {
                n = m_progressNodeUcitel;
                n2 = nodeUciteliaRoot;
            } else if (qrs.m_ziakUcitel == qrZiakUcitel.Ziak) {
                n = m_progressNodeZiak;
                n2 = nodeZiaciRoot;
            }
            if (n == null)
                return;
            // Does nothing when the summary row has no bar at this index, for example in a group
            // whose bars were never created.
            if (n.Cells[qrs.index].HostedControl is ProgressBarX) {
                int pocetZadanych = 0;
                int pocetMusiByt = 0;
                foreach (Node child in n2.Nodes) {
                    // Only person rows count, and they are the children tagged with an int or a
                    // string.
                    if (child.Tag != null && (child.Tag is int || child.Tag is string)) {
                        pocetMusiByt++;
                        if (!((QuickRisBunka)child.Cells[qrs.index].Tag).Prazdna())
                            pocetZadanych++;
                    }
                }
                // An empty group shows 100% instead of dividing by zero.
                double podiel = 1;
                if (pocetMusiByt > 0)
                    podiel = (double)pocetZadanych / (double)(pocetMusiByt);
                int percent = (int)Math.Round(100.0 * podiel);
                ProgressBarX pbx = (ProgressBarX)n.Cells[qrs.index].HostedControl;
                pbx.Value = percent;
                eTooltipColor c = GetTooltipColor(percent);
                pbx.ColorTable = GetProgressColor(percent);
                string zadanyUdaj = "";
                if (pocetZadanych == 1)
                    zadanyUdaj = "Zadaný 1 údaj";
                else if (pocetZadanych >= 2 && pocetZadanych <= 4)
                    zadanyUdaj = "Zadané " + pocetZadanych + " údaje";
                else
                    zadanyUdaj = "Zadaných " + pocetZadanych + " údajov";
                tooltip.SetSuperTooltip(pbx, new SuperTooltipInfo("", "", zadanyUdaj + " z " + pocetMusiByt + " ... " + percent + "%", null, null, c));
            }
        }

        /// <summary>
        /// Averages the per-person shares of both groups into the overall bar; for example, shares
        /// 0.5, 1.0 and 0.75 average to 0.75, shown as 75%. With quick set, cached shares are
        /// reused and the column bars are not refreshed, so callers refresh the changed row
        /// themselves before using it.
        /// </summary>
        public void UpdateProgress(bool quick)
        {
            double suma = 0;
            int pocet = 0;
            foreach (Node n in nodeUciteliaRoot.Nodes) {
                // Only rows tagged with an int are counted as employees.
                if (n.Tag != null && n.Tag is int) {
                    int ucitelID = (int)n.Tag;
                    double jednotlivyProgress = 0;
                    if (quick && m_osoba2podielCache != null && m_osoba2podielCache.ContainsKey("Ucitel" + ucitelID))
                        jednotlivyProgress = m_osoba2podielCache["Ucitel" + ucitelID];
                    else
                        jednotlivyProgress = UpdateProgressUcitelNode(n);
                    suma += jednotlivyProgress;
                    pocet++;
                }
            }
            foreach (Node n in nodeZiaciRoot.Nodes) {
                if (n.Tag != null && n.Tag is string) {
                    string z = (string)n.Tag;
                    double jednotlivyProgress = 0;
                    if (quick && m_osoba2podielCache != null && m_osoba2podielCache.ContainsKey("Student" + z))
                        jednotlivyProgress = m_osoba2podielCache["Student" + z];
                    else
                        jednotlivyProgress = UpdateProgressUcitelNode(n);
                    suma += jednotlivyProgress;
                    pocet++;
                }
            }
            if (!quick) {
                if (QuickRisStlpec.Stlpce != null) {
                    foreach (QuickRisStlpec sloupec in QuickRisStlpec.Stlpce)
                        UpdateStlpecProgress(sloupec);
                }
            }
            // With no people at all, the overall value is 100%.
            int percent = 100;
            if (pocet > 0)
                percent = (int)Math.Round(100.0 * suma / pocet);
            this.labelPercenta.Text = percent.ToString() + "%";
            this.progressCelkovo.Value = percent;
        }

        private void strom_CellSelected(object sender, AdvTreeCellEventArgs e)
        {
            strom_OznacBunku(e.Cell);
        }

        /// <summary>
        /// Makes c the selected cell and sets up the editor panel for it. It finds the column
        /// definition, picks and fills the editor that matches the cell type, lays out the editor
        /// and the accept buttons, and decides whether "set for all" is offered. Passing null, or a
        /// cell without a QuickRisBunka, leaves nothing selected and shows the prompt. Other
        /// methods call it to load the editors, because SaveValue reads from the editors, not from
        /// the cell.
        /// </summary>
        private void strom_OznacBunku(Cell c)
        {
            if (m_selectedCell != null)
            {
                // The previous row is restyled only after m_selectedCell is cleared, because
                // UpdateNodeStyle skips the selected row.
                Node oldNode = m_selectedCell.cell.Parent;
                m_selectedCell = null;
                UpdateNodeStyle(oldNode);
            }
            if (c != null && c.Tag != null && c.Tag is QuickRisBunka)
                m_selectedCell = (QuickRisBunka)c.Tag;
            Node n = c == null ? null : c.Parent;
            // najdeme kategoriu podla poradia, namiesto toho aby sme citali z textu v bunke - lebo aj s tym nas moze klient zmiast a nic nefunguje
            m_selectedStlpec = null;
            // The column is found from the cell's position in its row, using the header at that
            // position and its Tag. A header without a QuickRisStlpec, such as the progress
            // column, leaves no column selected.
            if (n != null && n.Cells.Count > 0)
            {
                for (int x = 0; x < n.Cells.Count; x++)
                {
                    if (n.Cells[x] == c)
                    {
                        ColumnHeader ch = strom.Columns[x];
                        if (!(ch.Tag is QuickRisStlpec))
                            break;
                        m_selectedStlpec = (QuickRisStlpec)ch.Tag;
                        break;
                    }
                }
            }
            // All editors and buttons start hidden; only the one that matches the cell type is
            // shown below.
            editText.Visible = false;
            editCombo.Visible = false;
            editMultiCombo.Visible = false;
            editDatum.Visible = false;
            btnEdit.Visible = false;
            Control cedit = null;
            btnAccept.Visible = false;
            btnAcceptAll.Visible = false;
            labelHodnota.Visible = false;
            if (n != null && n.Cells.Count > 1 && m_selectedCell != null)
            {
                string proc = "";
                if (m_selectedCell.stlpec.m_ziakUcitel == qrZiakUcitel.Ucitel)
                    proc = "Označený zamestnanec:";
                if (m_selectedCell.stlpec.m_ziakUcitel == qrZiakUcitel.Ziak)
                    proc = "Označený žiak:";
                // Cells[1] is the name column, the first data column.
                labelOsoba.Text = proc + " <b>" + n.Cells[1].Text + "</b>";
                if (m_selectedStlpec != null && !m_selectedStlpec.read_only)
                {
                    DataDef.GetColumnDef(m_selectedStlpec.tabulka, m_selectedStlpec.stlpec);
                    int maxWidthLen = 0;
                    // When the stored value is empty, the editor is preloaded with the pending
                    // suggestion, so accepting writes the suggested value.
                    object val = m_selectedCell.val;
                    if (val == null || val == DBNull.Value || val.ToString() == "")
                        if (m_selectedCell.navrhovanaAutomatickaHodnota != null)
                            val = m_selectedCell.navrhovanaAutomatickaHodnota;
                    labelPopis.Text = m_selectedStlpec.meno;
                    if (m_selectedCell.typ == qrValueTyp.Datum)
                    {
                        cedit = editDatum;
                        if (val == DBNull.Value || val == null)
                            editDatum.IsEmpty = true;
                        else
                            editDatum.Value = (DateTime)val;
                    }
                    else
                    {
                        if (m_selectedCell.typ == qrValueTyp.Combo)
                        {
                            // The code list is reloaded on every selection and the current value
                            // is preselected; a null value is passed as DBNull.
                            List<FCItem> combo = FilterCombo.LoadDataCiselnik(m_selectedStlpec.ciselnik);
                            if (combo != null)
                            {
                                m_Form.m_DataManag.FillComboFCItems(editCombo, combo);
                                DataManag.ComboSelectValue(editCombo, val == null ? DBNull.Value : val);
                                cedit = editCombo;
                                // sirka comba
                                if (MainForm.mainGraphics != null && editCombo.Font != null)
                                {
                                    // The drop-down width is the widest item text, measured with
                                    // the combo font, plus 30 pixels for the scrollbar; for
                                    // example, a longest item of 250 px gives 280.
                                    foreach (FCItem item in combo)
                                    {
                                        SizeF rozmer = MainForm.mainGraphics.MeasureString(item.Name, editCombo.Font);
                                        int width1 = (int)Math.Round(rozmer.Width);
                                        if (width1 > maxWidthLen)
                                            maxWidthLen = width1;
                                    }
                                    if (maxWidthLen > 0) // je tam este scrollbar
                                        maxWidthLen += 30;
                                }
                            }
                        }
                        else if (m_selectedCell.typ == qrValueTyp.MultiCombo)
                        {
                            // Multi-column combos are filled by name from the column's ComboDef;
                            // no editor is chosen when that definition is missing.
                            ComboDef cdef = m_selectedStlpec.GetComboDef();
                            if (cdef != null)
                            {
                                m_Form.m_DataManag.FillCombo("", cdef.m_Name, editMultiCombo);
                                editMultiCombo.Value = val == null ? DBNull.Value : val;
                                cedit = editMultiCombo;
                            }
                        }
                        else if (m_selectedCell.typ == qrValueTyp.String)
                        {
                            cedit = editText;
                            editText.Text = val == null ? "" : val.ToString();
                        }
                        else if (m_selectedCell.typ == qrValueTyp.Button)
                        {
                            // The Button type shows btnEdit, which opens a separate dialog, so no
                            // accept button goes with it.
                            cedit = btnEdit;
                        }
                    }

                    if (cedit != null)
                    {
                        // size a umiestnenie buttonov
                        int x = 10;
                        // Space taken by the label and the accept buttons, including four 10 px
                        // gaps; whatever is left of the panel width caps the editor width.
                        int wButtons = btnAccept.Width + btnAcceptAll.Width + labelHodnota.Width + labelHodnota.Left + x * 4;
                        int wCenter = groupEdit.ClientSize.Width - wButtons;
                        if (maxWidthLen > 0)
                        {
                            // Editor width is the measured width clamped to the free space, and
                            // then raised to at least 160, so the lower bound wins. For example,
                            // measured 280 with 400 free gives 280, and measured 100 gives 160.
                            int width = Math.Min(wCenter, maxWidthLen);
                            width = Math.Max(160, width);
                            cedit.Width = width;
                            if (editCombo == cedit)
                                editCombo.DropDownWidth = maxWidthLen;
                        }
                        // The editor and buttons are placed left to right, with 10 px gaps, after
                        // labelHodnota.
                        cedit.Left = labelHodnota.Right + x;
                        cedit.Visible = !m_selectedStlpec.read_only;
                        btnAccept.Left = cedit.Right + x;
                        btnAcceptAll.Left = btnAccept.Right + x;
                        if (!m_selectedStlpec.read_only)
                        {
                            if (cedit != btnEdit)
                                btnAccept.Visible = true;
                            labelHodnota.Visible = true;
                        }
                        // Counts people in the same group whose cell in this column shows no text.
                        // "Set for all" appears only when there is at least one such person and
                        // the column allows bulk setting.
                        int pocetPrazdnych = 0;
                        foreach (Node n2 in m_selectedCell.cell.Parent.Parent.Nodes)
                        {
                            if (n2.Tag != null && (n2.Tag is int || n2.Tag is string) && string.IsNullOrEmpty(n2.Cells[m_selectedStlpec.index].Text))
                                pocetPrazdnych++;
                        }
                        if (pocetPrazdnych > 0 && !m_selectedStlpec.read_only && m_selectedStlpec.hromadne && pocetPrazdnych > 0)
                            btnAcceptAll.Visible = true;
                    }
                }
                else
                    labelPopis.Text = "Zvoľte bunku, ktorú chcete zmeniť, alebo o ktorej chcete vedieť viac.";
            }
            else
            {
                labelOsoba.Text = "Označte " + (m_showingZiakUcitel == qrZiakUcitel.Ucitel ? "zamestnanca" : "žiaka") + ", aby sa zobrazil prehľad o jeho údajoch.";
                labelPopis.Text = "";
            }
            // Shows the copy marker only when the newly selected cell is in the same column as the
            // copy source.
            UpdateCellCopy();
            if (m_selectedCell != null)
                UpdateNodeStyle(m_selectedCell.cell.Parent);
        }

        /// <summary>
        /// Entry point. It asks the server, once per process, whether collection is open, and shows
        /// the reply instead of the form when the reply is a notice. A reply that starts with "ok"
        /// in any letter case, or that has five characters or fewer, lets the form open. Longer
        /// replies of any other kind are shown as text, or as an HTML page when they start with
        /// "&lt;". Errors in this check are logged and the form opens anyway.
        /// </summary>
        public static void StartQuickRIS(MainForm m_Form)
        {
            try
            {
                // over na serveri, ci je zber otvoreny
                if (m_quickRISonlineCheckResult == null)
                {
                    string url = agenda2.WebSluzby.Adresa("http://zber.example/proxy/");
                    // The version number goes into the query string; the reply bytes are decoded
                    // as UTF-8 and cached.
                    byte[] odpoved = TELVOTORTools.UploadDataSimple(url + "?zber=RIS&start&verzia=" + Tools.GetVersionNum(), (System.Collections.ArrayList)null);
                    m_quickRISonlineCheckResult = Encoding.UTF8.GetString(odpoved);
                }
                if (m_quickRISonlineCheckResult != null && !m_quickRISonlineCheckResult.Trim().ToLower().StartsWith("ok") && m_quickRISonlineCheckResult.Length > 5)
                {
                    if (!m_quickRISonlineCheckResult.StartsWith("<"))
                        evberaMessageBox.Show(m_Form, m_quickRISonlineCheckResult, "aSc Agenda - Oznam");
                    else
                    {
                        // An HTML reply is written to a temporary file so the print preview can
                        // load it; the file is deleted afterwards, and a failed delete is ignored.
                        string tempHtmlFile = Tools.GetTempFilename("html");
                        Tools.WriteFile(tempHtmlFile, Encoding.UTF8.GetBytes(m_quickRISonlineCheckResult));
                        PrintTELVOTOR print = new PrintTELVOTOR(false);
                        print.InitDataFile(tempHtmlFile);
                        print.ZrusProtokolovatost();
                        print.ShowDialog();
                        print.Dispose();
                        try
                        {
                            System.IO.File.Delete(tempHtmlFile);
                        }
                        catch { }
                    }
                    // A notice ends the start here, without opening the form.
                    return;
                }
            }
            catch (Exception ex)
            {
                Tools.EvidujRunLog("QuickRIS zaciatok: " + ex.ToString());
            }
            frmQuickRIS f = new frmQuickRIS(m_Form);
            f.ShowDialog(m_Form);
            f.Dispose();
        }

        /// <summary>
        /// Export and upload. After offering to save, it checks the school ID and the completeness,
        /// then builds one zip of XML documents for all listed employees and pupils, encrypts and
        /// signs it, and posts it. If the post throws, it retries through PosliExplorerom. Once the
        /// export gets this far, the form closes with OK whatever the server answered.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel in the save question stops the export. Yes and No both continue; with No, the
            // in-memory rows are exported as they are.
            if (CheckSave() != DialogResult.Yes)
                return;
            // skontroluj formalne udaje
            while (m_ico == DataDef.GetDefaultVseobValue("IČO Školy") || string.IsNullOrEmpty(m_ico))
            {
                // Loops until a usable ICO exists. Any answer other than Yes, or cancelling the
                // settings dialog, aborts the export.
                DialogResult r = evberaMessageBox.Show(this, "Nie je zadané IČO Vašej školy, bez neho nemôžu byť údaje odoslané.\nChcete IČO zadať teraz?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (r != DialogResult.Yes)
                    return;
                r = m_Form.EditujVseobecne(this, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
                if (r != DialogResult.OK)
                    return;
                UpdateSkolaNode();
            }
            // The overall percentage decides which warnings appear: below 95 asks for
            // confirmation, below 80 with pending suggestions offers to go back, and below 25 asks
            // once more with No as the default.
            int percent = progressCelkovo.Value;
            if (percent < 95)
            {
                DialogResult r = evberaMessageBox.Show(this, "Nemáte úplne kompletne vyplnené všetky údaje. Má napriek tomu pokračovať export a odoslanie údajov pre centrálny zber?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (r != DialogResult.Yes)
                    return;
            }

            // over ci medzi hodnotami nahodou nie su automatici nenastavene
            int automaticky_pocet = 0;
            // Counts empty cells that hold a suggestion. Such values exist only in the cell, not
            // in the dataset, so they would not be sent.
            foreach (Node n in nodeUciteliaRoot.Nodes)
            {
                if (n.Tag != null && n.Tag is int)
                {
                    foreach (QuickRisStlpec stlpec in QuickRisStlpec.m_stlpceUcitel)
                    {
                        QuickRisBunka b = (QuickRisBunka)n.Cells[stlpec.index].Tag;
                        if (b.Prazdna() && b.navrhovanaAutomatickaHodnota != null)
                            automaticky_pocet++;
                    }
                }
            }
            foreach (Node n in nodeZiaciRoot.Nodes)
            {
                if (n.Tag != null && n.Tag is string)
                {
                    foreach (QuickRisStlpec stlpec in QuickRisStlpec.m_stlpceZiak)
                    {
                        QuickRisBunka b = (QuickRisBunka)n.Cells[stlpec.index].Tag;
                        if (b.Prazdna() && b.navrhovanaAutomatickaHodnota != null)
                            automaticky_pocet++;
                    }
                }
            }
            if (percent < 80 && automaticky_pocet > 0)
            {
                DialogResult r = evberaMessageBox.Show(this, "Medzi zobrazenými hodnotami máte pripravené aj navrhované a neuložené údaje - sú to zelenou farbou podfarbené bunky. Na to, aby sa zahrnuli do odosielania, treba ich akceptovať. Stačí na zelenej bunke stlačiť pravé tlačidlo myši a zvoliť uloženie navrhovanej hodnoty (alebo viacerých hodnôt naraz). Chcete sa teraz ešte vrátiť k zadávaniu údajov?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // The question asks whether to go back, so only No continues.
                if (r != DialogResult.No)
                    return;
            }
            if (percent < 25)
            {
                DialogResult r = evberaMessageBox.Show(this, "Pre Vašich žiakov alebo zamestnancov máte zadaných naozaj veľmi málo údajov. Viaceré údaje je však možné zadať rýchlo, jednoducho a hromadne. Chcete predsa len odoslať takto nekompletné údaje?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (r != DialogResult.Yes)
                    return;
            }
            // Rows are looked up again from the tree tags, so only the people currently listed are
            // exported; tags that no longer resolve are dropped.
            List<MainDataSet.UcitelRow> lU = new List<MainDataSet.UcitelRow>();
            foreach (Node n in nodeUciteliaRoot.Nodes)
            {
                if (n.Tag != null && n.Tag is int)
                {
                    MainDataSet.UcitelRow u = m_Form.GetDataSet().Ucitel.FindByUcitelID((int)n.Tag);
                    if (u != null)
                        lU.Add(u);
                }
            }
            List<MainDataSet.StudentRow> lS = new List<MainDataSet.StudentRow>();
            foreach (Node n in nodeZiaciRoot.Nodes)
            {
                if (n.Tag != null && n.Tag is string)
                {
                    MainDataSet.StudentRow s = FindStudentRow((string)n.Tag);
                    if (s != null)
                        lS.Add(s);
                }
            }
            int ucitelia = lU.Count;
            int ziaci = lS.Count;
            if (ucitelia <= 0 && ziaci <= 0)
            {
                evberaMessageBox.Show(this, "Na export nie je pripravený žiaden učiteľ ani žiak.", "aSc Agenda - Oznam");
                return;
            }

            // The zip is built in a temporary file, which is read back into memory and deleted
            // before the upload.
            string tempZipFile = Tools.GetTempFilename("zip");
            ZipOutputStream zf = MainTools.Tools.CreateZip(tempZipFile);

            // Documents 002 and 004 hold one record per employee, 005 holds the single school
            // record, and 010 collects the education records of all employees. The arrays are
            // sized before they are filled.
            BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In businessData002 = new BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In();
            businessData002.BusinessDataInRecords = new BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In[ucitelia];

            BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In businessData004 = new BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In();
            businessData004.BusinessDataInRecords = new BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In[ucitelia];

            BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In businessData005 = new BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In();
            businessData005.BusinessDataInRecords = new BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In[1];

            List<BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In> records010 = new List<BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In>();

            // Serialized XML is trimmed of spaces, NUL characters, tabs and line breaks at both
            // ends before it goes into the zip.
            char[] charsToTrim = { ' ', '\0', '\t', '\r', '\n' };

            StringBuilder sb_ucitelia = new StringBuilder();
            StringBuilder sb_ziaci = new StringBuilder();

            for (int i = 0; i < ucitelia; i++)
            {
                MainDataSet.UcitelRow u = lU[i];
                // The account ID is the stored eduid when present, otherwise "asc" plus the
                // UcitelID, for example "asc42". It names the per-person file and links the
                // records of that person.
                string ucetEduId = null;
                if (!u.Isp_eduidNull() && u.p_eduid.Trim() != "")
                    ucetEduId = u.p_eduid;
                else
                    ucetEduId = "asc" + u.UcitelID;

                MainDataSet.UcitelRISRow r = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(u.UcitelID);
                MainDataSet.KvalifBRow kv = m_Form.GetDataSet().KvalifB.FindByUcitelID(u.UcitelID);

                B2BVytvorenieOsobyVRis w03 = new B2BVytvorenieOsobyVRis();
                frmRis.FillServiceRfo03(w03, u, r);
                // Record IDs number the employees from 1 in list order, matching their positions
                // in 002 and 004.
                w03.TransEnv.TB2bVytvorenieOsobyVRisIn.RecordId = (i + 1).ToString();
                string sw03 = Tools.SerializeObject<B2BVytvorenieOsobyVRis>(w03);
                Tools.ZipStringAdd(zf, sw03.Trim(charsToTrim), "rfo-ws03_" + ucetEduId + ".xml");

                businessData004.BusinessDataInRecords[i] = new BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In();
                businessData004.BusinessDataInRecords[i].RecordId = (i + 1).ToString();
                frmRis.FillServiceRegZam004(businessData004.BusinessDataInRecords[i], u, r, kv, m_ico);
                businessData004.BusinessDataInRecords[i].EduId = ucetEduId;
                businessData002.BusinessDataInRecords[i] = new BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In();
                businessData002.BusinessDataInRecords[i].RecordId = (i + 1).ToString();
                frmRis.FillServiceRegZam002(businessData002.BusinessDataInRecords[i], u, r, kv, m_ico);
                businessData002.BusinessDataInRecords[i].EduId = ucetEduId;

                // pre kazdeho ucitela detail o jeho vzdelani

                MainDataSet.SkolenieUcitelRow[] ucTreningy = (MainDataSet.SkolenieUcitelRow[])m_Form.GetDataSet().SkolenieUcitel.Select("UcitelID=" + u.UcitelID, "p_typ_vzdelania");
                // Education rows are read ordered by type; rows without a type, or with type 0,
                // are skipped.
                foreach (MainDataSet.SkolenieUcitelRow row in ucTreningy)
                {
                    if (row.Isp_typ_vzdelaniaNull() || row.p_typ_vzdelania == 0)
                        continue;

                    BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In record010 = new BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In();
                    frmRis.FillServiceRegZam010(record010, m_Form, u, row, r, m_ico);
                    record010.EDU_ID = ucetEduId;
                    records010.Add(record010);
                }

                string nameFull = m_Form.m_DataFormat.GetUcitelNameTitulyFull(u);
                // Commas and line breaks in names become spaces, because the names are joined with
                // ", " into one posted field.
                nameFull = nameFull.Replace(",", " ").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ").ToString();
                if (sb_ucitelia.Length > 0)
                    sb_ucitelia.Append(", ");
                sb_ucitelia.Append(nameFull);
            }

            // Education records are renumbered from 1 across all employees; for example, two
            // employees with 2 and 3 records get IDs 1 to 5.
            BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_In businessData010 = new BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_In();
            businessData010.BusinessDataInRecords = new BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In[records010.Count];
            for (int i = 0; i < records010.Count; i++)
            {
                businessData010.BusinessDataInRecords[i] = records010[i];
                businessData010.BusinessDataInRecords[i].RecordId = (i + 1).ToString();
            }

            // Today's date as formatted by DataProp; the record is the only one in its document
            // and gets ID "1".
            m_pripravene005.DatumAktualizacie = DataProp.GetDatumPropertyValue(DateTime.Now.Date, "datum_db"); // je to short dátum (ak tam bol čas, slúžba zahlási chybu)
            m_pripravene005.RecordId = "1";
            businessData005.BusinessDataInRecords[0] = m_pripravene005;

            string s002 = Tools.SerializeObject<BusinessData_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In>(businessData002);
            Tools.ZipStringAdd(zf, s002.Trim(charsToTrim), "regzam-002.xml");
            string s004 = Tools.SerializeObject<BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In>(businessData004);
            Tools.ZipStringAdd(zf, s004.Trim(charsToTrim), "regzam-004.xml");
            string s005 = Tools.SerializeObject<BusinessData_ZaevidovanieAAktualizaciaPracovnyCasVOrganizaciiPZaNPZ_In>(businessData005);
            Tools.ZipStringAdd(zf, s005.Trim(charsToTrim), "regzam-005.xml");
            string s010 = Tools.SerializeObject<BusinessData_DetailPridanieAZmenaVzdelaniaZamestnanca_In>(businessData010);
            Tools.ZipStringAdd(zf, s010.Trim(charsToTrim), "regzam-010.xml");

            for (int i = 0; i < ziaci; i++)
            {
                MainDataSet.StudentRow student = lS[i];
                // Extra data is looked up by the pupil's own year and copy, and global data by
                // copy only. The class stays null when the pupil has none set.
                MainDataSet.StudentExtraRow extra = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(student.StudentID, student.YearID, student.Kopia);
                MainDataSet.StudentGlobalRow global = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(student.StudentID, student.Kopia);
                MainDataSet.TriedaRow trieda = null;
                if (!student.IsTriedaIDNull())
                    trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student.TriedaID, student.YearID);
                string ucetEduId = null;
                // A pupil's account ID falls back to "ascs", the StudentID, "_" and the Kopia, for
                // example "ascs57_0".
                if (global != null && !global.Isp_eduidNull() && global.p_eduid.Trim() != "")
                    ucetEduId = global.p_eduid;
                else
                    ucetEduId = "ascs" + student.StudentID.ToString() + "_" + student.Kopia;

                B2BVytvorenieOsobyVRis rfo03 = new B2BVytvorenieOsobyVRis();
                frmRis.FillServiceRfo03(rfo03, student, extra, global);
                // Each pupil's documents go into separate files named with the account ID, so
                // their record IDs are fixed instead of numbered.
                rfo03.TransEnv.TB2bVytvorenieOsobyVRisIn.RecordId = "0";
                string srfo = Tools.SerializeObject<B2BVytvorenieOsobyVRis>(rfo03);
                Tools.ZipStringAdd(zf, srfo.Trim(charsToTrim), "rfo-ws03_" + ucetEduId + ".xml");

                B2BEvidenciaDzpNaSasz dzp27 = new B2BEvidenciaDzpNaSasz();
                frmRis.InitWSTransEnv(dzp27);
                dzp27.TransEnv.TB2bEvidenciaDzpIn = new TB2bEvidenciaDzpIn();
                frmRis.FillServiceDzp27(dzp27.TransEnv.TB2bEvidenciaDzpIn, student, extra, global, trieda, m_ico);
                dzp27.TransEnv.TB2bEvidenciaDzpIn.RecordId = "1";
                dzp27.TransEnv.TB2bEvidenciaDzpIn.UvEduid = ucetEduId;

                string sdzp27 = Tools.SerializeObject<B2BEvidenciaDzpNaSasz>(dzp27);
                Tools.ZipStringAdd(zf, sdzp27.Trim(charsToTrim), "regdzp-027_" + ucetEduId + ".xml");

                B2BAktualizaciaRegistraDzp dzp04 = new B2BAktualizaciaRegistraDzp();
                frmRis.InitWSTransEnv(dzp04);
                dzp04.TransEnv.TB2bAktualizaciaDzpIn = new TB2bAktualizaciaDzpIn();
                frmRis.FillServiceDzp04(dzp04.TransEnv.TB2bAktualizaciaDzpIn, student, extra, global, trieda, m_ico);
                dzp04.TransEnv.TB2bAktualizaciaDzpIn.RecordId = "1";
                dzp04.TransEnv.TB2bAktualizaciaDzpIn.UvEduid = ucetEduId;
                string sdzp04 = Tools.SerializeObject<B2BAktualizaciaRegistraDzp>(dzp04);
                Tools.ZipStringAdd(zf, sdzp04.Trim(charsToTrim), "regdzp-004_" + ucetEduId + ".xml");

                string nameFull = m_Form.m_DataFormat.GetStudentNameFull(student, true);
                nameFull = nameFull.Replace(",", " ").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ").ToString();
                if (sb_ziaci.Length > 0)
                    sb_ziaci.Append(", ");
                sb_ziaci.Append(nameFull);
            }
            // Closing finishes the zip file before it is read back.
            Tools.CloseZip(zf);

            // a nahraj ich na web

            string id_skoly = m_Form.m_DataManag.GetDBSetting("id_skoly");
            string id_skoly_ok = m_Form.m_DataManag.GetDBSetting("id_skoly_ok");
            string meno_skoly = m_Form.m_DataManag.GetAskValue("Meno školy").Trim();
            string telefon = m_Form.m_DataManag.GetAskValue("Telefón").Trim();
            string email = m_Form.m_DataManag.GetAskValue("E-mail školy").Trim();
            // The reported school code prefers id_skoly_ok, then id_skoly, and otherwise an empty
            // string.
            string cymeza = id_skoly_ok;
            if (string.IsNullOrEmpty(cymeza))
                cymeza = id_skoly;
            if (string.IsNullOrEmpty(cymeza))
                cymeza = "";
            string cid = m_Form.m_DataManag.GetCustomerID();
            if (cid == null)
                cid = "";
            // Codes returned by earlier successful uploads, stored as a comma-separated list, are
            // sent back to the server.
            string kody = m_Form.m_DataManag.GetDBSetting("QuickRISKod", true); // by default vyhladaj v autoexec
            if (kody == null)
                kody = "";
            string iddb = m_Form.m_DataManag.GetDBSetting("iddb");
            if (iddb == null)
                iddb = "";

            // Each entry is {value, field name, type, extra} for the upload helper. The data and
            // podpis fields are appended further down, once computed.
            System.Collections.ArrayList post = new System.Collections.ArrayList();
            post.Add(new object[] { "aScAgenda " + Tools.GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
            post.Add(new object[] { "RIS", "zber", TELVOTORTools.STRING, null });
            post.Add(new object[] { m_ico, "ico", TELVOTORTools.STRING, null });
            post.Add(new object[] { cid, "cid", TELVOTORTools.STRING, null });
            post.Add(new object[] { cymeza, "cymeza", TELVOTORTools.STRING, null });
            post.Add(new object[] { meno_skoly, "nazov", TELVOTORTools.STRING, null });
            post.Add(new object[] { telefon, "telefon", TELVOTORTools.STRING, null });
            post.Add(new object[] { email, "email", TELVOTORTools.STRING, null });
            post.Add(new object[] { kody, "kody", TELVOTORTools.STRING, null });
            post.Add(new object[] { ucitelia.ToString(), "pocet", TELVOTORTools.STRING, null });
            post.Add(new object[] { ziaci.ToString(), "pocet_ziakov", TELVOTORTools.STRING, null });
            post.Add(new object[] { sb_ucitelia.ToString(), "ucitelia", TELVOTORTools.STRING, null });
            post.Add(new object[] { percent.ToString(), "percent", TELVOTORTools.STRING, null });
            post.Add(new object[] { iddb, "iddb", TELVOTORTools.STRING, null });
            byte[] dataZip = Tools.ReadFile(tempZipFile);
            System.IO.File.Delete(tempZipFile);
            // encryptuj data
            byte[] encrData = null;
            try
            {
                System.IO.MemoryStream dest = new System.IO.MemoryStream();
                // The zip is encrypted with the embedded RSA public key in blocks, because PKCS#1
                // v1.5 encryption accepts at most KeySize/8 − 11 bytes per call. For example, with
                // a 2048-bit key each 245-byte chunk becomes 256 bytes, so a 600-byte zip splits
                // into 245, 245 and 110 bytes and gives 768 bytes of output.
                System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
                string xmlkey = "<RSAKeyValue><Modulus>tYPgVe9fqWCF7l2WVhiCaMtLDk/PbRYtOKrhlaAAMZWqPAfM2J2UPM8tH81dQL5Hy0sIwtDF2pWFq4CHUEMrh6amJ0rmeGsBnVmQQwXyhuiBIyGHmN5OJJCy83zrbZky4eQiaS2akGA808bhxr//2tWTQN8k0tMRuIdHkc5l6Fk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
                rsa.FromXmlString(xmlkey);
                int toEncryptLen = 0;
                int toEncryptMaxBytes = rsa.KeySize / 8 - 11; // 11 bytes on PKCS#1 padding
                while (toEncryptLen < dataZip.Length)
                {
                    int numBytes = Math.Min(dataZip.Length - toEncryptLen, toEncryptMaxBytes);
                    if (numBytes <= 0)
                        break;
                    byte[] toEncrypt = new byte[numBytes];
                    Array.Copy(dataZip, toEncryptLen, toEncrypt, 0, numBytes);
                    byte[] encrypted = rsa.Encrypt(toEncrypt, false); // final false = PKCS#1 padding (not OAEP padding)
                    dest.Write(encrypted, 0, encrypted.Length);
                    toEncryptLen += numBytes;
                }
                encrData = dest.ToArray();
            }
            catch (Exception ex)
            {
                // If encryption fails, the error is logged, encrData is set to null and the post
                // continues.
                Tools.EvidujCrash(ex, "RIS encrypt");
                encrData = null;
            }
            // StringWebZakoduj turns the encrypted bytes into the string field named data.
            post.Add(new object[] { DataManag.StringWebZakoduj(encrData, false), "data", TELVOTORTools.STRING, null });

            // pre hashovanie podpis

            string[] poradieVeci = new string[] { "verzia", "zber", "ico", "cid", "cymeza", "nazov", "telefon", "email", "data", "kody", "pocet", "ucitelia", "percent", "iddb" };
            System.IO.MemoryStream msPodpis = new System.IO.MemoryStream();
            foreach (string klic in poradieVeci)
            {
                for (int i = 0; i < post.Count; i++)
                {
                    // For each key, the first post entry with that field name is used; a key
                    // without an entry contributes nothing.
                    if ((string)((object[])post[i])[1] == klic)
                    {
                        byte[] temp = System.Text.Encoding.UTF8.GetBytes(((object[])post[i])[0].ToString());
                        msPodpis.Write(temp, 0, temp.Length);
                        break;
                    }
                }
            }
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            string retazec = "SIGNING_SECRET_PLACEHOLDER";
            byte[] bRetazec = System.Text.Encoding.ASCII.GetBytes(retazec);
            msPodpis.Write(bRetazec, 0, bRetazec.Length);
            byte[] dataPodpis = msPodpis.ToArray();
            md5 = System.Security.Cryptography.MD5.Create();
            byte[] outb = md5.ComputeHash(dataPodpis);
            string podpis = DataManag.StringWebZakoduj(outb, false);
            post.Add(new object[] { podpis, "podpis", TELVOTORTools.STRING, null });

            // a poslat !!!

            string url = agenda2.WebSluzby.Adresa("http://zber.example/proxy/");
            bool poslatExploder = false;
            try
            {
                m_Form.BeginWaitCursor();
                // The reply must start with "OK"; any other reply is shown as a warning and
                // nothing is recorded.
                string res = TELVOTORTools.UploadData(url, post, Encoding.UTF8, Encoding.UTF8);
                m_Form.EndWaitCursor();
                if (res.StartsWith("OK"))
                {
                    // A reply such as "OK KOD:ab12|Thanks" is cut to "KOD:ab12|Thanks". The '|' is
                    // at index 8, so the code is the 4 characters "ab12" between "KOD:" and '|',
                    // and the rest is shown to the user.
                    res = res.Substring(2).Trim();
                    if (res.StartsWith("KOD:"))
                    {
                        int x = res.IndexOf('|');
                        if (x >= 4)
                        {
                            string kod = res.Substring(4, x - 4);
                            res = res.Substring(x + 1).Trim();
                            // uloz si kod
                            string kody2 = m_Form.m_DataManag.GetDBSetting("QuickRISKod", true);
                            kody = "";
                            if (kody2 != null && kody2.Trim() != "")
                                kody = kody2 + ",";
                            kody += kod; // bez medzier, lebo su v csv
                            m_Form.m_DataManag.SetDBSetting("QuickRISKod", kody, true, true);
                        }
                    }
                    // Records the percentage that was sent for this collection round, when its
                    // info object is available.
                    ZberInfo d = ZberInfo.GetZberInfo(Const.ODOSLAT_STAT.RIS_ZBER_AUGUST_2013);
                    if (d != null)
                        d.SaveOdoslanie(m_Form, percent);
                    evberaMessageBox.Show(m_Form, res, "Odpoveď zo servera", MessageBoxButtons.OK, "ok");
                }
                else
                    evberaMessageBox.Show(m_Form, res, "Odpoveď zo servera", MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Any exception, including a failed connection, ends the wait cursor, is logged,
                // and switches to the second sending path.
                m_Form.EndWaitCursor();
                Tools.EvidujCrash(ex, "Posielanie ris zber");
                evberaMessageBox.Show(m_Form, "Informácie sa nepodarilo odoslať. Stlačte OK, aby sa vyskúšal druhý spôsob odosielania...", "aSc Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                poslatExploder = true;
            }
            try
            {
                // PosliExplorerom posts the same fields a second way; its own failures are only
                // logged.
                if (poslatExploder)
                    Tools.PosliExplorerom(url, post, true, false, Encoding.UTF8, "Odosielanie údajov školy");
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex, "posielanie explorerom");
            }
            // The form closes with OK in every case that reaches this point.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Reloads a cell from the dataset rows of its person, chosen by which root the row belongs
        /// to; cells under any other parent are left unchanged.
        /// </summary>
        private void LoadValue(QuickRisBunka bunka)
        {
            object tag = bunka.cell.Parent.Tag; // bud int pre ucitelov, alebo string pre studentov
            if (bunka.cell.Parent.Parent == this.nodeUciteliaRoot)
            {
                int ucitelID = (int)tag;
                MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelID);
                MainDataSet.UcitelRISRow rr = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(ucitelID);
                MainDataSet.KvalifBRow kv = m_Form.GetDataSet().KvalifB.FindByUcitelID(ucitelID);
                bunka.LoadValue(m_Form, ur, rr, kv);
            }
            else if (bunka.cell.Parent.Parent == this.nodeZiaciRoot) {
                string studID = (string)tag;
                MainDataSet.StudentRow s = FindStudentRow(studID);
                bunka.LoadValue(m_Form, s);
            }
        }

        /// <summary>
        /// Refreshes everything that depends on the selected cell after its value changed. The
        /// order matters: the row share is recomputed and cached before UpdateProgress(true)
        /// averages the cache.
        /// </summary>
        private void AfterSave()
        {
            LoadValue(m_selectedCell);
            m_selectedCell.UpdateFarba(this);
            UpdateSaveButton();
            UpdateProgressUcitelNode(m_selectedCell.cell.Parent);
            UpdateStlpecProgress(m_selectedCell.stlpec); // pre zmenu hodnoty takisto update stlpca - hoci uz tam mozno boli ine hodnoty nastavene ...
            UpdateProgress(true);
            strom.Focus();
        }

        /// <summary>
        /// Writes the editor value into the selected cell's row. The guard stops it when the panel
        /// has no editable column.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (m_selectedCell == null || m_selectedStlpec == null)
                return;
            SaveValue(m_selectedCell);
            AfterSave();
        }

        /// <summary>
        /// Writes the current editor value into the cell of this column for every person in the
        /// same group whose cell shows no text, after a confirmation that states the count. It then
        /// recomputes all progress at full depth.
        /// </summary>
        private void btnAcceptAll_Click(object sender, EventArgs e)
        {
            if (m_selectedCell == null || m_selectedStlpec == null)
                return;
            List<Node> nePrazdne = new List<Node>();
            foreach (Node n2 in m_selectedCell.cell.Parent.Parent.Nodes)
            {
                if (n2.Tag != null && (n2.Tag is int || n2.Tag is string) && string.IsNullOrEmpty(n2.Cells[m_selectedStlpec.index].Text))
                    nePrazdne.Add(n2);
            }
            if (nePrazdne.Count == 0)
            {
                evberaMessageBox.Show(this, "Všetci zamestnanci majú hodnotu tohto stĺpca už nastavenú.", "aSc Agenda - Oznam");
                return;
            }
            // The message wording changes for one person versus several.
            string od2 = "všetkým " + nePrazdne.Count + " zamestnancom (ktorí nemajú";
            if (nePrazdne.Count == 1)
                od2 = "zvyšnému zamestnancovi (ktorý nemá";
            DialogResult r = evberaMessageBox.Show(this, "Chcete nastaviť hodnotu " + od2 + " v tomto stĺpci zatiaľ nič nastavené)?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r != DialogResult.Yes)
                return;
            foreach (Node n2 in nePrazdne)
            {
                QuickRisBunka c2 = (QuickRisBunka)n2.Cells[m_selectedStlpec.index].Tag;
                // SaveValue reads the shared editor, so each empty cell receives the value
                // currently shown there.
                SaveValue(c2);
                LoadValue(c2);
                c2.UpdateFarba(this);
            }
            UpdateSaveButton();
            UpdateProgress(false);
            strom.Focus();
        }

        /// <summary>
        /// Resolves a "StudentID#Kopia" tag to the current year's row; for example, "57#1" looks up
        /// student 57, copy 1. If that copy is not found, the current-year row of that student with
        /// the lowest Kopia is used, and the result is null when there is none.
        /// </summary>
        private MainDataSet.StudentRow FindStudentRow(string sid)
        {
            string[] split = sid.ToString().Split('#');
            int studID = Tools.StrToInt(split[0]);
            int kopia = Tools.StrToInt(split[1]);
            MainDataSet.StudentRow s = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studID, m_Form.m_CurrentYear, kopia);
            if (s == null)
            {
                MainDataSet.StudentRow[] cr = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("StudentID=" + studID + " AND YearID=" + m_Form.m_CurrentYear, "Kopia ASC");
                if (cr != null && cr.Length > 0)
                    s = cr[0];
            }
            return s;
        }

        // priprav si riadok na editaciu
        private DataRow PripravUcitelRiadok(QuickRisBunka bunka)
        {
            // Returns the DataRow that holds the selected column: the employee row for "Ucitel",
            // rows from PripravRiadokUcitelRIS or PripravRiadokKvalifB for the other two employee
            // tables, the pupil row for "Student", and null for any other table, such as
            // SkolenieUcitel.
            DataRow dr = null;
            object tag = bunka.cell.Parent.Tag; // bud int pre ucitelov, alebo string pre studentov
            if (bunka.cell.Parent.Parent == this.nodeUciteliaRoot)
            {
                int ucitelID = (int)tag;
                MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelID);
                MainDataSet.UcitelRISRow rr = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(ucitelID);
                MainDataSet.KvalifBRow kv = m_Form.GetDataSet().KvalifB.FindByUcitelID(ucitelID);
                switch (bunka.stlpec.tabulka)
                {
                    case "Ucitel": dr = ur; break;
                    case "UcitelRIS": dr = m_Form.m_DataManag.PripravRiadokUcitelRIS(ucitelID); break;
                    case "KvalifB": dr = m_Form.m_DataManag.PripravRiadokKvalifB(ucitelID); break;
                }
            }
            else if (bunka.cell.Parent.Parent == this.nodeZiaciRoot)
            {
                string studID = (string)tag;
                MainDataSet.StudentRow s = FindStudentRow(studID);
                switch (bunka.stlpec.tabulka)
                {
                    case "Student": dr = s; break;
                }
            }
            return dr;
        }

        /// <summary>
        /// Converts the value of the editor matching the cell type and writes it into the cell's
        /// column, then clears the suggestion, marks the table as changed and reloads the cell. The
        /// value comes from the shared editors, never from the cell, so the editors must hold the
        /// intended value when this runs. The Button type writes nothing but still marks the table.
        /// </summary>
        public void SaveValue(QuickRisBunka bunka)
        {
            DataRow dr = PripravUcitelRiadok(bunka);
            switch (bunka.typ)
            {
                case qrValueTyp.String:
                    // For an int column, text that does not parse becomes DBNull. Because -1 is
                    // the failure value, typing -1 also clears the field. For example, "40" stores
                    // 40 and "abc" stores DBNull.
                    if (dr.Table.Columns[bunka.stlpec.stlpec].DataType == typeof(int))
                    {
                        int val = Tools.StrToInt(editText.Text, -1);
                        if (val == -1)
                            dr[bunka.stlpec.stlpec] = DBNull.Value;
                        else
                            dr[bunka.stlpec.stlpec] = val;
                    }
                    else if (dr.Table.Columns[bunka.stlpec.stlpec].DataType == typeof(double))
                    {
                        // Double columns follow the same -1 rule.
                        double val = Tools.StrToDouble(editText.Text, -1);
                        if (val == -1)
                            dr[bunka.stlpec.stlpec] = DBNull.Value;
                        else
                            dr[bunka.stlpec.stlpec] = val;
                    }
                    else
                        dr[bunka.stlpec.stlpec] = editText.Text;
                    break;
                case qrValueTyp.Datum:
                    // An empty date editor stores DBNull.
                    if (editDatum.IsEmpty)
                        dr[bunka.stlpec.stlpec] = DBNull.Value;
                    else
                        dr[bunka.stlpec.stlpec] = editDatum.Value;
                    break;
                case qrValueTyp.Combo:
                    {
                        // A combo with no selected value returns null, which is stored as DBNull.
                        object val = DataManag.ComboGetValue(editCombo);
                        if (val == null)
                            dr[bunka.stlpec.stlpec] = DBNull.Value;
                        else
                            dr[bunka.stlpec.stlpec] = val;
                        break;
                    }
                case qrValueTyp.MultiCombo:
                    {
                        object val = editMultiCombo.Value;
                        if (val == null)
                            dr[bunka.stlpec.stlpec] = DBNull.Value;
                        else
                            dr[bunka.stlpec.stlpec] = val;
                        break;
                    }
            }
            // Once saved, the value is in the dataset, so the suggestion is dropped and the cell
            // no longer counts as pending.
            bunka.navrhovanaAutomatickaHodnota = null;
            if (m_changedTables == null)
                m_changedTables = new Dictionary<string, bool>();
            m_changedTables[bunka.stlpec.tabulka] = true;
            LoadValue(bunka);
        }

        /// <summary>
        /// Keeps the save and export buttons in line with pending changes. Save is enabled while
        /// any table is changed, and its caption counts the changed cells; export is enabled only
        /// when nothing is unsaved. The first change also stamps m_casPrvejNeulozenejZmeny and
        /// starts the reminder timer.
        /// </summary>
        private void UpdateSaveButton()
        {
            btnSave.Enabled = m_changedTables != null && m_changedTables.Count > 0;
            if (m_changedCells != null && m_changedCells.Count > 0)
            {
                if (m_casPrvejNeulozenejZmeny == DateTime.MinValue) {
                    timer.Start();
                    m_casPrvejNeulozenejZmeny = DateTime.Now;
                }
                btnSave.Text = "Uložiť zmenené údaje (" + m_changedCells.Count + ")";
                btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            }
            else
            {
                btnSave.Text = "Uložiť zmenené údaje";
                btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            }
            btnExport.Enabled = m_changedTables == null || m_changedTables.Count == 0;
        }

        /// <summary>
        /// Commits each changed table through the data manager, reports whether all of them
        /// succeeded, and clears the change set either way. It then takes each changed cell's
        /// current value as its new original, drops its suggestion and recolours it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (m_changedTables != null && m_changedTables.Count > 0)
            {
                bool vsetko = true;
                foreach (string s in m_changedTables.Keys)
                    if (!m_Form.m_DataManag.Update(s))
                        vsetko = false;
                if (vsetko == false)
                    evberaMessageBox.Show(this, "Nepodarilo sa uložiť všetky údaje.", "aSc Agenda - Oznam");
                else
                    evberaMessageBox.Show(this, "Zmeny boli úspešne uložené.", "aSc Agenda - Oznam", MessageBoxButtons.OK, "ok", 1000);
                m_changedTables.Clear();
                m_casPrvejNeulozenejZmeny = DateTime.MinValue;
            }
            if (m_changedCells != null)
            {
                foreach (QuickRisBunka c in m_changedCells.Keys)
                {
                    c.originalVal = c.val;
                    c.navrhovanaAutomatickaHodnota = null;
                    c.UpdateFarba(this);
                }
                // Suggestions are recomputed here only for the rows under nodeUciteliaRoot.
                foreach (Node un in nodeUciteliaRoot.Nodes)
                    if (un.Tag != null && (un.Tag is int || un.Tag is string))
                        UpdateAutomatickeHodnoty(un);
                m_changedCells.Clear();
                strom.Refresh();
            }
            UpdateSaveButton();
        }

        /// <summary>
        /// Asks whether to save when tables are changed. It returns Cancel only if the user
        /// cancels, and otherwise Yes, whether or not the changes were saved.
        /// </summary>
        private DialogResult CheckSave()
        {
            if (m_changedTables != null && m_changedTables.Count > 0)
            {
                DialogResult result = evberaMessageBox.Show(this, "V údajoch ste urobili niektoré zmeny. Majú sa teraz uložiť?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                    return result;
                if (result == DialogResult.Yes)
                    btnSave_Click(null, null);
            }
            return DialogResult.Yes;
        }

        /// <summary>
        /// The save question runs for every close reason, but cancelling stops the close only when
        /// the user closed the form or the reason is None.
        /// </summary>
        private void frmQuickRIS_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult r = CheckSave();
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
                if (r == DialogResult.Cancel)
                    e.Cancel = true;
        }

        /// <summary>
        /// Typing a letter, digit or space on a cell jumps into its editor. An empty text editor
        /// takes the typed character with the caret after it, and a non-empty one is only focused.
        /// A combo opens its list, and the date and multi-combo editors take focus.
        /// </summary>
        private void strom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_selectedCell != null && m_selectedCell.cell != null)
            {
                if (char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == ' ')
                {
                    if (m_selectedCell.typ == qrValueTyp.String && editText.Visible)
                    {
                        editText.Focus();
                        if (editText.Text == "")
                        {
                            editText.Text = e.KeyChar.ToString();
                            editText.SelectionStart = 1;
                            editText.SelectionLength = 0;
                        }
                        else
                            editText.Select();
                    }
                    else if (m_selectedCell.typ == qrValueTyp.Combo && editCombo.Visible)
                    {
                        editCombo.Focus();
                        editCombo.DroppedDown = true;
                    }
                    else if (m_selectedCell.typ == qrValueTyp.Datum && editDatum.Visible)
                    {
                        editDatum.Focus();
                    }
                    else if (m_selectedCell.typ == qrValueTyp.MultiCombo && editMultiCombo.Visible)
                    {
                        editMultiCombo.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Enter accepts the value like the Nastaviť button, and Escape returns focus to the tree;
        /// the combo editors use the same handler.
        /// </summary>
        private void editText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (btnAccept.Enabled)
                {
                    btnAccept_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                strom.Focus();
            }
        }

        private void editText_Enter(object sender, EventArgs e)
        {
            if (sender != null && sender is Control)
                ((Control)sender).BackColor = Color.LightGoldenrodYellow;
        }

        private void editText_Leave(object sender, EventArgs e)
        {
            if (sender != null && sender is Control)
                ((Control)sender).BackColor = Color.White;
        }

        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Tools.UkazStrankuPomocSkolyOrg((int)FrmHelp.RISZber);
        }

        /// <summary>
        /// Clears the selected cell's field to DBNull after confirmation. This happens only when
        /// the cell shows a value, holds one, is editable, and has a backing row; SkolenieUcitel
        /// columns have no backing row.
        /// </summary>
        private void BunkaDeleteValue()
        {
            if (m_selectedCell != null && m_selectedCell.cell.Text != "" && m_selectedCell.val != null && m_selectedCell.val != DBNull.Value && !m_selectedCell.stlpec.read_only)
            {
                DataRow dr = PripravUcitelRiadok(m_selectedCell);
                if (dr != null && DialogResult.Yes == evberaMessageBox.Show(this, "Naozaj chcete vymazať hodnotu bunky " + m_selectedCell.cell.Text + "?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    dr[m_selectedCell.stlpec.stlpec] = DBNull.Value;
                    if (m_changedTables == null)
                        m_changedTables = new Dictionary<string, bool>();
                    m_changedTables[m_selectedCell.stlpec.tabulka] = true;
                    LoadValue(m_selectedCell);
                    AfterSave();
                }
            }
        }

        /// <summary>
        /// Shift+Delete copies the cell first and then offers to delete it, acting as cut; a plain
        /// Delete only offers to delete.
        /// </summary>
        private void strom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (e.Modifiers == Keys.Shift)
                    CellCopy();
                BunkaDeleteValue();
            }
        }

        /// <summary>
        /// Remembers the selected cell as the copy source when its column is editable and copyable;
        /// otherwise it forgets any source.
        /// </summary>
        private void CellCopy()
        {
            if (m_selectedCell != null && !m_selectedCell.stlpec.read_only && m_selectedCell.stlpec.kopirovat)
                m_cellCopyOrigin = m_selectedCell;
            else
                m_cellCopyOrigin = null;
            UpdateCellCopy();
        }

        /// <summary>
        /// Copies the source cell's value into the selected cell of the same column. Because
        /// SaveValue reads the editors, the source is selected first to load its value, that value
        /// is saved into the target, and the target is selected again.
        /// </summary>
        private void CellPaste()
        {
            if (m_selectedCell != null && !m_selectedCell.stlpec.kopirovat)
            {
                evberaMessageBox.Show(this, "Tento stĺpec nie je možné kopírovať.", "aSc Agenda - Oznam", MessageBoxButtons.OK, "ok");
                return;
            }
            if (m_cellCopyOrigin == null)
            {
                evberaMessageBox.Show(this, "Ak chcete kopírovať bunky, zvoľte prosím najprv bunku s nastavenou originálnou hodnotou a stlačte Ctrl+C.", "aSc Agenda - Oznam", MessageBoxButtons.OK, "ok");
                return;
            }
            if (m_selectedCell == null)
            {
                evberaMessageBox.Show(this, "Ak chcete kopírovať bunky, zvoľte bunku, do ktorej sa majú údaje vložiť, a stlačte Ctrl+V.", "aSc Agenda - Oznam", MessageBoxButtons.OK, "ok");
                return;
            }
            if (m_selectedCell.stlpec != m_cellCopyOrigin.stlpec)
            {
                evberaMessageBox.Show(this, "Nie je možné kopírovať údaje medzi stĺpcami. Údaje sa dajú kopírovať iba medzi bunkami v jednom stĺpci.", "aSc Agenda - Oznam", MessageBoxButtons.OK, "ok");
                return;
            }
            // Pasting onto the source itself does nothing.
            if (m_selectedCell == m_cellCopyOrigin)
                return;
            QuickRisBunka origSelected = m_selectedCell;
            strom_OznacBunku(m_cellCopyOrigin.cell);
            SaveValue(origSelected);
            origSelected.UpdateFarba(this);
            strom_OznacBunku(origSelected.cell);
            UpdateSaveButton();
            // Only the target row and its column are refreshed; the overall bar is not touched
            // here.
            UpdateProgressUcitelNode(m_selectedCell.cell.Parent);
            UpdateStlpecProgress(m_selectedCell.stlpec);
        }

        private void UpdateCellCopy()
        {
            if (m_selectedCell != null && m_cellCopyOrigin != null && m_cellCopyOrigin.stlpec == m_selectedCell.stlpec)
                labelCopy.Visible = true;
            else
                labelCopy.Visible = false;
        }

        /// <summary>
        /// Ctrl+C or Ctrl+Insert copies; Ctrl+V or Shift+Insert pastes.
        /// </summary>
        private void strom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                    CellCopy();
            }
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                CellPaste();
            if (e.Modifiers == Keys.Shift && e.KeyCode == Keys.Insert)
                CellPaste();
        }

        /// <summary>
        /// Switches the group on show: it updates the headers, shows only that group's summary row
        /// and recomputes all progress.
        /// </summary>
        private void SetZiakUcitel(qrZiakUcitel ziakUcitel)
        {
            m_showingZiakUcitel = ziakUcitel;
            UpdateStlpce();
            if (m_progressNodeUcitel != null)
                m_progressNodeUcitel.Visible = (m_showingZiakUcitel == qrZiakUcitel.Ucitel);
            if (m_progressNodeZiak != null)
                m_progressNodeZiak.Visible = (m_showingZiakUcitel == qrZiakUcitel.Ziak);
            UpdateProgress(false);
        }

        /// <summary>
        /// Collapsing one group expands the other and switches the columns to it, so exactly one
        /// group is open at a time. The counter makes the nested BeforeExpand raised by Expand
        /// return early.
        /// </summary>
        private void strom_BeforeCollapse(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (m_myStromHandling > 0)
                return;
            m_myStromHandling++;
            if (e.Node == this.nodeUciteliaRoot)
            {
                if (!nodeZiaciRoot.Expanded)
                    nodeZiaciRoot.Expand();
                SetZiakUcitel(qrZiakUcitel.Ziak);
            }
            else if (e.Node == this.nodeZiaciRoot)
            {
                if (!nodeUciteliaRoot.Expanded)
                    nodeUciteliaRoot.Expand();
                SetZiakUcitel(qrZiakUcitel.Ucitel);
            }
            m_myStromHandling--;
        }

        /// <summary>
        /// Expanding a group collapses the other one and switches the columns to the group being
        /// expanded.
        /// </summary>
        private void strom_BeforeExpand(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (m_myStromHandling > 0)
                return;
            m_myStromHandling++;
            if (e.Node == this.nodeUciteliaRoot)
            {
                if (nodeZiaciRoot.Expanded)
                    nodeZiaciRoot.Collapse();
                SetZiakUcitel(qrZiakUcitel.Ucitel);
            }
            else if (e.Node == this.nodeZiaciRoot)
            {
                if (nodeUciteliaRoot.Expanded)
                    nodeUciteliaRoot.Collapse();
                SetZiakUcitel(qrZiakUcitel.Ziak);
            }
            m_myStromHandling--;
        }

        /// <summary>
        /// Proposes values for empty cells in columns marked automaticky, derived from other fields
        /// of the same person, and stores them in navrhovanaAutomatickaHodnota. A cell that has a
        /// suggestion is reloaded and recoloured. Existing suggestions are never cleared here;
        /// SaveValue and btnSave_Click clear them.
        /// </summary>
        private void UpdateAutomatickeHodnoty(Node ucitelNode)
        {
            if (ucitelNode.Tag == null || (!(ucitelNode.Tag is int) && !(ucitelNode.Tag is string))) 
                return;
            // Only person rows are handled. For an employee, the UcitelRIS and KvalifB rows may be
            // null; for a pupil they stay null.
            bool jeUcitel = ucitelNode.Parent == nodeUciteliaRoot;
            bool jeZiak = ucitelNode.Parent == nodeZiaciRoot;
            int ucitelId = jeUcitel ? (int)ucitelNode.Tag : 0;
            string studId = jeZiak ? (string)ucitelNode.Tag : "";
            MainDataSet.UcitelRow ur = null;
            MainDataSet.UcitelRISRow rr = null;
            MainDataSet.KvalifBRow kv = null;
            MainDataSet.StudentRow sr = null;
            List<QuickRisStlpec> stlpce = null;
            if (jeUcitel)
            {
                ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelId);
                rr = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(ucitelId);
                kv = m_Form.GetDataSet().KvalifB.FindByUcitelID(ucitelId);
                stlpce = QuickRisStlpec.m_stlpceUcitel;
            }
            if (jeZiak)
            {
                sr = FindStudentRow(studId);
                stlpce = QuickRisStlpec.m_stlpceZiak;
            }
            foreach (QuickRisStlpec stlpec in stlpce)
            {
                if (!stlpec.automaticky)
                    continue;
                QuickRisBunka bunka = (QuickRisBunka)ucitelNode.Cells[stlpec.index].Tag;
                switch (stlpec.stlpec)
                {
                    // Skipped when the person already has a non-blank birth number, or when birth
                    // date or sex is missing.
                    case "p_rodne_cislo":
                        // ak nie je vyplnene rodne cislo, zober rodnecislo z datumu narodenia a pohlavia
                        if ((!jeUcitel || (!ur.Isp_rodne_cisloNull() && ur.p_rodne_cislo.Trim() != "")) && (!jeZiak || (!sr.Isp_rodne_cisloNull() && sr.p_rodne_cislo.Trim() != "")))
                            break;
                        if ((jeUcitel && (ur.Isp_narodeny_datumNull() || ur.Isp_pohlavieNull())) || (jeZiak && (sr.Isp_datumNarodeniaNull() || sr.Isp_pohlavieNull())))
                            break;
                        DateTime datumNarodenia = jeUcitel ? ur.p_narodeny_datum : jeZiak ? sr.p_datumNarodenia : DateTime.MinValue;
                        int pohlavie = jeUcitel ? ur.p_pohlavie : jeZiak ? sr.p_pohlavie : 0;
                        // Builds the six-digit date part of a birth number as YYMMDD with
                        // two-digit parts, where sex 2 adds 50 to the month, as birth numbers do
                        // for women. For example, 7 March 1985 gives "850307", or "855307" for sex
                        // 2. No suffix digits are added.
                        string rodne_cislo = datumNarodenia.Year % 100 < 10 ? "0" : "";
                        rodne_cislo += datumNarodenia.Year % 100;
                        rodne_cislo += datumNarodenia.Month % 100 + (pohlavie == 2 ? 50 : 0) < 10 ? "0" : "";
                        rodne_cislo += datumNarodenia.Month % 100 + (pohlavie == 2 ? 50 : 0);
                        rodne_cislo += datumNarodenia.Day % 100 < 10 ? "0" : "";
                        rodne_cislo += datumNarodenia.Day % 100;
                        bunka.navrhovanaAutomatickaHodnota = rodne_cislo;
                        break;
                    case "p_rodne_priezvisko":
                        // Skipped when a maiden surname is already present. Otherwise an employee
                        // with sex 1, or any pupil, is offered the current surname.
                        if ((!jeUcitel || (!ur.Isp_rodne_priezviskoNull() && ur.p_rodne_priezvisko.Trim() != "")) && (!jeZiak || (!sr.Isp_rodne_priezviskoNull() && sr.p_rodne_priezvisko.Trim() != "")))
                            break;
                        if (jeUcitel && !ur.Isp_pohlavieNull() && ur.p_pohlavie == 1)
                            bunka.navrhovanaAutomatickaHodnota = ur["p_priezvisko"].ToString().Trim();
                        if (jeZiak)
                            bunka.navrhovanaAutomatickaHodnota = sr["p_priezvisko"].ToString().Trim();
                        // Applies only to employees, because rr is null for pupils. The marital
                        // status OVDOVENA_A_NEKONTRAH also proposes the current surname.
                        if (rr != null && !rr.Isp_rodinny_stavNull() && rr.p_rodinny_stav == (int)RodinnyStav.OVDOVENA_A_NEKONTRAH)
                            bunka.navrhovanaAutomatickaHodnota = ur["p_priezvisko"].ToString().Trim();
                        break;
                    case "p_narodeny_datum":
                    case "p_pohlavie":
                        {
                            // ak nie su vyplnene, zober ich z rodneho cisla ak to je korektne v rodnom cisle, resp. ak to nie je korektne, tak pohlavie pripadne zober podl amena
                            if (jeUcitel && !ur.Isp_rodne_cisloNull() && DataCheck.JeRodneCisloKorektne(m_Form, ur.p_rodne_cislo) != 0 || jeZiak && !sr.Isp_rodne_cisloNull() && DataCheck.JeRodneCisloKorektne(m_Form, sr.p_rodne_cislo) != 0)
                            {
                                // Reached when the stored birth number gets a non-zero result from
                                // JeRodneCisloKorektne. If it parses, its date and sex fill
                                // whichever of the two fields is missing.
                                DateTime datum; int pohlavieRc;
                                if (m_Form.m_DataCheck.ParseRodneCislo(jeUcitel ? ur.p_rodne_cislo : jeZiak ? sr.p_rodne_cislo : "", out datum, out pohlavieRc))
                                {
                                    if (stlpec.stlpec == "p_narodeny_datum" && (jeUcitel && ur.Isp_narodeny_datumNull() || jeZiak && sr.Isp_datumNarodeniaNull()))
                                        bunka.navrhovanaAutomatickaHodnota = datum;
                                    else if (stlpec.stlpec == "p_pohlavie" && (jeUcitel && ur.Isp_pohlavieNull() || jeZiak && sr.Isp_pohlavieNull()))
                                        bunka.navrhovanaAutomatickaHodnota = pohlavieRc;
                                }
                            }
                            // The next step applies only to sex, when a first name is set and sex
                            // is still missing. GetPohlaviePodlaMena guesses from the name, and
                            // only a clear MUZ or ZENA result is proposed, replacing any sex taken
                            // from the birth number above.
                            if (stlpec.stlpec != "p_pohlavie" || (jeUcitel && (ur.Isp_menoNull() || !ur.Isp_pohlavieNull())) || (jeZiak && (sr.Isp_menoNull() || !sr.Isp_pohlavieNull())))
                                break;
                            int pod2 = m_Form.m_StartPage.GetPohlaviePodlaMena(jeUcitel ? ur.p_meno : jeZiak ? sr.p_meno : "");
                            if (pod2 != (int)StartPage.Pohlavie.MUZ && pod2 != (int)StartPage.Pohlavie.ZENA)
                                break;
                            bunka.navrhovanaAutomatickaHodnota = pod2;
                            break;
                        }
                    case "p_kategoria":
                        if (kv != null && !kv.Isp_kategoriaNull())
                            break;
                        // ak nie je vyplnena kategoria, ale je vyplneny ISCO
                        Dictionary<string, int> skore = new Dictionary<string, int>();
                        if (rr != null && !rr.Isp_iscoNull() && lfcKategoria != null && lfcKategoria.Count > 0)
                            foreach (FCItem fci in lfcKategoria)
                                if (fci.GetLineStr(6) == ((int)rr.p_isco).ToString())
                                    skore[fci.ID] = skore.Count;
                        if (rr != null && !rr.Isp_kzamNull() && lfcKategoria != null && lfcKategoria.Count > 0)
                            foreach (FCItem fci in lfcKategoria)
                            {
                                string v = fci.GetLineStr(5);
                                if (!string.IsNullOrEmpty(v))
                                {
                                    string[] vals = v.Split(new char[] { ',' });
                                    foreach (string val in vals)
                                        if (val == ((int)rr.p_kzam).ToString())
                                            skore[fci.ID] = skore.Count;
                                }
                            }
                        if (skore.Count < 1)
                            break;
                        string minS = null;
                        foreach (string s in skore.Keys)
                        {
                            if (skore[s] == 0)
                            {
                                minS = s;
                                break;
                            }
                        }
                        if (minS == null)
                            break;
                        bunka.navrhovanaAutomatickaHodnota = minS;
                        break;
                    case "p_isco":
                        if ((rr != null && !rr.Isp_iscoNull()) || kv == null || kv.Isp_kategoriaNull() || lfcKategoria == null || lfcKategoria.Count <= 0)
                            break;
                        FCItem kat = null;
                        foreach (FCItem fci in lfcKategoria)
                        {
                            if (fci.ID == kv.p_kategoria)
                            {
                                kat = fci;
                                break;
                            }
                        }
                        if (kat == null)
                            break;
                        string iscoV = kat.GetLineStr(6);
                        if (string.IsNullOrEmpty(iscoV))
                            break;
                        int iscoI = Tools.StrToInt(iscoV, 0);
                        if (iscoI == 0)
                            break;
                        bunka.navrhovanaAutomatickaHodnota = iscoI;
                        break;
                    case "p_kzam":
                        if ((rr != null && !rr.Isp_kzamNull()) || kv == null || kv.Isp_kategoriaNull() || lfcKategoria == null || lfcKategoria.Count <= 0)
                            break;
                        FCItem kat2 = null;
                        foreach (FCItem fci in lfcKategoria)
                        {
                            if (fci.ID == kv.p_kategoria)
                            {
                                kat2 = fci;
                                break;
                            }
                        }
                        if (kat2 == null)
                            break;
                        string kzamV = kat2.GetLineStr(5);
                        if (string.IsNullOrEmpty(kzamV) || kzamV.Contains(","))
                            break;
                        int kzamI = Tools.StrToInt(kzamV, 0);
                        if (kzamI == 0)
                            break;
                        bunka.navrhovanaAutomatickaHodnota = kzamI;
                        break;
                    case "p_oblast_posobnosti":
                        // The area of activity defaults to code 1 when it is not set.
                        if (rr != null && !rr.Isp_oblast_posobnostiNull())
                            break;
                        bunka.navrhovanaAutomatickaHodnota = 1;
                        break;
                    case "p_rozsah_prace":
                        // ak nie je zadany, navrhni tyzdenny pracovny cas skoly
                        if (!ur.Isp_rozsah_praceNull() || m_pripravene005 == null || !m_pripravene005.TyzdennyPracovnyCasHodnotaSpecified || !(m_pripravene005.TyzdennyPracovnyCasHodnota > 0))
                            break;
                        // The decimal school value is converted to double for the cell.
                        bunka.navrhovanaAutomatickaHodnota = (double)m_pripravene005.TyzdennyPracovnyCasHodnota.Value;
                        break;
                }
                // Only cells that received a suggestion are reloaded and recoloured, so their
                // display shows it.
                if (bunka.navrhovanaAutomatickaHodnota != null)
                {
                    LoadValue(bunka);
                    bunka.UpdateFarba(this);
                }
            }
        }

        /// <summary>
        /// A right click first selects the cell under the mouse, then builds a context menu
        /// containing only the actions that apply to that cell. No menu appears for read-only
        /// columns or when no action applies.
        /// </summary>
        private void strom_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Cell c = strom.GetCellAt(e.X, e.Y);
                if (m_selectedCell == null || c != m_selectedCell.cell)
                {
                    strom.SelectedValue = c;
                    strom_OznacBunku(c);
                }
                if (m_selectedCell != null && !m_selectedCell.stlpec.read_only)
                {
                    bool pridatMazanie = false;
                    bool pridatOdstranenie = false;
                    bool pridatAutomatickyNastavit = false;
                    bool pridatAutomatickeNastavitVsetkyStlpec = false;
                    bool pridatKopirovat = false;
                    bool pridatVlozit = false;
                    bool pridatEdit = false;
                    // Delete and copy need a value that is both stored and displayed, and are not
                    // offered for the education columns.
                    if (m_selectedCell.val != null && m_selectedCell.val != DBNull.Value && !string.IsNullOrEmpty(m_selectedCell.cell.Text) && m_selectedCell.stlpec.tabulka != "SkolenieUcitel")
                    {
                        pridatMazanie = true; // vymazat hodnotu len nie pre special typ
                        if (m_selectedCell.stlpec.kopirovat)
                            pridatKopirovat = true;
                    }
                    // Editing through the dialog is offered for the education columns except the
                    // continuous-credit one, and only while the edit button is shown.
                    if (m_selectedCell.stlpec.tabulka == "SkolenieUcitel" && m_selectedCell.stlpec.stlpec != "Vzdelanie" + ((int)VzdelavanieMajstrovstvo.KONTINUALNY_KREDIT).ToString() && btnEdit.Visible)
                        pridatEdit = true;
                    if (m_cellCopyOrigin != null && m_selectedCell.stlpec == m_cellCopyOrigin.stlpec && m_cellCopyOrigin.cell.Text != "")
                        pridatVlozit = true;
                    if (m_selectedCell.navrhovanaAutomatickaHodnota != null)
                        pridatAutomatickyNastavit = true; // pridat moznost ulozit navrhovanu hodnotu
                    // pridat ulozenie vsetkych navrhovanych v stlpci
                    int pocetNavrhovanych = 0;
                    // Counts suggestions in this column across the group. The bulk option appears
                    // only when there is more than one, because a single suggestion is covered by
                    // the single option.
                    foreach (Node n in m_selectedCell.cell.Parent.Parent.Nodes)
                    {
                        if (n.Tag != null && (n.Tag is int || n.Tag is string))
                        {
                            QuickRisBunka c3 = (QuickRisBunka)n.Cells[m_selectedCell.stlpec.index].Tag;
                            if (c3.navrhovanaAutomatickaHodnota != null)
                                pocetNavrhovanych++;
                        }
                    }
                    if (pocetNavrhovanych > 1)
                        pridatAutomatickeNastavitVsetkyStlpec = true;
                    // prisposob nazov pod typ stlpca
                    if (m_selectedCell.stlpec.stlpec == "p_rodne_priezvisko")
                        pridatOdstranenie = true;
                    // Returns without a menu when no action applies.
                    if (!pridatEdit && !pridatMazanie && !pridatAutomatickyNastavit && !pridatAutomatickeNastavitVsetkyStlpec && !pridatOdstranenie && !pridatKopirovat && !pridatVlozit)
                        return;
                    ButtonItem bi;
                    ButtonItem pu = new ButtonItem();
                    if (pridatEdit)
                    {
                        bi = new ButtonItem("bEdit");
                        bi.Text = "Editovať ...";
                        bi.Click += new System.EventHandler(this.itemPopUpButton_Click);
                        pu.SubItems.Add(bi);
                    }
                    if (pridatOdstranenie)
                    {
                        bi = new ButtonItem("bRovnakeAkoPriezvisko");
                        bi.Text = "Rovnaké ako priezvisko";
                        bi.Click += new System.EventHandler(this.itemPopUpButton_Click);
                        pu.SubItems.Add(bi);
                    }
                    if (pridatMazanie)
                    {
                        bi = new ButtonItem("bVymazat");
                        bi.Text = "Vymazať hodnotu";
                        bi.Click += new System.EventHandler(this.itemPopUpButton_Click);
                        pu.SubItems.Add(bi);
                    }
                    if (pridatAutomatickyNastavit)
                    {
                        bi = new ButtonItem("bNavrhovanaUlozit");
                        bi.Text = "Uložiť navrhovanú hodnotu";
                        bi.Click += new System.EventHandler(this.itemPopUpButton_Click);
                        pu.SubItems.Add(bi);
                    }
                    if (pridatAutomatickeNastavitVsetkyStlpec)
                    {
                        bi = new ButtonItem("bNavrhovaneUlozit");
                        bi.Text = "Uložiť všetky navrhované (zelené) hodnoty pre stĺpec " + m_selectedCell.stlpec.meno;
                        bi.Click += new System.EventHandler(this.itemPopUpButton_Click);
                        pu.SubItems.Add(bi);
                    }
                    if (pridatKopirovat)
                    {
                        bi = new ButtonItem("bKopirovat");
                        bi.Text = "Kopírovať hodnotu: " + m_selectedCell.cell.Text;
                        bi.Click += new System.EventHandler(this.itemPopUpButton_Click);
                        pu.SubItems.Add(bi);
                    }
                    if (pridatVlozit)
                    {
                        bi = new ButtonItem("bVlozit");
                        bi.Text = "Vložiť hodnotu: " + m_cellCopyOrigin.cell.Text;
                        bi.Click += new System.EventHandler(this.itemPopUpButton_Click);
                        pu.SubItems.Add(bi);
                    }
                    // The popup is registered with the main window's bar manager before it opens
                    // at the mouse position.
                    m_Form.dotNetBarManager.RegisterPopup(pu);
                    pu.PopupMenu(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Dispatches a menu item to its action by the item's name.
        /// </summary>
        private void itemPopUpButton_Click(object sender, EventArgs e)
        {
            if (sender == null || !(sender is ButtonItem))
                return;
            ButtonItem bi = (ButtonItem)sender;
            if (bi.Name == "bEdit")
                btnEdit_Click(null, null);
            if (bi.Name == "bVymazat")
            {
                BunkaDeleteValue();
                strom.Refresh();
            }
            // "Same as surname" writes the trimmed current surname into editText, because
            // SaveValue reads the text editor, and also sets it as the suggestion.
            if (bi.Name == "bRovnakeAkoPriezvisko" && m_selectedCell.stlpec.stlpec == "p_rodne_priezvisko")
            {
                if (m_selectedCell.cell.Parent.Tag is int)
                {
                    int ucitelId = (int)m_selectedCell.cell.Parent.Tag;
                    MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelId);
                    if (ur != null && !ur.Isp_priezviskoNull() && ur.p_priezvisko != "")
                    {
                        editText.Text = ur.p_priezvisko.Trim();
                        m_selectedCell.navrhovanaAutomatickaHodnota = ur.p_priezvisko.Trim();
                        SaveValue(m_selectedCell);
                        AfterSave();
                        strom.Refresh();
                    }
                }
                else if (m_selectedCell.cell.Parent.Tag is string)
                {
                    string studId = (string)m_selectedCell.cell.Parent.Tag;
                    MainDataSet.StudentRow sr = FindStudentRow(studId);
                    if (sr != null && !sr.Isp_priezviskoNull() && sr.p_priezvisko != "")
                    {
                        editText.Text = sr.p_priezvisko.Trim();
                        m_selectedCell.navrhovanaAutomatickaHodnota = sr.p_priezvisko.Trim();
                        SaveValue(m_selectedCell);
                        AfterSave();
                        strom.Refresh();
                    }
                }
            }
            if (bi.Name == "bNavrhovanaUlozit")
            {
                SaveValue(m_selectedCell);
                AfterSave();
                strom.Refresh();
            }
            // Saves every suggestion in the column. Each cell is selected so its suggestion is
            // loaded into the editor, then saved; afterwards the cell that was selected before is
            // selected again.
            if (bi.Name == "bNavrhovaneUlozit")
            {
                QuickRisBunka pred = m_selectedCell;
                foreach (Node n in m_selectedCell.cell.Parent.Parent.Nodes)
                {
                    if (n.Tag != null && (n.Tag is int || n.Tag is string))
                    {
                        QuickRisBunka c3 = (QuickRisBunka)n.Cells[m_selectedStlpec.index].Tag;
                        if (c3.navrhovanaAutomatickaHodnota != null)
                        {
                            strom_OznacBunku(c3.cell);
                            SaveValue(m_selectedCell);
                            AfterSave();
                        }
                    }
                }
                m_selectedCell = pred;
                strom_OznacBunku(m_selectedCell.cell);
                strom.Refresh();
            }
            if (bi.Name == "bKopirovat")
                CellCopy();
            if (bi.Name == "bVlozit")
                CellPaste();
        }

        /// <summary>
        /// Runs every 10 seconds. Once the first unsaved change is 15 minutes old, it asks whether
        /// to save, and it repeats the question at most every 15 minutes. For example, with the
        /// first change at minute 0, the question comes around minute 15 and again around minute
        /// 30.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            int limitMinut = 15;
            if (m_casPrvejNeulozenejZmeny != DateTime.MinValue) {
                if (m_casTimerDialogu == DateTime.MinValue || DateTime.Now.Subtract(m_casTimerDialogu).TotalMinutes >= limitMinut) {
                    int delta = (int)DateTime.Now.Subtract(m_casPrvejNeulozenejZmeny).TotalMinutes;
                    if (delta >= limitMinut && !evberaMessageBox.DialogShowing) {
                        // The time is stamped before the dialog is shown, so ticks during the
                        // modal dialog do not open a second one. It is stamped again after the
                        // dialog closes, so the interval counts from the answer.
                        m_casTimerDialogu = DateTime.Now;
                        DialogResult r = evberaMessageBox.Show(this, "Za posledných " + delta + " minút ste neuložili vykonané zmeny. Majú sa údaje teraz uložiť?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (r == DialogResult.Yes)
                            btnSave_Click(null, null);
                        m_casTimerDialogu = DateTime.Now;
                    }
                }
            }
        }

        /// <summary>
        /// Time the reminder was last shown, or MinValue before the first one.
        /// </summary>
        private DateTime m_casTimerDialogu = DateTime.MinValue;

        /// <summary>
        /// For education columns, opens the education detail dialog on the newest record of that
        /// type, ordered by p_zaciatok descending. When no such record exists, an empty record with
        /// a new ID is created first. The continuous-credit column only shows a help message.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (m_selectedCell == null)
                return;
            if (m_selectedCell.stlpec.tabulka == "SkolenieUcitel")
            {
                int vzdelavanie = 0;
                // The type number is parsed from the column name after "Vzdelanie"; a malformed
                // name gives 0.
                if (m_selectedCell.stlpec.stlpec.StartsWith("Vzdelanie"))
                    vzdelavanie = Tools.StrToInt(m_selectedCell.stlpec.stlpec.Substring("Vzdelanie".Length), 0);
                int ucitelID = (int)m_selectedCell.cell.Parent.Tag;
                if (vzdelavanie == (int)VzdelavanieMajstrovstvo.DOSIAHNUTE_VZDELANIE || vzdelavanie == (int)VzdelavanieMajstrovstvo.ROZSIRENIE_VZDELANIA)
                {
                    MainDataSet.SkolenieUcitelRow[] ucTreningy = (MainDataSet.SkolenieUcitelRow[])m_Form.GetDataSet().SkolenieUcitel.Select("UcitelID=" + ucitelID + " AND p_typ_vzdelania=" + vzdelavanie, "p_zaciatok desc");
                    if (m_changedTables == null)
                        m_changedTables = new Dictionary<string, bool>();
                    MainDataSet.SkolenieUcitelRow row = null;
                    if (ucTreningy.Length == 0)
                    {
                        row = m_Form.GetDataSet().SkolenieUcitel.NewSkolenieUcitelRow();
                        row.p_typ_vzdelania = vzdelavanie;
                        row.UcitelID = ucitelID;
                        row.SkolenieID = 0;
                        row.SkolenieUcitelID = m_Form.m_DataManag.GetNewID();
                        m_Form.GetDataSet().SkolenieUcitel.AddSkolenieUcitelRow(row);
                        m_changedTables[m_selectedCell.stlpec.tabulka] = true;
                    }
                    else
                        row = ucTreningy[0];
                    frmSkolenieUcitel f = new frmSkolenieUcitel(m_Form, row.SkolenieUcitelID, 0, ucitelID, (frmSkolenieUcitel.TypVzdelania)vzdelavanie);
                    f.ShowDialog(this);
                    // The table is marked as changed after the dialog whatever its result, since
                    // the dialog may have edited the row.
                    m_changedTables[m_selectedCell.stlpec.tabulka] = true;
                    AfterSave();
                } 
                else if (vzdelavanie == (int)VzdelavanieMajstrovstvo.KONTINUALNY_KREDIT)
                {
                    MsgHelp m = new MsgHelp("Kontinuálne vzdelávanie zadávajte prosím priamo v karte učiteľa, alebo pomocou zoznamu vzdelávacích aktivít učiteľov.", (int)FrmHelp.KartaUcitela_ZamestnanostAKonVzdelavanie);
                    m.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Exports the displayed cell texts to a file chosen by the user: the employee table, then
        /// the pupil table, each with an optional header, formatted by ExportInfo and written in
        /// its encoding. Write failures are logged and reported, and the file is opened afterwards
        /// if that option is set.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != evberaMessageBox.Show(this, "Naozaj si chcete uložiť do vlastného súboru údaje pre vlastnú potrebu, prípadne archiváciu?\r\n\r\n(Na odoslanie požadovaných údajov vrámci zberu použite prosím tlačidlo \"Odoslať údaje\")", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                return;
            if (m_exportInfo == null)
                m_exportInfo = new ExportInfo();
            frmExportRTHtmlCsv f = new frmExportRTHtmlCsv(m_exportInfo);
            DialogResult r = f.ShowDialog(this);
            if (r == DialogResult.Cancel)
                return;
            m_exportInfo = f.ExportInfo;
            SaveFileDialog save = m_exportInfo.MakeSaveFileDialog();
            DialogResult r2 = save.ShowDialog(this);
            if (r2 == DialogResult.OK)
            {
                // zgeneruj do stringbuildra
                StringBuilder sb = new StringBuilder();

                m_exportInfo.AppendDokumentZaciatok(sb);

                m_exportInfo.AppendTabulkaZaciatok(sb);
                if (m_exportInfo.ExportovatHlavicku)
                {
                    m_exportInfo.AppendRiadokZaciatok(sb);
                    foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceUcitel)
                        m_exportInfo.AppendBunka(sb, qrs.meno);
                    m_exportInfo.AppendRiadokKoniec(sb);
                }
                foreach (Node un in nodeUciteliaRoot.Nodes)
                {
                    if (un.Tag != null && un.Tag is int)
                    {
                        m_exportInfo.AppendRiadokZaciatok(sb);
                        foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceUcitel)
                            m_exportInfo.AppendBunkaObject(sb, un.Cells[qrs.index].Text);
                        m_exportInfo.AppendRiadokKoniec(sb);
                    }
                }
                m_exportInfo.AppendTabulkaKoniec(sb);

                m_exportInfo.AppendTabulkaZaciatok(sb);
                if (m_exportInfo.ExportovatHlavicku)
                {
                    m_exportInfo.AppendRiadokZaciatok(sb);
                    foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceZiak)
                        m_exportInfo.AppendBunka(sb, qrs.meno);
                    m_exportInfo.AppendRiadokKoniec(sb);
                }
                foreach (Node un in nodeZiaciRoot.Nodes)
                {
                    if (un.Tag != null && un.Tag is string)
                    {
                        m_exportInfo.AppendRiadokZaciatok(sb);
                        foreach (QuickRisStlpec qrs in QuickRisStlpec.m_stlpceZiak)
                            m_exportInfo.AppendBunkaObject(sb, un.Cells[qrs.index].Text);
                        m_exportInfo.AppendRiadokKoniec(sb);
                    }
                }
                m_exportInfo.AppendTabulkaKoniec(sb);

                m_exportInfo.AppendDokumentKoniec(sb);

                // encoding
                byte[] vystupData = m_exportInfo.Encoding.GetBytes(sb.ToString());
                bool uspech = false;
                // a ulozit do suboru
                try
                {
                    System.IO.Stream s = save.OpenFile();
                    s.Write(vystupData, 0, vystupData.Length);
                    s.Close();
                    uspech = true;
                }
                catch (Exception ex)
                {
                    Tools.EvidujCrash(ex, "Export subor: " + save.FileName);
                    evberaMessageBox.Show(this, "Chyba pri zapisovaní do súboru: " + save.FileName + ". Pravdepodobne máte súbor otvorený v inej aplikácii.", "aSc Agenda - Chybové hlásenie", System.Windows.Forms.MessageBoxIcon.Error);
                }
                if (uspech)
                {
                    if (m_exportInfo.OtvoritPoExporte)
                        Tools.OtvoritPoExporte(save.FileName);
                }
            }
        }

        /// <summary>
        /// Static, so the export settings chosen once are offered again next time, even after the
        /// form is reopened.
        /// </summary>
        private static ExportInfo m_exportInfo = null;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.AdvTree.AdvTree strom;
        private DevComponents.AdvTree.Node nodeUciteliaRoot;
        private DevComponents.AdvTree.Node nodeZiaciRoot;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressCelkovo;
        private DevComponents.DotNetBar.LabelX labelProgress;
        private DevComponents.DotNetBar.LabelX labelPercenta;
        private DevComponents.DotNetBar.LabelX labelMain;
        private DevComponents.DotNetBar.Controls.TextBoxX editText;
        private DevComponents.DotNetBar.Controls.GroupPanel groupEdit;
        private DevComponents.DotNetBar.LabelX labelPopis;
        private DevComponents.DotNetBar.LabelX labelOsoba;
        private DevComponents.DotNetBar.Controls.ComboBoxEx editCombo;
        /// <summary>
        /// Style for every other row, assigned by UpdateNodeStyle.
        /// </summary>
        private DevComponents.DotNetBar.ElementStyle druhyRiadok;
        private DevComponents.DotNetBar.ButtonX btnAcceptAll;
        private DevComponents.DotNetBar.ButtonX btnAccept;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.LabelX labelHodnota;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo editMultiCombo;
        private DevComponents.DotNetBar.SuperTooltip tooltip;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput editDatum;
        public DevComponents.DotNetBar.ElementStyle styleZmenenaBunka;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private DevComponents.DotNetBar.Controls.ReflectionLabel labelCopy;
        public DevComponents.DotNetBar.ElementStyle styleVypocitanaBunka;
        public DevComponents.DotNetBar.ElementStyle styleAlertBunka;
        /// <summary>
        /// Reminder timer with a 10-second interval, started by UpdateSaveButton.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private DevComponents.DotNetBar.ElementStyle styleSelectedRiadok;
        private DevComponents.AdvTree.Node nodeSkolaRoot;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonX btnExport;

        /// <summary>
        /// Disposes the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the tree with its three root rows and six styles, the editor
        /// panel, the buttons and the timer, and wires up the event handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuickRIS));
            Janus.Windows.GridEX.GridEXLayout editMultiCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.strom = new DevComponents.AdvTree.AdvTree();
            this.nodeSkolaRoot = new DevComponents.AdvTree.Node();
            this.nodeUciteliaRoot = new DevComponents.AdvTree.Node();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeZiaciRoot = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.druhyRiadok = new DevComponents.DotNetBar.ElementStyle();
            this.styleZmenenaBunka = new DevComponents.DotNetBar.ElementStyle();
            this.styleVypocitanaBunka = new DevComponents.DotNetBar.ElementStyle();
            this.styleAlertBunka = new DevComponents.DotNetBar.ElementStyle();
            this.styleSelectedRiadok = new DevComponents.DotNetBar.ElementStyle();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.node2 = new DevComponents.AdvTree.Node();
            this.progressCelkovo = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.labelProgress = new DevComponents.DotNetBar.LabelX();
            this.labelPercenta = new DevComponents.DotNetBar.LabelX();
            this.labelMain = new DevComponents.DotNetBar.LabelX();
            this.editText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupEdit = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.labelCopy = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.editDatum = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.editMultiCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelHodnota = new DevComponents.DotNetBar.LabelX();
            this.btnAcceptAll = new DevComponents.DotNetBar.ButtonX();
            this.btnAccept = new DevComponents.DotNetBar.ButtonX();
            this.editCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelOsoba = new DevComponents.DotNetBar.LabelX();
            this.labelPopis = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.tooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.strom)).BeginInit();
            this.groupEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMultiCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // strom
            // 
            this.strom.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.strom.AllowDrop = true;
            this.strom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.strom.BackColor = System.Drawing.SystemColors.Window;
            this.strom.BackgroundStyle.Class = "TreeBorderKey";
            this.strom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.strom.DragDropEnabled = false;
            this.strom.DragDropNodeCopyEnabled = false;
            this.strom.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.strom.Location = new System.Drawing.Point(16, 68);
            this.strom.Margin = new System.Windows.Forms.Padding(4);
            this.strom.Name = "strom";
            this.strom.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeSkolaRoot,
            this.nodeUciteliaRoot,
            this.nodeZiaciRoot});
            this.strom.NodesConnector = this.nodeConnector1;
            this.strom.NodeStyle = this.elementStyle1;
            this.strom.PathSeparator = ";";
            this.strom.SelectionPerCell = true;
            this.strom.Size = new System.Drawing.Size(880, 338);
            this.strom.Styles.Add(this.elementStyle1);
            this.strom.Styles.Add(this.druhyRiadok);
            this.strom.Styles.Add(this.styleZmenenaBunka);
            this.strom.Styles.Add(this.styleVypocitanaBunka);
            this.strom.Styles.Add(this.styleAlertBunka);
            this.strom.Styles.Add(this.styleSelectedRiadok);
            this.strom.TabIndex = 0;
            this.strom.BeforeCollapse += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.strom_BeforeCollapse);
            this.strom.BeforeExpand += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.strom_BeforeExpand);
            this.strom.CellSelected += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.strom_CellSelected);
            this.strom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.strom_KeyDown);
            this.strom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.strom_KeyPress);
            this.strom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.strom_KeyUp);
            this.strom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.strom_MouseClick);
            // 
            // nodeSkolaRoot
            // 
            this.nodeSkolaRoot.Expanded = true;
            this.nodeSkolaRoot.Name = "nodeSkolaRoot";
            this.nodeSkolaRoot.Text = "Údaje o škole";
            // 
            // nodeUciteliaRoot
            // 
            this.nodeUciteliaRoot.Expanded = true;
            this.nodeUciteliaRoot.Name = "nodeUciteliaRoot";
            this.nodeUciteliaRoot.Style = this.elementStyle1;
            this.nodeUciteliaRoot.Text = "Údaje o zamestnancoch";
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // nodeZiaciRoot
            // 
            this.nodeZiaciRoot.Name = "nodeZiaciRoot";
            this.nodeZiaciRoot.Style = this.elementStyle1;
            this.nodeZiaciRoot.Text = "Údaje o žiakoch";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // druhyRiadok
            // 
            this.druhyRiadok.BackColor = System.Drawing.Color.LightSkyBlue;
            this.druhyRiadok.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.druhyRiadok.Name = "druhyRiadok";
            // 
            // styleZmenenaBunka
            // 
            this.styleZmenenaBunka.BackColor = System.Drawing.Color.LightSkyBlue;
            this.styleZmenenaBunka.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleZmenenaBunka.BorderBottomWidth = 1;
            this.styleZmenenaBunka.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.styleZmenenaBunka.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleZmenenaBunka.BorderLeftWidth = 1;
            this.styleZmenenaBunka.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleZmenenaBunka.BorderRightWidth = 1;
            this.styleZmenenaBunka.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleZmenenaBunka.BorderTopWidth = 1;
            this.styleZmenenaBunka.CornerDiameter = 2;
            this.styleZmenenaBunka.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.styleZmenenaBunka.Name = "styleZmenenaBunka";
            // 
            // styleVypocitanaBunka
            // 
            this.styleVypocitanaBunka.BackColor = System.Drawing.Color.FromArgb(198, 255, 198);
            this.styleVypocitanaBunka.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleVypocitanaBunka.BorderBottomWidth = 1;
            this.styleVypocitanaBunka.BorderColor = System.Drawing.Color.GreenYellow;
            this.styleVypocitanaBunka.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleVypocitanaBunka.BorderLeftWidth = 1;
            this.styleVypocitanaBunka.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleVypocitanaBunka.BorderRightWidth = 1;
            this.styleVypocitanaBunka.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.styleVypocitanaBunka.BorderTopWidth = 1;
            this.styleVypocitanaBunka.CornerDiameter = 2;
            this.styleVypocitanaBunka.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.styleVypocitanaBunka.Name = "styleVypocitanaBunka";
            // 
            // styleAlertBunka
            // 
            this.styleAlertBunka.BackColor = System.Drawing.Color.LightSalmon;
            this.styleAlertBunka.BorderBottomWidth = 1;
            this.styleAlertBunka.BorderColor = System.Drawing.Color.OrangeRed;
            this.styleAlertBunka.BorderLeftWidth = 1;
            this.styleAlertBunka.BorderRightWidth = 1;
            this.styleAlertBunka.BorderTopWidth = 1;
            this.styleAlertBunka.CornerDiameter = 2;
            this.styleAlertBunka.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.styleAlertBunka.Name = "styleAlertBunka";
            // 
            // styleSelectedRiadok
            // 
            this.styleSelectedRiadok.BackColor = System.Drawing.Color.Bisque;
            this.styleSelectedRiadok.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleSelectedRiadok.Name = "styleSelectedRiadok";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(552, 583);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(168, 31);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK, odoslať údaje";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(728, 583);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(168, 31);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            // 
            // progressCelkovo
            // 
            this.progressCelkovo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressCelkovo.BackColor = System.Drawing.Color.Transparent;
            this.progressCelkovo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressCelkovo.ChunkColor = System.Drawing.Color.White;
            this.progressCelkovo.ChunkColor2 = System.Drawing.Color.White;
            this.progressCelkovo.Location = new System.Drawing.Point(151, 593);
            this.progressCelkovo.Margin = new System.Windows.Forms.Padding(4);
            this.progressCelkovo.Name = "progressCelkovo";
            this.progressCelkovo.Size = new System.Drawing.Size(336, 18);
            this.progressCelkovo.TabIndex = 3;
            this.progressCelkovo.TabStop = false;
            this.progressCelkovo.Text = "progressBarX1";
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelProgress.BackColor = System.Drawing.Color.Transparent;
            this.labelProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelProgress.Location = new System.Drawing.Point(16, 587);
            this.labelProgress.Margin = new System.Windows.Forms.Padding(4);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(137, 28);
            this.labelProgress.TabIndex = 4;
            this.labelProgress.Text = "Celkovo zadané:";
            // 
            // labelPercenta
            // 
            this.labelPercenta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPercenta.BackColor = System.Drawing.Color.Transparent;
            this.labelPercenta.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPercenta.Location = new System.Drawing.Point(488, 590);
            this.labelPercenta.Margin = new System.Windows.Forms.Padding(4);
            this.labelPercenta.Name = "labelPercenta";
            this.labelPercenta.Size = new System.Drawing.Size(51, 25);
            this.labelPercenta.TabIndex = 5;
            this.labelPercenta.Text = "100%";
            this.labelPercenta.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelMain
            // 
            this.labelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMain.Location = new System.Drawing.Point(16, 4);
            this.labelMain.Margin = new System.Windows.Forms.Padding(4);
            this.labelMain.Name = "labelMain";
            this.labelMain.Size = new System.Drawing.Size(880, 57);
            this.labelMain.TabIndex = 6;
            this.labelMain.Text = resources.GetString("labelMain.Text");
            this.labelMain.WordWrap = true;
            // 
            // editText
            // 
            this.editText.Border.Class = "TextBoxBorder";
            this.editText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editText.Location = new System.Drawing.Point(117, 68);
            this.editText.Margin = new System.Windows.Forms.Padding(4);
            this.editText.Name = "editText";
            this.editText.Size = new System.Drawing.Size(133, 22);
            this.editText.TabIndex = 7;
            this.editText.Visible = false;
            this.editText.Enter += new System.EventHandler(this.editText_Enter);
            this.editText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editText_KeyUp);
            this.editText.Leave += new System.EventHandler(this.editText_Leave);
            // 
            // groupEdit
            // 
            this.groupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupEdit.BackColor = System.Drawing.Color.Transparent;
            this.groupEdit.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupEdit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupEdit.Controls.Add(this.btnEdit);
            this.groupEdit.Controls.Add(this.labelCopy);
            this.groupEdit.Controls.Add(this.editMultiCombo);
            this.groupEdit.Controls.Add(this.labelHodnota);
            this.groupEdit.Controls.Add(this.btnAcceptAll);
            this.groupEdit.Controls.Add(this.btnAccept);
            this.groupEdit.Controls.Add(this.editCombo);
            this.groupEdit.Controls.Add(this.labelOsoba);
            this.groupEdit.Controls.Add(this.labelPopis);
            this.groupEdit.Controls.Add(this.editDatum);
            this.groupEdit.Controls.Add(this.editText);
            this.groupEdit.Location = new System.Drawing.Point(16, 414);
            this.groupEdit.Margin = new System.Windows.Forms.Padding(4);
            this.groupEdit.Name = "groupEdit";
            this.groupEdit.Size = new System.Drawing.Size(880, 124);
            this.groupEdit.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupEdit.Style.BackColorGradientAngle = 90;
            this.groupEdit.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupEdit.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEdit.Style.BorderBottomWidth = 1;
            this.groupEdit.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupEdit.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEdit.Style.BorderLeftWidth = 1;
            this.groupEdit.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEdit.Style.BorderRightWidth = 1;
            this.groupEdit.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEdit.Style.BorderTopWidth = 1;
            this.groupEdit.Style.CornerDiameter = 4;
            this.groupEdit.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupEdit.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupEdit.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupEdit.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupEdit.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupEdit.TabIndex = 8;
            this.groupEdit.Text = "Označený údaj";
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(351, 66);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 28);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 17;
            this.btnEdit.Text = "Zmeniť ...";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // labelCopy
            // 
            this.labelCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCopy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCopy.Location = new System.Drawing.Point(743, -6);
            this.labelCopy.Margin = new System.Windows.Forms.Padding(4);
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Size = new System.Drawing.Size(125, 38);
            this.labelCopy.TabIndex = 16;
            this.labelCopy.Text = "<font size=\"+3\" color=\"#B02B2C\"><b><i>Kopírovanie</i></b></font>";
            this.labelCopy.Visible = false;
            // 
            // editDatum
            // 
            this.editDatum.BackgroundStyle.Class = "DateTimeInputBackground";
            this.editDatum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editDatum.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.editDatum.ButtonDropDown.Visible = true;
            this.editDatum.IsPopupCalendarOpen = false;
            this.editDatum.Location = new System.Drawing.Point(187, 68);
            this.editDatum.Margin = new System.Windows.Forms.Padding(4);
            this.editDatum.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.editDatum.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.editDatum.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.editDatum.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editDatum.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.editDatum.MonthCalendar.ClearButtonVisible = true;
            this.editDatum.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.editDatum.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.editDatum.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.editDatum.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.editDatum.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.editDatum.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.editDatum.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editDatum.MonthCalendar.DisplayMonth = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            this.editDatum.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.editDatum.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.editDatum.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.editDatum.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.editDatum.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.editDatum.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.editDatum.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editDatum.MonthCalendar.TodayButtonVisible = true;
            this.editDatum.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.editDatum.Name = "editDatum";
            this.editDatum.Size = new System.Drawing.Size(113, 22);
            this.editDatum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.editDatum.TabIndex = 15;
            this.editDatum.Visible = false;
            // 
            // editMultiCombo
            // 
            editMultiCombo_DesignTimeLayout.LayoutString = resources.GetString("editMultiCombo_DesignTimeLayout.LayoutString");
            this.editMultiCombo.DesignTimeLayout = editMultiCombo_DesignTimeLayout;
            this.editMultiCombo.Location = new System.Drawing.Point(215, 68);
            this.editMultiCombo.Margin = new System.Windows.Forms.Padding(4);
            this.editMultiCombo.Name = "editMultiCombo";
            this.editMultiCombo.SelectedIndex = -1;
            this.editMultiCombo.SelectedItem = null;
            this.editMultiCombo.Size = new System.Drawing.Size(128, 22);
            this.editMultiCombo.TabIndex = 14;
            this.editMultiCombo.Visible = false;
            this.editMultiCombo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editText_KeyUp);
            // 
            // labelHodnota
            // 
            this.labelHodnota.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelHodnota.Location = new System.Drawing.Point(11, 69);
            this.labelHodnota.Margin = new System.Windows.Forms.Padding(4);
            this.labelHodnota.Name = "labelHodnota";
            this.labelHodnota.Size = new System.Drawing.Size(100, 23);
            this.labelHodnota.TabIndex = 13;
            this.labelHodnota.Text = "Hodnota:";
            // 
            // btnAcceptAll
            // 
            this.btnAcceptAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAcceptAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAcceptAll.Location = new System.Drawing.Point(627, 66);
            this.btnAcceptAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnAcceptAll.Name = "btnAcceptAll";
            this.btnAcceptAll.Size = new System.Drawing.Size(168, 28);
            this.btnAcceptAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAcceptAll.TabIndex = 12;
            this.btnAcceptAll.Text = "Nastaviť všetkým";
            this.btnAcceptAll.Click += new System.EventHandler(this.btnAcceptAll_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAccept.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAccept.Location = new System.Drawing.Point(519, 66);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 28);
            this.btnAccept.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAccept.TabIndex = 11;
            this.btnAccept.Text = "Nastaviť";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // editCombo
            // 
            this.editCombo.DisplayMember = "Text";
            this.editCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.editCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editCombo.FormattingEnabled = true;
            this.editCombo.ItemHeight = 14;
            this.editCombo.Location = new System.Drawing.Point(288, 68);
            this.editCombo.Margin = new System.Windows.Forms.Padding(4);
            this.editCombo.MaxDropDownItems = 20;
            this.editCombo.Name = "editCombo";
            this.editCombo.Size = new System.Drawing.Size(207, 20);
            this.editCombo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.editCombo.TabIndex = 10;
            this.editCombo.Visible = false;
            this.editCombo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editText_KeyUp);
            // 
            // labelOsoba
            // 
            this.labelOsoba.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOsoba.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOsoba.Location = new System.Drawing.Point(11, 5);
            this.labelOsoba.Margin = new System.Windows.Forms.Padding(4);
            this.labelOsoba.Name = "labelOsoba";
            this.labelOsoba.Size = new System.Drawing.Size(724, 25);
            this.labelOsoba.TabIndex = 9;
            this.labelOsoba.Text = "Zamestnanec:";
            // 
            // labelPopis
            // 
            this.labelPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPopis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPopis.Location = new System.Drawing.Point(11, 33);
            this.labelPopis.Margin = new System.Windows.Forms.Padding(4);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(857, 26);
            this.labelPopis.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(552, 545);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(344, 31);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Uložiť zmenené údaje";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tooltip
            // 
            this.tooltip.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(147, 554);
            this.linkPomoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(59, 17);
            this.linkPomoc.TabIndex = 10;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // timer
            // 
            this.timer.Interval = 10000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Location = new System.Drawing.Point(16, 545);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(83, 31);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Export ...";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // frmQuickRIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(912, 629);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupEdit);
            this.Controls.Add(this.labelMain);
            this.Controls.Add(this.labelPercenta);
            this.Controls.Add(this.progressCelkovo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.strom);
            this.Controls.Add(this.labelProgress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(607, 482);
            this.Name = "frmQuickRIS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prvotné údaje pre RIS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmQuickRIS_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.strom)).EndInit();
            this.groupEdit.ResumeLayout(false);
            this.groupEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMultiCombo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

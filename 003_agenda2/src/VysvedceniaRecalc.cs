/*
 * Dialog that lists the current year's Trieda rows the user may read, shows the state of each
 * one's generated vysvedčenia, and runs the recompute for one Trieda or for all of them. Edit
 * loads the needed tables through m_DataManag, builds the list columns, fills the list, shows the
 * form modally and then leaves the chosen TriedaID in m_selectedTrieda for the caller. FillList
 * builds one TriedaInfo per Trieda and stores it in the item's Tag. Selecting an item turns that
 * TriedaInfo into RTF for the detail box. Both generate buttons stamp the time and version on the
 * Trieda rows, push the Trieda table back, and rebuild the list.
 */
namespace agenda2
{
    using MainTools;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class VysvedceniaRecalc : Form
    {
        private ListView listTriedy;
        /// <summary>
        /// TriedaID of the selected list item, or -1 when nothing is selected; the caller reads it
        /// after Edit returns.
        /// </summary>
        public int m_selectedTrieda = -1;
        private MainForm m_Form;
        private Button btnVsetky;
        private Button btnGenerujTriedu;

        private System.ComponentModel.Container components = null;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox groupDetailyTriedy;
        private RichTextBox detail;
        private LinkLabel linkPomoc;
        private CheckBox checkBoxKomisionalnaSkuska;

        /// <summary>
        /// The caller's MainForm supplies the data manager, rights, data set and current year for
        /// everything here, so it must be fully set up before Edit is called.
        /// </summary>
        public VysvedceniaRecalc(MainForm aForm)
        {
            m_Form = aForm;
            InitializeComponent();
            this.BackColor = AgendaDialog.FarbaDialogBackground;
            this.btnGenerujTriedu.BackColor = AgendaDialog.FarbaDialogButton;
            this.btnOK.BackColor = AgendaDialog.FarbaDialogButton;
            this.btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
            this.btnVsetky.BackColor = AgendaDialog.FarbaDialogButton;
            // Giving the read-only RichTextBox the group box's colour makes the detail text look
            // like part of the panel.
            this.detail.BackColor = this.groupDetailyTriedy.BackColor;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the two LinkClicked handlers are detached here; the designer-wired Click
                // and SelectedIndexChanged handlers are left attached.
                this.linkPomoc.LinkClicked -= linkPomoc_LinkClicked;
                this.detail.LinkClicked -= detail_LinkClicked;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VysvedceniaRecalc));
            this.listTriedy = new System.Windows.Forms.ListView();
            this.btnGenerujTriedu = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnVsetky = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupDetailyTriedy = new System.Windows.Forms.GroupBox();
            this.detail = new System.Windows.Forms.RichTextBox();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.checkBoxKomisionalnaSkuska = new System.Windows.Forms.CheckBox();
            this.groupDetailyTriedy.SuspendLayout();
            this.SuspendLayout();
            // 
            // listTriedy
            // 
            this.listTriedy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listTriedy.FullRowSelect = true;
            this.listTriedy.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listTriedy.Location = new System.Drawing.Point(8, 8);
            this.listTriedy.Name = "listTriedy";
            this.listTriedy.Size = new System.Drawing.Size(544, 288);
            this.listTriedy.TabIndex = 0;
            this.listTriedy.UseCompatibleStateImageBehavior = false;
            this.listTriedy.SelectedIndexChanged += new System.EventHandler(this.listTriedy_SelectedIndexChanged);
            // 
            // btnGenerujTriedu
            // 
            this.btnGenerujTriedu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerujTriedu.Location = new System.Drawing.Point(560, 8);
            this.btnGenerujTriedu.Name = "btnGenerujTriedu";
            this.btnGenerujTriedu.Size = new System.Drawing.Size(144, 24);
            this.btnGenerujTriedu.TabIndex = 4;
            this.btnGenerujTriedu.Text = "Generuj pre túto triedu";
            this.btnGenerujTriedu.Click += new System.EventHandler(this.buttonGenerujTriedu_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(560, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(144, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnVsetky
            // 
            this.btnVsetky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVsetky.Location = new System.Drawing.Point(560, 40);
            this.btnVsetky.Name = "btnVsetky";
            this.btnVsetky.Size = new System.Drawing.Size(144, 24);
            this.btnVsetky.TabIndex = 6;
            this.btnVsetky.Text = "Generuj pre všetky triedy";
            this.btnVsetky.Click += new System.EventHandler(this.btnVsetky_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(560, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(144, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // groupDetailyTriedy
            // 
            this.groupDetailyTriedy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDetailyTriedy.Controls.Add(this.detail);
            this.groupDetailyTriedy.Location = new System.Drawing.Point(8, 304);
            this.groupDetailyTriedy.Name = "groupDetailyTriedy";
            this.groupDetailyTriedy.Size = new System.Drawing.Size(696, 136);
            this.groupDetailyTriedy.TabIndex = 11;
            this.groupDetailyTriedy.TabStop = false;
            this.groupDetailyTriedy.Text = "Detailné informácie";
            // 
            // detail
            // 
            this.detail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.detail.BackColor = System.Drawing.SystemColors.Control;
            this.detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.detail.Location = new System.Drawing.Point(8, 16);
            this.detail.Name = "detail";
            this.detail.ReadOnly = true;
            this.detail.Size = new System.Drawing.Size(680, 116);
            this.detail.TabIndex = 2;
            this.detail.Text = "";
            this.detail.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.detail_LinkClicked);
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomoc.Location = new System.Drawing.Point(640, 80);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(64, 24);
            this.linkPomoc.TabIndex = 12;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // checkBoxKomisionalnaSkuska
            // 
            this.checkBoxKomisionalnaSkuska.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxKomisionalnaSkuska.Checked = true;
            this.checkBoxKomisionalnaSkuska.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKomisionalnaSkuska.Location = new System.Drawing.Point(560, 163);
            this.checkBoxKomisionalnaSkuska.Name = "checkBoxKomisionalnaSkuska";
            this.checkBoxKomisionalnaSkuska.Size = new System.Drawing.Size(144, 67);
            this.checkBoxKomisionalnaSkuska.TabIndex = 14;
            this.checkBoxKomisionalnaSkuska.Text = "Automaticky započítať opravenú známku z komisionálnej skúšky";
            this.checkBoxKomisionalnaSkuska.UseVisualStyleBackColor = true;
            // 
            // VysvedceniaRecalc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(712, 446);
            this.Controls.Add(this.checkBoxKomisionalnaSkuska);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.groupDetailyTriedy);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnVsetky);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnGenerujTriedu);
            this.Controls.Add(this.listTriedy);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 380);
            this.Name = "VysvedceniaRecalc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prepočítanie vysvedčení";
            this.groupDetailyTriedy.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Loads the data, shows the dialog modally and returns its DialogResult. Columns are added
        /// on every call, so each instance is meant to be shown once.
        /// </summary>
        public DialogResult Edit()
        {
            bool isOpened;
            // The flag returned here is handed back to SafeCloseConnection, so every Fill call
            // below runs between the matching open and close.
            isOpened = m_Form.m_DataManag.SafeOpenConnection();

            // Take data from server
            m_Form.m_DataManag.FillTrieda();
            // Znamky, StudentWithExtra and Vysvedcenie must be loaded before FillList, because
            // each TriedaInfo reads those tables to count students and find grades changed after
            // generation.
            m_Form.m_DataManag.FillZnamky();
            m_Form.m_DataManag.FillStudentWithExtra();
            // Maturita data is loaded only for the school type this check accepts.
            if (m_Form.m_DataManag.SchoolTypeJeStredna())
            {
                m_Form.m_DataManag.FillMaturita();
            }
            m_Form.m_DataManag.FillVysvedcenie();
            m_Form.m_DataManag.SafeCloseConnection(isOpened);

            // Set columns
            listTriedy.View = System.Windows.Forms.View.Details;
            listTriedy.Columns.Add("Trieda", 120, HorizontalAlignment.Left);
            listTriedy.Columns.Add("Posledné generovanie", 120, HorizontalAlignment.Left);
            listTriedy.Columns.Add("Typ prospechu", 120, HorizontalAlignment.Left);
            // In WinForms a width of -2 sizes a column to its header and -1 sizes it to its widest
            // item, so these columns fit their content.
            listTriedy.Columns.Add("Ročník", -2, HorizontalAlignment.Right);
            listTriedy.Columns.Add("Rok dochádzky", -1, HorizontalAlignment.Right);
            listTriedy.Columns.Add("1.polrok Dátum vydania", -1, HorizontalAlignment.Left);
            listTriedy.Columns.Add("2.polrok Dátum vydania", -1, HorizontalAlignment.Left);

            // Práva
            this.btnVsetky.Visible = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY);

            FillList();
            DialogResult answer = ShowDialog();
            // The selection is read after the dialog closes, so Cancel also reports the last
            // highlighted Trieda; with no selection m_selectedTrieda keeps its last value.
            if (listTriedy.SelectedItems.Count > 0)
            {
                m_selectedTrieda = ((TriedaInfo)listTriedy.SelectedItems[0].Tag).TriedaID;
            }
            return answer;
        }

        /// <summary>
        /// Rebuilds every list item from the data set. Each generate button calls it again so the
        /// new timestamps and warnings show at once. The Trieda currently selected in the main form
        /// is preselected.
        /// </summary>
        public void FillList()
        {
            int iSelectedTrieda = m_Form.GetSelectedTrieda();
            listTriedy.Items.Clear();
            listTriedy.View = System.Windows.Forms.View.Details;
            listTriedy.FullRowSelect = true;

            // An empty filter returns all Trieda rows, sorted by p_rocnik and then Meno, so the
            // list order follows that sort.
            MainDataSet.TriedaRow[] Rows = ((MainDataSet.TriedaRow[])m_Form.GetDataSet().Trieda.Select("", "p_rocnik, Meno"));
            // Two background colours: the first marks a missing required setting, the second marks
            // a generation that may be stale.
            Color rgbColorZle = Color.FromArgb(255, 153, 112);
            Color rgbColorVarovanie = Color.FromArgb(255, 238, 128);

            int iVybrany = -1;
            foreach (MainDataSet.TriedaRow row in Rows)
            {
                int iTriedaID = (int)row["TriedaID"];
                // Trieda rows the user cannot read are skipped entirely, so they never get a
                // TriedaInfo and are never stamped by the generate-all button.
                if (UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTrieda(iTriedaID)))
                {
                    TriedaInfo info = new TriedaInfo(m_Form, iTriedaID);
                    ListViewItem item = new ListViewItem();
                    // Without this, WinForms would ignore the per-subitem BackColor values set
                    // below.
                    item.UseItemStyleForSubItems = false;
                    // trieda
                    item.Text = info.meno;
                    // odovzdanie
                    ListViewItem.ListViewSubItem it = item.SubItems.Add(row["p_VysvedUpdate"].ToString());
                    // The warning colour is used when a generation exists and a grade changed
                    // after it, or when the constructor flagged the generation as possibly wrong.
                    if (((info.generovanie != System.DateTime.MinValue) && info.naslaSaNovaZnamka) || info.moznoZleVygenerovane)
                    {
                        // nova znamka
                        it.BackColor = rgbColorVarovanie;
                    }
                    // typ
                    it = item.SubItems.Add(info.typProspechu != null ? info.typProspechu.Name : "Nezvolený");
                    if (info.typProspechu == null)
                    {
                        it.BackColor = rgbColorZle;
                    }
                    // rocnik
                    it = item.SubItems.Add(info.rocnikMin == -1 ? "" : info.rocnikMin == info.rocnikMax ? info.rocnikMin.ToString() : info.rocnikMin + "-" + info.rocnikMax);
                    if (info.rocnikMin == -1)
                    {
                        // rocnik ide do zlej farby
                        it.BackColor = rgbColorZle;
                    }
                    // rok dochadzky
                    it = item.SubItems.Add(info.rokDochadzkyMin == -1 || info.rokDochadzkyNull > 0 ? "Nezvolený" : info.rokDochadzkyMin == info.rokDochadzkyMax ? DataProp.GetRokDochadzkyString(info.rokDochadzkyMin) : DataProp.GetRokDochadzkyString(info.rokDochadzkyMin) + " - " + DataProp.GetRokDochadzkyString(info.rokDochadzkyMax));
                    if (info.rokDochadzkyMin == -1 || info.rokDochadzkyNull > 0)
                    {
                        // rok dochadzky ide do zlej farby
                        it.BackColor = rgbColorZle;
                    }
                    item.SubItems.Add(info.datumVydania1);
                    item.SubItems.Add(info.datumVydania2);
                    // The Tag holds the TriedaInfo that the selection handler and both generate
                    // buttons cast back to get TriedaID and the detail text.
                    item.Tag = info;
                    listTriedy.Items.Add(item);
                    if (iTriedaID == iSelectedTrieda)
                    {
                        // This is recorded as a list index rather than a row index, because
                        // skipped Trieda rows make the two differ.
                        iVybrany = listTriedy.Items.Count - 1;
                    }
                }
            }

            // Highlight selected trieda
            if (iVybrany != -1)
            {
                // Selecting the item raises SelectedIndexChanged, which also fills the detail box
                // for it.
                listTriedy.Items[iVybrany].Selected = true;
            }
        }

        /// <summary>
        /// Snapshot of one Trieda for the current year, built from the Trieda row and its students
        /// when the list is filled. The counts and ranges are computed once and do not refresh
        /// until FillList runs again.
        /// </summary>
        public class TriedaInfo
        {
            public int TriedaID;
            public int rocnikMin;
            public int rocnikMax;
            /// <summary>
            /// DateTime.MinValue means vysvedčenia were never generated for this Trieda; the
            /// new-grade check only runs when a real value is present.
            /// </summary>
            public DateTime generovanie;
            public bool naslaSaNovaZnamka;
            public bool moznoZleVygenerovane;
            public string meno;
            public string naVysvedceni;
            public string nazovAlt;
            public TypProspechu typProspechu;
            public string datumVydania1;
            public string datumVydania2;
            /// <summary>
            /// The issue-date minimum and maximum use DateTime.MinValue as "not set yet" while
            /// students are scanned. The constructor replaces them with the year default if no
            /// student qualifies.
            /// </summary>
            public DateTime datumPolrok1min;
            public DateTime datumPolrok1max;
            public DateTime datumPolrok2min;
            public DateTime datumPolrok2max;
            public int rokDochadzkyMin;
            public int rokDochadzkyMax;
            /// <summary>
            /// Number of students with no rok dochádzky from either the student or the Trieda row;
            /// any value above zero marks the whole Trieda as unset.
            /// </summary>
            public int rokDochadzkyNull;
            /// <summary>
            /// The 1 and 2 suffixes refer to the first and second half-year; each count only
            /// includes students that FiltrujOdidenehoZiaka keeps for "V1" or "V2" respectively.
            /// </summary>
            public int pocetZiakov1;
            public int pocetZiakov2;
            public int pocetSKruzkom1;
            public int pocetSKruzkom2;
            public int pocetSDochadzkou1;
            public int pocetSDochadzkou2;

            /// <summary>
            /// RTF fragment with names in bold groups. The vysvedčenie name is added only when it
            /// differs from meno, which it cannot do when its column was blank because the
            /// constructor then copies meno in. The alternative name is added only when it is
            /// non-empty.
            /// </summary>
            public string MenoText
            {
                get
                {
                    StringBuilder textInfo = new StringBuilder();
                    textInfo.Append("Trieda: ");
                    textInfo.Append("{\\b " + meno + "}");
                    if (naVysvedceni != meno)
                    {
                        textInfo.Append(", názov na vysvedčení: ");
                        textInfo.Append("{\\b " + naVysvedceni + "}");
                    }
                    if (nazovAlt != "")
                    {
                        textInfo.Append(", názov v alternatívnom jazyku: ");
                        textInfo.Append("{\\b " + nazovAlt + "}");
                    }
                    return textInfo.ToString();
                }
            }

            /// <summary>
            /// Aggregates one Trieda by scanning every Student row for that TriedaID in the current
            /// year. Student values override the Trieda's rocnik and rok dochádzky, and students
            /// filtered out of a half-year are left out of that half's dates and counts.
            /// </summary>
            public TriedaInfo(MainForm m_Form, int TriedaID)
            {
                // The row is found by TriedaID and the current year and is used without a null
                // check, so the TriedaID must exist in the loaded Trieda table for this year.
                MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(TriedaID, m_Form.m_CurrentYear);
                this.TriedaID = TriedaID;
                rocnikMin = -1;
                rocnikMax = -1;
                int rocnik = -1;
                if (!triedaRow.Isp_rocnikNull())
                {
                    // The Trieda's own rocnik seeds both ends of the range and is the fallback for
                    // students that have none.
                    rocnikMin = rocnikMax = rocnik = triedaRow.p_rocnik;
                }
                meno = triedaRow["Meno"].ToString().Trim();
                nazovAlt = triedaRow["MenoALT"].ToString().Trim();
                naVysvedceni = triedaRow["p_nazov_naVysved"].ToString().Trim();
                if (naVysvedceni == "")
                {
                    naVysvedceni = meno;
                }
                if (!triedaRow.Isp_typprospechNull())
                {
                    typProspechu = TypProspechu.Najdi(triedaRow.p_typprospech);
                }
                generovanie = System.DateTime.MinValue;
                if ((!triedaRow.Isp_VysvedUpdateNull()) && (triedaRow.p_VysvedUpdate.Trim() != ""))
                {
                    // p_VysvedUpdate holds the text written by GetDatumTimeFormatSimple in the
                    // generate handlers, so it is parsed back with the matching simple format.
                    generovanie = m_Form.m_DataFormat.ParseDatumTimeFormatSimple(triedaRow.p_VysvedUpdate);
                }
                int rok_dochadzky = -1;
                rokDochadzkyMin = -1;
                rokDochadzkyMax = -1;
                rokDochadzkyNull = 0;
                if (!triedaRow.Isp_rok_dochadzkyNull())
                {
                    rok_dochadzky = triedaRow.p_rok_dochadzky;
                }
                // datumy vydania
                DateTime datumVydania1all = DataFormat.GetDatumOdovzdaniaVysvedcenia(m_Form.m_CurrentYear, 1);
                datumPolrok1min = System.DateTime.MinValue;
                datumPolrok1max = datumPolrok1min;
                DateTime datumVydania2all = DataFormat.GetDatumOdovzdaniaVysvedcenia(m_Form.m_CurrentYear, 2);
                datumPolrok2min = System.DateTime.MinValue;
                datumPolrok2max = datumPolrok2min;
                // pocetZiakov
                pocetZiakov1 = 0;
                pocetZiakov2 = 0;
                pocetSKruzkom1 = 0;
                pocetSKruzkom2 = 0;
                pocetSDochadzkou1 = 0;
                pocetSDochadzkou2 = 0;
                naslaSaNovaZnamka = false;
                moznoZleVygenerovane = false;
                foreach (MainDataSet.StudentRow studentRow in m_Form.GetDataSet().Student)
                {
                    if ((!studentRow.IsTriedaIDNull() && studentRow.TriedaID == TriedaID && studentRow.YearID == m_Form.m_CurrentYear))
                    {
                        // found
                        MainDataSet.StudentExtraRow extraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
                        MainDataSet.StudentGlobalRow globalRow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentRow.StudentID, studentRow.Kopia);
                        MainDataSet.VysvedcenieRow vysvedceniaRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
                        // Once one changed grade is found, this block is skipped for the remaining
                        // students, so the possibly-wrong flag below is only checked for students
                        // scanned before that point.
                        if (!naslaSaNovaZnamka && generovanie != System.DateTime.MinValue)
                        {
                            if (vysvedceniaRow != null && !vysvedceniaRow.Isp_typprospechNull())
                            {
                                if (vysvedceniaRow.p_typprospech == 16 || vysvedceniaRow.p_typprospech == 17)
                                {// Tylko vtedy ked nie je chyba v programe lebo inak sa to dake vstanovi na "Nie" aj ked to tam aktualne nie je
                                    // For type codes 16 or 17, a generation stamped at or before
                                    // the fixed cutoff here sets the possibly-wrong flag; later
                                    // generations are not flagged.
                                    if (generovanie.CompareTo(new System.DateTime(2009, 1, 26, 20, 0, 0)) <= 0)
                                    {
                                        moznoZleVygenerovane = true;
                                    }
                                }
                            }
                            // The filter is built by joining the integer IDs into the expression,
                            // picking this student's grades for the same year.
                            MainDataSet.ZnamkyRow[] znamkyRows = (MainDataSet.ZnamkyRow[])m_Form.GetDataSet().Znamky.Select("StudentID = " + studentRow.StudentID + " and YearID = " + studentRow.YearID);
                            foreach (MainDataSet.ZnamkyRow znamkyRow in znamkyRows)
                            {
                                if (!znamkyRow.Isp_zmenaNull())
                                {
                                    // A grade whose p_zmena is later than the generation time
                                    // means the vysvedčenia are out of date; one such grade is
                                    // enough, so the loop stops.
                                    if (znamkyRow.p_zmena.CompareTo(generovanie) > 0)
                                    {
                                        // nova znamka
                                        naslaSaNovaZnamka = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // A student's p_rocnik of null or 0 falls back to the Trieda value. For
                        // example, with a Trieda rocnik of 2 and students with 0 and 3, the rows
                        // give 2 and 3, so min is 2 and max is 3.
                        int rocnik_row = studentRow.Isp_rocnikNull() || studentRow.p_rocnik == 0 ? rocnik : studentRow.p_rocnik;
                        if (rocnik_row != -1)
                        {
                            if (rocnikMin == -1 || rocnikMin > rocnik_row)
                            {
                                rocnikMin = rocnik_row;
                            }
                            if (rocnikMax == -1 || rocnikMax < rocnik_row)
                            {
                                rocnikMax = rocnik_row;
                            }
                        }
                        // The same fallback applies to rok dochádzky; when neither the student nor
                        // the Trieda has a value, the student is counted in rokDochadzkyNull
                        // rather than in the range.
                        int rok_dochadzky_row = studentRow.Isp_rok_dochadzkyNull() || studentRow.p_rok_dochadzky == 0 ? rok_dochadzky : studentRow.p_rok_dochadzky;
                        if (rok_dochadzky_row == -1)
                        {
                            rokDochadzkyNull++;
                        }
                        else
                        {
                            if (rokDochadzkyMin == -1 || rokDochadzkyMin > rok_dochadzky_row)
                            {
                                rokDochadzkyMin = rok_dochadzky_row;
                            }
                            if (rokDochadzkyMax == -1 || rokDochadzkyMax < rok_dochadzky_row)
                            {
                                rokDochadzkyMax = rok_dochadzky_row;
                            }
                        }
                        // Students that FiltrujOdidenehoZiaka rejects for "V1" are left out of the
                        // first half-year's dates and counts; the second half-year uses "V2" in
                        // the same way.
                        if (!m_Form.FiltrujOdidenehoZiaka(extraRow, globalRow, "V1", m_Form.m_CurrentYear, PrerusenieParameter.VysBezOdidenych))
                        {
                            System.DateTime datumVydania1Row = datumVydania1all;
                            if (extraRow != null && !extraRow.Isp_datum_v1Null())
                            {
                                datumVydania1Row = extraRow.p_datum_v1;
                            }
                            // The MinValue sentinel makes the first qualifying student set both
                            // bounds; after that, earlier dates lower the minimum and later dates
                            // raise the maximum.
                            if (datumPolrok1min == System.DateTime.MinValue || datumPolrok1min.CompareTo(datumVydania1Row) > 0)
                            {
                                datumPolrok1min = datumVydania1Row;
                            }
                            if (datumPolrok1max == System.DateTime.MinValue || datumPolrok1max.CompareTo(datumVydania1Row) < 0)
                            {
                                datumPolrok1max = datumVydania1Row;
                            }
                            if (vysvedceniaRow != null)
                            {
                                // A student counts as having a krúžok when the column has any
                                // non-blank text, and as having attendance when the column is not
                                // DBNull (a stored 0 still counts).
                                if ((vysvedceniaRow["p_zaujmovkruzok_1"].ToString().Trim().Length > 0))
                                {
                                    pocetSKruzkom1++;
                                }
                                if (vysvedceniaRow["p_ospravedlnene_1"] != System.DBNull.Value)
                                {
                                    pocetSDochadzkou1++;
                                }
                            }
                            pocetZiakov1++;
                        }
                        if (!m_Form.FiltrujOdidenehoZiaka(extraRow, globalRow, "V2", m_Form.m_CurrentYear, PrerusenieParameter.VysBezOdidenych))
                        {
                            System.DateTime datumVydania2Row = datumVydania2all;
                            if (extraRow != null && !extraRow.Isp_datum_v2Null())
                            {
                                datumVydania2Row = extraRow.p_datum_v2;
                            }
                            if (datumPolrok2min == System.DateTime.MinValue || datumPolrok2min.CompareTo(datumVydania2Row) > 0)
                            {
                                datumPolrok2min = datumVydania2Row;
                            }
                            if (datumPolrok2max == System.DateTime.MinValue || datumPolrok2max.CompareTo(datumVydania2Row) < 0)
                            {
                                datumPolrok2max = datumVydania2Row;
                            }
                            if (vysvedceniaRow != null)
                            {
                                if (vysvedceniaRow["p_zaujmovkruzok_2"].ToString().Trim().Length > 0)
                                {
                                    pocetSKruzkom2++;
                                }
                                if (vysvedceniaRow["p_ospravedlnene_2"] != System.DBNull.Value)
                                {
                                    pocetSDochadzkou2++;
                                }
                            }
                            pocetZiakov2++;
                        }
                    }
                }

                // If no student qualified, both bounds take the default date, so the text below
                // always gets a real date.
                if (datumPolrok1min == System.DateTime.MinValue)
                {
                    datumPolrok1min = datumPolrok1max = datumVydania1all;
                }
                if (datumPolrok1min == datumPolrok1max)
                {
                    datumVydania1 = DataProp.GetDatumPropertyValue(datumPolrok1min, "datum_slovom");
                }
                else
                {
                    // Differing bounds produce "Od <min> do <max>" using the datum_slovom format;
                    // equal bounds give a single date.
                    datumVydania1 = "Od " + DataProp.GetDatumPropertyValue(datumPolrok1min, "datum_slovom") + " do " + DataProp.GetDatumPropertyValue(datumPolrok1max, "datum_slovom");
                }
                if (datumPolrok2min == System.DateTime.MinValue)
                {
                    datumPolrok2min = datumPolrok2max = datumVydania2all;
                }
                if (datumPolrok2min == datumPolrok2max)
                {
                    datumVydania2 = DataProp.GetDatumPropertyValue(datumPolrok2min, "datum_slovom");
                }
                else
                {
                    datumVydania2 = "Od " + DataProp.GetDatumPropertyValue(datumPolrok2min, "datum_slovom") + " do " + DataProp.GetDatumPropertyValue(datumPolrok2max, "datum_slovom");
                }
            }

            /// <summary>
            /// Builds the RTF shown in the detail box. It uses code page 852 and a colour table
            /// whose second entry, red, is what \cf2 selects for problems. The finished text is
            /// passed through Tools.StringToRtfString before it is returned.
            /// </summary>
            public string GetRichText()
            {
                StringBuilder textInfo = new StringBuilder();
                textInfo.Append(@"{\rtf1\cpg852");
                textInfo.Append(@"{\colortbl;\red0\green0\blue0;\red255\green30\blue25;}");
                // nazov
                textInfo.Append(this.MenoText);
                textInfo.Append("\\par ");
                // Only one status line is written: "never generated" comes first, then changed
                // grades, then the possibly-wrong flag.
                if (generovanie == System.DateTime.MinValue)
                {
                    textInfo.Append("Pre túto triedu zatiaľ neboli vysvedčenia vygenerované.");
                    textInfo.Append("\\par ");
                }
                else if (naslaSaNovaZnamka)
                {
                    textInfo.Append(@"{\cf2 Niektoré známky boli zmenené po tom, čo boli pre túto triedu vysvedčenia vygenerované.}");
                    textInfo.Append("\\par ");
                }
                else if (moznoZleVygenerovane)
                {
                    textInfo.Append(@"{\cf2 Je možné, že niektoré prospechy nie sú vygenerované správne. Odporúčame pregenerovať vysvedčenia.}");
                    textInfo.Append("\\par ");
                }
                // pocet ziakov
                textInfo.Append("Počet žiakov: ");
                // When the two half-year counts match, one number is shown; otherwise both are
                // listed.
                if (pocetZiakov1 == pocetZiakov2)
                {
                    textInfo.Append("{\\b " + pocetZiakov1 + "}");
                }
                else
                {
                    textInfo.Append("1. polrok: {\\b " + pocetZiakov1 + "}");
                    textInfo.Append(", 2. polrok {\\b " + pocetZiakov2 + "} ");
                }
                textInfo.Append("\\par ");
                // rocnik
                textInfo.Append("Ročník: ");
                textInfo.Append("{\\b ");
                if (rocnikMin == rocnikMax)
                {
                    textInfo.Append(rocnikMin);
                }
                else
                {
                    textInfo.Append(rocnikMin + " - " + rocnikMax);
                }
                textInfo.Append("}");
                // rok dochadzky
                textInfo.Append(", rok dochádzky: ");
                // Same rule as the list column: any student without a rok dochádzky makes this
                // show "Nezvolený" in red with a help link.
                if (rokDochadzkyMin == -1 || rokDochadzkyNull > 0)
                {
                    textInfo.Append(@"{\cf2 Nezvolený} - kvôli tlači vysvedčení treba zadať rok dochádzky (triedy alebo všetkým žiakom).");
                    // The help address is plain text; the RichTextBox turns it into a link, and
                    // clicking it goes to detail_LinkClicked.
                    textInfo.Append(" http://help.school-docs.example/?486");
                }
                else
                {
                    textInfo.Append("{\\b ");
                    if (rokDochadzkyMin == rokDochadzkyMax)
                    {
                        textInfo.Append(DataProp.GetRokDochadzkyString(rokDochadzkyMin));
                    }
                    else
                    {
                        textInfo.Append(DataProp.GetRokDochadzkyString(rokDochadzkyMin) + " - " + DataProp.GetRokDochadzkyString(rokDochadzkyMax));
                    }
                    textInfo.Append("} ");
                }
                // Prospech
                textInfo.Append("\\par ");
                textInfo.Append("Typ prospechu: ");
                if (typProspechu == null)
                {
                    textInfo.Append(@"{\cf2 Nezvolený} - na správny výpočet prospechu treba mať zvolený typ prospechu každej triedy.");
                    textInfo.Append(" http://help.school-docs.example/?494");
                }
                else
                {
                    textInfo.Append("{\\b " + typProspechu.Skratka + "} " + typProspechu.Popis);
                }
                // datum
                textInfo.Append("\\par ");
                textInfo.Append("Dátum odovzdania vysvedčenia: ");
                textInfo.Append("1. polrok: {\\b " + datumVydania1 + "} ");
                textInfo.Append(", 2. polrok: {\\b " + datumVydania2 + "} ");
                // kruzky
                textInfo.Append("\\par ");
                textInfo.Append("Počet žiakov, ktorí majú zadaný krúžok (záujmový útvar) na vysvedčení: ");
                // When the two half-year counts match, one number is shown with a help link if it
                // is zero. When they differ, both are shown and the link is added only if the
                // second half-year count is zero. The attendance block below follows the same
                // rule.
                if (pocetSKruzkom1 == pocetSKruzkom2)
                {
                    textInfo.Append("{\\b " + pocetSKruzkom1 + "} ");
                    if (pocetSKruzkom1 == 0)
                    {
                        textInfo.Append(" http://help.school-docs.example/?488");
                    }
                }
                else
                {
                    textInfo.Append("1. polrok: {\\b " + pocetSKruzkom1 + "} ");
                    textInfo.Append(", 2. polrok: {\\b " + pocetSKruzkom2 + "} ");
                    if (pocetSKruzkom2 == 0)
                    {
                        textInfo.Append(" http://help.school-docs.example/?488");
                    }
                }
                // dochadzka
                textInfo.Append("\\par ");
                textInfo.Append("Počet žiakov, ktorí majú zadané dochádzku na vysvedčení (ospr. a neospr. hodiny): ");
                if (pocetSDochadzkou1 == pocetSDochadzkou2)
                {
                    textInfo.Append("{\\b " + pocetSDochadzkou1 + "} ");
                    if (pocetSDochadzkou1 == 0)
                    {
                        textInfo.Append(" http://help.school-docs.example/?506");
                    }
                }
                else
                {
                    textInfo.Append("1. polrok: {\\b " + pocetSDochadzkou1 + "} ");
                    textInfo.Append(", 2. polrok: {\\b " + pocetSDochadzkou2 + "} ");
                    if (pocetSDochadzkou2 == 0)
                    {
                        textInfo.Append(" http://help.school-docs.example/?506");
                    }
                }
                // Closes the group opened by the \rtf1 header.
                textInfo.Append("}");
                return Tools.StringToRtfString(textInfo.ToString());
            }
        }

        /// <summary>
        /// Recomputes one Trieda, then refreshes the Trieda table, stamps that Trieda with the time
        /// and program version if the recompute succeeded, saves the Trieda table and rebuilds the
        /// list.
        /// </summary>
        private void buttonGenerujTriedu_Click(object sender, System.EventArgs e)
        {
            int iTriedaID = -1;
            if (listTriedy.SelectedItems.Count > 0)
            {
                iTriedaID = ((TriedaInfo)listTriedy.SelectedItems[0].Tag).TriedaID;
                m_selectedTrieda = iTriedaID;
                // Read rights are enough to show a Trieda in the list, but regenerating needs the
                // grade right for that specific Trieda.
                if (!m_Form.m_UserRights.HasRightZnamkyTrieda(m_selectedTrieda))
                {
                    m_Form.m_UserRights.MessageBoxNoRight(this);
                    return;
                }
            }
            else
            {
                evberaMessageBox.Show(this, "Zvoľte prosím triedu, pre ktorú chcete vygenerovať vysvedčenia.", "Fabrikam Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }
            if (!m_Form.m_UserRights.HasRightZnamkyTrieda(iTriedaID))
            {
                m_Form.m_UserRights.MessageBoxNoRight(this);
                return;
            }
            // The third argument passes the checkbox state that decides whether a corrected grade
            // from a komisionálna skúška is counted in.
            bool ok = m_Form.m_DataManag.PrepocitajVsetkyVysvedcenia(iTriedaID, true, this.checkBoxKomisionalnaSkuska.Checked);
            // The Trieda table is reloaded before the stamp is written, so the reload cannot
            // overwrite the new p_VysvedUpdate; the Update call then saves it.
            m_Form.m_DataManag.FillTrieda();
            if (ok)
            {
                DateTime time = DateTime.Now;
                MainDataSet.TriedaRow[] rows = ((MainDataSet.TriedaRow[])m_Form.GetDataSet().Trieda.Select("TriedaID = " + iTriedaID));
                if ((rows != null) && (rows.Length > 0))
                {
                    // Stored as text in the simple date-time format that TriedaInfo parses back to
                    // find grades changed after this moment.
                    rows[0].p_VysvedUpdate = m_Form.m_DataFormat.GetDatumTimeFormatSimple(time);
                    rows[0].p_VysvedUpdateVerzia = Tools.GetVersionNum();
                }
            }
            m_Form.m_DataManag.Update("Trieda");
            FillList();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Regenerates for every Trieda, with -1 as the TriedaID, then stamps each Trieda shown in
        /// the list with one shared timestamp and the version, saves the Trieda table and rebuilds
        /// the list.
        /// </summary>
        private void btnVsetky_Click(object sender, System.EventArgs e)
        {
            m_Form.m_DataManag.FillTrieda();
            bool ok = m_Form.m_DataManag.PrepocitajVsetkyVysvedcenia(-1, true, this.checkBoxKomisionalnaSkuska.Checked);
            if (ok)
            {
                DateTime time = DateTime.Now;
                string sDate = m_Form.m_DataFormat.GetDatumTimeFormatSimple(time);
                // Only Trieda rows that are shown in the list get the stamp, so Trieda rows the
                // user cannot read keep their old p_VysvedUpdate.
                for (int i = 0; i < listTriedy.Items.Count; i++)
                {
                    int iTriedaID = ((TriedaInfo)listTriedy.Items[i].Tag).TriedaID;
                    DataRow[] rows = m_Form.GetDataSet().Trieda.Select("TriedaID = " + iTriedaID);
                    rows[0]["p_VysvedUpdate"] = sDate;
                    rows[0]["p_VysvedUpdateVerzia"] = Tools.GetVersionNum();
                }
            }
            else
            {
                // On failure nothing is stamped, but the Trieda table is still saved and the list
                // rebuilt below.
                evberaMessageBox.Show("Vysvedčenia sa nepodarilo vygenerovať.", "Fabrikam Agenda - Oznam", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            m_Form.m_DataManag.Update("Trieda");
            FillList();
        }

        /// <summary>
        /// Keeps m_selectedTrieda in step with the list and shows the selected Trieda's detail RTF.
        /// Clearing the selection resets the id to -1 but leaves the old detail text on screen.
        /// </summary>
        private void listTriedy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listTriedy.SelectedItems.Count > 0)
            {
                TriedaInfo info = (TriedaInfo)listTriedy.SelectedItems[0].Tag;
                m_selectedTrieda = info.TriedaID;
                this.detail.Rtf = info.GetRichText();
            }
            else
            {
                m_selectedTrieda = -1;
            }
        }

        /// <summary>
        /// Help-site links ending in "?" plus a number open that help page by id; for example
        /// "…?486" opens page 486. A link whose id cannot be read as a number (parsed to the -1
        /// fallback), or any other link, is opened as given.
        /// </summary>
        private void detail_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            string linkInfo = e.LinkText;
            // klik na link
            if (linkInfo.StartsWith("http://help.school-docs.example/"))
            {
                int linkPos = linkInfo.IndexOf("?");
                if (linkPos > 0)
                {
                    string linkPomocID = linkInfo.Substring(linkPos + 1);
                    int linkId = MainTools.Tools.StrToInt((object)linkPomocID, -1);
                    if (linkId != -1)
                    {
                        MainTools.Tools.UkazStrankuPomocSkolyOrg(linkId);
                        return;
                    }
                }
            }
            MainTools.Tools.UkazStranku(linkInfo);
        }

        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the dialog's general help page by its fixed page id.
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1023);
        }
    }
}

/*
 * Shows the students of one class for one class-and-subject cell in a grid and saves the edited
 * marks back into the StudentPredmet and Znamky tables. The grid has one column per teacher of
 * that cell, a "no subject" column and an optional subject-type column. InitPolicko stores the
 * cell and calls FillDataGridZiaci, which builds the in-memory tZiaci table from the stored rows
 * and binds it to the grid. Double-clicks, the space key and header clicks toggle the mark
 * character in cells and set the modified flag. Save turns the marks into added, deleted or
 * unhidden StudentPredmet rows and updated Znamky types. Closing only hides the form, so the same
 * instance and its m_policko are reused, and context-menu and button actions select students in
 * the main form from the stored rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Collections;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;

namespace agenda2
{
    /// <summary>
    /// Form ktory slúzi na prácu so záznamom o príslušnosti žiakov k učiteľom a k predmetom
    /// </summary>
    public class frmStudentPredmet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bound to the tZiaci table of m_DSZiaci. Its rows and columns are rebuilt on every
        /// FillDataGridZiaci call.
        /// </summary>
        private Janus.Windows.GridEX.GridEX grid;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Main form that supplies the shared MainDataSet, the current year, the data manager and
        /// the main grid that the "mark students" actions select in.
        /// </summary>
        private MainForm m_Form = null;

        /// <summary>
        /// The class-and-subject cell being edited. InitPolicko sets it, and every fill, save and
        /// marking step reads its TriedaID, PredmetID, teacher list and type list from here.
        /// </summary>
        private ZTPUpolicko m_policko = null;
        private System.Windows.Forms.Label labelPopis;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Replaced with a new DataSet on every fill. Save reads the marks from its tZiaci table,
        /// so Save must run against the table built for the current m_policko.
        /// </summary>
        private System.Data.DataSet m_DSZiaci;
        private System.Windows.Forms.CheckBox checkAjTypPredmetu;
        private System.Windows.Forms.ComboBox comboPolrok;
        /// <summary>
        /// Starts from the cached registration flag on each fill. The fill then turns it off when
        /// the class has at most one distinct field ID, and AddCustomDataTableStyle hides the Odbor
        /// column when it is false.
        /// </summary>
        private bool m_zobrazovatOdbor = false;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private System.Windows.Forms.Button btnOznacitZiakov;
        /// <summary>
        /// True while the constructor fills the half-year combo. The two change handlers check it
        /// so they do not rebuild the grid before m_policko has been set.
        /// </summary>
        private bool m_initializing;
        /// <summary>
        /// Value written into a cell to mark it. Empty cells hold DBNull, and the handlers test for
        /// emptiness through ToString() == "".
        /// </summary>
        public static string OZNAC = "●"; // kolacik
        private System.Windows.Forms.Button btnKopirovat;
        
        /// <summary>
        /// True once the grid holds edits that Save has not yet written. It is changed only through
        /// SetModifiedFlag and ClearModifiedFlag, which also toggle the visibility of
        /// btnOznacitZiakov.
        /// </summary>
        private bool m_bModified;
        
        public frmStudentPredmet(MainForm aForm)
        {
            // Raised before InitializeComponent, so the setup of the checkbox and combo below
            // cannot trigger FillDataGridZiaci while m_policko is still null.
            m_initializing = true;

            m_Form = aForm;

            InitializeComponent();

            // Stretches the form toward the main grid's height. For example, with a main-grid
            // height of 600, a form top of 100 and a height of 438, Bottom is 538, delta is 600 -
            // 30 - 538 = 32, and the height becomes 470.
            if (this.Height < (m_Form.GetMainGrid().Height - 30))
            {
                // zmensenie rozdielu na 30
                int delta = m_Form.GetMainGrid().Height - 30 - this.Bottom;
                this.Height += delta;
            }

            // Each item's numeric value is what Polrok returns: 0 means both half-years, 1 the
            // first and 2 the second. FillDataGridZiaci and Save branch on exactly these three
            // values.
            comboPolrok.BeginUpdate();
            comboPolrok.Items.Add(new MainTools.ComboItem(0, "Oba polroky"));
            comboPolrok.Items.Add(new MainTools.ComboItem(1, "1. polrok"));
            comboPolrok.Items.Add(new MainTools.ComboItem(2, "2. polrok"));
            // Selecting index 0 here guarantees that Polrok always has a selected item to cast.
            // The resulting SelectedIndexChanged event is ignored because m_initializing is still
            // true.
            comboPolrok.SelectedIndex = 0;
            comboPolrok.EndUpdate();

            m_initializing = false;
        }


        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Detaches the help-link handler before the components are disposed.
                this.linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
                
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        
        private void InitializeComponent()
        {
            this.grid = new Janus.Windows.GridEX.GridEX();
            this.labelPopis = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkAjTypPredmetu = new System.Windows.Forms.CheckBox();
            this.comboPolrok = new System.Windows.Forms.ComboBox();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.btnOznacitZiakov = new System.Windows.Forms.Button();
            this.btnKopirovat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.Location = new System.Drawing.Point(8, 32);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(520, 336);
            this.grid.TabIndex = 50;
            this.grid.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.grid_ColumnHeaderClick);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            this.grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
            this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            // 
            // labelPopis
            // 
            this.labelPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPopis.AutoSize = true;
            this.labelPopis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.labelPopis.Location = new System.Drawing.Point(16, 8);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(48, 16);
            this.labelPopis.TabIndex = 51;
            this.labelPopis.Text = "Trieda";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(280, 408);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(160, 23);
            this.btnOK.TabIndex = 52;
            this.btnOK.Text = "OK, zapamätať zmeny";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(448, 408);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Zrušiť";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkAjTypPredmetu
            // 
            this.checkAjTypPredmetu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.checkAjTypPredmetu.Checked = true;
            this.checkAjTypPredmetu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAjTypPredmetu.Location = new System.Drawing.Point(392, 8);
            this.checkAjTypPredmetu.Name = "checkAjTypPredmetu";
            this.checkAjTypPredmetu.Size = new System.Drawing.Size(136, 16);
            this.checkAjTypPredmetu.TabIndex = 54;
            this.checkAjTypPredmetu.Text = "Nastaviť typ predmetu";
            this.checkAjTypPredmetu.CheckedChanged += new System.EventHandler(this.checkAjTypPredmetu_CheckedChanged);
            // 
            // comboPolrok
            // 
            this.comboPolrok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.comboPolrok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPolrok.Location = new System.Drawing.Point(304, 6);
            this.comboPolrok.Name = "comboPolrok";
            this.comboPolrok.Size = new System.Drawing.Size(80, 21);
            this.comboPolrok.TabIndex = 55;
            this.comboPolrok.SelectedIndexChanged += new System.EventHandler(this.comboPolrok_SelectedIndexChanged);
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomoc.Location = new System.Drawing.Point(8, 416);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(56, 16);
            this.linkPomoc.TabIndex = 56;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // btnOznacitZiakov
            // 
            this.btnOznacitZiakov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOznacitZiakov.Location = new System.Drawing.Point(72, 408);
            this.btnOznacitZiakov.Name = "btnOznacitZiakov";
            this.btnOznacitZiakov.Size = new System.Drawing.Size(200, 23);
            this.btnOznacitZiakov.TabIndex = 57;
            this.btnOznacitZiakov.Text = "Označiť žiakov, čo majú predmet";
            this.btnOznacitZiakov.Click += new System.EventHandler(this.btnOznacitZiakov_Click);
            // 
            // btnKopirovat
            // 
            this.btnKopirovat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKopirovat.Location = new System.Drawing.Point(280, 376);
            this.btnKopirovat.Name = "btnKopirovat";
            this.btnKopirovat.Size = new System.Drawing.Size(240, 23);
            this.btnKopirovat.TabIndex = 58;
            this.btnKopirovat.Text = "Načítať z minulého roku";
            this.btnKopirovat.Click += new System.EventHandler(this.btnKopirovat_Click);
            // 
            // frmStudentPredmet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(536, 438);
            this.Controls.Add(this.btnKopirovat);
            this.Controls.Add(this.btnOznacitZiakov);
            this.Controls.Add(this.comboPolrok);
            this.Controls.Add(this.checkAjTypPredmetu);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelPopis);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.linkPomoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 300);
            this.Name = "frmStudentPredmet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Príslušnosť žiakov k učiteľom a k predmetom";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmStudentPredmet_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region metódy
        /// <summary>
        /// naplní hlavičku formu a grid so žiakmi podľa parametra
        /// </summary>
        /// <param name="policko"></param>
        public void InitPolicko(ZTPUpolicko policko)
        {
            // Stored first, so a later call with null or a subject-less cell replaces the previous
            // cell instead of leaving it active.
            m_policko = policko;
            // With no cell to show, the form is only hidden, and the grid keeps whatever it held
            // from the previous cell.
            if (m_policko == null)
            {
                // netreba sa tym zaoberat
                this.Visible = false;
                return;
            }
            // A non-positive PredmetID or a class without the subject also just hides the form. No
            // grid is built for such cells.
            if (m_policko.PredmetID <= 0 || m_policko.TriedaMaPredmet == false)
            {
                // netreba sa tym zaoberat
                this.Visible = false;
                return;
            }
            // The caption is built from the class name for the current year, followed by the
            // subject name.
            MainDataSet.TriedaRow rowTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(m_policko.TriedaID, m_Form.m_CurrentYear);
            labelPopis.Text = "Trieda: " + m_Form.m_DataFormat.GetTriedaMeno(rowTrieda);
            MainDataSet.PredmetRow rowPredmet = m_Form.GetDataSet().Predmet.FindByPredmetID(m_policko.PredmetID);
            labelPopis.Text += ", predmet: " + m_Form.m_DataFormat.GetPredmetMeno(rowPredmet);

            // The type column is offered only when the class has more than one subject type. With
            // a single type or a null list, AjTypPredmetu stays false whatever the checkbox shows.
            checkAjTypPredmetu.Enabled = (m_policko.TypyPredmetovVTriede != null && m_policko.TypyPredmetovVTriede.Length > 1);

            // Built only after the checkbox's Enabled state is set, because the fill decides from
            // AjTypPredmetu whether to add the TypPredmetu column.
            FillDataGridZiaci();

            this.Visible = true;
            this.BringToFront();
        }
        /// <summary>
        /// setne flag zmien
        /// </summary>
        public void SetModifiedFlag()
        {
            // Hides the "mark students" button while edits are unsaved. That button reads the
            // stored StudentPredmet rows, which do not yet include the grid's edits.
            if (m_bModified == false)
            {
                m_bModified = true;
                this.btnOznacitZiakov.Visible = false;
            }
        }
        /// <summary>
        /// vycisti flag zmien
        /// </summary>
        public void ClearModifiedFlag()
        {
            // Called at the end of each fill, so a freshly loaded grid always shows the button
            // again.
            if (m_bModified == true)
            {
                m_bModified = false;
                this.btnOznacitZiakov.Visible = true;
            }
        }
        public void FillDataGridZiaci()
        {
            // Takes both the students and their subject records from the current year. This is the
            // path used by InitPolicko and by both change handlers.
            FillDataGridZiaci(m_Form.m_CurrentYear, m_Form.m_CurrentYear);
        }
        /// <summary>
        /// YearIDstudenti chooses the class roster and the class row. YearIDprislusnost chooses the
        /// StudentPredmet and Znamky rows that decide the marks. btnKopirovat passes the year
        /// before the current one as the second argument to preload last year's marks.
        /// </summary>
        public void FillDataGridZiaci(int YearIDstudenti, int YearIDprislusnost)
        {
            DateTime BeginTime = DateTime.Now;

            grid.DataBindings.Clear();
            
            m_Form.BeginWaitCursor();

            // The half-year combo matters only to the type column, so it is shown only when that
            // column will be built.
            comboPolrok.Visible = (checkAjTypPredmetu.Enabled && checkAjTypPredmetu.Checked);

            // A new table is built on every call instead of reusing the old one. Any unsaved grid
            // edits are therefore discarded by a refill.
            m_DSZiaci = new System.Data.DataSet("DSZiaci");
            DataTable tZiaci = new DataTable("tZiaci");
            DataColumn colStudentID = new DataColumn("StudentID", typeof(Int32));
            DataColumn colStudentMeno = new DataColumn("StudentMeno", typeof(string));
            DataColumn colOdbor = new DataColumn("Odbor", typeof(string));
            tZiaci.Columns.Add(colStudentID);
            tZiaci.Columns.Add(colStudentMeno);
            tZiaci.Columns.Add(colOdbor);
            // The Odbor column stays hidden unless this flag is set and the class turns out to
            // have several fields.
            m_zobrazovatOdbor = MainForm.m_reg2011cached;
            
            m_DSZiaci.Tables.Add(tZiaci);

            // May be null for the requested year. The field fallback below checks for that.
            MainDataSet.TriedaRow rTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(m_policko.TriedaID, YearIDstudenti);
            
            MainDataSet.StudentDataTable tStudent = m_Form.GetDataSet().Student;
            // The roster is sorted by surname and then first name, and that order stays on screen
            // because automatic sorting is turned off later.
            MainDataSet.StudentRow[] rStudenty = (MainDataSet.StudentRow[])tStudent.Select("YearID=" + YearIDstudenti + " and TriedaID=" + m_policko.TriedaID, "p_priezvisko,p_meno");
            
            // Adds one string column per teacher of the cell, named "Ucitel" plus the teacher ID.
            // AddCustomDataTableStyle, Save and the handlers all rebuild this name to find the
            // column again.
            foreach (ZTPUpolickoUcitel pUcitel in m_policko.m_polickoUcitel)
            {
                DataColumn col = new DataColumn("Ucitel" + pUcitel.UcitelID.ToString(), typeof(string));
                tZiaci.Columns.Add(col);
            }

            {
                // The NemaPredmet column is always added after the teacher columns. TypPredmetu is
                // added last, and only when AjTypPredmetu is true at fill time.
                DataColumn colNemaPredmet = new DataColumn("NemaPredmet", typeof(string));
                tZiaci.Columns.Add(colNemaPredmet);

                // Save and the handlers test AjTypPredmetu again before touching TypPredmetu.
                // Since every change of the checkbox or combo refills the grid, the column exists
                // exactly when those checks pass.
                if (AjTypPredmetu)
                {
                    DataColumn colTypPredmetu = new DataColumn("TypPredmetu", typeof(string));
                    tZiaci.Columns.Add(colTypPredmetu);
                }

                // Used only as a set of the distinct non-zero field IDs in the class. Its count
                // decides below whether the Odbor column is shown.
                Hashtable htOdbor = new Hashtable();

                foreach (MainDataSet.StudentRow rStudent in rStudenty)
                {
                    int StudentID = rStudent.StudentID;
                    // Students for which FiltrujOdidenehoZiaka returns true get no grid row, so
                    // Save never touches their records.
                    if (m_Form.FiltrujOdidenehoZiaka(rStudent, null, PrerusenieParameter.planovanyPrestupNaKonkretnuTriedu))
                    {
                        continue;
                    }
                    DataRow rZiak = tZiaci.NewRow();
                    rZiak["StudentID"] = StudentID;
                    rZiak["StudentMeno"] = m_Form.m_DataFormat.GetStudentNameFull(rStudent);

                    // A student without their own field (null or 0) falls back to the class's
                    // field. If both are missing, OdborID stays 0 and the Odbor cell stays empty.
                    int OdborID = 0;
                    if (!rStudent.IsOdborIDNull())
                    {
                        OdborID = rStudent.OdborID;
                    }
                    if (OdborID == 0)
                    {
                        // pouzijeme odbor triedy
                        if (rTrieda != null)
                        {
                            if (!rTrieda.IsOdborIDNull())
                            {
                                OdborID = rTrieda.OdborID;
                            }
                        }
                    }
                    if (OdborID != 0)
                    {
                        // For example, if every student resolves to field 5, the set has one entry
                        // and the column stays hidden. Fields 5 and 7 give two entries, and the
                        // column is shown when the registration flag allows it.
                        htOdbor[OdborID] = true; // indikuje, ze v triede je viacero odborov
                        MainDataSet.OdborRow rOdbor = m_Form.GetDataSet().Odbor.FindByOdborID(OdborID);
                        if (rOdbor != null)
                        {
                            // Joins code, specialization code, name and specialization, trimming
                            // after each step. Empty parts therefore leave no stray spaces: with
                            // only a code and a name present, the text is "code name".
                            rZiak[colOdbor] =
                                (((rOdbor["Kod"].ToString() + " " + rOdbor["p_zameranie_kod"].ToString()).Trim() + " " + 
                                rOdbor["Nazov"].ToString()).Trim() + " " + rOdbor["p_zameranie"].ToString()).Trim();
                        }
                    }

                    // naplnit hodnoty buniek pre ucitelov
                    foreach (ZTPUpolickoUcitel pUcitel in m_policko.m_polickoUcitel)
                    {
                        // Every teacher cell starts marked. It is cleared below only when a
                        // visible StudentPredmet row exists for that student and teacher, so a
                        // mark means there is no such row.
                        rZiak["Ucitel" + pUcitel.UcitelID.ToString()]
                            = OZNAC;  // kolacik
                    }

                    MainDataSet.StudentPredmetDataTable tsp = m_Form.GetDataSet().StudentPredmet;
                    // The filter string is built from integer IDs, so it needs no quoting.
                    MainDataSet.StudentPredmetRow[] studPredmety = (MainDataSet.StudentPredmetRow[])tsp.Select(
                        "StudentID=" + StudentID + " AND " + 
                        "PredmetID=" + m_policko.PredmetID + " AND " +
                        "YearID=" + YearIDprislusnost);

                    // prejst vsetky riadky zodpovedajuce struktura[i, j]
                    bool bNemaPredmet = false;
                    // A student with no rows for this subject and year keeps all teacher cells
                    // marked and an empty NemaPredmet cell.
                    if (studPredmety != null && studPredmety.Length > 0)
                    {
                        foreach (MainDataSet.StudentPredmetRow rstudPredmet in studPredmety)
                        {
                            int UcitelID = rstudPredmet.UcitelID;
                            // Rows whose teacher ID equals Const.STUDENT_PREDMET_NEMA drive the
                            // NemaPredmet column. Rows for teachers outside this cell are skipped
                            // through the MaUcitela check.
                            if (UcitelID == Const.STUDENT_PREDMET_NEMA)
                            {
                                if (rstudPredmet.Isp_uci_saNull() ||
                                    rstudPredmet.p_uci_sa == 0)
                                {
                                    // zaznam nie je oznaceny ako skryty
                                    rZiak["NemaPredmet"] = OZNAC;
                                    bNemaPredmet = true;
                                }
                            }
                            else if (m_policko.MaUcitela(UcitelID))
                            {
                                // Rows with a non-zero p_uci_sa are ignored both here and in the
                                // NemaPredmet branch above.
                                if (rstudPredmet.Isp_uci_saNull() ||
                                    rstudPredmet.p_uci_sa == 0)
                                {
                                    // zaznam nie je oznaceny ako skryty
                                    rZiak["Ucitel" + UcitelID.ToString()] = System.DBNull.Value;
                                }
                            }
                        }
                    }
                    // A visible NemaPredmet row overrides the teacher rows: all teacher cells are
                    // cleared, and no subject type is filled in.
                    if (bNemaPredmet)
                    {
                        foreach (ZTPUpolickoUcitel pUcitel in m_policko.m_polickoUcitel)
                        {
                            rZiak["Ucitel" + pUcitel.UcitelID.ToString()] = System.DBNull.Value;
                        }
                    }
                    else
                    {
                        // The type is read only for students who have the subject.
                        if (AjTypPredmetu)
                        {
                            MainDataSet.ZnamkyRow rznamka = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(m_policko.PredmetID, StudentID, YearIDprislusnost);
                            const int tt_TYP_OBA = 0;
                            const int tt_TYP1 = 1;
                            const int tt_TYP2 = 2;
                            // Selects which grade-row field supplies the type, using the combo
                            // values 0, 1 and 2 described in the constructor.
                            int TYP_k_vyhladaniu = Polrok;

                            // Used when there is no grade row, or when the selected half-year
                            // field is null.
                            xTrPr.PredmetTyp eTyp = m_policko.DefaultPredmetTyp;
                            if (rznamka != null)
                            {
                                // With "both half-years" selected, Typ2 wins when set. For
                                // example, Typ1 = 1 and Typ2 = 2 show type 2, while Typ1 = 1 with
                                // Typ2 null shows type 1.
                                if (TYP_k_vyhladaniu == tt_TYP1)
                                {
                                    if (!rznamka.IsTyp1Null())
                                    {
                                        eTyp = (xTrPr.PredmetTyp)rznamka.Typ1;
                                    }
                                }
                                else if (TYP_k_vyhladaniu == tt_TYP2)
                                {
                                    if (!rznamka.IsTyp2Null())
                                    {
                                        eTyp = (xTrPr.PredmetTyp)rznamka.Typ2;
                                    }
                                }
                                else if (TYP_k_vyhladaniu == tt_TYP_OBA)
                                {
                                    // pri oboch polrokoch ma prednost typ z 2. polroka
                                    if (!rznamka.IsTyp2Null())
                                    {
                                        eTyp = (xTrPr.PredmetTyp)rznamka.Typ2;
                                    }
                                    else if (!rznamka.IsTyp1Null())
                                    {
                                        eTyp = (xTrPr.PredmetTyp)rznamka.Typ1;
                                    }
                                }
                            }

                            // An undefined type leaves the cell as DBNull, which Save treats as
                            // "no type to store".
                            if (eTyp != xTrPr.PredmetTyp.TypNedefinovany)
                            {
                                rZiak["TypPredmetu"] = xTrPr.GetTypString(eTyp);
                            }
                        }
                    }
                    tZiaci.Rows.Add(rZiak);
                }

                // Zero or one distinct field hides the column even when the registration flag
                // allowed it.
                if (htOdbor.Count <= 1)
                {
                    m_zobrazovatOdbor = false;
                }

                // Keeps StudentID out of the column mapping. AddCustomDataTableStyle also hides
                // the grid column, while Save and the handlers still read the value from each row.
                m_DSZiaci.Tables["tZiaci"].Columns["StudentID"].ColumnMapping = MappingType.Hidden;

                grid.Visible = true;
                // Binding comes after all rows are added, so the grid builds its structure from
                // the finished table.
                grid.SetDataBinding(m_DSZiaci, "tZiaci");

                // Freeze the StudentMeno column.
                grid.FrozenColumns = 2;

                // Keeps the surname order from the Select. A header click then toggles the whole
                // column instead of sorting it.
                grid.AutomaticSort = false;
                
                grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
                grid.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
                grid.GroupByBoxVisible = false;
                grid.AllowColumnDrag = false;
                // Direct typing in the grid is turned off. Cell values change only through the
                // double-click, space-key and header-click handlers.
                grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;

                // Must run after SetDataBinding, because it calls RetrieveStructure on the bound
                // table.
                AddCustomDataTableStyle();
                // Marks all built rows as unchanged. Save does not depend on row states, because
                // it walks every row.
                tZiaci.AcceptChanges();

                m_Form.EndWaitCursor();

                DateTime EndTime = DateTime.Now;
                System.Console.WriteLine("FillDataGridZiaci: " + (EndTime - BeginTime).TotalSeconds);
                // Any fill counts as a clean state, including the fill from last year's records in
                // btnKopirovat, even though nothing has been saved yet.
                ClearModifiedFlag();
            }
        }

        private void AddCustomDataTableStyle()
        {
            // Regenerates the grid columns from the bound table. The loop below then styles each
            // column by its DataMember.
            grid.RetrieveStructure();

            for (int nCol = 0; nCol < grid.CurrentTable.Columns.Count; nCol++)
            {
                GridEXColumn col = grid.CurrentTable.Columns[nCol];
                // The StudentID column is hidden in the grid in addition to its Hidden column
                // mapping.
                if (col.DataMember == "StudentID")
                {
                    col.Visible = false; // studentID do gridu nepozadujeme
                }
                else if (col.DataMember == "StudentMeno")
                {
                    col.EditType = EditType.NoEdit;
                    col.Caption = "Meno";
                    col.Width = 150;
                }
                else if (col.DataMember == "Odbor")
                {
                    // The Odbor column is still given a caption and width when hidden, so only its
                    // visibility depends on the flag.
                    if (m_zobrazovatOdbor == false)
                    {
                        col.Visible = false;
                    }
                    col.EditType = EditType.NoEdit;
                    col.Caption = "Odbor a zameranie";
                    col.Width = 150;
                }
                else if (col.DataMember == "NemaPredmet")
                {
                    col.Caption = "Nemá predmet";
                    col.Width = 90;
                    col.TextAlignment = TextAlignment.Center;
                    col.AggregateFunction = AggregateFunction.None;
                }
                else if (col.DataMember == "TypPredmetu")
                {
                    col.Caption = "Typ predmetu";
                    col.Width = 90;
                    col.TextAlignment = TextAlignment.Center;
                    col.AggregateFunction = AggregateFunction.None;
                }
                else if (col.DataMember != null && col.DataMember.StartsWith("Ucitel"))
                {
                    // Recovers the teacher ID from the "Ucitel" + ID column name built in
                    // FillDataGridZiaci. If the teacher row is not found, the column keeps its
                    // default caption and style.
                    int ucitelID = int.Parse(col.DataMember.Substring("Ucitel".Length));
                    MainDataSet.UcitelRow rUcitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelID);
                    if (rUcitel != null)
                    {
                        // Prefers the teacher's short code as the header and falls back to the
                        // surname when the code is empty. The full name with titles goes into the
                        // cell tooltip.
                        col.Caption = rUcitel["p_skratka"].ToString().Trim();
                        if (col.Caption == "")
                        {
                            col.Caption = rUcitel["p_priezvisko"].ToString().Trim();
                        }
                        col.EditType = EditType.TextBox;
                        col.Width = 55;
                        col.TextAlignment = TextAlignment.Center;
                        col.CellToolTipText = m_Form.m_DataFormat.GetUcitelNameTitulyFull(rUcitel);
                        col.CellToolTip = CellToolTip.UseCellToolTipText;
                        // Together with the total row enabled below, each teacher column shows a
                        // count of its non-empty cells, that is, of its marked students.
                        col.AggregateFunction = AggregateFunction.ValueCount;
                    }
                }
            }

            // The total row is what displays the per-teacher ValueCount sums.
            grid.TotalRow = InheritableBoolean.True;

        }

        /// <summary>
        /// vrati true, ak checkbok existuje a je checknuty
        /// </summary>
        public bool AjTypPredmetu
        {
            get
            {
                // Requires both the checkbox and its Enabled state, which InitPolicko grants only
                // for classes with more than one subject type.
                return (checkAjTypPredmetu.Enabled && checkAjTypPredmetu.Checked);
            }
        }
        /// <summary>
        /// vrati obsah comboboxu s polrokom
        /// </summary>
        public int Polrok
        {
            get
            {
                // Returns 0, 1 or 2 from the selected combo item. The constructor selects index 0,
                // so SelectedItem is set from the start.
                return ((MainTools.ComboItem)comboPolrok.SelectedItem).mValue;
            }
        }

        /// <summary>
        /// Uloženie zmien do databázy
        /// </summary>
        private void Save()
        {
            // Collects whether any StudentPredmet row was added, deleted or unhidden. Only then
            // are the table written back, reloaded and the cell refreshed.
            bool zaznamyNaUpdate = false;
            DataTable tz = m_DSZiaci.Tables["tZiaci"];

            // ukladanie z tabulky do databázy
            // poprechadzanie stĺpcov ucitelov
            foreach (ZTPUpolickoUcitel pUcitel in m_policko.m_polickoUcitel)
            {
                // A teacher column counts as full when no row has a DBNull cell in it. An empty
                // table also counts as full, and the deletion loop then has no rows to visit.
                bool plny = true;
                foreach (DataRow rzia in tz.Rows)
                {
                    if (rzia["Ucitel" + pUcitel.UcitelID.ToString()] == System.DBNull.Value)
                    {
                        plny = false;
                        break;
                    }
                }
                // When every student is marked, any StudentPredmet row for this teacher is
                // deleted. This leaves the teacher with no rows at all for this subject and year.
                if (plny)
                {
                    // všetci majú kolaček, teda záznamy s konkretnym ucitelom netreba
                    foreach (DataRow rzia in tz.Rows)
                    {
                        int StudentID = (int)rzia["StudentID"];
                        MainDataSet.StudentPredmetRow pstudPredmet = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(m_policko.PredmetID, StudentID, pUcitel.UcitelID, m_Form.m_CurrentYear);
                        if (pstudPredmet != null)
                        {
                            // zaznam s konkretnym ucitelom zmazeme
                            pstudPredmet.Delete();
                            zaznamyNaUpdate = true;
                        }
                    }
                }
                else
                {
                    // Otherwise each row is reconciled on its own. An empty cell needs a visible
                    // row for this teacher, and a marked cell needs none.
                    foreach (DataRow rzia in tz.Rows)
                    {
                        MainDataSet.StudentPredmetRow pstudPredmet = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(m_policko.PredmetID, (int)rzia["StudentID"], pUcitel.UcitelID, m_Form.m_CurrentYear);
                        // Records are always written for the current year, even when the grid was
                        // loaded from last year's records by btnKopirovat.
                        if (rzia["Ucitel" + pUcitel.UcitelID.ToString()] == System.DBNull.Value)
                        {
                            if (pstudPredmet == null)
                            {
                                zaznamyNaUpdate = true;
                                // pridat
                                pstudPredmet = m_Form.GetDataSet().StudentPredmet.NewStudentPredmetRow();
                                pstudPredmet.StudentID = (int)rzia["StudentID"];
                                pstudPredmet.YearID = m_Form.m_CurrentYear;
                                pstudPredmet.UcitelID = pUcitel.UcitelID;
                                pstudPredmet.PredmetID = m_policko.PredmetID;
                                m_Form.GetDataSet().StudentPredmet.AddStudentPredmetRow(pstudPredmet);
                            }
                            // An existing row that is hidden (null or non-zero p_uci_sa) is made
                            // visible again instead of adding a duplicate. A new row has a null
                            // p_uci_sa, so it also passes this check and gets 0.
                            if (pstudPredmet.Isp_uci_saNull() ||
                                pstudPredmet.p_uci_sa != 0)
                            {
                                zaznamyNaUpdate = true;
                                pstudPredmet.p_uci_sa = 0; // zaznam chceme ZOBRAZIT
                            }
                        }
                        else if (pstudPredmet != null)
                        {
                            // zaznam s konkretnym ucitelom zmazeme
                            pstudPredmet.Delete();
                            zaznamyNaUpdate = true;
                        }
                    }
                }
            }
            // spravit to iste s tym nemá predmet
            {
                // Set whenever a valid type is found for a student, even if it equals the stored
                // one. Znamky is then written and reloaded.
                bool zmenenyTypPredmetu = false;

                foreach (DataRow rzia in tz.Rows)
                {
                    int StudentID = (int)rzia["StudentID"];
                    MainDataSet.StudentPredmetRow pstudPredmet = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(m_policko.PredmetID, StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
                    // An empty NemaPredmet cell means the student has the subject. Any "no
                    // subject" row is deleted, and the type may be stored.
                    if (rzia["NemaPredmet"] == System.DBNull.Value)
                    {
                        if (pstudPredmet != null)
                        {
                            // zaznam s nema mal byt oznaceny, tak zmazeme
                            pstudPredmet.Delete();
                            zaznamyNaUpdate = true;
                        }
                        // Types are stored only for students who have the subject.
                        if (AjTypPredmetu)
                        {
                            // nastavit aj typ predmetu
                            string sTyp = rzia["TypPredmetu"].ToString();
                            xTrPr.PredmetTyp eTyp = xTrPr.PredmetTyp.TypNedefinovany;
                            // Maps the displayed text back to a type by comparing it with
                            // GetTypString of each type in the class's list. Text that matches no
                            // listed type leaves the type undefined, and nothing is written.
                            for (int i = 0; i < m_policko.TypyPredmetovVTriede.Length; i++)
                            {
                                if (xTrPr.GetTypString(m_policko.TypyPredmetovVTriede[i]) == sTyp)
                                {
                                    eTyp = m_policko.TypyPredmetovVTriede[i];
                                    break;
                                }
                            }
                            // Only defined types reach the Znamky table, so an empty type cell
                            // never clears a stored type.
                            if (eTyp != xTrPr.PredmetTyp.TypNedefinovany)
                            {
                                zmenenyTypPredmetu = true;
                                const int tt_TYP_OBA = 0;
                                const int tt_TYP1 = 1;
                                const int tt_TYP2 = 2;

                                // A missing grade row for the current year is created with only
                                // its key fields and then given the type.
                                MainDataSet.ZnamkyRow rznamka = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(m_policko.PredmetID, StudentID, m_Form.m_CurrentYear);
                                if (rznamka == null)
                                {
                                    rznamka = m_Form.GetDataSet().Znamky.NewZnamkyRow();
                                    rznamka.PredmetID = m_policko.PredmetID;
                                    rznamka.StudentID = StudentID;
                                    rznamka.YearID = m_Form.m_CurrentYear;
                                    m_Form.GetDataSet().Znamky.AddZnamkyRow(rznamka);
                                }
                                int TYP_k_vyhladaniu = Polrok;
                                // "Both half-years" writes the same type into Typ1 and Typ2.
                                // Values 1 and 2 write only the matching field.
                                if (TYP_k_vyhladaniu == tt_TYP_OBA)
                                {
                                    rznamka.Typ2 = (int)eTyp;
                                    rznamka.Typ1 = (int)eTyp;
                                }
                                else if (TYP_k_vyhladaniu == tt_TYP1)
                                {
                                    rznamka.Typ1 = (int)eTyp;
                                }
                                else if (TYP_k_vyhladaniu == tt_TYP2)
                                {
                                    rznamka.Typ2 = (int)eTyp;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A marked NemaPredmet cell needs a visible row whose teacher ID is
                        // Const.STUDENT_PREDMET_NEMA. It is created when missing and unhidden when
                        // hidden.
                        if (pstudPredmet == null)
                        {
                            zaznamyNaUpdate = true;
                            // pridat zaznam
                            pstudPredmet = m_Form.GetDataSet().StudentPredmet.NewStudentPredmetRow();
                            pstudPredmet.StudentID = (int)rzia["StudentID"];
                            pstudPredmet.YearID = m_Form.m_CurrentYear;
                            pstudPredmet.UcitelID = Const.STUDENT_PREDMET_NEMA;
                            pstudPredmet.PredmetID = m_policko.PredmetID;
                            m_Form.GetDataSet().StudentPredmet.AddStudentPredmetRow(pstudPredmet);
                        }
                        // A new row has a null p_uci_sa and is set to 0 here, the same as a hidden
                        // existing row.
                        if (pstudPredmet.Isp_uci_saNull() ||
                            pstudPredmet.p_uci_sa != 0)
                        {
                            // nastavit SA na viditelny
                            zaznamyNaUpdate = true;
                            pstudPredmet.p_uci_sa = 0;
                        }
                    }
                }
                // Writes StudentPredmet and reloads it before refreshing the cell in the main
                // schedule object, so the cell reflects the rows just stored.
                if (zaznamyNaUpdate)
                {
                    m_Form.m_DataManag.Update("StudentPredmet");
                    m_Form.m_DataManag.FillSimple("StudentPredmet");
                    m_Form.m_ZiakTriedaPredmetUcitel.UpdatePolicko(m_policko);
                }
                // Znamky is written separately and only after a type change, independently of the
                // StudentPredmet update.
                if (zmenenyTypPredmetu)
                {
                    m_Form.m_DataManag.UpdateZnamky();
                    m_Form.m_DataManag.FillZnamky();
                }
            }
        }


        #endregion

        #region events

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Saves before hiding, so the stored rows are current when the main grid regains
            // focus.
            Save();
            this.Visible = false;
            m_Form.GetMainGrid().Focus();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Hides without saving. The edited table stays in memory until the next fill replaces
            // it.
            this.Visible = false;
        }

        private void frmStudentPredmet_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close is cancelled and the form is hidden instead, keeping the instance alive
            // for the next InitPolicko call.
            e.Cancel = true;
            this.Visible = false;
        }


        /// <summary>
        /// handler pre dvojklik do gridu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_DoubleClick(object sender, System.EventArgs e)
        {
            // Also called from grid_KeyPress with null arguments, so it relies only on the grid's
            // current row and column.
            GridEXRow currentGridEXRow = grid.GetRow();
            if (currentGridEXRow == null)
            {
                return;
            }
            // Rows without a data row, such as the total row, are ignored.
            if (currentGridEXRow.DataRow == null)
            {
                return;
            }
            DataRow dr = ((DataRowView)currentGridEXRow.DataRow).Row;
            int zStudentID = (int)dr["StudentID"];
            GridEXColumn col = grid.CurrentColumn;
            if (col == null)
            {
                return;
            }
            // The flag is set before the column is checked.
            SetModifiedFlag();
            // Marking "no subject" clears every teacher cell and the type cell of that row,
            // matching how the fill shows students with a "no subject" row. Unmarking it restores
            // no teacher marks.
            if (col.DataMember == "NemaPredmet")
            {
                currentGridEXRow.BeginEdit();
                if (dr[col.DataMember].ToString() == "")
                {
                    dr[col.DataMember] = OZNAC;
                    foreach (ZTPUpolickoUcitel ucitel in m_policko.m_polickoUcitel)
                    {
                        dr["Ucitel" + ucitel.UcitelID.ToString()] = System.DBNull.Value;
                    }
                    if (AjTypPredmetu)
                    {
                        dr["TypPredmetu"] = System.DBNull.Value;
                    }
                }
                else
                {
                    dr[col.DataMember] = System.DBNull.Value;
                }
                currentGridEXRow.EndEdit();
            }
            else if (col.DataMember == "TypPredmetu")
            {
                // The type cycles only for students who have the subject and only when the class
                // lists at least one type.
                if (dr["NemaPredmet"].ToString() == "" && 
                    m_policko.TypyPredmetovVTriede.Length > 0)
                {
                    currentGridEXRow.BeginEdit();
                    string prve = dr[col.DataMember].ToString();
                    if (prve == "")
                    {
                        // An empty type becomes the first listed type.
                        dr[col.DataMember] = xTrPr.GetTypString(m_policko.TypyPredmetovVTriede[0]);
                    }
                    else
                    {
                        for (int i = 0; i < m_policko.TypyPredmetovVTriede.Length; i++)
                        {
                            if (xTrPr.GetTypString(m_policko.TypyPredmetovVTriede[i]) == prve)
                            {
                                // Advances to the next listed type and wraps around. With types A,
                                // B and C, A becomes B and C becomes A. Text not found in the list
                                // is left unchanged.
                                dr[col.DataMember] = xTrPr.GetTypString(m_policko.TypyPredmetovVTriede[(i + 1) % m_policko.TypyPredmetovVTriede.Length]);
                                break;
                            }
                        }
                    }
                    currentGridEXRow.EndEdit();
                }
            }
            else if (col.DataMember != null && col.DataMember.StartsWith("Ucitel"))
            {
                // A column name with a non-numeric suffix yields -1 and is not toggled.
                int ucitelID = MainTools.Tools.StrToInt(col.DataMember.Substring("Ucitel".Length), -1);
                if (ucitelID != -1)
                {
                    currentGridEXRow.BeginEdit();
                    // Marking a teacher cell clears the row's "no subject" mark, because a student
                    // with a teacher has the subject. Unmarking changes only this cell.
                    if (dr[col.DataMember].ToString() == "")
                    {
                        dr[col.DataMember] = OZNAC;
                        dr["NemaPredmet"] = System.DBNull.Value;
                    }
                    else
                    {
                        dr[col.DataMember] = System.DBNull.Value;
                    }
                    currentGridEXRow.EndEdit();
                }
            }
        }

        private void grid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The space key toggles the current cell the same way a double-click does.
            if (e.KeyChar == ' ')
            {
                grid_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// handler pre prepinanie nastavenia typu predmetu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkAjTypPredmetu_CheckedChanged(object sender, System.EventArgs e)
        {
            // Ignored during construction. After that, any change rebuilds the grid, because the
            // TypPredmetu column and its values depend on the checkbox.
            if (m_initializing)
                return;

            FillDataGridZiaci();
        }
        /// <summary>
        /// handler pre prepinanie polroka
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboPolrok_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_initializing)
                return;

            // A half-year change refills the type column from the other Typ field. Unsaved edits
            // in the grid are discarded.
            FillDataGridZiaci();
        }


        private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page for this form through the shared helper.
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1021);
        }

        private void btnOznacitZiakov_Click(object sender, System.EventArgs e)
        {
            if (m_Form.CheckRegistration2008(this) == false)
            {
                return;
            }

            // The form is hidden before the main form switches to the student list and selects
            // rows there.
            this.Visible = false;

            int TriedaID = m_policko.TriedaID;
            int PredmetID = m_policko.PredmetID;
            // The class is selected both before and after switching the main bar to the list item.
            m_Form.HT.SetSelectedTrieda(TriedaID);
            m_Form.MainBar_Select("ItemZoznam");
            m_Form.HT.SetSelectedTrieda(TriedaID);
            m_Form.GetMainGrid().SelectedItems.Clear();

            // Only record rows of the main grid are checked. Each one is matched to the stored
            // StudentPredmet rows of the current year, not to the grid of this form.
            GridEXRow[] rggg = m_Form.GetMainGrid().GetRows();
            foreach (GridEXRow rggg2 in rggg)
            {
                if (rggg2.RowType == RowType.Record)
                {
                    DataRowView drv = (DataRowView)rggg2.DataRow;
                    int StudentID = (int)drv["StudentID"];
                    MainDataSet.StudentPredmetRow rSP = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID, StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
                    // A student is selected when they have no visible "no subject" row for this
                    // subject: either no row, or a row whose p_uci_sa is null or non-zero.
                    if (rSP == null || rSP.Isp_uci_saNull() || rSP.p_uci_sa != 0)
                    {
                        m_Form.GetMainGrid().SelectedItems.Add(rggg2.Position);
                    }
                }
            }
        }
        private void btnKopirovat_Click(object sender, System.EventArgs e)
        {
            if (m_Form.CheckRegistrationAndAdmin(2009, this) == false)
            {
                return;
            }

            // Loads StudentPredmet and Znamky for all years, so the Select and Find calls in the
            // fill can reach the previous year's rows.
            m_Form.m_DataManag.FillStudentPredmetAllYears();
            m_Form.m_DataManag.FillZnamkyAllYears();

            // Uses the current roster but marks and types from the year ID one lower. Nothing is
            // stored until Save, which writes those marks into the current year.
            FillDataGridZiaci(m_Form.m_CurrentYear, m_Form.m_CurrentYear - 1);
        }

        /// <summary>
        /// Pri kliknuti myšou k titulku stĺpca sa higlighted zmeni všetkým v stĺpci
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            if (m_Form.CheckRegistration2010(this) == false)
            {
                return;
            }

            // The name, field and type columns do not toggle. Only the teacher and "no subject"
            // columns flip as a whole.
            if (e.Column.DataMember == "Odbor" || e.Column.DataMember == "TypPredmetu" ||
                e.Column.DataMember == "StudentMeno")
            {
                // na toto neklikame
                return;
            }
            GridEXRow[] rggg = grid.GetRows();
            if (rggg != null && rggg.Length > 0)
            {
                SetModifiedFlag();
                // The new value is the opposite of the first row's value. If the first row is
                // empty, every row gets the mark; if it is marked, every row is cleared, whatever
                // the other rows held.
                DataRow dr = ((DataRowView)rggg[0].DataRow).Row;
                object newValue = dr[e.Column.DataMember];
                if (newValue.ToString() == "")
                {
                    newValue = OZNAC;
                }
                else
                {
                    newValue = System.DBNull.Value;
                }
                foreach (GridEXRow rggg2 in rggg)
                {
                    rggg2.BeginEdit();
                    dr = ((DataRowView)rggg2.DataRow).Row;
                    dr[e.Column.DataMember] = newValue;
                    // Marking the whole "no subject" column clears all teacher and type cells, the
                    // same as a double-click on each row. Clearing the column leaves the teacher
                    // cells empty.
                    if (e.Column.DataMember == "NemaPredmet")
                    {
                        if (newValue.ToString() == OZNAC)
                        {
                            foreach (ZTPUpolickoUcitel ucitel in m_policko.m_polickoUcitel)
                            {
                                dr["Ucitel" + ucitel.UcitelID.ToString()] = System.DBNull.Value;
                            }
                            if (AjTypPredmetu)
                            {
                                dr["TypPredmetu"] = System.DBNull.Value;
                            }
                        }
                    }
                    rggg2.EndEdit();
                }
            }
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only a right-click on a cell opens the menu. Other grid areas are ignored.
                GridArea area = grid.HitTest(e.X, e.Y);

                if (area == GridArea.Cell)
                {
                    ButtonItem btn;

                    // vytvorime celé menu
                    ButtonItem bt = new ButtonItem();
                    // Stays 0 for columns other than teacher columns. This choice switches the
                    // menu between subject-wide items and items for one teacher.
                    int ucitelID = 0;
                    string ucitel = "";
                    if (grid.CurrentColumn != null && grid.CurrentColumn.DataMember != null &&
                        grid.CurrentColumn.DataMember.StartsWith("Ucitel"))
                    {
                        ucitel = grid.CurrentColumn.Caption;
                        ucitelID = MainTools.Tools.StrToInt(grid.CurrentColumn.DataMember.Substring("Ucitel".Length), -1);
                        MainDataSet.UcitelRow rUcitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelID);
                        if (rUcitel != null)
                        {
                            ucitel = m_Form.m_DataFormat.GetUcitelNameTitulyFull(rUcitel);
                        }
                    }
                    // The item names carry the command that item_Click parses: the prefix
                    // "Oznacit" or "Checknut", an optional "Nie", then "Predmet" or "Ucitel" with
                    // the teacher ID.
                    if (ucitelID == 0)
                    {
                        btn = new ButtonItem("OznacitPredmet");
                        btn.Text = "Označiť v zozname žiakov, čo majú predmet";
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);

                        btn = new ButtonItem("OznacitNiePredmet");
                        btn.Text = "Označiť v zozname žiakov, čo nemajú predmet";
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);
                    }
                    if (ucitelID != 0)
                    {
                        // The teacher ID is appended to the name, so item_Click can read it back
                        // from the part after "Ucitel".
                        btn = new ButtonItem("OznacitUcitel" + ucitelID);
                        btn.Text = "Označiť v zozname žiakov, čo majú predmet u učiteľa: " + ucitel;
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);

                        btn = new ButtonItem("OznacitNieUcitel" + ucitelID);
                        btn.Text = "Označiť v zozname žiakov, čo nemajú predmet u učiteľa: " + ucitel;
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);
                    }

                    if (ucitelID == 0)
                    {
                        btn = new ButtonItem("ChecknutPredmet");
                        btn.Text = "Nastaviť označenie v zozname žiakov, čo majú predmet";
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);

                        btn = new ButtonItem("ChecknutNiePredmet");
                        btn.Text = "Nastaviť označenie v zozname žiakov, čo nemajú predmet";
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);
                    }
                    if (ucitelID != 0)
                    {
                        btn = new ButtonItem("ChecknutUcitel" + ucitelID);
                        btn.Text = "Nastaviť označenie v zozname žiakov, čo majú predmet u učiteľa: " + ucitel;
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);

                        btn = new ButtonItem("ChecknutNieUcitel" + ucitelID);
                        btn.Text = "Nastaviť označenie v zozname žiakov, čo nemajú predmet u učiteľa: " + ucitel;
                        btn.Click += new System.EventHandler(this.item_Click);
                        bt.SubItems.Add(btn);
                    }

                    // pridame to kontextove menu do hlavného formulara
                    m_Form.dotNetBarManager.RegisterPopup(bt);
                    // zobrazime contextove menu
                    bt.PopupMenu(MousePosition);
                }
            }
        }
        private void item_Click(object sender, System.EventArgs e)
        {
            if (m_Form.CheckRegistration2013(this) == false)
            {
                return;
            }

            // With unsaved edits, Yes saves first, No continues with the stored rows as they are,
            // and Cancel stops the action. The marking below reads only stored StudentPredmet
            // rows.
            if (m_bModified)
            {
                DialogResult dr = evberaMessageBox.Show(this, "Niektoré údaje boli zmenené. Majú sa uložiť pred označovaním žiakov?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    Save();
                }
                else if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The command is decoded from the clicked item's name. For example,
            // "ChecknutNieUcitel17" sets bChecknut = true, bOznacit = false and UcitelID = 17,
            // while "OznacitPredmet" gives false, true and 0.
            string command = ((ButtonItem)sender).Name;
            bool bChecknut = false;
            bool bOznacit = true;
            int UcitelID = 0;
            // Only the prefix is removed here. The rest of the name is still needed for the checks
            // that follow.
            if (command.StartsWith("Oznacit"))
            {
                command = command.Substring("Oznacit".Length);
                bChecknut = false;
            }
            else if (command.StartsWith("Checknut"))
            {
                command = command.Substring("Checknut".Length);
                bChecknut = true;
            }
            // Removing "Nie" leaves "Predmet" or "Ucitel" plus an ID for the next check.
            if (command.Contains("Nie"))
            {
                bOznacit = false;
                command = command.Replace("Nie", "");
            }
            // A name without "Ucitel" keeps UcitelID at 0, which makes OznacitTohto test only the
            // "no subject" row.
            if (command.StartsWith("Ucitel"))
            {
                UcitelID = MainTools.Tools.StrToInt(command.Substring("Ucitel".Length), 0);
            }

            int TriedaID = m_policko.TriedaID;
            int PredmetID = m_policko.PredmetID;
            
            // The "Checknut" commands add matching students to the main form's stored selection
            // and turn on the selector display first when it is off.
            if (bChecknut)
            {
                // oznacit v zázname o žiakoch, ktorí chodia do triedy
                if (controlHlavneAgendoveOkno.m_bMainGridShowSelektor == false)
                {
                    // Sets the static display flag and then refreshes the selector buttons, so the
                    // stored selection becomes visible.
                    controlHlavneAgendoveOkno.m_bMainGridShowSelektor = true;
                    m_Form.HAO.UpdateSelektorButtonsUI();
                }
                int pocet = 0;
                
                // Filters by TriedaID and the current year, so only current members of the class
                // are tested.
                foreach (System.Data.DataRow r in m_Form.GetDataSet().Student.Select("YearID=" + m_Form.m_CurrentYear + " and TriedaID=" + TriedaID))
                {
                    MainDataSet.StudentRow rStudent = (MainDataSet.StudentRow)r;

                    // The same test as the list-marking branch, applied to the class roster
                    // instead of the main grid's rows.
                    bool bOznacitTohto = OznacitTohto(rStudent.StudentID, PredmetID, UcitelID, bOznacit);

                    if (bOznacitTohto)
                    {
                        pocet++;
                        m_Form.HAO.StoreToSelection(rStudent);
                    }
                }
                // Shows how many students were added to the selection.
                evberaMessageBox.Show(this, "Počet označených študentov: " + pocet, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok", 1500);
            }
            // The "Oznacit" commands hide this form, switch the main form to the class list and
            // select the matching rows there.
            if (bChecknut == false)
            {
                // Hidden before the main form switches views, as in btnOznacitZiakov_Click.
                this.Visible = false;

                m_Form.HT.SetSelectedTrieda(TriedaID);
                m_Form.MainBar_Select("ItemZoznam");
                m_Form.HT.SetSelectedTrieda(TriedaID);
                m_Form.GetMainGrid().SelectedItems.Clear();

                int pocet = 0;
                GridEXRow[] rggg = m_Form.GetMainGrid().GetRows();
                foreach (GridEXRow rggg2 in rggg)
                {
                    if (rggg2.RowType == RowType.Record)
                    {
                        DataRowView drv = (DataRowView)rggg2.DataRow;
                        int StudentID = (int)drv["StudentID"];

                        // Only record rows are tested. Each selected row is added by its position
                        // in the main grid.
                        bool bOznacitTohto = OznacitTohto(StudentID, PredmetID, UcitelID, bOznacit);

                        if (bOznacitTohto)
                        {
                            pocet++;
                            m_Form.GetMainGrid().SelectedItems.Add(rggg2.Position);
                        }
                    }
                }
                m_Form.GetMainGrid().Focus();
            }
        }
        /// <summary>
        /// Decides from the stored current-year StudentPredmet rows whether a student matches a
        /// menu command. Rows with a null or non-zero p_uci_sa count as absent.
        /// </summary>
        private bool OznacitTohto(int StudentID, int PredmetID, int UcitelID, bool oznacovatPozitivne)
        {
            bool bOznacitTohto = false;
            bool bNieje = false;
            // bNieje is first true when the student has no visible "no subject" row, that is, when
            // they have the subject.
            MainDataSet.StudentPredmetRow rSP = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID, StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
            if (rSP == null || rSP.Isp_uci_saNull() || rSP.p_uci_sa != 0)
            {
                bNieje = true;
            }
            // For a teacher command, students with a visible "no subject" row never match, in
            // either the positive or the negative mode.
            if (UcitelID != 0)
            {
                if (bNieje == false)
                {
                    // tento netreba
                    return (false);
                }

                // bNieje is then reused for the teacher's row. True means there is no visible row
                // for this teacher, which the grid shows as a marked teacher cell.
                bNieje = false;
                rSP = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID, StudentID, UcitelID, m_Form.m_CurrentYear);
                if (rSP == null || rSP.Isp_uci_saNull() || rSP.p_uci_sa != 0)
                {
                    bNieje = true;
                }
            }
            // Positive mode returns bNieje and negative mode returns its opposite. For example,
            // with UcitelID 0 in positive mode, a student with a visible "no subject" row gives
            // false. With teacher 17 in negative mode, a student who has the subject and has a
            // visible row for teacher 17 gives true.
            if (oznacovatPozitivne)
            {
                if (bNieje)
                {
                    bOznacitTohto = true;
                }
            }
            else
            {
                if (bNieje == false)
                {
                    bOznacitTohto = true;
                }
            }
            return (bOznacitTohto);
        }


        #endregion



    }
}

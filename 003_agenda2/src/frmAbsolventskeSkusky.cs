/*
 * Edits the graduation-exam record of one student: the work topic, grade and date, the exam topic
 * and grades, the protocol number, study length, completion year, committee and certificate date.
 * The constructor loads the row for the student ID from the AbsolventskaSkuska table, or leaves it
 * null for a new record. ValidateControlsEx copies the controls back into the row, creating and
 * adding the row first if needed, and passes it to UpdateDataRowSimple. When the main window's
 * grid lists these records, the previous and next buttons save the record, then find a
 * neighbouring record row. They close the form and leave its grid position in NextPosition for the
 * caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;


namespace agenda2
{
	/// <summary>
	/// Summary description for frmAbsolventskeSkusky.
	/// </summary>
	public class frmAbsolventskeSkusky : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelDatum;
        private System.Windows.Forms.TextBox editCisloProtokolu;
        private System.Windows.Forms.Label labelCisloProtokolu;
        private System.Windows.Forms.TextBox editCelkoveHodnotenie;
        private System.Windows.Forms.Label labelCelkoveHodnotenie;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;
        private System.Windows.Forms.GroupBox groupPraca;
        private System.Windows.Forms.Label labelTema;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textPracaProspech;
        private System.Windows.Forms.TextBox textPracaTema;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.CalendarCombo.CalendarCombo pracaDatum;
        private System.Windows.Forms.TextBox textSkuskaTema;
        private System.Windows.Forms.TextBox textSkuskaProspech;
        private Janus.Windows.CalendarCombo.CalendarCombo skuskaDatum;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private Janus.Windows.CalendarCombo.CalendarCombo vysvedcenieDatum;
        private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboRokUkoncenia;
		private System.Windows.Forms.NumericUpDown numDlzkaStudia;
        private System.Windows.Forms.Label labelRokov;

        /// <summary>
        /// Null until a stored row is found or until the first save creates one. After that, each
        /// later save writes to the same row object.
        /// </summary>
        private MainDataSet.AbsolventskaSkuskaRow m_AbsolventskaSkuskaRow;
        private System.Windows.Forms.Label labelProspechSkuskaTeoria;
        private System.Windows.Forms.TextBox textSkuskaPraktickaProspech;
        private System.Windows.Forms.Label labelProspechSkuskaPrakticka;
        private System.Windows.Forms.CheckBox checkAjProspechPrakticka;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboKomisia;
        private System.Windows.Forms.Label labelKomisia;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnDalsi;
        public bool m_bAllowsPrevNext;
        private int m_StudentID;

        /// <summary>
        /// Grid position of the row being edited. It stays -1 when the main grid has no selection.
        /// OnNext moves it while searching.
        /// </summary>
        public int m_iCurrentPosition = -1;
        /// <summary>
        /// Stays -1 unless OnNext found a record row to move to. The caller reads it through
        /// NextPosition after the form closes with OK.
        /// </summary>
        public int m_iNextPosition = -1;

        /// <summary>
        /// Lowest and highest positions from AgendaDialog.CountMinMaxPosition. Either one left at
        /// -1 makes AllowsNext return false for that direction.
        /// </summary>
        public int m_iMinPosition = -1;
        public int m_iMaxPosition = -1;

		public frmAbsolventskeSkusky(MainForm aForm, int StudentID)
		{
			m_Form = aForm;
            m_StudentID = StudentID;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Raises the designer's 200-character limit on both topic boxes to 2000.
            textPracaTema.MaxLength = 2000;
            textSkuskaTema.MaxLength = 2000;

            MainDataSet.StudentRow studRow;
            // The student lookup only builds the window title. If no student is found, the title
            // keeps its designer text.
            studRow = m_Form.m_DataManag.FindStudentFromIDs(StudentID, m_Form.m_CurrentYear);
            if (studRow != null)
            {
                this.Text = this.Text + " " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(studRow);
            }

            m_Form.m_DataManag.FillComboYear(comboRokUkoncenia);
            // The tag is assigned before FillCombo runs, so it is already in place while the
            // committee list is filled.
            comboKomisia.Tag = "p_absolventska=1";
            m_Form.m_DataManag.FillCombo("KomisiaID", "cbKomisiaZaverAbsol", comboKomisia, true);
           
            // Without the cached registration flag, the committee can still be loaded and saved,
            // but the user cannot change it.
            if (!MainForm.m_reg2008cached)
            {
                comboKomisia.Enabled = false;
            }
            
            // The table is reloaded only when the main window is not already showing this grid.
            // Otherwise the rows already in the dataset are searched directly.
            if (m_Form.m_currentlyShowing != (int)MainForm.ShowingType.Students ||
                m_Form.m_currentGrid != (int)MainForm.MainGridTypes.AbsolventskeSkusky)
            {
                m_Form.m_DataManag.FillAbsolventskaSkuska();
            }
            m_AbsolventskaSkuskaRow = m_Form.GetDataSet().AbsolventskaSkuska.FindByStudentID(StudentID);
            // ak existuje, nacitame
            if (m_AbsolventskaSkuskaRow != null)
            {
                // A null year clears both the index and the item, so ValidateControlsEx sees
                // SelectedIndex below 0 and writes the year back as null.
                if (!m_AbsolventskaSkuskaRow.IsYearIDNull())
                {
                    comboRokUkoncenia.SelectedValue = m_AbsolventskaSkuskaRow.YearID;
                }
                else
                {
                    comboRokUkoncenia.SelectedIndex = -1;
                    comboRokUkoncenia.SelectedItem = null;
                }
                editCisloProtokolu.Text = m_AbsolventskaSkuskaRow["p_cislo_protokolu"].ToString();
                editCelkoveHodnotenie.Text = m_AbsolventskaSkuskaRow["p_celkove_hodnotenie"].ToString();
                if (!m_AbsolventskaSkuskaRow.Isp_dlzka_studiaNull())
                {
                    // Study length is stored as an int but shown in a NumericUpDown with a
                    // designer maximum of 20. When the column is null, the designer default of 3
                    // stays.
                    numDlzkaStudia.Value = (decimal)m_AbsolventskaSkuskaRow.p_dlzka_studia;
                }
                comboKomisia.Value = m_AbsolventskaSkuskaRow["KomisiaID"];
                textPracaTema.Text = m_AbsolventskaSkuskaRow["p_praca_tema"].ToString();
                textPracaProspech.Text = m_AbsolventskaSkuskaRow["p_praca_prospech"].ToString();
                if (m_AbsolventskaSkuskaRow.Isp_praca_datumNull())
                {
                   pracaDatum.IsNullDate = true;
                }
                else
                {
                    pracaDatum.Value = m_AbsolventskaSkuskaRow.p_praca_datum;
                }
				textSkuskaTema.Text = m_AbsolventskaSkuskaRow["p_skuska_tema"].ToString();
                textSkuskaProspech.Text = m_AbsolventskaSkuskaRow["p_skuska_prospech"].ToString();
                textSkuskaPraktickaProspech.Text = m_AbsolventskaSkuskaRow["p_skuska_prakticka_prospech"].ToString();
                // Any stored practical grade ticks the checkbox. That fires
                // checkAjProspechPrakticka_CheckedChanged, which shows the separate
                // practical-grade box.
                if (textSkuskaPraktickaProspech.Text != "")
                {
                    checkAjProspechPrakticka.Checked = true;
                }
                if (m_AbsolventskaSkuskaRow.Isp_skuska_datumNull())
                {
                    skuskaDatum.IsNullDate = true;
                }
                else
                {
                    skuskaDatum.Value = m_AbsolventskaSkuskaRow.p_skuska_datum;
                }
				if (m_AbsolventskaSkuskaRow.Isp_datum_vysvedcenieNull())
				{
                    vysvedcenieDatum.IsNullDate = true;
				}
				else
				{
                    vysvedcenieDatum.Value = m_AbsolventskaSkuskaRow.p_datum_vysvedcenie;
				}
			}
            else  // ak neexistuje, pripravime pre novy zaznam
            {
                // implicitne delame pre aktualny rok
                comboRokUkoncenia.SelectedValue = m_Form.m_CurrentYear;

                // A new record starts with all three dates cleared. No row is created until the
                // record is saved.
                pracaDatum.IsNullDate = true;
                skuskaDatum.IsNullDate = true;
				vysvedcenieDatum.IsNullDate = true;
            }

            // inicializacia hodnot posuvania sa na dalsi/predchadzajuci zaznam
            if (m_Form.m_currentlyShowing == (int)MainForm.ShowingType.Students &&
                m_Form.m_currentGrid == (int)MainForm.MainGridTypes.AbsolventskeSkusky)
            {
                // The buttons appear whenever this grid is shown. They are enabled only if
                // positions could be read from a selected row.
                btnDalsi.Visible = true;
                btnPrev.Visible = true;

                if (m_Form.GetMainGrid().SelectedItems.Count>0)
                {
                    try 
	                {
                        m_iCurrentPosition = m_Form.GetMainGrid().GetRow().Position;
                        GridEXRow[] rows = m_Form.GetMainGrid().GetRows();
               
                        // true asks for the lowest position and false for the highest, as
                        // AllowsNext uses them afterwards.
                        m_iMinPosition = AgendaDialog.CountMinMaxPosition(rows, true);
                        m_iMaxPosition = AgendaDialog.CountMinMaxPosition(rows, false);					
	                }
	                catch ( Exception ex)
	                {
                        // If reading the grid fails, the error is logged and the positions that
                        // are still -1 keep navigation disabled.
                        MainTools.Tools.EvidujCrash(ex, "GetRow...");
                        m_bAllowsPrevNext = false;
	                }
                }
                // Example: current 3, min 3, max 7 enables next and disables previous.
                btnDalsi.Enabled = AllowsNext(true);
                btnPrev.Enabled = AllowsNext(false);

            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches the handlers wired in InitializeComponent before the calendars and
				// committee combo go to the AgendaDialog disposal helpers.
				numDlzkaStudia.ValueChanged -= new System.EventHandler(this.numDlzkaStudia_ValueChanged);
                linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
                comboKomisia.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.comboKomisia_KeyDown);

                AgendaDialog.DisposeCalendar(pracaDatum);
                AgendaDialog.DisposeCalendar(skuskaDatum);
                AgendaDialog.DisposeCalendar(vysvedcenieDatum);
                AgendaDialog.DisposeCombo(comboKomisia);
				
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout comboKomisia_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbsolventskeSkusky));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelDatum = new System.Windows.Forms.Label();
            this.vysvedcenieDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.editCisloProtokolu = new System.Windows.Forms.TextBox();
            this.labelCisloProtokolu = new System.Windows.Forms.Label();
            this.editCelkoveHodnotenie = new System.Windows.Forms.TextBox();
            this.labelCelkoveHodnotenie = new System.Windows.Forms.Label();
            this.groupPraca = new System.Windows.Forms.GroupBox();
            this.textPracaTema = new System.Windows.Forms.TextBox();
            this.textPracaProspech = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTema = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pracaDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textSkuskaPraktickaProspech = new System.Windows.Forms.TextBox();
            this.labelProspechSkuskaPrakticka = new System.Windows.Forms.Label();
            this.textSkuskaTema = new System.Windows.Forms.TextBox();
            this.textSkuskaProspech = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelProspechSkuskaTeoria = new System.Windows.Forms.Label();
            this.skuskaDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.checkAjProspechPrakticka = new System.Windows.Forms.CheckBox();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numDlzkaStudia = new System.Windows.Forms.NumericUpDown();
            this.labelRokov = new System.Windows.Forms.Label();
            this.comboRokUkoncenia = new System.Windows.Forms.ComboBox();
            this.comboKomisia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelKomisia = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnDalsi = new System.Windows.Forms.Button();
            this.groupPraca.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDlzkaStudia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(256, 456);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(352, 456);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // labelDatum
            // 
            this.labelDatum.Location = new System.Drawing.Point(24, 424);
            this.labelDatum.Name = "labelDatum";
            this.labelDatum.Size = new System.Drawing.Size(176, 24);
            this.labelDatum.TabIndex = 247;
            this.labelDatum.Text = "Dátum vydania vysvedčenia:";
            this.labelDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vysvedcenieDatum
            // 
            this.vysvedcenieDatum.Location = new System.Drawing.Point(208, 424);
            this.vysvedcenieDatum.Name = "vysvedcenieDatum";
            this.vysvedcenieDatum.Nullable = true;
            this.vysvedcenieDatum.NullButtonText = "Žiaden";
            this.vysvedcenieDatum.ShowNullButton = true;
            this.vysvedcenieDatum.Size = new System.Drawing.Size(112, 20);
            this.vysvedcenieDatum.TabIndex = 14;
            this.vysvedcenieDatum.TodayButtonText = "Dnes";
            this.vysvedcenieDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            // 
            // editCisloProtokolu
            // 
            this.editCisloProtokolu.Location = new System.Drawing.Point(120, 40);
            this.editCisloProtokolu.MaxLength = 20;
            this.editCisloProtokolu.Name = "editCisloProtokolu";
            this.editCisloProtokolu.Size = new System.Drawing.Size(72, 20);
            this.editCisloProtokolu.TabIndex = 4;
            // 
            // labelCisloProtokolu
            // 
            this.labelCisloProtokolu.Location = new System.Drawing.Point(24, 40);
            this.labelCisloProtokolu.Name = "labelCisloProtokolu";
            this.labelCisloProtokolu.Size = new System.Drawing.Size(88, 24);
            this.labelCisloProtokolu.TabIndex = 249;
            this.labelCisloProtokolu.Text = "Číslo protokolu:";
            this.labelCisloProtokolu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editCelkoveHodnotenie
            // 
            this.editCelkoveHodnotenie.Location = new System.Drawing.Point(208, 392);
            this.editCelkoveHodnotenie.MaxLength = 50;
            this.editCelkoveHodnotenie.Name = "editCelkoveHodnotenie";
            this.editCelkoveHodnotenie.Size = new System.Drawing.Size(192, 20);
            this.editCelkoveHodnotenie.TabIndex = 12;
            // 
            // labelCelkoveHodnotenie
            // 
            this.labelCelkoveHodnotenie.Location = new System.Drawing.Point(64, 392);
            this.labelCelkoveHodnotenie.Name = "labelCelkoveHodnotenie";
            this.labelCelkoveHodnotenie.Size = new System.Drawing.Size(112, 24);
            this.labelCelkoveHodnotenie.TabIndex = 251;
            this.labelCelkoveHodnotenie.Text = "Celkové hodnotenie:";
            this.labelCelkoveHodnotenie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupPraca
            // 
            this.groupPraca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPraca.Controls.Add(this.textPracaTema);
            this.groupPraca.Controls.Add(this.textPracaProspech);
            this.groupPraca.Controls.Add(this.label1);
            this.groupPraca.Controls.Add(this.labelTema);
            this.groupPraca.Controls.Add(this.label2);
            this.groupPraca.Controls.Add(this.pracaDatum);
            this.groupPraca.Location = new System.Drawing.Point(24, 72);
            this.groupPraca.Name = "groupPraca";
            this.groupPraca.Size = new System.Drawing.Size(400, 152);
            this.groupPraca.TabIndex = 8;
            this.groupPraca.TabStop = false;
            this.groupPraca.Text = "Absolventská práca";
            // 
            // textPracaTema
            // 
            this.textPracaTema.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPracaTema.Location = new System.Drawing.Point(72, 24);
            this.textPracaTema.MaxLength = 200;
            this.textPracaTema.Multiline = true;
            this.textPracaTema.Name = "textPracaTema";
            this.textPracaTema.Size = new System.Drawing.Size(312, 64);
            this.textPracaTema.TabIndex = 4;
            // 
            // textPracaProspech
            // 
            this.textPracaProspech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textPracaProspech.Location = new System.Drawing.Point(136, 120);
            this.textPracaProspech.MaxLength = 1;
            this.textPracaProspech.Name = "textPracaProspech";
            this.textPracaProspech.Size = new System.Drawing.Size(24, 20);
            this.textPracaProspech.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(16, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Dátum obhajoby:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTema
            // 
            this.labelTema.Location = new System.Drawing.Point(16, 24);
            this.labelTema.Name = "labelTema";
            this.labelTema.Size = new System.Drawing.Size(64, 23);
            this.labelTema.TabIndex = 0;
            this.labelTema.Text = "Téma:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(16, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Prospech:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pracaDatum
            // 
            this.pracaDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pracaDatum.Location = new System.Drawing.Point(136, 96);
            this.pracaDatum.Name = "pracaDatum";
            this.pracaDatum.Nullable = true;
            this.pracaDatum.NullButtonText = "Žiaden";
            this.pracaDatum.ShowNullButton = true;
            this.pracaDatum.Size = new System.Drawing.Size(112, 20);
            this.pracaDatum.TabIndex = 8;
            this.pracaDatum.TodayButtonText = "Dnes";
            this.pracaDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textSkuskaPraktickaProspech);
            this.groupBox1.Controls.Add(this.labelProspechSkuskaPrakticka);
            this.groupBox1.Controls.Add(this.textSkuskaTema);
            this.groupBox1.Controls.Add(this.textSkuskaProspech);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.labelProspechSkuskaTeoria);
            this.groupBox1.Controls.Add(this.skuskaDatum);
            this.groupBox1.Controls.Add(this.checkAjProspechPrakticka);
            this.groupBox1.Location = new System.Drawing.Point(24, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 152);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Komplexná skúška z odborných predmetov";
            // 
            // textSkuskaPraktickaProspech
            // 
            this.textSkuskaPraktickaProspech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textSkuskaPraktickaProspech.Location = new System.Drawing.Point(360, 120);
            this.textSkuskaPraktickaProspech.MaxLength = 1;
            this.textSkuskaPraktickaProspech.Name = "textSkuskaPraktickaProspech";
            this.textSkuskaPraktickaProspech.Size = new System.Drawing.Size(24, 20);
            this.textSkuskaPraktickaProspech.TabIndex = 14;
            this.textSkuskaPraktickaProspech.Visible = false;
            // 
            // labelProspechSkuskaPrakticka
            // 
            this.labelProspechSkuskaPrakticka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelProspechSkuskaPrakticka.Location = new System.Drawing.Point(240, 120);
            this.labelProspechSkuskaPrakticka.Name = "labelProspechSkuskaPrakticka";
            this.labelProspechSkuskaPrakticka.Size = new System.Drawing.Size(112, 16);
            this.labelProspechSkuskaPrakticka.TabIndex = 13;
            this.labelProspechSkuskaPrakticka.Text = "Prospech:";
            this.labelProspechSkuskaPrakticka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProspechSkuskaPrakticka.Visible = false;
            // 
            // textSkuskaTema
            // 
            this.textSkuskaTema.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSkuskaTema.Location = new System.Drawing.Point(72, 24);
            this.textSkuskaTema.MaxLength = 200;
            this.textSkuskaTema.Multiline = true;
            this.textSkuskaTema.Name = "textSkuskaTema";
            this.textSkuskaTema.Size = new System.Drawing.Size(312, 64);
            this.textSkuskaTema.TabIndex = 4;
            // 
            // textSkuskaProspech
            // 
            this.textSkuskaProspech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textSkuskaProspech.Location = new System.Drawing.Point(136, 120);
            this.textSkuskaProspech.MaxLength = 1;
            this.textSkuskaProspech.Name = "textSkuskaProspech";
            this.textSkuskaProspech.Size = new System.Drawing.Size(24, 20);
            this.textSkuskaProspech.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(16, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Dátum skúšky:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "Téma:";
            // 
            // labelProspechSkuskaTeoria
            // 
            this.labelProspechSkuskaTeoria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelProspechSkuskaTeoria.Location = new System.Drawing.Point(16, 120);
            this.labelProspechSkuskaTeoria.Name = "labelProspechSkuskaTeoria";
            this.labelProspechSkuskaTeoria.Size = new System.Drawing.Size(112, 16);
            this.labelProspechSkuskaTeoria.TabIndex = 2;
            this.labelProspechSkuskaTeoria.Text = "Prospech:";
            this.labelProspechSkuskaTeoria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skuskaDatum
            // 
            this.skuskaDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.skuskaDatum.Location = new System.Drawing.Point(136, 96);
            this.skuskaDatum.Name = "skuskaDatum";
            this.skuskaDatum.Nullable = true;
            this.skuskaDatum.NullButtonText = "Žiaden";
            this.skuskaDatum.ShowNullButton = true;
            this.skuskaDatum.Size = new System.Drawing.Size(112, 20);
            this.skuskaDatum.TabIndex = 8;
            this.skuskaDatum.TodayButtonText = "Dnes";
            this.skuskaDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            // 
            // checkAjProspechPrakticka
            // 
            this.checkAjProspechPrakticka.Location = new System.Drawing.Point(184, 118);
            this.checkAjProspechPrakticka.Name = "checkAjProspechPrakticka";
            this.checkAjProspechPrakticka.Size = new System.Drawing.Size(200, 28);
            this.checkAjProspechPrakticka.TabIndex = 15;
            this.checkAjProspechPrakticka.Text = "Hodnotíme teoretickú a praktickú časť komplexnej skúšky zvlášť";
            this.checkAjProspechPrakticka.CheckedChanged += new System.EventHandler(this.checkAjProspechPrakticka_CheckedChanged);
            // 
            // linkPomoc
            // 
            this.linkPomoc.Location = new System.Drawing.Point(8, 456);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(56, 23);
            this.linkPomoc.TabIndex = 255;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 24);
            this.label6.TabIndex = 256;
            this.label6.Text = "Rok ukončenia:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(216, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 24);
            this.label7.TabIndex = 258;
            this.label7.Text = "Dĺžka štúdia:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numDlzkaStudia
            // 
            this.numDlzkaStudia.Location = new System.Drawing.Point(320, 40);
            this.numDlzkaStudia.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numDlzkaStudia.Name = "numDlzkaStudia";
            this.numDlzkaStudia.Size = new System.Drawing.Size(40, 20);
            this.numDlzkaStudia.TabIndex = 6;
            this.numDlzkaStudia.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numDlzkaStudia.ValueChanged += new System.EventHandler(this.numDlzkaStudia_ValueChanged);
            // 
            // labelRokov
            // 
            this.labelRokov.Location = new System.Drawing.Point(368, 40);
            this.labelRokov.Name = "labelRokov";
            this.labelRokov.Size = new System.Drawing.Size(40, 23);
            this.labelRokov.TabIndex = 260;
            this.labelRokov.Text = "roky";
            this.labelRokov.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRokUkoncenia
            // 
            this.comboRokUkoncenia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRokUkoncenia.Location = new System.Drawing.Point(120, 8);
            this.comboRokUkoncenia.Name = "comboRokUkoncenia";
            this.comboRokUkoncenia.Size = new System.Drawing.Size(112, 21);
            this.comboRokUkoncenia.TabIndex = 2;
            this.comboRokUkoncenia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboRokUkoncenia_KeyDown);
            // 
            // comboKomisia
            // 
            comboKomisia_DesignTimeLayout.LayoutString = resources.GetString("comboKomisia_DesignTimeLayout.LayoutString");
            this.comboKomisia.DesignTimeLayout = comboKomisia_DesignTimeLayout;
            this.comboKomisia.Location = new System.Drawing.Point(320, 8);
            this.comboKomisia.Name = "comboKomisia";
            this.comboKomisia.SelectedIndex = -1;
            this.comboKomisia.SelectedItem = null;
            this.comboKomisia.Size = new System.Drawing.Size(104, 20);
            this.comboKomisia.TabIndex = 3;
            this.comboKomisia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboKomisia_KeyDown);
            // 
            // labelKomisia
            // 
            this.labelKomisia.Location = new System.Drawing.Point(256, 8);
            this.labelKomisia.Name = "labelKomisia";
            this.labelKomisia.Size = new System.Drawing.Size(56, 24);
            this.labelKomisia.TabIndex = 264;
            this.labelKomisia.Text = "Komisia:";
            this.labelKomisia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.Location = new System.Drawing.Point(68, 456);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(80, 23);
            this.btnPrev.TabIndex = 266;
            this.btnPrev.Text = "< Predch.";
            this.btnPrev.Visible = false;
            this.btnPrev.Click += new System.EventHandler(this.btnDalsi_Click);
            // 
            // btnDalsi
            // 
            this.btnDalsi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDalsi.Location = new System.Drawing.Point(162, 456);
            this.btnDalsi.Name = "btnDalsi";
            this.btnDalsi.Size = new System.Drawing.Size(80, 23);
            this.btnDalsi.TabIndex = 265;
            this.btnDalsi.Text = "Ďalšia >";
            this.btnDalsi.Visible = false;
            this.btnDalsi.Click += new System.EventHandler(this.btnDalsi_Click);
            // 
            // frmAbsolventskeSkusky
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(442, 488);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnDalsi);
            this.Controls.Add(this.comboKomisia);
            this.Controls.Add(this.labelKomisia);
            this.Controls.Add(this.comboRokUkoncenia);
            this.Controls.Add(this.labelRokov);
            this.Controls.Add(this.numDlzkaStudia);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.groupPraca);
            this.Controls.Add(this.editCelkoveHodnotenie);
            this.Controls.Add(this.labelCelkoveHodnotenie);
            this.Controls.Add(this.editCisloProtokolu);
            this.Controls.Add(this.labelCisloProtokolu);
            this.Controls.Add(this.labelDatum);
            this.Controls.Add(this.vysvedcenieDatum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbsolventskeSkusky";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Absolventské skúšky";
            this.groupPraca.ResumeLayout(false);
            this.groupPraca.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDlzkaStudia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Writes every control into the row, adding a new row for m_StudentID to the table when
        /// none exists. It then saves the row through UpdateDataRowSimple. It returns true on every
        /// path shown, so OnNext continues after each save.
        /// </summary>
        private bool ValidateControlsEx()
        {
            if (m_AbsolventskaSkuskaRow == null)
            {
                m_AbsolventskaSkuskaRow = m_Form.GetDataSet().AbsolventskaSkuska.NewAbsolventskaSkuskaRow();
                m_AbsolventskaSkuskaRow.StudentID = m_StudentID;
                m_Form.GetDataSet().AbsolventskaSkuska.AddAbsolventskaSkuskaRow(m_AbsolventskaSkuskaRow);
            }
            // A cleared selection, from a null stored year or the Delete key, is stored as a null
            // year.
            if (comboRokUkoncenia.SelectedIndex < 0)
            {
                m_AbsolventskaSkuskaRow.SetYearIDNull();
            }
            else
            {
                m_AbsolventskaSkuskaRow.YearID = (int)comboRokUkoncenia.SelectedValue;
            }
            // A committee cleared with Delete already holds DBNull, and that value is written
            // unchanged.
            m_AbsolventskaSkuskaRow["KomisiaID"] = (comboKomisia.Value == null) ? System.DBNull.Value : comboKomisia.Value;
            m_AbsolventskaSkuskaRow.p_celkove_hodnotenie = editCelkoveHodnotenie.Text;
            m_AbsolventskaSkuskaRow.p_cislo_protokolu = editCisloProtokolu.Text;
            m_AbsolventskaSkuskaRow.p_dlzka_studia = (int)numDlzkaStudia.Value;
            m_AbsolventskaSkuskaRow.p_praca_tema = textPracaTema.Text;
            m_AbsolventskaSkuskaRow.p_praca_prospech = textPracaProspech.Text;
            // A date control marked as null date becomes DBNull. Otherwise its Value is stored.
            m_AbsolventskaSkuskaRow["p_praca_datum"] = 
                (pracaDatum.IsNullDate) ? System.DBNull.Value : (object)pracaDatum.Value;
			m_AbsolventskaSkuskaRow.p_skuska_tema = textSkuskaTema.Text;
            m_AbsolventskaSkuskaRow.p_skuska_prospech = textSkuskaProspech.Text;
            m_AbsolventskaSkuskaRow.p_skuska_prakticka_prospech = textSkuskaPraktickaProspech.Text;
            m_AbsolventskaSkuskaRow["p_skuska_datum"] = 
                (skuskaDatum.IsNullDate) ? System.DBNull.Value : (object)skuskaDatum.Value;
            if (vysvedcenieDatum.IsNullDate)
            {
                m_AbsolventskaSkuskaRow.Setp_datum_vysvedcenieNull();
            }
            else
            {
                m_AbsolventskaSkuskaRow.p_datum_vysvedcenie = vysvedcenieDatum.Value;
            }

            // Saving here makes the previous and next buttons persist the record before moving,
            // just as OK does.
            m_Form.m_DataManag.UpdateDataRowSimple(m_AbsolventskaSkuskaRow, "AbsolventskaSkuska");
            
            return true;            
        }

        /// <summary>
        /// Saves and closes with OK. Cancel closes through the DialogResult the designer set on
        /// btnCancel, and it saves nothing.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            ValidateControlsEx();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocNorreVo((int)MainForm.HELP_PAGE_AND_TOPIC_NUMBERS.aAbsolventskaSkuska);
        }

        /// <summary>
        /// Picks the Slovak word for years by count: 1 gives "rok", 2 to 4 give "roky", and 0 or 5
        /// and above give "rokov". Example: 3 gives "roky" and 5 gives "rokov".
        /// </summary>
        private void numDlzkaStudia_ValueChanged(object sender, System.EventArgs e)
        {
            if ( (numDlzkaStudia.Value <= 0 ) || (numDlzkaStudia.Value >= 5))
            {
                labelRokov.Text = "rokov";
            }
            else if ( numDlzkaStudia.Value  == 1 )
            {
                labelRokov.Text = "rok";
            }
            else
            {
                labelRokov.Text = "roky";
            }
        }

        private void checkAjProspechPrakticka_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking the box hides it and shows the practical-grade field, so for this form
            // instance the change is one-way. Unchecking is impossible because the checkbox is
            // gone.
            if (checkAjProspechPrakticka.Checked == true)
	        {
                checkAjProspechPrakticka.Visible = false;
                labelProspechSkuskaPrakticka.Visible = true;
                labelProspechSkuskaTeoria.Text = "Prospech teoretická:";
                labelProspechSkuskaPrakticka.Text = "Prospech praktická:";
                textSkuskaPraktickaProspech.Visible = true;
	        }
        }

        /// <summary>
        /// Delete clears the year selection. The next save then writes a null year.
        /// </summary>
        private void comboRokUkoncenia_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                comboRokUkoncenia.SelectedIndex = -1;
                comboRokUkoncenia.SelectedItem = null;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete clears the committee by setting its value to DBNull.
        /// </summary>
        private void comboKomisia_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                comboKomisia.Value = System.DBNull.Value;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves, then steps one position at a time, up to 20 steps, in the direction given. Rows
        /// that are not records, such as group rows, are skipped. On the first record row it stores
        /// the position and closes with OK. Example: from position 4 going forward, if 5 is a group
        /// row and 6 is a record, NextPosition becomes 6.
        /// </summary>
        public void OnNext(bool dopredu)
        {
            if (!ValidateControlsEx())
            {
                return;
            }

            if (m_Form.m_currentlyShowing == (int)MainForm.ShowingType.Students &&
                m_Form.m_currentGrid == (int)MainForm.MainGridTypes.AbsolventskeSkusky &&
                m_iCurrentPosition >= 0)
            {
   
                // The cap of 20 steps bounds the search, so if no record row turns up, the form
                // stays open.
                for (int i = 0; i < 20; i++)
                {
                    m_iCurrentPosition += (dopredu) ? 1 : -1;
                    // Stepping back past the first row clamps to 0 and stops without closing.
                    if (m_iCurrentPosition < 0)
                    {
                        m_iCurrentPosition = 0;
                        return;
                    }
                    // Going past the end clamps to the last row. If that row is not a record,
                    // later passes clamp again until the cap is reached.
                    if (m_iCurrentPosition >= m_Form.GetMainGrid().RowCount)
                    {
                        m_iCurrentPosition = m_Form.GetMainGrid().RowCount - 1;
                    }
                    GridEXRow tmpRow = null;
                    // A failed lookup is logged, and the null row is treated as not being a
                    // record.
                    try
                    {
                        tmpRow = m_Form.GetMainGrid().GetRow(m_iCurrentPosition);
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        MainTools.Tools.EvidujCrash(ex, "OnNext:" + dopredu);
                    }
     
                    if (tmpRow != null && tmpRow.RowType == RowType.Record)
                    {
                        m_iNextPosition = m_iCurrentPosition;
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The grid position chosen by OnNext, or -1 if navigation did not close the form.
        /// </summary>
        public int NextPosition
        {
            get
            {
                return m_iNextPosition;
            }
        }

        /// <summary>
        /// Both navigation buttons share this handler, and the sender decides the direction.
        /// </summary>
        private void btnDalsi_Click(object sender, System.EventArgs e)
        {
            // The registration check runs first. If it fails, nothing is saved and the form stays
            // open.
            if (!m_Form.CheckRegistration2012(this))
            {
                return;
            }
       
            if (sender == btnDalsi)
            {
                OnNext(true);
            }
            else if (sender == btnPrev)
            {
                OnNext(false);
            }
        }

        /// <summary>
        /// Tells whether a record exists past the current position in the given direction, using
        /// the min and max found in the constructor. It drives the enabled state of the buttons.
        /// </summary>
        public bool AllowsNext(bool dopredu)
        {
            if (dopredu)
            {
                if (m_iMaxPosition == -1)
                {
                    return false;
                }
                return (m_iCurrentPosition < m_iMaxPosition);
            }
            else
            {
                if (m_iMinPosition == -1)
                {
                    return false;
                }
                return (m_iCurrentPosition > m_iMinPosition);
            }
        }
	}
}

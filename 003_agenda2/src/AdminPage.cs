/*
 * Administration dialog that shows its maintenance actions only after a keyword is typed into the
 * password box; every action goes through the shared MainForm. Most actions load tables into the
 * typed MainDataSet with m_DataManag Fill calls, change rows in memory and save them with Update.
 * The wipe, demo and student-linking actions run OleDb commands directly on m_db.mainDBConnection,
 * between SafeOpenConnection and SafeCloseConnection. SkontrolujDatabazu loads nearly every table,
 * repairs or reports inconsistencies into m_UserConsole and saves only the tables it changed.
 * Static helpers measure memory by reflection, close a dialog from a timer thread and restore
 * circle payments from a backup.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System.IO;
using System.Threading;
using System.Reflection;
using Janus.Windows.GridEX;

using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for AdminPage.
	/// </summary>
	public class AdminPage : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window that owns the data manager, dataset, connection, progress window and user
		/// console; every action on this page works through it.
		/// </summary>
		private MainForm m_Form;

		private System.Windows.Forms.Button btnEmpty;
		private System.Windows.Forms.Button btnDemoDatabaze;
		private System.Windows.Forms.Button btnCheckDatabase;
		private System.Windows.Forms.Button btnCheckViews;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox textHeslo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnPosliDB;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label2;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnEmptyYear;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button buttonMerge;
		private System.Windows.Forms.Button btnTestujPamat;
		private System.Windows.Forms.Button btnMemUse;
		private System.Windows.Forms.Button buttonRozhadzDoTried;
		private System.Windows.Forms.Button btnVsetkyRep;
		private System.Windows.Forms.Button buttonZnamky;
		private System.Windows.Forms.Button btnScrambleNames;
		private System.Windows.Forms.Button btnNeratatDoPriemeru;
		private System.Windows.Forms.CheckBox checkSkrtaj1;
		private Button btnSearchAgenda;
		/// <summary>
		/// Shared by ZavriMiDialogZaChvilu, its background thread and ZavreneOkno: the flag stops
		/// the key-sending loop, and zavrietTlacidlo is the SendKeys code that loop sends.
		/// </summary>
		static bool zavreneOkno = false;
		static string zavrietTlacidlo = "{ESC}";
        private System.Windows.Forms.ComboBox comboPohlady;
        private Button btnVymazZaverecnuSpravu;
        private Button btnCompactAndRepair;
        private Button btnKompresujZnamkyUdalosti;
        private Button btnSpojStudentov;
		private Button btnReconvert;

		/// <summary>
		/// Passes the main form to TestujPamatThreadProc, which runs on a new thread and takes no
		/// arguments; the proc sets it back to null when it finishes.
		/// </summary>
		public static MainForm m_Form_Thread;

		/// <summary>
		/// Tables that deletedb(-1) empties completely, on top of the year-tagged tables listed in
		/// DataDef.TablesWithYearID.
		/// </summary>
		private string[] tabulky2 = new string[] { "Ucitel", "Ucebna", "Udalosti", "Firma", "Inventar", "Kniznica", "InventarTyp", "KniznicaTyp",
			"DovodPrerusenia", "MailLog", "Premenne", "Rights", "Cinnost_ucitel", "Skoly", "Komisia", "KvalifB", "KvalifC", "LoginLog",
			"SkladUcebnic", "UcebnicaTyp", "Vyber" };

		/// <summary>
		/// Starts with most maintenance controls hidden or disabled; checkHeslo reveals them once
		/// the keyword is entered. The database check and send buttons are visible from the start.
		/// </summary>
		public AdminPage(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();

			btnCheckDatabase.Enabled = true;
			btnCheckViews.Enabled = true;
			btnDemoDatabaze.Enabled = false;

			btnCheckDatabase.Visible = true;
			btnNeratatDoPriemeru.Visible = false;
			btnCheckViews.Visible = false;
			btnDemoDatabaze.Visible = false;
			btnPosliDB.Visible = true;
			buttonMerge.Visible = false;
			btnMemUse.Visible = false;
			buttonRozhadzDoTried.Visible = false;
			checkSkrtaj1.Visible = false;

			// Student linking is offered only when GetSchoolType returns a code other than "5".
			btnSpojStudentov.Visible = m_Form.m_DataManag.GetSchoolType() != "5";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminPage));
			this.btnEmpty = new System.Windows.Forms.Button();
			this.btnDemoDatabaze = new System.Windows.Forms.Button();
			this.btnCheckDatabase = new System.Windows.Forms.Button();
			this.btnCheckViews = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.textHeslo = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnPosliDB = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.btnEmptyYear = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.buttonMerge = new System.Windows.Forms.Button();
			this.btnTestujPamat = new System.Windows.Forms.Button();
			this.btnMemUse = new System.Windows.Forms.Button();
			this.buttonRozhadzDoTried = new System.Windows.Forms.Button();
			this.btnVsetkyRep = new System.Windows.Forms.Button();
			this.buttonZnamky = new System.Windows.Forms.Button();
			this.btnScrambleNames = new System.Windows.Forms.Button();
			this.btnNeratatDoPriemeru = new System.Windows.Forms.Button();
			this.checkSkrtaj1 = new System.Windows.Forms.CheckBox();
			this.btnSearchAgenda = new System.Windows.Forms.Button();
			this.comboPohlady = new System.Windows.Forms.ComboBox();
			this.btnVymazZaverecnuSpravu = new System.Windows.Forms.Button();
			this.btnCompactAndRepair = new System.Windows.Forms.Button();
			this.btnKompresujZnamkyUdalosti = new System.Windows.Forms.Button();
			this.btnSpojStudentov = new System.Windows.Forms.Button();
			this.btnReconvert = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnEmpty
			// 
			this.btnEmpty.Location = new System.Drawing.Point(16, 48);
			this.btnEmpty.Name = "btnEmpty";
			this.btnEmpty.Size = new System.Drawing.Size(207, 24);
			this.btnEmpty.TabIndex = 2;
			this.btnEmpty.Text = "Vymaž Databázu";
			this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
			// 
			// btnDemoDatabaze
			// 
			this.btnDemoDatabaze.Location = new System.Drawing.Point(16, 168);
			this.btnDemoDatabaze.Name = "btnDemoDatabaze";
			this.btnDemoDatabaze.Size = new System.Drawing.Size(112, 24);
			this.btnDemoDatabaze.TabIndex = 3;
			this.btnDemoDatabaze.Text = "Demo Databáza";
			this.btnDemoDatabaze.Click += new System.EventHandler(this.btnDemoDatabaze_Click);
			// 
			// btnCheckDatabase
			// 
			this.btnCheckDatabase.Location = new System.Drawing.Point(16, 80);
			this.btnCheckDatabase.Name = "btnCheckDatabase";
			this.btnCheckDatabase.Size = new System.Drawing.Size(207, 24);
			this.btnCheckDatabase.TabIndex = 4;
			this.btnCheckDatabase.Text = "Skontroluj Databázu";
			this.btnCheckDatabase.Click += new System.EventHandler(this.btnCheckDatabase_Click);
			// 
			// btnCheckViews
			// 
			this.btnCheckViews.Location = new System.Drawing.Point(16, 272);
			this.btnCheckViews.Name = "btnCheckViews";
			this.btnCheckViews.Size = new System.Drawing.Size(144, 24);
			this.btnCheckViews.TabIndex = 5;
			this.btnCheckViews.Text = "Skontroluj Pohľady";
			this.btnCheckViews.Click += new System.EventHandler(this.btnCheckViews_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(360, 360);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(144, 24);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Zavrieť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// textHeslo
			// 
			this.textHeslo.Location = new System.Drawing.Point(80, 144);
			this.textHeslo.Name = "textHeslo";
			this.textHeslo.PasswordChar = '*';
			this.textHeslo.Size = new System.Drawing.Size(368, 20);
			this.textHeslo.TabIndex = 7;
			this.textHeslo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textHeslo_KeyUp);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 144);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "Heslo:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnPosliDB
			// 
			this.btnPosliDB.Location = new System.Drawing.Point(264, 80);
			this.btnPosliDB.Name = "btnPosliDB";
			this.btnPosliDB.Size = new System.Drawing.Size(232, 24);
			this.btnPosliDB.TabIndex = 9;
			this.btnPosliDB.Text = "Pošli databázu do evbeRa";
			this.btnPosliDB.Click += new System.EventHandler(this.btnPosliDB_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(456, 144);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(40, 24);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(240, 40);
			this.label2.TabIndex = 11;
			this.label2.Text = "Táto časť obsahuje systémové funkcie. Používajte iba v kontakte s pracovníkmi evbeRa." +
				"";
			// 
			// btnEmptyYear
			// 
			this.btnEmptyYear.Location = new System.Drawing.Point(264, 48);
			this.btnEmptyYear.Name = "btnEmptyYear";
			this.btnEmptyYear.Size = new System.Drawing.Size(232, 23);
			this.btnEmptyYear.TabIndex = 12;
			this.btnEmptyYear.Text = "Vymaž dáta z aktuálneho školského roku";
			this.btnEmptyYear.Click += new System.EventHandler(this.btnEmptyYear_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(16, 304);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(144, 24);
			this.button1.TabIndex = 13;
			this.button1.Text = "Iné";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// buttonMerge
			// 
			this.buttonMerge.Location = new System.Drawing.Point(144, 168);
			this.buttonMerge.Name = "buttonMerge";
			this.buttonMerge.Size = new System.Drawing.Size(176, 24);
			this.buttonMerge.TabIndex = 14;
			this.buttonMerge.Text = "Importuj dáta z druhej databázy";
			this.buttonMerge.Click += new System.EventHandler(this.buttonMerge_Click);
			// 
			// btnTestujPamat
			// 
			this.btnTestujPamat.Location = new System.Drawing.Point(16, 336);
			this.btnTestujPamat.Name = "btnTestujPamat";
			this.btnTestujPamat.Size = new System.Drawing.Size(144, 24);
			this.btnTestujPamat.TabIndex = 15;
			this.btnTestujPamat.Text = "Testuj pamäť";
			this.btnTestujPamat.Visible = false;
			this.btnTestujPamat.Click += new System.EventHandler(this.btnTestujPamat_Click);
			// 
			// btnMemUse
			// 
			this.btnMemUse.Location = new System.Drawing.Point(376, 328);
			this.btnMemUse.Name = "btnMemUse";
			this.btnMemUse.Size = new System.Drawing.Size(128, 24);
			this.btnMemUse.TabIndex = 16;
			this.btnMemUse.Text = "Používanie pamäti";
			this.btnMemUse.Click += new System.EventHandler(this.btnMemUse_Click);
			// 
			// buttonRozhadzDoTried
			// 
			this.buttonRozhadzDoTried.Location = new System.Drawing.Point(176, 256);
			this.buttonRozhadzDoTried.Name = "buttonRozhadzDoTried";
			this.buttonRozhadzDoTried.Size = new System.Drawing.Size(192, 40);
			this.buttonRozhadzDoTried.TabIndex = 17;
			this.buttonRozhadzDoTried.Text = "Porozhadzuj žiakov podľa katalógového čísla do tried";
			this.buttonRozhadzDoTried.Click += new System.EventHandler(this.buttonRozhadzDoTried_Click);
			// 
			// btnVsetkyRep
			// 
			this.btnVsetkyRep.Location = new System.Drawing.Point(176, 304);
			this.btnVsetkyRep.Name = "btnVsetkyRep";
			this.btnVsetkyRep.Size = new System.Drawing.Size(192, 24);
			this.btnVsetkyRep.TabIndex = 18;
			this.btnVsetkyRep.Text = "Odosli vsetky reporty";
			this.btnVsetkyRep.Visible = false;
			this.btnVsetkyRep.Click += new System.EventHandler(this.btnVsetkyRep_Click);
			// 
			// buttonZnamky
			// 
			this.buttonZnamky.Location = new System.Drawing.Point(16, 368);
			this.buttonZnamky.Name = "buttonZnamky";
			this.buttonZnamky.Size = new System.Drawing.Size(144, 24);
			this.buttonZnamky.TabIndex = 19;
			this.buttonZnamky.Text = "Priraď predmety";
			this.buttonZnamky.Visible = false;
			this.buttonZnamky.Click += new System.EventHandler(this.buttonZnamky_Click);
			// 
			// btnScrambleNames
			// 
			this.btnScrambleNames.Location = new System.Drawing.Point(176, 334);
			this.btnScrambleNames.Name = "btnScrambleNames";
			this.btnScrambleNames.Size = new System.Drawing.Size(192, 24);
			this.btnScrambleNames.TabIndex = 20;
			this.btnScrambleNames.Text = "Zameň mená";
			this.btnScrambleNames.Click += new System.EventHandler(this.btnScrambleNames_Click);
			// 
			// btnNeratatDoPriemeru
			// 
			this.btnNeratatDoPriemeru.Location = new System.Drawing.Point(184, 360);
			this.btnNeratatDoPriemeru.Name = "btnNeratatDoPriemeru";
			this.btnNeratatDoPriemeru.Size = new System.Drawing.Size(168, 24);
			this.btnNeratatDoPriemeru.TabIndex = 21;
			this.btnNeratatDoPriemeru.Text = "Nepočítať do prospechu";
			this.btnNeratatDoPriemeru.Click += new System.EventHandler(this.btnNeratatDoPriemeru_Click);
			// 
			// checkSkrtaj1
			// 
			this.checkSkrtaj1.Location = new System.Drawing.Point(24, 200);
			this.checkSkrtaj1.Name = "checkSkrtaj1";
			this.checkSkrtaj1.Size = new System.Drawing.Size(472, 32);
			this.checkSkrtaj1.TabIndex = 22;
			this.checkSkrtaj1.Text = "Pri tlači vysvedčení v druhom polroku a pri použití tlačovej zostavy s vyškrtávaní" +
				"m prázdnych políčok, vyškrtnúť aj prázdne známky v 1. polroku";
			this.checkSkrtaj1.Visible = false;
			this.checkSkrtaj1.CheckedChanged += new System.EventHandler(this.checkSkrtaj1_CheckedChanged);
			// 
			// btnSearchAgenda
			// 
			this.btnSearchAgenda.Location = new System.Drawing.Point(264, 16);
			this.btnSearchAgenda.Name = "btnSearchAgenda";
			this.btnSearchAgenda.Size = new System.Drawing.Size(232, 23);
			this.btnSearchAgenda.TabIndex = 23;
			this.btnSearchAgenda.Text = "Vyhľadaj evbeRaAgendu na tomto počítači";
			this.btnSearchAgenda.Visible = false;
			this.btnSearchAgenda.Click += new System.EventHandler(this.btnSearchAgenda_Click);
			// 
			// comboPohlady
			// 
			this.comboPohlady.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPohlady.Location = new System.Drawing.Point(16, 240);
			this.comboPohlady.MaxDropDownItems = 25;
			this.comboPohlady.Name = "comboPohlady";
			this.comboPohlady.Size = new System.Drawing.Size(144, 21);
			this.comboPohlady.TabIndex = 24;
			this.comboPohlady.Visible = false;
			// 
			// btnVymazZaverecnuSpravu
			// 
			this.btnVymazZaverecnuSpravu.Location = new System.Drawing.Point(376, 256);
			this.btnVymazZaverecnuSpravu.Name = "btnVymazZaverecnuSpravu";
			this.btnVymazZaverecnuSpravu.Size = new System.Drawing.Size(128, 40);
			this.btnVymazZaverecnuSpravu.TabIndex = 25;
			this.btnVymazZaverecnuSpravu.Text = "Vymaž záverečnú správu - komplet";
			this.btnVymazZaverecnuSpravu.Visible = false;
			this.btnVymazZaverecnuSpravu.Click += new System.EventHandler(this.btnVymazZaverecnuSpravu_Click);
			// 
			// btnCompactAndRepair
			// 
			this.btnCompactAndRepair.Location = new System.Drawing.Point(352, 168);
			this.btnCompactAndRepair.Name = "btnCompactAndRepair";
			this.btnCompactAndRepair.Size = new System.Drawing.Size(144, 24);
			this.btnCompactAndRepair.TabIndex = 26;
			this.btnCompactAndRepair.Text = "Naprav Access Databázu";
			this.btnCompactAndRepair.Visible = false;
			this.btnCompactAndRepair.Click += new System.EventHandler(this.btnCompactAndRepair_Click);
			// 
			// btnKompresujZnamkyUdalosti
			// 
			this.btnKompresujZnamkyUdalosti.Location = new System.Drawing.Point(360, 226);
			this.btnKompresujZnamkyUdalosti.Name = "btnKompresujZnamkyUdalosti";
			this.btnKompresujZnamkyUdalosti.Size = new System.Drawing.Size(144, 24);
			this.btnKompresujZnamkyUdalosti.TabIndex = 27;
			this.btnKompresujZnamkyUdalosti.Text = "Kompresuj udalosti";
			this.btnKompresujZnamkyUdalosti.Visible = false;
			this.btnKompresujZnamkyUdalosti.Click += new System.EventHandler(this.btnKompresujZnamkyUdalosti_Click);
			// 
			// btnSpojStudentov
			// 
			this.btnSpojStudentov.Location = new System.Drawing.Point(16, 112);
			this.btnSpojStudentov.Name = "btnSpojStudentov";
			this.btnSpojStudentov.Size = new System.Drawing.Size(207, 23);
			this.btnSpojStudentov.TabIndex = 28;
			this.btnSpojStudentov.Text = "Spoj študentov z minulých rokov";
			this.btnSpojStudentov.Click += new System.EventHandler(this.btnSpojStudentov_Click);
			// 
			// btnReconvert
			// 
			this.btnReconvert.Location = new System.Drawing.Point(264, 110);
			this.btnReconvert.Name = "btnReconvert";
			this.btnReconvert.Size = new System.Drawing.Size(232, 24);
			this.btnReconvert.TabIndex = 4;
			this.btnReconvert.Text = "Spustiť konverziu databázy";
			this.btnReconvert.Click += new System.EventHandler(this.btnReconvert_Click);
			// 
			// AdminPage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(514, 400);
			this.Controls.Add(this.btnSpojStudentov);
			this.Controls.Add(this.btnKompresujZnamkyUdalosti);
			this.Controls.Add(this.btnCompactAndRepair);
			this.Controls.Add(this.btnVymazZaverecnuSpravu);
			this.Controls.Add(this.comboPohlady);
			this.Controls.Add(this.btnSearchAgenda);
			this.Controls.Add(this.checkSkrtaj1);
			this.Controls.Add(this.btnNeratatDoPriemeru);
			this.Controls.Add(this.btnScrambleNames);
			this.Controls.Add(this.buttonZnamky);
			this.Controls.Add(this.btnVsetkyRep);
			this.Controls.Add(this.buttonRozhadzDoTried);
			this.Controls.Add(this.btnMemUse);
			this.Controls.Add(this.btnTestujPamat);
			this.Controls.Add(this.buttonMerge);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnEmptyYear);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnPosliDB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textHeslo);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnCheckViews);
			this.Controls.Add(this.btnReconvert);
			this.Controls.Add(this.btnCheckDatabase);
			this.Controls.Add(this.btnDemoDatabaze);
			this.Controls.Add(this.btnEmpty);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdminPage";
			this.ShowInTaskbar = false;
			this.Text = "Administrácia";
			this.Load += new System.EventHandler(this.AdminPage_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// Wipes data in one of two modes. year == -1 empties the whole database and restores
		/// defaults; any other value deletes only the rows with that yearID from the year-tagged
		/// tables. The wait cursor and connection are restored at the end. Every cached table fill
		/// is then invalidated, so later Fill calls read the emptied database.
		/// </summary>
		void deletedb(int year)
		{
			m_Form.BeginWaitCursor();

			// The returned flag must be passed back to SafeCloseConnection at the end of this
			// method.
			bool totalConnection = m_Form.m_DataManag.SafeOpenConnection();

			if (year == -1)
			{
				// The login-log row is cleared before the LoginLog table, one of tabulky2, is
				// emptied below.
				m_Form.m_UserRights.SetLoginLogRow(null);

				OleDbCommand myCommand;
				// Vseob is emptied, then refilled from DataDef.DefaultVseobValues with IDs i+1.
				// With three default pairs the IDs are 1, 2 and 3, and the last two columns are
				// NULL.
				myCommand = new OleDbCommand("DELETE * FROM Vseob", m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();

				for (int i = 0; i < DataDef.DefaultVseobValues.GetLength(0); i++)
				{
					myCommand = new OleDbCommand("INSERT INTO Vseob VALUES(" + (i + 1) + ", \""
						+ DataDef.DefaultVseobValues[i, 0] + "\", \""
						+ DataDef.DefaultVseobValues[i, 1] + "\"" + ",NULL,NULL)", m_Form.m_db.mainDBConnection);
					myCommand.ExecuteNonQuery();
				}

				// vymaz tabulky s yearID
				for (int i = 0; i < DataDef.TablesWithYearID.Length; i++)
				{
					// No year filter here, so rows of every school year are removed.
					myCommand = new OleDbCommand("DELETE * FROM " + DataDef.TablesWithYearID[i], m_Form.m_db.mainDBConnection);
					myCommand.ExecuteNonQuery();
				}

				// vymaz ostatne tabulky
				for (int i = 0; i < tabulky2.Length; i++)
				{
					myCommand = new OleDbCommand("DELETE * FROM " + tabulky2[i], m_Form.m_db.mainDBConnection);
					myCommand.ExecuteNonQuery();
				}

				// nechaj len spravanie v predmetoch
				myCommand = new OleDbCommand("DELETE * FROM Predmet WHERE PredmetID<>" + Const.PREDMET_SPRAVANIE_ID,
					m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();
			}
			else
			{
				OleDbCommand myCommand = null;
				for (int i = 0; i < DataDef.TablesWithYearID.Length; i++)
				{
					// Each table is logged before its delete, so a failing statement can be traced
					// to the table being cleared.
					MainTools.Tools.EvidujRunLog("DeleteDB: " + DataDef.TablesWithYearID[i]);
					// Only rows whose yearID equals the given year are removed. Other years, and
					// tables outside TablesWithYearID, are left as they are.
					myCommand = new OleDbCommand("DELETE * FROM " + DataDef.TablesWithYearID[i] +
						" WHERE yearID=" + year.ToString(), m_Form.m_db.mainDBConnection);
					myCommand.ExecuteNonQuery();
				}
			}

			m_Form.m_DataManag.SafeCloseConnection(totalConnection);

			m_Form.EndWaitCursor();

			// Runs after the connection is closed; marks every in-memory table stale so the next
			// view reloads it from the database.
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();
		}


		/// <summary>
		/// Two confirmations, both defaulting to No, guard the full wipe. A labelled backup is
		/// written before deletion so the data can be restored. Afterwards the main form jumps to
		/// its start view.
		/// </summary>
		private void btnEmpty_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			result = evberaMessageBox.Show(this, "Chcete naozaj vymazať svoju databázu?\n(Neodporúčame túto možnosť, ak už máte zadané vlastné údaje. Všetky Vaše údaje budú zmazané. Ak vymažete databázu omylom, budete ju môcť obnoviť zo zálohy.)",
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.No) return;

			result = evberaMessageBox.Show(this, "Ste si naozaj istý? Chcete zmazať databázu?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.No) return;

			m_Form.m_db.Backup("Pred vymazaním údajov");

			deletedb(-1);

			// Skoc na prvu stranu
			m_Form.menuPohladUvodny_Click(null, null);		
		}

		/// <summary>
		/// Left-pads the decimal text of num with zeros to at least digits characters and never
		/// truncates. formatNum(7, 2) gives "07"; formatNum(123, 2) gives "123".
		/// </summary>
		public static string formatNum(int num, int digits)
		{
			string ret = "" + num;
			while (ret.Length < digits) ret = "0" + ret;

			return ret;
		}

		/// <summary>
		/// Returns a random surname: pohlavie 1 selects the male list, any other value the female
		/// list. Both lists are rebuilt on every call and turned from upper case into an initial
		/// capital, so "HORVÁTH" becomes "Horváth". The caller's Random is used, so a loop of calls
		/// draws from one generator.
		/// </summary>
		public string GetNahodnePriezvisko(int pohlavie, ref Random random)
		{
			string[] priezviskaMuzske = new string[]{
"ABELOVSKÝ","ABRHAN","ALBERT","ARVAY","BANÁŠ","BÁRDOS","BASTRNÁK","BAŠKA","BÉREŠ",
														"BIROŠ","BLAJSKO","BLANÁR","BÓDY","BROCKA","BUČEK","BUGÁR","BURIAN","CABAJ",
														"CAGALA","ČAPLOVIČ","ČÍŽ","ĎAĎO","DANKO","DEVÍNSKY","DLHOPOLČEK","DRGONEC","DURAY",
														"DŽUPA","ELSNER","FAJNOR","FARKAS","FEDERIČ","FICO","GABRIEL","GÁL","GAĽA","GALBAVÝ",
														"HAJDUK","HAMARČÁK","HAMERLIK","HANZEL","HARNA","HERIBAN","HOPTA","HORÁK","HORT","HORVÁTH",
														"HRDLIČKA","HRUŠOVSKÝ","HURBAN","HUSÁR","CHOVANEC","IVANKO","JADUŠ","JANIŠ","JARJABEK",
														"JASOVSKÝ","JUŠČÍK","KAHANEC","KALIŇÁK","KARLIN","KIŇO","KOLESÁR","KOMLÓSY","KONDRÓT",
														"KÖTELES","KOVARČÍK","KOZLÍK","KRAJČI","KUBOVIČ","LADÁNYI","LINTNER","MADEJ","MALCHÁREK",
														"MAXON","MEČIAR","MIKLOŠKO","MIKLUŠIČÁK","MIKOLAJ","MIKUŠ","MINÁRIK","MIŠŠÍK","MITRÍK","MUŇKO",
														"MURÁNSKY","MURGAŠ","NAGY","NEMCSICS","NOVOTNÝ","ONDREJKA","ONDRIAŠ","OPATERNÝ","PÁSZTOR",
														"PAŠKA","PATAKY","PINKAVA","POLKA","PŘIDAL","REHÁK","RUSNÁK","SOBOŇA","SZIGETI","ŠEVC",
														"ŠIMKO","ŠKODA","ŠULAJ","TKÁČ","TÓTH","URBÁNI","VAJDA","VARGA","VAVRÍK","VÁŽNY",
														"VETEŠKA","ZALA","ZUBO","ŽIAK" };
			string[] priezviskaZenske = new string[] {"ZMAJKOVIČOVÁ","ZÁBORSKÁ","TKÁČOVÁ","BOLLOVÁ","ČERNÁ","BELOHORSKÁ","BRESTENSKÁ",
														 "BEŇOVÁ","DUBOVSKÁ","GABÁNIOVÁ","HENZÉLYOVÁ","ANGYALOVÁ","ANTOŠOVÁ","DEMETEROVÁ",
														 "LAŠŠÁKOVÁ","MAJDOVÁ","MARTINÁKOVÁ","MARTINČEKOVÁ","MASÁCOVÁ","MUŠKOVÁ","RUSNÁKOVÁ",
														 "NAVRÁTILOVÁ","SABOLOVÁ","PODRACKÁ","PLHÁKOVÁ","TÓTHOVÁ" };

			for (int i = 0; i < priezviskaMuzske.Length; i++)
			{
				String temp = priezviskaMuzske[i].Substring(0, 1) + priezviskaMuzske[i].Substring(1).ToLower();
				priezviskaMuzske[i] = temp;
			}

			for (int i = 0; i < priezviskaZenske.Length; i++)
			{
				String temp = priezviskaZenske[i].Substring(0, 1) + priezviskaZenske[i].Substring(1).ToLower();
				priezviskaZenske[i] = temp;
			}

			if (pohlavie == 1) return priezviskaMuzske[random.Next(priezviskaMuzske.Length)];
			return priezviskaZenske[random.Next(priezviskaZenske.Length)];
		}

		/// <summary>
		/// Same gender rule as GetNahodnePriezvisko: pohlavie 1 gives a male first name, anything
		/// else a female one. These names are already stored capitalised.
		/// </summary>
		public string GetNahodneMeno(int pohlavie, ref Random random)
		{
			string[] menaMuzske = new string[]{
 "Ján","Jozef","Peter","Pavol","Alojz","Rudolf","Ferdinand","Miroslav","Aurel","Ivan","Juraj","Karol","Samuel","Boris","Martin",
														"Stanislav","Filip","Oliver","Viliam","Ľubomír","Roman","Michal","Milan","Tibor","Vojtech"};
			string[] menaZenske = new string[] {"Jana","Lucia","Mária","Alžbeta","Katarína","Frederika","Miroslava","Aurélia","Pavla",
												   "Martina","Anna","Renáta","Dana","Zuzana","Monika","Beáta","Diana"};

			if (pohlavie == 1) return menaMuzske[random.Next(menaMuzske.Length)];
			return menaZenske[random.Next(menaZenske.Length)];
		}


		/// <summary>
		/// Builds sample data for the current school year on top of the existing data, after one
		/// confirmation and a backup. Inserts follow dependency order: circles, teachers, rooms,
		/// classes, subjects, then students with their report-card, school-leaving and circle rows,
		/// then library items and attendance. Each later insert can therefore use the IDs collected
		/// in the earlier arrays. Commissions come last and go through the dataset, because they
		/// need the subjects and teachers reloaded.
		/// </summary>
		private void btnDemoDatabaze_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			result = evberaMessageBox.Show(this, "Chcete naozaj vytvoriť ukážkovú databázu?\n(Neodporúčame túto možnosť, ak už máte zadané vlastné údaje.)",
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.No) return;

			m_Form.m_db.Backup("Pred vytvorením demo databázy");

			m_Form.BeginWaitCursor();

			bool totalConnection = m_Form.m_DataManag.SafeOpenConnection();

			// Treba nahrat ciselniky
			m_Form.m_DataManag.FillSimple("Narodnost");
			// Narodnost and Okres must be in the dataset, because each generated student takes a
			// random nationality row and district row from them.
			m_Form.m_DataManag.FillSimple("Okres");

			Random random = new Random();

			// School year the demo rows belong to; every YearID inserted below uses it.
			int yearID = m_Form.m_DataManag.RecalcSchoolYearSkola();

			// Sample sizes. Class i takes room i, so numUcebne must be at least numTriedy. Classes
			// beyond the 24 listed names fall back to generated names.
			int numStudents = 200;
			int numUcebne = 30;
			int numTriedy = 12;
			int numMaturitnePredmety = Predmet.MaturitnePredmety().Count;
			int numUcitelia = 30;
			int numKruzky = 5;
			int numKnihy = 50;
			int numUrazy = 100;

			// vygeneruj kruzky
			string[] kruzkyMeno = { "Plávanie", "Futbal", "Počítače", "Modelárstvo", "Filatelistický krúžok", "Cyklistika", "Potápanie" };
			// Only the first numKruzky (5) of the 7 names are used. The collected IDs let students
			// be enrolled into circles later.
			int[] kruzkyNewID = new int[numKruzky];
			for (int i = 0; i < numKruzky; i++)
			{
				int newID = m_Form.m_DataManag.GetNewID();
				kruzkyNewID[i] = newID;
				string meno = i < kruzkyMeno.Length ? kruzkyMeno[i] : "Kruzok " + i;

				OleDbCommand myCommand = new OleDbCommand(
					"INSERT INTO Kruzok (KruzokID, YearID, p_name ) "
					+ "SELECT " + newID + "," + yearID  + ",'" + meno + "';", m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();
			}

			// vygeneruj ucitelov
			int[] ucitelNewIDs = new int[numUcitelia];
			for (int i = 0; i < numUcitelia; i++)
			{
				int newID = m_Form.m_DataManag.GetNewID();
				ucitelNewIDs[i] = newID;

				// Next(1, 3) yields 1 or 2, the two values the name helpers and the birth-number
				// month rule distinguish.
				int pohlavie = random.Next(1, 3);

				String meno = GetNahodneMeno(pohlavie, ref random);
				String priezvisko = GetNahodnePriezvisko(pohlavie, ref random);

				String rodneCislo = null;
				// Birth number candidate: a year part 30–79, a month 01–12 when pohlavie is 1 or
				// 51–62 otherwise, a day 01–28, and a suffix 0–9999 padded to at least two digits.
				// Example: "75" + "53" + "07" + "0412" gives "7553070412". Candidates are drawn
				// again until JeRodneCisloKorektne returns 2.
				do
				{
					rodneCislo = (30 + random.Next(50)) + formatNum((pohlavie == 1) ? random.Next(1, 13) : random.Next(51, 63), 2)
						+ formatNum(random.Next(1, 29), 2) + formatNum(random.Next(10000), 2);
				} while (m_Form.m_DataCheck.JeRodneCisloKorektne(rodneCislo) != 2);

				// Mobile number: "090", one digit from 1 to 9, then six zero-padded digits.
				string mobil = "090" + random.Next(1, 10) + formatNum(random.Next(1000000), 6);
				string op = "SC" + formatNum(random.Next(1000000), 6);

				// Text values are concatenated into the SQL. The birth date is bound through the
				// single ? placeholder, using the date RodneCisloNaDatum derives from the accepted
				// birth number, so it agrees with p_rodne_cislo.
				OleDbCommand myCommand = new OleDbCommand(
					"INSERT INTO Ucitel ( UcitelID, p_meno, p_priezvisko, p_rodne_cislo, p_mobil, p_narodeny_datum, p_cislo_op ) "
					+ "SELECT " + newID + ",'" + meno + "','" + priezvisko + "','" + rodneCislo
					+ "','" + mobil + "',?,'" + op + "';", m_Form.m_db.mainDBConnection);
				DateTime datumNarodenia = m_Form.m_DataCheck.RodneCisloNaDatum(rodneCislo);
				myCommand.Parameters.Add(new OleDbParameter("p_datumNarodenia", datumNarodenia));

				myCommand.ExecuteNonQuery();
			}

			// vygeneruj ucebne
			int[] ucebneNewIDs = new int[numUcebne];
			for (int i = 0; i < numUcebne; i++)
			{
				int newID = m_Form.m_DataManag.GetNewID();
				ucebneNewIDs[i] = newID;

				String meno = "Učebňa" + (i + 1);
				String skratka = "U" + (i + 1);

				// Capacity is 15 to 40 inclusive, because the upper bound of Next is exclusive.
				int kapacita = random.Next(15, 41);

				OleDbCommand myCommand = new OleDbCommand(
					"INSERT INTO Ucebna ( UcebnaID, p_nazov, p_skratka, p_kapacita ) "
					+ "SELECT " + newID + ",'" + meno + "','" + skratka + "',"
					+ kapacita + ";", m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();
			}


			// vygeneruj triedy
			string[] triedyMeno = { "Prima", "Sekunda", "Tercia", "Kvarta", "Kvinta", "Sexta", "Septima", "Oktáva", "1.A", "1.B", "1.C", "1.D", "2.A", "2.B", "2.C", "2.D", "3.A", "3.B", "3.C", "3.D", "4.A", "4.B", "4.C", "4.D" };
			string[] triedySkratka = { "Pri", "Sek", "Ter", "Kva", "Kvi", "Sex", "Sep", "Okt", "1.A", "1.B", "1.C", "1.D", "2.A", "2.B", "2.C", "2.D", "3.A", "3.B", "3.C", "3.D", "4.A", "4.B", "4.C", "4.D" };
			// Grade (ročník) for each class name, in the same order. With numTriedy = 12 the
			// classes created are Prima–Oktáva (grades 1–4 twice), then 1.A–1.D in grade 1.
			int[] triedyRocnik = { 1, 2, 3, 4, 1, 2, 3, 4, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4 };
			int[] triedaNewID = new int[numTriedy];
			for (int i = 0; i < numTriedy; i++)
			{
				int newID = m_Form.m_DataManag.GetNewID();
				triedaNewID[i] = newID;
				String meno = i < triedyMeno.Length ? triedyMeno[i] : "Trieda" + (i + 1);
				String skratka = i < triedySkratka.Length ? triedySkratka[i] : "T" + (i + 1);
				// The homeroom teacher is random, so one teacher may lead several classes. The
				// room is fixed by index, which needs numUcebne >= numTriedy.
				int ucitelID = ucitelNewIDs[random.Next(numUcitelia)];
				int ucebnaID = ucebneNewIDs[i];
				int rocnik = i < triedyRocnik.Length ? triedyRocnik[i] : 1;

				OleDbCommand myCommand = new OleDbCommand(
					"INSERT INTO Trieda ( TriedaID, YearID, Meno, p_skratka, p_cislo, UcitelID_triedy, UcebnaID, p_rocnik ) "
					+ "SELECT " + newID + "," + yearID + ",'" + meno + "','" + skratka + "'," + (i + 1) + "," + ucitelID + "," + ucebnaID + "," + rocnik + ";", m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();
			}

			// vygeneruj predmety
			int[] predmetyNewIDs = new int[numMaturitnePredmety];
			// Subjects come from Predmet.MaturitnePredmety and get p_maturitny_predmet = 1; the
			// commission step below selects subjects by that flag.
			for (int i = 0; i < numMaturitnePredmety; i++)
			{
				String meno = ((Predmet)Predmet.MaturitnePredmety()[i]).Meno;
				int newID = m_Form.m_DataManag.GetNewID();
				predmetyNewIDs[i] = newID;

				// The abbreviation is the upper-cased first letter of every space-separated word
				// except "a". Example: "Anglický jazyk a literatúra" gives "AJL".
				String[] words = meno.Split(' ');
				String skratka = "";
				for (int j = 0; j < words.Length; j++)
				{
					if (words[j] == "a") continue;
					skratka += words[j].ToUpper()[0];
				}

				OleDbCommand myCommand = new OleDbCommand(
					"INSERT INTO Predmet ( PredmetID, p_meno, p_skratka, p_maturitny_predmet ) "
					+ "SELECT " + newID + ",'" + meno + "','" + skratka + "',1;", m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();
			}
			
			// vygeneruj studentov
			int[] triedaPocet = new int[numTriedy];
			int[] studentsNewIDs = new int[numStudents];
			for (int i = 0; i < numStudents; i++)
			{
				int newID = m_Form.m_DataManag.GetNewID();
				studentsNewIDs[i] = newID;

				int pohlavie = random.Next(1, 3);

				String meno = GetNahodneMeno(pohlavie, ref random);
				String priezvisko = GetNahodnePriezvisko(pohlavie, ref random);

				int trieda = random.Next(numTriedy);
				int triedaID = triedaNewID[trieda];

				triedaPocet[trieda]++;

				int katNum = triedaPocet[trieda];

				String rodneCislo = null;
				do
				{
					// A student's year part is 87–97; otherwise the number is built and validated
					// as for teachers.
					rodneCislo = (87 + random.Next(11)) + formatNum((pohlavie == 1) ? random.Next(1, 13) : random.Next(51, 63), 2)
						+ formatNum(random.Next(1, 29), 2) + formatNum(random.Next(10000), 2);
				} while (m_Form.m_DataCheck.JeRodneCisloKorektne(rodneCislo) != 2);

				// About 40% of students get a mobile number (Next(10) < 4); the others get an
				// empty string.
				String mobil = (random.Next(10) < 4) ?  "090" + random.Next(1, 10) + formatNum(random.Next(1000000), 6) : "";
				String op = "SC" + formatNum(random.Next(1000000), 6);

				// The domain is picked 50/50. Then about 40% of students get first name, dot,
				// surname, at, domain; the others get an empty string. The address is lower-cased
				// a few lines below.
				String mail = (random.Next(10) < 5) ? "hotmail.com" : "post.sk";
				mail = (random.Next(10) < 4) ? meno + "." + priezvisko + "@" + mail : "";

				int narodnostID = m_Form.GetDataSet().Narodnost[random.Next(m_Form.GetDataSet().Narodnost.Count)].NarodnostID;
				// The district is one of the first 10 Okres rows, so at least 10 must be loaded.
				int domovOkresID = m_Form.GetDataSet().Okres[random.Next(10)].OkresID;

				mail = mail.ToLower();

				OleDbCommand myCommand = new OleDbCommand(
					"INSERT INTO Student ( StudentID, YearID, p_meno, p_priezvisko, TriedaID, p_cislo_katalogu, p_rodne_cislo, p_pohlavie, p_mobil, p_datumNarodenia, p_cislo_op, p_mail, p_narodnost, p_domov_okres ) "
					+ "SELECT " + newID + "," + yearID + ",'" + meno + "','" + priezvisko + "'," + triedaID + "," + katNum + ",'" + rodneCislo
					+ "'," + pohlavie + ",'" + mobil + "',?,'" + op + "','" + mail + "'," + narodnostID + "," + domovOkresID + " ;", m_Form.m_db.mainDBConnection);
				DateTime datumNarodenia = m_Form.m_DataCheck.RodneCisloNaDatum(rodneCislo);
				myCommand.Parameters.Add(new OleDbParameter("p_datumNarodenia", datumNarodenia));

				myCommand.ExecuteNonQuery();

				// Each student gets an empty Vysvedcenie row and a Maturita row with Opakovanie 0.
				// These are the per-student rows SkontrolujDatabazu requires.
				myCommand = new OleDbCommand(
					"INSERT INTO Vysvedcenie (StudentID, YearID) "
					+ "SELECT " + newID + "," + yearID + ";", m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();

				myCommand = new OleDbCommand(
					"INSERT INTO Maturita (StudentID, YearID, Opakovanie) "
					+ "SELECT " + newID + "," + yearID + ",0;", m_Form.m_db.mainDBConnection);
				myCommand.ExecuteNonQuery();

				// About 40% of students are enrolled in one random circle.
				if (random.Next(10) < 4)
				{
					int newKruzokID = kruzkyNewID[random.Next(numKruzky)];

					myCommand = new OleDbCommand(
						"INSERT INTO KruzokStudent (StudentID, YearID, KruzokID) "
						+ "SELECT " + newID + "," + yearID + "," + newKruzokID + ";", m_Form.m_db.mainDBConnection);
					myCommand.ExecuteNonQuery();
				}
			}

			// vygeneruj dieltka kniznice
			String[] knihy = { "John Smiths", "Jules Verne", "Agatha Christie", "Janko Kráľ", "Samo Chalupka" };
			String[] nazvy = { "Koľko je hodín?", "Na škole nič nového", "20k míľ pod morom", "Ústava", "Zbierka básní", "Veselo pri práci", "Kocúrkovo", "Pevne sa drž!" };
			// Half the items (Next(100) < 50) are stored as not lent with StudentID 0; the rest
			// are lent to a random student. Author and title are drawn independently.
			for (int i = 0; i < numKnihy; i++)
			{
				int newID = m_Form.m_DataManag.GetNewID();
				int studentID = studentsNewIDs[random.Next(numStudents)];
				bool pozicane = true;
				if (random.Next(100) < 50)
				{
					studentID = 0;
					pozicane = false;
				}

				String autor = knihy[random.Next(knihy.Length)];
				String nazov = nazvy[random.Next(nazvy.Length)];

				OleDbCommand myCommand = new OleDbCommand(
					"INSERT INTO Kniznica ( KniznicaID, StudentID, p_nazov, p_autor, p_pozicane ) "
					+ "SELECT " + newID + "," + studentID + ",'" + nazov + "','" + autor + "',?;", m_Form.m_db.mainDBConnection);
				myCommand.Parameters.Add(new OleDbParameter("p_pozicane", pozicane));

				myCommand.ExecuteNonQuery();
			}


			DateTime dnesDatum = DateTime.Now;
			// Keys "studentID_year_month_day" already inserted. A repeated draw for the same
			// student and day is skipped, so fewer than numUrazy (100) attendance rows may be
			// written.
			Hashtable skripli = new Hashtable();

			// vygeneruj neospravedlnene urazy
			for (int i = 0; i < numUrazy; i++)
			{
				int studentID = studentsNewIDs[random.Next(numStudents)];
				int ospr = random.Next(6);
				int neosp = random.Next(3);
				int neskore = random.Next(2);

				// The date is today at midnight, minus 0 to 19 whole days.
				DateTime datum = new DateTime(dnesDatum.Year, dnesDatum.Month, dnesDatum.Day);
				datum -= new TimeSpan(random.Next(20),0,0,0);
				string index = studentID + "_" + datum.Year + "_" + datum.Month + "_" + datum.Day;
				if (!skripli.ContainsKey(index))
				{
					skripli.Add(index, 1);

					OleDbCommand myCommand = new OleDbCommand(
						"INSERT INTO Dochadzka ( StudentID, YearID, Datum, Ospr, Neosp, Neskore, Typ, PredmetID ) "
						+ "SELECT " + studentID + "," + yearID + ",?,"
						+ ospr + "," + neosp + "," + neskore + ",1,0;", m_Form.m_db.mainDBConnection);
					myCommand.Parameters.Add(new OleDbParameter("Datum", datum));

					myCommand.ExecuteNonQuery();
				}
			}

			// reload
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();

			// must reload some data sets
			m_Form.m_DataManag.FillKomisia();
			// Called after the cache invalidation above, so the dataset holds the subjects and
			// teachers just inserted through SQL; the commission loop reads them.
			m_Form.m_DataManag.FillPredmet();
			m_Form.m_DataManag.FillUcitelia();

			// vygeneruj komisie
			foreach (MainDataSet.PredmetRow predmet in m_Form.GetDataSet().Predmet)
			{
				// One commission per subject flagged as school-leaving. Its chair is the teacher
				// at index KomisiaID mod teacher count; ID 1043 with 30 teachers picks index 23.
				if (!predmet.Isp_maturitny_predmetNull() && predmet.p_maturitny_predmet > 0)
				{
					MainDataSet.KomisiaRow newRow = m_Form.GetDataSet().Komisia.NewKomisiaRow();
					newRow.KomisiaID = m_Form.m_DataManag.GetNewID();
					newRow.PredmetID = predmet.PredmetID;
					newRow.Nazov = predmet.p_meno;
					newRow.Popis = predmet.p_meno;
					MainDataSet.UcitelRow ucitel = m_Form.GetDataSet().Ucitel[newRow.KomisiaID % m_Form.GetDataSet().Ucitel.Rows.Count];
					newRow.p_predseda = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucitel);
					m_Form.GetDataSet().Komisia.AddKomisiaRow(newRow);
				}
			}
			// Commissions were built as dataset rows, so they are saved through the data manager
			// rather than by SQL.
			m_Form.m_DataManag.Update("Komisia");

			m_Form.m_DataManag.SafeCloseConnection(totalConnection);

			m_Form.EndWaitCursor();

			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();
		}

		/// <summary>
		/// The first combo item has value -1 and checks every view; any other item checks the
		/// single view named by its text. checkHeslo fills the combo and selects the first item
		/// before this button becomes visible.
		/// </summary>
		private void btnCheckViews_Click(object sender, System.EventArgs e)
		{
			MainTools.ComboItem item = (MainTools.ComboItem)comboPohlady.SelectedItem;
			if (item.mValue == -1)
				m_Form.m_DataDef.CheckPohlady();
			else
				m_Form.m_DataDef.CheckPohlad(item.m_Text, true);

			return;
		}

		/// <summary>
		/// Shown when a required table fails to load; callers return straight after it, leaving the
		/// data unchanged.
		/// </summary>
		public static void KontrolaChyboveHlasenie()
		{
			evberaMessageBox.Show("Nastala chyba pri kontrole databázy. Pre istotu sa kontrola preruší.", "evbeRa Agenda - Oznam");
		}

		/// <summary>
		/// Runs the check with opravAjNeopravitelne false and discards both counters.
		/// </summary>
		public static void SkontrolujDatabazu(System.Windows.Forms.IWin32Window owner, MainForm m_Form)
		{
			int i, j;
			SkontrolujDatabazu(owner, m_Form, false, out i, out j);
		}

		/// <summary>
		/// Loads the tables, then runs each repair pass in memory. pocetOprav counts the fixes
		/// made; pocetNeopravenychChyb counts findings that are only reported. Each finding is
		/// logged to the cleared m_UserConsole. Afterwards every table whose changed flag was
		/// raised is saved, and a summary is shown. If any Fill returns false the method stops
		/// before changing anything, with both counters still 0.
		/// </summary>
		public static void SkontrolujDatabazu(System.Windows.Forms.IWin32Window owner, MainForm m_Form, bool opravAjNeopravitelne, out int pocetOprav, out int pocetNeopravenychChyb)
		{
			m_Form.BeginWaitCursor();
			m_Form.m_UserConsole.Clear();

			// Makes every Fill below read fresh data instead of cached tables.
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();

			pocetOprav = 0;
			pocetNeopravenychChyb = 0;

			// nahraj si aktualny stav databazy ... mozno su tam duplikaty, teraz sa im budem snazit zabranit
			if (!m_Form.m_DataManag.FillStudentsAllYears())
			{
				m_Form.EndWaitCursor();
				KontrolaChyboveHlasenie();
				return;
			}
			// Index of students of all years, holding two kinds of key in one Hashtable: the
			// string "StudentID#Kopia" (e.g. "512#0") and the int StudentID, both mapping to the
			// full name. String and int keys cannot collide, so later passes can look up either
			// form.
			Hashtable studenti = new Hashtable();
			foreach (MainDataSet.StudentRow student in m_Form.GetDataSet().Student.Rows)
			{
				int sid = student.StudentID;
				if (!studenti.ContainsKey(sid + "#" + student.Kopia))
					studenti.Add(sid + "#" + student.Kopia, m_Form.m_DataFormat.GetStudentNameFull(student, true));
				if (!studenti.ContainsKey(sid))
					studenti.Add(sid, m_Form.m_DataFormat.GetStudentNameFull(student, true));
			}

			// hladaj nadbytocne student-riadky
			// (extra riadky sa aj tak nenacitaju lebo databaza je zviazana kaskadovo, ale pre istotu)
			if (!m_Form.m_DataManag.FillStudents())
			{
				m_Form.EndWaitCursor();
				KontrolaChyboveHlasenie();
				return;
			}

			// studenti v aktualnom roku
			Dictionary<int, string> students = new Dictionary<int, string>();
			foreach (MainDataSet.StudentRow student in m_Form.GetDataSet().Student.Rows)
			{
				if (!students.ContainsKey(student.StudentID))
					students.Add(student.StudentID, m_Form.m_DataFormat.GetStudentNameFull(student, true));
			}

			// Every table the passes read must load; the first Fill that fails aborts the check.
			if (!m_Form.m_DataManag.FillStudentExtra()
				|| !m_Form.m_DataManag.FillStudentGlobal()
				|| !m_Form.m_DataManag.FillVysvedcenie()
				|| !m_Form.m_DataManag.FillPrimacky()
				|| !m_Form.m_DataManag.FillPrimacieSkusky()
				|| !m_Form.m_DataManag.FillKomisia()
				|| !m_Form.m_DataManag.FillUcebna()
				|| !m_Form.m_DataManag.FillMaturitnaSkupinaAllYears()
				|| !m_Form.m_DataManag.FillMaturita()
				|| !m_Form.m_DataManag.FillUcitelia()
				|| !m_Form.m_DataManag.FillPredmetAjVyprsane()
				|| !m_Form.m_DataManag.FillTrieda()
				|| !m_Form.m_DataManag.FillSkupina()
				|| !m_Form.m_DataManag.FillSkupinaStudent()
				|| !m_Form.m_DataManag.FillZnamky()
				|| !m_Form.m_DataManag.FillZnamkyUdalost()
				|| !m_Form.m_DataManag.FillKvalifB(-1)
				|| !m_Form.m_DataManag.FillKvalifC(-1)
				|| !m_Form.m_DataManag.FillKruzky()
				|| !m_Form.m_DataManag.FillKruzkyStudenti()
				|| !m_Form.m_DataManag.FillSimple("Odbor")
				|| !m_Form.m_DataManag.FillSimple("Rights")
				|| !m_Form.m_DataManag.FillStudentPredmet()
				|| !m_Form.m_DataManag.FillSimple("SkolenieUcitel")
				|| !m_Form.m_DataManag.FillSimple("Kniznica"))
			{
				m_Form.EndWaitCursor();
				KontrolaChyboveHlasenie();
				return;
			}

			// One flag per table. Update runs at the end only for tables whose flag is set: for
			// example changed6 for Maturita, changed8 for Znamky and changed9 for ZnamkyUdalost.
			bool changed = false;
			bool changed2 = false, changed3 = false, changed4 = false, changed5 = false, changed6 = false, changed7 = false;
			bool changed8 = false, changed9 = false, changed10 = false, changed11 = false, changed12 = false, changed13 = false;
			bool changed14 = false, changed15 = false, changed16 = false, changed17 = false, changed18 = false, changed19 = false;
			bool changed20 = false, changed21 = false;
			int i;
			for (i = 0; i < m_Form.GetDataSet().Student.Count; i++)
			{
				MainDataSet.StudentRow student = m_Form.GetDataSet().Student[i];
				// Student text columns checked for stray spaces. Each is trimmed and its inner
				// double spaces collapsed; " Ján  Peter " becomes "Ján Peter" and counts as one
				// fix.
				string[] fields = new string[] {
					"p_meno", "p_priezvisko", "p_rodne_cislo",
					"p_domov_ulica", "p_domov_mesto", "p_domov_psc", "p_domov_telefon",
					"p_matka_meno", "p_matka_priezvisko", "p_matka_domov_ulica", "p_matka_domov_mesto", "p_matka_domov_psc", "p_matka_domov_telefon",
					"p_otec_meno", "p_otec_priezvisko", "p_otec_domov_ulica", "p_otec_domov_mesto", "p_otec_domov_psc", "p_otec_domov_telefon"
				};
				String chybneMedzery = "";

				foreach (string field in fields)
				{
					// pozri si ci nie su na konci povodne zaporky, mozno tam je omylom medzera...
					string meno1 = student[field].ToString();
					// After Trim the text cannot start with a space, so the search from index 1 in
					// the loop below finds every double space. The loop repeats because one
					// Replace turns three spaces into two.
					string meno2 = meno1.Trim();

					// a mozno je tam aj dvojita medzera v strede
					while (meno2.IndexOf("  ") > 0)
						meno2 = meno2.Replace("  ", " ");

					if (meno1 != meno2)
					{
						// Original values are collected in quotes, comma-separated, for a single
						// console line per student.
						chybneMedzery += (chybneMedzery != "" ? "," : "") + "'" + meno1 + "'";

						student[field] = meno2;
						pocetOprav++;
					}
				}

				if (chybneMedzery != "")
				{
					changed = true;
					m_Form.m_UserConsole.Add("Študent " + student["p_meno"].ToString() + " " + student["p_priezvisko"].ToString() + " mal navyše medzeru: " + chybneMedzery + ".");
				}

				// p_TypUplatnuje is cleared whenever bUplatnujePoukaz is null or false. This sets
				// changed but does not add to pocetOprav.
				if (student.IsbUplatnujePoukazNull() || !student.bUplatnujePoukaz)
					if (!student.Isp_TypUplatnujeNull())
					{
						student.Setp_TypUplatnujeNull();
						changed = true;
					}
			}

			// chybne ucitelske medzery
			for (i = 0; i < m_Form.GetDataSet().Ucitel.Count; i++)
			{
				MainDataSet.UcitelRow ucitel = m_Form.GetDataSet().Ucitel[i];
				// Teachers are only trimmed; the double-space collapse used for students is not
				// applied.
				string[] fields = new string[] { "p_meno", "p_priezvisko", "p_rodne_cislo" };
				string chybneMedzery = "";

				foreach (string field in fields)
				{
					// pozri si ci nie su na konci povodne zaporky, mozno tam je omylom medzera...
					string meno1 = ucitel[field].ToString();
					string meno2 = meno1.Trim();

					if (meno1 != meno2)
					{
						chybneMedzery += (chybneMedzery != "" ? "," : "") + meno1;

						ucitel[field] = meno2;
						pocetOprav++;
					}
				}

				if (chybneMedzery != "")
				{
					changed7 = true;
					m_Form.m_UserConsole.Add("Učiteľ " + ucitel["p_meno"].ToString() + " " + ucitel["p_priezvisko"].ToString() + " mal navyše medzeru: '" + chybneMedzery + "'.");
				}
			}


			// chybne triedne  medzery
			for (i = 0; i < m_Form.GetDataSet().Trieda.Count; i++)
			{
				MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda[i];
				// Class names are trimmed; this sets changed12 without adding to pocetOprav.
				if (!trieda.IsMenoNull() && trieda.Meno != trieda.Meno.Trim())
				{
					changed12 = true;
					trieda.Meno = trieda.Meno.Trim();

					m_Form.m_UserConsole.Add("Trieda " + trieda.Meno + " mala navyše medzeru v názve.");
				}
			}

			for (i = 0; i < m_Form.GetDataSet().Student.Count; i++)
			{
				MainDataSet.StudentRow student = m_Form.GetDataSet().Student[i];
				// musi existovat vysvedcenie
				MainDataSet.VysvedcenieRow vysv = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(student.StudentID, student.YearID, student.Kopia);
				// A student with no report-card row for the same StudentID, YearID and Kopia gets
				// an empty one.
				if (vysv == null)
				{
					// fix
					vysv = m_Form.GetDataSet().Vysvedcenie.NewVysvedcenieRow();
					vysv.StudentID = student.StudentID;
					vysv.YearID = student.YearID;
					vysv.Kopia = student.Kopia;
					m_Form.GetDataSet().Vysvedcenie.AddVysvedcenieRow(vysv);

					changed4 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Študent " + student["p_meno"].ToString() + " " + student["p_priezvisko"].ToString() + " nemal záznam pre vysvedčenie.");
				}

				// musi existovat maturita
				bool exists = false;
				// Any Maturita row with this StudentID counts, whatever its year. A missing one is
				// created for the current year with Opakovanie 0.
				for (int j = 0; j < m_Form.GetDataSet().Maturita.Count; j++)
				{
					MainDataSet.MaturitaRow row = m_Form.GetDataSet().Maturita[j];
					if (row.StudentID == student.StudentID)
					{
						exists = true;
						break;
					}
				}
				if (!exists)
				{
					// fix
					MainDataSet.MaturitaRow newRow = m_Form.GetDataSet().Maturita.NewMaturitaRow();
					newRow.BeginEdit();

					newRow.StudentID = student.StudentID;
					newRow.YearID = m_Form.m_CurrentYear;
					newRow.Opakovanie = 0;

					newRow.EndEdit();
					m_Form.GetDataSet().Maturita.AddMaturitaRow(newRow);

					changed6 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Študent " + student["p_meno"].ToString() + " " + student["p_priezvisko"].ToString() + " nemal záznam pre maturitu.");
				}
			}

			// overIDRow rows (vysvedcenie, student-global, maturita)
			for (i = 0; i < m_Form.GetDataSet().Vysvedcenie.Count; i++)
			{
				// Orphaned rows are marked deleted, not removed, so Count stays the same and the
				// index loop stays valid. Update writes the deletions at the end.
				MainDataSet.VysvedcenieRow row = m_Form.GetDataSet().Vysvedcenie[i];
				MainDataSet.StudentRow student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(row.StudentID, row.YearID, row.Kopia);
				if (student == null)
				{
					changed4 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok vysvedčenie: " + row.StudentID + (row.Kopia != 0 ? " (" + row.Kopia + ")" : ""));
					row.Delete();
				}
			}
			for (i = 0; i < m_Form.GetDataSet().StudentExtra.Count; i++)
			{
				MainDataSet.StudentExtraRow row = m_Form.GetDataSet().StudentExtra[i];
				MainDataSet.StudentRow student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(row.StudentID, row.YearID, row.Kopia);
				if (student == null)
				{
					changed2 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok pre špeciálne informácie o žiakovi: " + row.StudentID + (row.Kopia != 0 ? " (" + row.Kopia + ")" : ""));
					row.Delete();
				}
			}

			// Entrance-exam rows are kept for students of any year (the int key of studenti). A
			// row is deleted when its PrimacieSkusky exam no longer exists.
			for (i = 0; i < m_Form.GetDataSet().Primacky.Count; i++)
			{
				MainDataSet.PrimackyRow row = m_Form.GetDataSet().Primacky[i];
				bool exists = studenti.ContainsKey(row.StudentID);
				if (!exists)
				{
					changed5 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok prijímačky: " + row.StudentID);
					row.Delete();
				}
				else
				{
					MainDataSet.PrimacieSkuskyRow skusky = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(row.PrimacieSkuskyID);
					if (skusky == null)
					{
						changed5 = true;
						pocetOprav++;
						m_Form.m_UserConsole.Add("Extra riadok prijímačky pre študenta: " + studenti[row.StudentID]);
						row.Delete();
					}
				}
			}

			// Rows of unknown students are deleted. A row for a student absent from the current
			// year but tagged with the current YearID is moved to m_CurrentYear - 1.
			for (i = 0; i < m_Form.GetDataSet().Maturita.Count; i++)
			{
				MainDataSet.MaturitaRow row = m_Form.GetDataSet().Maturita[i];
				bool exists = studenti.ContainsKey(row.StudentID);
				if (!exists)
				{
					changed6 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok maturita: " + row.StudentID);
					row.Delete();
				}
				else
				{
					bool exists2 = students.ContainsKey(row.StudentID);
					if (!exists2)
					{
						if (!row.IsYearIDNull() && row.YearID == m_Form.m_CurrentYear)
						{
							row.YearID = m_Form.m_CurrentYear - 1;
							pocetOprav++;
							changed6 = true;
							m_Form.m_UserConsole.Add("Maturitný záznam študenta, ktorý nie je v databáze tento rok (" + row.StudentID + ") bol posunutý na minulý rok.");
						}
					}
				}
			}

			// Suffixes of the per-exam reference columns. Each Maturita row has p_komisia_,
			// p_ucebna_ and p_skupina_ columns for every suffix, e.g. p_komisia_d1.
			string[] kluccoveStlpce = new string[] { "1", "2", "3", "4", "5", "d1", "d2" };
			foreach (MainDataSet.MaturitaRow maturitaRow in m_Form.GetDataSet().Maturita)
			{
				// Skips rows deleted in the pass above, since reading their fields would throw,
				// and checks only current-year students. A reference to a missing commission, room
				// or group is set to DBNull.
				if (maturitaRow.RowState != DataRowState.Deleted)
						if (students.ContainsKey(maturitaRow.StudentID))
							{
							for (int ix = 0; ix < kluccoveStlpce.Length; ix++)
							{
								string column = "p_komisia_" + kluccoveStlpce[ix];
								if (maturitaRow[column] != DBNull.Value)
								{
									int id = (int)maturitaRow[column];
									MainDataSet.KomisiaRow komisRow = m_Form.GetDataSet().Komisia.FindByKomisiaID(id);
									if (komisRow == null)
									{
										pocetOprav++;
										changed6 = true;
										m_Form.m_UserConsole.Add("Neexistujúca (asi vymazaná) komisia bola použitá (" + id + ") v maturitnom riadku");

										maturitaRow[column] = DBNull.Value;
									}
								}
							}
							for (int ix = 0; ix < kluccoveStlpce.Length; ix++)
							{
								string column = "p_ucebna_" + kluccoveStlpce[ix];
								if (maturitaRow[column] != DBNull.Value)
								{
									int id = (int)maturitaRow[column];
									MainDataSet.UcebnaRow ucebRow = m_Form.GetDataSet().Ucebna.FindByUcebnaID(id);
									if (ucebRow == null)
									{
										pocetOprav++;
										changed6 = true;
										m_Form.m_UserConsole.Add("Neexistujúca (asi vymazaná) učebňa bola použitá (" + id + ") v maturitnom riadku");

										maturitaRow[column] = DBNull.Value;
									}
								}
							}
							for (int ix = 0; ix < kluccoveStlpce.Length; ix++)
							{
								string column = "p_skupina_" + kluccoveStlpce[ix];
								if (maturitaRow[column] != DBNull.Value)
								{
									int id = (int)maturitaRow[column];
									// Groups are looked up with a Select by ID; an empty result
									// means the group no longer exists.
									MainDataSet.MaturitnaSkupinaRow[] skup = (MainDataSet.MaturitnaSkupinaRow[])m_Form.GetDataSet().MaturitnaSkupina.Select("MaturitnaSkupinaID=" + id);
									if (skup != null && skup.Length == 0)
									{
										pocetOprav++;
										changed6 = true;
										m_Form.m_UserConsole.Add("Neexistujúca (asi vymazaná) maturitná skupina bola použitá (" + id + ") v maturitnom riadku");

										maturitaRow[column] = DBNull.Value;
									}
								}
							}
						}
			}

			// Matched on the "StudentID#Kopia" key, so a row for an existing student with an
			// unknown copy number is also deleted.
			foreach (MainDataSet.StudentGlobalRow row in m_Form.GetDataSet().StudentGlobal)
			{
				bool exists = studenti.ContainsKey(row.StudentID + "#" + row.Kopia);
				if (!exists)
				{
					changed3 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok student-global: " + row.StudentID);
					row.Delete();
				}
			}

			// Mark rows whose student is not in the current-year map are deleted. The later Znamky
			// passes skip rows in the Deleted state.
			foreach (DataRow row in m_Form.GetDataSet().Znamky)
			{
				int sid = (int)row["StudentID"];
				bool exists = students.ContainsKey(sid);
				if (!exists)
				{
					changed8 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok známky pre neexistujúceho študenta: " + sid);
					row.Delete();
				}
			}

			// Deletes rows whose student or subject is unknown. For a row with UcitelID equal to
			// STUDENT_PREDMET_NEMA and p_uci_sa null or 0, marks the student already has in that
			// subject are only reported, as unfixed.
			foreach (MainDataSet.StudentPredmetRow row in m_Form.GetDataSet().StudentPredmet)
			{
				int studentID = row.StudentID;
				bool exists = students.ContainsKey(studentID);
				if (!exists)
				{
					changed19 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Zaznačený riadok študent-predmet pre neexistujúceho študenta: " + studentID);
					row.Delete();
				}
				else
				{
					MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(row.PredmetID);
					if (predmet == null)
					{
						changed19 = true;
						pocetOprav++;
						m_Form.m_UserConsole.Add("Zaznačený riadok študent-predmet pre neexistujúci predmet: " + row.PredmetID);
						row.Delete();
					}
					else
					{
						if (row.UcitelID == Const.STUDENT_PREDMET_NEMA)
						{
							if (row.Isp_uci_saNull() || row.p_uci_sa == 0)
							{
								// zisti zadane znamky z tohto predmetu, ak tam su, vypis chybu ze nemal byt zadany
								MainDataSet.ZnamkyRow rowZnamky = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(row.PredmetID, row.StudentID, m_Form.m_CurrentYear);
								if (rowZnamky != null)
								{
									// Stops at the first period with at least one event, so there
									// is at most one message per subject.
									for (int k = 0; k < ZnamkyDataGrid.m_Kategorie.GetLength(0); k++)
									{
										string column = ZnamkyDataGrid.m_Kategorie[k, 1];
										object colVal = rowZnamky[column];
										if (colVal != DBNull.Value)
										{
											ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, rowZnamky, column);
											int cnt = zm.PocetUdalosti;
											if (cnt > 0)
											{
												pocetNeopravenychChyb++;
												m_Form.m_UserConsole.Add("Študent " + students[studentID].ToString() + " má známku za obdobie " + ZnamkyDataGrid.m_Kategorie[k, 0]
													+ " z predmetu " + predmet["p_meno"].ToString() + " aj keď tento predmet nemá mať.");
												break;
											}
										}
									}
								}
							}
						}
					}
				}
			}

			for (i = 0; i < m_Form.GetDataSet().Rights.Count; i++)
			{
				MainDataSet.RightsRow row = m_Form.GetDataSet().Rights[i];
				MainDataSet.UcitelRow ucitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(row.UcitelID);
				if (ucitel == null)
				{
					changed18 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok práv učiteľa: " + row.UcitelID);
					row.Delete();
				}
			}

			// Qualification rows are read through the untyped indexer. Each row whose UcitelID has
			// no teacher is deleted, here and for KvalifC and SkolenieUcitel below.
			foreach (DataRow row in m_Form.GetDataSet().KvalifB)
			{
				int id = (int)row["UcitelID"];
				MainDataSet.UcitelRow ucitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(id);
				if (ucitel == null)
				{
					changed10 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok kvalifikácie učiteľa (B): " + id);
					row.Delete();
				}
			}

			foreach (DataRow row in m_Form.GetDataSet().KvalifC)
			{
				int id = (int)row["UcitelID"];
				MainDataSet.UcitelRow ucitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(id);
				if (ucitel == null)
				{
					changed11 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok kvalifikácie učiteľa (C): " + id);
					row.Delete();
				}
			}

			for (i = 0; i < m_Form.GetDataSet().SkolenieUcitel.Count; i++)
			{
				MainDataSet.SkolenieUcitelRow row = m_Form.GetDataSet().SkolenieUcitel[i];
				MainDataSet.UcitelRow ucitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(row.UcitelID);
				if (ucitel == null)
				{
					changed20 = true;
					pocetOprav++;
					m_Form.m_UserConsole.Add("Extra riadok vzdelania alebo školení učiteľa: " + row.UcitelID);
					row.Delete();
				}
			}

			// Each class's p_Predmety string is parsed into a TriedaPredmet list. Unknown subjects
			// (other than PREDMET_HLAVNY_ID and PREDMET_OBLIGATNY_ID) and unknown fields of study
			// are only reported, never changed.
			foreach (MainDataSet.TriedaRow trieda in m_Form.GetDataSet().Trieda.Rows)
				if (!trieda.Isp_PredmetyNull())
				{
					TriedaPredmet triedapredmet = new TriedaPredmet(m_Form);
					triedapredmet.InitFromString(trieda.p_Predmety);

					for (int j = 0; j < triedapredmet.GetCount(); j++)
					{
						xTrPr row = triedapredmet.Get(j);

						MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(row.PredmetID);
						if (predmet == null)
						{
							// nemozu byt ziadne neexistujuce predmety
							if (row.PredmetID != Const.PREDMET_HLAVNY_ID && row.PredmetID != Const.PREDMET_OBLIGATNY_ID)
							{
								m_Form.m_UserConsole.Add("Trieda " + m_Form.m_DataFormat.GetTriedaName(trieda.TriedaID) + " používa neexistujúci predmet s ID=" + row.PredmetID);
								pocetNeopravenychChyb++;
							}
						}
						else
						{
							int[] odbory = row.GetOdboryIDs();
							if (odbory != null)
								if (odbory.Length > 0)
									for (int k = 0; k < odbory.Length; k++)
									{
										int odborID = odbory[k];

										MainDataSet.OdborRow od = m_Form.GetDataSet().Odbor.FindByOdborID(odborID);
										if (od == null)
										{
											// nemozu byt ziadne neexistujuce odbory
											m_Form.m_UserConsole.Add("Trieda " + m_Form.m_DataFormat.GetTriedaName(trieda.TriedaID) + " používa pre predmet " + predmet["p_meno"] + " neexistujúci odbor ID=" + odborID);
											pocetNeopravenychChyb++;
										}
									}
						}
					}
				}

			// The room list is walked from the end, so RemoveAt does not shift entries still to be
			// visited. If any ID was removed, the shortened list is written back with
			// SaveToString.
			foreach (MainDataSet.PredmetRow predmet in m_Form.GetDataSet().Predmet)
			{
				PredmetUcebna pu = new PredmetUcebna(m_Form);
				pu.InitFromString(predmet["p_maturita_ucebne"].ToString());

				string nazovPredmetu = predmet["p_meno"].ToString();

				bool changedX = false;
				for (int i2 = pu.Count - 1; i2 >= 0; i2--)
				{
					int ucebnaID = pu.Get(i2);

					MainDataSet.UcebnaRow ucebnaRow = m_Form.GetDataSet().Ucebna.FindByUcebnaID(ucebnaID);
					if (ucebnaRow == null)
					{
						pu.RemoveAt(i2);

						pocetOprav++;
						m_Form.m_UserConsole.Add("Predmet " + nazovPredmetu + " mal nastavenú neexistujúcu maturitnú učebňu: " + ucebnaID);
						changedX = true;
					}
				}

				if (changedX)
				{
					predmet.p_maturita_ucebne = pu.SaveToString();

					changed16 = true;
				}
			}

			// hladaj medzery v nazvoch kruzkov
			foreach (MainDataSet.KruzokRow kruzok in m_Form.GetDataSet().Kruzok.Rows)
			{
				String chybneMedzery = "";

				// pozri si ci nie su na konci povodne medzery, mozno tam je omylom medzera...
				string meno1 = kruzok["p_name"].ToString();
				string meno2 = meno1.Trim();

				if (meno1 != meno2)
				{
					chybneMedzery += (chybneMedzery != "" ? "," : "") + meno1;
					kruzok.p_name = kruzok["p_name"].ToString().Trim();
					pocetOprav++;
				}

				if (chybneMedzery != "")
				{
					changed14 = true;
					m_Form.m_UserConsole.Add("Krúžok " + kruzok["p_name"].ToString() + " mal navyše medzeru: '" + chybneMedzery + "'.");
				}
			}

			foreach (MainDataSet.KruzokStudentRow row in m_Form.GetDataSet().KruzokStudent)
			{
				// Only enrolments with no recorded payment (p_platba null or 0) are checked. Paid
				// enrolments are kept even when their student or circle is gone.
				if (row.Isp_platbaNull() || row.p_platba == 0)
				{
					MainDataSet.StudentRow student = m_Form.m_DataManag.FindStudentFromIDs(row.StudentID, row.YearID);
					if (student == null)
					{
						changed15 = true;
						pocetOprav++;
						m_Form.m_UserConsole.Add("Do krúžku bol zaradený vymazaný študent: " + row.StudentID);
						row.Delete();
					}
					else
					{
						MainDataSet.KruzokRow kruzokROW = m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(row.KruzokID, row.YearID);
						if (kruzokROW == null)
						{
							changed15 = true;
							pocetOprav++;
							m_Form.m_UserConsole.Add("Do neexistujúceho krúžku bol zaradený študent: " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(student));
							row.Delete();
						}
					}
				}
			}

			// Further Maturita repairs made by the data manager. Its returned change count is
			// added to the fixes and forces a Maturita save.
			int kolkoZmien = m_Form.m_DataManag.CheckMaturita(true, false, true, true, true);
			if (kolkoZmien > 0)
			{
				changed6 = true;
				pocetOprav += kolkoZmien;
			}

			// Shared across all mark rows, so duplicate mark IDs are found across the whole table.
			// znamkyUdalostiID maps a mark ID to its text and znamkyUdalostiID2StudentID to its
			// first owner. triedapredmetPreTriedu caches each class's parsed subject list.
			Hashtable znamkyUdalostiID = new Hashtable();
			Dictionary<int, int> znamkyUdalostiID2StudentID = new Dictionary<int, int>();
			Hashtable triedapredmetPreTriedu = new Hashtable();
			foreach (MainDataSet.ZnamkyRow row in m_Form.GetDataSet().Znamky)
			{
				// Rows deleted by earlier passes are skipped.
				if (row.RowState != DataRowState.Deleted)
				{
					// skontroluj predmety
					int predmetID = row.PredmetID;

					MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(row.PredmetID);
					if (predmetRow == null)
					{
						changed8 = true;
						pocetOprav++;
						m_Form.m_UserConsole.Add("Extra riadok známky pre neexistujúci predmet: " + predmetID);
						row.Delete();
						continue;
					}

					// A subject with marks in the current year cannot have expired earlier, so
					// p_vyprsal_v_roku is set back to the current year.
					if (!predmetRow.Isp_vyprsal_v_rokuNull() && predmetRow.p_vyprsal_v_roku < m_Form.m_CurrentYear)
					{
						// oprav predmet ktory omylom posunuli do historie
						pocetOprav++;
						m_Form.m_UserConsole.Add("Predmet bol omylom posunutý do histórie, napriek tomu, že je používaný v tomto školskom roku: " + predmetRow["p_meno"].ToString());
						predmetRow.p_vyprsal_v_roku = m_Form.m_CurrentYear;
						changed16 = true;
					}

					// skontroluj, ci je trieda studenta zadana
					// skontroluj aj ci ten predmet (ak nie je nevyhnutny) je u studenta zadany
					MainDataSet.StudentRow[] students2 = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("StudentID=" + row.StudentID + " and YearID=" + m_Form.m_CurrentYear, "Kopia");
					// students2 holds all copies of the student in the current year, ordered by
					// Kopia. If there are none, the mark row is orphaned and is deleted.
					if (students2 == null || students2.Length == 0)
					{
						changed8 = true;
						pocetOprav++;
						m_Form.m_UserConsole.Add("Extra riadok známky pre neexistujúceho študenta: " + row.StudentID);
						row.Delete();
						continue;
					}

					// Despite its name, this counts the copies that do have a class. A count of 0
					// means the student is in no class yet has marks; that is reported only.
					int pocetNezaradeni = 0;
					foreach (MainDataSet.StudentRow student in students2)
						if (!student.IsTriedaIDNull()) pocetNezaradeni++;

					if (pocetNezaradeni == 0)
					{
						m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(students2[0]) + " nepatrí do žiadnej triedy, napriek tomu má zadanú známku z predmetu " + predmetRow["p_meno"].ToString());
						pocetNeopravenychChyb++;
					}
					else
					{
						// Counts class copies whose class lacks this subject and where neither
						// StudentExtra nor a group supplies it. When this equals pocetNezaradeni
						// and both exceed 1, none of the student's classes has the subject.
						int pocetNezaradeni2 = 0;
						foreach (MainDataSet.StudentRow student in students2)
							if (!student.IsTriedaIDNull())
							{
								// over predmet
								TriedaPredmet uctrpred = null;
								if (!triedapredmetPreTriedu.ContainsKey(student.TriedaID))
								{
									MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student.TriedaID, m_Form.m_CurrentYear);
									// A copy whose class row is not found in the current year is
									// skipped and not counted.
									if (trieda == null)
										continue;

									uctrpred = new TriedaPredmet(m_Form);
									uctrpred.InitFromString(trieda["p_Predmety"].ToString());
									triedapredmetPreTriedu.Add(student.TriedaID, uctrpred);
								}
								else
									uctrpred = (TriedaPredmet)triedapredmetPreTriedu[student.TriedaID];

								// The behaviour subject never needs to be assigned. Otherwise the
								// subject can still come from the student's main subject or
								// instrument in StudentExtra, or from any group the student
								// belongs to.
								if (predmetID != Const.PREDMET_SPRAVANIE_ID && !uctrpred.Exists(predmetID))
								{
									bool danymPredmetem = false;
									if (uctrpred.GetPredmetTyp(Const.PREDMET_HLAVNY_ID) != xTrPr.PredmetTyp.TypNedefinovany)
									{
										MainDataSet.StudentExtraRow ext = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(student.StudentID, student.YearID, student.Kopia);
										if (ext != null && !ext.Isp_hlavny_predmetNull() && ext.p_hlavny_predmet == predmetID) danymPredmetem = true;
									}
									if (uctrpred.GetPredmetTyp(Const.PREDMET_OBLIGATNY_ID) != xTrPr.PredmetTyp.TypNedefinovany)
									{
										MainDataSet.StudentExtraRow ext = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(student.StudentID, student.YearID, student.Kopia);
										if (ext != null && !ext.Isp_obligatny_nastrojNull() && ext.p_obligatny_nastroj == predmetID) danymPredmetem = true;
									}

									MainDataSet.SkupinaStudentRow[] skupstud = (MainDataSet.SkupinaStudentRow[])m_Form.GetDataSet().SkupinaStudent.Select("StudentID=" + student.StudentID);
									foreach (MainDataSet.SkupinaStudentRow row2 in skupstud)
									{
										MainDataSet.SkupinaRow skui = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(row2.SkupinaID, row2.YearID);
										if (skui != null)
										{
											TriedaPredmet skpred = new TriedaPredmet(m_Form);
											skpred.InitFromString(skui["p_Predmety"].ToString());

											if (skpred.GetPredmetVyskyt(predmetRow.PredmetID, 1) != null)
											{
												danymPredmetem = true;
												break;
											}
										}
									}

									if (!danymPredmetem)
									{
										pocetNezaradeni2++;
										// A per-copy message is written only when the student has
										// exactly one class; students with several classes get the
										// summary message below.
										if (pocetNezaradeni == 1)
										{
											MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student.TriedaID, m_Form.m_CurrentYear);
											m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(student) + " má zadanú známku z predmetu " + predmetRow["p_meno"].ToString() + ", ktorý trieda " + m_Form.m_DataFormat.GetTriedaMeno(trieda) + " nemá priradený.");
											pocetNeopravenychChyb++;
										}
									}
								}
								else
									if (pocetNezaradeni == 1)
									{
										// zisti mozne chybne typy znamok
										for (int i2 = 1; i2 <= 2; i2++)
										{
											// Single-class students only. For V1 and V2, a
											// non-empty mark whose Typ1/Typ2 is null or 0 gets a
											// type, provided the class defines both a type and a
											// second type for the subject. The second type is
											// stored when vj.Znamka(0) is "a" or "n"; otherwise
											// the first type is stored.
											string vn = row["V" + i2].ToString().Trim();
											if (vn.Length > 0)
											{
												ZnamkaMesiac vj = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, row, "V" + i2);
												if (row["Typ" + i2] == DBNull.Value || (int)row["Typ" + i2] == 0)
												{
													xTrPr.PredmetTyp predmtyp = uctrpred.GetPredmetTyp(predmetID);
													if (predmtyp != xTrPr.PredmetTyp.TypNedefinovany)
													{
														xTrPr.PredmetTyp predmtypii = uctrpred.GetPredmetDruhyTyp(predmetID);
														if (predmtypii != xTrPr.PredmetTyp.TypNedefinovany)
														{
															// ak je zadana znamka 'a' alebo 'n', tak by mal byt ako typ ulozeny druhy typ
															TriedaPredmetTypUloz:
															xTrPr.PredmetTyp ulozTyp = predmtyp;
															if (predmtypii != xTrPr.PredmetTyp.TypNedefinovany)
															{
																string maxInDB = vj.Znamka(0);
																if (maxInDB == "a" || maxInDB == "n")
																{
																	ulozTyp = predmtypii;
																}
															}
															row["Typ" + i2] = (int)ulozTyp;
															changed8 = true;
															pocetOprav++;

															m_Form.m_UserConsole.Add("Opravený typ známky pre študenta: " + students[row.StudentID].ToString() + " a predmet: " + predmetRow["p_meno"].ToString());
														}
													}
												}
											}
										}
									}
							}

						if (pocetNezaradeni > 1 && pocetNezaradeni == pocetNezaradeni2)
						{
							m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(students2[0]) + " má zadanú známku z predmetu " + predmetRow["p_meno"].ToString() + ", ktorý nie je priradený ani do jednej triedy navštevovanej týmto žiakom.");
							pocetNeopravenychChyb++;
						}
					}

					// skontroluj ID udalosti, ci neexistuju, a duplicity ID znamok
					for (int kategoria = 0; kategoria < ZnamkyDataGrid.m_Kategorie.GetLength(0); kategoria++)
					{
						// Checks every period column. A cell holding the ZnamkyExtra marker must
						// have a matching ZnamkyExtra row; otherwise the cell is cleared.
						string kategoriaSQL = ZnamkyDataGrid.m_Kategorie[kategoria, 1];

						object colVal = row[kategoriaSQL];
						if (colVal != DBNull.Value)
						{
							bool changedXX = false;

							if ((string)colVal == ZnamkaMesiac.ZnamkaJeMemoVZnamkyExtra)
							{
								MainDataSet.ZnamkyExtraRow extraRow = m_Form.GetDataSet().ZnamkyExtra.FindByobdobiePredmetIDStudentIDYearID(kategoriaSQL, row.PredmetID, row.StudentID, row.YearID);
								if (extraRow == null)
								{
									m_Form.m_UserConsole.Add("Chybná známka: " + students[row.StudentID].ToString() + ", " + row.PredmetID + "#" + row.YearID + "#" + kategoriaSQL);
									pocetOprav++;
									row[kategoriaSQL] = DBNull.Value;
									changedXX = true;
								}
							}

							// The parsed marks of this cell, including ZnamkyExtra text; a null
							// result is only reported.
							ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, row, kategoriaSQL);
							if (zm == null)
							{
								m_Form.m_UserConsole.Add("Chybná známka: " + row.StudentID + "#" + row.PredmetID + "#" + row.YearID + "#" + kategoriaSQL);
							}
							else
							{
								// Event index 0 is the bucket of unassigned marks, so the loop
								// stops at 1. Walking backwards keeps lower indexes valid when
								// ZmazUdalost removes an event. Marks of an event missing from
								// ZnamkyUdalost move into bucket 0.
								int zz = zm.PocetUdalosti;
								// postupuj od posledneho
								for (int i2 = zz - 1; i2 > 0; i2--)
								{
									int udalostID = zm.UdalostID(i2);

									MainDataSet.ZnamkyUdalostRow znudalostRow = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostID);
									if (znudalostRow == null)
									{
										pocetOprav++;

										// udalost nenajdena: presun znamku ku nezaradenym
										string zpomoc = zm.Znamka(i2);
										zm.PridajZnamku(0, zpomoc);
										zm.ZmazUdalost(udalostID);

										string hlasenie = "Známky pre neexistujúcu udalosť: " + udalostID + " '" + zpomoc + "' boli presunuté medzi nezaradené."
											+ " " + ZnamkyDataGrid.m_Kategorie[kategoria, 0];

										if (students.ContainsKey(row.StudentID))
											hlasenie += ", " + students[row.StudentID];
										if (pocetNezaradeni == 1)
										{
											MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(students2[0].TriedaID, m_Form.m_CurrentYear);
											if (trieda != null)
												hlasenie += " (" + trieda["Meno"].ToString() + ")";
										}

										hlasenie += ", " + predmetRow["p_meno"].ToString();
										m_Form.m_UserConsole.Add(hlasenie);

										changedXX = true;
									}
								}

								// duplicity
								zz = zm.PocetUdalosti;
								// Every positive mark ID is recorded the first time it is seen in
								// any row, bucket 0 included. A later occurrence loses its ID
								// through ZrusZnamkaID and is logged together with the first
								// owner's name.
								for (int i2 = 0; i2 < zz; i2++)
								{
									int udalostID = zm.UdalostID(i2);

									for (int i3 = 0; i3 < zm.PocetZnamok(i2); i3++)
									{
										int znakaID = zm.ZnamkaID(i2, i3);
										if (znakaID > 0)
										{
											string Typ = zm.Znamka(i2, i3).Trim();

											if (znamkyUdalostiID.ContainsKey(znakaID))
											{
												string ZnamkaUZapisana = (string)znamkyUdalostiID[znakaID];
												m_Form.m_UserConsole.Add("Duplikované ID známky napravené: " + znakaID + " ('" + ZnamkaUZapisana + "' a '" + Typ
													+ "', pôvodne: " + students[znamkyUdalostiID2StudentID[znakaID]] + ", žiak: " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(students2[0])
													+ ", predmet: " + predmetRow["p_meno"].ToString() + ", obdobie: " + ZnamkyDataGrid.m_Kategorie[kategoria, 0] + ")");

												zm.ZrusZnamkaID(i2, i3);
												pocetOprav++;
												changedXX = true;
											}
											else
											{
												znamkyUdalostiID.Add(znakaID, Typ);
												znamkyUdalostiID2StudentID.Add(znakaID, row.StudentID);
											}
										}
									}
								}

								// uloz zmeny v stlpci ak tam boli urobene
								if (changedXX)
								{
									// The cell is rewritten only when something in it changed.
									changed8 = true;
									zm.UlozZnamkuAjExtra(m_Form, row, kategoriaSQL);
								}
							}
						}
					}
				}
			}

			// teraz este skontroluj udalosti, ci patria do spravneho predmetu, triedy a mesiaca
			var zoznam = new string[] {"Predmet","Trieda","Mesiac"};
			// Three passes checking that each event referenced by marks agrees with those marks on
			// subject, class and month. For each event, hashTable counts how often each value
			// occurs among the referencing marks, and hashTable2 collects those rows. A single
			// value that differs from the event's own moves the event; several values split it
			// into copies.
			foreach (var kategoriaToCheckUdalost in zoznam)
			{
				Hashtable hashTable = new Hashtable(); // kluc: udalostID, data: dalsia hashTable s klucom ID predmetu (triedy, mesiaca) a poctom vyskytov
				Hashtable hashTable2 = new Hashtable();
				string ppostfix = kategoriaToCheckUdalost;
				if (kategoriaToCheckUdalost != "Mesiac")
					ppostfix += "ID";
				foreach (MainDataSet.ZnamkyRow row in m_Form.GetDataSet().Znamky)
				{
					if (row.RowState != DataRowState.Deleted)
 					{
						// For Predmet the value is the row's PredmetID. For Trieda it is the
						// student's current class, and rows of classless students are skipped. For
						// Mesiac it is the period column name, set inside the loop.
						object matchedID = -1;
						if (kategoriaToCheckUdalost == "Predmet")
							matchedID = row.PredmetID;
						else if (kategoriaToCheckUdalost == "Trieda")
						{
							MainDataSet.StudentRow student = m_Form.m_DataManag.FindStudentFromIDs(row.StudentID, m_Form.m_CurrentYear);
							if (student == null || student.IsTriedaIDNull()) continue;
							matchedID = student.TriedaID;
						}

						for (int kategoria = 0; kategoria < ZnamkyDataGrid.m_Kategorie.GetLength(0); kategoria++)
						{
							string kategoriaSQL = ZnamkyDataGrid.m_Kategorie[kategoria, 1];
							object colVal = row[kategoriaSQL];
							if (colVal != DBNull.Value)
							{
								if (kategoriaToCheckUdalost == "Mesiac")
									matchedID = kategoriaSQL;

								ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, row, kategoriaSQL);
								if (zm == null)
								{
									m_Form.m_UserConsole.Add("Chybná známka: " + row.StudentID + "#" + row.PredmetID + "#" + row.YearID + "#" + kategoriaSQL);
								}
								else
								{
									int zz = zm.PocetUdalosti;
									// Index 0, the unassigned bucket, has no event and is skipped.
									// Events that no longer exist are ignored here.
									for (int i2 = 1; i2 < zz; i2++)
									{
										int udalostID = zm.UdalostID(i2);
										MainDataSet.ZnamkyUdalostRow znudalostRow = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostID);
										if (znudalostRow != null)
										{
											Hashtable matches = (Hashtable)hashTable[znudalostRow.UdalostID];
											if (matches == null){
												matches = new Hashtable();
												hashTable.Add(znudalostRow.UdalostID, matches);
											}
											if (!matches.ContainsKey(matchedID))
											{
												matches.Add(matchedID, 0);
											}
											// Example: event 77 referenced by two mark cells in
											// subject 5 and one in subject 9 ends with the counts
											// {5: 2, 9: 1}.
											matches[matchedID] = (int)matches[matchedID] + 1;

											ArrayList allZZZ = (ArrayList)hashTable2[znudalostRow.UdalostID];
											if (allZZZ == null)
											{
												allZZZ = new ArrayList();
												hashTable2.Add(znudalostRow.UdalostID, allZZZ);
											}
											// A row is added once per reference, so it may appear
											// in the list more than once.
											allZZZ.Add(row);
										}
									}
								}
							}
						}
					}
				}

				foreach (int ukeys in hashTable.Keys)
				{
					MainDataSet.ZnamkyUdalostRow udalRow = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(ukeys);
					if (udalRow != null)
					{
						Hashtable hashTable3 = (Hashtable)hashTable[udalRow.UdalostID];
						if (hashTable3.Count == 0)
							continue;
						// With several values, the event keeps its own value, and each other value
						// gets a copy with a new ID from GetNewZnamkyUdalostID. Marks in rows
						// matching that value are re-pointed to the copy. Half-year and whole-year
						// events (Mesiac starting with "polrok" or equal to "rok") are left alone,
						// as are class events whose TriedaID is a group or an unknown class.
						if (hashTable3.Count > 1)
						{
							// ok, je v druhom predmete, treba ju vytiahnut...

							if (!(ppostfix == "Mesiac" && (udalRow[ppostfix].ToString().StartsWith("polrok") || udalRow[ppostfix].ToString() == "rok")))
								if (!(!udalRow.IsTriedaIDNull() && ppostfix == "TriedaID" &&
									(m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(udalRow.TriedaID, udalRow.YearID) != null
										|| m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(udalRow.TriedaID, udalRow.YearID) == null)))
								{
									m_Form.m_UserConsole.Add("Udalosť " + udalRow["p_meno"].ToString() + " patrila omylom do viacerých "
										+ (kategoriaToCheckUdalost == "Predmet" ? "predmetov." :
										kategoriaToCheckUdalost == "Trieda" ? "tried." :
										"mesiacov."));
									pocetOprav++;

									foreach (object ppID in hashTable3.Keys)
									{
										if (udalRow[ppostfix].ToString() == ppID.ToString()) continue;

										MainDataSet.ZnamkyUdalostRow newRow = m_Form.GetDataSet().ZnamkyUdalost.NewZnamkyUdalostRow();
										// ItemArray copies every column, including the old ID,
										// which is overwritten on the next line.
										newRow.ItemArray = udalRow.ItemArray;
										int newUdalostID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
										newRow.UdalostID = newUdalostID;
										newRow[ppostfix] = ppID;
										m_Form.GetDataSet().ZnamkyUdalost.AddZnamkyUdalostRow(newRow);

										changed9 = true;

										ArrayList allZZ = (ArrayList)hashTable2[udalRow.UdalostID];
										foreach (MainDataSet.ZnamkyRow row in allZZ)
										{
											if (row.RowState == DataRowState.Deleted) continue;

											if (kategoriaToCheckUdalost == "Predmet")
											{
												if (row.PredmetID != (int)ppID) continue;
											}
											else if (kategoriaToCheckUdalost == "Trieda")
											{
												var ppppxx = m_Form.m_DataManag.FindStudentFromIDs(row.StudentID, m_Form.m_CurrentYear);
												if (ppppxx.IsTriedaIDNull() ||
													ppppxx.TriedaID != (int)ppID)
													continue;
											}

											for (int kategoria = 0; kategoria < ZnamkyDataGrid.m_Kategorie.GetLength(0); kategoria++)
											{
												string kategoriaSQL = ZnamkyDataGrid.m_Kategorie[kategoria, 1];
												if (kategoriaToCheckUdalost == "Mesiac")
													if (kategoriaSQL != (string)ppID)
														continue;
												object colVal = row[kategoriaSQL];
												if (colVal != DBNull.Value)
												{
													ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, row, kategoriaSQL);
													// Only a positive event index is re-pointed, never
													// the unassigned bucket.
													int zz = zm.NajdiUdalost(udalRow.UdalostID);
													if (zz > 0)
													{
														zm.ZmenUdalost(zz, newRow.UdalostID);

														changed8 = true;
														zm.UlozZnamkuAjExtra(m_Form, row, kategoriaSQL);
													}
												}
											}
										}
									}
								}
						}
						else
						{
							// vytiahni udalost z nespravnej kategorie a daj ju do spravnej
							foreach (object ppID in hashTable3.Keys)
							{
								// With a single value, the event's column is set to that value
								// when it differs. The half-year and year exclusion still applies;
								// for classes, only group IDs are excluded.
								if (!(ppostfix == "Mesiac" && (udalRow[ppostfix].ToString().StartsWith("polrok") || udalRow[ppostfix].ToString() == "rok")))
									if (!(ppostfix == "TriedaID" && !udalRow.IsTriedaIDNull() && m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(udalRow.TriedaID, udalRow.YearID) != null))
									{

										if (udalRow[ppostfix].ToString() != ppID.ToString())
										{
											udalRow[ppostfix] = ppID;

											changed9 = true;
											m_Form.m_UserConsole.Add("Udalosť " + udalRow["p_meno"].ToString() + " bola presunutá "
												+ (kategoriaToCheckUdalost == "Predmet" ? "správnemu predmetu." :
												kategoriaToCheckUdalost == "Trieda" ? "správnej triede." :
												"do správneho mesiaca."));
											pocetOprav++;
										}
									}
							}
						}
					}
					else
					{
						// An event counted in hashTable that no longer exists cannot be moved; it
						// is only counted as unfixed.
						m_Form.m_UserConsole.Add("Nenájdená udalosť " + ukeys + " pri známkach.");
						pocetNeopravenychChyb++;
					}
				}
			}

			// skontroluj medzery v ciarovych kodoch knih
			foreach (MainDataSet.KniznicaRow kniznicaRow in m_Form.GetDataSet().Kniznica)
			{
				// Library barcodes with leading or trailing spaces are trimmed.
				if (!kniznicaRow.Isp_ciarovy_kodNull() && kniznicaRow.p_ciarovy_kod != kniznicaRow.p_ciarovy_kod.Trim())
				{
					m_Form.m_UserConsole.Add("Kniha mala v čiarovom kóde medzeru: '" + kniznicaRow.p_ciarovy_kod + "'");
					kniznicaRow.p_ciarovy_kod = kniznicaRow.p_ciarovy_kod.Trim();
					pocetOprav++;
					changed21 = true;
				}
			}

			// Saves happen only after all passes, one table at a time. Marks go through
			// UpdateZnamky instead of the generic Update.
			if (changed)
				m_Form.m_DataManag.Update("Student");
			if (changed2)
				m_Form.m_DataManag.Update("StudentExtra");
			if (changed3)
				m_Form.m_DataManag.Update("StudentGlobal");
			if (changed4)
				m_Form.m_DataManag.Update("Vysvedcenie");
			if (changed5)
				m_Form.m_DataManag.Update("Primacky");
			if (changed6)
				m_Form.m_DataManag.Update("Maturita");
			if (changed7)
				m_Form.m_DataManag.Update("Ucitel");
			if (changed8)
				m_Form.m_DataManag.UpdateZnamky();
			if (changed9)
				m_Form.m_DataManag.Update("ZnamkyUdalost");
			if (changed10)
				m_Form.m_DataManag.Update("KvalifB");
			if (changed11)
				m_Form.m_DataManag.Update("KvalifC");
			if (changed12)
				m_Form.m_DataManag.Update("Trieda");
			if (changed13)
				m_Form.m_DataManag.Update("Skupina");
			if (changed14)
				m_Form.m_DataManag.Update("Kruzok");
			if (changed15)
				m_Form.m_DataManag.Update("KruzokStudent");
			if (changed16)
				m_Form.m_DataManag.Update("Predmet");
			if (changed17)
				m_Form.m_DataManag.Update("Odbor");
			if (changed18)
				m_Form.m_DataManag.Update("Rights");
			if (changed19)
				m_Form.m_DataManag.Update("StudentPredmet");
			if (changed20)
				m_Form.m_DataManag.Update("SkolenieUcitel");
			if (changed21)
				m_Form.m_DataManag.Update("Kniznica");

			m_Form.EndWaitCursor();
			// No fixes and no findings shows the all-clear. Findings without fixes open the
			// console with a save option. Any fix shows the count and then the console.
			if (pocetOprav == 0)
			{
				if (pocetNeopravenychChyb == 0)
					evberaMessageBox.Show(owner, "V databáze sa nenašli žiadne chyby.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
				else
				{
					evberaMessageBox.Show(owner, "V databáze sa našli zvláštne chyby, ktoré sa nepodarilo odstrániť.", "evbeRa Agenda - Oznam");
					m_Form.m_UserConsole.ShowAndSaveDialog("Prehľad hlásení");
				}
			}
			else
			{
				if (pocetNeopravenychChyb == 0)
					evberaMessageBox.Show(owner, "Chyby v databáze boli opravené. Počet vykonaných zmien: " + pocetOprav + ".", "evbeRa Agenda - Oznam");
				else
					evberaMessageBox.Show(owner, "Niektoré chyby v databáze boli opravené, niektoré sa žiaľ nepodarilo odstrániť. Počet vykonaných zmien: " + pocetOprav + ".", "evbeRa Agenda - Oznam");
				m_Form.m_UserConsole.ShowModally("Zavrieť", false);
			}
		}

		/// <summary>
		/// Parses every non-empty mark cell with ZiskajZnamkuAjExtra, writes it back with
		/// UlozZnamkuAjExtra, and reports the total text length before and after, e.g. from 12000
		/// to 9000. The confirmation asks that no other user is working, because all marks are
		/// saved at once. make turns true as soon as any non-null cell exists, so the no-change
		/// message appears only when there are no mark cells.
		/// </summary>
		private void KompresujZnamkyUdalosti()
		{
			DialogResult result;
			result = evberaMessageBox.Show("Ubezpečte sa, že žiaden iný používateľ momentálne nepristupuje k databáze. Môže sa pokračovať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result != DialogResult.Yes) return;

			// Invalidated so FillZnamky reads current data instead of a cached copy.
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();

			m_Form.m_DataManag.FillZnamky();

			bool make = false;
			int orig = 0;
			int kompr = 0;

			foreach (MainDataSet.ZnamkyRow row in m_Form.GetDataSet().Znamky)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					for (int kategoria = 0; kategoria < ZnamkyDataGrid.m_Kategorie.GetLength(0); kategoria++)
					{
						string kategoriaSQL = ZnamkyDataGrid.m_Kategorie[kategoria, 1];

						object colVal = row[kategoriaSQL];
						if (colVal != DBNull.Value)
						{
							String bublna = (String)colVal;
							orig += bublna.Length;

							ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, row, kategoriaSQL);
							if (zm != null)
								zm.UlozZnamkuAjExtra(m_Form, row, kategoriaSQL);

							make = true;
							// The length is read back from the row after the save, so it reflects
							// the rewritten text.
							kompr += row[kategoriaSQL].ToString().Length;
						}
					}
				}
			}

			if (make)
				m_Form.m_DataManag.UpdateZnamky();

			MainTools.Tools.EvidujRunLog("KompresujZnamkyUdalosti: z " + orig + " na " + kompr);
			if (make)
				evberaMessageBox.Show("Kompresia známok a udalostí: z " + orig + " na " + kompr, "evbeRa Agenda - Oznam");
			else
				evberaMessageBox.Show("Nebola potrebná žiadna zmena", "evbeRa Agenda - Oznam");
		}

		/// <summary>
		/// Runs the check once. If some findings could not be fixed, the user may run it again with
		/// opravAjNeopravitelne set, after keeping the list shown by the first run.
		/// </summary>
		private void btnCheckDatabase_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			result = evberaMessageBox.Show(this, "Táto funkcia skontroluje Vašu databázu a opraví prípadné nedostatky.\r\n"+
				"\r\nVerzia programu: evbeRaAgenda " + Tools.GetVersionNum() + ".\r\n"+
				"\r\nChcete pokračovať?", "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result != DialogResult.Yes) return;

			int pocetOprav, pocetNeopravenychChyb;

			SkontrolujDatabazu(this, m_Form, false, out pocetOprav, out pocetNeopravenychChyb);

			if (pocetNeopravenychChyb > 0)
			{
				result = evberaMessageBox.Show(m_Form, "Niektoré neopraviteľné chyby sa môžu opraviť. Dobré je si však pretým uložiť zoznam chýb, aby bolo možné spätne skontrolovať v databáze údaje.\n\nChcete napraviť aj 'neopraviteľné' chyby?", "evbeRa Agenda - Otázka",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (result == DialogResult.Yes)
					SkontrolujDatabazu(this, m_Form, true, out pocetOprav, out pocetNeopravenychChyb);
			}
		}

		/// <summary>
		/// Compares the box text with fixed keywords. The first keyword reveals the maintenance
		/// controls and hides the password row. The second shows only the checkbox for crossing out
		/// empty first-half marks. A text with the download prefix replaces local tables with data
		/// fetched from a web service. Called from the OK button and from Enter in the box.
		/// </summary>
		private void checkHeslo()
		{
			if (textHeslo.Text == "heslo")
			{
				btnCheckDatabase.Visible = true;
				btnCheckViews.Visible = true;

				comboPohlady.Visible = true;
				// The view list is built only once: item -1 for all views, then each non-empty
				// name in m_PohladyNames with its array index as value.
				if (comboPohlady.Items.Count == 0)
				{
					comboPohlady.Items.Add(new MainTools.ComboItem(-1, "Všetky pohľady"));
					for (int i = 0; i < m_Form.m_DataDef.m_PohladyNames.GetLength(0); i++)
					{
						if (m_Form.m_DataDef.m_PohladyNames[i, 0] == "") continue;
						comboPohlady.Items.Add(new MainTools.ComboItem(i, m_Form.m_DataDef.m_PohladyNames[i, 0]));
					}
					comboPohlady.SelectedIndex = 0;
				}

				btnDemoDatabaze.Visible = true;
				btnEmpty.Visible = true;
				btnPosliDB.Visible = true;
				btnTestujPamat.Visible = true;
				btnMemUse.Visible = true;
				btnVymazZaverecnuSpravu.Visible = true;
				btnSpojStudentov.Visible = true;
				btnNeratatDoPriemeru.Visible = true;

				btnCheckDatabase.Enabled = true;
				btnCheckViews.Enabled = true;
				btnDemoDatabaze.Enabled = true;
				btnEmpty.Enabled = true;

				textHeslo.Visible = false;
				label1.Visible = false;
				btnOK.Visible = false;

				buttonMerge.Visible = true;
				buttonRozhadzDoTried.Visible = true;
				btnVsetkyRep.Visible = true;
				buttonZnamky.Show();
				btnClose.Select();

				btnCompactAndRepair.Visible = true;
				btnKompresujZnamkyUdalosti.Visible = true;
			}
			if (textHeslo.Text == "znamky")
			{
				checkSkrtaj1.Visible = true;
				// Checked when the stored Skrtaj1 value is "Ano"; checkSkrtaj1_CheckedChanged
				// writes the value back on every change.
				checkSkrtaj1.Checked = m_Form.m_DataManag.GetDBSetting("Skrtaj1") == "Ano";
			}

			if (textHeslo.Text.StartsWith("cymeza:download:"))
			{
				string klucs = textHeslo.Text;
				// The text is split on ':'. The third piece is the site identifier, which must
				// pass validation before anything is sent.
				string[] klucsp = klucs.Split(':');
				
				if (frmWWW_Export.JePlatnyCymeZaIdentifikator(klucsp[2]))
				{
					string uploadUrl = "/adb";

					ArrayList coposlat = new ArrayList();
					int YearID = m_Form.m_CurrentYear;
					// Only the current YearID is posted. The reply is an XML document whose root
					// children are tables.
					coposlat.Add(new object[] { YearID.ToString(), "YearID", TELVOTORTools.STRING, null });

					byte[] vysledokbyte = TELVOTORTools.UploadDataSimple(WebSluzby.Adresa("https://" + klucsp[2] + ".cymeza.org/sprava" + uploadUrl), coposlat, System.Text.Encoding.UTF8);

					string vysledok = System.Text.Encoding.UTF8.GetString(vysledokbyte);

					XmlNode nn = XMLTools.NacitajString(vysledok);

					if (nn != null)
					{
						m_Form.mainProgress = new progress();
						m_Form.mainProgress.Show();
						// One progress step per child node of the reply's root.
						m_Form.mainProgress.SetMax(nn.ChildNodes.Count);

						int poceLinesx = 0;
						int pocetPrenesenych = 0;

						foreach (XmlNode n in nn)
						{
							m_Form.mainProgress.MoveNext();

							if (n.NodeType == XmlNodeType.Element)
							{
								string tableName = n.Name;
								string originalName = tableName;
								// "Asks" rows go into Vseob. "ZnamkyTabulka" and "TriedaPredmet"
								// have no table of their own (tableName null) and are merged into
								// Znamky and Trieda below.
								if (tableName == "Asks")
									tableName = "Vseob";
								else if (tableName == "ZnamkyTabulka" || tableName == "TriedaPredmet")
									tableName = null;

								poceLinesx++;
								DataTable dataTable = null;
								if (tableName != null)
								{
									dataTable = m_Form.GetDataSet().Tables[tableName];

									// najprv vymaz existujuce riadky tabulky, potom ju znovu nacitaj
									for (int loopit = 0; loopit < 2; loopit++)
									{
										// Pass 0 loads the table, deletes all its rows and saves,
										// which empties it in the database. Pass 1 loads it again
										// and breaks, leaving an empty table for the received
										// rows. For students, StudentExtra and StudentGlobal are
										// saved as well.
										if (tableName == "Student")
										{
											m_Form.m_DataManag.FillStudentWithExtra();
										}
										else
											m_Form.m_DataManag.Fill(tableName);

										if (loopit == 1) break;

										foreach (DataRow rr in dataTable.Rows)
											rr.Delete();
										m_Form.m_DataManag.Update(tableName);
										if (tableName == "Student")
										{
											m_Form.m_DataManag.Update("StudentExtra");
											m_Form.m_DataManag.Update("StudentGlobal");
										}
									}
								}

								foreach (XmlNode n2 in n.ChildNodes)
								{
									// Only children named like their parent element are records.
									// Each becomes a new DataRow, or for the two special elements
									// a name-to-value dictionary.
									if (n2.Name != null && n2.Name != "" && n2.Name == originalName)
									{
										DataRow newrow = null;
										Dictionary<string, object> ppreznacok = null;
										if (tableName == null)
										{
											ppreznacok = new Dictionary<string, object>();
										}
										else
										{
											newrow = dataTable.NewRow();
										}
										pocetPrenesenych++;

										foreach (XmlNode f in n2.ChildNodes)
										{
											string fieldName = f.Name;
											if (tableName == "Vseob")
											{
												// Vseob fields arrive as m_key and m_value and are
												// renamed to the table's columns.
												if (fieldName == "m_key") fieldName = "VseobName";
												else if (fieldName == "m_value") fieldName = "VseobValue";
											}

											if (!string.IsNullOrEmpty(fieldName))
											{
												object value = f.InnerXml;

												// ti stays null for the special elements, so their
												// values stay raw strings.
												Type ti = null;
												DataRow startRow = newrow;
												if (tableName != null)
												{
													if (dataTable.Columns.Contains(fieldName))
														ti = dataTable.Columns[fieldName].DataType;
													else if (tableName == "Student" && m_Form.GetDataSet().StudentExtra.Columns.Contains(fieldName))
													{
														ti = m_Form.GetDataSet().StudentExtra.Columns[fieldName].DataType;
														// A Student field that belongs to StudentExtra or
														// StudentGlobal is written to the matching row
														// prepared for this StudentID and Kopia. Both must
														// already be set on newrow by earlier fields of the
														// same record.
														startRow = m_Form.m_DataManag.PripravStudentExtraRow((int)newrow["StudentID"], (int)newrow["Kopia"]);
													}
													else if (tableName == "Student" && m_Form.GetDataSet().StudentGlobal.Columns.Contains(fieldName))
													{
														ti = m_Form.GetDataSet().StudentGlobal.Columns[fieldName].DataType;
														startRow = m_Form.m_DataManag.PripravStudentGlobalRow((int)newrow["StudentID"], (int)newrow["Kopia"]);
													}
												}

												if (ti != typeof(string))
												{
													if (ti == typeof(int))
													{
														if ((string)value == "")
															value = DBNull.Value;
														else
														{
															int rev = MainTools.Tools.StrToInt(value, int.MinValue);
															// Integers: empty or unparsable text gives DBNull. A
															// 0 in any column whose name contains "ID" also
															// gives DBNull, except in Dochadzka.PredmetID and
															// StudentPredmet.UcitelID, where 0 is kept. So "0"
															// for TriedaID stores null, while "0" for
															// Dochadzka.PredmetID stores 0.
															if (rev == 0 && fieldName.Contains("ID") && !(tableName == "Dochadzka" && fieldName == "PredmetID") && !(tableName == "StudentPredmet" && fieldName == "UcitelID"))
																value = DBNull.Value;
															else if (rev == int.MinValue)
																value = DBNull.Value;
															else
																value = rev;
														}
													}
													else if (ti == typeof(double))
													{
														if ((string)value == "")
															value = DBNull.Value;
														else
														{
															double tempx = MainTools.Tools.StrToDouble(value, double.NaN);
															if (double.IsNaN(tempx))
																value = DBNull.Value;
															else
																value = tempx;
														}
													}
													else if (ti == typeof(DateTime))
													{
														// Dates that ParseDateTime cannot read come back as
														// MinValue and are stored as null.
														DateTime tempx = MainTools.Tools.ParseDateTime(value.ToString(), DateTime.MinValue);
														if (tempx == DateTime.MinValue)
															value = DBNull.Value;
														else
															value = tempx;
													}
													else if (ti == typeof(bool))
													{
														// Booleans: empty text is null, "0" is false, any
														// other text is true.
														if ((string)value == "")
															value = DBNull.Value;
														else if ((string)value == "0")
															value = false;
														else
															value = true;
													}
												}

												if (startRow != null)
													startRow[fieldName] = value;
												else
													ppreznacok[fieldName] = value;
											}
										}

										if (dataTable != null)
										{
											// Defaults before the row is added: a missing YearID
											// gets the current year, a missing Kopia 0, and a
											// KruzokStudent row without p_platba gets 0. Vseob
											// rows whose name has no default in DataDef are
											// skipped; the rest get a fresh ID.
											if (dataTable.Columns.Contains("YearID") && newrow["YearID"] == DBNull.Value)
												newrow["YearID"] = m_Form.m_CurrentYear;
											if (dataTable.Columns.Contains("Kopia") && newrow["Kopia"] == DBNull.Value)
												newrow["Kopia"] = 0;
											if (tableName == "KruzokStudent" && newrow["p_platba"] == DBNull.Value)
												newrow["p_platba"] = 0;
											if (tableName == "Vseob")
											{
												if (string.IsNullOrEmpty(DataDef.GetDefaultVseobValue((string)newrow["VseobName"])))
													continue;
												newrow["VseobID"] = m_Form.m_DataManag.GetNewID();
											}

											dataTable.Rows.Add(newrow);
										}
										else if (ppreznacok != null)
										{
											if (originalName == "ZnamkyTabulka")
											{
												// The ZnamkaID value goes to the third argument of
												// PridajZnamku, and StudentID locates the mark row.
												// The mark text is added under event UdalostID in
												// the period column named by Mesiac. The
												// current-year Znamky row is created if missing.
												int studentID = MainTools.Tools.StrToInt(ppreznacok["ZnamkaID"], 0);
												int predmetID = MainTools.Tools.StrToInt(ppreznacok["PredmetID"], 0);
												int ppsid = MainTools.Tools.StrToInt(ppreznacok["StudentID"], 0);
												int udalostID = MainTools.Tools.StrToInt(ppreznacok["UdalostID"], 0);
												string znamka = (string)ppreznacok["data"];
												string mesiac = (string)ppreznacok["Mesiac"];
												MainDataSet.ZnamkyRow row = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetID, ppsid, m_Form.m_CurrentYear);
												if (row == null)
												{
													row = m_Form.GetDataSet().Znamky.NewZnamkyRow();
													row.PredmetID = predmetID;
													row.StudentID = ppsid;
													row.YearID = m_Form.m_CurrentYear;
													m_Form.GetDataSet().Znamky.AddZnamkyRow(row);
												}
												ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, row, mesiac);
												zm.PridajZnamku(udalostID, znamka, studentID);
												zm.UlozZnamkuAjExtra(m_Form, row, mesiac);
											}
											else if (originalName == "TriedaPredmet")
											{
												// A subject is added to the class's list with TypID
												// only when the class does not define it yet and it
												// is not the behaviour subject. Classes missing in
												// the current year are ignored.
												int triedaID = MainTools.Tools.StrToInt(ppreznacok["TriedaID"], 0);
												int predmetID = MainTools.Tools.StrToInt(ppreznacok["PredmetID"], 0);
												int odborID = MainTools.Tools.StrToInt(ppreznacok["OdborID"], 0);
												int typID = MainTools.Tools.StrToInt(ppreznacok["TypID"], 0);
												MainDataSet.TriedaRow row = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaID, m_Form.m_CurrentYear);
												if (row != null)
												{
													TriedaPredmet tp = TriedaPredmet.InitFromTrieda(m_Form, row);
													xTrPr.PredmetTyp existujuciPredTyp = tp.GetPredmetTyp(predmetID);
													if (existujuciPredTyp == xTrPr.PredmetTyp.TypNedefinovany && predmetID != Const.PREDMET_SPRAVANIE_ID)
													{
														xTrPr tpr = new xTrPr();
														tpr.TypID = (xTrPr.PredmetTyp)typID;
														tpr.PredmetID = predmetID;
														tp.Add(tpr);
														row.p_Predmety = tp.SaveToString();
													}
												}
											}
										}
									}
								}

								// Each element is saved as soon as it is processed; the special
								// elements save their target table.
								if (tableName != null)
								{
									m_Form.m_DataManag.Update(tableName);
									if (tableName == "Student")
									{
										m_Form.m_DataManag.Update("StudentExtra");
										m_Form.m_DataManag.Update("StudentGlobal");
									}
								}
								else if (originalName == "ZnamkyTabulka")
								{
									m_Form.m_DataManag.Update("Znamky");
								}
								else if (originalName == "TriedaPredmet")
								{
									m_Form.m_DataManag.Update("Trieda");
								}

								// Lets the progress window repaint between elements.
								Application.DoEvents();
							}
						}

						if (m_Form.mainProgress != null) m_Form.mainProgress.Close();

						evberaMessageBox.Show(this, "Načítaných " + poceLinesx + " tabuliek a " + pocetPrenesenych + " riadkov", "evbeRa Agenda - Oznam");
				
					}
				}

			}
		}

		private void textHeslo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				checkHeslo();
		}

		/// <summary>
		/// Asks for a reason and an e-mail address in a modal dialog. The database is sent only
		/// when the dialog returns OK; the dialog is disposed either way.
		/// </summary>
		private void btnPosliDB_Click(object sender, System.EventArgs e)
		{
			frmEvberaSend frm = new frmEvberaSend("Odoslanie databázy do evbeRa", "Napíšte nám prosím, prečo nám posielate Vašu databázu.",
				m_Form, true);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				MainTools.Tools.PosliNamDatabazu(m_Form, frm.Comment, frm.GetEmail());
			}
			frm.Dispose();
		}

		/// <summary>
		/// The name-scrambling button is hidden on load, and checkHeslo does not reveal it.
		/// </summary>
		private void AdminPage_Load(object sender, EventArgs e)
		{
			btnScrambleNames.Visible = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			checkHeslo();
		}

		/// <summary>
		/// After two confirmations, deletes every row tagged with the current year from the
		/// year-tagged tables, then returns to the start view.
		/// </summary>
		private void btnEmptyYear_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = evberaMessageBox.Show(this, "Chcete naozaj vymazať všetky dáta zo školského roku "+m_Form.m_CurrentYear+"/"+(m_Form.m_CurrentYear+1)+"! ?\n(Neodporúčame túto možnosť, ak už máte zadané vlastné údaje. Všetky Vaše údaje budú zmazané. Ak vymažete databázu omylom, budete môcť ju obnoviť zo zálohy.)",
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result != DialogResult.Yes) return;

			result = evberaMessageBox.Show(this, "Ste si naozaj istý? Chcete zmazať data z aktuálneho školského roku?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result != DialogResult.Yes) return;

			deletedb(m_Form.m_CurrentYear);

			m_Form.menuPohladUvodny_Click(null, null);
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens the main form's universal import for this program's database format, then closes
		/// this dialog.
		/// </summary>
		private void buttonMerge_Click(object sender, EventArgs e)
		{
			m_Form.menuImportUniversal("agenda2");
			Close();
		}


		/// <summary>
		/// Runs on its own thread. It sends Escape to the active window, runs the main form's
		/// memory test, then clears the field. m_Form_Thread must be set before the thread starts.
		/// </summary>
		public static void TestujPamatThreadProc() 
		{
			System.Windows.Forms.SendKeys.SendWait("{ESC}");
			m_Form_Thread.TestujPamatAplikacie();
			m_Form_Thread = null;
		}

		/// <summary>
		/// Opens and disposes 1000 test dialogs, then forces a collection three times and writes
		/// the total managed memory to the console output after each one.
		/// </summary>
		private void testJanko()
		{
			int n;
			for (n = 0; n < 1000; n++)
			{
				testdlg tt = new testdlg(m_Form);
				tt.Show();
				tt.Dispose();
			}

			System.GC.Collect(10);
			long mem = System.GC.GetTotalMemory(true);
			Console.Out.WriteLine("GetTotalMemory na zaciatku: " + mem);

			System.GC.Collect(10);
			mem = System.GC.GetTotalMemory(true);
			Console.Out.WriteLine("GetTotalMemory na zaciatku: " + mem);

			System.GC.Collect(10);
			mem = System.GC.GetTotalMemory(true);
			Console.Out.WriteLine("GetTotalMemory na zaciatku: " + mem);
		}


		private void btnTestujPamat_Click(object sender, EventArgs e)
		{
			m_Form_Thread = m_Form;
			Thread testovac = new Thread(TestujPamatThreadProc);
			testovac.Start();
		}

		/// <summary>
		/// Sends the key every 100 ms, at most 300 times (about 30 seconds), and returns early once
		/// ZavreneOkno has set the flag. A dialog that opens after this thread started receives the
		/// key on the next tick.
		/// </summary>
		public static void ZavriDialogZaChviluThreadProc()
		{
			// nejde to zavriet hned ako sa otvori, lebo este nie je nastartovane ShowDialog
			for (int i = 0; i < 300; i++)
			{
				System.Threading.Thread.Sleep(100);
				System.Windows.Forms.SendKeys.SendWait(zavrietTlacidlo);

				if (zavreneOkno) return;
			}
		}

		/// <summary>
		/// An empty akoZavriet means Escape. The flag is reset before the thread starts, so a flag
		/// left from a previous call cannot stop the new loop at once.
		/// </summary>
		public static void ZavriMiDialogZaChvilu(string akoZavriet)
		{
			zavrietTlacidlo = akoZavriet == "" ? "{ESC}" : akoZavriet;
			zavreneOkno = false;

            Thread testovac = new Thread(ZavriDialogZaChviluThreadProc);
            testovac.Start();
		}

		/// <summary>
		/// Called once the awaited window has closed. The 200 ms pause gives the next active window
		/// time to appear before work continues.
		/// </summary>
		public static void ZavreneOkno()
		{
			zavreneOkno = true;

			// cas na to aby sa otvoril aktivny form tak, aby dostal ten send aj messagebox ...
			System.Threading.Thread.Sleep(200);
		}

		/// <summary>
		/// State of one memory walk. g_kp_objekty holds every object seen. g_kp_typ2pocet counts
		/// objects per type name, and g_kp_typ2velkost stores each type's field count + 1 as its
		/// size unit. g_kp_prev_typ2pocet keeps the previous call's counts for the differences. The
		/// walker skips fields with the g_kp_ prefix.
		/// </summary>
		static Hashtable g_kp_objekty = null;
		static Hashtable g_kp_typ2pocet = null;
		static Hashtable g_kp_typ2velkost = null;
		static Hashtable g_kp_prev_typ2pocet = null;

		// skontroluje pamat aplikacie a vyda hlasenie - velke pole vsetkych objektov, pocet jednotlivych objektov
		private static void KontrolujPamatObjekt(object obj, int hlbka)
		{
			try
			{
				// Reads every instance and static field of obj, public or not. Each non-null value
				// not yet in g_kp_objekty is counted and walked in turn, down to depth 50. Objects
				// are Hashtable keys, so values that compare equal, such as equal strings or boxed
				// numbers, count once. The type size is recorded before the depth check. Any
				// exception silently ends the walk of that branch.
				Type t = obj.GetType();
				FieldInfo[] fis = t.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (!g_kp_typ2velkost.ContainsKey(t.ToString()))
					g_kp_typ2velkost.Add(t.ToString(), fis.Length + 1);

				if (hlbka > 50) return;

				for (int i = 0; i < fis.Length; i++)
				{
					if (!fis[i].Name.StartsWith("g_kp_"))
					{
						object vrat = fis[i].GetValue(obj);
						if (vrat != null)
						{
							if (!g_kp_objekty.ContainsKey(vrat))
							{
								// toto je novy objekt
								g_kp_objekty.Add(vrat, null);

								// statisticke udaje
								string ss = vrat.GetType().ToString();
								if (g_kp_typ2pocet.ContainsKey(ss))
								{
									int meno = (int)g_kp_typ2pocet[ss];
									g_kp_typ2pocet.Remove(ss);
									g_kp_typ2pocet.Add(ss, meno + 1);
								}
								else
									g_kp_typ2pocet.Add(ss, 1);

								KontrolujPamatObjekt(vrat, hlbka + 1);
							}
						}
					}
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Walks the object graph from the main form and shows the 20 types with the largest growth
		/// since the previous call, weighted by size. Example: 30 objects of a type with 4 fields
		/// (size 5), against 20 at the previous call, give výskyt 30, veľkosť 150 and rozdiel 10,
		/// and sort by 10 × 5 = 50. On the first call the difference is the full count.
		/// </summary>
		public static void StavPamati(MainForm m_Form)
		{
			g_kp_objekty = new Hashtable();
			g_kp_typ2pocet = new Hashtable();
			g_kp_typ2velkost = new Hashtable();

			try
			{
				KontrolujPamatObjekt(m_Form, 0);

				int ppcc = g_kp_typ2pocet.Count;
				string[] ppstr = new string[ppcc];
				System.Collections.IEnumerator ie = g_kp_typ2pocet.Keys.GetEnumerator();
				int q = 0;
				while (ie.MoveNext())
					ppstr[q++] = (string)ie.Current;

				Hashtable diff = new Hashtable();
				Hashtable diff2 = new Hashtable();
				for (int i = 0; i < ppcc; i++)
				{
					int meno = (int)g_kp_typ2pocet[ppstr[i]];
					if (g_kp_prev_typ2pocet != null && g_kp_prev_typ2pocet.ContainsKey(ppstr[i]))
					{
						int meno2 = (int)g_kp_prev_typ2pocet[ppstr[i]];
						meno = meno - meno2;
					}
					diff.Add(ppstr[i], meno);
					diff2.Add(ppstr[i], meno * (int)g_kp_typ2velkost[ppstr[i]]);
				}

				// Sorts by weighted difference, largest first; ties are ordered by type name
				// ascending.
				for (int i = 0; i < ppcc - 1; i++)
					for (int j = i + 1; j < ppcc; j++)
					{
						int ii = (int)diff2[ppstr[i]];
						int jj = (int)diff2[ppstr[j]];

						bool swap = false;
						if (ii < jj)
							swap = true;
						else if (ii == jj && ppstr[i].CompareTo(ppstr[j]) > 0)
							swap = true;

						if (swap)
						{
							string xx = ppstr[i];
							ppstr[i] = ppstr[j];
							ppstr[j] = xx;
						}
					}

				// Total size is the sum of count × size over all types, not only over the
				// differences.
				int pspocet = 0;
				for (int i = 0; i < ppcc; i++)
					pspocet += (int)g_kp_typ2pocet[ppstr[i]] * (int)g_kp_typ2velkost[ppstr[i]];

				string hlasenie = "Počet typov objektov v pamäti: " + ppcc + "\n";
				hlasenie += "Počet rôznych objektov v pamäti: " + g_kp_objekty.Count + "\n";
				hlasenie += "Veľkosť obsadenej pamäti (v počte objektov): " + pspocet + "\n";
				hlasenie += "\n";

				int pocet = ppcc > 20 ? 20 : ppcc;
				for (int i = 0; i < ppcc; i++)
				{
					if (i >= pocet) break;
					hlasenie += "Typ: " + ppstr[i] + " výskyt: " + g_kp_typ2pocet[ppstr[i]];
					hlasenie += " veľkosť: " + ((int)g_kp_typ2pocet[ppstr[i]] * (int)g_kp_typ2velkost[ppstr[i]]);
					hlasenie += " rozdiel v počte: " + (int)diff[ppstr[i]];
					hlasenie += "\n";
				}

                System.Windows.Forms.MessageBox.Show(m_Form, hlasenie, "evbeRa Agenda - Oznam");
			}
			catch (Exception eq)
			{
                System.Windows.Forms.MessageBox.Show(m_Form, eq.ToString(), "evbeRa Agenda - Chybové hlásenie");
			}

			// The counts are kept for the next call's differences; the other tables are released.
			g_kp_prev_typ2pocet = g_kp_typ2pocet;

			g_kp_objekty = null;
			g_kp_typ2pocet = null;
			g_kp_typ2velkost = null;
		}

		private void btnMemUse_Click(object sender, EventArgs e)
		{
			StavPamati(m_Form);
		}

		/// <summary>
		/// Splits classes holding students with the same catalog number, keyed by
		/// "TriedaID|catalog". The first student stays. The second goes to the class named 'X' plus
		/// the class name, the third to 'Y' plus the name, and so on; a second student numbered 7
		/// in 1.A goes to "X1.A". The class ID comes from importBA.VyriesTriedu.
		/// </summary>
		private void buttonRozhadzDoTried_Click(object sender, EventArgs e)
		{
			m_Form.m_DataManag.FillStudents();
			m_Form.m_DataManag.FillTrieda();

			Hashtable triedatable = new Hashtable();

			for (int i = 0; i < m_Form.GetDataSet().Student.Count; i++)
			{
				MainDataSet.StudentRow student = m_Form.GetDataSet().Student[i];
				if (!student.IsTriedaIDNull() && student["p_cislo_katalogu"].ToString().Trim() != "")
				{
					string key = student["TriedaID"].ToString() + "|" + student["p_cislo_katalogu"].ToString();
					if (triedatable.ContainsKey(key))
					{
						int ii = (int)triedatable[key] + 1;

						triedatable.Remove(key);
						triedatable.Add(key, ii);

						// The class ID is parsed back from the part of the key before '|'.
						int s = int.Parse(key.Substring(0, key.IndexOf("|")));
						MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(s, m_Form.m_CurrentYear);

						student.TriedaID = importBA.VyriesTriedu(m_Form, (char)('X' + ii - 2) + trieda.Meno);
					}
					else
						triedatable.Add(key, 1);
				}
			}

			m_Form.m_DataManag.Update("Student");
			m_Form.m_DataManag.Update("Trieda");
		}

		/// <summary>
		/// Zips the files of each immediate subdirectory of the report folder, stored as
		/// "subdirectory\file", into a dated file in the backup folder. It then posts the archive
		/// to a web service with version, runtime and installation info, and shows the reply. Files
		/// directly in the report folder and in deeper levels are not included.
		/// </summary>
		private void btnVsetkyRep_Click(object sender, EventArgs e)
		{
			m_Form.BeginWaitCursor();

			Tools.GetRepDir();
			string FileName = MainTools.Tools.GetDBBackupDirectory() + "\\\\" + MainTools.Tools.GetDateFileName(DateTime.Now) + ".zip";

			ZipOutputStream z = MainTools.Tools.CreateZip(FileName);

			System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(MainTools.Tools.GetRepDir());
			foreach (System.IO.DirectoryInfo dir in d.GetDirectories())
			{
				foreach (System.IO.FileInfo f in dir.GetFiles())
				{
					string a1 = f.FullName;
					string a2 = dir.Name + "\\" + f.Name;
					MainTools.Tools.ZipFileAdd(z, a1, a2);
				}
			}

			MainTools.Tools.CloseZip(z);

			byte[] x = MainTools.Tools.ReadFile(FileName);

			string email="";

			ArrayList postdata = new ArrayList();
			postdata.Add(new object[] { "2000000", "MAX_FILE_SIZE", TELVOTORTools.STRING, null });
			postdata.Add(new object[] { x, "zostavazip", TELVOTORTools.BYTES, FileName });
			postdata.Add(new object[] { MainTools.Tools.GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
			postdata.Add(new object[] { MainTools.Tools.GetWebInfoString(m_Form), "c", TELVOTORTools.STRING, null });
			postdata.Add(new object[] { Environment.Version.ToString(), "env", TELVOTORTools.STRING, null });
			postdata.Add(new object[] { email, "", TELVOTORTools.STRING, null });

			string vysledok = TELVOTORTools.UploadData(WebSluzby.Adresa("http://reports.example/manage/posli_zostavu.php"), postdata);

			MessageBox.Show(vysledok);

			m_Form.EndWaitCursor();
		}

		/// <summary>
		/// Adds the selected subjects to one student's current-year marks. External or classless
		/// students, and students whose class row is missing, are only logged. With
		/// vymazatNeoznacene, this StudentID's mark rows for unselected subjects are deleted first.
		/// Any subject except ID 1 must be listed by the class for the student's odbor (0 when
		/// none); otherwise it is logged and skipped. New rows, and empty V1/V2, get "1".
		/// </summary>
		private static void EditZnamky(int StudentID, int Kopia, ArrayList Predmety, bool vymazatNeoznacene, MainForm m_Form)
		{
			MainDataSet.StudentRow row = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);

			if (!row.IsbExternyNull() && row.bExterny || (row.IsTriedaIDNull() || row.TriedaID == 0))
			{
				m_Form.m_UserConsole.Add("Externému žiakovi " + row["p_meno"].ToString() + " " + row["p_priezvisko"].ToString() + " nemožno priradiť známky.");
				return;
			}

			TriedaPredmet triedaPredmet = new TriedaPredmet(m_Form);
			MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(row.TriedaID, m_Form.m_CurrentYear);
			if (trieda == null)
			{
				m_Form.m_UserConsole.Add("Žiak " + row["p_meno"].ToString() + " " + row["p_priezvisko"].ToString() + " má zadanú neexistujúcu triedu.");
				return;
			}
			triedaPredmet.InitFromString(trieda["p_Predmety"].ToString());

			if (vymazatNeoznacene)
			{
				// zmaz existujuce ale neoznacene znamky
				foreach (DataRow rr in m_Form.GetDataSet().Znamky.Select("StudentID=" + StudentID.ToString()))
				{
					MainDataSet.ZnamkyRow rl = (MainDataSet.ZnamkyRow)rr;
					if (!Predmety.Contains(rl.PredmetID)) 
						rl.Delete();
				}
			}

			int odborID = row.IsOdborIDNull() ? 0 : row.OdborID;
			MainDataSet.OdborRow odborRow = null;
			if (odborID > 0)
			{
				odborRow = m_Form.GetDataSet().Odbor.FindByOdborID(odborID);
				if(odborRow==null)
					m_Form.m_UserConsole.Add("Neexistujúci odbor: " + odborID);
			}

			string val = "1";
			foreach (int IntPredmetID in Predmety)
			{
				MainDataSet.ZnamkyRow rowZnamky = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(IntPredmetID, StudentID, m_Form.m_CurrentYear);
				if (IntPredmetID != 1)
				{
					if (!triedaPredmet.Exists(IntPredmetID, xTrPr.PredmetTyp.TypNedefinovany))
					{
						MainDataSet.PredmetRow prerow = m_Form.GetDataSet().Predmet.FindByPredmetID(IntPredmetID);
						string hlaska = "Trieda " + trieda["Meno"].ToString() + " nemá zadaný predmet " + prerow["p_meno"].ToString() + ".";
						m_Form.m_UserConsole.Add(hlaska);
						continue;
					}
					
					if (!triedaPredmet.PredmetMaOdbor(IntPredmetID, odborID))
					{
						MainDataSet.PredmetRow prerow = m_Form.GetDataSet().Predmet.FindByPredmetID(IntPredmetID);
						string hlaska;
						
						if (odborID == 0 || odborRow == null)
							hlaska = "Trieda " + trieda["Meno"].ToString() + " nemá zadaný predmet " + prerow["p_meno"].ToString() + " pre nezvolený odbor.";
						else
							hlaska = "Trieda " + trieda["Meno"].ToString() + " nemá zadaný predmet " + prerow["p_meno"].ToString() + " pre odbor " + odborRow["Nazov"] + ".";

						m_Form.m_UserConsole.Add(hlaska);
						continue;
					}
				}

				if (rowZnamky == null)
				{
					rowZnamky = m_Form.GetDataSet().Znamky.NewZnamkyRow();
					rowZnamky.StudentID = StudentID;
					rowZnamky.PredmetID = IntPredmetID;
					rowZnamky.YearID = m_Form.m_CurrentYear;

					rowZnamky.V1 = val;
					rowZnamky.V2 = val;
					m_Form.GetDataSet().Znamky.AddZnamkyRow(rowZnamky);
				}
				else
				{
					// ak su znamky prazdne, tak to tu hned opravim
					if (rowZnamky.IsV1Null() || rowZnamky.V1=="") rowZnamky.V1 = val;
					if (rowZnamky.IsV2Null() || rowZnamky.V2=="") rowZnamky.V2 = val;
				}
			}
		}

		/// <summary>
		/// Acts only when the main grid shows the Student table, and returns false otherwise; a
		/// missing registration or right also returns false. After the dialog is confirmed, marks
		/// and classes are reloaded and EditZnamky runs for each selected record row. Znamky is
		/// saved once at the end. Returns true whenever the Student grid was active, even if the
		/// dialog was cancelled.
		/// </summary>
		public static bool EditPredmety(MainForm m_Form)
		{
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_CurrentViewTable == "Student")
			{
				if (!m_Form.CheckRegistration(m_Form)) return false;

				if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) &&
					!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY))
				{
					m_Form.m_UserRights.MessageBoxNoRight(m_Form);
					return false;
				}

			
				frmPriradPredmety ft2 = new frmPriradPredmety(m_Form);
				if (ft2.ShowDialog(m_Form) == DialogResult.OK)
				{
					m_Form.m_DataManag.FillZnamky();
					m_Form.m_DataManag.FillTrieda();

					m_Form.mainProgress = new progress();
					m_Form.mainProgress.SetMax(m_Form.GetMainGrid().SelectedItems.Count);
					m_Form.mainProgress.Show();
					m_Form.m_UserConsole.Clear();

					ArrayList Predmety = ft2.Predmety;
					bool vymazatNeoznacene = ft2.VymazatNeoznacene;

					foreach (GridEXSelectedItem sr in m_Form.GetMainGrid().SelectedItems)
						if (sr.RowType == RowType.Record)
						{
							DataRowView row = (DataRowView)sr.GetRow().DataRow;

							EditZnamky((int)row["StudentID"], (int)row["Kopia"], Predmety, vymazatNeoznacene, m_Form);
							m_Form.mainProgress.MoveNext();
						}

					m_Form.m_DataManag.Update("Znamky");
					m_Form.mainProgress.Close();

					if (m_Form.m_UserConsole.Count() > 0)
					{
						m_Form.m_UserConsole.ShowModally("Zavrieť", false);
					}
				}
				ft2.Dispose();
				return true;
			}
			return false;
		}

		private void buttonZnamky_Click(object sender, EventArgs e)
		{
			EditPredmety(m_Form);
		}

		/// <summary>
		/// Overwrites every loaded student's first name and surname with random ones matching
		/// p_pohlavie, then saves Student.
		/// </summary>
		private void btnScrambleNames_Click(object sender, EventArgs e)
		{
			Random random = new Random();
			m_Form.m_DataManag.FillStudents();
			
			for (int i = 0; i < m_Form.GetDataSet().Student.Count; i++)
			{
				MainDataSet.StudentRow student = m_Form.GetDataSet().Student[i];
				int pohlavie = (int)student["p_pohlavie"];

				String meno = GetNahodneMeno(pohlavie, ref random);
				String priezvisko = GetNahodnePriezvisko(pohlavie, ref random);

				student["p_meno"] = meno;
				student["p_priezvisko"] = priezvisko;
			}

			m_Form.m_DataManag.Update("Student");
		}

		private void btnClose_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Only sets a flag on the main form that enables choosing subjects excluded from the grade
		/// average; the choice itself is made elsewhere.
		/// </summary>
		private void btnNeratatDoPriemeru_Click(object sender, EventArgs e)
		{
			m_Form.m_patchbPredmetProspechVyber = true;

            System.Windows.Forms.MessageBox.Show("Ok. Môžete zadať ktoré predmety sa nemajú počítať do prospechu.", "evbeRa Agenda - Oznam");
		}

		/// <summary>
		/// Every change of the checkbox is stored at once as "Ano" or "Nie" in the database setting
		/// Skrtaj1.
		/// </summary>
		private void checkSkrtaj1_CheckedChanged(object sender, EventArgs e)
		{
			m_Form.m_DataManag.SetDBSetting("Skrtaj1", checkSkrtaj1.Checked ? "Ano" : "Nie");
		}

		private void btnSearchAgenda_Click(object sender, EventArgs e)
		{
			m_Form.BeginWaitCursor();

			m_Form.EndWaitCursor();
		}

		/// <summary>
		/// Deletes every ZaverecnaSprava row of the year chosen in the dialog, which starts at
		/// ZaverecnaSprava.DefaultYearID. Cancel, or a year of 0 or less, aborts.
		/// </summary>
		private void btnVymazZaverecnuSpravu_Click(object sender, EventArgs e)
		{
			SkolskyRok sr = new SkolskyRok();
			sr.YearID = ZaverecnaSprava.DefaultYearID();
			sr.SetLabel("Za ktorý rok chcete vymazať správu?");
			DialogResult ret = sr.ShowDialog();
			int yearID = sr.YearID;
			sr.Dispose();
			if (yearID <= 0 || ret == DialogResult.Cancel) return;

			m_Form.m_DataManag.FillSimple("ZaverecnaSprava");
			var rows = m_Form.GetDataSet().ZaverecnaSprava.Select("YearID=" + yearID);
			foreach (var row in rows)
				row.Delete();
			m_Form.m_DataManag.Update("ZaverecnaSprava");

			evberaMessageBox.Show(this, "Hotovo, vymazaných: " + rows.Length + " záznamov", "evbeRa Agenda - Oznam");
		}

        /// <summary>
        /// Shows the repair result, then resets the connection string and fixes the login-log row
        /// in either case.
        /// </summary>
        private void btnCompactAndRepair_Click(object sender, EventArgs e)
        {
            if (m_Form.m_DataDef.CheckNewDatabase(true))
                evberaMessageBox.Show(this, "Databáza bola napravená.", "evbeRa Agenda - Oznam");
            else
                evberaMessageBox.Show(this, "Databázu sa nepodarilo napraviť.", "evbeRa Agenda - Chybové hlásenie");

            m_Form.ResetConnectionString(null);
            m_Form.m_UserRights.FixLoginLogRow();
        }


		private void btnKompresujZnamkyUdalosti_Click(object sender, EventArgs e)
		{
			KompresujZnamkyUdalosti();
		}


		/// <summary>
		/// Za studentov s nespravnym identifikatorom dosad identifikator
		/// tych, ktori boli v nejakom roku v tej istej triede
		/// </summary>
		public void SpojStudentovZMinulehoRoku()
		{
			// Caches are invalidated, and students with their extra rows are loaded for all years,
			// because matching searches the earlier years.
			m_Form.m_UserConsole.Clear();
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();

			bool totalConnection = m_Form.m_DataManag.SafeOpenConnection();

			m_Form.m_DataManag.FillStudentsAllYears();
			m_Form.m_DataManag.FillStudentExtraAllYears();

			// Only current-year students are processed; each successful relink is counted.
			MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("YearID=" + m_Form.m_CurrentYear);
			int succ = 0;
			foreach (MainDataSet.StudentRow student in studenti)
				if (SpojStudentaZMinulehoRoku(student.StudentID, student.Kopia))
					succ++;

			// The in-memory ID changes are saved only here. The per-student SQL updates on other
			// tables have already run on the open connection.
			m_Form.m_DataManag.Update("Student");
			m_Form.m_DataManag.Update("StudentExtra");

			m_Form.m_DataManag.SafeCloseConnection(totalConnection);

			if (succ > 0)
				m_Form.m_UserConsole.Add("Podarilo sa previesť (spojiť) " + succ + " študentov.");
			
			if (m_Form.m_UserConsole.Count() == 0)
				evberaMessageBox.Show(this, "Nie je čo spájať...", "evbeRa Agenda - Oznam");
			else
				m_Form.m_UserConsole.ShowModally("Zavrieť", false);

			m_Form.ShowStartPage();
		}


		/// <summary>
		/// Walks the years before the current one, down to 1951. A year that already has this
		/// StudentID and Kopia gets the current name copied over, plus the birth number when the
		/// old one is rated 0. Otherwise, exactly one student of that year with the same name and
		/// an equal or empty birth number is relinked to the current ID and Kopia. No match or
		/// several matches are only logged. Returns true when at least one year was relinked.
		/// </summary>
		private bool SpojStudentaZMinulehoRoku(int StudentID, int Kopia)
		{
			MainTools.Tools.EvidujRunLog("SpojStudenta: " + StudentID + "," + Kopia);

			MainDataSet.StudentRow student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);
			
			if (student == null)
			{
				string hlaska = "Nenašiel sa študent s ID = " + StudentID;
				MainTools.Tools.EvidujRunLog("SpojStudenta " + hlaska + "," + Kopia);
                m_Form.m_UserConsole.Add(hlaska);
				return false;
			}

			string meno = student["p_meno"].ToString().ToLower().Trim();
			string priezvisko = student["p_priezvisko"].ToString().ToLower().Trim();
			// Normalised birth number: lower-case, trimmed, spaces and slashes removed;
			// "875512/1234" becomes "8755121234".
			string rc = student["p_rodne_cislo"].ToString().ToLower().Trim().Replace(" ", "").Replace("/", "");

			if (meno == "" || priezvisko == "" || rc == "")
			{
				string hlaska = "Študent s ID = " + StudentID + " nemá správne meno, priezvisko alebo rodné číslo: " + meno + " " + priezvisko + " " + rc;
				MainTools.Tools.EvidujRunLog("SpojStudenta " + hlaska);
				m_Form.m_UserConsole.Add(hlaska);
				return false;
			}

			int year = m_Form.m_CurrentYear - 1;
			int succ = 0;

			string[] tables1 = new string[] { "Znamky", "ZnamkyExtra", "Vysvedcenie", "Dochadzka", "KruzokStudent", "StudentPredmet", "Uraz" };
			string[] tables2 = new string[] { "Kniznica", "MaturitaOpravna" };
			string[] tables3 = new string[] { "Primacky", "StudentGlobal", "Maturita" };

			for (; year > 1950; year--)
			{
				MainDataSet.StudentRow student2 = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, year, Kopia);
				if (student2 != null)
				{
					// ak je student uz priradeny cez ID, netreba dalej hladat
					string hlaska = "Študent " + meno + " " + priezvisko + " (" + rc + ") existuje v roku " + MainTools.Tools.GetYearString(year);
					MainTools.Tools.EvidujRunLog("SpojStudenta " + hlaska);
					m_Form.m_UserConsole.Add(hlaska);

					student2.p_meno = student.p_meno.Trim();
					student2.p_priezvisko = student.p_priezvisko.Trim();
					if (m_Form.m_DataCheck.JeRodneCisloKorektne(student2["p_rodne_cislo"].ToString()) == 0)
						student2.p_rodne_cislo = student.p_rodne_cislo.Trim();

					continue;
				}

				MainDataSet.StudentRow[] students = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("YearID=" + year);
				if (students != null && students.Length > 0)
				{
					// Tu uz musime hladat podla mena a podla rodneho cisla.
					MainDataSet.StudentRow prevStudent = null;
					int expectingcount = 0;
					foreach (MainDataSet.StudentRow row in students)
					{
						if (!row.Isp_menoNull() && !row.Isp_priezviskoNull()
							&& row.p_meno.ToLower().Trim() == meno && row.p_priezvisko.ToLower().Trim() == priezvisko)
						{
							string temp3 = row["p_rodne_cislo"].ToString().ToLower().Trim().Replace(" ", "").Replace("/", "");
							if (temp3 == "" || temp3 == rc)
							{
								expectingcount++;
								prevStudent= row;
							}
						}
					}
					if (expectingcount == 0)
					{
						string hlaska = "Študent " + meno + " " + priezvisko + " (" + rc + ") sa nenašiel v roku " + MainTools.Tools.GetYearString(year);
						MainTools.Tools.EvidujRunLog("SpojStudenta " + hlaska);
						m_Form.m_UserConsole.Add(hlaska);
					}
					else if (expectingcount > 1)
					{
						string hlaska = "Študent " + meno + " " + priezvisko + " (" + rc + ") má viac výskytov v databáze v roku "
							+ MainTools.Tools.GetYearString(year);
						MainTools.Tools.EvidujRunLog("SpojStudenta " + hlaska);
						m_Form.m_UserConsole.Add(hlaska);
					}
					else if (expectingcount == 1 && prevStudent != null)
					{
						// uroven 1
						int staryID = prevStudent.StudentID;
						int staraKopia = prevStudent.Kopia;
						int novyID = StudentID;
						int novaKopia = Kopia;

						// Starts at 1 for the Student row itself, so every relink counts as a
						// success.
						int changes = 1;

						prevStudent.StudentID = novyID;
						prevStudent.Kopia = novaKopia;
						MainDataSet.StudentExtraRow extraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(staryID, year, staraKopia);
						if (extraRow != null)
						{
							changes++;
							extraRow.StudentID = novyID;
							extraRow.Kopia = novaKopia;
						}

						// uroven 2
						foreach (string st in tables1)
						{
							MainTools.Tools.EvidujRunLog("SpojStudenta - tabulka " + st);

							// Tables in tables1 are updated only for that year's rows, tables in
							// tables2 for all years, and tables in tables3 are only logged.
							string select = "Update " + st + " set StudentID = " + novyID + " where StudentID = " + staryID
								+ " AND YearID = " + year;

							OleDbCommand myCommand = new OleDbCommand(select, m_Form.m_db.mainDBConnection);
							int pocetAffected = myCommand.ExecuteNonQuery();
							if (pocetAffected > 0) changes++;
						}

						// uroven 3
						foreach (string st in tables2)
						{
							MainTools.Tools.EvidujRunLog("SpojStudenta - tabulka " + st);

							string select = "Update " + st + " set StudentID = " + novyID + " where StudentID = " + staryID;

							OleDbCommand myCommand = new OleDbCommand(select, m_Form.m_db.mainDBConnection);
							int pocetAffected = myCommand.ExecuteNonQuery();
							if (pocetAffected > 0) changes++;
						}

						foreach (string st in tables3)
						{
							MainTools.Tools.EvidujRunLog("SpojStudenta - tabulka " + st);
						}

						if (changes > 0)
						{
							// opraveny
							succ++;

							string hlaska = "Študent " + meno
									+ " " + priezvisko + " (" + rc
									+ ") bol opravený: nesprávne ID=" + staryID 
									+ ", nové ID=" + novyID;
							MainTools.Tools.EvidujRunLog("SpojStudenta " + hlaska);
							m_Form.m_UserConsole.Add(hlaska);
						}
					}
				}
			}

			if (succ > 0)
				return true;
			return false;
		}

		private void btnSpojStudentov_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = evberaMessageBox.Show(this, "Táto funkcia prepojí identifikátory študentov z minulých rokov s tými v aktuálnom roku. Je užitočná iba pre nekonzistentné databázy, napríklad ak ste zadávali známky žiakov do minulosti. Odporúčame pred spustením tejto funkcie vytvoriť zálohu databázy.\n\nChcete pokračovať?\n\n(Poznámka: Určite nepoužívajte túto funkciu, ak ste žiakov importovali do aktuálneho roku. Mohli by ste prísť o ich údaje z minulého roku, pretože tie z aktuálneho roku sú prednejšie.)", "evbeRa Agenda - Otázka",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
				SpojStudentovZMinulehoRoku();
		}

		/// <summary>
		/// Starts a new instance of the program with the reconvert and wait arguments, then exits
		/// this one.
		/// </summary>
		private void btnReconvert_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = evberaMessageBox.Show(this, "Program sa reštartne a nanovo vytvorí indexové tabuľky v databáze. Túto funkciu má zmysel púšťať v situáciách, ak sa nechce uložiť nejaký údaj (napríklad známka) konkrétnemu žiakovi, a ostatným to funguje. Počas behu tejto funkcie by nemali k databáze programu evbeRaAgenda pristupovať iné klientske počítače (ak používate program v školskej sieti). Táto funkcia môže trvať niekoľko minút.\r\n\r\nChcete pokračovať?", "evbeRa Agenda - Otázka",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				System.Diagnostics.Process.Start(Application.ExecutablePath, "-reconvert -wait:5");
				Application.Exit();
			}
		}

		/// <summary>
		/// Restores circle payments from a backup the user picks. A .zip is copied to the temp
		/// folder and unpacked; an .mdb is copied. The copy is opened with the Jet OLE DB provider
		/// and a workgroup file from the database folder, and its KruzokStudent table is read. The
		/// finally block closes the connection and deletes the temporary files.
		/// </summary>
		public static void NacitajPlatbyDB(MainForm m_Form)
		{
			m_Form.m_DataManag.FillKruzkyStudenti();

			System.Windows.Forms.OpenFileDialog ofiledialog = new System.Windows.Forms.OpenFileDialog();
			ofiledialog.Title = "Otvorte súbor zálohy databázy programu evbeRaAgenda";
			ofiledialog.Filter = "ZIP súbor (*.zip)|*.zip|MDB súbor (*.mdb)|*.mdb";
			if (ofiledialog.ShowDialog() == DialogResult.Cancel) return;

			// Zistime si, ci to je zaloha alebo presny subor
			FileInfo fi = new FileInfo(ofiledialog.FileName);
			if (fi.Exists)
			{
				string fileFound = null;

				List<string> toDelete = new List<string>();
				
				if (fi.Extension.ToLower().EndsWith("zip"))
				{
					// dekomprimuj
					string newFileName = MainTools.Tools.GetTempDir() + @"\" + fi.Name;
					System.IO.File.Copy(fi.FullName, newFileName);

					toDelete.Add(newFileName);
					fileFound = MainTools.Tools.UnzipFile(newFileName, null);
					toDelete.Add(fileFound);
				}
				else
				{
					// kopiruj
					string _bkcopy = MainTools.Tools.GetTempDir() + @"\" + fi.Name;
					System.IO.File.Copy(fi.FullName, _bkcopy);
					toDelete.Add(_bkcopy);
					fileFound = _bkcopy;
				}

				{
					// otvor subor
					string ppzm = "KruzokStudent";
					bool error = false;
					DataSet d = new DataSet();

					string db2_dbn = MainTools.Tools.GetDBDirectory() + @"\" + "agenda2.mdw";

					OleDbConnection MyConnection2 = new OleDbConnection();
					MyConnection2.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileFound + @";Jet OLEDB:System database=""" + db2_dbn + @""";";
					try
					{
					MyConnection2.Open();
					OleDbDataAdapter DBDataAdapter = new OleDbDataAdapter("select * from "+ppzm, MyConnection2);
					DBDataAdapter.FillSchema(d, SchemaType.Mapped);
					try
					{
						DBDataAdapter.Fill(d, ppzm);
					}
					catch (Exception ex)
					{
						Tools.EvidujRunLog("Tabulka " + ppzm + " problem: " + ex.ToString());
						evberaMessageBox.Show(m_Form, "Nepodarilo sa prečítať tabuľku v databáze.", "evbeRa Agenda - Oznam");
						error = true;
					}

					if (!error)
					{
						int pocetOprav = 0;
						// Only current-year rows with a nonzero p_platba are merged. A row missing
						// locally is copied column by column. For an existing row, month i's
						// mesiac, sposob and datum are copied only when all three are empty
						// locally and the backup has mesiac. Each changed row counts as one fix.
						foreach (DataRow row in d.Tables[ppzm].Rows)
						{
							if (row["p_platba"] != DBNull.Value)
							{
								int platba = (int)row["p_platba"];
								if (platba != 0)
								{
									int StudentID = (int)row["StudentID"];
									int KruzokID = (int)row["KruzokID"];
									int YearID = (int)row["YearID"];

									if (YearID == m_Form.m_CurrentYear)
									{
										int Kopia = (int)row["Kopia"];

										MainDataSet.KruzokStudentRow krustud = m_Form.GetDataSet().KruzokStudent.FindByKruzokIDStudentIDYearIDKopia(KruzokID, StudentID, YearID, Kopia);
										if (krustud == null)
										{
											krustud = m_Form.GetDataSet().KruzokStudent.NewKruzokStudentRow();
											foreach (DataColumn col in row.Table.Columns)
											{
												krustud[col.ColumnName] = row[col];
											}
											pocetOprav++;
											m_Form.GetDataSet().KruzokStudent.AddKruzokStudentRow(krustud);
										}
										else
										{
											bool platby = false;
											for (int i2 = 1; i2 <= 12; i2++)
											{
												if (krustud["mesiac" + i2] == DBNull.Value
													&& row["mesiac" + i2] != DBNull.Value
													&& krustud["sposob" + i2] == DBNull.Value
													&& krustud["datum" + i2] == DBNull.Value)
												{
													krustud["mesiac" + i2] = row["mesiac" + i2];
													krustud["sposob" + i2] = row["sposob" + i2];
													krustud["datum" + i2] = row["datum" + i2];
													platby = true;
												}
											}
											if (platby)
												pocetOprav++;
										}
									}
								}
							}
						}

						// The table is saved only when something changed.
						if (pocetOprav == 0)
							evberaMessageBox.Show(m_Form, "Nebola vykonaná žiadna zmena.", "evbeRa Agenda - Oznam");
						else
						{
							m_Form.m_DataManag.Update(ppzm);
							evberaMessageBox.Show(m_Form, "Bolo vykonaných " + pocetOprav + " opráv.", "evbeRa Agenda - Oznam");
						}
					}

					}
					finally
					{
					MyConnection2.Close();

					// zmaz docasne subory
					foreach (string s in toDelete)
						System.IO.File.Delete(s);
					}

					m_Form.ShowStartPage();
				}
			}
		}
	}
}

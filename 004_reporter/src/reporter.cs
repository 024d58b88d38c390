/*
 * Drives a three-panel report wizard inside a WinForms user control. On load it lists the reports
 * described in vykazy\vykazy.xml; choosing one starts a background thread that fills that report's
 * Excel template. That thread scans the sheets for cells starting with "#", turns them into Prikaz
 * objects and gathers the columns each table needs. It then asks the host, through the getData
 * delegate, for each table's rows as XML, loads them into DataSet tables, and runs the commands on
 * up to six worker threads split by sheet. Pause, back and close reach the threads only through
 * threadDie and pauseEvent, and worker threads change controls only through naUI.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml;
using System.Data;
using NativeExcel;

namespace reporter
{

	/// <summary>
	/// The host must assign getData before the Load event, because Reporter_Load_1 calls it right
	/// away. closeWindow is called on load errors, after a failed workbook open, and from the close
	/// buttons.
	/// </summary>
	public class Reporter : System.Windows.Forms.UserControl
	{
	
		/// <summary>
		/// Callback into the host that returns the requested data as a string. It is called with
		/// tabulka "rok" for the school year and "verzia" for the registered version. Otherwise it
		/// gets a table name, comma-joined columns with "-&gt;" in place of dots, a year and a date
		/// string, and must return the XML that nacitajData reads.
		/// </summary>
		public delegate string getDataEvent(string tabulka, string stlpce, int rok, string datum);
		public delegate void closeWindowEvent();

		public getDataEvent getData;
		public closeWindowEvent closeWindow;

		/// <summary>
		/// Number of step-3 worker threads, set per run to the sheet count clamped to 1..6: 3
		/// sheets give 3, 10 sheets give 6. Being static, it is shared by all Reporter instances.
		/// </summary>
		public static int executeThreadCount = 1;
	
		/// <summary>
		/// Copied into every Prikaz found in step 1; set from radioButton1 when a run starts.
		/// </summary>
		public bool ibaSelected = false;
	
		/// <summary>
		/// Full path of the Excel template for the current run; if it does not exist,
		/// threadParsujSubor only logs it.
		/// </summary>
		public string fileName = "";
		/// <summary>
		/// Created anew by each run before step 1 and handed to each Prikaz; step 2 adds one
		/// DataTable per requested table.
		/// </summary>
		public DataSet dataSet = null;

		// --- nativeExcel library ---------------------------------
		public IWorkbook book = null;

		// --- k parsovaniu a vyhodnocovaniu vykazu ---------------

		// prikazy, ktore pri prehladavani sheetu nasiel sa zoznam
		// spracuvane tabulky sa ulozia ako kluce do hashtable
		public System.Collections.ArrayList prikazy;

		// stlpce, ktore je treba objavit v tabulke
		// kluc je nazov, datovy typ je ArrayList
		public Hashtable tabulkyStlpce;

		// --- globalne definicie pre ovladanie procesu generovania
		public Thread parseThread;
		/// <summary>
		/// Signalled means run. The pause button resets it, and every loop blocks on WaitOne until
		/// it is set again. Back, close/dispose and a new run set it so that blocked threads wake
		/// and see threadDie.
		/// </summary>
		public ManualResetEvent pauseEvent = new ManualResetEvent(true);
		/// <summary>
		/// Count of step-3 workers that finished a full pass; they add to it with Interlocked, and
		/// threadParsujSubor polls it once a second.
		/// </summary>
		public int executeCompletedThreads;
		/// <summary>
		/// Step-3 threads of the latest run; parsujSubor joins them before starting the next run.
		/// </summary>
		public Thread[] executeThreads = null;
	
		/// <summary>
		/// Stop flag read by every loop of the parse and worker threads; each returns at its next
		/// check once this is true.
		/// </summary>
		public bool threadDie = false;
		/// <summary>
		/// Read and written only on the window's thread, by the pause button and parsujSubor.
		/// </summary>
		public bool isPaused = false;
	
		/// <summary>
		/// Set true when the parse thread starts and false when it reaches its end; while true, the
		/// close buttons ask for confirmation.
		/// </summary>
		public bool parsovanieBezi = false;

		private System.Windows.Forms.Panel imgPanel;
		private Panel vykazPanel;
		private Label label1;
		private Button pauseBtn;
		private ProgressBar progressBar;
		private Label label2;
		private Panel progressPanel;
		private PictureBox pictureBox1;
		private Label label3;
		private ListView listView1;
		private ImageList imageList1;
		private Button dalejBtn1;
		private IContainer components;

		// spisovacka
		private ArrayList suborySVykazmi;
		/// <summary>
		/// Together with suborySVykazmi, these lists run parallel to listView1's items: index i in
		/// each describes the item at index i, so all are filled in the same order.
		/// </summary>
		private ArrayList vykazyEnabled;
		private ArrayList vykazyOznam;
		private ArrayList vykazyRoky;
		private ArrayList vykazySkRoky;
		private ArrayList vykazyDatum;

		// rok vykazu - zadany v databazovom dopyte
		private int rokVykazu;
		/// <summary>
		/// Date string passed to getData, built from the chosen report's datum with its year
		/// placeholders replaced.
		/// </summary>
		private string datumVykazu;
		
		// skolsky rok
		public string skRok;

		private Button stornoBtn1;
		private Button stornoBtn2;
		private PictureBox pictureBox2;
		private Label label4;
		private Label label5;
		private Label label6;
		private Button button1;
		private Button button2;
		private Panel finishPanel;
		private Button button3;
		private SaveFileDialog saveFileDialog1;
		private string saveFileName;
		private Button naspatBtn2;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private Label label7;
		private ToolTip toolTip;
		private LinkLabel linkLabel1;
		private ColumnHeader columnHeader3;
		/// <summary>
		/// Application base folder from GetBaseDir; the vykazy and temp subfolders under it hold
		/// the report list, templates, outputs and log.
		/// </summary>
		private string workingDir;


		public Reporter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Pausing only makes sense once a run exists; parsujSubor enables the button.
			pauseBtn.Enabled = false;
			workingDir = GetBaseDir();

			toolTip.SetToolTip(radioButton1, "Po vybratí tejto možnosti bude generátor výkazu započítavať iba dáta,\nktoré ste predtým v agende vybrali (zvýraznili). Ak napríklad chcete\nvýkaz vygenerovať iba za jednu triedu, v zozname žiakov zvýraznite\niba žiakov tejto triedy a dajte vygenerovať výkaz.");
			toolTip.SetToolTip(radioButton2, "Po vybratí tejto možnosti bude generátor výkazu započítavať všetky dáta\nv databáze, bez ohľadu na to, koľko žiakov ste predtým zvýraznili.\nTúto možnosť zvoľte, ak chcete generovať výkaz za celú školu.");
		}
		/// <summary>
		/// Adresar v ktorom je aplikacia. 
		/// </summary>
		/// <returns></returns>
		public static string GetBaseDir()
		{
			// Folder of the running executable. When it is a build output under src\bin\Debug or
			// src\bin\Release, everything from src on is cut off, so X\src\bin\Debug becomes X and
			// a build finds the vykazy and temp folders at the project root.
			DirectoryInfo dll = (System.IO.Directory.GetParent(Application.ExecutablePath));
			string dir = dll.FullName;
			//for debugging
			int i = dir.IndexOf( "\\src\\bin\\Debug" );
			if( i == -1 )
			{ 
				i = dir.IndexOf("\\src\\bin\\Release"); 
			}
			if( i != -1 )
			{
				dir = dir.Substring(0, i);
			}
			
			return dir;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (linkLabel1 != null)
			{
				linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
			}

			// Tells background loops to stop when the control is disposed, a paused one too.
			threadDie = true;
			pauseEvent.Set();
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reporter));
			this.imgPanel = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.vykazPanel = new System.Windows.Forms.Panel();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.stornoBtn1 = new System.Windows.Forms.Button();
			this.dalejBtn1 = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.progressPanel = new System.Windows.Forms.Panel();
			this.naspatBtn2 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.stornoBtn2 = new System.Windows.Forms.Button();
			this.pauseBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.finishPanel = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.imgPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.vykazPanel.SuspendLayout();
			this.progressPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.finishPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgPanel
			// 
			this.imgPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.imgPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.imgPanel.Controls.Add(this.pictureBox1);
			this.imgPanel.Location = new System.Drawing.Point(0, 0);
			this.imgPanel.Name = "imgPanel";
			this.imgPanel.Size = new System.Drawing.Size(144, 280);
			this.imgPanel.TabIndex = 4;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(140, 276);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// vykazPanel
			// 
			this.vykazPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.vykazPanel.Controls.Add(this.radioButton2);
			this.vykazPanel.Controls.Add(this.radioButton1);
			this.vykazPanel.Controls.Add(this.stornoBtn1);
			this.vykazPanel.Controls.Add(this.dalejBtn1);
			this.vykazPanel.Controls.Add(this.listView1);
			this.vykazPanel.Controls.Add(this.label3);
			this.vykazPanel.Location = new System.Drawing.Point(144, 0);
			this.vykazPanel.Name = "vykazPanel";
			this.vykazPanel.Size = new System.Drawing.Size(856, 328);
			this.vykazPanel.TabIndex = 5;
			// 
			// radioButton2
			// 
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(8, 302);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(288, 24);
			this.radioButton2.TabIndex = 5;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Generovať výkaz zo všetkých dát v databáze";
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(8, 280);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(248, 24);
			this.radioButton1.TabIndex = 4;
			this.radioButton1.Text = "Generovať výkaz iba zo zvýraznených dát";
			// 
			// stornoBtn1
			// 
			this.stornoBtn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.stornoBtn1.Location = new System.Drawing.Point(778, 288);
			this.stornoBtn1.Name = "stornoBtn1";
			this.stornoBtn1.Size = new System.Drawing.Size(75, 32);
			this.stornoBtn1.TabIndex = 3;
			this.stornoBtn1.Text = "Zatvoriť";
			this.stornoBtn1.Click += new System.EventHandler(this.stornoBtn2_click);
			// 
			// dalejBtn1
			// 
			this.dalejBtn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.dalejBtn1.Enabled = false;
			this.dalejBtn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.dalejBtn1.Location = new System.Drawing.Point(696, 288);
			this.dalejBtn1.Name = "dalejBtn1";
			this.dalejBtn1.Size = new System.Drawing.Size(76, 32);
			this.dalejBtn1.TabIndex = 2;
			this.dalejBtn1.Text = "Generovať";
			this.dalejBtn1.Click += new System.EventHandler(this.dalejBtn1_Click);
			// 
			// listView1
			// 
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3});
			this.listView1.FullRowSelect = true;
			this.listView1.LargeImageList = this.imageList1;
			this.listView1.Location = new System.Drawing.Point(0, 32);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(852, 248);
			this.listView1.SmallImageList = this.imageList1;
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 300;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "";
			this.columnHeader2.Width = 160;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "";
			this.columnHeader3.Width = 100;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label3.Location = new System.Drawing.Point(0, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(320, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "Vyberte výkaz, ktorý chcete vygenerovať";
			// 
			// progressPanel
			// 
			this.progressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressPanel.Controls.Add(this.naspatBtn2);
			this.progressPanel.Controls.Add(this.label4);
			this.progressPanel.Controls.Add(this.pictureBox2);
			this.progressPanel.Controls.Add(this.label2);
			this.progressPanel.Controls.Add(this.stornoBtn2);
			this.progressPanel.Controls.Add(this.pauseBtn);
			this.progressPanel.Controls.Add(this.label1);
			this.progressPanel.Controls.Add(this.progressBar);
			this.progressPanel.Location = new System.Drawing.Point(144, 0);
			this.progressPanel.Name = "progressPanel";
			this.progressPanel.Size = new System.Drawing.Size(856, 328);
			this.progressPanel.TabIndex = 6;
			this.progressPanel.Visible = false;
			// 
			// naspatBtn2
			// 
			this.naspatBtn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.naspatBtn2.Enabled = false;
			this.naspatBtn2.Location = new System.Drawing.Point(616, 288);
			this.naspatBtn2.Name = "naspatBtn2";
			this.naspatBtn2.Size = new System.Drawing.Size(75, 32);
			this.naspatBtn2.TabIndex = 18;
			this.naspatBtn2.Text = "Naspäť";
			this.naspatBtn2.Click += new System.EventHandler(this.naspatBtn2_Click_1);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(64, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(400, 16);
			this.label4.TabIndex = 17;
			this.label4.Text = "label4";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(40, 48);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 16;
			this.pictureBox2.TabStop = false;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(8, 232);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(240, 16);
			this.label2.TabIndex = 14;
			this.label2.Text = "Krok 1/3: Hľadanie príkazov";
			// 
			// stornoBtn2
			// 
			this.stornoBtn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.stornoBtn2.Location = new System.Drawing.Point(776, 288);
			this.stornoBtn2.Name = "stornoBtn2";
			this.stornoBtn2.Size = new System.Drawing.Size(75, 32);
			this.stornoBtn2.TabIndex = 11;
			this.stornoBtn2.Text = "Zatvoriť";
			this.stornoBtn2.Click += new System.EventHandler(this.stornoBtn2_click);
			// 
			// pauseBtn
			// 
			this.pauseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pauseBtn.Location = new System.Drawing.Point(696, 288);
			this.pauseBtn.Name = "pauseBtn";
			this.pauseBtn.Size = new System.Drawing.Size(75, 32);
			this.pauseBtn.TabIndex = 10;
			this.pauseBtn.Text = "Pozastav";
			this.pauseBtn.Click += new System.EventHandler(this.pauseBtn_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 23);
			this.label1.TabIndex = 9;
			this.label1.Text = "Generuje sa výkaz, počkajte prosím...";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(8, 256);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(840, 24);
			this.progressBar.TabIndex = 12;
			// 
			// finishPanel
			// 
			this.finishPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.finishPanel.Controls.Add(this.label7);
			this.finishPanel.Controls.Add(this.button3);
			this.finishPanel.Controls.Add(this.button2);
			this.finishPanel.Controls.Add(this.button1);
			this.finishPanel.Controls.Add(this.label6);
			this.finishPanel.Controls.Add(this.label5);
			this.finishPanel.Location = new System.Drawing.Point(144, 0);
			this.finishPanel.Name = "finishPanel";
			this.finishPanel.Size = new System.Drawing.Size(856, 328);
			this.finishPanel.TabIndex = 18;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label7.Location = new System.Drawing.Point(8, 88);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(456, 40);
			this.label7.TabIndex = 5;
			this.label7.Text = "Keďže nie všetky dáta, ktoré výkazy UIPŠ vyžadujú sa v Agende evidujú, je dôležité" +
				", aby ste výkaz dôkladne skontrolovali a doplnili prípadné chýbajúce dáta ručne." +
				"";
			this.label7.Click += new System.EventHandler(this.label7_Click);
			// 
			// button3
			// 
			this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
			this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button3.Location = new System.Drawing.Point(232, 160);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(184, 48);
			this.button3.TabIndex = 4;
			this.button3.Text = "Uložiť výkaz";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.Location = new System.Drawing.Point(776, 288);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 32);
			this.button2.TabIndex = 3;
			this.button2.Text = "Zatvoriť";
			this.button2.Click += new System.EventHandler(this.stornoBtn2_click);
			// 
			// button1
			// 
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(40, 160);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(184, 48);
			this.button1.TabIndex = 2;
			this.button1.Text = "Otvoriť súbor s výkazom";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(456, 32);
			this.label6.TabIndex = 1;
			this.label6.Text = "Ak sa Vám súbor s vygenerovaným výkazom neotvoril automaticky, kliknite na tlačidl" +
				"o \"Otvoriť súbor s výkazom\".";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(216, 23);
			this.label5.TabIndex = 0;
			this.label5.Text = "Výkaz bol vygenerovaný";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "xls";
			this.saveFileDialog1.Filter = "Excel súbory |*.xls";
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(8, 304);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(56, 16);
			this.linkLabel1.TabIndex = 19;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Pomoc?";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
			// 
			// Reporter
			// 
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.imgPanel);
			this.Controls.Add(this.vykazPanel);
			this.Controls.Add(this.progressPanel);
			this.Controls.Add(this.finishPanel);
			this.Name = "Reporter";
			this.Size = new System.Drawing.Size(1008, 328);
			this.Load += new System.EventHandler(this.Reporter_Load_1);
			this.imgPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.vykazPanel.ResumeLayout(false);
			this.progressPanel.ResumeLayout(false);
			this.progressPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.finishPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// FUNCTIONS
		public void nacitajVykazy() 
		{
			// Fills the report list from vykazy.xml. Each report element needs nazov, kod, skRok,
			// subor, agendaVerzia, rok and datum, plus enabled and oznam when the version allows
			// it; color is optional. A missing element or a non-numeric version throws, and the
			// catch shows an error, logs it and closes the window, with the lists filled only up
			// to the failing report.
			try 
			{	
				XmlDocument data = new XmlDocument();

				// zistim rok
				skRok = getData("rok","",0,"");
				// The registered version, compared as an integer with each report's agendaVerzia.
				string verzia = getData("verzia", "", 0, "");

				data.Load( workingDir+"\\vykazy\\vykazy.xml" );
				suborySVykazmi = new ArrayList();
				vykazyEnabled = new ArrayList();
				vykazyOznam = new ArrayList();
				vykazyRoky = new ArrayList();
				vykazySkRoky = new ArrayList();
				vykazyDatum = new ArrayList();
				// The report elements are read as children of the node after the document's first
				// child, so exactly one node must precede that element in the file.
				XmlNode koren = data.FirstChild;

				// teraz mam selectnuty element reporty, pridem o uroven nizsie
				koren = koren.NextSibling;

				foreach (XmlNode eReport in koren.ChildNodes) 
				{
					ListViewItem item = new ListViewItem(eReport["nazov"].InnerText,0);
					item.SubItems.Add(eReport["kod"].InnerText);
					item.SubItems.Add(eReport["skRok"].InnerText);
					listView1.Items.Add(item);
					suborySVykazmi.Add(eReport["subor"].InnerText);
					// A report needing a newer version than the registered one is greyed out and
					// disabled. Both the char '0' stored here and a "0" string from the file give
					// "0" through ToString, which is the value dalejZVykazov tests.
					if (int.Parse(verzia) < int.Parse(eReport["agendaVerzia"].InnerText)) 
					{
						vykazyEnabled.Add('0');
						vykazyOznam.Add("Na zadaný výkaz nemáte právo, keďže nemáte registrovanú novšiu verziu Agendy. Ak chcete výkaz používať, objednajte si prosím najnovšiu verziu programu welnoZo.");
						item.BackColor = Color.FromArgb(221, 221, 216);
					} 
					else 
					{	
						vykazyEnabled.Add(eReport["enabled"].InnerText);
						vykazyOznam.Add(eReport["oznam"].InnerText);
						if (eReport["color"] != null)
						{
							// color takes an HTML color string, such as #FF0000 or a named color.
							item.BackColor = ColorTranslator.FromHtml(eReport["color"].InnerText);
						}
					}

					// rok and datum are stored raw; their {aktRok} and {prevRok} placeholders are
					// replaced only once a report is chosen.
					string novyrok = eReport["rok"].InnerText;
					vykazyRoky.Add(novyrok);
					vykazySkRoky.Add(eReport["skRok"].InnerText);

					string datumstr = eReport["datum"].InnerText;
					vykazyDatum.Add(datumstr);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Vyskytla sa chyba pri načítavaní výkazov, pravdepodobne je nesprávny jeden zo súborov, skúste preinštalovať agendu.","Chyba",MessageBoxButtons.OK,MessageBoxIcon.Error);
				vypisOznam("Chyba pri načítavaní výkazov: " + e.Message);
				closeWindow();
			}
		}
		
		public void setFileName(string file) 
		{
			fileName = file;
			vypisOznam("Nastavený vstupný súbor: "+file);
		}

		// vypisuje oznam o aktivite
		public void vypisOznam(string text) 
		{
			// log input command
			// Worker threads log at the same time, so the file is opened by one at a time.
			lock (logZamok)
			{
				// Each message gets a date and time prefix. The file is opened and closed for
				// every message, so no writer stays open between calls.
				StreamWriter sw = File.AppendText(workingDir+"\\temp\\vykazylog.txt");
				DateTime d = DateTime.Now;
				sw.WriteLine(d.ToString("yyyy-MM-dd")+" "+d.ToString("T")+" "+text);
				sw.Close();
			}
			
			// Lets the window repaint between steps when this runs on the window's thread.
			obnovOkno();
		}

		private static readonly object logZamok = new object();
		private int progressPoslat = 0;

		// Mono's WinForms and GDI+ are not thread safe: the worker threads change the controls only
		// through the window's own thread, in the order they ask.
		private void naUI(MethodInvoker akcia)
		{
			// Runs akcia on the window's thread: directly when already there, otherwise queued
			// with BeginInvoke so the worker does not wait. Once the control is disposed, or
			// BeginInvoke throws because the handle is gone, the action is dropped.
			if (IsDisposed)
			{
				// okno je uz zatvorene
				return;
			}
			if (InvokeRequired)
			{
				try
				{
					BeginInvoke(akcia);
				}
				catch (InvalidOperationException)
				{
					// okno je uz zatvorene
				}
			}
			else
			{
				akcia();
			}
		}

		// DoEvents only on the window's thread; on a worker thread there is nothing to pump.
		private void obnovOkno()
		{
			if (!IsDisposed && !InvokeRequired)
			{
				Application.DoEvents();
			}
		}

		// progressBar.Increment(1) from any thread; workers send the steps in batches of 100.
		private void posunProgress()
		{
			// On a worker thread, steps are counted in progressPoslat, and one Increment(100) is
			// queued on every hundredth call. For example, 250 calls send two batches and leave 50
			// pending until more calls arrive. The counter is not reset between runs, so batch
			// boundaries follow the running total.
			if (IsDisposed)
			{
				return;
			}
			if (!InvokeRequired)
			{
				progressBar.Increment(1);
			}
			else if (Interlocked.Increment(ref progressPoslat) % 100 == 0)
			{
				naUI(delegate { progressBar.Increment(100); });
			}
		}

		/// <summary>
		/// Switches the bar to a new step, queued onto the window's thread: sets the label text, a
		/// range of 0..maximum and a value of 0.
		/// </summary>
		private void nastavProgress(string krok, int maximum)
		{
			naUI(delegate
			{
				label2.Text = krok;
				progressBar.Minimum = 0;
				progressBar.Maximum = maximum;
				progressBar.Value = 0;
			});
		}

		public string vyhodnotPrikaz(Prikaz prikaz) 
		{
			return "";
		}
			
		// prehadzuje cislo stlpca na riadkovy index
		public string indexToPos(int r, int c) 
		{
			// Turns a 1-based row and column into an A1-style cell name in bijective base 26: x is
			// lowered by one before each letter, so 26 gives Z. For c = 28, x = 27 gives B and x
			// becomes 1; then x = 0 gives A, so r = 5 yields AB5. The pos == "" test makes the
			// loop run at least once, so c must be 1 or more.
			string[] numbering = new string[] {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};
			int x = c;
			string pos = "";
			while (x > 0 || pos == "") 
			{
				x--;
				pos = numbering[x % 26]+pos;
				x /= 26;
			}
			return pos+r.ToString();
		}

		/// <summary>
		/// Step 1 reads every cell in the first 500 rows and 200 columns of each sheet. A value
		/// starting with # is passed, without the #, to Prikaz.createPrikaz. Valid commands go into
		/// prikazy in sheet, row, column order, and their table's entry in tabulkyStlpce grows
		/// without duplicates. Invalid commands and exceptions are logged with their position, and
		/// the scan goes on.
		/// </summary>
		public void prejdiSubor() 
		{
			vypisOznam("Vykonávam krok 1/3 - hľadanie príkazov");
			nastavProgress("Krok 1/3: hľadanie príkazov", 20000*book.Worksheets.Count);

			int sheetNum, row, col;
			// moc takych informacii mozme strpiet
			int maxRows = 500;
			int maxCols = 200;

			prikazy = new ArrayList();
			tabulkyStlpce = new Hashtable();

			for (sheetNum = 1; sheetNum <= book.Worksheets.Count; sheetNum++) 
			{
				IWorksheet currentSheet = book.Worksheets[sheetNum];
				// prechadzam jednotlive riadky
				for (row = 1; row <= maxRows; row++) 
				{
					for (col = 1; col <= maxCols; col++) 
					{
						// Cancel and pause are checked before every cell, so both take effect
						// within one cell.
						if (threadDie)
						{
							return;
						}
						pauseEvent.WaitOne();

                        posunProgress();
						// pozicia
						string pos = indexToPos(row,col);

						// hodnota
						if (  currentSheet.Cells[pos].Value != null) 
						{
							string hodnota = currentSheet.Cells[pos].Value.ToString();

							if (hodnota.Length > 0 && hodnota.Substring(0,1) == "#") 
							{
								try 
								{
									Prikaz novyPrikaz = Prikaz.createPrikaz(hodnota.Substring(1), pos, row, col, currentSheet, dataSet);
									// Every command carries this run's choice between selected
									// data and all data.
									novyPrikaz.ibaSelected = ibaSelected;
									if (novyPrikaz.ok) 
									{
										prikazy.Add(novyPrikaz);
										// ak som v tabulke este nenasiel stlpce, pridaj polozku
										if (!tabulkyStlpce.ContainsKey(novyPrikaz.tabulka)) 
										{
											tabulkyStlpce.Add(novyPrikaz.tabulka,new ArrayList());
										}
										// pozriem, ci stlpec uz v zozname nie je
										foreach (string stlpec in novyPrikaz.stlpce) 
										{
											// Columns are merged per table: commands on table t
											// needing a,b and then b,c leave t with a, b, c.
											if (!((ArrayList)tabulkyStlpce[novyPrikaz.tabulka]).Contains(stlpec)) 
											{
												((ArrayList)tabulkyStlpce[novyPrikaz.tabulka]).Add(stlpec);
											}
										}
									}
									else 
									{
										vypisOznam(novyPrikaz.chyba);
										vypisOznam("chybný príkaz v liste "+sheetNum+", riadok: "+row+", stĺpec: "+col);
									}
								}
								catch (Exception e) 
								{
									vypisOznam(e.Message+e.StackTrace);
									vypisOznam("chybný príkaz v liste "+sheetNum+", riadok: "+row+", stĺpec: "+col+", "+pos);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Step 2 handles each table in tabulkyStlpce in turn. It creates a DataTable named by the
		/// key, with the collected columns plus selected, then asks getData for the rows and loads
		/// them. If getData fails or returns nothing, the table stays without rows and a log line
		/// is written.
		/// </summary>
		public void nacitajData()
		{
			vypisOznam("Vykonávam krok 2/3 - načítanie dát");
			nastavProgress("Krok 2/3: načítanie dát", tabulkyStlpce.Count);

			XmlDocument doc;

			foreach (string novatabulka in tabulkyStlpce.Keys) 
			{
				doc = new XmlDocument();

				ArrayList stlpce = tabulkyStlpce[novatabulka] as ArrayList;
			
				string stlpceStr = "";

				// vytvorim data table v ktorej budu data
				DataTable publicTable = dataSet.Tables.Add(novatabulka);
				foreach (string stlpecStr in stlpce) 
				{
					if (stlpceStr.Length > 0) 
					{
						stlpceStr += ",";
					}
					stlpceStr += stlpecStr;
					publicTable.Columns.Add(stlpecStr);
				}
				publicTable.Columns.Add("selected");
				
				// Dots in table and column names are sent to getData as ->, and the answer's props
				// are turned back from -> to dots.
				string tabulkaStr = novatabulka.Replace(".","->");
				stlpceStr = stlpceStr.Replace(".","->");

                // A key of the form year:table requests another year. {rokvykazu} and {prevrok} in
                // the year part are replaced and parsed, so with rokVykazu N, {prevrok}:t requests
                // table t for N-1. Without a colon, the report year is used.
                char[] delimiterChar = { ':' };
                string[] rokTabulka = tabulkaStr.Split(delimiterChar);
                int rokRequest = rokVykazu;
                if (rokTabulka.Length > 1)
                {
                    rokRequest = int.Parse(rokTabulka[0].Replace("{rokvykazu}", rokVykazu.ToString()).Replace("{prevrok}", (rokVykazu - 1).ToString()));
                    tabulkaStr = rokTabulka[1];
                }

				string datasource = "";
				try
				{
					datasource = getData(tabulkaStr, stlpceStr, rokRequest, datumVykazu);
				}
				catch (Exception e)
				{
					// This runs on the parse thread, so the message box is shown through naUI.
					naUI(delegate { MessageBox.Show("Vyskytla sa chyba pri načítavaní údajov: " + e.Message); });
					vypisOznam("Chyba pri načítavaní dát: " + e.Message);
				}

				// The answer's first child holds props and r elements. Each props child maps a
				// short tag to a column name, and each r element is one row whose children use
				// those short tags; sel fills the selected column. For example, props <a>t->x</a>
				// and <r><a>5</a><sel>1</sel></r> give a row with t.x = 5 and selected = 1.
				if (datasource != "")
				{
					doc.LoadXml(datasource);

					XmlNode koren = doc.FirstChild;

					// zisti properties
					Hashtable properties = new Hashtable();
					ArrayList propertyNames = new ArrayList();
					foreach (XmlNode node in koren["props"].ChildNodes) 
					{
						properties.Add(node.Name, node.InnerText.Replace("->", "."));
						propertyNames.Add(node.InnerText.Replace("->", "."));
					}
					// dodam vstup, aj vystup povodnych stlpcov
					properties.Add("sel", "selected");

					// skontroluj, ze vsetky stlpce ktore som chcel - som dostal
					foreach (string s in stlpce) 
					{
						// A missing column is only logged; its cells stay empty in every row.
						if (!propertyNames.Contains(s)) 
						{
							vypisOznam("nedostal som stĺpec, ktorý som chcel: "+s+";");
						}
						obnovOkno();
					}

					foreach (XmlNode node in koren.ChildNodes) 
					{
						if (node.Name == "r") 
						{
							DataRow row = publicTable.NewRow();
							foreach (XmlNode node2 in node.ChildNodes) 
							{
								// A mapped column that the table does not have is logged and
								// skipped.
								if (publicTable.Columns.Contains(properties[node2.Name].ToString())) 
								{
									row[properties[node2.Name].ToString()] = node2.InnerText;
								} 
								else 
								{
									vypisOznam("Neviem o tom, že by som chcel stĺpec s názvom "+properties[node2.Name].ToString());
								}
								obnovOkno();
							}
							publicTable.Rows.Add(row);
						}
					}
					vypisOznam("Pocet riadkov tabulky: "+publicTable.Rows.Count);
				}
				else 
				{
					vypisOznam("dáta pre tabuľku "+novatabulka+" nedodané");
				}
				// Progress, cancel and pause are handled once per table, after it is loaded.
				posunProgress();

				if (threadDie)
				{
					return;
				}
				pauseEvent.WaitOne();
			}
		}

		/// <summary>
		/// Join blocks the window's thread until the previous run's threads have returned; a
		/// finished run's threads return at once.
		/// </summary>
		public void parsujSubor() 
		{
			// Clear the cancel and pause flags from a previous run before the new thread starts. A run
			// left paused by the back button was told to stop there; its threads end before the flags clear.
			if (parseThread != null)
			{
				parseThread.Join();
			}
			if (executeThreads != null)
			{
				foreach (Thread t in executeThreads)
				{
					t.Join();
				}
			}
			executeThreads = null;
			threadDie = false;
			isPaused = false;
			pauseEvent.Set();
			parseThread = new Thread(new ThreadStart(threadParsujSubor));
			parseThread.Start();

			// Enabled here on the window's thread; the parse thread disables it through naUI when
			// done.
			pauseBtn.Enabled = true;
		}

		/// <summary>
		/// Step-3 worker thrNumber runs the commands whose sheet Index minus one, modulo
		/// executeThreadCount, equals thrNumber. Each sheet's commands therefore run on one thread,
		/// in scan order: with 8 sheets and 6 threads, thread 0 takes sheets 1 and 7 and thread 1
		/// takes sheets 2 and 8. prikazy is only read here.
		/// </summary>
		public void vykonajPrikazy(object data) 
		{
			int i;

			int thrNumber = (int) data;

			for (i = 0; i < prikazy.Count; i++) 
			{
				Prikaz actPrikaz = prikazy[i] as Prikaz;
				// ak patri do mojho sheetu, tak ho vykonam
				if ((actPrikaz.sheet.Index-1) % executeThreadCount == thrNumber) 
				{
					if (threadDie)
					{
						return;
					}
					pauseEvent.WaitOne();

					posunProgress();
					try 
					{
						actPrikaz.vykonaj();

						if (actPrikaz.chyba != "") 
						{
							vypisOznam(actPrikaz.chyba);
						}
					} 
					catch
					{
						vypisOznam((prikazy[i] as Prikaz).src);
						vypisOznam("neznama chyba pri spracovani vykazu");
					}

				}
			}
			// Counted only after a full pass. A worker that returns on threadDie is not counted,
			// and the waiting loop leaves on threadDie by itself.
			Interlocked.Increment(ref executeCompletedThreads);
		}

		/// <summary>
		/// Body of the parse thread. It opens the template with NativeExcel, runs steps 1 to 3 with
		/// cancel and pause checks between them, saves the result and switches the window to the
		/// finish panel. Control changes go through naUI because this is not the window's thread.
		/// </summary>
		public void threadParsujSubor() 
		{
			parsovanieBezi = true;

			if (File.Exists(fileName)) 
			{
				book = null;
                try
                {
                    book = Factory.OpenWorkbook(fileName);
                }
                catch
                {
                    vypisOznam("Nemôžem otvoriť súbor, pravdepodobne sa používa: " + fileName);
                    // The message box and the closing run on the window's thread, and the run
                    // stops here.
                    naUI(delegate
                    {
                        MessageBox.Show("Nemôžem otvoriť súbor s predlohou výkazu, pravdepodobne sa používa. Zatvorte všetky programy a skúste znova, prípadne preinštalujte agendu.",
                            "Oznam",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        closeWindow();
                    });
                    return;
                }
				if (book != null) 
				{
					dataSet = new DataSet("reporter");

                    executeThreadCount = Math.Max(1,Math.Min(6, book.Worksheets.Count));

					prejdiSubor();
					if (threadDie)
					{
						return;
					}

					pauseEvent.WaitOne();

					// The first key of tabulkyStlpce is taken only to learn whether any valid
					// command asked for data; if none did, step 3 is skipped.
					string firstTable = "";
					foreach (string tableName in tabulkyStlpce.Keys) 
					{
						if (firstTable == "") 
						{
							firstTable = tableName;
						}
					}
					
					nacitajData();

					if (threadDie)
					{
						return;
					}
					pauseEvent.WaitOne();
					// vyhodnot prikazy
					if (firstTable != "") 
					{
						vypisOznam("Vykonávam krok 3/3 - vyhodnotenie príkazov");
						nastavProgress("Krok 3/3: vyhodnotenie príkazov", prikazy.Count);

						executeCompletedThreads = 0;
					
						vypisOznam("spustam execute vlakna: "+executeThreadCount);
						executeThreads = new Thread[executeThreadCount];
						// Each worker receives its index as the start argument.
						for (int thrNum = 0; thrNum < executeThreadCount; thrNum++) 
						{
							executeThreads[thrNum] = new Thread(new ParameterizedThreadStart(vykonajPrikazy));
							executeThreads[thrNum].Start(thrNum);
						}
						// pockaj, kym sa vlakna nedoriesia
						while (executeCompletedThreads < executeThreadCount) 
						{
							if (threadDie)
							{
								return;
							}
							pauseEvent.WaitOne();
							obnovOkno();
							Thread.Sleep(1000);
						}
						vypisOznam("skoncil som s prikazmi");
					} 
					else 
					{
						vypisOznam("nechcem žiadne dáta");
					}

					vypisOznam("ukladám vygenerovaný súbor");

					// ziskaj nazov vytvoreneho suboru
					int i = 0;
					// Picks the first unused book-N.xls name: with book-0.xls and book-1.xls
					// present, the result is book-2.xls.
					while (File.Exists(workingDir+"\\vykazy\\book-"+i.ToString()+".xls"))
					{
						i++;
					}
					saveFileName = workingDir+"\\vykazy\\book-"+i.ToString()+".xls";
					book.SaveAs(saveFileName);

					vypisOznam("HOTOVO");
					TryToDisplayGeneratedFile(saveFileName);
					// The panels switch only after the save, so the finish panel's buttons work on
					// the saved saveFileName.
					naUI(delegate
					{
						label2.Text = "Hotovo";
						pauseBtn.Enabled = false;

						progressPanel.Visible = false;
						vykazPanel.Visible = false;
						finishPanel.Visible = true;
					});
				}
			} 
			else 
			{
				// neexistuje subor
				vypisOznam("Vstupný súbor neexistuje: "+fileName);
			}

			parsovanieBezi = false;
		}

		/// <summary>
		/// Hands the path to Process.Start so the system opens it. If that throws, only a console
		/// line is written, and the finish panel's open button can try again.
		/// </summary>
		private static void TryToDisplayGeneratedFile(string file)
		{
			try
			{
                System.Diagnostics.Process.Start(file);
			}
			catch (Exception)
			{
				Console.WriteLine(file + " created in application folder.");
			}
		}

		// EVENTS
		private void startBtn_Click(object sender, System.EventArgs e)
		{
			if (fileName != "") 
			{
				parsujSubor();
			} 
		}

		/// <summary>
		/// Toggles pause by resetting or setting pauseEvent; threads stop at their next WaitOne,
		/// not at once. Back is enabled only while paused. Once threadDie is set this does nothing,
		/// so a stopping run cannot be paused.
		/// </summary>
		private void pauseBtn_Click(object sender, System.EventArgs e)
		{
			if (threadDie)
			{
				return;
			}
			if (isPaused) 
			{
				// pokracovat
				pauseEvent.Set();
				isPaused = false;
				vypisOznam("vykonávanie obnovené");
				pauseBtn.Text = "Pozastav";

				naspatBtn2.Enabled = false;
			} 
			else 
			{
				// pozastav
				pauseEvent.Reset();
				isPaused = true;
				vypisOznam("vykonávanie pozastavené");
				pauseBtn.Text = "Pokračovať";

				naspatBtn2.Enabled = true;
			}
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			dalejBtn1.Enabled = (listView1.SelectedIndices.Count > 0);
		}

		/// <summary>
		/// Starts the chosen report. In rok and datum, {aktRok} becomes the school year skRok.
		/// {prevRok} becomes skRok when only selected data is used and skRok - 1 otherwise, so
		/// skRok N gives N or N-1. rok must then parse as an integer.
		/// </summary>
		private void dalejZVykazov()
		{
			int selectedIndex = listView1.SelectedIndices[0];
			if (vykazyEnabled[selectedIndex].ToString() != "0") 
			{
				ibaSelected = radioButton1.Checked;
					
				string rok = vykazyRoky[selectedIndex].ToString();

				string skRokVykazu = vykazySkRoky[selectedIndex].ToString();

				string [] poleRokov = skRokVykazu.Split((char)'/');

				rok = rok.Replace("{aktRok}", skRok);

				if (ibaSelected) 
				{
					// When a previous-year report is generated from selected data in the school
					// year that the report's skRok starts with, the user is warned that the
					// current year will be used; answering No returns before anything starts.
					if ((rok.CompareTo("{prevRok}") == 0)&&(skRok.CompareTo(poleRokov[0].ToString()) == 0)) 
					{
						string novyskRok =  skRok+"/"+(int.Parse(skRok)+1);
						DialogResult res = MessageBox.Show("Zvolený výkaz má byť vygenerovaný za predchádzajúci školský rok. Keďže výkaz generujete zo zvýraznených dát, systém generuje výkaz za aktuálne zvolený školský rok "+ novyskRok+". Chcete naozaj vygenerovať výkaz z dát v školskom roku "+novyskRok+"? Ak chcete výkaz vygenerovať za predchádzajúci školský rok, zmeňte školský rok v hlavnom okne a následne označte položky v minulom školskom roku.","Informácia",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);

						if (((Enum)res).CompareTo(DialogResult.No) == 0) 
						{
							return;
						}
					}
					rok = rok.Replace("{prevRok}", skRok);
				} 
				else 
				{
					rok = rok.Replace("{prevRok}", (int.Parse(skRok)-1).ToString());
				}

				rokVykazu = int.Parse(rok);
				
				// A report's oznam, when present, is shown before the run starts.
				if (vykazyOznam[selectedIndex].ToString() != "") 
				{
					MessageBox.Show(vykazyOznam[selectedIndex].ToString(),"Informácia",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				vykazPanel.Visible = false;
				progressPanel.Visible = true;

				string datum = vykazyDatum[selectedIndex].ToString();
				datum = datum.Replace("{aktRok}", skRok);
				if (ibaSelected) 
				{
					datum = datum.Replace("{prevRok}", skRok);
				} 
				else 
				{
					datum = datum.Replace("{prevRok}", (int.Parse(skRok)-1).ToString());
				}
				datumVykazu = datum;

				// The template file named by the report's subor element, under vykazy.
				setFileName(workingDir+"\\vykazy\\"+suborySVykazmi[selectedIndex].ToString());
				label4.Text = listView1.SelectedItems[0].Text;
				naspatBtn2.Enabled = false;

				pauseBtn.Text = "Pozastav";

				parsujSubor();
			} 
			else 
			{
				MessageBox.Show(vykazyOznam[selectedIndex].ToString(),"Oznam",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void naspatZGenerovania()
		{
			// Back is enabled only while a run is paused: that run is stopped, and woken so it sees it.
			threadDie = true;
			pauseEvent.Set();
			vykazPanel.Visible = true;
			progressPanel.Visible = false;
			// Generovať stays disabled until a report is selected again.
			dalejBtn1.Enabled = false;
		}

		private void dalejBtn1_Click(object sender, System.EventArgs e)
		{
			dalejZVykazov();
		}

		/// <summary>
		/// Shared by all three close buttons. While a run is going, Yes sets threadDie and closes,
		/// and No keeps both the run and the window. Closing also requires closeWindow to be set.
		/// </summary>
		private void stornoBtn2_click(object sender, System.EventArgs e)
		{
			bool tryClose = true;
			if (parsovanieBezi) 
			{
				DialogResult sure = System.Windows.Forms.MessageBox.Show("Práve prebieha generovanie výkazu, naozaj ho chcete ukončiť?","",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				if (sure == DialogResult.Yes) 
				{
					threadDie = true;
					tryClose = true;
				} 
				else 
				{
					tryClose = false;
				}
			}

			if (closeWindow != null)
			{
				if (tryClose)
				{
					closeWindow();
				}
			}
		}

		/// <summary>
		/// Opens the file last saved or copied by button3.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
            TryToDisplayGeneratedFile(saveFileName);
		}

		/// <summary>
		/// Copies the generated file to the chosen path, overwriting any file there. On success,
		/// saveFileName points to the copy so the open button opens it; on failure, the old name is
		/// kept.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) 
			{
				// posun sa povodny subor
				string oldFile = saveFileName;
				
				try 
				{
					System.IO.File.Copy(saveFileName,saveFileDialog1.FileName, true);
					saveFileName = saveFileDialog1.FileName;
				}
				catch 
				{
					MessageBox.Show("Nepodarilo sa uložiť výkaz na Vami zvolené miesto.");
					saveFileName = oldFile;
				}
			}
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			if (listView1.SelectedIndices.Count > 0)
			{
				dalejZVykazov();
			}
		}

		private void naspatBtn2_Click_1(object sender, System.EventArgs e)
		{
			naspatZGenerovania();
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
		}

		private void linkLabel1_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://help.example/text.php?id=1193&lang=sk");
		}

		/// <summary>
		/// Loads the report list on the control's Load event; getData must already be assigned.
		/// </summary>
		private void Reporter_Load_1(object sender, System.EventArgs e)
		{
			nacitajVykazy();
		}

		private void label7_Click(object sender, System.EventArgs e)
		{
		
		}
    }
}

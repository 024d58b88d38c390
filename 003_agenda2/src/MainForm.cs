/*
 * Main application window: the constructor creates a set of helper objects, each given this form,
 * then builds the designer controls, prepares the main dataset, loads icons, sets up the toolbar
 * and left panel, and finally prepares the menu and hides items according to permission flags.
 * Most collaborators are public fields, so other classes reach shared state such as the current
 * grid, the layout numbers and the print selections through the form instance. Dispose can be held
 * back while m_pockaj_s_disposom holds a timestamp, waiting at most about 30 seconds before
 * releasing anything.
 */
namespace agenda2 {
    using System;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Management;
    using MainTools;
    using MainTools.SVSDialog;
    using System.Media;

    public partial class MainForm : Form {

        /// <summary>
        /// Win32 import that brings the window with the given handle to the foreground; the handle
        /// is declared as an int here rather than an IntPtr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int SetForegroundWindow(int hWnd);
        /// <summary>
        /// Win32 import that searches for a top-level window by class name and/or title and returns
        /// its handle (zero when none matches), typed as int so it can be passed straight to
        /// SetForegroundWindow.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        public const int regmax = 2014;
        /// <summary>
        /// These timestamps are static, so every MainForm instance shares them and code can read
        /// them without holding a form reference.
        /// </summary>
        public static DateTime m_timeExecute;
        public static DateTime m_timeStart;
        public static DateTime m_timeStarted;

        /// <summary>
        /// The constructor calls m_DataAdapter.FixDataSet on this dataset right after
        /// InitializeComponent, so it must exist by then.
        /// </summary>
        private MainDataSet mainDataSet;
        private MainDataSet printDataSet;
        /// <summary>
        /// Set to false again in the constructor, so a new form starts out without printDataSet
        /// selected.
        /// </summary>
        public bool m_bUsePrintDataSet = false;       
        /// <summary>
        /// Like most helpers below, this object is created in the constructor with the form passed
        /// in, and keeps that reference to reach the shared dataset and controls.
        /// </summary>
        public DataManag m_DataManag;
        public DataDef m_DataDef;        
        public DataDeleteTools m_DataDeleteTools;
        public DataLoadingRowTools m_DataLoadingRowTools;
        private DataAdapterEVBERA m_DataAdapter;
        public Citacka m_citacka;
        public bool m_bPrveSpustenie;       
        public progress mainProgress;        
        public MainTools.TELVOTORTools m_TELVOTORTools;
        public DataFormat m_DataFormat;
        public UserConsole m_UserConsole;        
        public UserRights m_UserRights;
        public GridValueLists m_GridValueLists;
        public DataCheck m_DataCheck;
        public MailKontakt m_MailKontakt;
        public StartPage m_StartPage;
        
        public bool m_patchbPredmetProspechVyber;

        public database m_db;
        public ZnamkyDataGrid m_ZnamkyDG;
        public PrimackyDataGrid m_PrimackyDG;
        public CinnostDataGrid m_CinnostiDG;
        public SkladUcebnic m_SkladUcebnicDG;
        public bool m_IsDataGridZnamky;
        public ZiakTriedaPredmetUcitel m_ZiakTriedaPredmetUcitel;
        public controlZTPU m_controlZTPU;
        public KtoCoRobil m_KtoCoRobil;
        public MaturitaPriradeniePredmetov m_MaturitaPriradeniePredmetov;
        public PriemeryZiakov m_PriemeryZiakov;
        public PriemeryZiakovControl m_controlPriemeryZiakov;
        public PlanVzdelavaciDetail m_PlanVzdelavaciDetail;
        public controlPlanVzdelavaciDetail m_controlPlanVzdelavaciDetail;
        
        public controlPlanVzdelavaciTematickyCelok m_controlPlanVzdelavaciTematickyCelok;
        public RegisterZiakov m_RegisterZiakov;
        public controlRegisterZiakov m_controlRegisterZiakov;
        public controlRegisterZiakov m_controlRegisterUcitelov;
        public int m_DoFillDataGridRegister_Counter;
        public DochadzkaZiakov m_DochadzkaZiakov;
        public controlDochadzkaZiakov m_controlDochadzkaZiakov;
        public int m_DoFillDataGridDochadzkaZiakov_Counter;
        public ETlacivaExportGrid m_ETlacivaExportGrid;
        public ZnamkyPoctyPrehlad m_ZnamkyPoctyPrehlad;
        public ZnamkyPoctyPrehladControl m_controlZPP;
        public DochPrehlad m_DochPrehlad;
        public DochPrehladControl m_controlDochPrehlad;
        public controlPanelStart m_controlPanelStart;
        
        public controlHlavneAgendoveOkno HAO;
        public controlHlavnyToolbar HT;
        public controlHlavnyLavyPanel HLP;
        public menuControls m_menuControls;
        /// <summary>
        /// Read-only shortcut to m_menuControls, used by the constructor for the FindPolozka
        /// lookups.
        /// </summary>
        public menuControls MC { get { return m_menuControls; } }

        protected agenda2.Pristup.PristupManagement m_PristupManagement;
        protected agenda2.Dochadzka.DochManagement m_DochManagement;
        protected agenda2.Rozvrh.RozvrhManagement m_RozvrhManagement;
        
        /// <summary>
        /// Released in Dispose, but only when disposing is true and the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ImageList m_ImageListSmall;
        public int m_ImageListSmallIconCount;
        private List<System.Drawing.Icon> m_ImageListIcons;

        private Dictionary<string, System.Drawing.Icon> m_ImageIconsFromTable;
        
        public bool m_StudentKarty;
        public int m_CurrentYear;
        
        private DateTime m_LastTime;
        public string m_AktPohladFile;
        public bool MainGridLayoutChanged;
        public string m_AktPohlad;
        
        private KalendarControl kalendarControl;
        public DataProp m_DataProp;
        public KruzkyStudenti m_KruzkyStudenti;
        public ToolTip mainTooltip;

        /// <summary>
        /// Set to Const.CONST_SHOWING_NOTHING in the constructor after InitializeComponent, so
        /// nothing counts as shown until a view is chosen.
        /// </summary>
        public int m_currentlyShowing;
        
        private MenuItem menuItem13;
        /// <summary>
        /// Starts as Const.CONST_GRID_NONE, which is assigned in the constructor next to
        /// m_currentlyShowing.
        /// </summary>
        public int m_currentGrid;
        public TipDna m_TipDna;
        private System.Windows.Forms.Timer mainTimer;
        public DevComponents.DotNetBar.RibbonControl ribbonControl;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabHlavny;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabSubor;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabNastroje;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabNastavenie;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelPomoc;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabPomoc;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelHlavny;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelSubor;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelNastroje;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelNastavenie;
        public DevComponents.DotNetBar.RibbonBar ribbonBarNastaveniaSkoly;
        private DevComponents.DotNetBar.RibbonBar ribbonBarMena;
        private DevComponents.DotNetBar.ItemContainer itemContainerMena;
        private DevComponents.DotNetBar.ButtonItem rbRadioMenaSKK;
        private DevComponents.DotNetBar.ButtonItem rbRadioMenaEUR;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer2;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer3;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabZoznamy;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabPohlad;
        private DevComponents.DotNetBar.ButtonItem rbAktualnySkolskyRok;
        public DevComponents.DotNetBar.ButtonItem rbNastavitStandardnePohlady;
        public DevComponents.DotNetBar.ButtonItem rbPohladTlacit;
        public DevComponents.DotNetBar.ButtonItem rbPohladSave;
        public DevComponents.DotNetBar.ButtonItem rbPohladSaveAs;
        public DevComponents.DotNetBar.ButtonItem rbPohladZmazat;
        public DevComponents.DotNetBar.RibbonBar rbEditControls;
        public DevComponents.DotNetBar.RibbonBar ribbonBarZoznamy;
        public DevComponents.DotNetBar.RibbonBar ribbonBarCombos;
        private DevComponents.DotNetBar.RibbonBar ribbonBarPohlad;
        private DevComponents.DotNetBar.ItemContainer itemPohladLayoutOperacie;
        private DevComponents.DotNetBar.RibbonBar ribbonBarZoznamFunkcie;
        public DevComponents.DotNetBar.ButtonItem rbHladat;
        public DevComponents.DotNetBar.ButtonItem rbSelectAll;
        public DevComponents.DotNetBar.ButtonItem rbSelectXor;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelPohlad;
        private DevComponents.DotNetBar.RibbonBar ribbonBarZoskupenie;
        private DevComponents.DotNetBar.ItemContainer itemContainerGroup;
        public DevComponents.DotNetBar.ButtonItem rbPohladZoskupit;
        public DevComponents.DotNetBar.ButtonItem rbPohladRozbalit;
        private DevComponents.DotNetBar.RibbonBar ribbonBarVyber;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        public DevComponents.DotNetBar.ButtonItem rbStlpce;
        public DevComponents.DotNetBar.ButtonItem rbVyberPoloziek;
        private DevComponents.DotNetBar.ItemContainer itemContainerOznacene;
        public DevComponents.DotNetBar.LabelItem rbPocetOznacenych;
        public DevComponents.DotNetBar.ButtonItem rbTlacitPopup;
        public DevComponents.DotNetBar.ItemContainer itemContainerCombos;
        private DevComponents.DotNetBar.RibbonBar ribbonBarTlacit;
        private DevComponents.DotNetBar.RibbonBar ribbonBarPohladUvodny;
        private DevComponents.DotNetBar.ButtonItem rbUvodnyPohlad;
        private DevComponents.DotNetBar.LabelItem rbAktualnySkolskyRokLabel;
        private DevComponents.DotNetBar.ItemContainer itemContainerSkolskyRok;
        private DevComponents.DotNetBar.RibbonBar ribbonBarAktualnySkolskyRok;
        private DevComponents.DotNetBar.Bar MainBottomBar;
        private DevComponents.DotNetBar.LabelItem statusLabel;
        public System.Windows.Forms.ImageList m_imageListRibbon32;
        public DevComponents.DotNetBar.SuperTooltip superTooltip;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelZoznamy;
        public Janus.Windows.CalendarCombo.CalendarCombo comboUcitelZamestnany;
        public DevComponents.DotNetBar.ControlContainerItem comboUcitelZamestnanyItem;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabTlacivo;
        public DevComponents.DotNetBar.RibbonPanel ribbonPanelTlacivo;
        public DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.StyleManager dnbStyleManager;
        /// <summary>
        /// Starts false, so comboUcitelZamestnanyItem counts as hidden until code changes this
        /// flag.
        /// </summary>
        public bool m_comboUcitelZamestnanyItemVisible = false;
        public int layout_x1;
        private int layout_y0;
        public int layout_y1;
        /// <summary>
        /// Plain int field that starts at zero.
        /// </summary>
        private int LoadedLayoutVerzia;
        
        public string MainBarLastSelectedItem = "";
        public string m_lastSelectedPrintTab = "";
        /// <summary>
        /// Created at declaration, like m_lastPrintTab2Zostava below, so lookups and inserts work
        /// from construction on without a null check.
        /// </summary>
        public System.Collections.Hashtable m_lastSelectedGrid2PrintTab = new System.Collections.Hashtable();
        public Dictionary<string, string> m_lastPrintTab2Zostava = new Dictionary<string, string>();
        /// <summary>
        /// Both nationality and citizenship memories start at -1 rather than zero.
        /// </summary>
        public int m_lastStudentNarodnost = -1;
        public int m_lastStudentObcianstvo = -1;
        public bool m_bUpozornenieTlacKP = true;


        
        public string m_CurrentViewTable = "";
        public string m_print_vybrana_trieda = "";
        public string m_print_vybrany_rozsah = "";

        /// <summary>
        /// DateTime.MinValue means no wait is pending; any other value makes Dispose block until
        /// another thread sets it back to MinValue or 30 seconds have passed since that time.
        /// </summary>
        public DateTime m_pockaj_s_disposom = DateTime.MinValue;
        protected override void Dispose(bool disposing) {
            // Example: the field holds 10:00:00 and Dispose starts at 10:00:05; the loop checks
            // once a second and leaves about 10:00:31, when the difference first exceeds 30
            // seconds, unless the field is reset to MinValue earlier.
            while (m_pockaj_s_disposom != DateTime.MinValue)
            {
                // The empty catch swallows any exception from the time check or the sleep, so the
                // loop simply goes round again.
                try
                {
                    if (DateTime.Now.Subtract(m_pockaj_s_disposom).TotalSeconds > 30) break;
                    // Sleep blocks the thread that called Dispose, so the wait holds up whatever
                    // that thread would do next.
                    System.Threading.Thread.Sleep(1000);
                }
                catch { }
            }
            // Runs on both Dispose paths, including disposing == false, and before the component
            // container and base class are released.
            CancelEdit();

            // Clean up any resources being used.
            if (disposing && components != null) {
                components.Dispose();
            }
            
            // Called last so that the waiting, CancelEdit and component cleanup above all finish
            // before the form itself is torn down.
            base.Dispose(disposing);
        }

        /// <summary>
        /// These two default to 1, while layout_x1 and layout_y1 keep the int default of 0.
        /// </summary>
        public int layout_x2 = 1;
        public int layout_y2 = 1;
        public MainForm() {
            
            // reg sekcie
            m_DataManag = new DataManag(this);
            
            // default reg sekcie
            m_DataDef = new DataDef(this);

            // prop sekcie
            m_DataProp = new DataProp(this);            

            // dataGridy
            m_ZnamkyDG = new ZnamkyDataGrid(this,false);
            // These helpers are all constructed before InitializeComponent, so anything that call
            // sets up is not yet available in their constructors.
            m_PrimackyDG = new PrimackyDataGrid(this, false);
            m_CinnostiDG = new CinnostDataGrid(this, false);
            m_SkladUcebnicDG = new SkladUcebnic(this);
            m_ZiakTriedaPredmetUcitel = new ZiakTriedaPredmetUcitel(this);
            m_KtoCoRobil = new KtoCoRobil(this);
            m_MaturitaPriradeniePredmetov = new MaturitaPriradeniePredmetov(this);
            
            m_ZnamkyPoctyPrehlad = new ZnamkyPoctyPrehlad(this);
            m_DochadzkaZiakov = new DochadzkaZiakov(this);
            m_DochPrehlad = new DochPrehlad(this); 

            m_DataFormat = new DataFormat(this);

            m_bUsePrintDataSet = false;
            
          
            // console okno 
            m_UserConsole = new UserConsole(this);

            // delete funkcie - delete vyvola funkciu z tohto modulu
            m_DataDeleteTools = new DataDeleteTools(this);

            // Created right after DataDeleteTools and, like it, given the form instance.
            m_DataLoadingRowTools = new DataLoadingRowTools(this);

            m_PlanVzdelavaciDetail = new PlanVzdelavaciDetail(this);
            m_RegisterZiakov = new RegisterZiakov(this);
            m_KruzkyStudenti = new KruzkyStudenti(this, false);


            // rights
            m_UserRights = new UserRights(this);

            // datacheck
            m_DataCheck = new DataCheck(this);

            // mailkontakt
            m_MailKontakt = new MailKontakt(this);

            // database
            m_db = new database(this);

            // dataadapter
            m_DataAdapter = new DataAdapterEVBERA(this);

            // patchbPredmetProspechVyber
            m_patchbPredmetProspechVyber = false;

            // Must stay ahead of FixDataSet, the image list setup and the mainTooltip setting,
            // which all use members this call prepares.
            InitializeComponent();

            // Prepares mainDataSet through the adapter once the designer code has created it.
            m_DataAdapter.FixDataSet(this.mainDataSet);

            m_currentlyShowing = Const.CONST_SHOWING_NOTHING;
            m_currentGrid = Const.CONST_GRID_NONE;
            
            // A failure while loading icons is recorded through EvidujCrash and reported in a
            // message box, but construction goes on, so the form still opens without the missing
            // icons.
            try {
                InitImageList();
                evberaMessageBox.InitIcons();
            } catch (Exception ex) {
                MainTools.Tools.EvidujCrash(ex);
                MessageBox.Show(this, "Chýbajú niektoré ikony, preinštalujte prosím program evbeRaAgenda", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Value is in milliseconds, so tooltips stay visible for 15 seconds before they close
            // on their own.
            this.mainTooltip.AutoPopDelay = 15000;
            InitHT();
            InitHLP(); // potrebuje HT (aby moc urobit HT.Hide() pred newTab

            // startup objekty
            m_TELVOTORTools = new MainTools.TELVOTORTools(this);

            // Built only after HT and HLP exist, and PripravMenu must run before any FindPolozka
            // call can find items.
            m_menuControls = new menuControls(this);
            m_menuControls.PripravMenu();
            // The results of FindPolozka are used without a null check, so each named item has to
            // exist once PripravMenu has run.
            MC.FindPolozka("Zvonenie").Visible = m_povolitZvonenie;
            MC.FindPolozka("VykazUIPS").Visible = m_povolitVykazy;
            // When schedules are allowed, the three schedule items keep whatever visibility
            // PripravMenu gave them; only the disallowed case changes them.
            if (!m_povolitRozvrhy) {
                MC.FindPolozka("ImportRozvrhy").Visible = false;
                MC.FindPolozka("ExportRozvrhy").Visible = false;
                MC.FindPolozka("Rozvrhy").Visible = false;
            }

        }
        private bool m_bHidingBasicType = false;
        public string m_DevMessage = "Developers message: ";
        /// <summary>
        /// DateTime.MinValue stands for no processing having happened yet.
        /// </summary>
        private DateTime m_lastOdstavkaProcessed = DateTime.MinValue;
        /// <summary>
        /// Starts at -1 rather than a real ID.
        /// </summary>
        private int m_selectedPlanVzdelavaciID = -1;
        public int m_MainGridOznacujem;

        /// <summary>
        /// MinValue means the last non-quiet style setting has not happened yet; the companion
        /// value below defaults to 15 seconds.
        /// </summary>
        private DateTime m_styleLastNotQuietSet = DateTime.MinValue;
        private int m_styleLastNotQuietSeconds = 15;
        /// <summary>
        /// Plain bool field, so it starts out false.
        /// </summary>
        private bool m_preferujeStarySearch;
    }
}

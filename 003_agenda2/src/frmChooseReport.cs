/*
 * Builds the report-picker dialog: a static catalogue of report categories (ReportDir) filtered by
 * school type, plus a constructor that sizes the window, fills the age filter combo, works out the
 * registered version and preselects a subject. The instance GetZostavy caches the catalogue for
 * the school type reported by the main form's data manager, and the constructor uses it to fill
 * the Reporty table. The constructor must set m_Form before anything calls GetZostavy, since the
 * lookup goes through it. Several settings (age filter, full screen, flag filter, tree choice,
 * info texts) are static, so they carry over from one opening of the dialog to the next. Dispose
 * removes the handlers in the same tree-or-list branch the constructor used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Janus.Windows.GridEX; 
using Helper = MainTools.Helper; 
using Tools = MainTools.Tools;

namespace agenda2 {
    public partial class frmChooseReport : System.Windows.Forms.Form {
        private const int m_numberOfFlags = 2;
        private const string DEFAULT_SEARCH_STRING = "Hľadaj";

        /// <summary>
        /// The four values are added to comboZastarale in this order, so each constant equals its
        /// item's index and can be used directly as SelectedIndex.
        /// </summary>
        private const int COMBO_ZASTARALE_TERAZ = 0;
        private const int COMBO_ZASTARALE_AJ_MINULE = 1;
        private const int COMBO_ZASTARALE_AJ_PREDMINULE = 2;
        private const int COMBO_ZASTARALE_VSETKY = 3;

        /// <summary>
        /// Static, so the value is shared by every instance of the dialog and stays set after it
        /// closes.
        /// </summary>
        public static string m_lastUnofficialZostavaFullFilename;

        private double m_kruzokPlatbaDokladSuma;
        private bool m_kruzokPlatbaDokladKoruna;
        private int m_kruzokPlatbaDokladStudentID;
        private string m_kruzokPlatbaDokladNazov;
        private DateTime m_kruzokPlatbaDokladDatum;

        /// <summary>
        /// Read-only view of the static m_boloTlacene, which starts false and is shared by all
        /// instances.
        /// </summary>
        public static bool UzBoloTlacene {
            get { return m_boloTlacene; }
        }

        /// <summary>
        /// Set by the constructor to true only when the registered version is 2013 or later.
        /// Because it is static, the last dialog opened decides the value.
        /// </summary>
        static bool m_pouzivajNovyListView = false;

        static int m_filterFlag = 0;

        /// <summary>
        /// Builds the catalogue on the first call and returns the cached m_zostavy on every later
        /// call. The school type comes from m_Form.m_DataManag, so m_Form must already be assigned.
        /// </summary>
        public ReportDir[] GetZostavy()
        {
            if (m_zostavy != null)
            {
                return m_zostavy;
            }

            m_zostavy = GetZostavy(m_Form.m_DataManag.GetSchoolType());
            return m_zostavy;
        }

        /// <summary>
        /// Fills the list in a fixed order that also sets the display order. A null typSkoly adds
        /// every category. "8" adds only Zriaďovateľ. Any other value gets the general set, and "2"
        /// and "7" also get the three exam categories. For example, "2" gives the general set with
        /// the exam entries inserted after Výpis známok, while "8" gives a one-element array.
        /// </summary>
        public static ReportDir[] GetZostavy(string typSkoly)
        {
            System.Collections.ArrayList p = new ArrayList();


           if (typSkoly == null || typSkoly != "8")
            {

                p.Add(new ReportDir("Diplomy", "Diplomy", "Ucitel"));
                p.Add(new ReportDir("Zoznamy", "Zoznamy", "Ucebna"));
                p.Add(new ReportDir("Zoznamy žiakov", "ZoznamyZiakov", "Student"));
                p.Add(new ReportDir("Zoznamy zoskupené", "ZoznamyZoskupene", "Trieda"));
                p.Add(new ReportDir("Rozhodnutia", "Rozhodnutia", "Karty"));
                p.Add(new ReportDir("Vysvedčenia", "Vysved", "Vysvedcenie"));
                p.Add(new ReportDir("Výpis známok", "Vypis", "Vysvedcenie", true));
                // Null also passes here, so with no school type the exam categories are added as
                // well.
                if(typSkoly == null || typSkoly == "2" || typSkoly == "7" )
                {
                    p.Add(new ReportDir("Maturity", "Maturity", "Maturita"));
                    p.Add(new ReportDir("Záverečné skúšky", "ZaverecnaSkuska", "ZaverecnaSkuska"));
                    p.Add(new ReportDir("Absolventské skúšky", "Absolutorium", "AbsolventskaSkuska"));
                }



                p.Add(new ReportDir("Výchovné opatrenia", "Opatrenia", "Dochadzka"));
                p.Add(new ReportDir("Obálky", "Obalky", "Mail"));
                p.Add(new ReportDir("Inventár", "Inventar", "Inventar"));
                p.Add(new ReportDir("Dochádzka", "Dochadzka", "Dochadzka"));
                p.Add(new ReportDir("Evidencia", "Evidencia", "Predmet"));
                p.Add(new ReportDir("Iné", "Ine", "Student"));
                p.Add(new ReportDir("Pozvánky", "Pozvanky", "Student"));
                p.Add(new ReportDir("Potvrdenia", "Potvrdenia", "Student"));
                p.Add(new ReportDir("Prijímačky", "Prijimacky", "Primacky"));
                p.Add(new ReportDir("Gratulácie", "Gratulacie", "Torta"));
                p.Add(new ReportDir("Vzdelávacie poukazy", "Poukazy", "Poukaz_Upl"));
                p.Add(new ReportDir("Činnosti učiteľov", "Cinnosti", "Cinnost"));
                p.Add(new ReportDir("Učitelia / Zamestnanci", "Kvalifikacia", "Ucitel"));
                p.Add(new ReportDir("Knižnica / Sklad učebníc", "Kniznica", "Kniznica"));
                p.Add(new ReportDir("Platby a poplatky", "Platba", "Platba"));
                p.Add(new ReportDir("Platby v krúžkoch", "KruzokStudent", "KruzokStudent", true));
                p.Add(new ReportDir("Krúžky", "Kruzky", "Kruzok"));
                p.Add(new ReportDir("Štatistiky", "Statistiky", "Student"));
                p.Add(new ReportDir("Klasifikácia podklady", "Klasifikacia_podklady", "Student"));
                p.Add(new ReportDir("Klasifikácia", "Klasifikacia", "Znamky", true));
                p.Add(new ReportDir("Administrácia", "Admin", "Mail"));
                p.Add(new ReportDir("Kultúrne poukazy", "KulturnePoukazy", "Poukaz_Upl"));
                p.Add(new ReportDir("Materské školy", "MS", "Student"));
            }

           // Null passes both this check and the one above, so with no school type the list holds
           // the general set followed by Zriaďovateľ.
           if (typSkoly == null || typSkoly == "8")
            {
                p.Add(new ReportDir("Zriaďovateľ", "Zriadovatel", "Trieda"));
              
            }
           // Copies the untyped ArrayList into a typed array. The cast cannot fail because only
           // ReportDir objects are added above.
           ReportDir[] l = new ReportDir[p.Count];
           for (int i = 0; i < p.Count; i++)
           {
               l[i] = (ReportDir)p[i];
           }
           return l;
        }
        
        public static int m_iReportovacVerzia = 0;
      
        /// <summary>
        /// Keyed by ReportDir.Dir and holds only the non-automatic entries, filled in the
        /// constructor. Hashtable.Add throws ArgumentException if two of them share the same Dir.
        /// </summary>
        private System.Collections.Hashtable Reporty = new System.Collections.Hashtable();
        private static bool m_fullScreen = false;


        public MainForm m_Form;

        /// <summary>
        /// Stays true for the whole constructor and is cleared on its last line, so code that reads
        /// it can tell whether construction has finished.
        /// </summary>
        private bool m_bInitializing = true;

        Dictionary<ReportDir, List<ReportDirTag>> m_reportDir2RequestTags = new Dictionary<ReportDir, List<ReportDirTag>>();
        Dictionary<ReportDir, List<ReportDirTag>> m_reportDir2FilledTags = new Dictionary<ReportDir, List<ReportDirTag>>();

        Dictionary<ReportDir, int> m_reportDir2FilledFlag = new Dictionary<ReportDir, int>();
        private int m_Selektol;

        private bool m_bBeziReportovac;
        public string m_debugZostava;

        private RadioButton radioAll;
        private RadioButton radioSelection;
        private Label labelVyberInfo;
        private RadioButton radioSelectionTrieda;
        private ComboBox comboTrieda;
        private Button SaveReports;
        private LinkLabel linkLabel1;
        private ListView listViewDirs;
        private GroupBox groupBoxSelection;
        private Dictionary<ReportDir, Control> ZoznamControls;
        private Label labelDummy;
        private Label labelUnregistered;
        private Label labelNematePravo;
        private controlKlasifikacia Klasifikacia;
        private controlKruzokPlatby KruzokPlatby;
        private controlVypisZnamok m_controlVypisZnamok;
        private ColumnHeader columnDir;
        private LinkLabel linkPopis;
        private Button buttonApprove;
        private Button btnZoznamZostav;
        private CheckBox checkIbaVhodne;
        private TextBox textSearch;
        private TreeView treeViewDirs;
        private bool m_pouzivatStrom;
        private Panel panelResize;
        private DevComponents.DotNetBar.ExpandablePanel panelNastroje;
        private DevComponents.DotNetBar.ButtonX btnJazykoveMutacie;
        private DevComponents.DotNetBar.ButtonX btnUkazka;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonX btnKopiruj;
        private DevComponents.DotNetBar.ButtonX btnNova;
        private DevComponents.DotNetBar.ButtonX buttonNewGraph;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnNaLokalnyServer;
        private DevComponents.DotNetBar.ButtonX btnMojaZostava;
        private DevComponents.DotNetBar.ButtonX btnOdoslat;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private Button btnZastaraj;
        /// <summary>
        /// Static and 0 by default, so the constructor restores the last chosen age filter index. A
        /// negative value leaves the combo with no selection.
        /// </summary>
        private static int m_zastarale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboZastarale;
        private DevComponents.DotNetBar.LabelX labelZobrazit;
        private DevComponents.DotNetBar.ButtonX btnEditPodklad;
        private DevComponents.DotNetBar.LabelX labelHeading;
        private DevComponents.DotNetBar.ButtonX btnFilterFlag;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.SuperTooltip superTooltipWithLink;
        private Button btnEditXML;

        private bool m_mouseDragging;
        private int m_mouseDragStartX;
        private int m_mouseDragStartLeft;


        /// <summary>
        /// Runs its steps in order: layout, the age combo, the version check, the info texts,
        /// building Reporty from the catalogue, preselecting a subject in Klasifikacia, wiring the
        /// navigation, and finally logging. It ends by clearing m_bInitializing.
        /// </summary>
        public frmChooseReport(MainForm aF)
        {
            m_Form = aF;

            InitializeComponent();

            // The size is the main window size minus a margin, clamped to 600–1200 by 400–800. For
            // example, a 1000-pixel main window gives 800, and a 1500-pixel one gives 1300,
            // clamped to 1200.
            int targetWidth = Math.Min(Math.Max(600, MainForm.mainWindowWidth - 200), 1200);
            int targetHeight = Math.Min(Math.Max(400, MainForm.mainWindowHeight - 100), 800);

            
            // The form only ever grows: a designer size larger than the target is kept.
            if (targetWidth > Width) { Width = targetWidth; }
            if (targetHeight > Height) { Height = targetHeight; }

            // BeginUpdate and EndUpdate wrap the refill so the combo is repainted once instead of
            // once for each item.
            comboZastarale.BeginUpdate();
            comboZastarale.Items.Clear();
            comboZastarale.Items.Add(new MainTools.ComboItem(COMBO_ZASTARALE_TERAZ, "iba aktuálne"));
            comboZastarale.Items.Add(new MainTools.ComboItem(COMBO_ZASTARALE_AJ_MINULE, "aj minuloročné"));
            comboZastarale.Items.Add(new MainTools.ComboItem(COMBO_ZASTARALE_AJ_PREDMINULE, "aj predminuloročné"));
            comboZastarale.Items.Add(new MainTools.ComboItem(COMBO_ZASTARALE_VSETKY, "aj staršie tlačivá"));
            if (m_zastarale >= 0)
            {
                comboZastarale.SelectedIndex = m_zastarale;
            }
             comboZastarale.EndUpdate();

             // The version is the best registered version when there is one. Otherwise it is 2007
             // when the form reports registration, and 0 otherwise. Only 2013 or later switches on
             // the new list view below.
             m_registrovanaAgendaVerzia = 0;
             if (MainForm.GetBestVerzia() > 0)
             {
                 m_registrovanaAgendaVerzia = MainForm.GetBestVerzia();
             }
             else if (m_Form.IsRegistered())
             {
                 m_registrovanaAgendaVerzia = 2007;
             }
             if (m_registrovanaAgendaVerzia < 2013)
             {
                 m_pouzivajNovyListView = false;
             }
             else
             {
                 m_pouzivajNovyListView = true;
             }

             // The static table is created only once, by the first dialog opened. Its keys are
             // report-directory names, such as the single "Dochadzka" entry added here.
             if (m_infoZostavy == null)
             {
                 m_infoZostavy = new Hashtable();
                 m_infoZostavy.Add("Dochadzka", "Sumárne tlačové zostavy dochádzky (po triedach, resp. za zvolené obdobie) nájdete v záložke Klasifikácia.\n\nVäčšinu údajov o dochádzke, počty hodín aj prehľady za dni týždne, či mesiace, si môžete vytlačiť priamo rýchlou tlačou (Ctrl+T) priamo počas editovania dochádzky.");

             }
             superTooltipWithLink.SetSuperTooltip(btnFilterFlag, new DevComponents.DotNetBar.SuperTooltipInfo("Filter najpoužívanejších zostáv",
                 @"<a href=""linkt1611"">Kliknite sem pre viac informácii</a>",
                 @"Máte možnosť označiť si najpoužívanejšie tlačové zostavy, a dočasne skryť všetky ostatné.",
                 null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));

            // The selection index starts at -1.
            m_Selektol = -1;

            ZoznamControls = new Dictionary<ReportDir, Control>();

            // After the first call, GetZostavy() returns the cached array, so calling it on each
            // pass does not rebuild the catalogue. Entries marked Automatic are left out of
            // Reporty.
            for (int i = 0; i < GetZostavy().Length; i++)
            {
                ReportDir r = GetZostavy()[i];
                if (!r.Automatic)
                {
                    Reporty.Add(r.Dir, r);
                }
            }

            labelUnregistered = new Label();
            labelUnregistered.Text = "V neregistrovanej verzii nie je možné tlačiť tieto zostavy.";
            labelUnregistered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            labelNematePravo = new Label();
            labelNematePravo.Text = "Nemáte právo vidieť tieto tlačové zostavy.";
            labelNematePravo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            Klasifikacia = new controlKlasifikacia(m_Form);
 
                // Months 2 to 8 set the period to "V2". For example, June gives "V2", while
                // January or September leave the default that controlKlasifikacia sets.
                if (DateTime.Now.Month > 1)
                {
                    if (System.DateTime.Now.Month < 9) Klasifikacia.Obdobie = "V2";
                }

            // Preselects the subject in Klasifikacia from whatever the main window is showing: the
            // first selected record row of the subject grid, or the selected subject in the grade
            // view when that is not -1.
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
            {
                // Any failure here, such as a missing PredmetID cell or a value that is not an
                // int, is swallowed and leaves PredmetID unset. This way the dialog still opens.
                try
                {
                    if (m_Form.GetMainGrid().SelectedItems.Count > 0)
                    {
                        GridEXSelectedItem i = m_Form.GetMainGrid().SelectedItems[0];
                        if (i.RowType == RowType.Record)
                        {
                            Klasifikacia.PredmetID = (int)i.GetRow().Cells["PredmetID"].Value;
                        }
                    }
                }
                catch { } 
            }
            else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY && m_Form.m_ZnamkyDG.SelectedPredmet != -1)
            {
                Klasifikacia.PredmetID = m_Form.m_ZnamkyDG.SelectedPredmet;
            }

            listViewDirs.SmallImageList = m_Form.m_ImageListSmall;
            listViewDirs.View = View.Details;
            treeViewDirs.ImageList = m_Form.m_ImageListSmall;

            // Assigned true just before the test, so the tree branch below runs and the list view
            // is hidden.
            m_pouzivatStrom = true;

            if (m_pouzivatStrom)
            {
                listViewDirs.Visible = false;
                treeViewDirs.Visible = true;
                treeViewDirs.AfterSelect += new TreeViewEventHandler(treeViewDirs_AfterSelect);
                // Expanding a node uses the same handler as selecting one, so either action
                // triggers it.
                treeViewDirs.AfterExpand += new TreeViewEventHandler(treeViewDirs_AfterSelect);
                treeViewDirs.FullRowSelect = true;
                treeViewDirs.ShowRootLines = false;
                treeViewDirs.HideSelection = false;
                treeViewDirs.ShowPlusMinus = true;


                // The resize panel uses press, move and release handlers together. All three are
                // removed again in Dispose.
                panelResize.MouseUp += new MouseEventHandler(panelResize_MouseUp);
                panelResize.MouseMove += new MouseEventHandler(panelResize_MouseMove);
                panelResize.MouseDown += new MouseEventHandler(panelResize_MouseDown);
                panelResize.Visible = true;

            }
            else
            {
                listViewDirs.SelectedIndexChanged += new EventHandler(viewDirs_SelectedIndexChanged);
            }

             m_Form.m_DataManag.FillPremenne();

             if (MainForm.m_povolitScanReport)
             {
                 btnZastaraj.Visible = true;
                 btnEditXML.Visible = true;
             }
             
             // Each opening of the dialog counts one "n_tlac" activity for the current user.
             m_Form.m_UserRights.IncrementActivity("n_tlac");

             if (m_fullScreen)
             {
                 WindowState = System.Windows.Forms.FormWindowState.Maximized;
             }


             textSearch.Text = DEFAULT_SEARCH_STRING;
             textSearch.ForeColor = Color.Gray;

             // Logs the current view, and adds the grid id only when a grid is showing. An example
             // log line is "Tlac start: <view>-><grid>".
             Tools.EvidujRunLog("Tlac start: " + m_Form.m_currentlyShowing + (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID ? ("->" + m_Form.m_currentGrid) : ""));

             if (MainForm.m_reg2013cached)
             {
                 AgendaDialog.Panelize(this);
             }

             // The button image is chosen by name from the static flag filter value. For example,
             // 0 gives "Hviezda0", so the last filter state is shown again on the next opening.
             btnFilterFlag.Image = m_Form.GetImageBmp("Hviezda" + m_filterFlag);


             m_bInitializing = false;
        }

        #region Strom requestov a skupin reportov
        ReportDir[] m_zostavy;
        Label labelInfoZostavy;
        public static System.Collections.Hashtable m_infoZostavy;

        private DevComponents.DotNetBar.ElementStyle m_elementStyleNode;
        private DevComponents.DotNetBar.ElementStyle m_elementStyleMouseOver;
        private DevComponents.DotNetBar.ElementStyle m_elementStyleNodeSelected;
        private DevComponents.DotNetBar.ElementStyle m_elementStyleFlag;
        private DevComponents.AdvTree.NodeConnector m_nodeConnector;

        #endregion

        /// <summary>
        /// Removing a handler with a new delegate works because delegates that have the same target
        /// and method compare equal. The same m_pouzivatStrom branch as in the constructor picks
        /// which handlers to remove.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {

                if (m_pouzivatStrom)
                {
                    treeViewDirs.AfterSelect -= new TreeViewEventHandler(treeViewDirs_AfterSelect);
                    treeViewDirs.AfterExpand -= new TreeViewEventHandler(treeViewDirs_AfterSelect);

                    panelResize.MouseUp -= new MouseEventHandler(panelResize_MouseUp);
                    panelResize.MouseMove -= new MouseEventHandler(panelResize_MouseMove);
                    panelResize.MouseDown -= new MouseEventHandler(panelResize_MouseDown);
                }
                else
                {
                    listViewDirs.SelectedIndexChanged -= new EventHandler(viewDirs_SelectedIndexChanged);
                }

                this.Closing -= new CancelEventHandler(frmChooseReport_Closing);
                this.Resize -= new EventHandler(frmChooseReport_Resize);
                linkLabel1.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
                radioSelectionTrieda.CheckedChanged -= new EventHandler(radioSelectionTrieda_CheckedChanged);
                radioSelection.CheckedChanged -= new EventHandler(radioSelection_CheckedChanged);
                radioAll.CheckedChanged -= new EventHandler(radioAll_CheckedChanged);
                checkIbaVhodne.CheckedChanged -= new EventHandler(checkIbaVhodne_CheckedChanged);
                comboZastarale.SelectedIndexChanged -= new EventHandler(checkZastarale_CheckedChanged);

                // linkPopis is checked for null before its handler is removed. The other controls
                // are used without a check.
                if (linkPopis != null)
                {
                    linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
                }

                // Disposes each control stored in ZoznamControls. Entries are checked because a
                // ReportDir key may map to null.
                foreach (Control c in ZoznamControls.Values)
                {
                    if (c != null)
                    {
                        c.Dispose();
                    }
                }
            }
            // The base call runs whether or not disposing is true, so the Form releases its own
            // resources in both cases.
            base.Dispose( disposing );
        }

        /// <summary>
        /// The fields from here down are static, so their values are shared across all instances of
        /// the dialog.
        /// </summary>
        private static Hashtable m_ReportCache = null;
        private static bool m_boloTlacene = false;

        public static Dictionary<string, string> m_skladoveCisloBestImpresia = null;

        public static string eTlacivaDruhaCesta = "Irrelevant";

        private static Hashtable m_lastStromVyber;
        /// <summary>
        /// Filled by the constructor from the version check (best version, 2007 or 0).
        /// </summary>
        private int m_registrovanaAgendaVerzia = 0;

    
        private static int m_uzBolaBiankoOtazka = 0;

        public bool m_ukazkaAjSGenerickymDialogom = false;
      
    }
}

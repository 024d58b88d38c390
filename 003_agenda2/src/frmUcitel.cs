/*
 * Sets up the dialog that edits records of the Ucitel table within the shared AgendaDialog
 * framework. The constructor builds the tab strip from the user's rights, the registration state
 * and global MainForm switches. It also fills the register-letter and web-visibility combos,
 * routes the four ISIC buttons to one handler, and finishes with Panelize. Dispose detaches
 * handlers wired elsewhere in the class, releases the Janus combos, buttons and calendar through
 * base-class helpers, and disposes the Skolenia and RIS tab controls if they exist. The remaining
 * fields hold state shared with the other parts of this partial class, such as the original name
 * values and the qualification page objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using agenda2.Statistiky.Kvalif2005;
using MainDataSetTableAdapters;

namespace agenda2
{
    public partial class frmUcitel : AgendaDialog
    {
        private System.Windows.Forms.Button btnOKAndNew;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox editMeno;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelPoistenie;
        private Janus.Windows.CalendarCombo.CalendarCombo comboDatNarodenia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox editHeslo;
        private System.Windows.Forms.CheckBox checkCanLogin;
        private System.Windows.Forms.TextBox editTel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox editMesto;
        private System.Windows.Forms.TextBox editPSC;
        private System.Windows.Forms.TextBox editUlica;
        private System.Windows.Forms.TextBox editTelDomov;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox editMobil;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTitulPo;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTitulPred;
        private System.Windows.Forms.TextBox editPriezvisko;
        private System.Windows.Forms.TextBox editRodnePriezvisko;
        private System.Windows.Forms.TextBox editRodneCislo;
        private System.Windows.Forms.TextBox editCisloPasu;
        private System.Windows.Forms.TextBox editCisloOP;
        private System.Windows.Forms.TextBox editPoistenie;
        private System.Windows.Forms.Button btnPridaj;
        private System.Windows.Forms.Button btnZmazat;
        private System.Windows.Forms.ListView listPrava;
        private System.Windows.Forms.Label lblListPrava;
        private System.Windows.Forms.Label lblHeslo2;
        private System.Windows.Forms.Label lblHeslo;
        private System.Windows.Forms.TextBox editHeslo2;
        private System.Windows.Forms.GroupBox groupBoxAdmin;
        private System.Windows.Forms.TextBox editSkratka;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox editUvazok;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        /// <summary>
        /// The three Kvalif2005 page objects are not created in the constructor, so they stay null
        /// until other code in the class assigns them.
        /// </summary>
        Kvalif2005 mKvalif2005;
        Kvalif2005_2 mKvalif2005_2;
        Kvalif2005_3 mKvalif2005_3;
        /// <summary>
        /// Both qualification rows start null, so code that reads them must handle a record with no
        /// qualification data loaded.
        /// </summary>
        MainDataSet.KvalifBRow m_DataRowKvalifB = null;
        MainDataSet.KvalifCRow m_DataRowKvalifC = null;
        /// <summary>
        /// This field is public, so code outside the form can read or set the RIS row directly.
        /// </summary>
        public MainDataSet.UcitelRISRow m_DataRowUcitelRIS = null;
        private System.Windows.Forms.CheckBox checkCiselniky;
        private System.Windows.Forms.CheckBox checkShowLabelCisla;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox txtUser5;
        private System.Windows.Forms.TextBox txtUser4;
        private System.Windows.Forms.TextBox txtUser3;
        private System.Windows.Forms.TextBox txtUser2;
        private System.Windows.Forms.TextBox txtUser1;
        private System.Windows.Forms.Label label_u5;
        private System.Windows.Forms.Label label_u4;
        private System.Windows.Forms.Label label_u3;
        private System.Windows.Forms.Label label_u2;
        private System.Windows.Forms.Label label_u1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnPomenovatHodnoty;
        /// <summary>
        /// The constructor fills this array and the labels array in matching order: index 0 pairs
        /// txtUser1 with label_u1, up to index 4 pairing txtUser5 with label_u5.
        /// </summary>
        TextBox[] txtUsers;
        Label[] labels;
        private System.Windows.Forms.TextBox editMail;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox checkPrerusenie;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox editCisloKarty;
        private System.Windows.Forms.TextBox editwwwlogin;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox editwwwheslo;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkMaterska;
        /// <summary>
        /// The constructor sets this flag to true only while it clears and re-adds the tabs, so
        /// other code can tell tab events raised by that rebuild apart from user clicks.
        /// </summary>
        private bool m_bInitializingTabs = false;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPohlavie;
        private System.Windows.Forms.Label label30;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboZamestnanecTyp;
        private Button btnOsnovaHodin;
        private int m_nZmenaCheckCanLogin;
        /// <summary>
        /// These hashtables are not created in the constructor and start null.
        /// </summary>
        private System.Collections.Hashtable m_ObsadeneCislaVykazov;
        private System.Collections.Hashtable m_ObsadeneNicky;
        private System.Windows.Forms.GroupBox groupBoxCymeZa;
        private Button btnFotka;
        private Pristup.controlPristupEdit controlPristupEditor;
        private GroupBox groupBoxISIC;
        private Label labelISICplatnostDo;
        private Label labelISICcislo;
        private ComboBox comboPlatovaTrieda;
        private Label labelUlica;
        private TextBox editMiestoNarodenia;
        private Label labelMiestoNarodenia;
        private Label labelOkresNarodenia;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOkresNarodenia;
        private Button btnLoginGeneruj;
        private Button btnLoginZmen;
        private Label labelMesto;
        private Label labelPSC;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOkresDomov;
        private Label labelOkres;
        private CheckBox checkUcitelMS;
        private ComboBox comboPlnyUvazok;
        private Label labelMeno;
        private Label labelPriezvisko;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboSkoly;
        private Label labelSkola;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboRegister;
        private Label labelRegister;
        private Label labelRodCislo;
        private Label labelPohlavie;
        private Label labelPlatovaTrieda;
        private ComboBox comboPracovnaTrieda;
        private Label labelPracovnaTrieda;
        private Label labelUvazok;
        private TextBox editRozsahPrace;
        private Label labelRozsahPrace;
        private Label labelStupenVzdelania;
        public FilterCombo editStupenVzdelania;
        private Button btnISICdetail;
        private Button btnISICprolongacia;
        private Button btnISICduplikat;
        private Button btnISICreklamacia;
        private controlTabSkolenia m_controlTabSkolenia;
        private controlTabRIS m_controlTabRIS;
        private Label labelZobrazovatWWW;
        private ComboBox comboWwwHide;
        private Label labelAbout;
        private bool uzBoloKliknuteBtnPresun;
        /// <summary>
        /// The edit-right flags start as true, so the form assumes full edit and password rights
        /// until other code clears them.
        /// </summary>
        private bool m_maPravoMenitVsetko = true;
        private bool m_maPravoMenitHeslo = true;
        private string m_originalMeno = "";
        private string m_originalPriezvisko = "";
        private string m_OriginalneCisloVykazu = "";

        private DevComponents.DotNetBar.SuperTabControl superTab;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelZakladne;
        private DevComponents.DotNetBar.SuperTabItem tabZakladne;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelIne;
        private DevComponents.DotNetBar.SuperTabItem tabIne;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelKvalifC;
        private DevComponents.DotNetBar.SuperTabItem tabKvalifC;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelAdministracia;
        private DevComponents.DotNetBar.SuperTabItem tabAdministracia;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelKvalifB2;
        private DevComponents.DotNetBar.SuperTabItem tabKvalifB2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelKvalifB1;
        private DevComponents.DotNetBar.SuperTabItem tabKvalifB1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelKontakt;
        private DevComponents.DotNetBar.SuperTabItem tabKontakt;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelSkolenia;
        private DevComponents.DotNetBar.SuperTabItem tabSkolenia;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelPristup;
        private DevComponents.DotNetBar.SuperTabItem tabPristup;
        private controlKartyCisla kartyCisla;
        private GroupBox groupCipoveKarty;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitelPresunPrav;
         private Button btnPresunutPrava;
         private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelRIS;
         private DevComponents.DotNetBar.SuperTabItem tabRIS;
         private TextBox editPosta;
         private Label labelPosta;
         private ComboBox comboZdravotnaPoistovna;
         private Label labelZdravotnaPoistovna;
         private ComboBox comboRodinnyStav;
         private Label labelRodinnyStav;
         private Button btnZmazatVsetko;
        #region Konstruktor

        /// <summary>
        /// Each step reads controls created by InitializeComponent and permissions held by the
        /// owning MainForm, so the form must be built with a fully initialised main form.
        /// </summary>
        public frmUcitel(MainForm aForm)
        {
            // This must run first, because every later line uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            m_Form = aForm;
            m_strTable = "Ucitel";

            // Enter confirms the dialog through btnOK only when the base-class setting
            // m_bEnterAccepts is on.
            if (m_bEnterAccepts)
            {
                this.AcceptButton = btnOK;
            }

            DataFormat.InitPreferencie(m_Form);

            // The designer adds every tab, so the strip is cleared and rebuilt, and the order of
            // the Add calls sets the order of the tabs. The Zakladne and Kontakt tabs are always
            // shown; the others depend on the checks below.
            m_bInitializingTabs = true;
            superTab.Tabs.Clear();
            superTab.Tabs.Add(tabZakladne);
            superTab.Tabs.Add(tabKontakt);
            
            // The Administracia and Ine tabs need both a registered program and the ALL right. The
            // Rights table is loaded before the administration tab is added. Without these, the
            // study-plan and delete-all buttons are disabled instead.
            if (m_Form.IsRegistered() && m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                m_Form.m_DataManag.FillSimple("Rights");
                superTab.Tabs.Add(tabAdministracia);
                superTab.Tabs.Add(tabIne);
            }
            else
            {
                btnOsnovaHodin.Enabled = false;
                btnZmazatVsetko.Enabled = false;
            }

            // The three qualification tabs need KvalifTools.IsKvalifAllowed and, in addition,
            // either the KVALIFIKACIA right or the REGISTER_UCITELOV right.
            if (KvalifTools.IsKvalifAllowed())
            {
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KVALIFIKACIA) ||
                        m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV))
                {
                    superTab.Tabs.Add(tabKvalifB1);
                    superTab.Tabs.Add(tabKvalifB2);
                    superTab.Tabs.Add(tabKvalifC);
                }
            }
            // The access tab needs all three conditions: a registered program, the global switch
            // for attendance and access, and the PRISTUPOVY_SYSTEM right.
            if (m_Form.IsRegistered() && MainForm.m_povolitZennerexDochadzkaAPristup &&
                m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PRISTUPOVY_SYSTEM))
            {
                superTab.Tabs.Add(tabPristup);
            }

            // Skolenia needs only read access to the teacher register, unlike the other tabs,
            // which use HasBasicRight. RIS is added only inside this branch, so it also needs that
            // read right on top of m_povolitRIS.
            if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV))
            {
                superTab.Tabs.Add(tabSkolenia);

                if (MainForm.m_povolitRIS)
                    superTab.Tabs.Add(tabRIS);
            }

            m_bInitializingTabs = false;
            
            // These two checkboxes show the current static settings of FilterCombo and Kvalif2005,
            // so they are shared by every open instance.
            checkCiselniky.Checked = FilterCombo.useListBoxes;
            checkShowLabelCisla.Checked = Kvalif2005.showLabelCisla;
            
            // The qualification checkboxes start hidden.
            ShowKvalifCheckBoxes(false);

            ApplyAgendaDialogStyle();

            // Name and surname get the colour that marks mandatory fields.
            editMeno.BackColor = AgendaDialog.PovinnePolickoFarba;
            editPriezvisko.BackColor = AgendaDialog.PovinnePolickoFarba;
            // Both arrays must exist before updateNames runs, because that method is called right
            // after them.
            txtUsers = new TextBox[5] { txtUser1, txtUser2, txtUser3, txtUser4, txtUser5 };
            labels = new Label[5] { label_u1, label_u2, label_u3, label_u4, label_u5 };
            updateNames();

            // The two IsRegistered(2010) checks are complementary. Without that registration, the
            // home district combo is disabled. With it, the dialog becomes resizable.
            if (!m_Form.IsRegistered(2010))
            {
                comboOkresDomov.Enabled = false;
            }

            if (m_Form.IsRegistered(2010))
            {
                // v roku 2013 by sme uz hodli povolit, aby si mozu uzivatelia zmenit samostatne aj rozmery dialogu
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }

            // Only users with the ALL right see the web password in plain text; for everyone else
            // it is masked with asterisks.
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                editwwwheslo.PasswordChar = '*';
            }

            #region pismena

            // BeginUpdate and EndUpdate batch the additions so the combo redraws once.
            // RegisterUcitelovPismeno.Init is called before listing the letters. Each item stores
            // the letter as its value and shows it with its info text, for example letter A with
            // info X is shown as "A) X".
            comboRegister.BeginUpdate();
            RegisterUcitelovPismeno.Init(m_Form);
            List<RegisterPismeno> listRegisterPismenaAll = RegisterPismeno.Pismena(false, m_Form.NovyRegister(false));
            foreach (RegisterPismeno rp in listRegisterPismenaAll)
            {
                comboRegister.Items.Add(new MainTools.ComboItem(rp.Pismeno, (rp.Pismeno + ") " + rp.Info)));
            }
            comboRegister.EndUpdate();

            // The combo is still filled but is read-only in practice when the cached 2010
            // registration is missing.
            if (!MainForm.m_reg2010cached)
                comboRegister.Enabled = false;

            #endregion pismena

            #region webview

            comboWwwHide.BeginUpdate();
            // Each item's value is the IU.ShowOnWWW member cast to int, so the three entries map
            // one-to-one to AUTO, NIKDY and ZOBRAZIT.
            comboWwwHide.Items.Add(new MainTools.ComboItem((int)IU.ShowOnWWW.AUTO, "podľa typu zamestnanca (zobrazovať iba pedagogických)"));
            comboWwwHide.Items.Add(new MainTools.ComboItem((int)IU.ShowOnWWW.NIKDY, "nikdy nezobrazovať"));
            comboWwwHide.Items.Add(new MainTools.ComboItem((int)IU.ShowOnWWW.ZOBRAZIT, "zobrazovať tohto zamestnanca"));
            comboWwwHide.EndUpdate();

            // Web visibility can be changed only with the cached 2012 registration.
            if (!MainForm.m_reg2012cached)
                comboWwwHide.Enabled = false;

            #endregion webview

            // All four ISIC buttons share btnISICbutton_Click, so that handler has to tell them
            // apart by its sender.
            btnISICdetail.Click += new EventHandler(btnISICbutton_Click);
            btnISICprolongacia.Click += new EventHandler(btnISICbutton_Click);
            btnISICduplikat.Click += new EventHandler(btnISICbutton_Click);
            btnISICreklamacia.Click += new EventHandler(btnISICbutton_Click);
            kartyCisla.Init(m_Form);

            // Panelize runs last, after the tab set and all control states are final.
            Panelize(this);
        }

        /// <summary>
        /// This runs only when disposing is true. It unsubscribes handlers and disposes the
        /// resources the form owns, and then always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCombo(comboSkoly);
                
                // Removing a handler with a new delegate works because delegates compare by target
                // and method. Removing one that was never attached does nothing, so these lines
                // also hold for controls whose wiring was skipped. Note that comboSkoly and the
                // two district combos share titul_keyDown.
                comboSkoly.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboUcebna.KeyDown -= new System.Windows.Forms.KeyEventHandler(ucebna_keyDown);
                comboTitulPo.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboTitulPred.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                // The pay-class and work-class combos share one KeyDown handler, so both are
                // unsubscribed from comboPlatovaTrieda_KeyDown.
                comboPlatovaTrieda.KeyDown -= new System.Windows.Forms.KeyEventHandler(comboPlatovaTrieda_KeyDown);
                comboPracovnaTrieda.KeyDown -= new System.Windows.Forms.KeyEventHandler(comboPlatovaTrieda_KeyDown);
                comboOkresDomov.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboOkresNarodenia.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                editMeno.Validating -= new System.ComponentModel.CancelEventHandler(editMenoPriezvisko_Validating);
                editMeno.TextChanged -= new System.EventHandler(edit_TextChanged_toUpper);
                editPriezvisko.Validating -= new System.ComponentModel.CancelEventHandler(editMenoPriezvisko_Validating);
                editPriezvisko.TextChanged -= new System.EventHandler(edit_TextChanged_toUpper);
                btnISICdetail.Click -= new System.EventHandler(btnISICbutton_Click);
                btnISICprolongacia.Click -= new System.EventHandler(btnISICbutton_Click);
                btnISICduplikat.Click -= new System.EventHandler(btnISICbutton_Click);
                btnISICreklamacia.Click -= new System.EventHandler(btnISICbutton_Click);
                comboRegister.SelectedIndexChanged -= new System.EventHandler(comboRegister_SelectedIndexChanged);

                DisposeCombo(comboTitulPo);
                DisposeCombo(comboTitulPred);
                DisposeCombo(comboUcebna);
                DisposeCombo(comboPohlavie);
                DisposeCombo(comboZamestnanecTyp);
                DisposeButton(btnOK);
                DisposeButton(btnOKAndNew);
                DisposeButton(btnCancel);
                DisposeCalendar(comboDatNarodenia);

                // The Skolenia and RIS tab controls may never have been created, so each is
                // disposed only when it is not null.
                if (m_controlTabSkolenia != null)
                {
                    m_controlTabSkolenia.Dispose();
                }

                if (m_controlTabRIS != null)
                {
                    m_controlTabRIS.Dispose();
                }

                this.Load -= new EventHandler(frmUcitel_Load);

                // components is null when the designer added no components that need disposing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is called whether or not disposing is true, so its own cleanup always
            // runs.
            base.Dispose(disposing);
        }
        #endregion Konstruktor
    }
}

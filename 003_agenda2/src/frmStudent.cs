/*
 * Edits one pupil in a modal tabbed dialog, holding the Student row plus optional Vysvedcenie,
 * Maturita, StudentExtra and StudentGlobal rows. Edit places the row it is given, FindExistingRows
 * resolves the rest and starts their edits, EnableTabs decides which tabs exist, and SetBindings
 * binds the header fields and decides what may be changed. Most tabs build their user control only
 * when first selected, and ClearBindings discards those controls and cancels pending edits.
 * ValidateControlsEx checks the header and the built tabs, and UpdateChanges saves the rows in
 * turn until one fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MainTools;
using Janus.Windows.GridEX;
using Janus.Windows.Schedule;
using System.Data.OleDb;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmStudent.
	/// </summary>
	public class frmStudent : AgendaDialog
	{
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOKAndNew;
        private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelTrieda;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTrieda;
        /// <summary>
        /// Name of the tab that was selected when ClearBindings last ran; SetBindings selects it
        /// again, so moving to another record keeps the same tab in front.
        /// </summary>
        private string m_lastSelectedTab;
        /// <summary>
        /// Tab name that Edit wants selected once the form has loaded; frmStudent_Load applies it,
        /// and null means Edit made no such choice.
        /// </summary>
        private string m_onLoadSelectTab = null;
        /// <summary>
        /// True only while EnableTabs runs. The tab-changed handler and every ShowTab method return
        /// at once while it is set, so creating and showing tab items does not build their controls
        /// halfway through setup.
        /// </summary>
        private bool m_bEnablingTabs = false;
		private System.Windows.Forms.ToolTip toolTipStudents;
        private Button buttonMenoZmen;

        /// <summary>
        /// Unlike the other tab controls, this one is created in the constructor and lives as long
        /// as the form; ClearBindings only unbinds it. Each of the other tab controls stays null
        /// until its tab is shown and is set back to null by ClearBindings.
        /// </summary>
        public controlTabStudentZaklad m_controlTabZaklad;
        private controlTabVysvedcenie m_controlTabVysvedcenie = null;
        private controlTabDochadzka m_controlTabDochadzka = null;
        private controlTabZnamky m_controlTabZnamky = null;
        private controlTabMaturita m_controlTabMaturita = null;
        private controlTabPrijimacky m_controlTabPrijimacky = null;
        public controlTabKruzky m_controlTabKruzky = null;
        public controlTabOtec m_controlTabOtec = null;
        public controlTabMatka m_controlTabMatka = null;
        private controlTabArchiv m_controlTabArchiv = null;
        private controlTabVysetrenie m_controlTabVysetrenie = null;
        private controlTabUser m_controlTabUser = null;
        private controlTabKontakt m_controlTabKontakt = null;
        private controlTabEmail m_controlTabEmail = null;
        private controlTabPristup m_controlTabPristup = null;
        private controlTabKniznica m_controlTabKniznica = null;
        private controlTabPlatby m_controlTabPlatby = null;
        /// <summary>
        /// Table name the caller passed to Edit: "" puts the row into m_DataRow, "Maturita" and
        /// "Vysvedcenie" put it into the matching field, and "Primacky" uses it only for its
        /// StudentID and Kopia.
        /// </summary>
        private string m_CurTable;
        /// <summary>
        /// Companion rows of the current pupil, each null when no such row is held.
        /// FindExistingRows, AddNew and the Prepare methods fill them; ClearBindings cancels their
        /// pending edits and clears them again.
        /// </summary>
        public DataRowView m_DataRowVysved = null;
        public DataRowView m_DataRowMaturita = null;
        public DataRowView m_DataRowStudentExtra = null;
        public DataRowView m_DataRowStudentGlobal = null;
        private Label EditTriedaStatic;

        public CheckBox checkExterny;
        private LinkLabel linkPopis;
        /// <summary>
        /// When false, SetBindings neither binds comboTrieda nor offers buttonMenoZmen for a saved
        /// record; EnableTabs clears it for the maturita and grade views.
        /// </summary>
        public bool m_bButtonZmenMenoPovolit = true;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Button btnNext;
        private Button btnPrev;
        /// <summary>
        /// Read once in the constructor from the data manager and compared against "2", "3", "5"
        /// and "7" in SetBindings and EnableTabs to choose tabs and extra setup.
        /// </summary>
        public string m_SchoolType = "";
        /// <summary>
        /// When set, SetBindings writes true into bExterny on every binding pass, which then keeps
        /// comboTrieda and editCislo disabled for an editable record.
        /// </summary>
        public bool m_bVytvaramExternych = false;
        private Button btnViacTried;
        private DevComponents.DotNetBar.SuperTabControl superTab;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabVzor;
        private DevComponents.DotNetBar.Controls.TextBoxX editPriezvisko;
        private DevComponents.DotNetBar.Controls.TextBoxX editMeno;
        private DevComponents.DotNetBar.Controls.TextBoxX editCislo;

        public frmStudent( MainForm aForm)
        {
            // m_Form must be set before InitializeComponent and the tab control below, because the
            // basic tab control and the school-type lookup both read it.
            m_Form = aForm;
			InitializeComponent();
			EditTriedaStatic.Text = "";
            m_strTable = "Student";
			CancelButton = btnCancel;
			// Escape always maps to btnCancel, while Enter accepts only when the base flag
			// m_bEnterAccepts is set.
			if ( m_bEnterAccepts ) {
				AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();
			KeyPreview = true;

			// The four mandatory header fields start in the mandatory colour; SetBindings later
			// recolours them as locked or editable for each record.
			editMeno.BackColor = AgendaDialog.PovinnePolickoFarba;
			editPriezvisko.BackColor = AgendaDialog.PovinnePolickoFarba;
			editCislo.BackColor = AgendaDialog.PovinnePolickoFarba;
			comboTrieda.BackColor = AgendaDialog.PovinnePolickoFarba;

            // Built eagerly because SetBindings, ClearBindings, ValidateControlsEx, Dispose and
            // the bExterny handler all use it without a null check.
            m_controlTabZaklad = new controlTabStudentZaklad(m_Form, this);
            m_SchoolType = m_Form.m_DataManag.GetSchoolType();

            // Only when the static flag MainForm.m_reg2011cached is set does the form become
            // sizable with a maximize box.
            if (MainForm.m_reg2011cached) {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                this.MaximizeBox = true;
            }

            // Maximizes only when the primary screen is at least 750 pixels wide yet narrower than
            // the form. With a 940-pixel client area, an 800-pixel screen maximizes the form,
            // while a 640-pixel screen leaves it at normal size.
            int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (screenWidth >= 750 && screenWidth < this.Width) {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }

            Panelize(this);

            superTab.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
		}

        /// <summary>
        /// GetTab returns null for a name not on the strip, so asking for an absent tab assigns
        /// null to SelectedTab rather than failing in the lookup.
        /// </summary>
        public void TrySelectTab(string tabName)
        {
            superTab.SelectedTab = GetTab(tabName);
        }

        /// <summary>
        /// Hides the controls already on the panel without removing them, so they keep their state
        /// and can be shown again.
        /// </summary>
        public void HideTabControls(System.Windows.Forms.Control page)
        {
            int count = page.Controls.Count;
            for (int i = 0; i < count; i++) {
                page.Controls[i].Visible = false;
            }
        }

        /// <summary>
        /// For an unregistered program, hides the contents of the given tab's panel and adds a
        /// centred notice label placed 10 pixels from its corner, 30 pixels narrower and 40 pixels
        /// shorter than the panel. A registered program leaves the tab untouched. The tab must
        /// exist, since GetTabPanel returns null for a missing tab.
        /// </summary>
        public void PoukazovyTabPage(string tabPage)
        {
            if (m_Form.IsRegistered()) {
                return;
            }

            System.Windows.Forms.Control tabPageControl = GetTabPanel(tabPage);
            HideTabControls(tabPageControl);

            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Text = "Tieto údaje sú sprístupnené v registrovanej verzii programu.";
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Left = 10;
            label.Top = 10;
            label.Width = tabPageControl.Width - 30;
            label.Height = tabPageControl.Height - 40;
            tabPageControl.Controls.Add(label);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Event handlers are detached first, then every tab control that was built; controls
            // still null because their tab was never shown are skipped. m_controlTabZaklad is
            // disposed without a check since the constructor always creates it, and base.Dispose
            // runs last for either value of disposing.
            if( disposing )
			{
                btnViacTried.Click -= new EventHandler(btnViacTried_Click);
                buttonMenoZmen.Click -= new EventHandler(buttonMenoZmen_Click);
                checkExterny.CheckedChanged -= new EventHandler(checkExterny_CheckedChanged_1);
                comboTrieda.ValueChanged -= new EventHandler(comboTrieda_ValueChanged);
                editMeno.Validating -= new CancelEventHandler(editMeno_Validating);
                editMeno.TextChanged -= new EventHandler(edit_TextChanged);
                editPriezvisko.Validating -= new CancelEventHandler(editPriezvisko_Validating);
                editPriezvisko.TextChanged -= new EventHandler(edit_TextChanged);
                linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);

                m_controlTabZaklad.Dispose();
                if (m_controlTabVysvedcenie != null) {
                    m_controlTabVysvedcenie.Dispose();
                }
                if (m_controlTabDochadzka != null) {
                    m_controlTabDochadzka.Dispose();
                }
                if (m_controlTabZnamky != null) {
                    m_controlTabZnamky.Dispose();
                }
                if (m_controlTabMaturita != null) {
                    m_controlTabMaturita.Dispose();
                }
                if (m_controlTabPrijimacky != null) {
                    m_controlTabPrijimacky.Dispose();
                }
                if (m_controlTabKruzky != null) {
                    m_controlTabKruzky.Dispose();
                }
                if (m_controlTabOtec != null) {
                    m_controlTabOtec.Dispose();
                }
                if (m_controlTabMatka != null) {
                    m_controlTabMatka.Dispose();
                }
                if (m_controlTabArchiv != null) {
                    m_controlTabArchiv.Dispose();
                }
                if (m_controlTabVysetrenie != null) {
                    m_controlTabVysetrenie.Dispose();
                }
                if (m_controlTabKniznica != null) {
                    m_controlTabKniznica.Dispose();
                }
                if (m_controlTabPlatby != null) {
                    m_controlTabPlatby.Dispose();
                }
                if (m_controlTabUser != null) {
                    m_controlTabUser.Dispose();
                }
                if (m_controlTabKontakt != null) {
                    m_controlTabKontakt.Dispose();
                }
                if (m_controlTabEmail != null) {
                    m_controlTabEmail.Dispose();
                }
                if (m_controlTabPristup != null) {
                    m_controlTabPristup.Dispose();
                }
                superTab.SelectedTabChanged -= new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTab_SelectedTabChanged);
                // The designer container is disposed and cleared, so a second disposing call skips
                // it.
                if (components != null) {
                    components.Dispose();
					components = null;
                }
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStudent));
            Janus.Windows.GridEX.GridEXLayout comboTrieda_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            DevComponents.DotNetBar.Rendering.SuperTabColorTable superTabStyle1 = new DevComponents.DotNetBar.Rendering.SuperTabColorTable();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTrieda = new System.Windows.Forms.Label();
            this.comboTrieda = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.checkExterny = new System.Windows.Forms.CheckBox();
            this.toolTipStudents = new System.Windows.Forms.ToolTip(this.components);
            this.buttonMenoZmen = new System.Windows.Forms.Button();
            this.EditTriedaStatic = new System.Windows.Forms.Label();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnViacTried = new System.Windows.Forms.Button();
            this.superTab = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabVzor = new DevComponents.DotNetBar.SuperTabItem();
            this.editPriezvisko = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.editMeno = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.editCislo = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.comboTrieda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTab)).BeginInit();
            this.superTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Meno:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Priezvisko:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(8, 504);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 8;
            this.btnOKAndNew.Text = "Ok a &Nový";
            this.btnOKAndNew.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(738, 504);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(842, 504);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(336, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "Číslo v katalógu triedy:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelTrieda
            // 
            this.labelTrieda.Location = new System.Drawing.Point(336, 8);
            this.labelTrieda.Name = "labelTrieda";
            this.labelTrieda.Size = new System.Drawing.Size(88, 16);
            this.labelTrieda.TabIndex = 11;
            this.labelTrieda.Text = "Trieda:";
            this.labelTrieda.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboTrieda
            // 
            comboTrieda_DesignTimeLayout.LayoutString = resources.GetString("comboTrieda_DesignTimeLayout.LayoutString");
            this.comboTrieda.DesignTimeLayout = comboTrieda_DesignTimeLayout;
            this.comboTrieda.Location = new System.Drawing.Point(488, 8);
            this.comboTrieda.Name = "comboTrieda";
            this.comboTrieda.SelectedIndex = -1;
            this.comboTrieda.SelectedItem = null;
            this.comboTrieda.Size = new System.Drawing.Size(112, 20);
            this.comboTrieda.TabIndex = 3;
            this.comboTrieda.ValueChanged += new System.EventHandler(this.comboTrieda_ValueChanged);
            // 
            // checkExterny
            // 
            this.checkExterny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkExterny.Location = new System.Drawing.Point(770, 8);
            this.checkExterny.Name = "checkExterny";
            this.checkExterny.Size = new System.Drawing.Size(112, 16);
            this.checkExterny.TabIndex = 5;
            this.checkExterny.Text = "Externý žiak";
            this.checkExterny.CheckedChanged += new System.EventHandler(this.checkExterny_CheckedChanged_1);
            // 
            // buttonMenoZmen
            // 
            this.buttonMenoZmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMenoZmen.Location = new System.Drawing.Point(770, 32);
            this.buttonMenoZmen.Name = "buttonMenoZmen";
            this.buttonMenoZmen.Size = new System.Drawing.Size(160, 20);
            this.buttonMenoZmen.TabIndex = 6;
            this.buttonMenoZmen.Text = "Povoľ zmenu údajov";
            this.buttonMenoZmen.Click += new System.EventHandler(this.buttonMenoZmen_Click);
            // 
            // EditTriedaStatic
            // 
            this.EditTriedaStatic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EditTriedaStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.EditTriedaStatic.Location = new System.Drawing.Point(488, 8);
            this.EditTriedaStatic.Name = "EditTriedaStatic";
            this.EditTriedaStatic.Size = new System.Drawing.Size(276, 24);
            this.EditTriedaStatic.TabIndex = 12;
            this.EditTriedaStatic.Text = "trieda";
            this.EditTriedaStatic.Visible = false;
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPopis.Location = new System.Drawing.Point(192, 512);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(112, 16);
            this.linkPopis.TabIndex = 13;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(634, 504);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 21;
            this.btnNext.Text = "Ď&alší";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(530, 504);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 20;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // btnViacTried
            // 
            this.btnViacTried.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViacTried.Location = new System.Drawing.Point(858, 6);
            this.btnViacTried.Name = "btnViacTried";
            this.btnViacTried.Size = new System.Drawing.Size(72, 20);
            this.btnViacTried.TabIndex = 22;
            this.btnViacTried.Text = "Viac tried...";
            this.btnViacTried.Visible = false;
            this.btnViacTried.Click += new System.EventHandler(this.btnViacTried_Click);
            // 
            // superTab
            // 
            this.superTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.superTab.BackColor = System.Drawing.Color.Transparent;
            this.superTab.CloseButtonOnTabsAlwaysDisplayed = false;
            this.superTab.ControlBox.CloseBox.Name = "";
            this.superTab.ControlBox.MenuBox.Name = "";
            this.superTab.ControlBox.Name = "";
            this.superTab.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTab.ControlBox.MenuBox,
            this.superTab.ControlBox.CloseBox});
            this.superTab.ControlBox.Visible = false;
            this.superTab.Controls.Add(this.superTabControlPanel1);
            this.superTab.Location = new System.Drawing.Point(8, 58);
            this.superTab.Name = "superTab";
            this.superTab.ReorderTabsEnabled = false;
            this.superTab.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTab.SelectedTabIndex = 0;
            this.superTab.Size = new System.Drawing.Size(922, 438);
            this.superTab.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.superTab.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.superTab.TabIndex = 23;
            this.superTab.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabVzor});
            superTabStyle1.SelectionMarker = System.Drawing.Color.Blue;
            this.superTab.TabStripColor = superTabStyle1;
            this.superTab.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.superTab.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTab_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(53, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(869, 438);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabVzor;
            // 
            // tabVzor
            // 
            this.tabVzor.AttachedControl = this.superTabControlPanel1;
            this.tabVzor.GlobalItem = false;
            this.tabVzor.Name = "tabVzor";
            this.tabVzor.Text = "Super";
            // 
            // editPriezvisko
            // 
            this.editPriezvisko.Border.Class = "TextBoxBorder";
            this.editPriezvisko.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editPriezvisko.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.editPriezvisko.Location = new System.Drawing.Point(104, 6);
            this.editPriezvisko.Name = "editPriezvisko";
            this.editPriezvisko.Size = new System.Drawing.Size(208, 22);
            this.editPriezvisko.TabIndex = 1;
            this.editPriezvisko.Text = "editPriezvisko";
            this.editPriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged);
            this.editPriezvisko.Validating += new System.ComponentModel.CancelEventHandler(this.editPriezvisko_Validating);
            // 
            // editMeno
            // 
            this.editMeno.Border.Class = "TextBoxBorder";
            this.editMeno.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editMeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.editMeno.Location = new System.Drawing.Point(104, 32);
            this.editMeno.Name = "editMeno";
            this.editMeno.Size = new System.Drawing.Size(208, 20);
            this.editMeno.TabIndex = 2;
            this.editMeno.Text = "editMeno";
            this.editMeno.TextChanged += new System.EventHandler(this.edit_TextChanged);
            this.editMeno.Validating += new System.ComponentModel.CancelEventHandler(this.editMeno_Validating);
            // 
            // editCislo
            // 
            this.editCislo.Border.Class = "TextBoxBorder";
            this.editCislo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editCislo.Location = new System.Drawing.Point(488, 32);
            this.editCislo.Name = "editCislo";
            this.editCislo.Size = new System.Drawing.Size(72, 20);
            this.editCislo.TabIndex = 4;
            this.editCislo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmStudent
            // 
            this.ClientSize = new System.Drawing.Size(940, 534);
            this.Controls.Add(this.editCislo);
            this.Controls.Add(this.editMeno);
            this.Controls.Add(this.editPriezvisko);
            this.Controls.Add(this.superTab);
            this.Controls.Add(this.btnViacTried);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.EditTriedaStatic);
            this.Controls.Add(this.buttonMenoZmen);
            this.Controls.Add(this.checkExterny);
            this.Controls.Add(this.comboTrieda);
            this.Controls.Add(this.labelTrieda);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 552);
            this.Name = "frmStudent";
            this.Text = "Študent";
            this.Load += new System.EventHandler(this.frmStudent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboTrieda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTab)).EndInit();
            this.superTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Static, so shared by every frmStudent for the life of the process: after three warnings
        /// KontrolujDuplicituMien stops showing its message until the program starts again.
        /// </summary>
        static int DuplicitaMsgBoxPocet = 0;
        /// <summary>
        /// Set by btnViacTried_Click when the class-assignment dialog reports a major change; the
        /// caller reads it through PotrebujemReFill after Edit returns.
        /// </summary>
        private bool m_bPotrebujemReFill = false;

        /// <summary>
        /// Tab keys and captions, built on the first AddTab call that needs to create a tab.
        /// </summary>
        private SuperTabInfos m_superTabInfos;

        public override void SetBindings() {
			// m_bSettingBindings stays true for the whole binding pass and is reset at its very
			// end.
			m_bSettingBindings = true;

            // comboTrieda, and for school type "5" the student subject data, are filled once per
            // Edit call: Edit resets m_bWasInit, and further passes on other records reuse the
            // filled lists.
            if (m_bWasInit == false) {
                m_Form.m_DataManag.FillCombo("", "cbTrieda", comboTrieda);

                if (m_SchoolType == "5") {
                    m_Form.m_DataManag.FillStudentPredmet();
                }

                m_bWasInit = true;
            }

            // find existing rows in Vysvedcenie, Maturita, StudentExtra, StudentGlobal
            int Kopia = -1;
            if (m_DataRow.Row.Table.Columns.Contains("Kopia")) {
                Kopia = (int)m_DataRow["Kopia"];
            }
			FindExistingRows((int)m_DataRow["StudentID"], Kopia);

			BindText(editMeno, "p_meno");
			BindText(editPriezvisko, "p_priezvisko");

            // In the maturita and grade views EnableTabs clears the flag, so comboTrieda is left
            // unbound and only shows its current value.
            if ( m_bButtonZmenMenoPovolit ) {
			    BindCombo(comboTrieda, "TriedaID");
            }

			BindNumber(editCislo, "p_cislo_katalogu");
            if (m_DataRow["bExterny"] == DBNull.Value) { // compatibility fix for new externists added before december 2006
                m_DataRow["bExterny"] = false;
            }
			BindCheckBox(checkExterny, m_DataRow, "bExterny", m_strTable);

            // buttonMenoZmen
            bool bEnableEdit = (m_bNew);
			object PriezviskoValue = m_DataRow["p_priezvisko"];
			if (PriezviskoValue == null || DBNull.Value.Equals(PriezviskoValue) || ((string)PriezviskoValue) == "") {
                bEnableEdit = true;
			}
            bool bShowChange = !bEnableEdit;
            if (bShowChange && m_bNew == false && m_bButtonZmenMenoPovolit == false) {
                bShowChange = false;
            }
            buttonMenoZmen.Visible = bShowChange;

			// Locked text fields get the disabled mandatory colour so the lock is visible;
			// comboTrieda is disabled rather than read-only, and FixTriedaVisible then shows the
			// bold static label in its place.
			editPriezvisko.ReadOnly = !bEnableEdit;
			editPriezvisko.BackColor = (bEnableEdit ? AgendaDialog.PovinnePolickoFarba : AgendaDialog.PovinnePolickoDisabledFarba);

			editMeno.ReadOnly = !bEnableEdit;
			editMeno.BackColor = (bEnableEdit ? AgendaDialog.PovinnePolickoFarba : AgendaDialog.PovinnePolickoDisabledFarba);

            checkExterny.Enabled = bEnableEdit;
			comboTrieda.Enabled = bEnableEdit;
			FixTriedaVisible();
			comboTrieda.BackColor = (bEnableEdit ? AgendaDialog.PovinnePolickoFarba : AgendaDialog.PovinnePolickoDisabledFarba);

			editCislo.ReadOnly = !bEnableEdit;
			editCislo.BackColor = (bEnableEdit ? AgendaDialog.PovinnePolickoFarba : AgendaDialog.PovinnePolickoDisabledFarba);

            // Written after BindCheckBox, so the value lands in the same row the checkbox is bound
            // to and the next block already sees the row as bExterny.
            if (m_bVytvaramExternych) {
                m_DataRow["bExterny"] = true;
            }

            // A bExterny row has no TriedaID, so even an editable record keeps comboTrieda and
            // editCislo disabled; checkExterny_CheckedChanged_1 applies the same rule when the box
            // is toggled.
            if (bEnableEdit) {
                object val = m_DataRow["bExterny"];
                if (val != null && (bool)val) {
				    comboTrieda.Enabled = false;
				    FixTriedaVisible();
				    comboTrieda.BackColor = AgendaDialog.PovinnePolickoDisabledFarba;

				    editCislo.Enabled = false;
				    editCislo.BackColor = AgendaDialog.PovinnePolickoDisabledFarba;
                }
            }

            if (m_SchoolType == "5") {
                btnViacTried.Visible = true;
            }

            // A new record puts focus on the surname with 3D borders and leaves OK late in the tab
            // order; a saved record puts btnOK first in the order and moves the surname back.
            if ( m_bNew ) {
                editPriezvisko.Focus();
                editPriezvisko.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				editMeno.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				editCislo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                btnOK.TabIndex = 9;
				editPriezvisko.TabIndex = 1;
            } else {
                btnOK.TabIndex = 1;
				editPriezvisko.TabIndex = 6;
            }

            //if tab was chosen before OR user wants to edit a maturity
            if (m_lastSelectedTab != "" && m_lastSelectedTab != null) {
                // m_lastSelectedTab is written only by ClearBindings, so the first binding after
                // construction selects nothing here.
                TrySelectTab(m_lastSelectedTab);
            }

			// The basic tab control gets the same edit decision as the header fields.
			m_controlTabZaklad.SetBindings(bEnableEdit);

			// The static label shows the class p_skratka, falling back to Meno when the
			// abbreviation is blank. The class is looked up by TriedaID and the main form's
			// current year; a null TriedaID or a missing class leaves the label empty.
			EditTriedaStatic.Text = "";
            if (m_DataRow["TriedaID"] != DBNull.Value) {
				MainDataSet.TriedaRow curTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)m_DataRow["TriedaID"], m_Form.m_CurrentYear);
				if (curTrieda != null) {
					string miesto = curTrieda["p_skratka"].ToString().Trim();
					if (miesto == "") {
						miesto = curTrieda["Meno"].ToString().Trim();
					}
					EditTriedaStatic.Text = miesto;
				}
			}

			// Loads or refreshes the selected tab's control for the newly bound record, since the
			// tab-changed handler reacts only to later selections.
			tabControlUkaz();
			m_bSettingBindings = false;
		}

		/// <summary>
		/// Undoes what SetBindings and Edit set up: header bindings are cleared, the selected tab
		/// is remembered, and each lazily built tab control is unbound where it has a clear method,
		/// removed from its panel and disposed. The next SetBindings therefore builds fresh
		/// controls against the new rows.
		/// </summary>
		public override void ClearBindings() {
			editMeno.DataBindings.Clear();
			editPriezvisko.DataBindings.Clear();
			comboTrieda.DataBindings.Clear();
			editCislo.DataBindings.Clear();
			checkExterny.DataBindings.Clear();

            m_controlTabZaklad.ClearBindings();
            // Read before the tab controls are torn down, so SetBindings can return to the same
            // tab on the next record.
            if (superTab.SelectedTab != null) {
                m_lastSelectedTab = superTab.SelectedTab.Name;
            }
            if (m_controlTabKontakt != null) {
                m_controlTabKontakt.ClearKontaktBindings();
                m_controlTabKontakt.Parent.Controls.Remove(m_controlTabKontakt);
                m_controlTabKontakt.Dispose();
                m_controlTabKontakt = null;
            }
            if (m_controlTabEmail != null) {
                m_controlTabEmail.ClearEmailBindings();
                m_controlTabEmail.Parent.Controls.Remove(m_controlTabEmail);
                m_controlTabEmail.Dispose();
                m_controlTabEmail = null;
            }
			if (m_controlTabVysvedcenie != null) {
                m_controlTabVysvedcenie.ClearVysvedcenieBindings();
                m_controlTabVysvedcenie.Parent.Controls.Remove(m_controlTabVysvedcenie);
                m_controlTabVysvedcenie.Dispose();
                m_controlTabVysvedcenie = null;
            }
            if (m_controlTabDochadzka != null) {
                m_controlTabDochadzka.Parent.Controls.Remove(m_controlTabDochadzka);
                m_controlTabDochadzka.Dispose();
                m_controlTabDochadzka = null;
            }
            if (m_controlTabZnamky != null) {
                m_controlTabZnamky.Parent.Controls.Remove(m_controlTabZnamky);
                m_controlTabZnamky.Dispose();
                m_controlTabZnamky = null;
            }
            if (m_controlTabMaturita != null) {
                m_controlTabMaturita.ClearMaturitaBindings();
                m_controlTabMaturita.Parent.Controls.Remove(m_controlTabMaturita);
                m_controlTabMaturita.Dispose();
                m_controlTabMaturita = null;
            }
            if (m_controlTabPrijimacky != null) {
                m_controlTabPrijimacky.ClearPrijimackyBindings();
                m_controlTabPrijimacky.Parent.Controls.Remove(m_controlTabPrijimacky);
                m_controlTabPrijimacky.Dispose();
                m_controlTabPrijimacky = null;
            }
            if (m_controlTabKruzky != null) {
                m_controlTabKruzky.ClearKruzkyBindings();
                m_controlTabKruzky.Parent.Controls.Remove(m_controlTabKruzky);
                m_controlTabKruzky.Dispose();
                m_controlTabKruzky = null;
            }
            if (m_controlTabOtec != null) {
                m_controlTabOtec.ClearOtecBindings();
                m_controlTabOtec.Parent.Controls.Remove(m_controlTabOtec);
                m_controlTabOtec.Dispose();
                m_controlTabOtec = null;
            }
            if (m_controlTabMatka != null) {
                m_controlTabMatka.ClearMatkaBindings();
                m_controlTabMatka.Parent.Controls.Remove(m_controlTabMatka);
                m_controlTabMatka.Dispose();
                m_controlTabMatka = null;
            }
            if (m_controlTabArchiv != null) {
                m_controlTabArchiv.Parent.Controls.Remove(m_controlTabArchiv);
                m_controlTabArchiv.Dispose();
                m_controlTabArchiv = null;
            }
            if (m_controlTabVysetrenie != null) {
                m_controlTabVysetrenie.ClearVysetrenieBindings();
                m_controlTabVysetrenie.Parent.Controls.Remove(m_controlTabVysetrenie);
                m_controlTabVysetrenie.Dispose();
                m_controlTabVysetrenie = null;
            }
            if (m_controlTabKniznica != null) {
                m_controlTabKniznica.Parent.Controls.Remove(m_controlTabKniznica);
                m_controlTabKniznica.Dispose();
                m_controlTabKniznica = null;
            }
            if (m_controlTabPlatby != null) {
                m_controlTabPlatby.Parent.Controls.Remove(m_controlTabPlatby);
                m_controlTabPlatby.Dispose();
                m_controlTabPlatby = null;
            }
            if (m_controlTabUser != null) {
                m_controlTabUser.ClearUserBindings();
                m_controlTabUser.Parent.Controls.Remove(m_controlTabUser);
                m_controlTabUser.Dispose();
                m_controlTabUser = null;
            }
            if (m_controlTabPristup != null) {
                m_controlTabPristup.Parent.Controls.Remove(m_controlTabPristup);
                m_controlTabPristup.Dispose();
                m_controlTabPristup = null;
            }

            m_controlTabZaklad.ClearBindings();
            // A row the card lets go keeps no edit: after "Nie" on Ďalší/Predch. it gives back what was typed into it.
            foreach (DataRowView riadok in new DataRowView[] { m_DataRowMaturita, m_DataRowStudentExtra, m_DataRowStudentGlobal, m_DataRowVysved }) {
                if (riadok != null) {
                    riadok.CancelEdit();
                }
            }
            m_DataRowMaturita = null;
            m_DataRowStudentExtra = null;
            m_DataRowStudentGlobal = null;
            m_DataRowVysved = null;
		}

		/// <summary>
		/// When the base OnOKAndNew succeeds, the tabDochadzka, tabZnamky and tabVysved tabs are
		/// hidden, because EnableTabs adds them only for records that are not new. The basic tab
		/// comes to the front, and on the Prijímačky screen PrimackyVysledok is set to 1 again, as
		/// AddNew does.
		/// </summary>
		protected override void btnOKAndNew_Click(object sender, EventArgs e) {
            if (OnOKAndNew()) {
                if (GetTab("tabDochadzka") != null) {
                    GetTab("tabDochadzka").Visible = false;
                }
                if (GetTab("tabZnamky") != null) {
                    GetTab("tabZnamky").Visible = false;
                }
                if (GetTab("tabVysved") != null) {
                    GetTab("tabVysved").Visible = false;
                }
                TrySelectTab("tabZakladne");
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY) {
                    m_DataRow["PrimackyVysledok"] = 1;
                }
                editPriezvisko.Focus();
            }
		}

		protected override void btnCancel_Click(object sender, EventArgs e) {
			// bIsCancel is set before any rollback and before Close runs.
			bIsCancel = true;
            // Rolls back the pending edits of the student row, each companion row that exists and
            // the Kruzky tab's own edits, then closes with Cancel.
            m_DataRow.CancelEdit();
            if (m_DataRowVysved != null) {
                m_DataRowVysved.CancelEdit();
            }
            if (m_DataRowMaturita != null) {
                m_DataRowMaturita.CancelEdit();
            }
            if (m_controlTabKruzky != null) {
                m_controlTabKruzky.CancelEdit();
            }
            if (m_DataRowStudentExtra != null) {
                m_DataRowStudentExtra.CancelEdit();
            }
            if (m_DataRowStudentGlobal != null) {
                m_DataRowStudentGlobal.CancelEdit();
            }
            DialogResult = DialogResult.Cancel;
			Close();
		}

        /// <summary>
        /// Runs as the last step of ValidateControlsEx, after every check has passed, and copies
        /// tab state that is not data-bound into the rows. The flag for ZakZastupcaSet comes from
        /// the father tab when it was built, otherwise from the mother tab inverted, so a checked
        /// checkZastupcaMatka passes false. With neither tab built the call is skipped.
        /// </summary>
        private void DefaultOK() {
            if (m_controlTabKruzky != null) {
                m_controlTabKruzky.UpdateKruzkySelection();
            }
            if (m_controlTabOtec != null) {
                m_Form.m_DataManag.ZakZastupcaSet(m_DataRow, m_controlTabOtec.checkZastupcaOtec.Checked);
            } else if (m_controlTabMatka != null) {
                m_Form.m_DataManag.ZakZastupcaSet(m_DataRow, !m_controlTabMatka.checkZastupcaMatka.Checked);
            }
            if (m_controlTabKontakt != null) {
                // p_integrovany is stored as 1 or 0; m_DataRowStudentExtra must exist whenever the
                // contact tab was built.
                m_DataRowStudentExtra["p_integrovany"] = (m_controlTabKontakt.checkIntegrovany.Checked == true ? 1 : 0);
            }
        }

        /// <summary>
        /// Creates a new Student row through a DataView on the data manager's table and lets
        /// SetStudentIDs assign its keys. bExterny, bUplatnujePoukaz and bChodiNaKruzok start as
        /// false rather than DBNull. Vysvedcenie and Maturita rows are created at once, while
        /// StudentExtra and StudentGlobal stay null until PrepareStudentExtraRow or
        /// PrepareStudentGlobalRow creates them.
        /// </summary>
        public override void AddNew() {
            DataView dataview = new DataView(m_Form.m_DataManag.GetDataTable("Student"));
            m_DataRow = dataview.AddNew();
            m_Form.m_DataManag.SetStudentIDs(m_DataRow);
            m_DataRow["bExterny"] = false;
            m_DataRow["bUplatnujePoukaz"] = false;
            m_DataRow["bChodiNaKruzok"] = false;
            // On the Prijímačky screen the new pupil is an applicant before any control is bound to the row
            m_DataRow["PrimackyVysledok"] = (int)(m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY ? 1 : 0);

            dataview = new DataView(m_Form.m_DataManag.GetDataTable("Vysvedcenie"));
            m_DataRowVysved = dataview.AddNew();
            // The Vysvedcenie row takes StudentID and YearID from the new student row, so
            // SetStudentIDs must already have run.
            m_Form.m_DataManag.SetVysvedcenieIDs(m_DataRowVysved, (int)m_DataRow["StudentID"], (int)m_DataRow["YearID"]);

            dataview = new DataView(m_Form.m_DataManag.GetDataTable("Maturita"));
            m_DataRowMaturita = dataview.AddNew();
            m_Form.m_DataManag.SetMaturitaIDs(m_DataRowMaturita, (int)m_DataRow["StudentID"], 2000);

            m_DataRowStudentExtra = null;
            m_DataRowStudentGlobal = null;
        }

		/// <summary>
		/// Saves in a fixed order: Student, Vysvedcenie, Maturita, StudentExtra, StudentGlobal.
		/// bAllDone turns true only after the student row is saved, and each later row is written
		/// only while it is still true, so the first failure skips every row after it. Example: a
		/// failed Maturita save leaves StudentExtra and StudentGlobal unsaved and returns false. A
		/// null student row saves nothing and returns false.
		/// </summary>
		public override bool UpdateChanges() {
			bool bAllDone = false;
            try {
                // m_DataRow
                bool bProcessRow;
                if (m_DataRow != null) {
                    m_DataRow.EndEdit();
                    bProcessRow = m_Form.m_DataManag.UpdateDataRowSimple(m_DataRow, "Student");
                    if (bProcessRow) {
                        // The student row's companion writes happen only after this call, so they
                        // see a saved student row.
                        m_Form.m_DataManag.KopirujDoOstatnychKopii((MainDataSet.StudentRow)m_DataRow.Row, true);

                        bAllDone = true;
                    }
                }

                // m_DataRowVysved
                if (m_DataRowVysved != null) {
                    if (bAllDone) {
                        m_DataRowVysved.EndEdit();
                        bProcessRow = m_Form.m_DataManag.UpdateDataRowSimple(m_DataRowVysved, "Vysvedcenie");
                        if (!bProcessRow) {
                            bAllDone = false;
                        }
                    }
                }

                // m_DataRowMaturita
                bool bMaturity = false;
                if (m_DataRowMaturita != null) {
                    if (bAllDone) {
                        m_DataRowMaturita.EndEdit();
                        bProcessRow = m_Form.m_DataManag.UpdateDataRowSimple(m_DataRowMaturita, "Maturita");
                        if (!bProcessRow) {
                            bAllDone = false;
                        }
                        bMaturity = true;
                    }
                }

                // m_DataRowStudentExtra
                if (m_DataRowStudentExtra != null) {
                    if (bAllDone) {
                        m_DataRowStudentExtra.EndEdit();

                        // skusim ci je prazdny datarow - vsetky hodnoty null/DBNull
                        bool bEmpty = true;
                        // YearID, StudentID and Kopia are ignored; any other column holding a
                        // non-null value whose text is not empty makes the row count as used.
                        MainDataSet.StudentExtraRow curRow = (MainDataSet.StudentExtraRow)m_DataRowStudentExtra.Row;
                        foreach (DataColumn col in curRow.Table.Columns) {
                            if (col.ColumnName != "YearID" && col.ColumnName != "StudentID" && col.ColumnName != "Kopia") {
                                if (curRow[col] != DBNull.Value && curRow[col].ToString() != "") {
                                    bEmpty = false;
                                    break;
                                }
                            }
                        }
                        // Example: a row created by PrepareStudentExtraRow whose tabs wrote
                        // nothing but empty strings is deleted, the table is updated, and the
                        // field is set to null, so a later PrepareStudentExtraRow call creates a
                        // fresh row.
                        if (bEmpty) {
                            m_DataRowStudentExtra.Delete();
                            m_Form.m_DataManag.Update("StudentExtra");
                            m_DataRowStudentExtra = null;
                        } else {
                            bProcessRow = m_Form.m_DataManag.UpdateDataRowSimple(m_DataRowStudentExtra, "StudentExtra");
                            if (bProcessRow) {
                                m_Form.m_DataManag.KopirujDoOstatnychKopii((MainDataSet.StudentExtraRow)m_DataRowStudentExtra.Row, true);
                            } else {
                                bAllDone = false;
                            }
                        }
                    }
                }

                // m_DataRowStudentGlobal
                if (m_DataRowStudentGlobal != null) {
                    if (bAllDone) {
                        m_DataRowStudentGlobal.EndEdit();
                        bProcessRow = m_Form.m_DataManag.UpdateDataRowSimple(m_DataRowStudentGlobal, "StudentGlobal");
                        if (bProcessRow) {
                            m_Form.m_DataManag.KopirujDoOstatnychKopii((MainDataSet.StudentGlobalRow)m_DataRowStudentGlobal.Row, true);
                        } else {
                            bAllDone = false;
                        }
                    }
                }

                // The Kruzky and Pristup tabs commit their own edits whether or not the rows above
                // were saved.
                if (m_controlTabKruzky != null) {
                    m_controlTabKruzky.EndEdit();
                }

                if (m_controlTabPristup != null) {
                    m_controlTabPristup.EndEditPristup();
                }

                // StudentProperty is written only after a Maturita save was attempted, and its
                // failure also makes the method return false.
                if (bMaturity) {
                    if (!m_Form.m_DataManag.Update("StudentProperty")) {
                        bAllDone = false;
                    }
                }

            } catch (OleDbException ex) {
                MessageBox.Show(ex.Message, "evbeRa Agenda - Chybové hlásenie");
                return false;
            }
			return bAllDone;
		}

		/// <summary>
		/// Dispatches on the selected tab's Name to the matching ShowTab method, which builds that
		/// tab's control on first use. The basic control is added only while its panel is empty, so
		/// selecting that tab again adds nothing. In read-only mode the selected panel's controls
		/// are disabled after they are built, on every showing.
		/// </summary>
		private void tabControlUkaz() {
            if (superTab.SelectedTab == null) {
                return;
            }
            string tabIndex = superTab.SelectedTab.Name;
			if ( tabIndex == "tabZakladne" ) {
                if (GetTab("tabZakladne") != null && GetTabPanel("tabZakladne").Controls.Count == 0) {
                    PridajTabControl("tabZakladne", m_controlTabZaklad);
                }
			}
			if ( tabIndex == "tabKontakt" ) {
                ShowTabKontakt();
			}
            if (tabIndex == "tabEmail") {
                ShowTabEmail();
            }
			if ( tabIndex == "tabVysved" ) {
                ShowTabVysvedcenie();
			}
			if ( tabIndex == "tabZnamky" ) {
                ShowTabZnamky();
			}
			if ( tabIndex == "tabMaturity" ) {
                ShowTabMaturita();
			}
			if ( tabIndex == "tabPrimacky" ) {
                ShowTabPrijimacky();
			}
			if ( tabIndex == "tabDochadzka" ) {
                ShowTabDochadzka();
			}
			if ( tabIndex == "tabVzdPoukazy" ) {
                ShowTabVzdPoukazy();
			}
			if ( tabIndex == "tabOtec" ) {
                ShowTabOtec();
			}
			if ( tabIndex == "tabMatka" ) {
                ShowTabMatka();
			}
			
			if ( tabIndex == "tabArchiv" ) {
                ShowTabArchiv();
			}
			if ( tabIndex == "tabVysetrenie" ) {
                ShowTabVysetrenie();
			}
			if ( tabIndex == "tabKniznica" ) {
                ShowTabKniznica();
			}
			if ( tabIndex == "tabPlatby" ) {
                ShowTabPlatby();
			}
			if ( tabIndex == "tabUser" ) {
                ShowTabUser();
			}
            if (tabIndex == "tabPristup") {
                ShowTabPristup();
            }
			
			if ( m_bReadOnly ) {
                bool bTabReadOnly = true;
                if ( bTabReadOnly && superTab.SelectedTab != null) {
					AgendaDialog.DisableControls(superTab.SelectedTab.AttachedControl.Controls, true);
                }
            }

            if (superTab.SelectedTab != null && superTab.SelectedTab.AttachedControl != null) {
                int numControls = superTab.SelectedTab.AttachedControl.Controls.Count;
            }
		}

        /// <summary>
        /// Docks the control to fill the tab's panel. The tab must already be on the strip, because
        /// GetTabPanel returns null for a missing tab.
        /// </summary>
        private void PridajTabControl(string tabName, Control tabCtrl)
        {
            tabCtrl.Dock = DockStyle.Fill;
            
            DevComponents.DotNetBar.SuperTabControlPanel tabPanel = GetTabPanel(tabName);
            tabPanel.Controls.Add(tabCtrl);
        }

        /// <summary>
        /// Follows the pattern of every ShowTab method: nothing happens while EnableTabs runs, the
        /// control is built and added once per record, and its own show call refreshes it on each
        /// selection.
        /// </summary>
        private void ShowTabArchiv() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabArchiv == null ) {
                m_controlTabArchiv = new controlTabArchiv(this);
                PridajTabControl("tabArchiv", m_controlTabArchiv);
            }
            m_controlTabArchiv.ShowTabArchiv();
        }

        private void ShowTabVysetrenie() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabVysetrenie == null ) {
                m_controlTabVysetrenie = new controlTabVysetrenie(this);
                PridajTabControl("tabVysetrenie", m_controlTabVysetrenie);
            }
            m_controlTabVysetrenie.ShowTabVysetrenie();
        }

        private void ShowTabKniznica() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabKniznica == null ) {
                m_controlTabKniznica = new controlTabKniznica(this);
                PridajTabControl("tabKniznica", m_controlTabKniznica);
            }
            m_controlTabKniznica.ShowTabKniznica();
        }


        private void ShowTabPlatby() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabPlatby == null ) {
                m_controlTabPlatby = new controlTabPlatby(this);
                PridajTabControl("tabPlatby", m_controlTabPlatby);
            }
            m_controlTabPlatby.ShowTabPlatby();
        }

        /// <summary>
        /// Once this control exists, DefaultOK takes the ZakZastupcaSet flag from checkZastupcaOtec
        /// and no longer from the mother tab.
        /// </summary>
        private void ShowTabOtec() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabOtec == null ) {
                m_controlTabOtec = new controlTabOtec(this);
                PridajTabControl("tabOtec", m_controlTabOtec);
            }
            m_controlTabOtec.ShowTabOtec();
        }

        /// <summary>
        /// Once this control exists, DefaultOK and ValidateControlsEx also read its
        /// checkIntegrovany and validation.
        /// </summary>
        private void ShowTabKontakt() {
			if ( m_bEnablingTabs ) {
				return;
			}
			if ( m_controlTabKontakt == null ) {
                m_controlTabKontakt = new controlTabKontakt(this);
                PridajTabControl("tabKontakt", m_controlTabKontakt);
			}
            m_controlTabKontakt.ShowTabKontakt();
        }

        private void ShowTabEmail() {
            if (m_bEnablingTabs) {
                return;
            }
            if (m_controlTabEmail == null) {
                m_controlTabEmail = new controlTabEmail(this);
                PridajTabControl("tabEmail", m_controlTabEmail);
            }
            m_controlTabEmail.ShowTabEmail();
        }
        
        private void ShowTabUser() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabUser == null ) {
                m_controlTabUser = new controlTabUser(this);
                PridajTabControl("tabUser", m_controlTabUser);
            }
            m_controlTabUser.ShowTabUser();
        }

        /// <summary>
        /// DefaultOK reads checkZastupcaMatka only when the father tab was never built.
        /// </summary>
        private void ShowTabMatka() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabMatka == null ) {
                m_controlTabMatka = new controlTabMatka(this);
                PridajTabControl("tabMatka", m_controlTabMatka);
			}

            m_controlTabMatka.ShowTabMatka();
		}

        /// <summary>
        /// The registration check comes before the build, so an unregistered program gets the
        /// notice instead of a control. For a new record the control is built, but
        /// ShowTabVysvedcenie is not called.
        /// </summary>
        private void ShowTabVysvedcenie() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( !m_Form.CheckRegistration(this) ) {
                PoukazovyTabPage("tabVysved");
				return;
			}

			if ( m_controlTabVysvedcenie == null ) {
                m_controlTabVysvedcenie = new controlTabVysvedcenie(this);
                PridajTabControl("tabVysved", m_controlTabVysvedcenie);
			}

			if ( m_bNew ) {
				return;
            }
            m_controlTabVysvedcenie.ShowTabVysvedcenie();
        }

		/// <summary>
		/// Same order as the Vysvedcenie tab: registration check, build, then no data load for a
		/// new record.
		/// </summary>
		private void ShowTabZnamky() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( !m_Form.CheckRegistration(this) ) {
                PoukazovyTabPage("tabZnamky");
				return;
			}

			if ( m_controlTabZnamky == null ) {
                m_controlTabZnamky = new controlTabZnamky(this);
                PridajTabControl("tabZnamky", m_controlTabZnamky);
			}
			if ( m_bNew ) {
				return;
			}
			m_controlTabZnamky.ShowTabZnamky();
		}

        /// <summary>
        /// Unlike the Vysvedcenie and Znamky tabs, this one also loads for a new record, which Edit
        /// opens on this tab from the Prijímačky screen.
        /// </summary>
        private void ShowTabPrijimacky() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( !m_Form.CheckRegistration(this) ) {
                PoukazovyTabPage("tabPrimacky");
				return;
			}

			if ( m_controlTabPrijimacky == null ) {
                m_controlTabPrijimacky = new controlTabPrijimacky(this);
                PridajTabControl("tabPrimacky", m_controlTabPrijimacky);
			}
            m_controlTabPrijimacky.ShowTabPrimacky();
		}

        /// <summary>
        /// No registration check here; EnableTabs adds this tab only for a registered program with
        /// the access right.
        /// </summary>
        private void ShowTabPristup() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabPristup == null ) {
                m_controlTabPristup = new controlTabPristup(this);
                PridajTabControl("tabPristup", m_controlTabPristup);
			}
            m_controlTabPristup.ShowTabPristup();
		}

        /// <summary>
        /// Opens the dialog for an existing row, or for a new pupil when row is null, and returns
        /// the dialog result, or Abort when the student row cannot be found. Rows are placed and
        /// resolved first, then tabs are enabled, bindings set and a starting tab chosen.
        /// ClearBindings runs once the modal loop ends.
        /// </summary>
        public override DialogResult Edit(DataRowView row, string curTable) {
            // In read-only mode the buttons that change data outside the bindings are disabled as
            // well.
            if (m_bReadOnly) {
                m_controlTabZaklad.btnCisloPoukazuZmenitMain.Enabled = false;
                m_controlTabZaklad.btnFotka.Enabled = false;
                btnViacTried.Enabled = false;
                buttonMenoZmen.Enabled = false;
            }

            m_Form.m_UserRights.IncrementActivity("n_edit_Student");
            m_CurTable = curTable;
			
            if (row == null) {
                AddNew();
                m_bNew = true;
            } else {
                // Previous and next navigation is offered only for an existing record.
                m_bAllowsPrevNext = true;
                InitAllowsPrevNext();
                // A "Primacky" row is not stored; FindExistingRows then looks up the student row
                // by its StudentID and Kopia.
                switch (m_CurTable) {
                    case "Primacky":
                        break;
                    case "":
                        m_DataRow = row;
                        break;
                    case "Maturita":
                        m_DataRowMaturita = row;
                        break;
                    case "Vysvedcenie":
                        m_DataRowVysved = row;
                        break;
                }

                int Kopia = -1;
                if (row.Row.Table.Columns.Contains("Kopia")) {
                    Kopia = (int)row["Kopia"];
                }
                bool bFindExisting = FindExistingRows((int)row["StudentID"], Kopia);
                if (bFindExisting == false) {
                    return DialogResult.Abort;
                }
            }

            // Forces SetBindings to refill comboTrieda for this call.
            m_bWasInit = false;

            // EnableTabs must run before SetBindings: it reads bExterny from m_DataRow and may
            // clear m_bButtonZmenMenoPovolit, which SetBindings reads.
            EnableTabs();
            SetBindings();
            // A new pupil starts on the basic tab, or on tabPrimacky from the Prijímačky screen. A
            // saved pupil opens on the tab matching the main form's view, with the maturita choice
            // deferred to the Load event; in the Kruzky view the selection is left as it is.
            if (m_bNew) {
                TrySelectTab("tabZakladne");
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY) {
                    m_DataRow["PrimackyVysledok"] = 1;
                    TrySelectTab("tabPrimacky");
                }
            } else {
                // doc, zn, vysv, mat, archiv, prijim
                if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && (m_Form.m_currentGrid == Const.CONST_GRID_MATURITA || m_Form.m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH)) ||
                    m_Form.m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV) {
                    m_onLoadSelectTab = "tabMaturity";
                } else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY) {
                    TrySelectTab("tabPrimacky");
                } else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_VYSVEDCENIA) {
                    TrySelectTab("tabVysved");
                } else if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_KRUZKY) {
                    superTab.SelectedTab = GetTab("tabZakladne");
                }
            }
            // The student row is in edit mode when the dialog shows, so btnCancel's CancelEdit can
            // restore it.
            m_DataRow.BeginEdit();
			UpdateNextPrevButtons();

            DialogResult dResult = ShowDialog(m_Form);

            ClearBindings();

			return dResult;
		} // Edit()

        /// <summary>
        /// Returns true at once for a new record, whose rows AddNew made. Otherwise a row from
        /// Maturita or Vysvedcenie is moved to its own field and a MaturitnyRozvrh row is dropped,
        /// so m_DataRow can be resolved as the Student row. Example: a Vysvedcenie row with Kopia 1
        /// makes the student search use Kopia 1, whatever Kopia the caller passed.
        /// </summary>
        private bool FindExistingRows(int StudentID, int Kopia) {
			if (m_bNew) {
				return true;
            }

            if (m_DataRow != null) {
                string tableName = m_DataRow.Row.Table.TableName;
                if (tableName == "Maturita") {
                    m_DataRowMaturita = m_DataRow;
                    m_DataRow = null;
                } else if (tableName == "MaturitnyRozvrh") {
                    m_DataRow = null;
                } else if (tableName == "Vysvedcenie") {
                    m_DataRowVysved = m_DataRow;
                    m_DataRow = null;
                    Kopia = (int)m_DataRowVysved["Kopia"];
                }
            }

			if ( m_DataRow == null ) {
                m_DataRow = m_Form.m_DataManag.FindStudentDataRowView(StudentID, Kopia);
				// A missing student row shows an error and returns false, which Edit turns into
				// Abort.
				if ( m_DataRow == null ) {
					evberaMessageBox.Show( "Chyba pri vyhľadávaní záznamu študenta v databáze", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error );
					return false;
                }
            }
            // Kopia is re-read from the resolved student row so the StudentExtra and StudentGlobal
            // lookups match it; each is looked up only while still null and may stay null.
            Kopia = (int)m_DataRow["Kopia"];

            if (m_DataRowStudentExtra == null) {
                m_DataRowStudentExtra = m_Form.m_DataManag.FindStudentExtraDataRowView(StudentID, Kopia);
            }
            if (m_DataRowStudentGlobal == null) {
                m_DataRowStudentGlobal = m_Form.m_DataManag.FindStudentGlobalDataRowView(StudentID, Kopia);
            }
            ZacniUpravuRiadkov();
            return true;
        }

        /// <summary>
        /// Every row the card shows begins its edit, so Zrušiť and "Nie" give back what was typed into it.
        /// </summary>
        private void ZacniUpravuRiadkov() {
            foreach (DataRowView riadok in new DataRowView[] { m_DataRow, m_DataRowMaturita, m_DataRowVysved, m_DataRowStudentExtra, m_DataRowStudentGlobal }) {
                if (riadok != null) {
                    riadok.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Creates the StudentExtra row on demand, copying StudentID, YearID and Kopia from the
        /// student row; when one already exists, repeated calls keep it. A row left with only its
        /// keys is deleted again by UpdateChanges.
        /// </summary>
        public void PrepareStudentExtraRow() {
            if (m_DataRowStudentExtra != null) {
				return;
            }
            DataView dataview = new DataView(m_Form.m_DataManag.GetDataTable("StudentExtra"));
            m_DataRowStudentExtra = dataview.AddNew();
            m_DataRowStudentExtra["StudentID"] = (int)m_DataRow["StudentID"];
            m_DataRowStudentExtra["YearID"] = (int)m_DataRow["YearID"];
            m_DataRowStudentExtra["Kopia"] = (int)m_DataRow["Kopia"];
        }

        /// <summary>
        /// Like PrepareStudentExtraRow, but only StudentID and Kopia are copied and no YearID is
        /// set.
        /// </summary>
        public void PrepareStudentGlobalRow() {
            if (m_DataRowStudentGlobal != null) {
				return;
            }
            DataView dataview = new DataView(m_Form.m_DataManag.GetDataTable("StudentGlobal"));
            m_DataRowStudentGlobal = dataview.AddNew();
            m_DataRowStudentGlobal["StudentID"] = (int)m_DataRow["StudentID"];
            m_DataRowStudentGlobal["Kopia"] = (int)m_DataRow["Kopia"];
        }

        /// <summary>
        /// No registration check here, unlike the Vysvedcenie, Znamky and Prijimacky tabs.
        /// </summary>
        private void ShowTabMaturita() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabMaturita == null ) {
                m_controlTabMaturita = new controlTabMaturita(this);
                PridajTabControl("tabMaturity", m_controlTabMaturita);
			}
            m_controlTabMaturita.ShowTabMaturita();
        }

        /// <summary>
        /// Discards the maturita control and m_DataRowMaturita, so ShowTabMaturita builds a fresh
        /// control while the field is null.
        /// </summary>
        public void ReloadTabMaturita() {
            if (m_controlTabMaturita != null) {
                m_controlTabMaturita.ClearMaturitaBindings();
                m_controlTabMaturita.Parent.Controls.Remove(m_controlTabMaturita);
                m_controlTabMaturita.Dispose();
                m_controlTabMaturita = null;
            }
            m_DataRowMaturita = null;
            ShowTabMaturita();
        }

        /// <summary>
        /// Ignored while EnableTabs runs; otherwise the selected tab's name is logged through
        /// EvidujRunLog and its control is loaded.
        /// </summary>
        private void superTab_SelectedTabChanged( object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e ) {
            if ( m_bEnablingTabs ) {
                return;
            }
            if (superTab.SelectedTab != null) {
                MainTools.Tools.EvidujRunLog("frmStudent::" + superTab.SelectedTab.Name);
            }
            tabControlUkaz();
        }

		private void ShowTabDochadzka() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( !m_Form.IsRegistered() ) {
                PoukazovyTabPage("tabDochadzka");
				return;
			}
			if ( m_controlTabDochadzka == null ) {
                m_controlTabDochadzka = new controlTabDochadzka(this);
                PridajTabControl("tabDochadzka", m_controlTabDochadzka);
			}
			if ( m_bNew ) {
				return;
			}
			if ( m_bEnablingTabs ) {
				return;
			}
			m_controlTabDochadzka.ShowTabDochadzka();
		}

        /// <summary>
        /// Scans every non-deleted Student row of the same YearID and TriedaID, other than this
        /// pupil, for a p_cislo_katalogu equal to the typed text. Example: typing "12" when another
        /// pupil of the same class and year has 12 asks the user; "012" would not match. A null
        /// TriedaID compares as -1, and rows with a null TriedaID are never matched. Empty text
        /// accepts at once.
        /// </summary>
        private bool CheckKatalogoveCislo() {
			int StudentID = (int)m_DataRow["StudentID"];
            int YearID = (int)m_DataRow["YearID"];
            int TriedaID = -1;
            if (m_DataRow["TriedaID"] != DBNull.Value) {
                TriedaID = (int)m_DataRow["TriedaID"];
            }
            string editText = editCislo.Text;
			if ( editText.Length > 0 ) {
                bool bStudentWithTheSameKatCislo = false;
				foreach( MainDataSet.StudentRow studRow in m_Form.GetDataSet().Student ) {
                    if ( studRow.RowState != System.Data.DataRowState.Deleted ) {
						if ( studRow.YearID == YearID ) {
							if ( studRow.StudentID != StudentID || studRow.YearID != YearID ) {
                                if ( studRow.IsTriedaIDNull() == false && studRow.TriedaID == TriedaID ) {
                                    if ( studRow.Isp_cislo_kataloguNull() == false && studRow.p_cislo_katalogu.ToString() == editText ) {
                                        bStudentWithTheSameKatCislo = true;
                                        break;
									}
								}
							}
						}
					}
				}
				if ( bStudentWithTheSameKatCislo ) {
                    // Only Yes keeps the number; No and Cancel both return false, which stops
                    // validation.
                    if (DialogResult.Yes != evberaMessageBox.Show(this, "Študent s katalógovým číslom " + editText + " v triede už existuje. Skontrolujte prosím zoznamy študentov.\n\nChcete nechať katalógové číslo takto zadané?", "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning)) {
						return false;
					}
				}
            }
            return true;
        }

        /// <summary>
        /// Once this control exists, OK, save and cancel also call its UpdateKruzkySelection,
        /// EndEdit, CancelEdit and validation.
        /// </summary>
        private void ShowTabVzdPoukazy() {
			if ( m_bEnablingTabs ) {
				return;
			}

			if ( m_controlTabKruzky == null ) {
                m_controlTabKruzky = new controlTabKruzky(this);
                PridajTabControl("tabVzdPoukazy", m_controlTabKruzky);
			}
			m_controlTabKruzky.ShowTabKruzky();
        }

		/// <summary>
		/// Chooses the tabs in one of three modes. The Znamky screen gets only the basic tab, plus
		/// tabVysved for full rights. Maturita views get only the maturita tab. Every other view
		/// gets the full set, filtered by school type, bExterny, m_bNew, registration and rights.
		/// The two restricted modes also hide btnOKAndNew, and m_bEnablingTabs blocks control
		/// loading throughout.
		/// </summary>
		private void EnableTabs() {
			m_bEnablingTabs = true;
            tabVzor.Visible = false; // zo vzoru robime stranky

			bool bForceMaturity = false;
			// The maturita subject screen and the maturita timetable grid always force
			// maturita-only mode; the maturita grid forces it only when the user lacks read rights
			// to both ALL and STUDENTI_UDAJE.
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV ||
                (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH)) {
                bForceMaturity = true;
                m_bButtonZmenMenoPovolit = false;
            }
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) {
                if (m_Form.m_currentGrid == Const.CONST_GRID_MATURITA || m_Form.m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH) {
                    m_bButtonZmenMenoPovolit = false;


                    // ak nemam pravo na vsetko a nemam pravo na studentske udaje, obmedzujem sa len na maturity
                    if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) == false &&
                        m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE) == false) {
                        bForceMaturity = true;
                    }
                }
			}

			bool bForceData = false;
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY ) {
                bForceData = true;
			}

			if (bForceData) {
                m_bButtonZmenMenoPovolit = false;
                AddTab("zakladne");
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY && m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) {
                    AddTab("vysved");
                }
                btnOKAndNew.Visible = false;
            } else if (bForceMaturity) {
                AddTab("maturity");
                btnOKAndNew.Visible = false;
            } else {
                AddTab("zakladne");
                AddTab("kontakt");
                AddTab("email");
                AddTab("otec");
                AddTab("matka");

                if (m_SchoolType != "3") { // NIE CVC
                    // tabVysved, tabZnamky and tabDochadzka are added only for a saved record
                    // whose bExterny is not true; a DBNull bExterny counts as false.
                    bool bExterny = false;
                    if (m_DataRow["bExterny"] != DBNull.Value && (bool)m_DataRow["bExterny"]) {
                        bExterny = true;
                    }
                    if (bExterny == false && (m_bNew == false)) {
                        AddTab("vysved");
                        AddTab("znamky");
                        AddTab("dochadzka");
                    }

                    // The maturita tab is added for school types "2" and "7" only.
                    if (m_SchoolType == "2" || m_SchoolType == "7") {
                        AddTab("maturity");
                    }
                    
                    AddTab("primacky");
                }
                AddTab("archiv");

                // tabKniznica needs a saved record and the static flag MainForm.m_reg2011cached.
                if (m_bNew == false && MainForm.m_reg2011cached) {
                    AddTab("kniznica");
                }

                AddTab("vzdPoukazy");

                if (MainForm.m_reg2011cached) {
                    AddTab("platby");
                }

                // tabPristup needs registration, the static flag
                // m_povolitZennerexDochadzkaAPristup and the PRISTUPOVY_SYSTEM right.
                if (m_Form.IsRegistered() && MainForm.m_povolitZennerexDochadzkaAPristup && m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PRISTUPOVY_SYSTEM)) {
                    AddTab("pristup");
                }

                AddTab("vysetrenie");

                if (m_Form.IsRegistered()) {
                    AddTab("user");
                }
            }
            m_bEnablingTabs = false;
		}

		/// <summary>
		/// Checking the box clears TriedaID in the row and the combo, disables comboTrieda and
		/// editCislo, makes editCisloPoukazuMain editable and hides its change button. Unchecking
		/// restores the controls but leaves TriedaID null until a class is picked. An existing
		/// maturita control is told the new state in either case.
		/// </summary>
		private void checkExterny_CheckedChanged_1(object sender, EventArgs e) {
			if ( checkExterny.Checked ) {
				m_DataRow["TriedaID"] = DBNull.Value;

				comboTrieda.Value = null;
				comboTrieda.Enabled = false;
				FixTriedaVisible();
				comboTrieda.BackColor = AgendaDialog.PovinnePolickoDisabledFarba;

				editCislo.Enabled = false;
				editCislo.BackColor = AgendaDialog.PovinnePolickoDisabledFarba;

                m_controlTabZaklad.editCisloPoukazuMain.ReadOnly = false;
                m_controlTabZaklad.btnCisloPoukazuZmenitMain.Hide();
            }
            else {
                comboTrieda.Enabled = true;
				FixTriedaVisible();
                comboTrieda.BackColor = AgendaDialog.PovinnePolickoFarba;

				editCislo.Enabled = true;
				editCislo.BackColor = AgendaDialog.PovinnePolickoFarba;

                m_controlTabZaklad.editCisloPoukazuMain.ReadOnly = true;
                m_controlTabZaklad.btnCisloPoukazuZmenitMain.Show();
            }
            if (GetTab("tabMaturity") != null && m_controlTabMaturita != null) {
                m_controlTabMaturita.UpdateKodSkolySVS(checkExterny.Checked);
            }
		}

		/// <summary>
		/// EditTriedaStatic sits at comboTrieda's location and is shown only while the combo is
		/// disabled, so it must be called after every change of comboTrieda.Enabled.
		/// </summary>
		private void FixTriedaVisible() {
			EditTriedaStatic.Visible = (!comboTrieda.Enabled);
		}

		/// <summary>
		/// Unlocks the header fields SetBindings locked, keeping comboTrieda disabled while
		/// checkExterny is checked. The button hides itself, so the header stays unlocked until the
		/// next SetBindings.
		/// </summary>
		private void buttonMenoZmen_Click(object sender, EventArgs e) {
            editPriezvisko.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			editPriezvisko.ReadOnly = false;
			editPriezvisko.BackColor = AgendaDialog.PovinnePolickoFarba;

			editMeno.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			editMeno.ReadOnly = false;
			editMeno.BackColor = AgendaDialog.PovinnePolickoFarba;
			checkExterny.Enabled = true;

            buttonMenoZmen.Visible = false;

			editCislo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			editCislo.ReadOnly = false;
			editCislo.BackColor = AgendaDialog.PovinnePolickoFarba;

			comboTrieda.Enabled = !checkExterny.Checked;
			FixTriedaVisible();
		}

		/// <summary>
		/// Returns true at the first changed row: Student first, then Maturita, StudentExtra,
		/// StudentGlobal and Vysvedcenie, skipping rows that are null.
		/// </summary>
		public override bool IsDatabaseDataChanged() {
			if ( IsDataRowChanged(m_DataRow, m_strTable) ) {
				return true;
            }
            if (m_DataRowMaturita != null && IsDataRowChanged(m_DataRowMaturita, "Maturita")) {
				return true;
			}
			if ( m_DataRowStudentExtra != null && IsDataRowChanged(m_DataRowStudentExtra, "StudentExtra") ) {
				return true;
			}
			if ( m_DataRowStudentGlobal != null && IsDataRowChanged(m_DataRowStudentGlobal, "StudentGlobal") ) {
				return true;
			}
            if (m_DataRowVysved != null && IsDataRowChanged(m_DataRowVysved, "Vysvedcenie"))
            {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks in order and stops at the first failure: names, the basic tab, p_cislo_katalogu,
		/// then each built tab. DefaultOK runs only when every check passed, just before true is
		/// returned.
		/// </summary>
		public override bool ValidateControlsEx() {
            // 1. meno a priezvisko
            bool bInvalid = false;
            object curVal = m_DataRow["p_priezvisko"];
			if (curVal == null || DBNull.Value.Equals(curVal) || ((string)curVal).Equals("")) {
                bInvalid = true;
			}

			curVal = m_DataRow["p_meno"];
			if (curVal == null || DBNull.Value.Equals(curVal) || ((string)curVal).Equals("")) {
                bInvalid = true;
			}

            if (bInvalid) {
                evberaMessageBox.Show( this, "Meno a priezvisko sú povinné údaje.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information );
                editPriezvisko.Select();
                return false;
            }

            // controlTabZaklad
            if (m_controlTabZaklad.ValidateControlsEx() == false) { return false; }

            // p_obcianstvo and p_narodnost are copied to the main form only after the basic tab
            // has passed its checks.
            if (m_DataRow["p_obcianstvo"] != DBNull.Value) {
                m_Form.m_lastStudentObcianstvo = (int)m_DataRow["p_obcianstvo"];
            }
            if (m_DataRow["p_narodnost"] != DBNull.Value) {
                m_Form.m_lastStudentNarodnost = (int)m_DataRow["p_narodnost"];
            }

			// katalogove cislo
			if ( !checkExterny.Checked && editCislo.Enabled && editCislo.ReadOnly == false ) {
                bool bSkipDupCheck = false;
				curVal = m_DataRow["p_cislo_katalogu"];
                bInvalid = false;
				if ( curVal == null || DBNull.Value.Equals(curVal) ) {
                    bInvalid = true;
				}
                if (bInvalid && m_bNew) {
                    if (DialogResult.Yes != evberaMessageBox.Show(this, "Nezadali ste katalógové číslo.\n\nPozn. Možete ho zadať aj neskôr.\n\nChcete uložiť tohto žiaka aj bez katalógového čísla?", "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
                        return false;
                    }
                    bSkipDupCheck = true;
                }
                if (bSkipDupCheck == false && CheckKatalogoveCislo() == false) {
                    return false;
                }
            }

            // controlTabMaturita
            if (m_controlTabMaturita != null && m_DataRowMaturita != null && GetTab("tabMaturity") != null) {
                if (m_controlTabMaturita.ValidateControlsEx() == false) {
                    return false;
                }
            }

            // email
            if (m_controlTabEmail != null && m_DataRowStudentExtra != null && GetTab("tabEmail") != null) {
                if (m_controlTabEmail.ValidateControlsEx() == false) {
                    return false;
                }
            }

            // kontakt
            if (m_controlTabKontakt != null && m_DataRowStudentExtra != null && GetTab("tabKontakt") != null) {
                if (m_controlTabKontakt.ValidateControlsEx() == false) {
                    return false;
                }
            }

            // m_controlTabVysvedcenie
            if (m_controlTabVysvedcenie != null && GetTab("tabVysved") != null) {
                // A failing Vysvedcenie tab is brought to the front before returning.
                if (m_controlTabVysvedcenie.ValidateControlsEx() == false) {
                    TrySelectTab("tabVysved");
                    return false;
                }
            }

            // m_controlTabZnamky
            if (m_controlTabZnamky != null && GetTab("tabZnamky") != null) {
                if (m_controlTabZnamky.ValidateControlsEx() == false) {
                    return false;
                }
            }

            // kruzky
            if (m_controlTabKruzky != null && GetTab("tabVzdPoukazy") != null) {
                if (m_controlTabKruzky.ValidateControlsEx() == false) {
                    return false;
                }
            }

            DefaultOK();
			return true;
		}

		/// <summary>
		/// Needs both fields filled, and compares them by exact, case-sensitive equality against
		/// every Student row except the one with the same StudentID and YearID. The warning is
		/// shown at most three times per process, counted in the static DuplicitaMsgBoxPocet.
		/// </summary>
		private void KontrolujDuplicituMien() {
            if (editPriezvisko.Text != "" && editMeno.Text != "") {
                int StudentID = (int)m_DataRow["StudentID"];
                int YearID = (int)m_DataRow["YearID"];
                string Priezvisko = editPriezvisko.Text;
                string Meno = editMeno.Text;
                int numRows = m_Form.GetDataSet().Student.Rows.Count;
                bool bExisting = false;
                for (int i = 0; i < numRows; i++) {
                    MainDataSet.StudentRow curRow = (MainDataSet.StudentRow)m_Form.GetDataSet().Student[i];
                    if (curRow.StudentID != StudentID || curRow.YearID != YearID) {
                        if (!curRow.Isp_menoNull() && !curRow.Isp_priezviskoNull() && curRow.p_meno == Meno && curRow.p_priezvisko == Priezvisko) {
                            bExisting = true;
                            break;
                        }
                    }
                }
                if (bExisting && DuplicitaMsgBoxPocet < 3) {
                    evberaMessageBox.Show(this, "Študent s menom " + Meno + " " + Priezvisko + " už existuje. Ak máte na škole viacerých žiakov s týmto menom, ignorujte túto hlášku, v opačnom prípade prosím skontrolujte zoznamy študentov.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DuplicitaMsgBoxPocet++;
                }
            }
        }

		/// <summary>
		/// p_pohlavie is guessed from the surname ending only while it is DBNull. Example: an
		/// ending of "ová", "ná", "ská" or "tá" sets 2, and "ný", "ský" or "tý" sets 1; any other
		/// ending leaves DBNull, which is copied into comboPohlavie. Any exception is swallowed,
		/// and the duplicate check runs either way.
		/// </summary>
		private void editPriezvisko_Validating(object sender, CancelEventArgs e) {
            try {
                // aut. nastav. pohlavie
                if (DBNull.Value.Equals(m_DataRow["p_pohlavie"])) {
                    string priez = editPriezvisko.Text;
                    if (priez.EndsWith("ová") || priez.EndsWith("ná")
                        || priez.EndsWith("ská") || priez.EndsWith("tá")) {
                        m_DataRow["p_pohlavie"] = 2; // zena
                    }
                    if (priez.EndsWith("ný") || priez.EndsWith("ský") || priez.EndsWith("tý")) {
                        m_DataRow["p_pohlavie"] = 1; // muz
                    }
                    m_controlTabZaklad.comboPohlavie.Value = m_DataRow["p_pohlavie"];
                }
            } catch {
            }
            KontrolujDuplicituMien();
		}

		/// <summary>
		/// The duplicate check runs first; then, only while comboPohlavie is still DBNull,
		/// GetPohlaviePodlaMena is asked about the trimmed first name, and any result other than 1
		/// or 2 is ignored.
		/// </summary>
		private void editMeno_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            KontrolujDuplicituMien();
            if (m_controlTabZaklad.comboPohlavie.Value == DBNull.Value) {
                int pohlavie = m_Form.m_StartPage.GetPohlaviePodlaMena(editMeno.Text.Trim());
                if (pohlavie == 1 || pohlavie == 2) {
                    m_controlTabZaklad.comboPohlavie.Value = pohlavie;
                    m_DataRow["p_pohlavie"] = pohlavie;
                }
            }
		}

        private void comboTrieda_ValueChanged(object sender, EventArgs e) {
        }

		private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Tools.UkazStrankuPomocSkolyOrg(1127);
		}

        /// <summary>
        /// When the text becomes exactly one character it is uppercased and the caret moved after
        /// it. Example: typing "m" into an empty box gives "M". The same happens when text is
        /// shortened to one character.
        /// </summary>
        private void edit_TextChanged( object sender, EventArgs e ) {
			TextBox tb = (TextBox)sender;
            if ( tb.Text.Length == 1 ) {
				tb.Text = tb.Text.ToUpper();
				tb.Select(1, 0);
            }
        }

        /// <summary>
        /// A new record must be saved first, so the user is asked before OnOK(false) runs, and a
        /// failed save stops here. frmStudentTriedy then decides: a major change flags a refill and
        /// closes with Cancel, while choosing another Kopia switches the dialog to that copy's
        /// student row.
        /// </summary>
        private void btnViacTried_Click(object sender, EventArgs e) {
			if ( m_bNew ) {
				if ( DialogResult.Yes != evberaMessageBox.Show(this, "Pred priradením žiaka do viacerých tried ho treba uložiť do databázy. Má sa pokračovať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) ) {
                    return;
				}
            }
            if ( OnOK(false) == false ) { // musim ulozit
                return;
            }
			int studentID = (int)m_DataRow["StudentID"];
            frmStudentTriedy frm = new frmStudentTriedy(m_Form, studentID);
            DialogResult dlgRes = frm.ShowDialog(this);
            int newKopia = frm.VybranaKopia;
            bool bVaznaZmena = frm.BolaVaznaZmena;
            frm.Dispose();
            if (bVaznaZmena) {
                m_bPotrebujemReFill = true;
                DialogResult = DialogResult.Cancel;
                this.Close();
            } else {
                // Switching copies turns off previous and next navigation, rebinds to the chosen
                // Kopia's row in edit mode, and moves focus to the first field.
                if (dlgRes != DialogResult.Cancel && newKopia != -1 && newKopia != (int)m_DataRow["Kopia"]) {
                    m_bAllowsPrevNext = false;
                    this.ClearBindingsStarehoRiadku();
                    m_DataRow = null;
                    m_DataRow = m_Form.m_DataManag.FindStudentDataRowView(studentID, newKopia);
                    m_DataRow.BeginEdit();
                    this.SetBindings();
                    this.Validate();
                    this.FocusOnFirst();
                } else {
                    // OnOK ended the edits of every row the card shows, so they are started again to let
                    // further changes be cancelled.
                    ZacniUpravuRiadkov();
                }
            }
        }

        /// <summary>
        /// Read by the caller after Edit returns, to learn that btnViacTried_Click closed the
        /// dialog after a major class change.
        /// </summary>
        public bool PotrebujemReFill {
            get {
                return m_bPotrebujemReFill;
            }
        }

        /// <summary>
        /// Built once per form. AddTab turns each key into a tab name by uppercasing its first
        /// letter and prefixing "tab", so "vzdPoukazy" becomes "tabVzdPoukazy", the name
        /// tabControlUkaz compares against.
        /// </summary>
        private void InitTabs() {
            if (m_superTabInfos != null) {
                return;
            }
            m_superTabInfos = new SuperTabInfos();

            //               key            text
            //          _____________  ____________
            SuperTabInfo zakladne = new SuperTabInfo(m_superTabInfos, "zakladne", "Základné údaje");
            SuperTabInfo kontakt  = new SuperTabInfo(m_superTabInfos, "kontakt",  "Bydlisko");
            SuperTabInfo email  = new SuperTabInfo(m_superTabInfos, "email",  "E-maily");
            SuperTabInfo otec     = new SuperTabInfo(m_superTabInfos, "otec",     "Otec");
            SuperTabInfo matka    = new SuperTabInfo(m_superTabInfos, "matka",    "Matka");
            SuperTabInfo vysved   = new SuperTabInfo(m_superTabInfos, "vysved",   "Vysvedčenia");
            SuperTabInfo znamky   = new SuperTabInfo(m_superTabInfos, "znamky",   "Známky");
            SuperTabInfo dochadzka= new SuperTabInfo(m_superTabInfos, "dochadzka","Dochádzka");
            SuperTabInfo maturity = new SuperTabInfo(m_superTabInfos, "maturity", "Maturita");
            SuperTabInfo primacky = new SuperTabInfo(m_superTabInfos, "primacky", "Prijímačky");
            SuperTabInfo archiv   = new SuperTabInfo(m_superTabInfos, "archiv",   "Archív");
            SuperTabInfo vysetrenie = new SuperTabInfo(m_superTabInfos, "vysetrenie", "Vyšetrenia");
            SuperTabInfo kniznica = new SuperTabInfo(m_superTabInfos, "kniznica", "Knižnica");
            SuperTabInfo vzdPoukazy=new SuperTabInfo(m_superTabInfos, "vzdPoukazy","Záuj. vzdelávanie");
            SuperTabInfo platby   = new SuperTabInfo(m_superTabInfos, "platby",   "Platby");
            SuperTabInfo pristup  = new SuperTabInfo(m_superTabInfos, "pristup",  "Prístup");
            SuperTabInfo user     = new SuperTabInfo(m_superTabInfos, "user",     "Iné");
        }

		/// <summary>
		/// Returns null when no tab of that name is on the strip; callers check for null before
		/// using the result.
		/// </summary>
		public DevComponents.DotNetBar.SuperTabItem GetTab(string tab) {
            if (!superTab.Tabs.Contains(tab))
            {
                return null;
            }
			return (DevComponents.DotNetBar.SuperTabItem)superTab.Tabs[tab];
		}

		/// <summary>
		/// Returns null when the tab is missing; otherwise the attached control cast to a
		/// SuperTabControlPanel.
		/// </summary>
		public DevComponents.DotNetBar.SuperTabControlPanel GetTabPanel(string tab) {
			DevComponents.DotNetBar.SuperTabItem TabItem = GetTab(tab);
            if (TabItem == null) {
                return null;
            }
            DevComponents.DotNetBar.SuperTabControlPanel panel = (DevComponents.DotNetBar.SuperTabControlPanel)TabItem.AttachedControl;
			return panel;
		}

		/// <summary>
		/// An existing tab is only made visible again; a missing one is created with its caption,
		/// and the key must be one InitTabs registers. Example: AddTab("otec") looks for "tabOtec"
		/// and creates it captioned "Otec" if absent.
		/// </summary>
		public void AddTab(string tab) {
			DevComponents.DotNetBar.SuperTabItem TabItem = GetTab("tab" + tab.Substring(0, 1).ToUpper() + tab.Substring(1));
			if ( TabItem == null )
            {
                InitTabs();
                SuperTabInfo curInfo = m_superTabInfos.m_superTabInfos[tab];

                TabItem = this.superTab.CreateTab(curInfo.nazov);
                TabItem.Name = "tab" + curInfo.key.Substring(0, 1).ToUpper() + curInfo.key.Substring(1);
                TabItem.Text = curInfo.nazov;
            }
			TabItem.Visible = true;
		}

        /// <summary>
        /// Applies the tab Edit deferred, selecting it once the form has loaded.
        /// </summary>
        private void frmStudent_Load(object sender, EventArgs e) {
            if (m_onLoadSelectTab != null) {
                this.TrySelectTab(m_onLoadSelectTab);
            }
        }
    }
}

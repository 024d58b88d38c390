using System;

namespace agenda2
{
	public partial class frmUcitel : agenda2.AgendaDialog
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUcitel));
			Janus.Windows.GridEX.GridEXLayout comboOkresDomov_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboOkresNarodenia_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboUcitelPresunPrav_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboSkoly_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboZamestnanecTyp_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboPohlavie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboUcebna_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboTitulPo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboTitulPred_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.labelMeno = new System.Windows.Forms.Label();
			this.editMeno = new System.Windows.Forms.TextBox();
			this.editPriezvisko = new System.Windows.Forms.TextBox();
			this.labelPriezvisko = new System.Windows.Forms.Label();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.labelZobrazovatWWW = new System.Windows.Forms.Label();
			this.comboWwwHide = new System.Windows.Forms.ComboBox();
			this.comboOkresDomov = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelOkres = new System.Windows.Forms.Label();
			this.comboOkresNarodenia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelOkresNarodenia = new System.Windows.Forms.Label();
			this.editMiestoNarodenia = new System.Windows.Forms.TextBox();
			this.labelMiestoNarodenia = new System.Windows.Forms.Label();
			this.groupBoxISIC = new System.Windows.Forms.GroupBox();
			this.btnISICdetail = new System.Windows.Forms.Button();
			this.btnISICprolongacia = new System.Windows.Forms.Button();
			this.btnISICduplikat = new System.Windows.Forms.Button();
			this.btnISICreklamacia = new System.Windows.Forms.Button();
			this.labelISICplatnostDo = new System.Windows.Forms.Label();
			this.labelISICcislo = new System.Windows.Forms.Label();
			this.groupBoxCymeZa = new System.Windows.Forms.GroupBox();
			this.btnLoginZmen = new System.Windows.Forms.Button();
			this.btnLoginGeneruj = new System.Windows.Forms.Button();
			this.editwwwlogin = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.editwwwheslo = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.editMail = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.editMobil = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.editTelDomov = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.editTel = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.editMesto = new System.Windows.Forms.TextBox();
			this.labelMesto = new System.Windows.Forms.Label();
			this.editPSC = new System.Windows.Forms.TextBox();
			this.labelPSC = new System.Windows.Forms.Label();
			this.editUlica = new System.Windows.Forms.TextBox();
			this.labelUlica = new System.Windows.Forms.Label();
			this.checkCanLogin = new System.Windows.Forms.CheckBox();
			this.groupBoxAdmin = new System.Windows.Forms.GroupBox();
			this.comboUcitelPresunPrav = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.btnPresunutPrava = new System.Windows.Forms.Button();
			this.btnZmazatVsetko = new System.Windows.Forms.Button();
			this.btnOsnovaHodin = new System.Windows.Forms.Button();
			this.lblHeslo = new System.Windows.Forms.Label();
			this.lblHeslo2 = new System.Windows.Forms.Label();
			this.editHeslo = new System.Windows.Forms.TextBox();
			this.editHeslo2 = new System.Windows.Forms.TextBox();
			this.listPrava = new System.Windows.Forms.ListView();
			this.lblListPrava = new System.Windows.Forms.Label();
			this.btnPridaj = new System.Windows.Forms.Button();
			this.btnZmazat = new System.Windows.Forms.Button();
			this.btnPomenovatHodnoty = new System.Windows.Forms.Button();
			this.txtUser5 = new System.Windows.Forms.TextBox();
			this.txtUser4 = new System.Windows.Forms.TextBox();
			this.txtUser3 = new System.Windows.Forms.TextBox();
			this.txtUser2 = new System.Windows.Forms.TextBox();
			this.txtUser1 = new System.Windows.Forms.TextBox();
			this.label_u5 = new System.Windows.Forms.Label();
			this.label_u4 = new System.Windows.Forms.Label();
			this.label_u3 = new System.Windows.Forms.Label();
			this.label_u2 = new System.Windows.Forms.Label();
			this.label_u1 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.controlPristupEditor = new agenda2.Pristup.controlPristupEdit();
			this.editStupenVzdelania = new agenda2.FilterCombo();
			this.labelStupenVzdelania = new System.Windows.Forms.Label();
			this.editRozsahPrace = new System.Windows.Forms.TextBox();
			this.labelRozsahPrace = new System.Windows.Forms.Label();
			this.comboPracovnaTrieda = new System.Windows.Forms.ComboBox();
			this.labelPracovnaTrieda = new System.Windows.Forms.Label();
			this.labelSkola = new System.Windows.Forms.Label();
			this.comboSkoly = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comboPlnyUvazok = new System.Windows.Forms.ComboBox();
			this.checkUcitelMS = new System.Windows.Forms.CheckBox();
			this.comboPlatovaTrieda = new System.Windows.Forms.ComboBox();
			this.labelPlatovaTrieda = new System.Windows.Forms.Label();
			this.btnFotka = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.comboZamestnanecTyp = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelPohlavie = new System.Windows.Forms.Label();
			this.comboPohlavie = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.checkMaterska = new System.Windows.Forms.CheckBox();
			this.label28 = new System.Windows.Forms.Label();
			this.editCisloKarty = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.checkPrerusenie = new System.Windows.Forms.CheckBox();
			this.editUvazok = new System.Windows.Forms.TextBox();
			this.labelUvazok = new System.Windows.Forms.Label();
			this.editSkratka = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.comboUcebna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label4 = new System.Windows.Forms.Label();
			this.comboDatNarodenia = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.editPoistenie = new System.Windows.Forms.TextBox();
			this.labelPoistenie = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.comboTitulPo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label10 = new System.Windows.Forms.Label();
			this.comboTitulPred = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.editCisloPasu = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.editCisloOP = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.editRodneCislo = new System.Windows.Forms.TextBox();
			this.labelRodCislo = new System.Windows.Forms.Label();
			this.editRodnePriezvisko = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.checkCiselniky = new System.Windows.Forms.CheckBox();
			this.checkShowLabelCisla = new System.Windows.Forms.CheckBox();
			this.comboRegister = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelRegister = new System.Windows.Forms.Label();
			this.labelAbout = new System.Windows.Forms.Label();
			this.superTab = new DevComponents.DotNetBar.SuperTabControl();
			this.superTabControlPanelKontakt = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.editPosta = new System.Windows.Forms.TextBox();
			this.labelPosta = new System.Windows.Forms.Label();
			this.groupCipoveKarty = new System.Windows.Forms.GroupBox();
			this.kartyCisla = new agenda2.controlKartyCisla();
			this.tabKontakt = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelZakladne = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.labelRodinnyStav = new System.Windows.Forms.Label();
			this.comboRodinnyStav = new System.Windows.Forms.ComboBox();
			this.comboZdravotnaPoistovna = new System.Windows.Forms.ComboBox();
			this.labelZdravotnaPoistovna = new System.Windows.Forms.Label();
			this.tabZakladne = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelKvalifB1 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabKvalifB1 = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelRIS = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabRIS = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelSkolenia = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabSkolenia = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelKvalifB2 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabKvalifB2 = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelKvalifC = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabKvalifC = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelAdministracia = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabAdministracia = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelIne = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabIne = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelPristup = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.tabPristup = new DevComponents.DotNetBar.SuperTabItem();
			((System.ComponentModel.ISupportInitialize)(this.comboOkresDomov)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOkresNarodenia)).BeginInit();
			this.groupBoxISIC.SuspendLayout();
			this.groupBoxCymeZa.SuspendLayout();
			this.groupBoxAdmin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitelPresunPrav)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSkoly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboZamestnanecTyp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboPohlavie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTitulPo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTitulPred)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.superTab)).BeginInit();
			this.superTab.SuspendLayout();
			this.superTabControlPanelKontakt.SuspendLayout();
			this.groupCipoveKarty.SuspendLayout();
			this.superTabControlPanelZakladne.SuspendLayout();
			this.superTabControlPanelAdministracia.SuspendLayout();
			this.superTabControlPanelIne.SuspendLayout();
			this.superTabControlPanelPristup.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMeno
			// 
			this.labelMeno.Location = new System.Drawing.Point(208, 16);
			this.labelMeno.Name = "labelMeno";
			this.labelMeno.Size = new System.Drawing.Size(88, 16);
			this.labelMeno.TabIndex = 1;
			this.labelMeno.Text = "Meno:";
			this.labelMeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editMeno
			// 
			this.editMeno.Location = new System.Drawing.Point(248, 16);
			this.editMeno.Name = "editMeno";
			this.editMeno.Size = new System.Drawing.Size(120, 20);
			this.editMeno.TabIndex = 2;
			this.editMeno.Text = "editMeno";
			this.editMeno.TextChanged += new System.EventHandler(this.edit_TextChanged_toUpper);
			this.editMeno.Validating += new System.ComponentModel.CancelEventHandler(this.editMenoPriezvisko_Validating);
			// 
			// editPriezvisko
			// 
			this.editPriezvisko.Location = new System.Drawing.Point(72, 16);
			this.editPriezvisko.Name = "editPriezvisko";
			this.editPriezvisko.Size = new System.Drawing.Size(128, 20);
			this.editPriezvisko.TabIndex = 1;
			this.editPriezvisko.Text = "editPriezvisko";
			this.editPriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged_toUpper);
			this.editPriezvisko.Validating += new System.ComponentModel.CancelEventHandler(this.editMenoPriezvisko_Validating);
			// 
			// labelPriezvisko
			// 
			this.labelPriezvisko.Location = new System.Drawing.Point(8, 16);
			this.labelPriezvisko.Name = "labelPriezvisko";
			this.labelPriezvisko.Size = new System.Drawing.Size(88, 16);
			this.labelPriezvisko.TabIndex = 3;
			this.labelPriezvisko.Text = "Priezvisko:";
			this.labelPriezvisko.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(8, 472);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 7;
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
			this.btnOK.Location = new System.Drawing.Point(680, 472);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 10;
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
			this.btnCancel.Location = new System.Drawing.Point(784, 472);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "&Zrušiť";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// labelZobrazovatWWW
			// 
			this.labelZobrazovatWWW.BackColor = System.Drawing.Color.Transparent;
			this.labelZobrazovatWWW.Location = new System.Drawing.Point(14, 326);
			this.labelZobrazovatWWW.Name = "labelZobrazovatWWW";
			this.labelZobrazovatWWW.Size = new System.Drawing.Size(304, 16);
			this.labelZobrazovatWWW.TabIndex = 140;
			this.labelZobrazovatWWW.Text = "Zobrazovať na www stránke v zozname učiteľov:";
			// 
			// comboWwwHide
			// 
			this.comboWwwHide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboWwwHide.FormattingEnabled = true;
			this.comboWwwHide.Location = new System.Drawing.Point(41, 345);
			this.comboWwwHide.Name = "comboWwwHide";
			this.comboWwwHide.Size = new System.Drawing.Size(357, 21);
			this.comboWwwHide.TabIndex = 139;
			// 
			// comboOkresDomov
			// 
			comboOkresDomov_DesignTimeLayout.LayoutString = resources.GetString("comboOkresDomov_DesignTimeLayout.LayoutString");
			this.comboOkresDomov.DesignTimeLayout = comboOkresDomov_DesignTimeLayout;
			this.comboOkresDomov.Location = new System.Drawing.Point(110, 98);
			this.comboOkresDomov.Name = "comboOkresDomov";
			this.comboOkresDomov.SelectedIndex = -1;
			this.comboOkresDomov.SelectedItem = null;
			this.comboOkresDomov.Size = new System.Drawing.Size(244, 20);
			this.comboOkresDomov.TabIndex = 7;
			this.comboOkresDomov.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
			// 
			// labelOkres
			// 
			this.labelOkres.BackColor = System.Drawing.Color.Transparent;
			this.labelOkres.Location = new System.Drawing.Point(14, 99);
			this.labelOkres.Name = "labelOkres";
			this.labelOkres.Size = new System.Drawing.Size(88, 16);
			this.labelOkres.TabIndex = 35;
			this.labelOkres.Text = "Okres:";
			this.labelOkres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboOkresNarodenia
			// 
			this.comboOkresNarodenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			comboOkresNarodenia_DesignTimeLayout.LayoutString = resources.GetString("comboOkresNarodenia_DesignTimeLayout.LayoutString");
			this.comboOkresNarodenia.DesignTimeLayout = comboOkresNarodenia_DesignTimeLayout;
			this.comboOkresNarodenia.Location = new System.Drawing.Point(531, 41);
			this.comboOkresNarodenia.Name = "comboOkresNarodenia";
			this.comboOkresNarodenia.SelectedIndex = -1;
			this.comboOkresNarodenia.SelectedItem = null;
			this.comboOkresNarodenia.Size = new System.Drawing.Size(202, 20);
			this.comboOkresNarodenia.TabIndex = 18;
			this.comboOkresNarodenia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
			// 
			// labelOkresNarodenia
			// 
			this.labelOkresNarodenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelOkresNarodenia.BackColor = System.Drawing.Color.Transparent;
			this.labelOkresNarodenia.Location = new System.Drawing.Point(403, 44);
			this.labelOkresNarodenia.Name = "labelOkresNarodenia";
			this.labelOkresNarodenia.Size = new System.Drawing.Size(122, 16);
			this.labelOkresNarodenia.TabIndex = 130;
			this.labelOkresNarodenia.Text = "Okres narodenia:";
			// 
			// editMiestoNarodenia
			// 
			this.editMiestoNarodenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editMiestoNarodenia.Location = new System.Drawing.Point(531, 17);
			this.editMiestoNarodenia.Name = "editMiestoNarodenia";
			this.editMiestoNarodenia.Size = new System.Drawing.Size(202, 20);
			this.editMiestoNarodenia.TabIndex = 16;
			// 
			// labelMiestoNarodenia
			// 
			this.labelMiestoNarodenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelMiestoNarodenia.BackColor = System.Drawing.Color.Transparent;
			this.labelMiestoNarodenia.Location = new System.Drawing.Point(403, 20);
			this.labelMiestoNarodenia.Name = "labelMiestoNarodenia";
			this.labelMiestoNarodenia.Size = new System.Drawing.Size(122, 16);
			this.labelMiestoNarodenia.TabIndex = 128;
			this.labelMiestoNarodenia.Text = "Miesto narodenia:";
			// 
			// groupBoxISIC
			// 
			this.groupBoxISIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxISIC.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxISIC.Controls.Add(this.btnISICdetail);
			this.groupBoxISIC.Controls.Add(this.btnISICprolongacia);
			this.groupBoxISIC.Controls.Add(this.btnISICduplikat);
			this.groupBoxISIC.Controls.Add(this.btnISICreklamacia);
			this.groupBoxISIC.Controls.Add(this.labelISICplatnostDo);
			this.groupBoxISIC.Controls.Add(this.labelISICcislo);
			this.groupBoxISIC.Location = new System.Drawing.Point(406, 64);
			this.groupBoxISIC.Name = "groupBoxISIC";
			this.groupBoxISIC.Size = new System.Drawing.Size(327, 72);
			this.groupBoxISIC.TabIndex = 20;
			this.groupBoxISIC.TabStop = false;
			this.groupBoxISIC.Text = "ITIC";
			// 
			// btnISICdetail
			// 
			this.btnISICdetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnISICdetail.Location = new System.Drawing.Point(177, 16);
			this.btnISICdetail.Name = "btnISICdetail";
			this.btnISICdetail.Size = new System.Drawing.Size(144, 23);
			this.btnISICdetail.TabIndex = 6;
			this.btnISICdetail.Text = "Detail";
			this.btnISICdetail.Visible = false;
			// 
			// btnISICprolongacia
			// 
			this.btnISICprolongacia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnISICprolongacia.Location = new System.Drawing.Point(249, 16);
			this.btnISICprolongacia.Name = "btnISICprolongacia";
			this.btnISICprolongacia.Size = new System.Drawing.Size(72, 23);
			this.btnISICprolongacia.TabIndex = 7;
			this.btnISICprolongacia.Text = "Prolongácia";
			this.btnISICprolongacia.Visible = false;
			// 
			// btnISICduplikat
			// 
			this.btnISICduplikat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnISICduplikat.Location = new System.Drawing.Point(177, 40);
			this.btnISICduplikat.Name = "btnISICduplikat";
			this.btnISICduplikat.Size = new System.Drawing.Size(72, 23);
			this.btnISICduplikat.TabIndex = 4;
			this.btnISICduplikat.Text = "Duplikát";
			this.btnISICduplikat.Visible = false;
			// 
			// btnISICreklamacia
			// 
			this.btnISICreklamacia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnISICreklamacia.Location = new System.Drawing.Point(249, 40);
			this.btnISICreklamacia.Name = "btnISICreklamacia";
			this.btnISICreklamacia.Size = new System.Drawing.Size(72, 23);
			this.btnISICreklamacia.TabIndex = 5;
			this.btnISICreklamacia.Text = "Reklamácia";
			this.btnISICreklamacia.Visible = false;
			// 
			// labelISICplatnostDo
			// 
			this.labelISICplatnostDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelISICplatnostDo.Location = new System.Drawing.Point(8, 43);
			this.labelISICplatnostDo.Name = "labelISICplatnostDo";
			this.labelISICplatnostDo.Size = new System.Drawing.Size(117, 16);
			this.labelISICplatnostDo.TabIndex = 2;
			this.labelISICplatnostDo.Text = "Platnosť do: ";
			this.labelISICplatnostDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelISICcislo
			// 
			this.labelISICcislo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelISICcislo.Location = new System.Drawing.Point(8, 19);
			this.labelISICcislo.Name = "labelISICcislo";
			this.labelISICcislo.Size = new System.Drawing.Size(163, 16);
			this.labelISICcislo.TabIndex = 0;
			this.labelISICcislo.Text = "Číslo: ";
			this.labelISICcislo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxCymeZa
			// 
			this.groupBoxCymeZa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxCymeZa.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxCymeZa.Controls.Add(this.btnLoginZmen);
			this.groupBoxCymeZa.Controls.Add(this.btnLoginGeneruj);
			this.groupBoxCymeZa.Controls.Add(this.editwwwlogin);
			this.groupBoxCymeZa.Controls.Add(this.label26);
			this.groupBoxCymeZa.Controls.Add(this.editwwwheslo);
			this.groupBoxCymeZa.Controls.Add(this.label27);
			this.groupBoxCymeZa.Location = new System.Drawing.Point(22, 240);
			this.groupBoxCymeZa.Name = "groupBoxCymeZa";
			this.groupBoxCymeZa.Size = new System.Drawing.Size(711, 80);
			this.groupBoxCymeZa.TabIndex = 44;
			this.groupBoxCymeZa.TabStop = false;
			this.groupBoxCymeZa.Text = "Prihlasovanie na školské www stránky";
			// 
			// btnLoginZmen
			// 
			this.btnLoginZmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoginZmen.Location = new System.Drawing.Point(556, 48);
			this.btnLoginZmen.Name = "btnLoginZmen";
			this.btnLoginZmen.Size = new System.Drawing.Size(120, 20);
			this.btnLoginZmen.TabIndex = 19;
			this.btnLoginZmen.Text = "Zmeniť";
			this.btnLoginZmen.Click += new System.EventHandler(this.btnLoginZmen_Click);
			// 
			// btnLoginGeneruj
			// 
			this.btnLoginGeneruj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoginGeneruj.Location = new System.Drawing.Point(556, 24);
			this.btnLoginGeneruj.Name = "btnLoginGeneruj";
			this.btnLoginGeneruj.Size = new System.Drawing.Size(120, 20);
			this.btnLoginGeneruj.TabIndex = 18;
			this.btnLoginGeneruj.Text = "Vygenerovať";
			this.btnLoginGeneruj.Click += new System.EventHandler(this.btnLoginGeneruj_Click);
			// 
			// editwwwlogin
			// 
			this.editwwwlogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editwwwlogin.Location = new System.Drawing.Point(160, 24);
			this.editwwwlogin.Name = "editwwwlogin";
			this.editwwwlogin.Size = new System.Drawing.Size(364, 20);
			this.editwwwlogin.TabIndex = 15;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(16, 48);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(136, 16);
			this.label26.TabIndex = 16;
			this.label26.Text = "Prihlasovacie heslo:";
			// 
			// editwwwheslo
			// 
			this.editwwwheslo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editwwwheslo.Location = new System.Drawing.Point(160, 48);
			this.editwwwheslo.Name = "editwwwheslo";
			this.editwwwheslo.Size = new System.Drawing.Size(364, 20);
			this.editwwwheslo.TabIndex = 17;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(16, 24);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(136, 16);
			this.label27.TabIndex = 14;
			this.label27.Text = "Prihlasovacie meno:";
			// 
			// editMail
			// 
			this.editMail.Location = new System.Drawing.Point(110, 209);
			this.editMail.Name = "editMail";
			this.editMail.Size = new System.Drawing.Size(244, 20);
			this.editMail.TabIndex = 14;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.Location = new System.Drawing.Point(14, 210);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(88, 16);
			this.label24.TabIndex = 42;
			this.label24.Text = "E-mail:";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editMobil
			// 
			this.editMobil.Location = new System.Drawing.Point(110, 177);
			this.editMobil.Name = "editMobil";
			this.editMobil.Size = new System.Drawing.Size(152, 20);
			this.editMobil.TabIndex = 12;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(14, 178);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(88, 16);
			this.label17.TabIndex = 40;
			this.label17.Text = "Mobil:";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editTelDomov
			// 
			this.editTelDomov.Location = new System.Drawing.Point(110, 153);
			this.editTelDomov.Name = "editTelDomov";
			this.editTelDomov.Size = new System.Drawing.Size(152, 20);
			this.editTelDomov.TabIndex = 10;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Location = new System.Drawing.Point(14, 154);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(88, 16);
			this.label16.TabIndex = 38;
			this.label16.Text = "Telefón domov:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editTel
			// 
			this.editTel.Location = new System.Drawing.Point(110, 129);
			this.editTel.Name = "editTel";
			this.editTel.Size = new System.Drawing.Size(152, 20);
			this.editTel.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(14, 130);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 36;
			this.label6.Text = "Telefón práca:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editMesto
			// 
			this.editMesto.Location = new System.Drawing.Point(110, 71);
			this.editMesto.Name = "editMesto";
			this.editMesto.Size = new System.Drawing.Size(244, 20);
			this.editMesto.TabIndex = 6;
			// 
			// labelMesto
			// 
			this.labelMesto.BackColor = System.Drawing.Color.Transparent;
			this.labelMesto.Location = new System.Drawing.Point(14, 72);
			this.labelMesto.Name = "labelMesto";
			this.labelMesto.Size = new System.Drawing.Size(88, 16);
			this.labelMesto.TabIndex = 34;
			this.labelMesto.Text = "Mesto:";
			this.labelMesto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editPSC
			// 
			this.editPSC.Location = new System.Drawing.Point(110, 44);
			this.editPSC.Name = "editPSC";
			this.editPSC.Size = new System.Drawing.Size(81, 20);
			this.editPSC.TabIndex = 4;
			this.editPSC.TextChanged += new System.EventHandler(this.editPSC_TextChanged);
			// 
			// labelPSC
			// 
			this.labelPSC.BackColor = System.Drawing.Color.Transparent;
			this.labelPSC.Location = new System.Drawing.Point(14, 45);
			this.labelPSC.Name = "labelPSC";
			this.labelPSC.Size = new System.Drawing.Size(88, 16);
			this.labelPSC.TabIndex = 32;
			this.labelPSC.Text = "PSČ:";
			this.labelPSC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editUlica
			// 
			this.editUlica.Location = new System.Drawing.Point(110, 17);
			this.editUlica.Name = "editUlica";
			this.editUlica.Size = new System.Drawing.Size(244, 20);
			this.editUlica.TabIndex = 2;
			// 
			// labelUlica
			// 
			this.labelUlica.BackColor = System.Drawing.Color.Transparent;
			this.labelUlica.Location = new System.Drawing.Point(14, 18);
			this.labelUlica.Name = "labelUlica";
			this.labelUlica.Size = new System.Drawing.Size(88, 16);
			this.labelUlica.TabIndex = 30;
			this.labelUlica.Text = "Ulica:";
			this.labelUlica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkCanLogin
			// 
			this.checkCanLogin.BackColor = System.Drawing.Color.Transparent;
			this.checkCanLogin.Location = new System.Drawing.Point(15, 9);
			this.checkCanLogin.Name = "checkCanLogin";
			this.checkCanLogin.Size = new System.Drawing.Size(216, 16);
			this.checkCanLogin.TabIndex = 26;
			this.checkCanLogin.Text = "Môže sa prihlásiť do agendy";
			this.checkCanLogin.UseVisualStyleBackColor = false;
			this.checkCanLogin.CheckedChanged += new System.EventHandler(this.checkCanLogin_CheckedChanged);
			// 
			// groupBoxAdmin
			// 
			this.groupBoxAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAdmin.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxAdmin.Controls.Add(this.comboUcitelPresunPrav);
			this.groupBoxAdmin.Controls.Add(this.btnPresunutPrava);
			this.groupBoxAdmin.Controls.Add(this.btnZmazatVsetko);
			this.groupBoxAdmin.Controls.Add(this.btnOsnovaHodin);
			this.groupBoxAdmin.Controls.Add(this.lblHeslo);
			this.groupBoxAdmin.Controls.Add(this.lblHeslo2);
			this.groupBoxAdmin.Controls.Add(this.editHeslo);
			this.groupBoxAdmin.Controls.Add(this.editHeslo2);
			this.groupBoxAdmin.Controls.Add(this.listPrava);
			this.groupBoxAdmin.Controls.Add(this.lblListPrava);
			this.groupBoxAdmin.Controls.Add(this.btnPridaj);
			this.groupBoxAdmin.Controls.Add(this.btnZmazat);
			this.groupBoxAdmin.Location = new System.Drawing.Point(7, 9);
			this.groupBoxAdmin.Name = "groupBoxAdmin";
			this.groupBoxAdmin.Size = new System.Drawing.Size(735, 389);
			this.groupBoxAdmin.TabIndex = 0;
			this.groupBoxAdmin.TabStop = false;
			// 
			// comboUcitelPresunPrav
			// 
			this.comboUcitelPresunPrav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			comboUcitelPresunPrav_DesignTimeLayout.LayoutString = resources.GetString("comboUcitelPresunPrav_DesignTimeLayout.LayoutString");
			this.comboUcitelPresunPrav.DesignTimeLayout = comboUcitelPresunPrav_DesignTimeLayout;
			this.comboUcitelPresunPrav.Location = new System.Drawing.Point(534, 38);
			this.comboUcitelPresunPrav.Name = "comboUcitelPresunPrav";
			this.comboUcitelPresunPrav.SelectedIndex = -1;
			this.comboUcitelPresunPrav.SelectedItem = null;
			this.comboUcitelPresunPrav.Size = new System.Drawing.Size(192, 20);
			this.comboUcitelPresunPrav.TabIndex = 45;
			this.comboUcitelPresunPrav.Visible = false;
			// 
			// btnPresunutPrava
			// 
			this.btnPresunutPrava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPresunutPrava.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.btnPresunutPrava.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPresunutPrava.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPresunutPrava.Location = new System.Drawing.Point(534, 8);
			this.btnPresunutPrava.Name = "btnPresunutPrava";
			this.btnPresunutPrava.Size = new System.Drawing.Size(192, 24);
			this.btnPresunutPrava.TabIndex = 42;
			this.btnPresunutPrava.Text = "Presunúť práva inému učiteľovi";
			this.btnPresunutPrava.UseVisualStyleBackColor = false;
			this.btnPresunutPrava.Click += new System.EventHandler(this.btnPresunutPrava_Click);
			// 
			// btnZmazatVsetko
			// 
			this.btnZmazatVsetko.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnZmazatVsetko.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.btnZmazatVsetko.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnZmazatVsetko.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZmazatVsetko.Location = new System.Drawing.Point(224, 356);
			this.btnZmazatVsetko.Name = "btnZmazatVsetko";
			this.btnZmazatVsetko.Size = new System.Drawing.Size(167, 24);
			this.btnZmazatVsetko.TabIndex = 42;
			this.btnZmazatVsetko.Text = "Zmaž všetky pridelené práva";
			this.btnZmazatVsetko.UseVisualStyleBackColor = false;
			this.btnZmazatVsetko.Click += new System.EventHandler(this.btnZmazatVsetko_Click);
			// 
			// btnOsnovaHodin
			// 
			this.btnOsnovaHodin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOsnovaHodin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.btnOsnovaHodin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOsnovaHodin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOsnovaHodin.Location = new System.Drawing.Point(534, 356);
			this.btnOsnovaHodin.Name = "btnOsnovaHodin";
			this.btnOsnovaHodin.Size = new System.Drawing.Size(192, 24);
			this.btnOsnovaHodin.TabIndex = 44;
			this.btnOsnovaHodin.Text = "Osnova hodín - práva";
			this.btnOsnovaHodin.UseVisualStyleBackColor = false;
			this.btnOsnovaHodin.Click += new System.EventHandler(this.btnOsnovaHodin_Click);
			// 
			// lblHeslo
			// 
			this.lblHeslo.Location = new System.Drawing.Point(16, 32);
			this.lblHeslo.Name = "lblHeslo";
			this.lblHeslo.Size = new System.Drawing.Size(88, 16);
			this.lblHeslo.TabIndex = 33;
			this.lblHeslo.Text = "Heslo:";
			// 
			// lblHeslo2
			// 
			this.lblHeslo2.Location = new System.Drawing.Point(216, 32);
			this.lblHeslo2.Name = "lblHeslo2";
			this.lblHeslo2.Size = new System.Drawing.Size(88, 16);
			this.lblHeslo2.TabIndex = 35;
			this.lblHeslo2.Text = "Heslo kontrola:";
			// 
			// editHeslo
			// 
			this.editHeslo.Location = new System.Drawing.Point(112, 32);
			this.editHeslo.Name = "editHeslo";
			this.editHeslo.PasswordChar = '*';
			this.editHeslo.Size = new System.Drawing.Size(72, 20);
			this.editHeslo.TabIndex = 34;
			this.editHeslo.Text = "editHeslo";
			// 
			// editHeslo2
			// 
			this.editHeslo2.Location = new System.Drawing.Point(312, 32);
			this.editHeslo2.Name = "editHeslo2";
			this.editHeslo2.PasswordChar = '*';
			this.editHeslo2.Size = new System.Drawing.Size(72, 20);
			this.editHeslo2.TabIndex = 36;
			// 
			// listPrava
			// 
			this.listPrava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listPrava.FullRowSelect = true;
			this.listPrava.Location = new System.Drawing.Point(16, 72);
			this.listPrava.Name = "listPrava";
			this.listPrava.Size = new System.Drawing.Size(710, 278);
			this.listPrava.TabIndex = 38;
			this.listPrava.UseCompatibleStateImageBehavior = false;
			// 
			// lblListPrava
			// 
			this.lblListPrava.Location = new System.Drawing.Point(16, 56);
			this.lblListPrava.Name = "lblListPrava";
			this.lblListPrava.Size = new System.Drawing.Size(168, 16);
			this.lblListPrava.TabIndex = 37;
			this.lblListPrava.Text = "Používateľské práva:";
			// 
			// btnPridaj
			// 
			this.btnPridaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPridaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.btnPridaj.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPridaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPridaj.Location = new System.Drawing.Point(16, 356);
			this.btnPridaj.Name = "btnPridaj";
			this.btnPridaj.Size = new System.Drawing.Size(96, 24);
			this.btnPridaj.TabIndex = 39;
			this.btnPridaj.Text = "Pridaj";
			this.btnPridaj.UseVisualStyleBackColor = false;
			this.btnPridaj.Click += new System.EventHandler(this.btnPridaj_Click);
			// 
			// btnZmazat
			// 
			this.btnZmazat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnZmazat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.btnZmazat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnZmazat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZmazat.Location = new System.Drawing.Point(120, 356);
			this.btnZmazat.Name = "btnZmazat";
			this.btnZmazat.Size = new System.Drawing.Size(96, 24);
			this.btnZmazat.TabIndex = 40;
			this.btnZmazat.Text = "Zmaž";
			this.btnZmazat.UseVisualStyleBackColor = false;
			this.btnZmazat.Click += new System.EventHandler(this.btnZmazat_Click);
			// 
			// btnPomenovatHodnoty
			// 
			this.btnPomenovatHodnoty.BackColor = System.Drawing.Color.Transparent;
			this.btnPomenovatHodnoty.Location = new System.Drawing.Point(47, 309);
			this.btnPomenovatHodnoty.Name = "btnPomenovatHodnoty";
			this.btnPomenovatHodnoty.Size = new System.Drawing.Size(200, 23);
			this.btnPomenovatHodnoty.TabIndex = 27;
			this.btnPomenovatHodnoty.Text = "Pomenovať jednotlivé polia";
			this.btnPomenovatHodnoty.UseVisualStyleBackColor = false;
			this.btnPomenovatHodnoty.Click += new System.EventHandler(this.btnPomenovatHodnoty_Click);
			// 
			// txtUser5
			// 
			this.txtUser5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUser5.Location = new System.Drawing.Point(183, 197);
			this.txtUser5.Name = "txtUser5";
			this.txtUser5.Size = new System.Drawing.Size(495, 20);
			this.txtUser5.TabIndex = 26;
			this.txtUser5.Text = "textBox1";
			// 
			// txtUser4
			// 
			this.txtUser4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUser4.Location = new System.Drawing.Point(183, 173);
			this.txtUser4.Name = "txtUser4";
			this.txtUser4.Size = new System.Drawing.Size(495, 20);
			this.txtUser4.TabIndex = 25;
			this.txtUser4.Text = "textBox1";
			// 
			// txtUser3
			// 
			this.txtUser3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUser3.Location = new System.Drawing.Point(183, 149);
			this.txtUser3.Name = "txtUser3";
			this.txtUser3.Size = new System.Drawing.Size(495, 20);
			this.txtUser3.TabIndex = 24;
			this.txtUser3.Text = "textBox1";
			// 
			// txtUser2
			// 
			this.txtUser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUser2.Location = new System.Drawing.Point(183, 125);
			this.txtUser2.Name = "txtUser2";
			this.txtUser2.Size = new System.Drawing.Size(495, 20);
			this.txtUser2.TabIndex = 23;
			this.txtUser2.Text = "textBox1";
			// 
			// txtUser1
			// 
			this.txtUser1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUser1.Location = new System.Drawing.Point(183, 101);
			this.txtUser1.Name = "txtUser1";
			this.txtUser1.Size = new System.Drawing.Size(495, 20);
			this.txtUser1.TabIndex = 22;
			this.txtUser1.Text = "textBox1";
			// 
			// label_u5
			// 
			this.label_u5.BackColor = System.Drawing.Color.Transparent;
			this.label_u5.Location = new System.Drawing.Point(47, 197);
			this.label_u5.Name = "label_u5";
			this.label_u5.Size = new System.Drawing.Size(136, 24);
			this.label_u5.TabIndex = 21;
			this.label_u5.Text = "label2";
			// 
			// label_u4
			// 
			this.label_u4.BackColor = System.Drawing.Color.Transparent;
			this.label_u4.Location = new System.Drawing.Point(47, 173);
			this.label_u4.Name = "label_u4";
			this.label_u4.Size = new System.Drawing.Size(136, 24);
			this.label_u4.TabIndex = 20;
			this.label_u4.Text = "label2";
			// 
			// label_u3
			// 
			this.label_u3.BackColor = System.Drawing.Color.Transparent;
			this.label_u3.Location = new System.Drawing.Point(47, 149);
			this.label_u3.Name = "label_u3";
			this.label_u3.Size = new System.Drawing.Size(136, 24);
			this.label_u3.TabIndex = 19;
			this.label_u3.Text = "label2";
			// 
			// label_u2
			// 
			this.label_u2.BackColor = System.Drawing.Color.Transparent;
			this.label_u2.Location = new System.Drawing.Point(47, 125);
			this.label_u2.Name = "label_u2";
			this.label_u2.Size = new System.Drawing.Size(136, 24);
			this.label_u2.TabIndex = 18;
			this.label_u2.Text = "label2";
			// 
			// label_u1
			// 
			this.label_u1.BackColor = System.Drawing.Color.Transparent;
			this.label_u1.Location = new System.Drawing.Point(47, 101);
			this.label_u1.Name = "label_u1";
			this.label_u1.Size = new System.Drawing.Size(136, 24);
			this.label_u1.TabIndex = 17;
			this.label_u1.Text = "label2";
			// 
			// label23
			// 
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Location = new System.Drawing.Point(23, 21);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(679, 48);
			this.label23.TabIndex = 16;
			this.label23.Text = resources.GetString("label23.Text");
			// 
			// controlPristupEditor
			// 
			this.controlPristupEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.controlPristupEditor.Location = new System.Drawing.Point(8, 6);
			this.controlPristupEditor.Name = "controlPristupEditor";
			this.controlPristupEditor.Size = new System.Drawing.Size(735, 397);
			this.controlPristupEditor.TabIndex = 0;
			// 
			// editStupenVzdelania
			// 
			this.editStupenVzdelania.BackColor = System.Drawing.Color.Transparent;
			this.editStupenVzdelania.KodID = "";
			this.editStupenVzdelania.Location = new System.Drawing.Point(108, 190);
			this.editStupenVzdelania.Name = "editStupenVzdelania";
			this.editStupenVzdelania.Size = new System.Drawing.Size(120, 24);
			this.editStupenVzdelania.TabIndex = 13;
			// 
			// labelStupenVzdelania
			// 
			this.labelStupenVzdelania.BackColor = System.Drawing.Color.Transparent;
			this.labelStupenVzdelania.Location = new System.Drawing.Point(12, 192);
			this.labelStupenVzdelania.Name = "labelStupenVzdelania";
			this.labelStupenVzdelania.Size = new System.Drawing.Size(96, 16);
			this.labelStupenVzdelania.TabIndex = 65;
			this.labelStupenVzdelania.Text = "Stupeň vzdelania:";
			// 
			// editRozsahPrace
			// 
			this.editRozsahPrace.Location = new System.Drawing.Point(292, 254);
			this.editRozsahPrace.Name = "editRozsahPrace";
			this.editRozsahPrace.Size = new System.Drawing.Size(64, 20);
			this.editRozsahPrace.TabIndex = 63;
			// 
			// labelRozsahPrace
			// 
			this.labelRozsahPrace.BackColor = System.Drawing.Color.Transparent;
			this.labelRozsahPrace.Location = new System.Drawing.Point(12, 254);
			this.labelRozsahPrace.Name = "labelRozsahPrace";
			this.labelRozsahPrace.Size = new System.Drawing.Size(264, 16);
			this.labelRozsahPrace.TabIndex = 64;
			this.labelRozsahPrace.Text = "Ustanovený rozsah výchovno-vzdelávacej práce:";
			this.labelRozsahPrace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboPracovnaTrieda
			// 
			this.comboPracovnaTrieda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPracovnaTrieda.Location = new System.Drawing.Point(500, 270);
			this.comboPracovnaTrieda.Name = "comboPracovnaTrieda";
			this.comboPracovnaTrieda.Size = new System.Drawing.Size(121, 21);
			this.comboPracovnaTrieda.TabIndex = 59;
			this.comboPracovnaTrieda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboPlatovaTrieda_KeyDown);
			// 
			// labelPracovnaTrieda
			// 
			this.labelPracovnaTrieda.BackColor = System.Drawing.Color.Transparent;
			this.labelPracovnaTrieda.Location = new System.Drawing.Point(388, 270);
			this.labelPracovnaTrieda.Name = "labelPracovnaTrieda";
			this.labelPracovnaTrieda.Size = new System.Drawing.Size(100, 16);
			this.labelPracovnaTrieda.TabIndex = 62;
			this.labelPracovnaTrieda.Text = "Pracovná trieda:";
			// 
			// labelSkola
			// 
			this.labelSkola.BackColor = System.Drawing.Color.Transparent;
			this.labelSkola.Location = new System.Drawing.Point(12, 353);
			this.labelSkola.Name = "labelSkola";
			this.labelSkola.Size = new System.Drawing.Size(88, 16);
			this.labelSkola.TabIndex = 61;
			this.labelSkola.Text = "Škola:";
			// 
			// comboSkoly
			// 
			comboSkoly_DesignTimeLayout.LayoutString = resources.GetString("comboSkoly_DesignTimeLayout.LayoutString");
			this.comboSkoly.DesignTimeLayout = comboSkoly_DesignTimeLayout;
			this.comboSkoly.Location = new System.Drawing.Point(108, 350);
			this.comboSkoly.Name = "comboSkoly";
			this.comboSkoly.SelectedIndex = -1;
			this.comboSkoly.SelectedItem = null;
			this.comboSkoly.Size = new System.Drawing.Size(248, 20);
			this.comboSkoly.TabIndex = 60;
			this.comboSkoly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
			// 
			// comboPlnyUvazok
			// 
			this.comboPlnyUvazok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPlnyUvazok.DropDownWidth = 200;
			this.comboPlnyUvazok.Location = new System.Drawing.Point(180, 222);
			this.comboPlnyUvazok.Name = "comboPlnyUvazok";
			this.comboPlnyUvazok.Size = new System.Drawing.Size(176, 21);
			this.comboPlnyUvazok.TabIndex = 19;
			// 
			// checkUcitelMS
			// 
			this.checkUcitelMS.BackColor = System.Drawing.Color.Transparent;
			this.checkUcitelMS.Location = new System.Drawing.Point(388, 358);
			this.checkUcitelMS.Name = "checkUcitelMS";
			this.checkUcitelMS.Size = new System.Drawing.Size(264, 24);
			this.checkUcitelMS.TabIndex = 59;
			this.checkUcitelMS.Text = "Učiteľ iba na materskej škole";
			this.checkUcitelMS.UseVisualStyleBackColor = false;
			// 
			// comboPlatovaTrieda
			// 
			this.comboPlatovaTrieda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPlatovaTrieda.Location = new System.Drawing.Point(500, 238);
			this.comboPlatovaTrieda.Name = "comboPlatovaTrieda";
			this.comboPlatovaTrieda.Size = new System.Drawing.Size(121, 21);
			this.comboPlatovaTrieda.TabIndex = 58;
			this.comboPlatovaTrieda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboPlatovaTrieda_KeyDown);
			// 
			// labelPlatovaTrieda
			// 
			this.labelPlatovaTrieda.BackColor = System.Drawing.Color.Transparent;
			this.labelPlatovaTrieda.Location = new System.Drawing.Point(388, 240);
			this.labelPlatovaTrieda.Name = "labelPlatovaTrieda";
			this.labelPlatovaTrieda.Size = new System.Drawing.Size(100, 16);
			this.labelPlatovaTrieda.TabIndex = 57;
			this.labelPlatovaTrieda.Text = "Platová trieda:";
			// 
			// btnFotka
			// 
			this.btnFotka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFotka.BackColor = System.Drawing.Color.Transparent;
			this.btnFotka.Location = new System.Drawing.Point(531, 14);
			this.btnFotka.Name = "btnFotka";
			this.btnFotka.Size = new System.Drawing.Size(208, 176);
			this.btnFotka.TabIndex = 56;
			this.btnFotka.UseVisualStyleBackColor = false;
			this.btnFotka.Click += new System.EventHandler(this.btnFotka_Click);
			// 
			// label30
			// 
			this.label30.BackColor = System.Drawing.Color.Transparent;
			this.label30.Location = new System.Drawing.Point(12, 318);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(112, 16);
			this.label30.TabIndex = 55;
			this.label30.Text = "Typ zamestnanca:";
			// 
			// comboZamestnanecTyp
			// 
			comboZamestnanecTyp_DesignTimeLayout.LayoutString = resources.GetString("comboZamestnanecTyp_DesignTimeLayout.LayoutString");
			this.comboZamestnanecTyp.DesignTimeLayout = comboZamestnanecTyp_DesignTimeLayout;
			this.comboZamestnanecTyp.Location = new System.Drawing.Point(124, 318);
			this.comboZamestnanecTyp.Name = "comboZamestnanecTyp";
			this.comboZamestnanecTyp.SelectedIndex = -1;
			this.comboZamestnanecTyp.SelectedItem = null;
			this.comboZamestnanecTyp.Size = new System.Drawing.Size(120, 20);
			this.comboZamestnanecTyp.TabIndex = 23;
			// 
			// labelPohlavie
			// 
			this.labelPohlavie.BackColor = System.Drawing.Color.Transparent;
			this.labelPohlavie.Location = new System.Drawing.Point(244, 40);
			this.labelPohlavie.Name = "labelPohlavie";
			this.labelPohlavie.Size = new System.Drawing.Size(112, 16);
			this.labelPohlavie.TabIndex = 53;
			this.labelPohlavie.Text = "Pohlavie:";
			// 
			// comboPohlavie
			// 
			comboPohlavie_DesignTimeLayout.LayoutString = resources.GetString("comboPohlavie_DesignTimeLayout.LayoutString");
			this.comboPohlavie.DesignTimeLayout = comboPohlavie_DesignTimeLayout;
			this.comboPohlavie.Location = new System.Drawing.Point(360, 38);
			this.comboPohlavie.Name = "comboPohlavie";
			this.comboPohlavie.SelectedIndex = -1;
			this.comboPohlavie.SelectedItem = null;
			this.comboPohlavie.Size = new System.Drawing.Size(96, 20);
			this.comboPohlavie.TabIndex = 9;
			// 
			// checkMaterska
			// 
			this.checkMaterska.BackColor = System.Drawing.Color.Transparent;
			this.checkMaterska.Location = new System.Drawing.Point(388, 334);
			this.checkMaterska.Name = "checkMaterska";
			this.checkMaterska.Size = new System.Drawing.Size(264, 24);
			this.checkMaterska.TabIndex = 36;
			this.checkMaterska.Text = "Materská dovolenka";
			this.checkMaterska.UseVisualStyleBackColor = false;
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label28.Location = new System.Drawing.Point(284, 374);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(384, 32);
			this.label28.TabIndex = 38;
			this.label28.Text = "Poznámka: Na kultúrny poukaz majú nárok učitelia, ktorí majú plný úväzok, a sú pe" +
    "dagogickí pracovníci (s neprerušeným zamestnaneckým pomerom).";
			this.label28.Visible = false;
			// 
			// editCisloKarty
			// 
			this.editCisloKarty.Location = new System.Drawing.Point(500, 206);
			this.editCisloKarty.Name = "editCisloKarty";
			this.editCisloKarty.Size = new System.Drawing.Size(152, 20);
			this.editCisloKarty.TabIndex = 28;
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Location = new System.Drawing.Point(452, 208);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(40, 16);
			this.label25.TabIndex = 49;
			this.label25.Text = "IČ:";
			// 
			// checkPrerusenie
			// 
			this.checkPrerusenie.BackColor = System.Drawing.Color.Transparent;
			this.checkPrerusenie.Location = new System.Drawing.Point(388, 310);
			this.checkPrerusenie.Name = "checkPrerusenie";
			this.checkPrerusenie.Size = new System.Drawing.Size(264, 24);
			this.checkPrerusenie.TabIndex = 34;
			this.checkPrerusenie.Text = "Prerušenie práce (iné ako materská dovolenka)";
			this.checkPrerusenie.UseVisualStyleBackColor = false;
			// 
			// editUvazok
			// 
			this.editUvazok.Location = new System.Drawing.Point(108, 222);
			this.editUvazok.Name = "editUvazok";
			this.editUvazok.Size = new System.Drawing.Size(64, 20);
			this.editUvazok.TabIndex = 18;
			this.editUvazok.Text = "uvazok";
			// 
			// labelUvazok
			// 
			this.labelUvazok.BackColor = System.Drawing.Color.Transparent;
			this.labelUvazok.Location = new System.Drawing.Point(12, 222);
			this.labelUvazok.Name = "labelUvazok";
			this.labelUvazok.Size = new System.Drawing.Size(104, 16);
			this.labelUvazok.TabIndex = 44;
			this.labelUvazok.Text = "Týždenný úväzok:";
			this.labelUvazok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editSkratka
			// 
			this.editSkratka.Location = new System.Drawing.Point(108, 14);
			this.editSkratka.Name = "editSkratka";
			this.editSkratka.Size = new System.Drawing.Size(120, 20);
			this.editSkratka.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(12, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 42;
			this.label5.Text = "Skratka:";
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(12, 286);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(96, 16);
			this.label18.TabIndex = 39;
			this.label18.Text = "Učebňa / kabinet:";
			// 
			// comboUcebna
			// 
			comboUcebna_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna_DesignTimeLayout.LayoutString");
			this.comboUcebna.DesignTimeLayout = comboUcebna_DesignTimeLayout;
			this.comboUcebna.Location = new System.Drawing.Point(124, 286);
			this.comboUcebna.Name = "comboUcebna";
			this.comboUcebna.SelectedIndex = -1;
			this.comboUcebna.SelectedItem = null;
			this.comboUcebna.Size = new System.Drawing.Size(120, 20);
			this.comboUcebna.TabIndex = 22;
			this.comboUcebna.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucebna_keyDown);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(12, 63);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 37;
			this.label4.Text = "Dátum narodenia:";
			// 
			// comboDatNarodenia
			// 
			this.comboDatNarodenia.Location = new System.Drawing.Point(108, 62);
			this.comboDatNarodenia.Name = "comboDatNarodenia";
			this.comboDatNarodenia.NullButtonText = "Žiaden";
			this.comboDatNarodenia.Size = new System.Drawing.Size(120, 20);
			this.comboDatNarodenia.TabIndex = 3;
			this.comboDatNarodenia.TodayButtonText = "Dnes";
			this.comboDatNarodenia.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			// 
			// editPoistenie
			// 
			this.editPoistenie.Location = new System.Drawing.Point(360, 118);
			this.editPoistenie.Name = "editPoistenie";
			this.editPoistenie.Size = new System.Drawing.Size(143, 20);
			this.editPoistenie.TabIndex = 12;
			this.editPoistenie.Text = "editPoistenie";
			// 
			// labelPoistenie
			// 
			this.labelPoistenie.BackColor = System.Drawing.Color.Transparent;
			this.labelPoistenie.Location = new System.Drawing.Point(244, 121);
			this.labelPoistenie.Name = "labelPoistenie";
			this.labelPoistenie.Size = new System.Drawing.Size(112, 16);
			this.labelPoistenie.TabIndex = 34;
			this.labelPoistenie.Text = "Číslo poistenia:";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(12, 163);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(87, 16);
			this.label9.TabIndex = 33;
			this.label9.Text = "Titul po:";
			// 
			// comboTitulPo
			// 
			comboTitulPo_DesignTimeLayout.LayoutString = resources.GetString("comboTitulPo_DesignTimeLayout.LayoutString");
			this.comboTitulPo.DesignTimeLayout = comboTitulPo_DesignTimeLayout;
			this.comboTitulPo.Location = new System.Drawing.Point(108, 160);
			this.comboTitulPo.Name = "comboTitulPo";
			this.comboTitulPo.SelectedIndex = -1;
			this.comboTitulPo.SelectedItem = null;
			this.comboTitulPo.Size = new System.Drawing.Size(96, 20);
			this.comboTitulPo.TabIndex = 7;
			this.comboTitulPo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(12, 137);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 16);
			this.label10.TabIndex = 31;
			this.label10.Text = "Titul pred:";
			// 
			// comboTitulPred
			// 
			comboTitulPred_DesignTimeLayout.LayoutString = resources.GetString("comboTitulPred_DesignTimeLayout.LayoutString");
			this.comboTitulPred.DesignTimeLayout = comboTitulPred_DesignTimeLayout;
			this.comboTitulPred.Location = new System.Drawing.Point(108, 135);
			this.comboTitulPred.Name = "comboTitulPred";
			this.comboTitulPred.SelectedIndex = -1;
			this.comboTitulPred.SelectedItem = null;
			this.comboTitulPred.Size = new System.Drawing.Size(96, 20);
			this.comboTitulPred.TabIndex = 6;
			this.comboTitulPred.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
			// 
			// editCisloPasu
			// 
			this.editCisloPasu.Location = new System.Drawing.Point(108, 110);
			this.editCisloPasu.Name = "editCisloPasu";
			this.editCisloPasu.Size = new System.Drawing.Size(120, 20);
			this.editCisloPasu.TabIndex = 5;
			this.editCisloPasu.Text = "editCisloPasu";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(12, 112);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(88, 16);
			this.label11.TabIndex = 28;
			this.label11.Text = "Číslo pasu:";
			// 
			// editCisloOP
			// 
			this.editCisloOP.Location = new System.Drawing.Point(108, 86);
			this.editCisloOP.Name = "editCisloOP";
			this.editCisloOP.Size = new System.Drawing.Size(120, 20);
			this.editCisloOP.TabIndex = 4;
			this.editCisloOP.Text = "cisloOP";
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(12, 88);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(88, 16);
			this.label12.TabIndex = 26;
			this.label12.Text = "Číslo OP:";
			// 
			// editRodneCislo
			// 
			this.editRodneCislo.Location = new System.Drawing.Point(108, 38);
			this.editRodneCislo.Name = "editRodneCislo";
			this.editRodneCislo.Size = new System.Drawing.Size(120, 20);
			this.editRodneCislo.TabIndex = 2;
			this.editRodneCislo.Validating += new System.ComponentModel.CancelEventHandler(this.editRodneCislo_Validating);
			// 
			// labelRodCislo
			// 
			this.labelRodCislo.BackColor = System.Drawing.Color.Transparent;
			this.labelRodCislo.Location = new System.Drawing.Point(12, 40);
			this.labelRodCislo.Name = "labelRodCislo";
			this.labelRodCislo.Size = new System.Drawing.Size(88, 16);
			this.labelRodCislo.TabIndex = 24;
			this.labelRodCislo.Text = "Rodné číslo:";
			// 
			// editRodnePriezvisko
			// 
			this.editRodnePriezvisko.Location = new System.Drawing.Point(360, 14);
			this.editRodnePriezvisko.Name = "editRodnePriezvisko";
			this.editRodnePriezvisko.Size = new System.Drawing.Size(144, 20);
			this.editRodnePriezvisko.TabIndex = 8;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(244, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(112, 16);
			this.label14.TabIndex = 22;
			this.label14.Text = "Rodné priezvisko:";
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(168, 472);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 8;
			this.btnPrev.Text = "&Predch.";
			this.btnPrev.UseVisualStyleBackColor = false;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(272, 472);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 9;
			this.btnNext.Text = "Ď&alší";
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// checkCiselniky
			// 
			this.checkCiselniky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkCiselniky.Location = new System.Drawing.Point(645, 11);
			this.checkCiselniky.Name = "checkCiselniky";
			this.checkCiselniky.Size = new System.Drawing.Size(218, 16);
			this.checkCiselniky.TabIndex = 12;
			this.checkCiselniky.Text = "Zobrazovať číselníky";
			this.checkCiselniky.Visible = false;
			this.checkCiselniky.CheckedChanged += new System.EventHandler(this.checkCiselniky_CheckedChanged);
			// 
			// checkShowLabelCisla
			// 
			this.checkShowLabelCisla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkShowLabelCisla.Location = new System.Drawing.Point(645, 30);
			this.checkShowLabelCisla.Name = "checkShowLabelCisla";
			this.checkShowLabelCisla.Size = new System.Drawing.Size(218, 16);
			this.checkShowLabelCisla.TabIndex = 13;
			this.checkShowLabelCisla.Text = "Zobrazovať poradové čísla políčok";
			this.checkShowLabelCisla.Visible = false;
			this.checkShowLabelCisla.CheckedChanged += new System.EventHandler(this.checkShowLabelCisla_CheckedChanged);
			// 
			// comboRegister
			// 
			this.comboRegister.DisplayMember = "Text";
			this.comboRegister.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRegister.DropDownWidth = 350;
			this.comboRegister.ItemHeight = 14;
			this.comboRegister.Location = new System.Drawing.Point(395, 24);
			this.comboRegister.MaxDropDownItems = 30;
			this.comboRegister.Name = "comboRegister";
			this.comboRegister.Size = new System.Drawing.Size(121, 20);
			this.comboRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.comboRegister.TabIndex = 14;
			this.comboRegister.SelectedIndexChanged += new System.EventHandler(this.comboRegister_SelectedIndexChanged);
			// 
			// labelRegister
			// 
			this.labelRegister.Location = new System.Drawing.Point(387, 8);
			this.labelRegister.Name = "labelRegister";
			this.labelRegister.Size = new System.Drawing.Size(128, 16);
			this.labelRegister.TabIndex = 15;
			this.labelRegister.Text = "Register zamestnancov:";
			// 
			// labelAbout
			// 
			this.labelAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAbout.Location = new System.Drawing.Point(528, 12);
			this.labelAbout.Name = "labelAbout";
			this.labelAbout.Size = new System.Drawing.Size(348, 32);
			this.labelAbout.TabIndex = 16;
			// 
			// superTab
			// 
			this.superTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.superTab.BackColor = System.Drawing.Color.White;
			this.superTab.CloseButtonOnTabsAlwaysDisplayed = false;
			this.superTab.ControlBox.CloseBox.Name = "";
			this.superTab.ControlBox.MenuBox.Name = "";
			this.superTab.ControlBox.Name = "";
			this.superTab.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTab.ControlBox.MenuBox,
            this.superTab.ControlBox.CloseBox});
			this.superTab.ControlBox.Visible = false;
			this.superTab.Controls.Add(this.superTabControlPanelZakladne);
			this.superTab.Controls.Add(this.superTabControlPanelKontakt);
			this.superTab.Controls.Add(this.superTabControlPanelKvalifB1);
			this.superTab.Controls.Add(this.superTabControlPanelRIS);
			this.superTab.Controls.Add(this.superTabControlPanelSkolenia);
			this.superTab.Controls.Add(this.superTabControlPanelKvalifB2);
			this.superTab.Controls.Add(this.superTabControlPanelKvalifC);
			this.superTab.Controls.Add(this.superTabControlPanelAdministracia);
			this.superTab.Controls.Add(this.superTabControlPanelIne);
			this.superTab.Controls.Add(this.superTabControlPanelPristup);
			this.superTab.ForeColor = System.Drawing.Color.Black;
			this.superTab.Location = new System.Drawing.Point(8, 52);
			this.superTab.Name = "superTab";
			this.superTab.ReorderTabsEnabled = false;
			this.superTab.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.superTab.SelectedTabIndex = 0;
			this.superTab.Size = new System.Drawing.Size(864, 412);
			this.superTab.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
			this.superTab.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.superTab.TabIndex = 3;
			this.superTab.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabZakladne,
            this.tabKontakt,
            this.tabKvalifB1,
            this.tabKvalifB2,
            this.tabKvalifC,
            this.tabAdministracia,
            this.tabIne,
            this.tabPristup,
            this.tabSkolenia,
            this.tabRIS});
			this.superTab.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
			this.superTab.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTab_SelectedTabChanged);
			// 
			// superTabControlPanelKontakt
			// 
			this.superTabControlPanelKontakt.Controls.Add(this.editPosta);
			this.superTabControlPanelKontakt.Controls.Add(this.labelPosta);
			this.superTabControlPanelKontakt.Controls.Add(this.groupCipoveKarty);
			this.superTabControlPanelKontakt.Controls.Add(this.labelZobrazovatWWW);
			this.superTabControlPanelKontakt.Controls.Add(this.labelUlica);
			this.superTabControlPanelKontakt.Controls.Add(this.comboWwwHide);
			this.superTabControlPanelKontakt.Controls.Add(this.editUlica);
			this.superTabControlPanelKontakt.Controls.Add(this.labelPSC);
			this.superTabControlPanelKontakt.Controls.Add(this.comboOkresDomov);
			this.superTabControlPanelKontakt.Controls.Add(this.editPSC);
			this.superTabControlPanelKontakt.Controls.Add(this.labelOkres);
			this.superTabControlPanelKontakt.Controls.Add(this.labelMesto);
			this.superTabControlPanelKontakt.Controls.Add(this.comboOkresNarodenia);
			this.superTabControlPanelKontakt.Controls.Add(this.editMesto);
			this.superTabControlPanelKontakt.Controls.Add(this.labelOkresNarodenia);
			this.superTabControlPanelKontakt.Controls.Add(this.label6);
			this.superTabControlPanelKontakt.Controls.Add(this.editMiestoNarodenia);
			this.superTabControlPanelKontakt.Controls.Add(this.editTel);
			this.superTabControlPanelKontakt.Controls.Add(this.labelMiestoNarodenia);
			this.superTabControlPanelKontakt.Controls.Add(this.label16);
			this.superTabControlPanelKontakt.Controls.Add(this.editTelDomov);
			this.superTabControlPanelKontakt.Controls.Add(this.label17);
			this.superTabControlPanelKontakt.Controls.Add(this.groupBoxISIC);
			this.superTabControlPanelKontakt.Controls.Add(this.editMobil);
			this.superTabControlPanelKontakt.Controls.Add(this.groupBoxCymeZa);
			this.superTabControlPanelKontakt.Controls.Add(this.label24);
			this.superTabControlPanelKontakt.Controls.Add(this.editMail);
			this.superTabControlPanelKontakt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelKontakt.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelKontakt.Name = "superTabControlPanelKontakt";
			this.superTabControlPanelKontakt.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelKontakt.TabIndex = 0;
			this.superTabControlPanelKontakt.TabItem = this.tabKontakt;
			// 
			// editPosta
			// 
			this.editPosta.Enabled = false;
			this.editPosta.Location = new System.Drawing.Point(253, 44);
			this.editPosta.Name = "editPosta";
			this.editPosta.Size = new System.Drawing.Size(101, 20);
			this.editPosta.TabIndex = 144;
			// 
			// labelPosta
			// 
			this.labelPosta.Location = new System.Drawing.Point(200, 45);
			this.labelPosta.Name = "labelPosta";
			this.labelPosta.Size = new System.Drawing.Size(47, 16);
			this.labelPosta.TabIndex = 143;
			this.labelPosta.Text = "Pošta:";
			this.labelPosta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupCipoveKarty
			// 
			this.groupCipoveKarty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupCipoveKarty.BackColor = System.Drawing.Color.Transparent;
			this.groupCipoveKarty.Controls.Add(this.kartyCisla);
			this.groupCipoveKarty.Location = new System.Drawing.Point(406, 139);
			this.groupCipoveKarty.Name = "groupCipoveKarty";
			this.groupCipoveKarty.Size = new System.Drawing.Size(327, 90);
			this.groupCipoveKarty.TabIndex = 142;
			this.groupCipoveKarty.TabStop = false;
			this.groupCipoveKarty.Text = "Čipové karty";
			// 
			// kartyCisla
			// 
			this.kartyCisla.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kartyCisla.Location = new System.Drawing.Point(6, 15);
			this.kartyCisla.Name = "kartyCisla";
			this.kartyCisla.Size = new System.Drawing.Size(315, 69);
			this.kartyCisla.TabIndex = 141;
			// 
			// tabKontakt
			// 
			this.tabKontakt.AttachedControl = this.superTabControlPanelKontakt;
			this.tabKontakt.GlobalItem = false;
			this.tabKontakt.Name = "tabKontakt";
			this.tabKontakt.Text = "Kontakt";
			// 
			// superTabControlPanelZakladne
			// 
			this.superTabControlPanelZakladne.Controls.Add(this.comboRodinnyStav);
			this.superTabControlPanelZakladne.Controls.Add(this.labelRodinnyStav);
			this.superTabControlPanelZakladne.Controls.Add(this.comboZdravotnaPoistovna);
			this.superTabControlPanelZakladne.Controls.Add(this.labelZdravotnaPoistovna);
			this.superTabControlPanelZakladne.Controls.Add(this.editUvazok);
			this.superTabControlPanelZakladne.Controls.Add(this.editStupenVzdelania);
			this.superTabControlPanelZakladne.Controls.Add(this.label5);
			this.superTabControlPanelZakladne.Controls.Add(this.label14);
			this.superTabControlPanelZakladne.Controls.Add(this.labelStupenVzdelania);
			this.superTabControlPanelZakladne.Controls.Add(this.editRodnePriezvisko);
			this.superTabControlPanelZakladne.Controls.Add(this.editRozsahPrace);
			this.superTabControlPanelZakladne.Controls.Add(this.labelRodCislo);
			this.superTabControlPanelZakladne.Controls.Add(this.labelRozsahPrace);
			this.superTabControlPanelZakladne.Controls.Add(this.editRodneCislo);
			this.superTabControlPanelZakladne.Controls.Add(this.comboPracovnaTrieda);
			this.superTabControlPanelZakladne.Controls.Add(this.label12);
			this.superTabControlPanelZakladne.Controls.Add(this.labelPracovnaTrieda);
			this.superTabControlPanelZakladne.Controls.Add(this.editCisloOP);
			this.superTabControlPanelZakladne.Controls.Add(this.labelSkola);
			this.superTabControlPanelZakladne.Controls.Add(this.label11);
			this.superTabControlPanelZakladne.Controls.Add(this.comboSkoly);
			this.superTabControlPanelZakladne.Controls.Add(this.editCisloPasu);
			this.superTabControlPanelZakladne.Controls.Add(this.comboPlnyUvazok);
			this.superTabControlPanelZakladne.Controls.Add(this.comboTitulPred);
			this.superTabControlPanelZakladne.Controls.Add(this.checkUcitelMS);
			this.superTabControlPanelZakladne.Controls.Add(this.label10);
			this.superTabControlPanelZakladne.Controls.Add(this.comboPlatovaTrieda);
			this.superTabControlPanelZakladne.Controls.Add(this.comboTitulPo);
			this.superTabControlPanelZakladne.Controls.Add(this.labelPlatovaTrieda);
			this.superTabControlPanelZakladne.Controls.Add(this.label9);
			this.superTabControlPanelZakladne.Controls.Add(this.btnFotka);
			this.superTabControlPanelZakladne.Controls.Add(this.labelPoistenie);
			this.superTabControlPanelZakladne.Controls.Add(this.label30);
			this.superTabControlPanelZakladne.Controls.Add(this.editPoistenie);
			this.superTabControlPanelZakladne.Controls.Add(this.comboZamestnanecTyp);
			this.superTabControlPanelZakladne.Controls.Add(this.comboDatNarodenia);
			this.superTabControlPanelZakladne.Controls.Add(this.labelPohlavie);
			this.superTabControlPanelZakladne.Controls.Add(this.label4);
			this.superTabControlPanelZakladne.Controls.Add(this.comboPohlavie);
			this.superTabControlPanelZakladne.Controls.Add(this.comboUcebna);
			this.superTabControlPanelZakladne.Controls.Add(this.checkMaterska);
			this.superTabControlPanelZakladne.Controls.Add(this.label18);
			this.superTabControlPanelZakladne.Controls.Add(this.label28);
			this.superTabControlPanelZakladne.Controls.Add(this.editSkratka);
			this.superTabControlPanelZakladne.Controls.Add(this.editCisloKarty);
			this.superTabControlPanelZakladne.Controls.Add(this.labelUvazok);
			this.superTabControlPanelZakladne.Controls.Add(this.label25);
			this.superTabControlPanelZakladne.Controls.Add(this.checkPrerusenie);
			this.superTabControlPanelZakladne.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelZakladne.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelZakladne.Name = "superTabControlPanelZakladne";
			this.superTabControlPanelZakladne.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelZakladne.TabIndex = 1;
			this.superTabControlPanelZakladne.TabItem = this.tabZakladne;
			// 
			// labelRodinnyStav
			// 
			this.labelRodinnyStav.BackColor = System.Drawing.Color.Transparent;
			this.labelRodinnyStav.Location = new System.Drawing.Point(244, 66);
			this.labelRodinnyStav.Name = "labelRodinnyStav";
			this.labelRodinnyStav.Size = new System.Drawing.Size(112, 16);
			this.labelRodinnyStav.TabIndex = 1003;
			this.labelRodinnyStav.Text = "Rodinný stav:";
			// 
			// comboRodinnyStav
			// 
			this.comboRodinnyStav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRodinnyStav.DropDownWidth = 200;
			this.comboRodinnyStav.Location = new System.Drawing.Point(360, 63);
			this.comboRodinnyStav.Name = "comboRodinnyStav";
			this.comboRodinnyStav.Size = new System.Drawing.Size(144, 21);
			this.comboRodinnyStav.TabIndex = 10;
			// 
			// comboZdravotnaPoistovna
			// 
			this.comboZdravotnaPoistovna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboZdravotnaPoistovna.DropDownWidth = 200;
			this.comboZdravotnaPoistovna.Location = new System.Drawing.Point(360, 90);
			this.comboZdravotnaPoistovna.Name = "comboZdravotnaPoistovna";
			this.comboZdravotnaPoistovna.Size = new System.Drawing.Size(144, 21);
			this.comboZdravotnaPoistovna.TabIndex = 11;
			this.comboZdravotnaPoistovna.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboPlatovaTrieda_KeyDown);
			// 
			// labelZdravotnaPoistovna
			// 
			this.labelZdravotnaPoistovna.BackColor = System.Drawing.Color.Transparent;
			this.labelZdravotnaPoistovna.Location = new System.Drawing.Point(244, 93);
			this.labelZdravotnaPoistovna.Name = "labelZdravotnaPoistovna";
			this.labelZdravotnaPoistovna.Size = new System.Drawing.Size(112, 16);
			this.labelZdravotnaPoistovna.TabIndex = 1002;
			this.labelZdravotnaPoistovna.Text = "Zdravotná poisťovňa:";
			// 
			// tabZakladne
			// 
			this.tabZakladne.AttachedControl = this.superTabControlPanelZakladne;
			this.tabZakladne.GlobalItem = false;
			this.tabZakladne.Name = "tabZakladne";
			this.tabZakladne.Text = "Základné údaje";
			// 
			// superTabControlPanelKvalifB1
			// 
			this.superTabControlPanelKvalifB1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelKvalifB1.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelKvalifB1.Name = "superTabControlPanelKvalifB1";
			this.superTabControlPanelKvalifB1.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelKvalifB1.TabIndex = 0;
			this.superTabControlPanelKvalifB1.TabItem = this.tabKvalifB1;
			// 
			// tabKvalifB1
			// 
			this.tabKvalifB1.AttachedControl = this.superTabControlPanelKvalifB1;
			this.tabKvalifB1.GlobalItem = false;
			this.tabKvalifB1.Name = "tabKvalifB1";
			this.tabKvalifB1.Text = "Kvalifikovanosť B1";
			// 
			// superTabControlPanelRIS
			// 
			this.superTabControlPanelRIS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelRIS.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelRIS.Name = "superTabControlPanelRIS";
			this.superTabControlPanelRIS.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelRIS.TabIndex = 0;
			this.superTabControlPanelRIS.TabItem = this.tabRIS;
			// 
			// tabRIS
			// 
			this.tabRIS.AttachedControl = this.superTabControlPanelRIS;
			this.tabRIS.GlobalItem = false;
			this.tabRIS.Name = "tabRIS";
			this.tabRIS.Text = "RIS";
			// 
			// superTabControlPanelSkolenia
			// 
			this.superTabControlPanelSkolenia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelSkolenia.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelSkolenia.Name = "superTabControlPanelSkolenia";
			this.superTabControlPanelSkolenia.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelSkolenia.TabIndex = 0;
			this.superTabControlPanelSkolenia.TabItem = this.tabSkolenia;
			// 
			// tabSkolenia
			// 
			this.tabSkolenia.AttachedControl = this.superTabControlPanelSkolenia;
			this.tabSkolenia.GlobalItem = false;
			this.tabSkolenia.Name = "tabSkolenia";
			this.tabSkolenia.Text = "Register";
			// 
			// superTabControlPanelKvalifB2
			// 
			this.superTabControlPanelKvalifB2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelKvalifB2.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelKvalifB2.Name = "superTabControlPanelKvalifB2";
			this.superTabControlPanelKvalifB2.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelKvalifB2.TabIndex = 0;
			this.superTabControlPanelKvalifB2.TabItem = this.tabKvalifB2;
			// 
			// tabKvalifB2
			// 
			this.tabKvalifB2.AttachedControl = this.superTabControlPanelKvalifB2;
			this.tabKvalifB2.GlobalItem = false;
			this.tabKvalifB2.Name = "tabKvalifB2";
			this.tabKvalifB2.Text = "Kvalifikovanosť B2";
			// 
			// superTabControlPanelKvalifC
			// 
			this.superTabControlPanelKvalifC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelKvalifC.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelKvalifC.Name = "superTabControlPanelKvalifC";
			this.superTabControlPanelKvalifC.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelKvalifC.TabIndex = 0;
			this.superTabControlPanelKvalifC.TabItem = this.tabKvalifC;
			// 
			// tabKvalifC
			// 
			this.tabKvalifC.AttachedControl = this.superTabControlPanelKvalifC;
			this.tabKvalifC.GlobalItem = false;
			this.tabKvalifC.Name = "tabKvalifC";
			this.tabKvalifC.Text = "Kvalifikovanosť C";
			// 
			// superTabControlPanelAdministracia
			// 
			this.superTabControlPanelAdministracia.Controls.Add(this.checkCanLogin);
			this.superTabControlPanelAdministracia.Controls.Add(this.groupBoxAdmin);
			this.superTabControlPanelAdministracia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelAdministracia.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelAdministracia.Name = "superTabControlPanelAdministracia";
			this.superTabControlPanelAdministracia.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelAdministracia.TabIndex = 0;
			this.superTabControlPanelAdministracia.TabItem = this.tabAdministracia;
			// 
			// tabAdministracia
			// 
			this.tabAdministracia.AttachedControl = this.superTabControlPanelAdministracia;
			this.tabAdministracia.GlobalItem = false;
			this.tabAdministracia.Name = "tabAdministracia";
			this.tabAdministracia.Text = "Administrácia";
			// 
			// superTabControlPanelIne
			// 
			this.superTabControlPanelIne.Controls.Add(this.btnPomenovatHodnoty);
			this.superTabControlPanelIne.Controls.Add(this.label23);
			this.superTabControlPanelIne.Controls.Add(this.txtUser5);
			this.superTabControlPanelIne.Controls.Add(this.label_u1);
			this.superTabControlPanelIne.Controls.Add(this.txtUser4);
			this.superTabControlPanelIne.Controls.Add(this.label_u2);
			this.superTabControlPanelIne.Controls.Add(this.txtUser3);
			this.superTabControlPanelIne.Controls.Add(this.label_u3);
			this.superTabControlPanelIne.Controls.Add(this.txtUser2);
			this.superTabControlPanelIne.Controls.Add(this.label_u4);
			this.superTabControlPanelIne.Controls.Add(this.txtUser1);
			this.superTabControlPanelIne.Controls.Add(this.label_u5);
			this.superTabControlPanelIne.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelIne.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelIne.Name = "superTabControlPanelIne";
			this.superTabControlPanelIne.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelIne.TabIndex = 0;
			this.superTabControlPanelIne.TabItem = this.tabIne;
			// 
			// tabIne
			// 
			this.tabIne.AttachedControl = this.superTabControlPanelIne;
			this.tabIne.GlobalItem = false;
			this.tabIne.Name = "tabIne";
			this.tabIne.Text = "Iné";
			// 
			// superTabControlPanelPristup
			// 
			this.superTabControlPanelPristup.Controls.Add(this.controlPristupEditor);
			this.superTabControlPanelPristup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelPristup.Location = new System.Drawing.Point(113, 0);
			this.superTabControlPanelPristup.Name = "superTabControlPanelPristup";
			this.superTabControlPanelPristup.Size = new System.Drawing.Size(751, 412);
			this.superTabControlPanelPristup.TabIndex = 0;
			this.superTabControlPanelPristup.TabItem = this.tabPristup;
			// 
			// tabPristup
			// 
			this.tabPristup.AttachedControl = this.superTabControlPanelPristup;
			this.tabPristup.GlobalItem = false;
			this.tabPristup.Name = "tabPristup";
			this.tabPristup.Text = "Prístup";
			// 
			// frmUcitel
			// 
			this.ClientSize = new System.Drawing.Size(890, 504);
			this.Controls.Add(this.superTab);
			this.Controls.Add(this.labelRegister);
			this.Controls.Add(this.comboRegister);
			this.Controls.Add(this.editPriezvisko);
			this.Controls.Add(this.editMeno);
			this.Controls.Add(this.checkShowLabelCisla);
			this.Controls.Add(this.checkCiselniky);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.labelPriezvisko);
			this.Controls.Add(this.labelMeno);
			this.Controls.Add(this.labelAbout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(780, 530);
			this.Name = "frmUcitel";
			this.Text = "Ucitel";
			this.Load += new System.EventHandler(this.frmUcitel_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboOkresDomov)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOkresNarodenia)).EndInit();
			this.groupBoxISIC.ResumeLayout(false);
			this.groupBoxCymeZa.ResumeLayout(false);
			this.groupBoxCymeZa.PerformLayout();
			this.groupBoxAdmin.ResumeLayout(false);
			this.groupBoxAdmin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitelPresunPrav)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSkoly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboZamestnanecTyp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboPohlavie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTitulPo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTitulPred)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.superTab)).EndInit();
			this.superTab.ResumeLayout(false);
			this.superTabControlPanelKontakt.ResumeLayout(false);
			this.superTabControlPanelKontakt.PerformLayout();
			this.groupCipoveKarty.ResumeLayout(false);
			this.superTabControlPanelZakladne.ResumeLayout(false);
			this.superTabControlPanelZakladne.PerformLayout();
			this.superTabControlPanelAdministracia.ResumeLayout(false);
			this.superTabControlPanelIne.ResumeLayout(false);
			this.superTabControlPanelIne.PerformLayout();
			this.superTabControlPanelPristup.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

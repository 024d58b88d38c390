/*
 * Edits one row of the Odbor table in a dialog. SetBindings ties the text boxes to columns of
 * m_DataRow, and ValidateControlsEx checks the code and writes the study type back from the radio
 * buttons. Whenever the code or sub-code changes, the two are joined and looked up with
 * Odbor.Najdi. The result drives the heading text, fills empty name fields, shows or hides the
 * search combo, and shows or hides the button for the counterpart code. The counterpart is the
 * other of the entry's KodNovy/KodStary, and the button either copies the current row under that
 * code or switches the dialog to the one row that already has it. Key columns are rewritten only
 * between ClearBindings and SetBindings, so the boxes pick up the new values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace agenda2
{
	public class frmOdbor : AgendaDialog
	{
		private Label label1;
		private Label label2;
		private TextBox editNazov;
		private Button btnOKAndNew;
		private Button btnOK;
		private Button btnCancel;
		private Button btnNext;
		private Button btnPrev;
		private TextBox editKod;
		private Label label3;
		private TextBox editNazovALT;
		private RadioButton radioUcebny;
		private GroupBox groupTypOdboru;
		private Label label5;
		private Label label4;
		private TextBox editZameranie;
		private TextBox editZameranieALT;
		private Label labelKodPopis;
		private TextBox editNazovZenskyRod;
		private Label label6;
		private Label labelNavod;
		private RadioButton radioStudijny;
		private Label label7;
		private Label label8;
		private TextBox editZameranieKod;
		private LinkLabel linkPopis;
		private TextBox editNazovZenskyRodALT;
		private Label label9;
		private Label labelPristupVzdelanie;
		private Label labelCharakteristika;
		private TextBox editPristupVzdelanie;
		private TextBox editCharakteristika;
		private Label labelCharakteristikaInfo;
		private Label labelPocetTeoria;
		private Label labelPocetPrax;
		private TextBox editPocetHodinTeoria;
		private TextBox editPocetHodinPrax;
		private TextBox editPocetHodinKlinickaPrax;
		private Label labelKlinickaPrax;
		private TextBox editPoziadavkyNaPrijatie;
		private Label labelPoziadavkyNaPrijatie;
		private DevComponents.DotNetBar.SuperTabControl tabControl;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelZakladne;
		private DevComponents.DotNetBar.SuperTabItem superTabZakladne;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelPrijimacky;
		private DevComponents.DotNetBar.SuperTabItem superTabItemPrijimacky;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelDodatok;
		private DevComponents.DotNetBar.SuperTabItem superTabItemDodatok;
		private DevComponents.DotNetBar.LabelX labelNadpis;
		private DevComponents.DotNetBar.ButtonX btnKamaratskyOdbor;
		private FilterCombo filterVyhladaj;
		private TextBox editDoplnkovaIdentifikacia;
		private Label labelDoplnkovaIdentifikacia;
		private TextBox editPocetHodinPriprava;
		private Label labelPriprava;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The fields set here are read by the AgendaDialog base class, so they must be set after
		/// InitializeComponent and before the dialog is used.
		/// </summary>
		public frmOdbor(MainForm aForm) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Form = aForm;
			m_strTable = "Odbor";
			m_bAllowsCopy = true;

			this.CancelButton = btnCancel;
			if (m_bEnterAccepts)
			{ 
				this.AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();

			// The resource text holds the two characters backslash and n; they are turned into
			// real line breaks here.
			this.labelNavod.Text = this.labelNavod.Text.Replace("\\n", "\n");

			// Boxes whose MainForm flag is false stay visible but cannot be edited; their bound
			// values are still loaded and saved.
			if (!MainForm.m_reg2009cached)
			{
				this.editPristupVzdelanie.Enabled = false;
				this.editCharakteristika.Enabled = false;
			}

			if (!MainForm.m_reg2010cached)
			{
				this.editPocetHodinKlinickaPrax.Enabled = false;
				this.editPoziadavkyNaPrijatie.Enabled = false;
			}

			if (!MainForm.m_reg2013cached)
			{
				this.editPocetHodinPriprava.Enabled = false;
			}

			// The combo is filled first and subscribed after, so filterVyhladaj_MyChange runs only
			// on user changes made after setup.
			Odbor.InitFilterCombo(filterVyhladaj);
			filterVyhladaj.MyChange += new FilterCombo.MyOnChange(filterVyhladaj_MyChange);

			Panelize(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches the handler that InitializeComponent attached, before the components
				// are disposed.
				linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOdbor));
			this.label1 = new System.Windows.Forms.Label();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.editKod = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.editNazovALT = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radioStudijny = new System.Windows.Forms.RadioButton();
			this.radioUcebny = new System.Windows.Forms.RadioButton();
			this.groupTypOdboru = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.editZameranie = new System.Windows.Forms.TextBox();
			this.editZameranieALT = new System.Windows.Forms.TextBox();
			this.labelKodPopis = new System.Windows.Forms.Label();
			this.editNazovZenskyRod = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.labelNavod = new System.Windows.Forms.Label();
			this.editZameranieKod = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.editNazovZenskyRodALT = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.editPocetHodinKlinickaPrax = new System.Windows.Forms.TextBox();
			this.labelKlinickaPrax = new System.Windows.Forms.Label();
			this.editPocetHodinPrax = new System.Windows.Forms.TextBox();
			this.editPocetHodinTeoria = new System.Windows.Forms.TextBox();
			this.labelPocetPrax = new System.Windows.Forms.Label();
			this.labelPocetTeoria = new System.Windows.Forms.Label();
			this.labelCharakteristikaInfo = new System.Windows.Forms.Label();
			this.editCharakteristika = new System.Windows.Forms.TextBox();
			this.editPristupVzdelanie = new System.Windows.Forms.TextBox();
			this.labelCharakteristika = new System.Windows.Forms.Label();
			this.labelPristupVzdelanie = new System.Windows.Forms.Label();
			this.editPoziadavkyNaPrijatie = new System.Windows.Forms.TextBox();
			this.labelPoziadavkyNaPrijatie = new System.Windows.Forms.Label();
			this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
			this.superTabControlPanelZakladne = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.editDoplnkovaIdentifikacia = new System.Windows.Forms.TextBox();
			this.labelDoplnkovaIdentifikacia = new System.Windows.Forms.Label();
			this.superTabZakladne = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelPrijimacky = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.superTabItemPrijimacky = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanelDodatok = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.superTabItemDodatok = new DevComponents.DotNetBar.SuperTabItem();
			this.labelNadpis = new DevComponents.DotNetBar.LabelX();
			this.btnKamaratskyOdbor = new DevComponents.DotNetBar.ButtonX();
			this.filterVyhladaj = new agenda2.FilterCombo();
			this.editPocetHodinPriprava = new System.Windows.Forms.TextBox();
			this.labelPriprava = new System.Windows.Forms.Label();
			this.groupTypOdboru.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.superTabControlPanelZakladne.SuspendLayout();
			this.superTabControlPanelPrijimacky.SuspendLayout();
			this.superTabControlPanelDodatok.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(15, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Názov:";
			// 
			// editNazov
			// 
			this.editNazov.Location = new System.Drawing.Point(95, 35);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(208, 20);
			this.editNazov.TabIndex = 6;
			this.editNazov.Validated += new System.EventHandler(this.textChanged);
			// 
			// editKod
			// 
			this.editKod.Location = new System.Drawing.Point(95, 11);
			this.editKod.Name = "editKod";
			this.editKod.Size = new System.Drawing.Size(80, 20);
			this.editKod.TabIndex = 4;
			this.editKod.Validated += new System.EventHandler(this.textChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(15, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Kód:";
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((byte)(233)), ((byte)(238)), ((byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(8, 389);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 40;
			this.btnOKAndNew.Text = "Ok a &Nový";
			this.btnOKAndNew.UseVisualStyleBackColor = false;
			// btnOK
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((byte)(233)), ((byte)(238)), ((byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(482, 389);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 42;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((byte)(233)), ((byte)(238)), ((byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(586, 389);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 44;
			this.btnCancel.Text = "&Zrušiť";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((byte)(233)), ((byte)(238)), ((byte)(252)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(248, 389);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 48;
			this.btnNext.Text = "Ď&alší";
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((byte)(233)), ((byte)(238)), ((byte)(252)));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(144, 389);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 46;
			this.btnPrev.Text = "&Predch.";
			this.btnPrev.UseVisualStyleBackColor = false;
			// 
			// editNazovALT
			// 
			this.editNazovALT.Location = new System.Drawing.Point(435, 34);
			this.editNazovALT.Name = "editNazovALT";
			this.editNazovALT.Size = new System.Drawing.Size(200, 20);
			this.editNazovALT.TabIndex = 24;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(325, 37);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 23;
			this.label3.Text = "Názov alt.:";
			// 
			// radioStudijny
			// 
			this.radioStudijny.Checked = true;
			this.radioStudijny.Location = new System.Drawing.Point(32, 24);
			this.radioStudijny.Name = "radioStudijny";
			this.radioStudijny.Size = new System.Drawing.Size(104, 16);
			this.radioStudijny.TabIndex = 25;
			this.radioStudijny.TabStop = true;
			this.radioStudijny.Text = "Študijný odbor";
			// 
			// radioUcebny
			// 
			this.radioUcebny.Location = new System.Drawing.Point(32, 48);
			this.radioUcebny.Name = "radioUcebny";
			this.radioUcebny.Size = new System.Drawing.Size(104, 16);
			this.radioUcebny.TabIndex = 26;
			this.radioUcebny.Text = "Učebný odbor";
			// 
			// groupTypOdboru
			// 
			this.groupTypOdboru.BackColor = System.Drawing.Color.Transparent;
			this.groupTypOdboru.Controls.Add(this.radioUcebny);
			this.groupTypOdboru.Controls.Add(this.radioStudijny);
			this.groupTypOdboru.Location = new System.Drawing.Point(15, 182);
			this.groupTypOdboru.Name = "groupTypOdboru";
			this.groupTypOdboru.Size = new System.Drawing.Size(288, 80);
			this.groupTypOdboru.TabIndex = 16;
			this.groupTypOdboru.TabStop = false;
			this.groupTypOdboru.Text = "Typ odboru";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(15, 105);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 28;
			this.label5.Text = "Zameranie:";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(325, 105);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 30;
			this.label4.Text = "Zameranie alt.:";
			// 
			// editZameranie
			// 
			this.editZameranie.Location = new System.Drawing.Point(95, 102);
			this.editZameranie.Name = "editZameranie";
			this.editZameranie.Size = new System.Drawing.Size(208, 20);
			this.editZameranie.TabIndex = 10;
			this.editZameranie.Validated += new System.EventHandler(this.textChanged);
			// 
			// editZameranieALT
			// 
			this.editZameranieALT.Location = new System.Drawing.Point(435, 101);
			this.editZameranieALT.Name = "editZameranieALT";
			this.editZameranieALT.Size = new System.Drawing.Size(200, 20);
			this.editZameranieALT.TabIndex = 31;
			// 
			// labelKodPopis
			// 
			this.labelKodPopis.BackColor = System.Drawing.Color.Transparent;
			this.labelKodPopis.ForeColor = System.Drawing.Color.Gray;
			this.labelKodPopis.Location = new System.Drawing.Point(183, 14);
			this.labelKodPopis.Name = "labelKodPopis";
			this.labelKodPopis.Size = new System.Drawing.Size(424, 16);
			this.labelKodPopis.TabIndex = 32;
			this.labelKodPopis.Text = "Kód odboru v zmysle vyhlášky 113/2012 Z.z., t.j. 0000 X";
			// 
			// editNazovZenskyRod
			// 
			this.editNazovZenskyRod.Location = new System.Drawing.Point(95, 150);
			this.editNazovZenskyRod.Name = "editNazovZenskyRod";
			this.editNazovZenskyRod.Size = new System.Drawing.Size(208, 20);
			this.editNazovZenskyRod.TabIndex = 12;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(15, 134);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(160, 16);
			this.label6.TabIndex = 33;
			this.label6.Text = "Názov v ženskom rode:";
			// 
			// labelNavod
			// 
			this.labelNavod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.labelNavod.BackColor = System.Drawing.Color.Transparent;
			this.labelNavod.ForeColor = System.Drawing.Color.Gray;
			this.labelNavod.Location = new System.Drawing.Point(319, 182);
			this.labelNavod.Name = "labelNavod";
			this.labelNavod.Size = new System.Drawing.Size(319, 96);
			this.labelNavod.TabIndex = 35;
			this.labelNavod.Text = resources.GetString("labelNavod.Text");
			// 
			// editZameranieKod
			// 
			this.editZameranieKod.Location = new System.Drawing.Point(95, 78);
			this.editZameranieKod.MaxLength = 10;
			this.editZameranieKod.Name = "editZameranieKod";
			this.editZameranieKod.Size = new System.Drawing.Size(80, 20);
			this.editZameranieKod.TabIndex = 8;
			this.editZameranieKod.Validated += new System.EventHandler(this.textChanged);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(15, 62);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 32);
			this.label7.TabIndex = 36;
			this.label7.Text = "Kód zamerania:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.ForeColor = System.Drawing.Color.Gray;
			this.label8.Location = new System.Drawing.Point(183, 78);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(424, 16);
			this.label8.TabIndex = 38;
			this.label8.Text = "Kód zamerania na dve miesta 00, 01, a pod.";
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPopis.BackColor = System.Drawing.Color.Transparent;
			this.linkPopis.Location = new System.Drawing.Point(619, 10);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 50;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// editNazovZenskyRodALT
			// 
			this.editNazovZenskyRodALT.Location = new System.Drawing.Point(435, 150);
			this.editNazovZenskyRodALT.Name = "editNazovZenskyRodALT";
			this.editNazovZenskyRodALT.Size = new System.Drawing.Size(200, 20);
			this.editNazovZenskyRodALT.TabIndex = 13;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(325, 134);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(160, 16);
			this.label9.TabIndex = 52;
			this.label9.Text = "Názov v ženskom rode alt.:";
			// 
			// editPocetHodinKlinickaPrax
			// 
			this.editPocetHodinKlinickaPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editPocetHodinKlinickaPrax.Location = new System.Drawing.Point(548, 226);
			this.editPocetHodinKlinickaPrax.Name = "editPocetHodinKlinickaPrax";
			this.editPocetHodinKlinickaPrax.Size = new System.Drawing.Size(56, 20);
			this.editPocetHodinKlinickaPrax.TabIndex = 10;
			// 
			// labelKlinickaPrax
			// 
			this.labelKlinickaPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelKlinickaPrax.BackColor = System.Drawing.Color.Transparent;
			this.labelKlinickaPrax.Location = new System.Drawing.Point(341, 231);
			this.labelKlinickaPrax.Name = "labelKlinickaPrax";
			this.labelKlinickaPrax.Size = new System.Drawing.Size(194, 16);
			this.labelKlinickaPrax.TabIndex = 9;
			this.labelKlinickaPrax.Text = "Počet hodín klinickej praxe:";
			// 
			// editPocetHodinPrax
			// 
			this.editPocetHodinPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editPocetHodinPrax.Location = new System.Drawing.Point(228, 250);
			this.editPocetHodinPrax.Name = "editPocetHodinPrax";
			this.editPocetHodinPrax.Size = new System.Drawing.Size(56, 20);
			this.editPocetHodinPrax.TabIndex = 8;
			// 
			// editPocetHodinTeoria
			// 
			this.editPocetHodinTeoria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editPocetHodinTeoria.Location = new System.Drawing.Point(228, 226);
			this.editPocetHodinTeoria.Name = "editPocetHodinTeoria";
			this.editPocetHodinTeoria.Size = new System.Drawing.Size(56, 20);
			this.editPocetHodinTeoria.TabIndex = 7;
			// 
			// labelPocetPrax
			// 
			this.labelPocetPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelPocetPrax.BackColor = System.Drawing.Color.Transparent;
			this.labelPocetPrax.Location = new System.Drawing.Point(12, 254);
			this.labelPocetPrax.Name = "labelPocetPrax";
			this.labelPocetPrax.Size = new System.Drawing.Size(216, 16);
			this.labelPocetPrax.TabIndex = 6;
			this.labelPocetPrax.Text = "Počet hodín praktického vyučovania:";
			// 
			// labelPocetTeoria
			// 
			this.labelPocetTeoria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelPocetTeoria.BackColor = System.Drawing.Color.Transparent;
			this.labelPocetTeoria.Location = new System.Drawing.Point(12, 230);
			this.labelPocetTeoria.Name = "labelPocetTeoria";
			this.labelPocetTeoria.Size = new System.Drawing.Size(216, 16);
			this.labelPocetTeoria.TabIndex = 5;
			this.labelPocetTeoria.Text = "Počet hodín teoretického vyučovania:";
			// 
			// labelCharakteristikaInfo
			// 
			this.labelCharakteristikaInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.labelCharakteristikaInfo.BackColor = System.Drawing.Color.Transparent;
			this.labelCharakteristikaInfo.ForeColor = System.Drawing.Color.Gray;
			this.labelCharakteristikaInfo.Location = new System.Drawing.Point(12, 278);
			this.labelCharakteristikaInfo.Name = "labelCharakteristikaInfo";
			this.labelCharakteristikaInfo.Size = new System.Drawing.Size(623, 16);
			this.labelCharakteristikaInfo.TabIndex = 4;
			this.labelCharakteristikaInfo.Text = "Tieto údaje sa použijú najmä pri tlači dodatkov k maturitným, záverečným a absol" +
				"ventským vysvedčeniam a diplomom";
			// 
			// editCharakteristika
			// 
			this.editCharakteristika.AcceptsReturn = true;
			this.editCharakteristika.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.editCharakteristika.Location = new System.Drawing.Point(12, 131);
			this.editCharakteristika.Multiline = true;
			this.editCharakteristika.Name = "editCharakteristika";
			this.editCharakteristika.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.editCharakteristika.Size = new System.Drawing.Size(639, 87);
			this.editCharakteristika.TabIndex = 3;
			// 
			// editPristupVzdelanie
			// 
			this.editPristupVzdelanie.AcceptsReturn = true;
			this.editPristupVzdelanie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.editPristupVzdelanie.Location = new System.Drawing.Point(12, 32);
			this.editPristupVzdelanie.Multiline = true;
			this.editPristupVzdelanie.Name = "editPristupVzdelanie";
			this.editPristupVzdelanie.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.editPristupVzdelanie.Size = new System.Drawing.Size(639, 74);
			this.editPristupVzdelanie.TabIndex = 2;
			// 
			// labelCharakteristika
			// 
			this.labelCharakteristika.BackColor = System.Drawing.Color.Transparent;
			this.labelCharakteristika.Location = new System.Drawing.Point(12, 112);
			this.labelCharakteristika.Name = "labelCharakteristika";
			this.labelCharakteristika.Size = new System.Drawing.Size(248, 16);
			this.labelCharakteristika.TabIndex = 1;
			this.labelCharakteristika.Text = "Charakteristika odboru a zamerania:";
			// 
			// labelPristupVzdelanie
			// 
			this.labelPristupVzdelanie.BackColor = System.Drawing.Color.Transparent;
			this.labelPristupVzdelanie.Location = new System.Drawing.Point(12, 12);
			this.labelPristupVzdelanie.Name = "labelPristupVzdelanie";
			this.labelPristupVzdelanie.Size = new System.Drawing.Size(200, 16);
			this.labelPristupVzdelanie.TabIndex = 0;
			this.labelPristupVzdelanie.Text = "Prístup k ďalšiemu vzdelaniu:";
			// 
			// editPoziadavkyNaPrijatie
			// 
			this.editPoziadavkyNaPrijatie.AcceptsReturn = true;
			this.editPoziadavkyNaPrijatie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.editPoziadavkyNaPrijatie.Location = new System.Drawing.Point(12, 38);
			this.editPoziadavkyNaPrijatie.Multiline = true;
			this.editPoziadavkyNaPrijatie.Name = "editPoziadavkyNaPrijatie";
			this.editPoziadavkyNaPrijatie.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.editPoziadavkyNaPrijatie.Size = new System.Drawing.Size(640, 118);
			this.editPoziadavkyNaPrijatie.TabIndex = 4;
			// 
			// labelPoziadavkyNaPrijatie
			// 
			this.labelPoziadavkyNaPrijatie.BackColor = System.Drawing.Color.Transparent;
			this.labelPoziadavkyNaPrijatie.Location = new System.Drawing.Point(12, 14);
			this.labelPoziadavkyNaPrijatie.Name = "labelPoziadavkyNaPrijatie";
			this.labelPoziadavkyNaPrijatie.Size = new System.Drawing.Size(200, 16);
			this.labelPoziadavkyNaPrijatie.TabIndex = 3;
			this.labelPoziadavkyNaPrijatie.Text = "Požiadavky na prijatie:";
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			// 
			// 
			// 
			this.tabControl.ControlBox.CloseBox.Name = "";
			// 
			// 
			// 
			this.tabControl.ControlBox.MenuBox.Name = "";
			this.tabControl.ControlBox.Name = "";
			this.tabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControl.ControlBox.MenuBox,
            this.tabControl.ControlBox.CloseBox});
			this.tabControl.Controls.Add(this.superTabControlPanelDodatok);
			this.tabControl.Controls.Add(this.superTabControlPanelZakladne);
			this.tabControl.Controls.Add(this.superTabControlPanelPrijimacky);
			this.tabControl.Location = new System.Drawing.Point(8, 55);
			this.tabControl.Name = "tabControl";
			this.tabControl.ReorderTabsEnabled = true;
			this.tabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl.SelectedTabIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(666, 324);
			this.tabControl.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tabControl.TabIndex = 54;
			this.tabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabZakladne,
            this.superTabItemDodatok,
            this.superTabItemPrijimacky});
			this.tabControl.Text = "superTabControl1";
			// 
			// superTabControlPanelZakladne
			// 
			this.superTabControlPanelZakladne.Controls.Add(this.editDoplnkovaIdentifikacia);
			this.superTabControlPanelZakladne.Controls.Add(this.labelDoplnkovaIdentifikacia);
			this.superTabControlPanelZakladne.Controls.Add(this.editNazovZenskyRodALT);
			this.superTabControlPanelZakladne.Controls.Add(this.label2);
			this.superTabControlPanelZakladne.Controls.Add(this.label6);
			this.superTabControlPanelZakladne.Controls.Add(this.label4);
			this.superTabControlPanelZakladne.Controls.Add(this.editNazovALT);
			this.superTabControlPanelZakladne.Controls.Add(this.label9);
			this.superTabControlPanelZakladne.Controls.Add(this.label1);
			this.superTabControlPanelZakladne.Controls.Add(this.editZameranie);
			this.superTabControlPanelZakladne.Controls.Add(this.editNazovZenskyRod);
			this.superTabControlPanelZakladne.Controls.Add(this.label8);
			this.superTabControlPanelZakladne.Controls.Add(this.labelNavod);
			this.superTabControlPanelZakladne.Controls.Add(this.label5);
			this.superTabControlPanelZakladne.Controls.Add(this.label3);
			this.superTabControlPanelZakladne.Controls.Add(this.editNazov);
			this.superTabControlPanelZakladne.Controls.Add(this.editZameranieKod);
			this.superTabControlPanelZakladne.Controls.Add(this.editZameranieALT);
			this.superTabControlPanelZakladne.Controls.Add(this.labelKodPopis);
			this.superTabControlPanelZakladne.Controls.Add(this.label7);
			this.superTabControlPanelZakladne.Controls.Add(this.editKod);
			this.superTabControlPanelZakladne.Controls.Add(this.groupTypOdboru);
			this.superTabControlPanelZakladne.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelZakladne.Location = new System.Drawing.Point(0, 25);
			this.superTabControlPanelZakladne.Name = "superTabControlPanelZakladne";
			this.superTabControlPanelZakladne.Size = new System.Drawing.Size(666, 299);
			this.superTabControlPanelZakladne.TabIndex = 1;
			this.superTabControlPanelZakladne.TabItem = this.superTabZakladne;
			// 
			// editDoplnkovaIdentifikacia
			// 
			this.editDoplnkovaIdentifikacia.Location = new System.Drawing.Point(169, 271);
			this.editDoplnkovaIdentifikacia.Name = "editDoplnkovaIdentifikacia";
			this.editDoplnkovaIdentifikacia.Size = new System.Drawing.Size(134, 20);
			this.editDoplnkovaIdentifikacia.TabIndex = 53;
			// 
			// labelDoplnkovaIdentifikacia
			// 
			this.labelDoplnkovaIdentifikacia.BackColor = System.Drawing.Color.Transparent;
			this.labelDoplnkovaIdentifikacia.Location = new System.Drawing.Point(15, 274);
			this.labelDoplnkovaIdentifikacia.Name = "labelDoplnkovaIdentifikacia";
			this.labelDoplnkovaIdentifikacia.Size = new System.Drawing.Size(148, 16);
			this.labelDoplnkovaIdentifikacia.TabIndex = 54;
			this.labelDoplnkovaIdentifikacia.Text = "Doplnková identifikácia:";
			this.superTabZakladne.AttachedControl = this.superTabControlPanelZakladne;
			// 
			// superTabZakladne
			// 
			this.superTabZakladne.GlobalItem = false;
			this.superTabZakladne.Name = "superTabZakladne";
			this.superTabZakladne.Text = "Základné údaje";
			// 
			// superTabControlPanelPrijimacky
			// 
			this.superTabControlPanelPrijimacky.Controls.Add(this.editPoziadavkyNaPrijatie);
			this.superTabControlPanelPrijimacky.Controls.Add(this.labelPoziadavkyNaPrijatie);
			this.superTabControlPanelPrijimacky.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelPrijimacky.Location = new System.Drawing.Point(0, 0);
			this.superTabControlPanelPrijimacky.Name = "superTabControlPanelPrijimacky";
			this.superTabControlPanelPrijimacky.Size = new System.Drawing.Size(666, 324);
			this.superTabControlPanelPrijimacky.TabIndex = 0;
			this.superTabControlPanelPrijimacky.TabItem = this.superTabItemPrijimacky;
			// 
			// superTabItemPrijimacky
			// 
			this.superTabItemPrijimacky.AttachedControl = this.superTabControlPanelPrijimacky;
			this.superTabItemPrijimacky.GlobalItem = false;
			this.superTabItemPrijimacky.Name = "superTabItemPrijimacky";
			this.superTabItemPrijimacky.Text = "Prijímacie konanie";
			// 
			// superTabControlPanelDodatok
			// 
			this.superTabControlPanelDodatok.Controls.Add(this.editPocetHodinPriprava);
			this.superTabControlPanelDodatok.Controls.Add(this.labelPriprava);
			this.superTabControlPanelDodatok.Controls.Add(this.editPocetHodinKlinickaPrax);
			this.superTabControlPanelDodatok.Controls.Add(this.labelPristupVzdelanie);
			this.superTabControlPanelDodatok.Controls.Add(this.labelKlinickaPrax);
			this.superTabControlPanelDodatok.Controls.Add(this.labelCharakteristika);
			this.superTabControlPanelDodatok.Controls.Add(this.editPocetHodinPrax);
			this.superTabControlPanelDodatok.Controls.Add(this.editPristupVzdelanie);
			this.superTabControlPanelDodatok.Controls.Add(this.editPocetHodinTeoria);
			this.superTabControlPanelDodatok.Controls.Add(this.editCharakteristika);
			this.superTabControlPanelDodatok.Controls.Add(this.labelPocetPrax);
			this.superTabControlPanelDodatok.Controls.Add(this.labelCharakteristikaInfo);
			this.superTabControlPanelDodatok.Controls.Add(this.labelPocetTeoria);
			this.superTabControlPanelDodatok.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelDodatok.Location = new System.Drawing.Point(0, 25);
			this.superTabControlPanelDodatok.Name = "superTabControlPanelDodatok";
			this.superTabControlPanelDodatok.Size = new System.Drawing.Size(666, 299);
			this.superTabControlPanelDodatok.TabIndex = 0;
			this.superTabControlPanelDodatok.TabItem = this.superTabItemDodatok;
			// 
			// superTabItemDodatok
			// 
			this.superTabItemDodatok.AttachedControl = this.superTabControlPanelDodatok;
			this.superTabItemDodatok.GlobalItem = false;
			this.superTabItemDodatok.Name = "superTabItemDodatok";
			this.superTabItemDodatok.Text = "Charakteristika";
			// 
			// labelNadpis
			// 
			this.labelNadpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			// 
			// 
			// 
			this.labelNadpis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelNadpis.Location = new System.Drawing.Point(8, 10);
			this.labelNadpis.Name = "labelNadpis";
			this.labelNadpis.Size = new System.Drawing.Size(489, 39);
			this.labelNadpis.TabIndex = 55;
			this.labelNadpis.WordWrap = true;
			// 
			// btnKamaratskyOdbor
			// 
			this.btnKamaratskyOdbor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnKamaratskyOdbor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnKamaratskyOdbor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnKamaratskyOdbor.Location = new System.Drawing.Point(506, 27);
			this.btnKamaratskyOdbor.Name = "btnKamaratskyOdbor";
			this.btnKamaratskyOdbor.Size = new System.Drawing.Size(166, 23);
			this.btnKamaratskyOdbor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnKamaratskyOdbor.TabIndex = 56;
			this.btnKamaratskyOdbor.Text = "Kamarátsky odbor";
			this.btnKamaratskyOdbor.Click += new System.EventHandler(this.btnKamaratskyOdbor_Click);
			// 
			// filterVyhladaj
			// 
			this.filterVyhladaj.BackColor = System.Drawing.Color.Transparent;
			this.filterVyhladaj.KodID = "";
			this.filterVyhladaj.Location = new System.Drawing.Point(226, 20);
			this.filterVyhladaj.Name = "filterVyhladaj";
			this.filterVyhladaj.Size = new System.Drawing.Size(179, 25);
			this.filterVyhladaj.TabIndex = 57;
			this.filterVyhladaj.Visible = false;
			// 
			// editPocetHodinPriprava
			// 
			this.editPocetHodinPriprava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editPocetHodinPriprava.Location = new System.Drawing.Point(548, 250);
			this.editPocetHodinPriprava.Name = "editPocetHodinPriprava";
			this.editPocetHodinPriprava.Size = new System.Drawing.Size(56, 20);
			this.editPocetHodinPriprava.TabIndex = 12;
			// 
			// labelPriprava
			// 
			this.labelPriprava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelPriprava.BackColor = System.Drawing.Color.Transparent;
			this.labelPriprava.Location = new System.Drawing.Point(341, 254);
			this.labelPriprava.Name = "labelPriprava";
			this.labelPriprava.Size = new System.Drawing.Size(194, 16);
			this.labelPriprava.TabIndex = 11;
			this.labelPriprava.Text = "Počet hodín prípravy na povolanie:";
			// 
			// frmOdbor
			// 
			this.ClientSize = new System.Drawing.Size(684, 421);
			this.Controls.Add(this.filterVyhladaj);
			this.Controls.Add(this.btnKamaratskyOdbor);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.labelNadpis);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 360);
			this.Name = "frmOdbor";
			this.Text = "Odbory - zamerania";
			this.groupTypOdboru.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.superTabControlPanelZakladne.ResumeLayout(false);
			this.superTabControlPanelZakladne.PerformLayout();
			this.superTabControlPanelPrijimacky.ResumeLayout(false);
			this.superTabControlPanelPrijimacky.PerformLayout();
			this.superTabControlPanelDodatok.ResumeLayout(false);
			this.superTabControlPanelDodatok.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
#region metody

		public override void SetBindings()
		{
			if (!m_bWasInit)
			{
				m_bWasInit=true;
			}
			BindText(editKod, "Kod");
			BindText(editNazov, "Nazov");
			BindText(editNazovALT, "NazovALT");
			BindText(editNazovZenskyRod, "NazovZena");
			BindText(editNazovZenskyRodALT, "NazovZenaALT");
			BindText(editZameranie, "p_zameranie");
			BindText(editZameranieKod, "p_zameranie_kod");
			BindText(editZameranieALT, "p_zameranieALT");
			BindText(editPristupVzdelanie, "p_pristup_vzdelanie");
			BindText(editCharakteristika, "p_charakteristika");
			BindText(editPoziadavkyNaPrijatie, "p_poziadavky_na_prijatie");
			BindText(editDoplnkovaIdentifikacia, "p_doplnkova_identifikacia");

			BindNumber(editPocetHodinTeoria, "p_hodiny_teoria");
			BindNumber(editPocetHodinPrax, "p_hodiny_prax");
			BindNumber(editPocetHodinKlinickaPrax, "p_hodiny_klinicka_prax");
			BindNumber(editPocetHodinPriprava, "p_hodiny_priprava");

			// DBNull is read as 0. The radios are not data-bound, so they are set by hand: 0
			// clears both, overriding the designer default that checks radioStudijny, and any
			// value above 2 leaves them untouched.
			int typ = (m_DataRow["p_typ_odboru"] == System.DBNull.Value) ? 0 : (int)m_DataRow["p_typ_odboru"];

			if (typ == 0)
			{
				radioStudijny.Checked = false;
				radioUcebny.Checked = false;
			}
			else if (typ == 1)
			{
				radioStudijny.Checked = true;
			}
			else if (typ == 2)
			{
				radioUcebny.Checked = true;
			}

			// Runs after the bindings so the title, heading and counterpart button reflect the
			// newly bound row.
			UpdateHeader();
			UpdateLabelNadpis();
		}

		/// <summary>
		/// Removes bindings from exactly the sixteen controls bound in SetBindings; the radio
		/// buttons have none.
		/// </summary>
		public override void ClearBindings()
		{
			editNazov.DataBindings.Clear();
			editNazovALT.DataBindings.Clear();
			editKod.DataBindings.Clear();
			editNazovZenskyRod.DataBindings.Clear();
			editNazovZenskyRodALT.DataBindings.Clear();
			editZameranie.DataBindings.Clear();
			editZameranieKod.DataBindings.Clear();
			editZameranieALT.DataBindings.Clear();
			editPristupVzdelanie.DataBindings.Clear();
			editCharakteristika.DataBindings.Clear();
			editPoziadavkyNaPrijatie.DataBindings.Clear();
			editPocetHodinTeoria.DataBindings.Clear();
			editPocetHodinPrax.DataBindings.Clear();
			editPocetHodinKlinickaPrax.DataBindings.Clear();
			editPocetHodinPriprava.DataBindings.Clear();
            editDoplnkovaIdentifikacia.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			// Gives a new row its own key from the data manager.
			m_DataRow["OdborID"] = m_Form.m_DataManag.GetNewID();
		}

		/// <summary>
		/// Only Kod is mandatory, and a value of only spaces counts as empty. The Basic tab is
		/// selected before Focus so the box is visible when it receives focus.
		/// </summary>
		public override bool ValidateControlsEx()
		{
			string kod = m_DataRow["Kod"].ToString().Trim();

			if (kod == "")
			{
				evberaMessageBox.Show(this, "Kód odboru je povinný údaj.\n\n(Napríklad kód odboru gymnázium je 7902 J).", "evbeRa Agenda - Oznam",
					MessageBoxIcon.Warning);
				tabControl.SelectedTab = superTabZakladne;
				editKod.Focus();
				return false;
			}

			// The radio state is stored here because it has no binding: 1 for study, 2 for
			// vocational, 0 when neither is checked.
			int typ = 0; // neurcena

			if (radioStudijny.Checked)
			{
				typ = 1;
			}
			else if (radioUcebny.Checked)
			{
				typ = 2;
			}

			m_DataRow["p_typ_odboru"] = typ;

			return true;
		}

#endregion

		private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(907);
		}

		private void UpdateHeader()
		{
			Text="Odbor - zameranie";
			// The window title gets ": " plus the formatted code and name only when that string is
			// non-empty; otherwise it is left at the fixed text.
			string veta = m_Form.m_DataFormat.GetOdborZameranieString((MainDataSet.OdborRow)m_DataRow.Row);
			if (veta!="")
			{
				Text+=": " + veta;
			}
		}

		private string GetZadanyKod()
		{
			// Uses the current box text rather than the row, so it sees edits before they are
			// pushed back. For example, "7902 j" and "00" become "7902J00" before KodNormalizuj.
			string kod = Odbor.KodNormalizuj((editKod.Text.Trim() + editZameranieKod.Text.Trim()).Replace(" ", "").ToUpper().Trim());

			return kod;
		}

		/// <summary>
		/// There are three cases: the code is found in the catalog, the code has 4 or more
		/// characters but is not found, or the code is shorter. Only the last shows the search
		/// combo. The text uses &lt;b&gt; and &lt;br /&gt; tags, which LabelX renders.
		/// </summary>
		private void UpdateLabelNadpis()
		{
			string kod = GetZadanyKod();

			Odbor o = Odbor.Najdi(kod);

			if (o != null)
			{
				filterVyhladaj.Visible = false;
				string strText = "Kód odboru: <b>" + Odbor.Formatuj(kod) + "</b>";

				if (o.KodNovy == kod)
				{
					strText += " platný pre tých, čo začínajú štúdium v roku 2012/2013 alebo neskôr.";

					if (o.KodStary != null)
					{
						strText += "<br />(Starý kód odboru je <b>" + Odbor.Formatuj(o.KodStary) + "</b>)";
					}
				}
				// This is not an else branch: if an entry's new and old codes are equal, both
				// sentences are appended.
				if (o.KodStary == kod)
				{
					strText += " platný pre tých, čo začínali štúdium pred rokom 2012/2013.";

					if (o.KodNovy != null)
					{
						strText += "<br />(Nový kód odboru je <b>" + Odbor.Formatuj(o.KodNovy) + "</b>)";
					}
				}
				labelNadpis.Text = strText;
			}
			else if (kod.Length >= 4)
			{
				filterVyhladaj.Visible = false;
				labelNadpis.Text = "Kód odboru <b>" + Odbor.Formatuj(kod) + "</b> nebol nájdený v číselníku.";
			}
			else
			{
				labelNadpis.Text = "Zadajte kód alebo názov na vyhľadanie: ";
				filterVyhladaj.Visible = true;
			}

			UpdateKamaratskyOdborBtn();
		}

		/// <summary>
		/// Attached to Validated on the code, sub-code, name and specialization boxes. It only
		/// fills empty fields, and it writes to both the row and the box so they agree without
		/// rebinding.
		/// </summary>
		private void textChanged(object sender, EventArgs e)
		{
			UpdateHeader();

			string kod = GetZadanyKod();

			Odbor o = Odbor.Najdi(kod);

			UpdateLabelNadpis();

			if (o != null)
			{
				if (editNazov.Text == "" && o.NazovOdboru != null && o.NazovOdboru != "")
				{
					m_DataRow["Nazov"] = editNazov.Text = o.NazovOdboru;
				}

				// The female name is copied only when it differs from the base name, so an
				// identical value leaves the box empty.
				if (editNazovZenskyRod.Text == "" && o.NazovOdboruZena != null && o.NazovOdboruZena != "" && o.NazovOdboru != o.NazovOdboruZena)
				{
					m_DataRow["NazovZena"] = editNazovZenskyRod.Text = o.NazovOdboruZena;
				}

				// The specialization name is filled only once a sub-code is part of the code, that
				// is, 7 or more characters, such as "7902J00".
				if (kod.Length >= 7 && editZameranie.Text == "" && o.Zameranie != null && o.Zameranie != "")
				{
					m_DataRow["p_zameranie"] = editZameranie.Text = o.Zameranie;
				}
			}
		}

		/// <summary>
		/// ak k dodanemu <paramref name="kod"/>-u existuje kamarátsky kód (zodpovedajúci kód v druhej "kultúre" kódovania)
		/// </summary>
		/// <param name="kod"></param>
		private string GetKamaratskyKod(string kod)
		{
			// Returns the other code of the same catalog entry. It returns null when the code is
			// unknown or matches neither KodNovy nor KodStary.
			kod = Odbor.KodNormalizuj(kod);
			Odbor o = Odbor.Najdi(kod);

			if (o == null)
			{
				return null;
			}
			else if (o.KodNovy == kod)
			{
				return o.KodStary;
			}
			else if (o.KodStary == kod)
			{
				return o.KodNovy;
			}

			return null;
		}

		/// <summary>
		/// vráti zoznam kamarátskych odborov pre <paramref name="kod"/>, teda odborov ktoré majú rovnaký kód ale zodpovedajú druhej "kultúre"
		/// </summary>
		/// <param name="kod"></param>
		private List<MainDataSet.OdborRow> GetKamaratskeOdbory(string kod)
		{
			// A null result means there is no counterpart. An empty list means a counterpart
			// exists but no row in the data set has it.
			Odbor o = Odbor.Najdi(kod);

			if (o == null)
			{
				return null;
			}

			string kamaratskyKod = GetKamaratskyKod(kod);

			if (kamaratskyKod == null)
			{
				return null;
			}

			List<MainDataSet.OdborRow> l = new List<MainDataSet.OdborRow>();

			foreach (MainDataSet.OdborRow r in m_Form.GetDataSet().Odbor)
			{
				// Each row's full code is built from its Kod and p_zameranie_kod columns, much as
				// GetZadanyKod builds it from the boxes, so it can be compared with the
				// counterpart code.
				string zadanyKod = Odbor.KodNormalizuj((r["Kod"].ToString().Trim() + r["p_zameranie_kod"].ToString().Trim()).Trim());

				if (zadanyKod == kamaratskyKod)
				{
					l.Add(r);
				}
			}

			return l;
		}

		private void UpdateKamaratskyOdborBtn()
		{
			string kod = GetZadanyKod();
			Odbor o = Odbor.Najdi(kod);

			if (o == null)
			{
				btnKamaratskyOdbor.Visible = false;
				return;
			}

			string kamaratskyKod = GetKamaratskyKod(kod);
			List<MainDataSet.OdborRow> l = GetKamaratskeOdbory(kod);

			if (l == null)
			{
				btnKamaratskyOdbor.Visible = false;
				return;
			}

			// Counts of 1 and more than 1 give the same label; btnKamaratskyOdbor_Click tells them
			// apart.
			if (l.Count == 0)
			{
				btnKamaratskyOdbor.Text = "Vytvoriť odbor " + Odbor.Formatuj(kamaratskyKod);
			}
			else if (l.Count == 1)
			{
				btnKamaratskyOdbor.Text = "Otvoriť kartu odboru " + Odbor.Formatuj(kamaratskyKod);
			}
			else if (l.Count > 1)
			{
				btnKamaratskyOdbor.Text = "Otvoriť kartu odboru " + Odbor.Formatuj(kamaratskyKod);
			}

			btnKamaratskyOdbor.Visible = true;
		}

		private void btnKamaratskyOdbor_Click(object sender, EventArgs e)
		{
			string kod = GetZadanyKod();
			List<MainDataSet.OdborRow> l = GetKamaratskeOdbory(kod);

			if (l == null)
			{
				evberaMessageBox.Show(this, "Nie je možné vytvoriť podobný odbor, pretože kód nie je v číselníku.", "evbeRa Agenda - Oznam");
				return;
			}

			string kamaratskyKod = GetKamaratskyKod(kod);

			if (l.Count == 0)
			{
				if (System.Windows.Forms.DialogResult.Yes == evberaMessageBox.Show(this, "Má sa vytvoriť v zozname odborov nový odbor s kódom " + Odbor.Formatuj(kamaratskyKod) + "?",
					"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{

					// The current row is copied, using GetCopyHodnoty, before its key columns are
					// overwritten. The counterpart code is split as 4 characters, a space, 1
					// character, then the rest, so "7902J00" becomes Kod "7902 J" and sub-code
					// "00". These Substring calls need a counterpart of at least five characters.
					if (OnOkAndCopy(true))
					{
						ClearBindings();

						m_DataRow["Kod"] = kamaratskyKod.Substring(0, 4) + " " + kamaratskyKod.Substring(4, 1);
						m_DataRow["p_zameranie_kod"] = kamaratskyKod.Substring(5);

						SetBindings();
						return;
					}
				}
			}
			else if (l.Count == 1)
			{
				// In edit mode the current card must pass validation before the dialog switches
				// away from it.
				if (!m_bReadOnly)
				{
					if (!ValidateControls())
					{
						return;
					}
				}
				MainDataSet.OdborRow or = l[0];

				DataView odbory = null;

				// The row is looked up again by OdborID among the current rows. The dialog
				// switches only when exactly one row matches.
				odbory = new DataView(m_Form.GetDataSet().Odbor,
					"OdborID=" + or.OdborID, null, DataViewRowState.CurrentRows);

				if (odbory.Count == 1)
				{
					DataRowView odbor = odbory[0];

					ClearBindingsStarehoRiadku();
					m_DataRow = odbor;
					SetBindings();
					Validate();
					FocusOnFirst();
				}
			}
			else if (l.Count > 1)
			{
				evberaMessageBox.Show(this, "Nie je možné jednoznačne identifikovať, karta ktorého odboru sa má otvoriť. Odborov s kódom " + Odbor.Formatuj(kamaratskyKod) + " je viac.", "evbeRa Agenda - Oznam");
			}
		}

		// zoznam stlpcov ktore sa nekopiruju
		protected override Hashtable GetCopyHodnoty()
		{
			// Every other column of the current row is copied by name, so the copy keeps names and
			// texts but gets a new ID and the code set by the caller.
			Hashtable ht = new Hashtable();
	
			foreach (DataColumn c in this.m_DataRow.Row.Table.Columns) 
			{
				switch (c.ColumnName)
				{
					case "OdborID":
					case "p_zameranie_kod":
					case "Kod":
						break;

					default:
					{
						ht[c.ColumnName] = this.m_DataRow.Row[c];
						break;
					}
				}
			}

			return ht;
		}

		private void filterVyhladaj_MyChange(object sender)
		{
			// The choice from the combo is applied only while both code boxes are empty and KodID
			// holds a string.
			if (editKod.Text.Trim() == "" && editZameranieKod.Text == "" && filterVyhladaj.KodID != null && filterVyhladaj.KodID is string)
			{
				string kod = (string)filterVyhladaj.KodID;

				// A 7-character catalog code is split like the counterpart code, 4 characters, a
				// space, 1 character, then 2. It is then run through textChanged to fill the
				// names. Other lengths are ignored.
				if (kod.Length == 7)
				{
					m_DataRow["Kod"] = editKod.Text = kod.Substring(0, 4) + " " + kod.Substring(4, 1);
					m_DataRow["p_zameranie_kod"] = editZameranieKod.Text = kod.Substring(5);

					textChanged(null, null);
				}
			}

			// Runs in every case so the heading and combo visibility follow the current code.
			UpdateLabelNadpis();
		}
	}
}

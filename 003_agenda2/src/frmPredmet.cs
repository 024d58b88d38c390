/*
 * Lets the user edit one row of the "Predmet" table (a school subject) in a tabbed dialog driven
 * by the AgendaDialog base. SetBindings loads the base's m_DataRow into the controls. The six text
 * boxes and the department combo use data bindings; every other control is set by hand.
 * ValidateControlsEx checks the row and writes the hand-set values back, returning false to keep
 * the dialog open. ClearBindings removes the bindings. The two maturity tabs exist only while
 * checkMaturitny is checked. The classroom check list and AllIDs are filled together, so list
 * index i always maps to classroom ID AllIDs[i].
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Text;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Sumary description for frmPredmet.
	/// </summary>
	public class frmPredmet : AgendaDialog
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox editNaVysvedceni;
		private System.Windows.Forms.TextBox editNazovZ;
		private System.Windows.Forms.TextBox editSkratka;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelNazovZ;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox checkedListUcebne;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Classroom set for this subject's exams, parsed from p_maturita_ucebne in LoadUcebne and
		/// rebuilt from the checked items in SaveUcebne.
		/// </summary>
		private PredmetUcebna ucebne;
		private System.Windows.Forms.NumericUpDown numericPripravaA;
		private System.Windows.Forms.NumericUpDown numericPripravaB;
		private System.Windows.Forms.NumericUpDown numericPripravaC;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.NumericUpDown numericOdpovedA;
		private System.Windows.Forms.NumericUpDown numericOdpovedB;
		private System.Windows.Forms.NumericUpDown numericOdpovedC;
		private System.Windows.Forms.TextBox editNazovALT;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox editNaVysvedceniALT;
		private System.Windows.Forms.CheckBox checkDoProspechu;
		private System.Windows.Forms.CheckBox checkNegenerujesa;
		private System.Windows.Forms.CheckBox checkMaturitny;
		private System.Windows.Forms.TabPage tabPageZakladne;
		private System.Windows.Forms.TabPage tabPageMaturity;
		private System.Windows.Forms.TabPage tabPageMaturityTyp;
		private System.Windows.Forms.RadioButton radioTypIny;
		private System.Windows.Forms.RadioButton radioTypAng;
		private System.Windows.Forms.RadioButton radioTypNem;
		private System.Windows.Forms.RadioButton radioTypRus;
		private System.Windows.Forms.RadioButton radioTypFra;
		private System.Windows.Forms.RadioButton radioTypSpa;
		private System.Windows.Forms.RadioButton radioTypMatematika;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.RadioButton radioTypPCOZ;
		private System.Windows.Forms.RadioButton radioTypTCOZ;
		private System.Windows.Forms.RadioButton radioTypJazyk;
		private System.Windows.Forms.RadioButton radioTypPrirodovedny;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox checkZabezpecujeA;
		private System.Windows.Forms.CheckBox checkZabezpecujeB;
		private System.Windows.Forms.CheckBox checkZabezpecujeC;
		private System.Windows.Forms.CheckBox checkZabezpecuje;
		private System.Windows.Forms.NumericUpDown numericOdpoved;
		private System.Windows.Forms.NumericUpDown numericPriprava;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.RadioButton radioTypTal;
		private System.Windows.Forms.RadioButton radioTypUkr;
		private System.Windows.Forms.RadioButton radioTypMad;
		private System.Windows.Forms.RadioButton radioTypSlovenskyJazyk;
		private System.Windows.Forms.RadioButton radioTypSjsl;
		private System.Windows.Forms.Label labelAlternativnyNazov;
		private System.Windows.Forms.ComboBox comboVyucovaciJazyk;
		private System.Windows.Forms.Label labelVyucovaciJazyk;
		private System.Windows.Forms.CheckBox checkMaturitaMozeBytStvrty;
		private System.Windows.Forms.Label labelSkratka;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.Label labelVzdelavaciaOblast;
		private System.Windows.Forms.ComboBox comboVzdelavaciaOblast;
		private System.Windows.Forms.Label labelUroven;
		private System.Windows.Forms.Label labelUrovenC;
		private System.Windows.Forms.Label labelUrovenB;
		private System.Windows.Forms.Label labelUrovenA;
		private System.Windows.Forms.CheckBox checkWWW;
		private System.Windows.Forms.CheckBox checkKlasifikovany;
		private System.Windows.Forms.GroupBox groupTeoriaPrax;
		private System.Windows.Forms.RadioButton radioTpKlinickaPrax;
		private System.Windows.Forms.RadioButton radioTpPrax;
		private System.Windows.Forms.RadioButton radioTpTeoria;
		private System.Windows.Forms.LinkLabel linkPomocTeoriaPrax;
		private System.Windows.Forms.TabPage tabPageRozsirene;
		private System.Windows.Forms.Label labelOddelenie;
		private MultiColumnCombo comboOddelenie;
		private System.Windows.Forms.LinkLabel linkPomocOddelenie;
		private System.Windows.Forms.RadioButton radioTpPriprava;
		/// <summary>
		/// UcebnaID per checkedListUcebne item, in the same order, so CheckedIndices and ItemCheck
		/// indexes can be turned into classroom IDs.
		/// </summary>
		private ArrayList AllIDs;

		/// <summary>
		/// Base fields must be set before they are read: m_Form and the table name come first, then
		/// the visibility and enabled rules that depend on the main form.
		/// </summary>
		public frmPredmet(MainForm aForm)
		{
			//
			// Required designer variables.
			//
			InitializeComponent();
			m_Form = aForm;
			m_strTable = "Predmet";

			//
			// OK, Cancel buttons
			//
			this.CancelButton = btnCancel;
			// Enter confirms the dialog only when the base class allows it; Escape always maps to
			// Cancel.
			if (m_bEnterAccepts)
			{
				this.AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();

			AllIDs = new ArrayList();

			//momentalne nie je v ramci prospechu kriterium vyberu predmetov
			checkDoProspechu.Visible = false;
			if (m_Form.m_patchbPredmetProspechVyber)
			{
				checkDoProspechu.Visible = true;
			}
			// A disabled combo is never written back by ValidateControlsEx, so the row's stored
			// language, area or web flag stays as loaded.
			if (!MainForm.m_reg2008cached)
				comboVyucovaciJazyk.Enabled = false;
			if (!MainForm.m_reg2009cached)
				comboVzdelavaciaOblast.Enabled = false;
			if (!MainForm.m_reg2010cached)
				checkWWW.Enabled = false;

			// From 2008 the three level rows are relabelled; UpdateEnabledUrovne applies the
			// matching 2008+ enable rules.
			if (m_Form.m_CurrentYear >= 2008)
			{
				labelUrovenA.Text = "Úroveň B2:";
				labelUrovenB.Text = "Úroveň B1:";
				labelUrovenC.Text = "Úroveň C1:";
			}

			if (m_Form.m_DataManag.SchoolTypeJeStredna())
				this.groupTeoriaPrax.Visible = true;

			// Raises the designer's 120-minute limit on every minute field; LoadMinuty assigns
			// stored values directly and NumericUpDown rejects any value above Maximum.
			int xmaxMinutes = 1000;
			numericOdpoved.Maximum = xmaxMinutes;
			numericOdpovedA.Maximum = xmaxMinutes;
			numericOdpovedB.Maximum = xmaxMinutes;
			numericOdpovedC.Maximum = xmaxMinutes;
			numericPriprava.Maximum = xmaxMinutes;
			numericPripravaA.Maximum = xmaxMinutes;
			numericPripravaB.Maximum = xmaxMinutes;
			numericPripravaC.Maximum = xmaxMinutes;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Unhooks handlers wired in InitializeComponent and releases the buttons before the
			// designer container is disposed.
			if( disposing )
			{
				linkPomocTeoriaPrax.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkPomocTeoriaPrax_LinkClicked);
				checkedListUcebne.ItemCheck -= new ItemCheckEventHandler(this.checkedListUcebne_ItemCheck);
				radioTypPCOZ.CheckedChanged -= new EventHandler(this.radioTypPCOZ_CheckedChanged);
				tabControl1.SelectedIndexChanged -= new System.EventHandler(this.tabControl1_TabIndexChanged);
				editSkratka.Enter -= new EventHandler(this.editSkratka_Enter);
				DisposeButton(btnCancel);
				DisposeButton(btnOK);
				DisposeButton(btnOKAndNew);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}






		#region Poloziky dialogu

		/// <summary>
		/// Designer layout. The minute fields get a Maximum of 120 here, which the constructor then
		/// overrides.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPredmet));
			Janus.Windows.GridEX.GridEXLayout comboOddelenie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageZakladne = new System.Windows.Forms.TabPage();
			this.checkKlasifikovany = new System.Windows.Forms.CheckBox();
			this.checkWWW = new System.Windows.Forms.CheckBox();
			this.comboVzdelavaciaOblast = new System.Windows.Forms.ComboBox();
			this.labelVzdelavaciaOblast = new System.Windows.Forms.Label();
			this.labelVyucovaciJazyk = new System.Windows.Forms.Label();
			this.comboVyucovaciJazyk = new System.Windows.Forms.ComboBox();
			this.checkMaturitny = new System.Windows.Forms.CheckBox();
			this.checkDoProspechu = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.editNaVysvedceniALT = new System.Windows.Forms.TextBox();
			this.editNazovALT = new System.Windows.Forms.TextBox();
			this.labelAlternativnyNazov = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.labelNazovZ = new System.Windows.Forms.Label();
			this.labelSkratka = new System.Windows.Forms.Label();
			this.labelNazov = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.editNaVysvedceni = new System.Windows.Forms.TextBox();
			this.editNazovZ = new System.Windows.Forms.TextBox();
			this.editSkratka = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPageMaturity = new System.Windows.Forms.TabPage();
			this.checkMaturitaMozeBytStvrty = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.numericOdpoved = new System.Windows.Forms.NumericUpDown();
			this.numericPriprava = new System.Windows.Forms.NumericUpDown();
			this.labelUroven = new System.Windows.Forms.Label();
			this.checkZabezpecuje = new System.Windows.Forms.CheckBox();
			this.checkZabezpecujeC = new System.Windows.Forms.CheckBox();
			this.checkZabezpecujeB = new System.Windows.Forms.CheckBox();
			this.checkZabezpecujeA = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.checkNegenerujesa = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.labelUrovenC = new System.Windows.Forms.Label();
			this.labelUrovenB = new System.Windows.Forms.Label();
			this.labelUrovenA = new System.Windows.Forms.Label();
			this.numericOdpovedC = new System.Windows.Forms.NumericUpDown();
			this.numericOdpovedB = new System.Windows.Forms.NumericUpDown();
			this.numericOdpovedA = new System.Windows.Forms.NumericUpDown();
			this.numericPripravaC = new System.Windows.Forms.NumericUpDown();
			this.numericPripravaB = new System.Windows.Forms.NumericUpDown();
			this.numericPripravaA = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.checkedListUcebne = new System.Windows.Forms.CheckedListBox();
			this.tabPageMaturityTyp = new System.Windows.Forms.TabPage();
			this.radioTypSjsl = new System.Windows.Forms.RadioButton();
			this.radioTypMad = new System.Windows.Forms.RadioButton();
			this.radioTypUkr = new System.Windows.Forms.RadioButton();
			this.radioTypTal = new System.Windows.Forms.RadioButton();
			this.radioTypPrirodovedny = new System.Windows.Forms.RadioButton();
			this.radioTypJazyk = new System.Windows.Forms.RadioButton();
			this.radioTypTCOZ = new System.Windows.Forms.RadioButton();
			this.radioTypPCOZ = new System.Windows.Forms.RadioButton();
			this.label19 = new System.Windows.Forms.Label();
			this.radioTypMatematika = new System.Windows.Forms.RadioButton();
			this.radioTypSpa = new System.Windows.Forms.RadioButton();
			this.radioTypFra = new System.Windows.Forms.RadioButton();
			this.radioTypRus = new System.Windows.Forms.RadioButton();
			this.radioTypNem = new System.Windows.Forms.RadioButton();
			this.radioTypAng = new System.Windows.Forms.RadioButton();
			this.radioTypSlovenskyJazyk = new System.Windows.Forms.RadioButton();
			this.radioTypIny = new System.Windows.Forms.RadioButton();
			this.tabPageRozsirene = new System.Windows.Forms.TabPage();
			this.linkPomocOddelenie = new System.Windows.Forms.LinkLabel();
			this.comboOddelenie = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelOddelenie = new System.Windows.Forms.Label();
			this.groupTeoriaPrax = new System.Windows.Forms.GroupBox();
			this.radioTpPriprava = new System.Windows.Forms.RadioButton();
			this.linkPomocTeoriaPrax = new System.Windows.Forms.LinkLabel();
			this.radioTpKlinickaPrax = new System.Windows.Forms.RadioButton();
			this.radioTpPrax = new System.Windows.Forms.RadioButton();
			this.radioTpTeoria = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPageZakladne.SuspendLayout();
			this.tabPageMaturity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericOdpoved)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPriprava)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOdpovedC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOdpovedB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOdpovedA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPripravaC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPripravaB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPripravaA)).BeginInit();
			this.tabPageMaturityTyp.SuspendLayout();
			this.tabPageRozsirene.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboOddelenie)).BeginInit();
			this.groupTeoriaPrax.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPageZakladne);
			this.tabControl1.Controls.Add(this.tabPageMaturity);
			this.tabControl1.Controls.Add(this.tabPageMaturityTyp);
			this.tabControl1.Controls.Add(this.tabPageRozsirene);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(618, 346);
			this.tabControl1.TabIndex = 9;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
			// 
			// tabPageZakladne
			// 
			this.tabPageZakladne.Controls.Add(this.checkKlasifikovany);
			this.tabPageZakladne.Controls.Add(this.checkWWW);
			this.tabPageZakladne.Controls.Add(this.comboVzdelavaciaOblast);
			this.tabPageZakladne.Controls.Add(this.labelVzdelavaciaOblast);
			this.tabPageZakladne.Controls.Add(this.labelVyucovaciJazyk);
			this.tabPageZakladne.Controls.Add(this.comboVyucovaciJazyk);
			this.tabPageZakladne.Controls.Add(this.checkMaturitny);
			this.tabPageZakladne.Controls.Add(this.checkDoProspechu);
			this.tabPageZakladne.Controls.Add(this.label18);
			this.tabPageZakladne.Controls.Add(this.editNaVysvedceniALT);
			this.tabPageZakladne.Controls.Add(this.editNazovALT);
			this.tabPageZakladne.Controls.Add(this.labelAlternativnyNazov);
			this.tabPageZakladne.Controls.Add(this.label10);
			this.tabPageZakladne.Controls.Add(this.editNazov);
			this.tabPageZakladne.Controls.Add(this.labelNazovZ);
			this.tabPageZakladne.Controls.Add(this.labelSkratka);
			this.tabPageZakladne.Controls.Add(this.labelNazov);
			this.tabPageZakladne.Controls.Add(this.label5);
			this.tabPageZakladne.Controls.Add(this.editNaVysvedceni);
			this.tabPageZakladne.Controls.Add(this.editNazovZ);
			this.tabPageZakladne.Controls.Add(this.editSkratka);
			this.tabPageZakladne.Controls.Add(this.label6);
			this.tabPageZakladne.Location = new System.Drawing.Point(4, 22);
			this.tabPageZakladne.Name = "tabPageZakladne";
			this.tabPageZakladne.Size = new System.Drawing.Size(610, 320);
			this.tabPageZakladne.TabIndex = 0;
			this.tabPageZakladne.Text = "Základné údaje";
			// 
			// checkKlasifikovany
			// 
			this.checkKlasifikovany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkKlasifikovany.Location = new System.Drawing.Point(392, 251);
			this.checkKlasifikovany.Name = "checkKlasifikovany";
			this.checkKlasifikovany.Size = new System.Drawing.Size(160, 17);
			this.checkKlasifikovany.TabIndex = 38;
			this.checkKlasifikovany.Text = "Je to klasifikovaný predmet";
			// 
			// checkWWW
			// 
			this.checkWWW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkWWW.Location = new System.Drawing.Point(392, 293);
			this.checkWWW.Name = "checkWWW";
			this.checkWWW.Size = new System.Drawing.Size(208, 17);
			this.checkWWW.TabIndex = 40;
			this.checkWWW.Text = "Zobrazovať na www stránke školy";
			// 
			// comboVzdelavaciaOblast
			// 
			this.comboVzdelavaciaOblast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVzdelavaciaOblast.Location = new System.Drawing.Point(151, 56);
			this.comboVzdelavaciaOblast.MaxDropDownItems = 20;
			this.comboVzdelavaciaOblast.Name = "comboVzdelavaciaOblast";
			this.comboVzdelavaciaOblast.Size = new System.Drawing.Size(208, 21);
			this.comboVzdelavaciaOblast.TabIndex = 6;
			this.comboVzdelavaciaOblast.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboVzdelavaciaOblast_KeyDown);
			// 
			// labelVzdelavaciaOblast
			// 
			this.labelVzdelavaciaOblast.Location = new System.Drawing.Point(8, 56);
			this.labelVzdelavaciaOblast.Name = "labelVzdelavaciaOblast";
			this.labelVzdelavaciaOblast.Size = new System.Drawing.Size(137, 16);
			this.labelVzdelavaciaOblast.TabIndex = 42;
			this.labelVzdelavaciaOblast.Text = "Vzdelávacia oblasť:";
			this.labelVzdelavaciaOblast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelVyucovaciJazyk
			// 
			this.labelVyucovaciJazyk.Location = new System.Drawing.Point(8, 272);
			this.labelVyucovaciJazyk.Name = "labelVyucovaciJazyk";
			this.labelVyucovaciJazyk.Size = new System.Drawing.Size(137, 24);
			this.labelVyucovaciJazyk.TabIndex = 41;
			this.labelVyucovaciJazyk.Text = "Vyučovací jazyk:";
			this.labelVyucovaciJazyk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboVyucovaciJazyk
			// 
			this.comboVyucovaciJazyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVyucovaciJazyk.Location = new System.Drawing.Point(151, 272);
			this.comboVyucovaciJazyk.MaxDropDownItems = 15;
			this.comboVyucovaciJazyk.Name = "comboVyucovaciJazyk";
			this.comboVyucovaciJazyk.Size = new System.Drawing.Size(208, 21);
			this.comboVyucovaciJazyk.TabIndex = 35;
			// 
			// checkMaturitny
			// 
			this.checkMaturitny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkMaturitny.Location = new System.Drawing.Point(392, 230);
			this.checkMaturitny.Name = "checkMaturitny";
			this.checkMaturitny.Size = new System.Drawing.Size(160, 17);
			this.checkMaturitny.TabIndex = 37;
			this.checkMaturitny.Text = "Je to aj maturitný predmet";
			this.checkMaturitny.CheckedChanged += new System.EventHandler(this.checkMaturitny_CheckedChanged);
			// 
			// checkDoProspechu
			// 
			this.checkDoProspechu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkDoProspechu.Location = new System.Drawing.Point(392, 272);
			this.checkDoProspechu.Name = "checkDoProspechu";
			this.checkDoProspechu.Size = new System.Drawing.Size(160, 17);
			this.checkDoProspechu.TabIndex = 39;
			this.checkDoProspechu.Text = "Počítať do prospechu";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 248);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(137, 24);
			this.label18.TabIndex = 35;
			this.label18.Text = "Alter. na vysvedčení:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editNaVysvedceniALT
			// 
			this.editNaVysvedceniALT.Location = new System.Drawing.Point(151, 248);
			this.editNaVysvedceniALT.Name = "editNaVysvedceniALT";
			this.editNaVysvedceniALT.Size = new System.Drawing.Size(208, 20);
			this.editNaVysvedceniALT.TabIndex = 34;
			// 
			// editNazovALT
			// 
			this.editNazovALT.Location = new System.Drawing.Point(151, 224);
			this.editNazovALT.Name = "editNazovALT";
			this.editNazovALT.Size = new System.Drawing.Size(208, 20);
			this.editNazovALT.TabIndex = 32;
			// 
			// labelAlternativnyNazov
			// 
			this.labelAlternativnyNazov.Location = new System.Drawing.Point(8, 224);
			this.labelAlternativnyNazov.Name = "labelAlternativnyNazov";
			this.labelAlternativnyNazov.Size = new System.Drawing.Size(137, 16);
			this.labelAlternativnyNazov.TabIndex = 33;
			this.labelAlternativnyNazov.Text = "Alternatívny názov:";
			this.labelAlternativnyNazov.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 146);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(137, 16);
			this.label10.TabIndex = 31;
			this.label10.Text = "Názov na vysvedčení:";
			// 
			// editNazov
			// 
			this.editNazov.Location = new System.Drawing.Point(151, 16);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(208, 20);
			this.editNazov.TabIndex = 2;
			this.editNazov.TextChanged += new System.EventHandler(this.editNazov_TextChanged);
			// 
			// labelNazovZ
			// 
			this.labelNazovZ.Location = new System.Drawing.Point(8, 103);
			this.labelNazovZ.Name = "labelNazovZ";
			this.labelNazovZ.Size = new System.Drawing.Size(137, 16);
			this.labelNazovZ.TabIndex = 29;
			this.labelNazovZ.Text = "Názov v 2. páde:";
			this.labelNazovZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSkratka
			// 
			this.labelSkratka.Location = new System.Drawing.Point(424, 16);
			this.labelSkratka.Name = "labelSkratka";
			this.labelSkratka.Size = new System.Drawing.Size(72, 16);
			this.labelSkratka.TabIndex = 28;
			this.labelSkratka.Text = "Skratka:";
			this.labelSkratka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNazov
			// 
			this.labelNazov.Location = new System.Drawing.Point(8, 16);
			this.labelNazov.Name = "labelNazov";
			this.labelNazov.Size = new System.Drawing.Size(137, 16);
			this.labelNazov.TabIndex = 27;
			this.labelNazov.Text = "Názov predmetu:";
			this.labelNazov.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Location = new System.Drawing.Point(8, 168);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(592, 48);
			this.label5.TabIndex = 23;
			this.label5.Text = resources.GetString("label5.Text");
			// 
			// editNaVysvedceni
			// 
			this.editNaVysvedceni.Location = new System.Drawing.Point(151, 143);
			this.editNaVysvedceni.Name = "editNaVysvedceni";
			this.editNaVysvedceni.Size = new System.Drawing.Size(208, 20);
			this.editNaVysvedceni.TabIndex = 10;
			// 
			// editNazovZ
			// 
			this.editNazovZ.Location = new System.Drawing.Point(151, 103);
			this.editNazovZ.Name = "editNazovZ";
			this.editNazovZ.Size = new System.Drawing.Size(208, 20);
			this.editNazovZ.TabIndex = 8;
			// 
			// editSkratka
			// 
			this.editSkratka.Location = new System.Drawing.Point(512, 16);
			this.editSkratka.Name = "editSkratka";
			this.editSkratka.Size = new System.Drawing.Size(80, 20);
			this.editSkratka.TabIndex = 4;
			this.editSkratka.Enter += new System.EventHandler(this.editSkratka_Enter);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.Control;
			this.label6.Location = new System.Drawing.Point(151, 120);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(224, 19);
			this.label6.TabIndex = 24;
			this.label6.Text = "(napríklad \"slovenského jazyka a literatúry\")";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPageMaturity
			// 
			this.tabPageMaturity.Controls.Add(this.checkMaturitaMozeBytStvrty);
			this.tabPageMaturity.Controls.Add(this.label22);
			this.tabPageMaturity.Controls.Add(this.numericOdpoved);
			this.tabPageMaturity.Controls.Add(this.numericPriprava);
			this.tabPageMaturity.Controls.Add(this.labelUroven);
			this.tabPageMaturity.Controls.Add(this.checkZabezpecuje);
			this.tabPageMaturity.Controls.Add(this.checkZabezpecujeC);
			this.tabPageMaturity.Controls.Add(this.checkZabezpecujeB);
			this.tabPageMaturity.Controls.Add(this.checkZabezpecujeA);
			this.tabPageMaturity.Controls.Add(this.label20);
			this.tabPageMaturity.Controls.Add(this.checkNegenerujesa);
			this.tabPageMaturity.Controls.Add(this.label16);
			this.tabPageMaturity.Controls.Add(this.label15);
			this.tabPageMaturity.Controls.Add(this.label14);
			this.tabPageMaturity.Controls.Add(this.labelUrovenC);
			this.tabPageMaturity.Controls.Add(this.labelUrovenB);
			this.tabPageMaturity.Controls.Add(this.labelUrovenA);
			this.tabPageMaturity.Controls.Add(this.numericOdpovedC);
			this.tabPageMaturity.Controls.Add(this.numericOdpovedB);
			this.tabPageMaturity.Controls.Add(this.numericOdpovedA);
			this.tabPageMaturity.Controls.Add(this.numericPripravaC);
			this.tabPageMaturity.Controls.Add(this.numericPripravaB);
			this.tabPageMaturity.Controls.Add(this.numericPripravaA);
			this.tabPageMaturity.Controls.Add(this.label2);
			this.tabPageMaturity.Controls.Add(this.checkedListUcebne);
			this.tabPageMaturity.Location = new System.Drawing.Point(4, 22);
			this.tabPageMaturity.Name = "tabPageMaturity";
			this.tabPageMaturity.Size = new System.Drawing.Size(610, 320);
			this.tabPageMaturity.TabIndex = 1;
			this.tabPageMaturity.Text = "Maturity";
			// 
			// checkMaturitaMozeBytStvrty
			// 
			this.checkMaturitaMozeBytStvrty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkMaturitaMozeBytStvrty.Location = new System.Drawing.Point(330, 264);
			this.checkMaturitaMozeBytStvrty.Name = "checkMaturitaMozeBytStvrty";
			this.checkMaturitaMozeBytStvrty.Size = new System.Drawing.Size(264, 32);
			this.checkMaturitaMozeBytStvrty.TabIndex = 42;
			this.checkMaturitaMozeBytStvrty.Text = "Neaplikovať podmienku o maximálne troch odpovediach žiaka za deň";
			// 
			// label22
			// 
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label22.Location = new System.Drawing.Point(16, 282);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(256, 32);
			this.label22.TabIndex = 41;
			this.label22.Text = "Ak máte predurčené priradenie učební maturitným komisiám, môžete to nastaviť v karte komisie.";
			// 
			// numericOdpoved
			// 
			this.numericOdpoved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericOdpoved.Increment = new System.Decimal(new int[] {
																			 5,
																			 0,
																			 0,
																			 0});
			this.numericOdpoved.Location = new System.Drawing.Point(474, 192);
			this.numericOdpoved.Maximum = new System.Decimal(new int[] {
																		   120,
																		   0,
																		   0,
																		   0});
			this.numericOdpoved.Name = "numericOdpoved";
			this.numericOdpoved.Size = new System.Drawing.Size(40, 20);
			this.numericOdpoved.TabIndex = 32;
			// 
			// numericPriprava
			// 
			this.numericPriprava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericPriprava.Increment = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.numericPriprava.Location = new System.Drawing.Point(410, 192);
			this.numericPriprava.Maximum = new System.Decimal(new int[] {
																			120,
																			0,
																			0,
																			0});
			this.numericPriprava.Name = "numericPriprava";
			this.numericPriprava.Size = new System.Drawing.Size(40, 20);
			this.numericPriprava.TabIndex = 31;
			// 
			// labelUroven
			// 
			this.labelUroven.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUroven.Location = new System.Drawing.Point(330, 192);
			this.labelUroven.Name = "labelUroven";
			this.labelUroven.Size = new System.Drawing.Size(80, 32);
			this.labelUroven.TabIndex = 32;
			this.labelUroven.Text = "Bez uvedenia úrovne:";
			// 
			// checkZabezpecuje
			// 
			this.checkZabezpecuje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkZabezpecuje.Location = new System.Drawing.Point(546, 192);
			this.checkZabezpecuje.Name = "checkZabezpecuje";
			this.checkZabezpecuje.Size = new System.Drawing.Size(24, 24);
			this.checkZabezpecuje.TabIndex = 33;
			// 
			// checkZabezpecujeC
			// 
			this.checkZabezpecujeC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkZabezpecujeC.Location = new System.Drawing.Point(546, 160);
			this.checkZabezpecujeC.Name = "checkZabezpecujeC";
			this.checkZabezpecujeC.Size = new System.Drawing.Size(24, 24);
			this.checkZabezpecujeC.TabIndex = 23;
			// 
			// checkZabezpecujeB
			// 
			this.checkZabezpecujeB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkZabezpecujeB.Location = new System.Drawing.Point(546, 128);
			this.checkZabezpecujeB.Name = "checkZabezpecujeB";
			this.checkZabezpecujeB.Size = new System.Drawing.Size(24, 24);
			this.checkZabezpecujeB.TabIndex = 13;
			// 
			// checkZabezpecujeA
			// 
			this.checkZabezpecujeA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkZabezpecujeA.Location = new System.Drawing.Point(546, 96);
			this.checkZabezpecujeA.Name = "checkZabezpecujeA";
			this.checkZabezpecujeA.Size = new System.Drawing.Size(24, 24);
			this.checkZabezpecujeA.TabIndex = 3;
			// 
			// label20
			// 
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label20.Location = new System.Drawing.Point(530, 22);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(72, 64);
			this.label20.TabIndex = 15;
			this.label20.Text = "Maturitnú skúšku zabezpečuje naša škola:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// checkNegenerujesa
			// 
			this.checkNegenerujesa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkNegenerujesa.Location = new System.Drawing.Point(330, 240);
			this.checkNegenerujesa.Name = "checkNegenerujesa";
			this.checkNegenerujesa.Size = new System.Drawing.Size(264, 24);
			this.checkNegenerujesa.TabIndex = 40;
			this.checkNegenerujesa.Text = "Negenerovať do rozpisu ústnych skúšok";
			// 
			// label16
			// 
			this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label16.Location = new System.Drawing.Point(458, 72);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 16);
			this.label16.TabIndex = 13;
			this.label16.Text = "Odpoveď:";
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label15.Location = new System.Drawing.Point(402, 72);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(56, 16);
			this.label15.TabIndex = 12;
			this.label15.Text = "Príprava:";
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label14.Location = new System.Drawing.Point(338, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(128, 32);
			this.label14.TabIndex = 11;
			this.label14.Text = "Dĺžka prípravy a odpovede v minútach";
			// 
			// labelUrovenC
			// 
			this.labelUrovenC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUrovenC.Location = new System.Drawing.Point(330, 160);
			this.labelUrovenC.Name = "labelUrovenC";
			this.labelUrovenC.Size = new System.Drawing.Size(72, 16);
			this.labelUrovenC.TabIndex = 10;
			this.labelUrovenC.Text = "Úroveň C:";
			// 
			// labelUrovenB
			// 
			this.labelUrovenB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUrovenB.Location = new System.Drawing.Point(330, 128);
			this.labelUrovenB.Name = "labelUrovenB";
			this.labelUrovenB.Size = new System.Drawing.Size(72, 16);
			this.labelUrovenB.TabIndex = 9;
			this.labelUrovenB.Text = "Úroveň B:";
			// 
			// labelUrovenA
			// 
			this.labelUrovenA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUrovenA.Location = new System.Drawing.Point(330, 96);
			this.labelUrovenA.Name = "labelUrovenA";
			this.labelUrovenA.Size = new System.Drawing.Size(72, 16);
			this.labelUrovenA.TabIndex = 8;
			this.labelUrovenA.Text = "Úroveň A:";
			// 
			// numericOdpovedC
			// 
			this.numericOdpovedC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericOdpovedC.Increment = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.numericOdpovedC.Location = new System.Drawing.Point(474, 160);
			this.numericOdpovedC.Maximum = new System.Decimal(new int[] {
																			120,
																			0,
																			0,
																			0});
			this.numericOdpovedC.Name = "numericOdpovedC";
			this.numericOdpovedC.Size = new System.Drawing.Size(40, 20);
			this.numericOdpovedC.TabIndex = 22;
			// 
			// numericOdpovedB
			// 
			this.numericOdpovedB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericOdpovedB.Increment = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.numericOdpovedB.Location = new System.Drawing.Point(474, 128);
			this.numericOdpovedB.Maximum = new System.Decimal(new int[] {
																			120,
																			0,
																			0,
																			0});
			this.numericOdpovedB.Name = "numericOdpovedB";
			this.numericOdpovedB.Size = new System.Drawing.Size(40, 20);
			this.numericOdpovedB.TabIndex = 12;
			// 
			// numericOdpovedA
			// 
			this.numericOdpovedA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericOdpovedA.Increment = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.numericOdpovedA.Location = new System.Drawing.Point(474, 96);
			this.numericOdpovedA.Maximum = new System.Decimal(new int[] {
																			120,
																			0,
																			0,
																			0});
			this.numericOdpovedA.Name = "numericOdpovedA";
			this.numericOdpovedA.Size = new System.Drawing.Size(40, 20);
			this.numericOdpovedA.TabIndex = 2;
			// 
			// numericPripravaC
			// 
			this.numericPripravaC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericPripravaC.Increment = new System.Decimal(new int[] {
																			   5,
																			   0,
																			   0,
																			   0});
			this.numericPripravaC.Location = new System.Drawing.Point(410, 160);
			this.numericPripravaC.Maximum = new System.Decimal(new int[] {
																			 120,
																			 0,
																			 0,
																			 0});
			this.numericPripravaC.Name = "numericPripravaC";
			this.numericPripravaC.Size = new System.Drawing.Size(40, 20);
			this.numericPripravaC.TabIndex = 21;
			// 
			// numericPripravaB
			// 
			this.numericPripravaB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericPripravaB.Increment = new System.Decimal(new int[] {
																			   5,
																			   0,
																			   0,
																			   0});
			this.numericPripravaB.Location = new System.Drawing.Point(410, 128);
			this.numericPripravaB.Maximum = new System.Decimal(new int[] {
																			 120,
																			 0,
																			 0,
																			 0});
			this.numericPripravaB.Name = "numericPripravaB";
			this.numericPripravaB.Size = new System.Drawing.Size(40, 20);
			this.numericPripravaB.TabIndex = 11;
			// 
			// numericPripravaA
			// 
			this.numericPripravaA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericPripravaA.Increment = new System.Decimal(new int[] {
																			   5,
																			   0,
																			   0,
																			   0});
			this.numericPripravaA.Location = new System.Drawing.Point(410, 96);
			this.numericPripravaA.Maximum = new System.Decimal(new int[] {
																			 120,
																			 0,
																			 0,
																			 0});
			this.numericPripravaA.Name = "numericPripravaA";
			this.numericPripravaA.Size = new System.Drawing.Size(40, 20);
			this.numericPripravaA.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(256, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Učebne, kde sa môže maturovať z tohto predmetu";
			// 
			// checkedListUcebne
			// 
			this.checkedListUcebne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListUcebne.CheckOnClick = true;
			this.checkedListUcebne.Location = new System.Drawing.Point(8, 24);
			this.checkedListUcebne.Name = "checkedListUcebne";
			this.checkedListUcebne.Size = new System.Drawing.Size(306, 244);
			this.checkedListUcebne.TabIndex = 0;
			this.checkedListUcebne.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListUcebne_ItemCheck);
			// 
			// tabPageMaturityTyp
			// 
			this.tabPageMaturityTyp.Controls.Add(this.radioTypSjsl);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypMad);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypUkr);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypTal);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypPrirodovedny);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypJazyk);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypTCOZ);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypPCOZ);
			this.tabPageMaturityTyp.Controls.Add(this.label19);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypMatematika);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypSpa);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypFra);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypRus);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypNem);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypAng);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypSlovenskyJazyk);
			this.tabPageMaturityTyp.Controls.Add(this.radioTypIny);
			this.tabPageMaturityTyp.Location = new System.Drawing.Point(4, 22);
			this.tabPageMaturityTyp.Name = "tabPageMaturityTyp";
			this.tabPageMaturityTyp.Size = new System.Drawing.Size(610, 320);
			this.tabPageMaturityTyp.TabIndex = 2;
			this.tabPageMaturityTyp.Text = "Typ predmetu";
			// 
			// radioTypSjsl
			// 
			this.radioTypSjsl.Location = new System.Drawing.Point(32, 152);
			this.radioTypSjsl.Name = "radioTypSjsl";
			this.radioTypSjsl.Size = new System.Drawing.Size(224, 24);
			this.radioTypSjsl.TabIndex = 7;
			this.radioTypSjsl.Text = "Slovenský jazyk a slovenská literatúra";
			// 
			// radioTypMad
			// 
			this.radioTypMad.Location = new System.Drawing.Point(32, 104);
			this.radioTypMad.Name = "radioTypMad";
			this.radioTypMad.Size = new System.Drawing.Size(216, 24);
			this.radioTypMad.TabIndex = 4;
			this.radioTypMad.Text = "Maďarský jazyk a literatúra";
			// 
			// radioTypUkr
			// 
			this.radioTypUkr.Location = new System.Drawing.Point(32, 128);
			this.radioTypUkr.Name = "radioTypUkr";
			this.radioTypUkr.Size = new System.Drawing.Size(216, 24);
			this.radioTypUkr.TabIndex = 6;
			this.radioTypUkr.Text = "Ukrajinský jazyk a literatúra";
			// 
			// radioTypTal
			// 
			this.radioTypTal.Location = new System.Drawing.Point(272, 176);
			this.radioTypTal.Name = "radioTypTal";
			this.radioTypTal.Size = new System.Drawing.Size(176, 24);
			this.radioTypTal.TabIndex = 22;
			this.radioTypTal.Text = "Taliansky jazyk";
			// 
			// radioTypPrirodovedny
			// 
			this.radioTypPrirodovedny.Location = new System.Drawing.Point(32, 208);
			this.radioTypPrirodovedny.Name = "radioTypPrirodovedny";
			this.radioTypPrirodovedny.Size = new System.Drawing.Size(216, 24);
			this.radioTypPrirodovedny.TabIndex = 10;
			this.radioTypPrirodovedny.Text = "Iný prírodovedný predmet";
			// 
			// radioTypJazyk
			// 
			this.radioTypJazyk.Location = new System.Drawing.Point(272, 200);
			this.radioTypJazyk.Name = "radioTypJazyk";
			this.radioTypJazyk.Size = new System.Drawing.Size(176, 24);
			this.radioTypJazyk.TabIndex = 24;
			this.radioTypJazyk.Text = "Iný cudzí jazyk";
			// 
			// radioTypTCOZ
			// 
			this.radioTypTCOZ.Location = new System.Drawing.Point(160, 264);
			this.radioTypTCOZ.Name = "radioTypTCOZ";
			this.radioTypTCOZ.Size = new System.Drawing.Size(240, 24);
			this.radioTypTCOZ.TabIndex = 32;
			this.radioTypTCOZ.Text = "Teoretická časť odbornej zložky";
			// 
			// radioTypPCOZ
			// 
			this.radioTypPCOZ.Location = new System.Drawing.Point(160, 240);
			this.radioTypPCOZ.Name = "radioTypPCOZ";
			this.radioTypPCOZ.Size = new System.Drawing.Size(240, 24);
			this.radioTypPCOZ.TabIndex = 30;
			this.radioTypPCOZ.Text = "Praktická časť odbornej zložky";
			this.radioTypPCOZ.CheckedChanged += new System.EventHandler(this.radioTypPCOZ_CheckedChanged);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(24, 16);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(528, 32);
			this.label19.TabIndex = 8;
			this.label19.Text = "Typ predmetu, podľa ktorého sa daný predmet hodnotí pri maturite. Podľa tohto typ" +
				"u sa môžu predmety na maturitnom vysvedčení triediť.";
			// 
			// radioTypMatematika
			// 
			this.radioTypMatematika.Location = new System.Drawing.Point(32, 184);
			this.radioTypMatematika.Name = "radioTypMatematika";
			this.radioTypMatematika.Size = new System.Drawing.Size(216, 24);
			this.radioTypMatematika.TabIndex = 8;
			this.radioTypMatematika.Text = "Matematika";
			// 
			// radioTypSpa
			// 
			this.radioTypSpa.Location = new System.Drawing.Point(272, 152);
			this.radioTypSpa.Name = "radioTypSpa";
			this.radioTypSpa.Size = new System.Drawing.Size(176, 24);
			this.radioTypSpa.TabIndex = 20;
			this.radioTypSpa.Text = "Španielsky jazyk";
			// 
			// radioTypFra
			// 
			this.radioTypFra.Location = new System.Drawing.Point(272, 128);
			this.radioTypFra.Name = "radioTypFra";
			this.radioTypFra.Size = new System.Drawing.Size(176, 24);
			this.radioTypFra.TabIndex = 18;
			this.radioTypFra.Text = "Francúzsky jazyk";
			// 
			// radioTypRus
			// 
			this.radioTypRus.Location = new System.Drawing.Point(272, 104);
			this.radioTypRus.Name = "radioTypRus";
			this.radioTypRus.Size = new System.Drawing.Size(176, 24);
			this.radioTypRus.TabIndex = 16;
			this.radioTypRus.Text = "Ruský jazyk";
			// 
			// radioTypNem
			// 
			this.radioTypNem.Location = new System.Drawing.Point(272, 80);
			this.radioTypNem.Name = "radioTypNem";
			this.radioTypNem.Size = new System.Drawing.Size(176, 24);
			this.radioTypNem.TabIndex = 14;
			this.radioTypNem.Text = "Nemecký jazyk";
			// 
			// radioTypAng
			// 
			this.radioTypAng.Location = new System.Drawing.Point(272, 56);
			this.radioTypAng.Name = "radioTypAng";
			this.radioTypAng.Size = new System.Drawing.Size(176, 24);
			this.radioTypAng.TabIndex = 12;
			this.radioTypAng.Text = "Anglický jazyk";
			// 
			// radioTypSlovenskyJazyk
			// 
			this.radioTypSlovenskyJazyk.Location = new System.Drawing.Point(32, 80);
			this.radioTypSlovenskyJazyk.Name = "radioTypSlovenskyJazyk";
			this.radioTypSlovenskyJazyk.Size = new System.Drawing.Size(216, 24);
			this.radioTypSlovenskyJazyk.TabIndex = 2;
			this.radioTypSlovenskyJazyk.Text = "Slovenský jazyk a literatúra";
			// 
			// radioTypIny
			// 
			this.radioTypIny.Location = new System.Drawing.Point(32, 48);
			this.radioTypIny.Name = "radioTypIny";
			this.radioTypIny.Size = new System.Drawing.Size(216, 24);
			this.radioTypIny.TabIndex = 0;
			this.radioTypIny.Text = "Iný typ predmetu";
			// 
			// tabPageRozsirene
			// 
			this.tabPageRozsirene.Controls.Add(this.linkPomocOddelenie);
			this.tabPageRozsirene.Controls.Add(this.comboOddelenie);
			this.tabPageRozsirene.Controls.Add(this.labelOddelenie);
			this.tabPageRozsirene.Controls.Add(this.groupTeoriaPrax);
			this.tabPageRozsirene.Location = new System.Drawing.Point(4, 22);
			this.tabPageRozsirene.Name = "tabPageRozsirene";
			this.tabPageRozsirene.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRozsirene.Size = new System.Drawing.Size(610, 320);
			this.tabPageRozsirene.TabIndex = 3;
			this.tabPageRozsirene.Text = "Rozšírené údaje";
			// 
			// linkPomocOddelenie
			// 
			this.linkPomocOddelenie.AutoSize = true;
			this.linkPomocOddelenie.Location = new System.Drawing.Point(310, 152);
			this.linkPomocOddelenie.Name = "linkPomocOddelenie";
			this.linkPomocOddelenie.Size = new System.Drawing.Size(46, 13);
			this.linkPomocOddelenie.TabIndex = 46;
			this.linkPomocOddelenie.TabStop = true;
			this.linkPomocOddelenie.Text = "Pomoc?";
			this.linkPomocOddelenie.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocOddelenie_LinkClicked);
			// 
			// comboOddelenie
			// 
			comboOddelenie_DesignTimeLayout.LayoutString = resources.GetString("comboOddelenie_DesignTimeLayout.LayoutString");
			this.comboOddelenie.DesignTimeLayout = comboOddelenie_DesignTimeLayout;
			this.comboOddelenie.Location = new System.Drawing.Point(116, 149);
			this.comboOddelenie.Name = "comboOddelenie";
			this.comboOddelenie.SelectedIndex = -1;
			this.comboOddelenie.SelectedItem = null;
			this.comboOddelenie.Size = new System.Drawing.Size(176, 20);
			this.comboOddelenie.TabIndex = 45;
			this.comboOddelenie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_KeyDown);
			// 
			// labelOddelenie
			// 
			this.labelOddelenie.Location = new System.Drawing.Point(21, 150);
			this.labelOddelenie.Name = "labelOddelenie";
			this.labelOddelenie.Size = new System.Drawing.Size(137, 16);
			this.labelOddelenie.TabIndex = 44;
			this.labelOddelenie.Text = "Oddelenie:";
			this.labelOddelenie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupTeoriaPrax
			// 
			this.groupTeoriaPrax.Controls.Add(this.radioTpPriprava);
			this.groupTeoriaPrax.Controls.Add(this.linkPomocTeoriaPrax);
			this.groupTeoriaPrax.Controls.Add(this.radioTpKlinickaPrax);
			this.groupTeoriaPrax.Controls.Add(this.radioTpPrax);
			this.groupTeoriaPrax.Controls.Add(this.radioTpTeoria);
			this.groupTeoriaPrax.Location = new System.Drawing.Point(12, 16);
			this.groupTeoriaPrax.Name = "groupTeoriaPrax";
			this.groupTeoriaPrax.Size = new System.Drawing.Size(280, 113);
			this.groupTeoriaPrax.TabIndex = 43;
			this.groupTeoriaPrax.TabStop = false;
			this.groupTeoriaPrax.Text = "Typ vyučovania";
			this.groupTeoriaPrax.Visible = false;
			// 
			// linkPomocTeoriaPrax
			// 
			this.linkPomocTeoriaPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomocTeoriaPrax.AutoSize = true;
			this.linkPomocTeoriaPrax.Location = new System.Drawing.Point(228, 16);
			this.linkPomocTeoriaPrax.Name = "linkPomocTeoriaPrax";
			this.linkPomocTeoriaPrax.Size = new System.Drawing.Size(46, 13);
			this.linkPomocTeoriaPrax.TabIndex = 3;
			this.linkPomocTeoriaPrax.TabStop = true;
			this.linkPomocTeoriaPrax.Text = "Pomoc?";
			this.linkPomocTeoriaPrax.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocTeoriaPrax_LinkClicked);
			// 
			// radioTpKlinickaPrax
			// 
			this.radioTpKlinickaPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.radioTpKlinickaPrax.Location = new System.Drawing.Point(34, 64);
			this.radioTpKlinickaPrax.Name = "radioTpKlinickaPrax";
			this.radioTpKlinickaPrax.Size = new System.Drawing.Size(188, 20);
			this.radioTpKlinickaPrax.TabIndex = 2;
			this.radioTpKlinickaPrax.TabStop = true;
			this.radioTpKlinickaPrax.Text = "Klinická prax";
			this.radioTpKlinickaPrax.UseVisualStyleBackColor = true;
			// 
			// radioTpPrax
			// 
			this.radioTpPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.radioTpPrax.Location = new System.Drawing.Point(34, 42);
			this.radioTpPrax.Name = "radioTpPrax";
			this.radioTpPrax.Size = new System.Drawing.Size(188, 20);
			this.radioTpPrax.TabIndex = 1;
			this.radioTpPrax.TabStop = true;
			this.radioTpPrax.Text = "Prax";
			this.radioTpPrax.UseVisualStyleBackColor = true;
			// 
			// radioTpTeoria
			// 
			this.radioTpTeoria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.radioTpTeoria.Location = new System.Drawing.Point(34, 19);
			this.radioTpTeoria.Name = "radioTpTeoria";
			this.radioTpTeoria.Size = new System.Drawing.Size(188, 20);
			this.radioTpTeoria.TabIndex = 0;
			this.radioTpTeoria.TabStop = true;
			this.radioTpTeoria.Text = "Teória";
			this.radioTpTeoria.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 23);
			this.label3.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 0;
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(128, 362);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 11;
			this.btnPrev.Text = "&Predch.";
			this.btnPrev.UseVisualStyleBackColor = false;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(232, 362);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 12;
			this.btnNext.Text = "Ď&alší";
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(538, 362);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Text = "&Zrušiť";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(434, 362);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 15;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(16, 362);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 10;
			this.btnOKAndNew.Text = "Ok a &Nový";
			this.btnOKAndNew.UseVisualStyleBackColor = false;
			// 
			// radioTpPriprava
			// 
			this.radioTpPriprava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.radioTpPriprava.Location = new System.Drawing.Point(34, 86);
			this.radioTpPriprava.Name = "radioTpPriprava";
			this.radioTpPriprava.Size = new System.Drawing.Size(188, 20);
			this.radioTpPriprava.TabIndex = 4;
			this.radioTpPriprava.TabStop = true;
			this.radioTpPriprava.Text = "Príprava na povolanie";
			this.radioTpPriprava.UseVisualStyleBackColor = true;
			// 
			// frmPredmet
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(636, 394);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Name = "frmPredmet";
			this.Text = "Predmet";
			this.tabControl1.ResumeLayout(false);
			this.tabPageZakladne.ResumeLayout(false);
			this.tabPageZakladne.PerformLayout();
			this.tabPageMaturity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericOdpoved)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPriprava)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOdpovedC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOdpovedB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOdpovedA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPripravaC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPripravaB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPripravaA)).EndInit();
			this.tabPageMaturityTyp.ResumeLayout(false);
			this.tabPageRozsirene.ResumeLayout(false);
			this.tabPageRozsirene.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboOddelenie)).EndInit();
			this.groupTeoriaPrax.ResumeLayout(false);
			this.groupTeoriaPrax.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion





		#region Load and save controls



		/// <summary>
		/// Loads the current row into the controls. It can run again for another row, so the order
		/// matters: the maturity tabs are fixed before the type radios are set, and the radios
		/// before UpdateMaturitaMozeBytStvrtyVisible and UpdateEnabledUrovne read them.
		/// </summary>
		public override void SetBindings()
		{

			// The lookup combos and the department table are filled once per dialog instance, not
			// once per row.
			if (!m_bWasInit)
			{
				Jazyk.FillCombo(comboVyucovaciJazyk, true, false, true);
				VzdelavaciaOblast.FillCombo(comboVzdelavaciaOblast);
				
				m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("Oddelenie");
				m_Form.m_DataManag.FillCombo("", "cbOddelenie", this.comboOddelenie);
				
				m_bWasInit = true;
			}

			BindText(editNazov, "p_meno");
			BindText(this.editNazovALT, "p_menoALT");
			BindText(editSkratka, "p_skratka");
			BindText(editNazovZ, "p_nazovz");
			BindText(editNaVysvedceni, "p_nazov_vysved");
			BindText(this.editNaVysvedceniALT, "p_nazov_vysvedALT");
			BindCombo(comboOddelenie, "OddelenieID");
			
			// LoadUcebne also refreshes the Komisia table that checkedListUcebne_ItemCheck scans
			// later.
			LoadMinuty();
			LoadUcebne();

			// A missing value counts as checked, so a new row defaults to "our school provides the
			// exam" at every level.
			checkZabezpecujeA.Checked = (m_DataRow["p_nasa_skola_a"] == DBNull.Value || (int)m_DataRow["p_nasa_skola_a"] == 1);
			checkZabezpecujeB.Checked = (m_DataRow["p_nasa_skola_b"] == DBNull.Value || (int)m_DataRow["p_nasa_skola_b"] == 1);
			checkZabezpecujeC.Checked = (m_DataRow["p_nasa_skola_c"] == DBNull.Value || (int)m_DataRow["p_nasa_skola_c"] == 1);
			checkZabezpecuje.Checked = (m_DataRow["p_nasa_skola_"] == DBNull.Value || (int)m_DataRow["p_nasa_skola_"] == 1);

			// The column stores the negative flag, so "1" (not graded) clears the box and anything
			// else, DBNull included, checks it.
			if (m_DataRow["p_neklasifikovany_predmet"].ToString() == "1")
				checkKlasifikovany.Checked = false;
			else
				checkKlasifikovany.Checked = true;

			if (m_DataRow["p_neratatdoprospechu"].ToString() == "1")
			{
				checkDoProspechu.Checked = false;
			}
			else
			{
				checkDoProspechu.Checked = true;
			}

			// Lower-casing lets the lowercase substrings below match names in any case, e.g.
			// "Telesná Výchova" contains "výchova".
			string xpredmetName = m_DataRow["p_meno"].ToString().ToLower();
			// The grade-average box is shown if it is unchecked, so a stored exclusion is never
			// hidden. It is also shown for any subject other than behaviour whose name matches one
			// of the listed substrings, or whenever either global switch is on. Behaviour with the
			// box checked stays hidden.
			if (checkDoProspechu.Checked == false || ((int)m_DataRow["PredmetID"] != Const.PREDMET_SPRAVANIE_ID && (xpredmetName.IndexOf("výchova") >= 0 || xpredmetName.IndexOf("náboženstvo") >= 0 || xpredmetName.IndexOf("svet práce") >= 0 || xpredmetName.IndexOf("technika") >= 0 || xpredmetName.IndexOf("prostred") >= 0 || xpredmetName.IndexOf("podnikanie v cest") >= 0 || m_Form.m_patchbPredmetProspechVyber || MainForm.m_reg2010cached)))
			{
				checkDoProspechu.Visible = true;
			}
			else
			{
				checkDoProspechu.Visible = false;
			}

			checkNegenerujesa.Checked = (m_DataRow["p_maturita_nerozpisujesa"].ToString() == "1");
			int xpredmetId = (int)m_DataRow["PredmetID"];
			bool xmaSaterSportSpravanie = (xpredmetId == Const.PREDMET_SPRAVANIE_ID);
			checkMaturitny.Checked = !xmaSaterSportSpravanie && (m_DataRow["p_maturitny_predmet"].ToString() != "0");
			checkMaturitny.Visible = checkMaturitny.Checked || !xmaSaterSportSpravanie;
			checkMaturitaMozeBytStvrty.Checked = (m_DataRow["p_maturita_moze_byt_stvrty"].ToString() == "1");
			// Must follow setting checkMaturitny; it adds or removes both maturity tabs to match.
			updateTabControlMaturity();

			// Maps the stored type code to exactly one radio button; "" and "0" both select the
			// "other" type. ValidateControlsEx uses the reverse mapping, so the two must stay in
			// step.
			string xtyp = m_DataRow["p_maturita_typ"].ToString();
			radioTypIny.Checked = (xtyp == "" || xtyp == "0");
			radioTypSlovenskyJazyk.Checked = (xtyp == "1");
			radioTypUkr.Checked = (xtyp == "14");
			radioTypMad.Checked = (xtyp == "13");
			radioTypSjsl.Checked = (xtyp == "15");
			radioTypMatematika.Checked = (xtyp == "2");
			radioTypAng.Checked = (xtyp == "3");
			radioTypNem.Checked = (xtyp == "4");
			radioTypRus.Checked = (xtyp == "5");
			radioTypFra.Checked = (xtyp == "6");
			radioTypSpa.Checked = (xtyp == "7");
			radioTypTal.Checked = (xtyp == "12");
			radioTypPCOZ.Checked = (xtyp == "8");
			radioTypTCOZ.Checked = (xtyp == "9");
			radioTypJazyk.Checked = (xtyp == "11");
			radioTypPrirodovedny.Checked = (xtyp == "10");

			// DBNull selects the combo item with value 0.
			int xjazyk = (m_DataRow["p_vyucovaci_jazyk"] == DBNull.Value ? 0 : (int)m_DataRow["p_vyucovaci_jazyk"]);
			comboVyucovaciJazyk.SelectedValue = xjazyk;

			string sVo = m_DataRow["p_vzdelavacia_oblast"].ToString();
			VzdelavaciaOblast xVo = VzdelavaciaOblast.Najdi(sVo);
			VzdelavaciaOblast.SelectComboItem(comboVzdelavaciaOblast, xVo);

			UpdateMaturitaMozeBytStvrtyVisible();

			// For a new record on the first tab, focus goes to the name box.
			if (tabControl1.SelectedTab == tabPageZakladne && m_bNew) editNazov.Select();

			UpdateEnabledUrovne();

			// The column stores "hide", so the box shows the inverse; DBNull means shown.
			checkWWW.Checked = m_DataRow["p_www_hide"].ToString() != "1";

			// The group is also shown by the constructor for secondary schools; otherwise only a
			// non-empty stored value reveals it. SetIDs stores 0 for new rows, so new rows always
			// show it.
			if (m_DataRow["p_typ_teoria_prax"].ToString() != "")
				this.groupTeoriaPrax.Visible = true;

			// Codes 1, 2 and 3 pick a specific radio; 0, empty or any other value falls back to
			// theory.
			if (m_DataRow["p_typ_teoria_prax"].ToString() == "1")
				radioTpPrax.Checked = true;
			else if (m_DataRow["p_typ_teoria_prax"].ToString() == "2")
				radioTpKlinickaPrax.Checked = true;
            else if (m_DataRow["p_typ_teoria_prax"].ToString() == "3")
                radioTpPriprava.Checked = true;
            else
				radioTpTeoria.Checked = true;

			// The name of the behaviour and class-teacher-hour subjects is locked only while it
			// still equals the exact default text. A renamed one stays editable unless the dialog
			// is read-only.
			if (xpredmetId == Const.PREDMET_SPRAVANIE_ID || xpredmetId == Const.PREDMET_TRIEDNICKA_HODINA_ID)
			{
				bool xb = false;
				if (xpredmetId == Const.PREDMET_SPRAVANIE_ID)
				{
					if (m_DataRow["p_meno"].ToString() == "Správanie") xb = true;
				}
				else if (xpredmetId == Const.PREDMET_TRIEDNICKA_HODINA_ID)
				{
					if (m_DataRow["p_meno"].ToString() == "Triednická hodina") xb = true;
				}
				editNazov.Enabled = (!m_bReadOnly && !xb);
			}
		}

		/// <summary>
		/// Removes only the bindings SetBindings created, so the next SetBindings can bind the same
		/// controls to another row.
		/// </summary>
		public override void ClearBindings()
		{
			editNazov.DataBindings.Clear();
			this.editNazovALT.DataBindings.Clear();
			editSkratka.DataBindings.Clear();
			editNazovZ.DataBindings.Clear();
			editNaVysvedceni.DataBindings.Clear();
			this.editNaVysvedceniALT.DataBindings.Clear();
			comboOddelenie.DataBindings.Clear();
		}

		/// <summary>
		/// Called for a new row: assigns a fresh ID and stores theory (0) as the teaching type.
		/// </summary>
		public override void SetIDs()
		{
			m_DataRow["PredmetID"] = m_Form.m_DataManag.GetNewID();
			m_DataRow["p_typ_teoria_prax"] = 0;
		}

		/// <summary>
		/// Returns false to keep the dialog open. The type code, language and area are written to
		/// the row before the maturity prompts can return false. Everything from SaveUcebne onward
		/// is written only after those prompts pass.
		/// </summary>
		public override bool ValidateControlsEx()
		{
			bool isembty = false;

			// Reads the name from the row rather than the text box, so it depends on the binding
			// having already pushed the typed text.
			object edt1 = m_DataRow["p_meno"];

			if (edt1 == null || DBNull.Value.Equals(edt1) || ((string)edt1).Equals(""))
				isembty = true;
			if (isembty)
			{
				evberaMessageBox.Show(this, "Meno predmetu je povinný údaj.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				return (false);
			}

			// typ predmetu - maturitna skuska
			int xtyp = 0;
			// The first checked radio in this order wins; if none is checked, the code stays 0.
			if (radioTypIny.Checked) xtyp = 0;
			else if (radioTypSlovenskyJazyk.Checked) xtyp = 1;
			else if (radioTypSjsl.Checked) xtyp = 15;
			else if (radioTypMad.Checked) xtyp = 13;
			else if (radioTypUkr.Checked) xtyp = 14;
			else if (radioTypMatematika.Checked) xtyp = 2;
			else if (radioTypAng.Checked) xtyp = 3;
			else if (radioTypNem.Checked) xtyp = 4;
			else if (radioTypRus.Checked) xtyp = 5;
			else if (radioTypFra.Checked) xtyp = 6;
			else if (radioTypSpa.Checked) xtyp = 7;
			else if (radioTypTal.Checked) xtyp = 12;
			else if (radioTypPCOZ.Checked) xtyp = 8;
			else if (radioTypTCOZ.Checked) xtyp = 9;
			else if (radioTypJazyk.Checked) xtyp = 11;
			else if (radioTypPrirodovedny.Checked) xtyp = 10;
			m_DataRow["p_maturita_typ"] = xtyp;

			// vyucovaci jazyk
			if (comboVyucovaciJazyk.Enabled)
			{
				int xJazyk = (int)comboVyucovaciJazyk.SelectedValue;
				m_DataRow["p_vyucovaci_jazyk"] = xJazyk;
			}

			// vzdelavacia oblast
			if (comboVzdelavaciaOblast.Enabled)
			{
				VzdelavaciaOblast xVo = VzdelavaciaOblast.GetComboSelectedItem(comboVzdelavaciaOblast);
				m_DataRow["p_vzdelavacia_oblast"] = xVo == null ? DBNull.Value : (object)xVo.ID;
			}

			// checkMaturitny
			if (checkMaturitny.Checked)
			{
				// A maturity subject is expected to use a predefined name. If it does not, the
				// user sees the accepted names, and only Yes continues; No and Cancel both return
				// false.
				bool zhodasId = Predmet.JePredmetMaturitny(m_DataRow["p_meno"].ToString());
				if (!zhodasId)
				{
					string notifikacia = "Zaškrtli ste, že tento predmet je maturitný. Maturitné predmety by mali mať preddefinované názvy. Zadajte prosím jeden z dole uvedených názvov alebo zaškrtnite, že tento predmet nie je maturitný. Predmet sa píše malými písmenami. Má sa uvedený názov predmetu uložiť alebo ho chcete ešte meniť?";
					notifikacia += "\r\n(Áno - uložiť a zavrieť okno, Nie - teraz zmeniť)";
					notifikacia += "\r\n\r\n";
					StringBuilder sb = new StringBuilder();
					foreach (Predmet xPredmet in Predmet.MaturitnePredmety())
					{
						if (sb.Length > 0) sb.Append(", ");
						sb.Append(xPredmet.Meno);
					}
					notifikacia += sb.ToString();
					DialogResult xDialog = evberaMessageBox.Show(this, notifikacia, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (xDialog != DialogResult.Yes)
					{
						return false;
					}
				}
				else
				{
					// When the name is a predefined one, the subject found by name is compared
					// with the one found by type code. A warning appears only when both are found
					// and differ.
					Predmet xMenoPredmet = Predmet.NajdiPredmet(m_DataRow["p_meno"].ToString());
					Predmet xTypPredmet = Predmet.NajdiPredmet(xtyp);
					if (xTypPredmet != null && xMenoPredmet != null && xTypPredmet != xMenoPredmet)
					{
						string notifikacia = "Upozornenie - názov predmetu sa nezhoduje so zvoleným typom predmetu. ";
						notifikacia += "Má sa predmet uložiť alebo ho chcete ešte meniť?";
						notifikacia += "\r\n(Áno - uložiť a zavrieť okno, Nie - teraz zmeniť)";
						DialogResult xDialog = evberaMessageBox.Show(this, notifikacia, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (xDialog != DialogResult.Yes)
						{
							return false;
						}
					}
				}
			}

			SaveUcebne();
			SaveMinuty();

			// Both the grade-average and the graded flags are stored negated: checked writes 0,
			// unchecked writes 1.
			if (checkDoProspechu.Checked)
				m_DataRow["p_neratatdoprospechu"] = 0;
			else
				m_DataRow["p_neratatdoprospechu"] = 1;

            m_DataRow["p_neklasifikovany_predmet"] = (checkKlasifikovany.Checked) ? 0 : 1;

			m_DataRow["p_nasa_skola_a"] = checkZabezpecujeA.Checked ? 1 : 0;
			m_DataRow["p_nasa_skola_b"] = checkZabezpecujeB.Checked ? 1 : 0;
			m_DataRow["p_nasa_skola_c"] = checkZabezpecujeC.Checked ? 1 : 0;
			m_DataRow["p_nasa_skola_"] = checkZabezpecuje.Checked ? 1 : 0;

			m_DataRow["p_maturita_nerozpisujesa"] = checkNegenerujesa.Checked ? 1 : 0;
			m_DataRow["p_maturitny_predmet"] = checkMaturitny.Checked ? 1 : 0;
			m_DataRow["p_maturita_moze_byt_stvrty"] = checkMaturitaMozeBytStvrty.Checked ? 1 : 0;
			m_DataRow["p_www_hide"] = checkWWW.Checked ? 0 : 1;

			// Teoria, or no radio, writes 0 only when the column already holds a value, so an
			// empty column stays empty.
			if (radioTpPrax.Checked)
				m_DataRow["p_typ_teoria_prax"] = 1;
			else if (radioTpKlinickaPrax.Checked)
				m_DataRow["p_typ_teoria_prax"] = 2;
            else if (radioTpPriprava.Checked)
                m_DataRow["p_typ_teoria_prax"] = 3;
            else if (m_DataRow["p_typ_teoria_prax"].ToString() != "")
				m_DataRow["p_typ_teoria_prax"] = 0;


			return (true);
		}

		/// <summary>
		/// Rebuilds the classroom list from the current Ucebna table. Items and AllIDs get one
		/// entry each per row in the same loop, and each item starts checked if its ID is in the
		/// stored set.
		/// </summary>
		private void LoadUcebne()
		{
			m_Form.m_DataManag.FillUcebna();
			m_Form.m_DataManag.FillKomisia();

			checkedListUcebne.Items.Clear();
			AllIDs.Clear();
			ucebne = new PredmetUcebna(m_Form);
			ucebne.InitFromString(m_DataRow["p_maturita_ucebne"].ToString());
			foreach (MainDataSet.UcebnaRow r in m_Form.GetDataSet().Ucebna)
			{
				checkedListUcebne.Items.Add(r["p_nazov"].ToString(), ucebne.Contains(r.UcebnaID));
				AllIDs.Add(r.UcebnaID);
			}
		}

		/// <summary>
		/// CheckedIndices are item positions, turned into IDs through AllIDs. An empty set is
		/// stored as DBNull rather than an empty string.
		/// </summary>
		private void SaveUcebne()
		{
			ucebne.Clear();
			foreach (int i in checkedListUcebne.CheckedIndices)
			{
				ucebne.Add((int)AllIDs[i]);
			}

			string s = ucebne.SaveToString();

			if (s == "")
			{
				m_DataRow["p_maturita_ucebne"] = DBNull.Value;
			}
			else
			{
				m_DataRow["p_maturita_ucebne"] = s;
			}
		}

		/// <summary>
		/// Null and DBNull load as 0, the inverse of SaveMinuty, so "no value" and zero minutes
		/// mean the same thing.
		/// </summary>
		void LoadMinuty(NumericUpDown num, object data)
		{
			if (data != null && data != DBNull.Value)
			{
				num.Value = (int)data;
			}
			else
			{
				num.Value = 0;
			}
		}

		/// <summary>
		/// Zero is stored as DBNull, so a field the user left at 0 reads back as empty.
		/// </summary>
		void SaveMinuty(NumericUpDown num, string col)
		{
			if (num.Value == 0)
			{
				m_DataRow[col] = DBNull.Value;
			}
			else
			{
				m_DataRow[col] = num.Value;
			}
		}

		/// <summary>
		/// The type radios sit on a different tab, so level enablement is recomputed whenever the
		/// maturity tab is opened.
		/// </summary>
		private void tabControl1_TabIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl1.SelectedTab == tabPageMaturity)
			{
				UpdateEnabledUrovne();
			}
		}

		/// <summary>
		/// Only for years from 2008. The C1 row is shown only when DataManag reports that level for
		/// this subject name. Example: with the English radio checked, ma is true, so the A/B/C
		/// rows are enabled and the no-level row is disabled; with Matematika it is the reverse.
		/// </summary>
		private void UpdateEnabledUrovne()
		{
			if (m_Form.m_CurrentYear >= 2008)
			{
				bool mamc1 = DataManag.MaMaturitaUrovenC1(m_DataRow["p_meno"].ToString(), m_Form.m_CurrentYear);
				labelUrovenC.Visible = mamc1;
				numericOdpovedC.Visible = mamc1;
				numericPripravaC.Visible = mamc1;
				checkZabezpecujeC.Visible = mamc1;

				bool ma = false;

				if (radioTypAng.Checked
					|| radioTypNem.Checked
					|| radioTypRus.Checked
					|| radioTypFra.Checked
					|| radioTypSpa.Checked
					|| radioTypTal.Checked)
				{
					ma = true;
				}

				// po 2008 su pre cudzie jazyky vsetky nastavitelne

				labelUrovenA.Enabled = ma;
				numericOdpovedA.Enabled = ma;
				numericPripravaA.Enabled = ma;
				checkZabezpecujeA.Enabled = ma;

				labelUrovenB.Enabled = ma;
				numericOdpovedB.Enabled = ma;
				numericPripravaB.Enabled = ma;
				checkZabezpecujeB.Enabled = ma;

				labelUrovenC.Enabled = ma;
				numericOdpovedC.Enabled = ma;
				numericPripravaC.Enabled = ma;
				checkZabezpecujeC.Enabled = ma;

				labelUroven.Enabled = !ma;
				numericOdpoved.Enabled = !ma;
				numericPriprava.Enabled = !ma;
				checkZabezpecuje.Enabled = !ma;
			}
		}

		/// <summary>
		/// Delete clears the selection. ValidateControlsEx then writes DBNull when
		/// GetComboSelectedItem yields null.
		/// </summary>
		private void comboVzdelavaciaOblast_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// vycistit combo hodnotu
				comboVzdelavaciaOblast.SelectedIndex = -1;
				comboVzdelavaciaOblast.SelectedItem = null;
				e.Handled = true;
			}
		}

		private void radioTypPCOZ_CheckedChanged(object sender, EventArgs e)
		{
			UpdateMaturitaMozeBytStvrtyVisible();
		}

		/// <summary>
		/// Shown for the practical-vocational type, or whenever the flag is already set, so a
		/// stored flag is never hidden.
		/// </summary>
		private void UpdateMaturitaMozeBytStvrtyVisible()
		{
			this.checkMaturitaMozeBytStvrty.Visible = radioTypPCOZ.Checked || checkMaturitaMozeBytStvrty.Checked;
		}

		/// <summary>
		/// CurrentValue is the state before the click, so this only runs on unchecking. It scans
		/// commissions for this subject, skipping rows without a classroom, with classroom 0,
		/// without a subject, or that FiltrujKomisiu returns true for. If one still uses the
		/// classroom, the check is forced back on.
		/// </summary>
		private void checkedListUcebne_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.CurrentValue == CheckState.Checked)
			{
				int id = (int)AllIDs[e.Index];

				foreach (MainDataSet.KomisiaRow xRow in m_Form.GetDataSet().Komisia.Rows)
				{
					if (xRow.IsUcebnaIDNull()) continue;
					if (xRow.UcebnaID == 0) continue;
					if (xRow.IsPredmetIDNull()) continue;

					if (xRow.PredmetID != (int)m_DataRow["PredmetID"]) continue;
					if (m_Form.FiltrujKomisiu(xRow)) continue;

					if (xRow.UcebnaID == id)
					{
						evberaMessageBox.Show(this, "Vybranú učebňu má priradená niektorá maturitná komisia, preto ju nemožno vyhodiť zo zoznamu učební tohto predmetu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
						e.NewValue = CheckState.Checked;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Both maturity tabs are added or removed together, checked by the presence of
		/// tabPageMaturity alone. They are appended after the existing tabs.
		/// </summary>
		private void updateTabControlMaturity()
		{
			if (checkMaturitny.Checked)
			{
				if (!tabControl1.TabPages.Contains(tabPageMaturity))
				{
					tabControl1.TabPages.Add(tabPageMaturity);
					tabControl1.TabPages.Add(tabPageMaturityTyp);
				}
			}
			else if (tabControl1.TabPages.Contains(tabPageMaturity))
			{
				tabControl1.TabPages.Remove(tabPageMaturity);
				tabControl1.TabPages.Remove(tabPageMaturityTyp);
			}
		}

		private void checkMaturitny_CheckedChanged(object sender, System.EventArgs e)
		{
			updateTabControlMaturity();
		}

		/// <summary>
		/// Keeps the window title in step with the typed name.
		/// </summary>
		private void editNazov_TextChanged(object sender, System.EventArgs e)
		{
			this.Text = "Predmet: " + editNazov.Text;
		}

		/// <summary>
		/// Each minute field maps to one column per level; the trailing-underscore columns hold the
		/// no-level values.
		/// </summary>
		void LoadMinuty()
		{
			LoadMinuty(numericOdpovedA, m_DataRow["p_minut_odpoved_a"]);
			LoadMinuty(numericOdpovedB, m_DataRow["p_minut_odpoved_b"]);
			LoadMinuty(numericOdpovedC, m_DataRow["p_minut_odpoved_c"]);
			LoadMinuty(numericOdpoved, m_DataRow["p_minut_odpoved_"]);

			LoadMinuty(numericPripravaA, m_DataRow["p_minut_priprava_a"]);
			LoadMinuty(numericPripravaB, m_DataRow["p_minut_priprava_b"]);
			LoadMinuty(numericPripravaC, m_DataRow["p_minut_priprava_c"]);
			LoadMinuty(numericPriprava, m_DataRow["p_minut_priprava_"]);
		}

		void SaveMinuty()
		{
			SaveMinuty(numericOdpovedA, "p_minut_odpoved_a");
			SaveMinuty(numericOdpovedB, "p_minut_odpoved_b");
			SaveMinuty(numericOdpovedC, "p_minut_odpoved_c");
			SaveMinuty(numericOdpoved, "p_minut_odpoved_");
			
			SaveMinuty(numericPripravaA, "p_minut_priprava_a");
			SaveMinuty(numericPripravaB, "p_minut_priprava_b");
			SaveMinuty(numericPripravaC, "p_minut_priprava_c");
			SaveMinuty(numericPriprava, "p_minut_priprava_");
		}

		/// <summary>
		/// Opens a help page through Tools.UkazStrankuPomocSkolyOrg using a fixed page number.
		/// </summary>
		private void linkPomocTeoriaPrax_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1531);
		}

		/// <summary>
		/// Suggests an abbreviation only when the field is blank and a name exists, so a typed
		/// abbreviation is never overwritten.
		/// </summary>
		private void editSkratka_Enter(object sender, System.EventArgs e)
		{
			if (this.editSkratka.Text.Trim().Length == 0 && this.editNazov.Text.Trim() != "")
			{
				editSkratka.Text = Predmet.GetOficialnaAleboVygenerovanaSkratka(editNazov.Text, null);
			}
		}

		/// <summary>
		/// Delete on the department combo clears both the row column and the combo text. Other
		/// senders leave xColName empty and are ignored.
		/// </summary>
		private void combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				// vycistit combo hodnotu
				string xColName = "";
				if (sender == comboOddelenie) xColName = "OddelenieID";
				if (xColName != "")
				{
					MultiColumnCombo xCombo = (MultiColumnCombo)sender;
					m_DataRow[xColName] = System.DBNull.Value;
					xCombo.Value = "";
					e.Handled = true;
				}
			}
		}

		private void linkPomocOddelenie_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1649);
		}

		#endregion
	}

}

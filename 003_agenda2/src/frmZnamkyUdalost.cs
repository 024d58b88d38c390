/*
 * Dialog that edits one graded event (a ZnamkyUdalostRow) for the class, subject and period given
 * to the constructor. The constructor reads preferences and licence flags to decide which grading
 * types and period options are offered and which are preselected. The ZnamkyUdalostRow setter, if
 * the caller uses it, then fills the controls from an existing row. btnOK_Click checks the weight
 * and creates a new row if none was assigned. It then writes every choice into the row and closes
 * with OK; the caller reads the row back through the property.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Dialóg na editáciu hodnotenej udalosti
	/// </summary>
	public class frmZnamkyUdalost : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label labelMeno;
		private System.Windows.Forms.TextBox editMeno;
		private System.Windows.Forms.Label labelVaha;
		private System.Windows.Forms.TextBox editVaha;
		private System.Windows.Forms.RadioButton radioZnamky;
		private System.Windows.Forms.RadioButton radioBody;
		private System.Windows.Forms.GroupBox groupTyp;
		private System.Windows.Forms.GroupBox groupPrislusnost;
		private System.Windows.Forms.RadioButton radioVsetci;
		private System.Windows.Forms.RadioButton radioUcitel;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnFarba;
		private System.ComponentModel.Container components = null;
		private agenda2.MainForm m_Form;
		/// <summary>
		/// Null until the setter assigns an existing row or btnOK_Click creates a new one.
		/// </summary>
		private agenda2.MainDataSet.ZnamkyUdalostRow m_ZnamkyUdalostRow;
		private int m_TriedaID;
		private int m_PredmetID;
		/// <summary>
		/// Period key from the caller; the code handles values starting with "mesiac" or "polrok",
		/// and exactly "rok".
		/// </summary>
		private string m_obdobie;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.GroupBox groupZakladne;
		private System.Windows.Forms.GroupBox groupVypocetPriemeru;
		private System.Windows.Forms.RadioButton radioNajskorPriemerPotomVaha;
		private System.Windows.Forms.RadioButton radioNajskorVahaPotomPriemer;
		private System.Windows.Forms.GroupBox groupMesiac;
		private System.Windows.Forms.RadioButton radioMesiac;
		private System.Windows.Forms.RadioButton radioMesiaceVsetky;
		private System.Windows.Forms.LinkLabel linkPopisObdobie;
		private System.Windows.Forms.RadioButton radioPercenta;
		private System.Windows.Forms.LinkLabel linkPomocZnamkovanie;
		private System.Windows.Forms.RadioButton radioMesiaceRok;
		/// <summary>
		/// Colour as six hex digits from btnFarba_Click, or the text of p_farba from a row; null or
		/// empty means no colour.
		/// </summary>
		private string m_farba;

		public frmZnamkyUdalost(MainForm aForm, int TriedaID, int PredmetID, string obdobie)
		{
			m_Form = aForm;
			m_TriedaID = TriedaID;
			m_PredmetID = PredmetID;
			m_obdobie = obdobie;
			// Fields are stored first and the controls built next, because every later step reads
			// either one or the other.
			InitializeComponent();

			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			this.BackColor = AgendaDialog.FarbaDialogBackground;

			// The combo is filled before its Value is set, so the preselected teacher ID can match
			// an item.
			m_Form.m_DataManag.FillCombo("", "cbUcitel", comboUcitel);

			// A positive user ID preselects and locks the combo to that teacher; zero or less
			// leaves it empty and editable.
			int UcitelID = m_Form.m_UserRights.GetUserID();
			comboUcitel.Value = (UcitelID <= 0) ? null : (object)UcitelID;
			if (UcitelID > 0) comboUcitel.Enabled = false;

			DataFormat.InitPreferencie(m_Form);
			// Preference 1, 2 or 3 checks grades, points or percent; any other value keeps the
			// designer default radioZnamky.
			if (DataFormat.pref_znamkovanie_radsej_znamky == 1) radioZnamky.Checked = true;
			if (DataFormat.pref_znamkovanie_radsej_znamky == 2) radioBody.Checked = true;
			if (DataFormat.pref_znamkovanie_radsej_znamky == 3) radioPercenta.Checked = true;
			if (!DataFormat.pref_znamkovanie_povolit_znamky) radioZnamky.Enabled = false;
			if (!DataFormat.pref_znamkovanie_povolit_body) radioBody.Enabled = false;
			if (!DataFormat.pref_znamkovanie_povolit_percenta || !MainForm.m_reg2011cached) radioPercenta.Enabled = false;
			// Called directly because setting Checked to the value it already has raises no
			// CheckedChanged, so the label would otherwise not be set.
			radioZnamkyBody_CheckedChanged(null, null);

			// Syncs the combo visibility with the designer default, where radioVsetci is checked.
			radioUcitel_CheckedChanged(null, null);

			// Stays 0 for "rok", but radioMesiaceVsetky is hidden in that case.
			int Polrok = 0;
			if (m_obdobie.StartsWith("mesiac"))
			{
				radioMesiac.Checked = true;
				// napr. September
				radioMesiac.Text = radioMesiac.Text.Replace("%m", ZnamkyDataGrid.m_Kategorie[ZnamkyDataGrid.GetObdobieID(m_obdobie), 0]);
				// The month name for %m comes from column 0 of ZnamkyDataGrid.m_Kategorie, at the
				// row of this period's ID.
				Polrok = ZnamkyDataGrid.KtoryJePolrok(m_obdobie);
			}
			if (m_obdobie.StartsWith("polrok"))
			{
				radioMesiac.Visible = false;
				radioMesiaceVsetky.Checked = true;
				// Any "polrok" value other than "polrok1" counts as the second half-year.
				Polrok = (m_obdobie == "polrok1") ? 1 : 2;
			}
			if (m_obdobie == "rok")
			{
				radioMesiac.Visible = false;
				radioMesiaceVsetky.Visible = false;
				radioMesiaceRok.Checked = true;
				radioMesiaceRok.Enabled = MainForm.m_reg2012cached;
			}
			// For "polrok1", "Všetky mesiace %p. polroku" becomes "Všetky mesiace 1. polroku".
			radioMesiaceVsetky.Text = radioMesiaceVsetky.Text.Replace("%p", Polrok.ToString());

			groupVypocetPriemeru.Enabled = MainForm.m_reg2008cached;
			groupMesiac.Enabled = MainForm.m_reg2008cached;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Handlers are unhooked before the container disposes the controls.
			if( disposing )
			{
				linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
				linkPopisObdobie.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisObdobie_LinkClicked);
				linkPomocZnamkovanie.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocZnamkovanie_LinkClicked);
				radioZnamky.CheckedChanged -= new System.EventHandler(this.radioZnamkyBody_CheckedChanged);
				radioBody.CheckedChanged -= new System.EventHandler(this.radioZnamkyBody_CheckedChanged);
				radioPercenta.CheckedChanged -= new System.EventHandler(this.radioZnamkyBody_CheckedChanged);
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout comboUcitel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(agenda2.frmZnamkyUdalost));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.labelMeno = new System.Windows.Forms.Label();
			this.editMeno = new System.Windows.Forms.TextBox();
			this.labelVaha = new System.Windows.Forms.Label();
			this.editVaha = new System.Windows.Forms.TextBox();
			this.radioZnamky = new System.Windows.Forms.RadioButton();
			this.radioBody = new System.Windows.Forms.RadioButton();
			this.groupTyp = new System.Windows.Forms.GroupBox();
			this.linkPomocZnamkovanie = new System.Windows.Forms.LinkLabel();
			this.radioPercenta = new System.Windows.Forms.RadioButton();
			this.groupPrislusnost = new System.Windows.Forms.GroupBox();
			this.comboUcitel = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.radioUcitel = new System.Windows.Forms.RadioButton();
			this.radioVsetci = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.btnFarba = new System.Windows.Forms.Button();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.groupZakladne = new System.Windows.Forms.GroupBox();
			this.groupVypocetPriemeru = new System.Windows.Forms.GroupBox();
			this.radioNajskorVahaPotomPriemer = new System.Windows.Forms.RadioButton();
			this.radioNajskorPriemerPotomVaha = new System.Windows.Forms.RadioButton();
			this.groupMesiac = new System.Windows.Forms.GroupBox();
			this.radioMesiaceVsetky = new System.Windows.Forms.RadioButton();
			this.radioMesiac = new System.Windows.Forms.RadioButton();
			this.linkPopisObdobie = new System.Windows.Forms.LinkLabel();
			this.radioMesiaceRok = new System.Windows.Forms.RadioButton();
			this.groupTyp.SuspendLayout();
			this.groupPrislusnost.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).BeginInit();
			this.groupZakladne.SuspendLayout();
			this.groupVypocetPriemeru.SuspendLayout();
			this.groupMesiac.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) )));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(324, 468);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 74;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) )));
			this.btnOK.Location = new System.Drawing.Point(236, 468);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 73;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelMeno
			// 
			this.labelMeno.Location = new System.Drawing.Point(32, 24);
			this.labelMeno.Name = "labelMeno";
			this.labelMeno.Size = new System.Drawing.Size(72, 23);
			this.labelMeno.TabIndex = 75;
			this.labelMeno.Text = "Názov:";
			this.labelMeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editMeno
			// 
			this.editMeno.Location = new System.Drawing.Point(128, 24);
			this.editMeno.Name = "editMeno";
			this.editMeno.Size = new System.Drawing.Size(136, 20);
			this.editMeno.TabIndex = 76;
			this.editMeno.Text = "";
			// 
			// labelVaha
			// 
			this.labelVaha.Location = new System.Drawing.Point(168, 32);
			this.labelVaha.Name = "labelVaha";
			this.labelVaha.Size = new System.Drawing.Size(80, 23);
			this.labelVaha.TabIndex = 77;
			this.labelVaha.Text = "Váha:";
			this.labelVaha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editVaha
			// 
			this.editVaha.Location = new System.Drawing.Point(256, 32);
			this.editVaha.Name = "editVaha";
			this.editVaha.Size = new System.Drawing.Size(56, 20);
			this.editVaha.TabIndex = 78;
			this.editVaha.Text = "20";
			// 
			// radioZnamky
			// 
			this.radioZnamky.Checked = true;
			this.radioZnamky.Location = new System.Drawing.Point(16, 16);
			this.radioZnamky.Name = "radioZnamky";
			this.radioZnamky.Size = new System.Drawing.Size(104, 19);
			this.radioZnamky.TabIndex = 79;
			this.radioZnamky.TabStop = true;
			this.radioZnamky.Text = "Známky";
			this.radioZnamky.CheckedChanged += new System.EventHandler(this.radioZnamkyBody_CheckedChanged);
			// 
			// radioBody
			// 
			this.radioBody.Location = new System.Drawing.Point(16, 36);
			this.radioBody.Name = "radioBody";
			this.radioBody.Size = new System.Drawing.Size(104, 19);
			this.radioBody.TabIndex = 80;
			this.radioBody.Text = "Body";
			this.radioBody.CheckedChanged += new System.EventHandler(this.radioZnamkyBody_CheckedChanged);
			// 
			// groupTyp
			// 
			this.groupTyp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupTyp.Controls.Add(this.linkPomocZnamkovanie);
			this.groupTyp.Controls.Add(this.radioPercenta);
			this.groupTyp.Controls.Add(this.labelVaha);
			this.groupTyp.Controls.Add(this.radioZnamky);
			this.groupTyp.Controls.Add(this.radioBody);
			this.groupTyp.Controls.Add(this.editVaha);
			this.groupTyp.Location = new System.Drawing.Point(24, 112);
			this.groupTyp.Name = "groupTyp";
			this.groupTyp.Size = new System.Drawing.Size(372, 81);
			this.groupTyp.TabIndex = 4;
			this.groupTyp.TabStop = false;
			this.groupTyp.Text = "Spôsob hodnotenia";
			// 
			// linkPomocZnamkovanie
			// 
			this.linkPomocZnamkovanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomocZnamkovanie.Location = new System.Drawing.Point(324, 0);
			this.linkPomocZnamkovanie.Name = "linkPomocZnamkovanie";
			this.linkPomocZnamkovanie.Size = new System.Drawing.Size(56, 16);
			this.linkPomocZnamkovanie.TabIndex = 103;
			this.linkPomocZnamkovanie.TabStop = true;
			this.linkPomocZnamkovanie.Text = "Pomoc?";
			this.linkPomocZnamkovanie.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocZnamkovanie_LinkClicked);
			// 
			// radioPercenta
			// 
			this.radioPercenta.Location = new System.Drawing.Point(16, 56);
			this.radioPercenta.Name = "radioPercenta";
			this.radioPercenta.Size = new System.Drawing.Size(104, 19);
			this.radioPercenta.TabIndex = 81;
			this.radioPercenta.Text = "Percentá";
			this.radioPercenta.CheckedChanged += new System.EventHandler(this.radioZnamkyBody_CheckedChanged);
			// 
			// groupPrislusnost
			// 
			this.groupPrislusnost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupPrislusnost.Controls.Add(this.comboUcitel);
			this.groupPrislusnost.Controls.Add(this.radioUcitel);
			this.groupPrislusnost.Controls.Add(this.radioVsetci);
			this.groupPrislusnost.Location = new System.Drawing.Point(24, 386);
			this.groupPrislusnost.Name = "groupPrislusnost";
			this.groupPrislusnost.Size = new System.Drawing.Size(372, 72);
			this.groupPrislusnost.TabIndex = 10;
			this.groupPrislusnost.TabStop = false;
			this.groupPrislusnost.Text = "Príslušnosť učiteľovi";
			// 
			// comboUcitel
			// 
			comboUcitel_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel_DesignTimeLayout.LayoutString");
			this.comboUcitel.DesignTimeLayout = comboUcitel_DesignTimeLayout;
			this.comboUcitel.Location = new System.Drawing.Point(136, 40);
			this.comboUcitel.Name = "comboUcitel";
			this.comboUcitel.SelectedIndex = -1;
			this.comboUcitel.SelectedItem = null;
			this.comboUcitel.Size = new System.Drawing.Size(200, 20);
			this.comboUcitel.TabIndex = 21;
			// 
			// radioUcitel
			// 
			this.radioUcitel.Location = new System.Drawing.Point(16, 40);
			this.radioUcitel.Name = "radioUcitel";
			this.radioUcitel.Size = new System.Drawing.Size(104, 24);
			this.radioUcitel.TabIndex = 1;
			this.radioUcitel.Text = "Iba pre učiteľa:";
			this.radioUcitel.CheckedChanged += new System.EventHandler(this.radioUcitel_CheckedChanged);
			// 
			// radioVsetci
			// 
			this.radioVsetci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.radioVsetci.Checked = true;
			this.radioVsetci.Location = new System.Drawing.Point(16, 16);
			this.radioVsetci.Name = "radioVsetci";
			this.radioVsetci.Size = new System.Drawing.Size(348, 24);
			this.radioVsetci.TabIndex = 0;
			this.radioVsetci.TabStop = true;
			this.radioVsetci.Text = "Viditeľné pre všetkých učiteľov tohto predmetu v tejto triede";
			this.radioVsetci.CheckedChanged += new System.EventHandler(this.radioUcitel_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 23);
			this.label1.TabIndex = 83;
			this.label1.Text = "Farba:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnFarba
			// 
			this.btnFarba.BackColor = System.Drawing.Color.White;
			this.btnFarba.Location = new System.Drawing.Point(128, 56);
			this.btnFarba.Name = "btnFarba";
			this.btnFarba.Size = new System.Drawing.Size(136, 23);
			this.btnFarba.TabIndex = 84;
			this.btnFarba.Text = "Farba písma";
			this.btnFarba.UseVisualStyleBackColor = false;
			this.btnFarba.Click += new System.EventHandler(this.btnFarba_Click);
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPopis.Location = new System.Drawing.Point(348, 16);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 101;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// groupZakladne
			// 
			this.groupZakladne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupZakladne.Controls.Add(this.labelMeno);
			this.groupZakladne.Controls.Add(this.editMeno);
			this.groupZakladne.Controls.Add(this.label1);
			this.groupZakladne.Controls.Add(this.btnFarba);
			this.groupZakladne.Location = new System.Drawing.Point(24, 16);
			this.groupZakladne.Name = "groupZakladne";
			this.groupZakladne.Size = new System.Drawing.Size(372, 88);
			this.groupZakladne.TabIndex = 2;
			this.groupZakladne.TabStop = false;
			this.groupZakladne.Text = "Základné údaje";
			// 
			// groupVypocetPriemeru
			// 
			this.groupVypocetPriemeru.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupVypocetPriemeru.Controls.Add(this.radioNajskorVahaPotomPriemer);
			this.groupVypocetPriemeru.Controls.Add(this.radioNajskorPriemerPotomVaha);
			this.groupVypocetPriemeru.Location = new System.Drawing.Point(24, 290);
			this.groupVypocetPriemeru.Name = "groupVypocetPriemeru";
			this.groupVypocetPriemeru.Size = new System.Drawing.Size(372, 88);
			this.groupVypocetPriemeru.TabIndex = 8;
			this.groupVypocetPriemeru.TabStop = false;
			this.groupVypocetPriemeru.Text = "Výpočet priemeru";
			// 
			// radioNajskorVahaPotomPriemer
			// 
			this.radioNajskorVahaPotomPriemer.Checked = true;
			this.radioNajskorVahaPotomPriemer.Location = new System.Drawing.Point(16, 16);
			this.radioNajskorVahaPotomPriemer.Name = "radioNajskorVahaPotomPriemer";
			this.radioNajskorVahaPotomPriemer.Size = new System.Drawing.Size(343, 32);
			this.radioNajskorVahaPotomPriemer.TabIndex = 1;
			this.radioNajskorVahaPotomPriemer.TabStop = true;
			this.radioNajskorVahaPotomPriemer.Text = "Ak má udalosť viacero hodnotení, každé je započítané do celkového priemeru stanove" +
				"nou váhou";
			// 
			// radioNajskorPriemerPotomVaha
			// 
			this.radioNajskorPriemerPotomVaha.Location = new System.Drawing.Point(16, 48);
			this.radioNajskorPriemerPotomVaha.Name = "radioNajskorPriemerPotomVaha";
			this.radioNajskorPriemerPotomVaha.Size = new System.Drawing.Size(343, 32);
			this.radioNajskorPriemerPotomVaha.TabIndex = 2;
			this.radioNajskorPriemerPotomVaha.Text = "Najskôr sa viaceré hodnotenia v jednej udalosti spriemerujú, až potom sa použije " +
				"váženie";
			// 
			// groupMesiac
			// 
			this.groupMesiac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupMesiac.Controls.Add(this.radioMesiaceRok);
			this.groupMesiac.Controls.Add(this.radioMesiaceVsetky);
			this.groupMesiac.Controls.Add(this.radioMesiac);
			this.groupMesiac.Location = new System.Drawing.Point(24, 201);
			this.groupMesiac.Name = "groupMesiac";
			this.groupMesiac.Size = new System.Drawing.Size(372, 83);
			this.groupMesiac.TabIndex = 6;
			this.groupMesiac.TabStop = false;
			this.groupMesiac.Text = "Obdobie - mesiac";
			// 
			// radioMesiaceVsetky
			// 
			this.radioMesiaceVsetky.Location = new System.Drawing.Point(24, 37);
			this.radioMesiaceVsetky.Name = "radioMesiaceVsetky";
			this.radioMesiaceVsetky.Size = new System.Drawing.Size(335, 21);
			this.radioMesiaceVsetky.TabIndex = 1;
			this.radioMesiaceVsetky.Text = "Všetky mesiace %p. polroku";
			// 
			// radioMesiac
			// 
			this.radioMesiac.Checked = true;
			this.radioMesiac.Location = new System.Drawing.Point(24, 16);
			this.radioMesiac.Name = "radioMesiac";
			this.radioMesiac.Size = new System.Drawing.Size(335, 21);
			this.radioMesiac.TabIndex = 0;
			this.radioMesiac.TabStop = true;
			this.radioMesiac.Text = "Mesiac: %m";
			// 
			// linkPopisObdobie
			// 
			this.linkPopisObdobie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPopisObdobie.Location = new System.Drawing.Point(348, 201);
			this.linkPopisObdobie.Name = "linkPopisObdobie";
			this.linkPopisObdobie.Size = new System.Drawing.Size(56, 16);
			this.linkPopisObdobie.TabIndex = 102;
			this.linkPopisObdobie.TabStop = true;
			this.linkPopisObdobie.Text = "Pomoc?";
			this.linkPopisObdobie.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisObdobie_LinkClicked);
			// 
			// radioMesiaceRok
			// 
			this.radioMesiaceRok.Location = new System.Drawing.Point(24, 58);
			this.radioMesiaceRok.Name = "radioMesiaceRok";
			this.radioMesiaceRok.Size = new System.Drawing.Size(335, 21);
			this.radioMesiaceRok.TabIndex = 2;
			this.radioMesiaceRok.Text = "Celý rok (hodnotenie a priemerovanie nezávislé po polrokoch)";
			// 
			// frmZnamkyUdalost
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(422, 500);
			this.Controls.Add(this.linkPopisObdobie);
			this.Controls.Add(this.groupMesiac);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.groupVypocetPriemeru);
			this.Controls.Add(this.groupZakladne);
			this.Controls.Add(this.groupPrislusnost);
			this.Controls.Add(this.groupTyp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZnamkyUdalost";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Hodnotená udalosť - písomka, skúšanie, ...";
			this.groupTyp.ResumeLayout(false);
			this.groupTyp.PerformLayout();
			this.groupPrislusnost.ResumeLayout(false);
			this.groupPrislusnost.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).EndInit();
			this.groupZakladne.ResumeLayout(false);
			this.groupZakladne.PerformLayout();
			this.groupVypocetPriemeru.ResumeLayout(false);
			this.groupMesiac.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void radioZnamkyBody_CheckedChanged(object sender, System.EventArgs e)
		{
			// Grades and percent use the field as a weight; points use it as the maximum score.
			labelVaha.Text = (radioZnamky.Checked || radioPercenta.Checked) ? "Váha:" : "Max. počet:";
		}

		private void radioUcitel_CheckedChanged(object sender, System.EventArgs e)
		{
			comboUcitel.Visible = radioUcitel.Checked;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// -987 is the fallback passed to StrToDouble and is checked as failure; on failure the
			// dialog stays open because DialogResult is not set.
			double vaha = MainTools.Tools.StrToDouble(editVaha.Text, -987);
			if (vaha == -987)
			{
				talleNia.Show(this,
								   "Váha musí byť číslo.",
								   "Školská Agenda - Oznam", MessageBoxIcon.Information);
				return;
			}

			// Only a dialog whose setter was never called reaches here; the new row gets a fresh
			// ID, the current year, and the class, subject and period.
			if (m_ZnamkyUdalostRow == null)
			{
				m_ZnamkyUdalostRow = m_Form.GetDataSet().ZnamkyUdalost.NewZnamkyUdalostRow();

				m_ZnamkyUdalostRow.UdalostID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
				m_ZnamkyUdalostRow.YearID = m_Form.m_CurrentYear;
				m_ZnamkyUdalostRow.TriedaID = m_TriedaID;
				m_ZnamkyUdalostRow.Mesiac = m_obdobie;
				m_ZnamkyUdalostRow.PredmetID = m_PredmetID;
			}

			if (radioMesiac.Checked)
			{
				m_ZnamkyUdalostRow.Mesiac = m_obdobie;
			}
			else if (radioMesiaceVsetky.Checked)
			{
				// With "obdobie" set to a month of the second half-year and this option checked,
				// Mesiac becomes "polrok2".
				int Polrok = 0;
				if (m_obdobie.StartsWith("mesiac"))
				{
					Polrok = ZnamkyDataGrid.KtoryJePolrok(m_obdobie);
				}
				else
				{
					// For "rok" this option is hidden, so this branch is reached from "polrok"
					// values.
					Polrok = (m_obdobie == "polrok1") ? 1 : 2;
				}
				m_ZnamkyUdalostRow.Mesiac = "polrok" + Polrok;
			}
			else if (radioMesiaceRok.Checked)
			{
				m_ZnamkyUdalostRow.Mesiac = "rok";
			}

			
			m_ZnamkyUdalostRow.p_meno = editMeno.Text;
			m_ZnamkyUdalostRow.p_vaha = vaha;

			if (radioZnamky.Checked) m_ZnamkyUdalostRow.p_typ_udalosti = (int)ueZnamkovanie.Znamky;
			if (radioBody.Checked) m_ZnamkyUdalostRow.p_typ_udalosti = (int)ueZnamkovanie.Body;
			if (radioPercenta.Checked) m_ZnamkyUdalostRow.p_typ_udalosti = (int)ueZnamkovanie.Percenta;

			// Choosing a single teacher with no teacher selected stores null, the same as all
			// teachers.
			if (radioVsetci.Checked)
			{
				m_ZnamkyUdalostRow.SetUcitelIDNull();
			}
			else if (radioUcitel.Checked)
			{
				if (comboUcitel.Value == null) m_ZnamkyUdalostRow.SetUcitelIDNull();
				else m_ZnamkyUdalostRow.UcitelID = (int)comboUcitel.Value;
			}
			// An empty colour is stored as a database null, not an empty string.
			if (m_farba == null || m_farba == "") m_ZnamkyUdalostRow.Setp_farbaNull();
			else m_ZnamkyUdalostRow.p_farba = m_farba;

			if (radioNajskorPriemerPotomVaha.Checked) m_ZnamkyUdalostRow.p_najskor_priemer = (int)ueZnamkovaniePriemeru.NajskorPriemerPotomVaha;
			if (radioNajskorVahaPotomPriemer.Checked) m_ZnamkyUdalostRow.p_najskor_priemer = (int)ueZnamkovaniePriemeru.NajskorVahaPotomPriemer;

			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}

		private void FixFarba()
		{
			// Color.Black is passed as the fallback for an empty or unreadable colour string.
			btnFarba.ForeColor = MainTools.Tools.ColorFromString(m_farba, Color.Black);
		}

		private void btnFarba_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			DialogResult Vysledok = dlg.ShowDialog(this);
			dlg.Dispose();
			if (Vysledok == DialogResult.OK)
			{
				// The mask drops the alpha byte and PadLeft keeps six digits: pure blue gives
				// "FF", which is padded to "0000FF".
				m_farba = String.Format("{0:X}", dlg.Color.ToArgb() & 0xffffff).PadLeft(6, '0');
				FixFarba();
			}
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg("/prirucka/hodnotenie/zadavanie-znamok/");
		}

		/// <summary>
		/// Opens the same help path as linkPopis.
		/// </summary>
		private void linkPopisObdobie_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg("/prirucka/hodnotenie/zadavanie-znamok/");
		}

		public MainDataSet.ZnamkyUdalostRow ZnamkyUdalostRow
		{
			get
			{
				return m_ZnamkyUdalostRow;
			}
			set
			{
				m_ZnamkyUdalostRow = value;
				// A UcitelID of 0 is treated like null, meaning visible to all teachers.
				if (m_ZnamkyUdalostRow.IsUcitelIDNull() || m_ZnamkyUdalostRow.UcitelID == 0)
				{
					comboUcitel.Value = null;
					radioVsetci.Checked = true;
				}
				else
				{
					comboUcitel.Value = m_ZnamkyUdalostRow.UcitelID;
					radioUcitel.Checked = true;
				}

				// A DBNull value turns into an empty string through ToString.
				editVaha.Text = m_ZnamkyUdalostRow["p_vaha"].ToString();
				editMeno.Text = m_ZnamkyUdalostRow["p_meno"].ToString();

				// A null type leaves the constructor's preference-based choice in place.
				if (!m_ZnamkyUdalostRow.Isp_typ_udalostiNull()) if (m_ZnamkyUdalostRow.p_typ_udalosti == (int)ueZnamkovanie.Znamky) radioZnamky.Checked = true;
				if (!m_ZnamkyUdalostRow.Isp_typ_udalostiNull()) if (m_ZnamkyUdalostRow.p_typ_udalosti == (int)ueZnamkovanie.Body) radioBody.Checked = true;
				if (!m_ZnamkyUdalostRow.Isp_typ_udalostiNull()) if (m_ZnamkyUdalostRow.p_typ_udalosti == (int)ueZnamkovanie.Percenta) radioPercenta.Checked = true;

				// Mesiac is not read here, so the period radios keep the state derived from
				// "obdobie" in the constructor.
				m_farba = m_ZnamkyUdalostRow["p_farba"].ToString();
				FixFarba();

				// Null, NajskorVahaPotomPriemer or NULLUkladaniePriemeru select the first option;
				// any other value selects averaging first.
				if (m_ZnamkyUdalostRow.Isp_najskor_priemerNull() || m_ZnamkyUdalostRow.p_najskor_priemer == (int)ueZnamkovaniePriemeru.NajskorVahaPotomPriemer
																 || m_ZnamkyUdalostRow.p_najskor_priemer == (int)ueZnamkovaniePriemeru.NULLUkladaniePriemeru)
				{
					radioNajskorVahaPotomPriemer.Checked = true;
				}
				else
				{
					radioNajskorPriemerPotomVaha.Checked = true;
				}
			}
		}

		private void linkPomocZnamkovanie_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help page for grades, points and percent.
			MainTools.Tools.UkazStrankuPomocSkolyOrg("/prirucka/hodnotenie-znamky/znamky-body-percenta/");
		}

	}
}

/*
 * A modal dialog edits a set of static filter settings for exam students, and a static predicate
 * applies those settings to grid rows. The constructor fills the combos from the main form's data
 * manager and copies the current static values into the controls. OK copies the controls back into
 * the statics and turns the filter on, while the cancel-filter button only turns it off.
 * isRowFiltered reads the same statics and runs one grid row through a chain of checks, returning
 * false as soon as one fails. Because every setting is static, the settings outlive each dialog
 * instance and are shared by every caller of isRowFiltered.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	/// <summary>
	/// Each dialog instance is only an editor for the static fields below. It holds no filter state
	/// of its own beyond its controls.
	/// </summary>
	public class frmMaturitnyFilter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton radioDenHocikedy;
		private System.Windows.Forms.RadioButton radioDenKoniecMaturity;
		private System.Windows.Forms.RadioButton radioDenVRozpise;
		private System.Windows.Forms.CheckBox checkIbaPredmet;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPredmet;
		private Janus.Windows.CalendarCombo.CalendarCombo comboDen;
		private System.Windows.Forms.Button btnZrusitFilter;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboKomisia;
		private System.Windows.Forms.CheckBox checkIbaKomisia;
		private System.Windows.Forms.ComboBox comboTermin;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboMaturitnaSkupina;
		private System.Windows.Forms.CheckBox checkIbaMaturitnaSkupina;
		private System.Windows.Forms.ComboBox comboUroven;
		private System.Windows.Forms.CheckBox checkIbaUroven;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioDenPredmetu;
		private System.Windows.Forms.RadioButton radioFilterTypFarebne;
		private System.Windows.Forms.RadioButton radioFilterTypFiltruj;
		/// <summary>
		/// Main form that supplies the data manager for filling the combos and the dataset that
		/// isRowFiltered queries.
		/// </summary>
		private MainForm m_Form;

		/// <summary>
		/// While false, isRowFiltered returns false for every row, whatever the other settings
		/// hold.
		/// </summary>
		public static bool maturitaFilterAktivny = false;
		/// <summary>
		/// Reference day for the day modes that compare dates. OK overwrites it only when the date
		/// picker holds a date.
		/// </summary>
		public static DateTime maturitaFilterDen = DateTime.Now.Date;
		/// <summary>
		/// In isRowFiltered, hocikedy adds no date check. denVRozpise matches any scheduled slot
		/// date or any MaturitaOpravna date. denPredmetu matches only the chosen subject's dates.
		/// denKoniec compares p_maturita_datum with the day. denKoniecHocikedy only requires
		/// p_maturita_datum to be set.
		/// </summary>
		public enum MaturitaFilterDenTyp { hocikedy, denVRozpise, denPredmetu, denKoniec, denKoniecHocikedy };
		public static MaturitaFilterDenTyp maturitaFilterDenTyp = MaturitaFilterDenTyp.hocikedy;
		
		private System.Windows.Forms.RadioButton radioDenUkonciliHocikedy;
		private System.Windows.Forms.GroupBox groupTypFiltra;
		private System.Windows.Forms.GroupBox groupDen;
		private System.Windows.Forms.GroupBox groupBlizsieUrcenie;
		private System.Windows.Forms.GroupBox groupUspesneNeuspesne;
		private System.Windows.Forms.RadioButton radioUkonciliAkokolvek;
		private System.Windows.Forms.RadioButton radioUkonciliNeuspesne;
		private System.Windows.Forms.RadioButton radioUkonciliUspesne;

		/// <summary>
		/// Compared against the exact strings returned by DataProp.GetMaturitaUspesnostProperty.
		/// hocijako skips that check.
		/// </summary>
		public enum MaturitaFilterUspesneNeuspesne { hocijako, uspesne, neuspesne };
		public static MaturitaFilterUspesneNeuspesne maturitaFilterUspesneNeuspesne = MaturitaFilterUspesneNeuspesne.hocijako;

		/// <summary>
		/// For the int settings, -1 means no restriction. For the string settings, null means no
		/// restriction.
		/// </summary>
		public static int maturitaFilterPredmet = -1;
		public static int maturitaFilterKomisia = -1;
		public static int maturitaFilterSkola = -1;
		/// <summary>
		/// Compared with the row's p_skupina column, where DBNull counts as 1.
		/// </summary>
		public static int maturitaFilterTermin = -1;
		public static string maturitaFilterUroven = null;
		/// <summary>
		/// When set, holds a slot suffix from the indexy array in isRowFiltered. The slot checks
		/// then look at that slot only.
		/// </summary>
		public static string maturitaFilterPozicia = null;
		public static int maturitaFilterMaturitnaSkupina = -1;
		private System.Windows.Forms.ComboBox comboPozicia;
		private System.Windows.Forms.CheckBox checkIbaPozicia;
		private System.Windows.Forms.ComboBox comboPocetDni;
		private System.Windows.Forms.CheckBox checkIbaPocetDni;
		/// <summary>
		/// Required number of distinct calendar days across the row's scheduled slots.
		/// </summary>
		public static int maturitaFilterPocetDni = -1;
		public static bool maturitaFilterIbaNahrada = false;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.CheckBox checkIbaNahrada;
		private System.Windows.Forms.CheckBox checkIbaSkola;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboSkola;

		/// <summary>
		/// farebne is the default. The value is stored here but not used by isRowFiltered.
		/// </summary>
		public enum MaturitaFilterTyp { farebne = 1, filtrovat = 2 };
		public static MaturitaFilterTyp maturitaFilterTyp = MaturitaFilterTyp.farebne;

		public frmMaturitnyFilter(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();

			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnZrusitFilter.BackColor = AgendaDialog.FarbaDialogButton;
			this.BackColor = AgendaDialog.FarbaDialogBackground;

			// Combos are filled before any value is assigned, so SelectedValue and Value can find
			// matching items.
			m_Form.m_DataManag.FillCombo("", "cbPredmet", comboPredmet);
			m_Form.m_DataManag.FillCombo("", "cbKomisia", comboKomisia);
			m_Form.m_DataManag.FillCombo("", "cbSkoly", comboSkola);
			m_Form.m_DataManag.FillCombo("", "cbMaturitnaSkupina", comboMaturitnaSkupina);
			m_Form.m_DataManag.FillComboMaturitaTermin(comboTermin, true);
			comboTermin.SelectedValue = maturitaFilterTermin;

			m_Form.m_DataManag.FillComboUrovenMaturitySimple(comboUroven, m_Form.m_CurrentYear);
			// A null level clears the selection with index -1 instead of looking up a null value.
			if (maturitaFilterUroven == null) {
				comboUroven.SelectedIndex = -1;
			} else {
				comboUroven.SelectedValue = maturitaFilterUroven;
			}

			m_Form.m_DataManag.FillComboMaturitaPozicia(comboPozicia);
			if (maturitaFilterPozicia == null) {
				comboPozicia.SelectedIndex = -1;
			} else {
				comboPozicia.SelectedValue = maturitaFilterPozicia;
			}

			m_Form.m_DataManag.FillComboPocetDni(comboPocetDni, 0, 5);
			// With no stored count, item 3 is preselected. Otherwise the stored count is used
			// directly as the list index.
			comboPocetDni.SelectedIndex = (maturitaFilterPocetDni == -1) ? 3 : maturitaFilterPocetDni;

			comboDen.Value = maturitaFilterDen.Date;
			
			checkIbaPredmet.Checked = (maturitaFilterPredmet != -1);
			// DBNull.Value leaves the multi-column combo empty. The object cast gives both
			// branches of the conditional one common type.
			comboPredmet.Value = (maturitaFilterPredmet == -1) ? DBNull.Value : (object)maturitaFilterPredmet;

			checkIbaKomisia.Checked = (maturitaFilterKomisia != -1);
			comboKomisia.Value = (maturitaFilterKomisia == -1) ? DBNull.Value : (object)maturitaFilterKomisia;

			checkIbaSkola.Checked = (maturitaFilterSkola != -1);
			comboSkola.Value = (maturitaFilterSkola == -1) ? DBNull.Value : (object)maturitaFilterSkola;

			checkIbaMaturitnaSkupina.Checked = (maturitaFilterMaturitnaSkupina != -1);
			comboMaturitnaSkupina.Value = (maturitaFilterMaturitnaSkupina == -1) ? DBNull.Value : (object)maturitaFilterMaturitnaSkupina;

			checkIbaUroven.Checked = (maturitaFilterUroven != null);
			checkIbaPozicia.Checked = (maturitaFilterPozicia != null);
			checkIbaPocetDni.Checked = (maturitaFilterPocetDni != -1);

			// At most one of these comparisons is true, so exactly one day radio ends up checked.
			radioDenHocikedy.Checked = (maturitaFilterDenTyp == MaturitaFilterDenTyp.hocikedy);
			radioDenVRozpise.Checked = (maturitaFilterDenTyp == MaturitaFilterDenTyp.denVRozpise);
			radioDenPredmetu.Checked = (maturitaFilterDenTyp == MaturitaFilterDenTyp.denPredmetu);
			radioDenKoniecMaturity.Checked = (maturitaFilterDenTyp == MaturitaFilterDenTyp.denKoniec);
			radioDenUkonciliHocikedy.Checked = (maturitaFilterDenTyp == MaturitaFilterDenTyp.denKoniecHocikedy);
			// Setting Checked raises CheckedChanged only when the value actually changes.
			// radioDenHocikedy is already checked by the designer, so this direct call makes sure
			// the date picker's enabled state matches the restored mode. The handler ignores its
			// arguments, so nulls are fine.
			radioDen_CheckedChanged(null, null);

			radioUkonciliAkokolvek.Checked = (maturitaFilterUspesneNeuspesne == MaturitaFilterUspesneNeuspesne.hocijako);
			radioUkonciliUspesne.Checked = (maturitaFilterUspesneNeuspesne == MaturitaFilterUspesneNeuspesne.uspesne);
			radioUkonciliNeuspesne.Checked = (maturitaFilterUspesneNeuspesne == MaturitaFilterUspesneNeuspesne.neuspesne);

			radioFilterTypFarebne.Checked = (maturitaFilterTyp == MaturitaFilterTyp.farebne);
			radioFilterTypFiltruj.Checked = (maturitaFilterTyp == MaturitaFilterTyp.filtrovat);

			checkIbaNahrada.Checked = maturitaFilterIbaNahrada;

			// These controls are disabled after their values are loaded. A restored Checked state
			// stays in place, and OK still writes it back.
			if (!MainForm.m_reg2008cached) {
				radioDenUkonciliHocikedy.Enabled = false;
				groupUspesneNeuspesne.Enabled = false;
			}
			if (!MainForm.m_reg2010cached) {
				checkIbaPocetDni.Enabled = false;
			}
			if (!MainForm.m_reg2012cached) {
				checkIbaNahrada.Enabled = false;
			}
		}

		/// <summary>
		/// Unhooks the handlers attached in InitializeComponent before the components container is
		/// disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				radioDenKoniecMaturity.CheckedChanged -= new EventHandler(radioDen_CheckedChanged);
				radioDenHocikedy.CheckedChanged -= new EventHandler(radioDen_CheckedChanged);
				radioDenVRozpise.CheckedChanged -= new EventHandler(radioDen_CheckedChanged);
				checkIbaPredmet.CheckedChanged -= new EventHandler(checkIbaPredmet_CheckedChanged);
				checkIbaKomisia.CheckedChanged -= new EventHandler(checkIbaPredmet_CheckedChanged);
				checkIbaSkola.CheckedChanged -= new EventHandler(checkIbaPredmet_CheckedChanged);
				checkIbaUroven.CheckedChanged -= new EventHandler(checkIbaPredmet_CheckedChanged);
				checkIbaMaturitnaSkupina.CheckedChanged -= new EventHandler(checkIbaPredmet_CheckedChanged);
				checkIbaPozicia.CheckedChanged -= new EventHandler(checkIbaPredmet_CheckedChanged);
				checkIbaPocetDni.CheckedChanged -= new EventHandler(checkIbaPredmet_CheckedChanged);
				radioDenPredmetu.CheckedChanged -= new EventHandler(radioDen_CheckedChanged);
				radioDenUkonciliHocikedy.CheckedChanged -= new EventHandler(radioDen_CheckedChanged);
				linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPomoc_LinkClicked);
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. Every combo starts disabled to match its unchecked checkbox, and the
		/// day, checkbox, button and help-link events are hooked here.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout comboPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaturitnyFilter));
			Janus.Windows.GridEX.GridEXLayout comboKomisia_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboMaturitnaSkupina_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboSkola_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.radioDenHocikedy = new System.Windows.Forms.RadioButton();
			this.radioDenKoniecMaturity = new System.Windows.Forms.RadioButton();
			this.radioDenVRozpise = new System.Windows.Forms.RadioButton();
			this.checkIbaPredmet = new System.Windows.Forms.CheckBox();
			this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comboDen = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.btnZrusitFilter = new System.Windows.Forms.Button();
			this.comboKomisia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.checkIbaKomisia = new System.Windows.Forms.CheckBox();
			this.comboTermin = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboUroven = new System.Windows.Forms.ComboBox();
			this.checkIbaUroven = new System.Windows.Forms.CheckBox();
			this.comboMaturitnaSkupina = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.checkIbaMaturitnaSkupina = new System.Windows.Forms.CheckBox();
			this.radioDenPredmetu = new System.Windows.Forms.RadioButton();
			this.groupTypFiltra = new System.Windows.Forms.GroupBox();
			this.radioFilterTypFiltruj = new System.Windows.Forms.RadioButton();
			this.radioFilterTypFarebne = new System.Windows.Forms.RadioButton();
			this.groupDen = new System.Windows.Forms.GroupBox();
			this.radioDenUkonciliHocikedy = new System.Windows.Forms.RadioButton();
			this.groupBlizsieUrcenie = new System.Windows.Forms.GroupBox();
			this.checkIbaNahrada = new System.Windows.Forms.CheckBox();
			this.comboPocetDni = new System.Windows.Forms.ComboBox();
			this.checkIbaPocetDni = new System.Windows.Forms.CheckBox();
			this.comboPozicia = new System.Windows.Forms.ComboBox();
			this.checkIbaPozicia = new System.Windows.Forms.CheckBox();
			this.groupUspesneNeuspesne = new System.Windows.Forms.GroupBox();
			this.radioUkonciliAkokolvek = new System.Windows.Forms.RadioButton();
			this.radioUkonciliNeuspesne = new System.Windows.Forms.RadioButton();
			this.radioUkonciliUspesne = new System.Windows.Forms.RadioButton();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.checkIbaSkola = new System.Windows.Forms.CheckBox();
			this.comboSkola = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboMaturitnaSkupina)).BeginInit();
			this.groupTypFiltra.SuspendLayout();
			this.groupDen.SuspendLayout();
			this.groupBlizsieUrcenie.SuspendLayout();
			this.groupUspesneNeuspesne.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSkola)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(72, 525);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(136, 23);
			this.btnOK.TabIndex = 30;
			this.btnOK.Text = "&OK, označiť študentov";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(304, 525);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 32;
			this.btnCancel.Text = "&Zavrieť";
			// 
			// radioDenHocikedy
			// 
			this.radioDenHocikedy.Checked = true;
			this.radioDenHocikedy.Location = new System.Drawing.Point(16, 21);
			this.radioDenHocikedy.Name = "radioDenHocikedy";
			this.radioDenHocikedy.Size = new System.Drawing.Size(136, 16);
			this.radioDenHocikedy.TabIndex = 4;
			this.radioDenHocikedy.TabStop = true;
			this.radioDenHocikedy.Text = "hocikedy";
			this.radioDenHocikedy.CheckedChanged += new System.EventHandler(this.radioDen_CheckedChanged);
			// 
			// radioDenKoniecMaturity
			// 
			this.radioDenKoniecMaturity.Location = new System.Drawing.Point(16, 69);
			this.radioDenKoniecMaturity.Name = "radioDenKoniecMaturity";
			this.radioDenKoniecMaturity.Size = new System.Drawing.Size(192, 16);
			this.radioDenKoniecMaturity.TabIndex = 8;
			this.radioDenKoniecMaturity.Text = "ukončili maturitu v tento deň:";
			this.radioDenKoniecMaturity.CheckedChanged += new System.EventHandler(this.radioDen_CheckedChanged);
			// 
			// radioDenVRozpise
			// 
			this.radioDenVRozpise.Location = new System.Drawing.Point(16, 37);
			this.radioDenVRozpise.Name = "radioDenVRozpise";
			this.radioDenVRozpise.Size = new System.Drawing.Size(280, 16);
			this.radioDenVRozpise.TabIndex = 6;
			this.radioDenVRozpise.Text = "v tento deň (aspoň jeden predmet podľa rozpisu):";
			this.radioDenVRozpise.CheckedChanged += new System.EventHandler(this.radioDen_CheckedChanged);
			// 
			// checkIbaPredmet
			// 
			this.checkIbaPredmet.Location = new System.Drawing.Point(32, 21);
			this.checkIbaPredmet.Name = "checkIbaPredmet";
			this.checkIbaPredmet.Size = new System.Drawing.Size(120, 24);
			this.checkIbaPredmet.TabIndex = 12;
			this.checkIbaPredmet.Text = "z predmetu: ";
			this.checkIbaPredmet.CheckedChanged += new System.EventHandler(this.checkIbaPredmet_CheckedChanged);
			// 
			// comboPredmet
			// 
			comboPredmet_DesignTimeLayout.LayoutString = resources.GetString("comboPredmet_DesignTimeLayout.LayoutString");
			this.comboPredmet.DesignTimeLayout = comboPredmet_DesignTimeLayout;
			this.comboPredmet.Enabled = false;
			this.comboPredmet.Location = new System.Drawing.Point(168, 24);
			this.comboPredmet.Name = "comboPredmet";
			this.comboPredmet.SelectedIndex = -1;
			this.comboPredmet.SelectedItem = null;
			this.comboPredmet.Size = new System.Drawing.Size(144, 20);
			this.comboPredmet.TabIndex = 14;
			// 
			// comboDen
			// 
			this.comboDen.CustomFormat = "d.M.yyyy";
			this.comboDen.Enabled = false;
			this.comboDen.Location = new System.Drawing.Point(224, 69);
			this.comboDen.Name = "comboDen";
			this.comboDen.Size = new System.Drawing.Size(104, 20);
			this.comboDen.TabIndex = 10;
			this.comboDen.TodayButtonText = "Dnes";
			this.comboDen.Value = new System.DateTime(2004, 11, 16, 0, 0, 0, 0);
			// 
			// btnZrusitFilter
			// 
			this.btnZrusitFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZrusitFilter.Location = new System.Drawing.Point(216, 525);
			this.btnZrusitFilter.Name = "btnZrusitFilter";
			this.btnZrusitFilter.Size = new System.Drawing.Size(80, 23);
			this.btnZrusitFilter.TabIndex = 31;
			this.btnZrusitFilter.Text = "Z&rušiť filter";
			this.btnZrusitFilter.Click += new System.EventHandler(this.btnZrusitFilter_Click);
			// 
			// comboKomisia
			// 
			comboKomisia_DesignTimeLayout.LayoutString = resources.GetString("comboKomisia_DesignTimeLayout.LayoutString");
			this.comboKomisia.DesignTimeLayout = comboKomisia_DesignTimeLayout;
			this.comboKomisia.Enabled = false;
			this.comboKomisia.Location = new System.Drawing.Point(168, 72);
			this.comboKomisia.Name = "comboKomisia";
			this.comboKomisia.SelectedIndex = -1;
			this.comboKomisia.SelectedItem = null;
			this.comboKomisia.Size = new System.Drawing.Size(144, 20);
			this.comboKomisia.TabIndex = 22;
			// 
			// checkIbaKomisia
			// 
			this.checkIbaKomisia.Location = new System.Drawing.Point(32, 69);
			this.checkIbaKomisia.Name = "checkIbaKomisia";
			this.checkIbaKomisia.Size = new System.Drawing.Size(120, 24);
			this.checkIbaKomisia.TabIndex = 20;
			this.checkIbaKomisia.Text = "v komisii: ";
			this.checkIbaKomisia.CheckedChanged += new System.EventHandler(this.checkIbaPredmet_CheckedChanged);
			// 
			// comboTermin
			// 
			this.comboTermin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTermin.Location = new System.Drawing.Point(168, 10);
			this.comboTermin.Name = "comboTermin";
			this.comboTermin.Size = new System.Drawing.Size(128, 21);
			this.comboTermin.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 23);
			this.label2.TabIndex = 36;
			this.label2.Text = "Maturitný termín:";
			// 
			// comboUroven
			// 
			this.comboUroven.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUroven.Enabled = false;
			this.comboUroven.Location = new System.Drawing.Point(168, 48);
			this.comboUroven.Name = "comboUroven";
			this.comboUroven.Size = new System.Drawing.Size(144, 21);
			this.comboUroven.TabIndex = 18;
			// 
			// checkIbaUroven
			// 
			this.checkIbaUroven.Location = new System.Drawing.Point(32, 45);
			this.checkIbaUroven.Name = "checkIbaUroven";
			this.checkIbaUroven.Size = new System.Drawing.Size(120, 24);
			this.checkIbaUroven.TabIndex = 16;
			this.checkIbaUroven.Text = "z úrovne: ";
			this.checkIbaUroven.CheckedChanged += new System.EventHandler(this.checkIbaPredmet_CheckedChanged);
			// 
			// comboMaturitnaSkupina
			// 
			comboMaturitnaSkupina_DesignTimeLayout.LayoutString = resources.GetString("comboMaturitnaSkupina_DesignTimeLayout.LayoutString");
			this.comboMaturitnaSkupina.DesignTimeLayout = comboMaturitnaSkupina_DesignTimeLayout;
			this.comboMaturitnaSkupina.Enabled = false;
			this.comboMaturitnaSkupina.Location = new System.Drawing.Point(168, 96);
			this.comboMaturitnaSkupina.Name = "comboMaturitnaSkupina";
			this.comboMaturitnaSkupina.SelectedIndex = -1;
			this.comboMaturitnaSkupina.SelectedItem = null;
			this.comboMaturitnaSkupina.Size = new System.Drawing.Size(144, 20);
			this.comboMaturitnaSkupina.TabIndex = 26;
			// 
			// checkIbaMaturitnaSkupina
			// 
			this.checkIbaMaturitnaSkupina.Location = new System.Drawing.Point(32, 93);
			this.checkIbaMaturitnaSkupina.Name = "checkIbaMaturitnaSkupina";
			this.checkIbaMaturitnaSkupina.Size = new System.Drawing.Size(120, 24);
			this.checkIbaMaturitnaSkupina.TabIndex = 24;
			this.checkIbaMaturitnaSkupina.Text = "v skupine PF: ";
			this.checkIbaMaturitnaSkupina.CheckedChanged += new System.EventHandler(this.checkIbaPredmet_CheckedChanged);
			// 
			// radioDenPredmetu
			// 
			this.radioDenPredmetu.Location = new System.Drawing.Point(16, 53);
			this.radioDenPredmetu.Name = "radioDenPredmetu";
			this.radioDenPredmetu.Size = new System.Drawing.Size(280, 16);
			this.radioDenPredmetu.TabIndex = 7;
			this.radioDenPredmetu.Text = "v tento deň (z vybraného predmetu):";
			this.radioDenPredmetu.CheckedChanged += new System.EventHandler(this.radioDen_CheckedChanged);
			// 
			// groupTypFiltra
			// 
			this.groupTypFiltra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupTypFiltra.Controls.Add(this.radioFilterTypFiltruj);
			this.groupTypFiltra.Controls.Add(this.radioFilterTypFarebne);
			this.groupTypFiltra.Location = new System.Drawing.Point(16, 458);
			this.groupTypFiltra.Name = "groupTypFiltra";
			this.groupTypFiltra.Size = new System.Drawing.Size(361, 56);
			this.groupTypFiltra.TabIndex = 37;
			this.groupTypFiltra.TabStop = false;
			this.groupTypFiltra.Text = "Typ filtra";
			// 
			// radioFilterTypFiltruj
			// 
			this.radioFilterTypFiltruj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioFilterTypFiltruj.Location = new System.Drawing.Point(24, 32);
			this.radioFilterTypFiltruj.Name = "radioFilterTypFiltruj";
			this.radioFilterTypFiltruj.Size = new System.Drawing.Size(321, 16);
			this.radioFilterTypFiltruj.TabIndex = 1;
			this.radioFilterTypFiltruj.Text = "V zozname zobrazovať iba filtrovaných maturantov";
			// 
			// radioFilterTypFarebne
			// 
			this.radioFilterTypFarebne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioFilterTypFarebne.Checked = true;
			this.radioFilterTypFarebne.Location = new System.Drawing.Point(24, 16);
			this.radioFilterTypFarebne.Name = "radioFilterTypFarebne";
			this.radioFilterTypFarebne.Size = new System.Drawing.Size(321, 16);
			this.radioFilterTypFarebne.TabIndex = 0;
			this.radioFilterTypFarebne.TabStop = true;
			this.radioFilterTypFarebne.Text = "Farebne zvýrazniť filtrovaných maturantov";
			// 
			// groupDen
			// 
			this.groupDen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupDen.Controls.Add(this.radioDenUkonciliHocikedy);
			this.groupDen.Controls.Add(this.radioDenHocikedy);
			this.groupDen.Controls.Add(this.radioDenPredmetu);
			this.groupDen.Controls.Add(this.radioDenKoniecMaturity);
			this.groupDen.Controls.Add(this.comboDen);
			this.groupDen.Controls.Add(this.radioDenVRozpise);
			this.groupDen.Location = new System.Drawing.Point(16, 40);
			this.groupDen.Name = "groupDen";
			this.groupDen.Size = new System.Drawing.Size(360, 112);
			this.groupDen.TabIndex = 38;
			this.groupDen.TabStop = false;
			this.groupDen.Text = "Vybrať študentov, ktorí maturovali";
			// 
			// radioDenUkonciliHocikedy
			// 
			this.radioDenUkonciliHocikedy.Location = new System.Drawing.Point(16, 85);
			this.radioDenUkonciliHocikedy.Name = "radioDenUkonciliHocikedy";
			this.radioDenUkonciliHocikedy.Size = new System.Drawing.Size(192, 16);
			this.radioDenUkonciliHocikedy.TabIndex = 11;
			this.radioDenUkonciliHocikedy.Text = "ukončili maturitu (akýkoľvek deň)";
			this.radioDenUkonciliHocikedy.CheckedChanged += new System.EventHandler(this.radioDen_CheckedChanged);
			// 
			// groupBlizsieUrcenie
			// 
			this.groupBlizsieUrcenie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaSkola);
			this.groupBlizsieUrcenie.Controls.Add(this.comboSkola);
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaNahrada);
			this.groupBlizsieUrcenie.Controls.Add(this.comboPocetDni);
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaPocetDni);
			this.groupBlizsieUrcenie.Controls.Add(this.comboPozicia);
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaPozicia);
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaMaturitnaSkupina);
			this.groupBlizsieUrcenie.Controls.Add(this.comboPredmet);
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaKomisia);
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaPredmet);
			this.groupBlizsieUrcenie.Controls.Add(this.comboUroven);
			this.groupBlizsieUrcenie.Controls.Add(this.checkIbaUroven);
			this.groupBlizsieUrcenie.Controls.Add(this.comboMaturitnaSkupina);
			this.groupBlizsieUrcenie.Controls.Add(this.comboKomisia);
			this.groupBlizsieUrcenie.Location = new System.Drawing.Point(16, 154);
			this.groupBlizsieUrcenie.Name = "groupBlizsieUrcenie";
			this.groupBlizsieUrcenie.Size = new System.Drawing.Size(360, 220);
			this.groupBlizsieUrcenie.TabIndex = 39;
			this.groupBlizsieUrcenie.TabStop = false;
			this.groupBlizsieUrcenie.Text = "Bližšie určenie";
			// 
			// checkIbaNahrada
			// 
			this.checkIbaNahrada.Location = new System.Drawing.Point(32, 168);
			this.checkIbaNahrada.Name = "checkIbaNahrada";
			this.checkIbaNahrada.Size = new System.Drawing.Size(280, 16);
			this.checkIbaNahrada.TabIndex = 31;
			this.checkIbaNahrada.Text = "má náhradu maturitnej skúšky z cudzieho jazyka";
			// 
			// comboPocetDni
			// 
			this.comboPocetDni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPocetDni.Enabled = false;
			this.comboPocetDni.Location = new System.Drawing.Point(168, 144);
			this.comboPocetDni.Name = "comboPocetDni";
			this.comboPocetDni.Size = new System.Drawing.Size(144, 21);
			this.comboPocetDni.TabIndex = 30;
			// 
			// checkIbaPocetDni
			// 
			this.checkIbaPocetDni.Location = new System.Drawing.Point(32, 144);
			this.checkIbaPocetDni.Name = "checkIbaPocetDni";
			this.checkIbaPocetDni.Size = new System.Drawing.Size(120, 16);
			this.checkIbaPocetDni.TabIndex = 29;
			this.checkIbaPocetDni.Text = "počet dní rozpisu: ";
			this.checkIbaPocetDni.CheckedChanged += new System.EventHandler(this.checkIbaPredmet_CheckedChanged);
			// 
			// comboPozicia
			// 
			this.comboPozicia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPozicia.Enabled = false;
			this.comboPozicia.Location = new System.Drawing.Point(168, 120);
			this.comboPozicia.Name = "comboPozicia";
			this.comboPozicia.Size = new System.Drawing.Size(144, 21);
			this.comboPozicia.TabIndex = 28;
			// 
			// checkIbaPozicia
			// 
			this.checkIbaPozicia.Location = new System.Drawing.Point(32, 120);
			this.checkIbaPozicia.Name = "checkIbaPozicia";
			this.checkIbaPozicia.Size = new System.Drawing.Size(120, 16);
			this.checkIbaPozicia.TabIndex = 27;
			this.checkIbaPozicia.Text = "pozícia predmetu: ";
			this.checkIbaPozicia.CheckedChanged += new System.EventHandler(this.checkIbaPredmet_CheckedChanged);
			// 
			// groupUspesneNeuspesne
			// 
			this.groupUspesneNeuspesne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupUspesneNeuspesne.Controls.Add(this.radioUkonciliAkokolvek);
			this.groupUspesneNeuspesne.Controls.Add(this.radioUkonciliNeuspesne);
			this.groupUspesneNeuspesne.Controls.Add(this.radioUkonciliUspesne);
			this.groupUspesneNeuspesne.Location = new System.Drawing.Point(17, 380);
			this.groupUspesneNeuspesne.Name = "groupUspesneNeuspesne";
			this.groupUspesneNeuspesne.Size = new System.Drawing.Size(360, 72);
			this.groupUspesneNeuspesne.TabIndex = 40;
			this.groupUspesneNeuspesne.TabStop = false;
			this.groupUspesneNeuspesne.Text = "Vybrať študentov, ktorí ukončili maturitnú skúšku";
			// 
			// radioUkonciliAkokolvek
			// 
			this.radioUkonciliAkokolvek.Checked = true;
			this.radioUkonciliAkokolvek.Location = new System.Drawing.Point(16, 16);
			this.radioUkonciliAkokolvek.Name = "radioUkonciliAkokolvek";
			this.radioUkonciliAkokolvek.Size = new System.Drawing.Size(136, 16);
			this.radioUkonciliAkokolvek.TabIndex = 4;
			this.radioUkonciliAkokolvek.TabStop = true;
			this.radioUkonciliAkokolvek.Text = "nezáleží na tom";
			// 
			// radioUkonciliNeuspesne
			// 
			this.radioUkonciliNeuspesne.Location = new System.Drawing.Point(16, 48);
			this.radioUkonciliNeuspesne.Name = "radioUkonciliNeuspesne";
			this.radioUkonciliNeuspesne.Size = new System.Drawing.Size(280, 16);
			this.radioUkonciliNeuspesne.TabIndex = 7;
			this.radioUkonciliNeuspesne.Text = "neúspešne";
			// 
			// radioUkonciliUspesne
			// 
			this.radioUkonciliUspesne.Location = new System.Drawing.Point(16, 32);
			this.radioUkonciliUspesne.Name = "radioUkonciliUspesne";
			this.radioUkonciliUspesne.Size = new System.Drawing.Size(280, 16);
			this.radioUkonciliUspesne.TabIndex = 6;
			this.radioUkonciliUspesne.Text = "úspešne";
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomoc.Location = new System.Drawing.Point(336, 8);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(48, 16);
			this.linkPomoc.TabIndex = 41;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// checkIbaSkola
			// 
			this.checkIbaSkola.Location = new System.Drawing.Point(32, 188);
			this.checkIbaSkola.Name = "checkIbaSkola";
			this.checkIbaSkola.Size = new System.Drawing.Size(120, 24);
			this.checkIbaSkola.TabIndex = 32;
			this.checkIbaSkola.Text = "v škole: ";
			this.checkIbaSkola.CheckedChanged += new System.EventHandler(this.checkIbaPredmet_CheckedChanged);
			// 
			// comboSkola
			// 
			comboSkola_DesignTimeLayout.LayoutString = resources.GetString("comboSkola_DesignTimeLayout.LayoutString");
			this.comboSkola.DesignTimeLayout = comboSkola_DesignTimeLayout;
			this.comboSkola.Enabled = false;
			this.comboSkola.Location = new System.Drawing.Point(168, 191);
			this.comboSkola.Name = "comboSkola";
			this.comboSkola.SelectedIndex = -1;
			this.comboSkola.SelectedItem = null;
			this.comboSkola.Size = new System.Drawing.Size(144, 20);
			this.comboSkola.TabIndex = 33;
			// 
			// frmMaturitnyFilter
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(394, 557);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.groupUspesneNeuspesne);
			this.Controls.Add(this.groupBlizsieUrcenie);
			this.Controls.Add(this.groupDen);
			this.Controls.Add(this.groupTypFiltra);
			this.Controls.Add(this.comboTermin);
			this.Controls.Add(this.btnZrusitFilter);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitnyFilter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Maturitný filter";
			((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboMaturitnaSkupina)).EndInit();
			this.groupTypFiltra.ResumeLayout(false);
			this.groupDen.ResumeLayout(false);
			this.groupDen.PerformLayout();
			this.groupBlizsieUrcenie.ResumeLayout(false);
			this.groupBlizsieUrcenie.PerformLayout();
			this.groupUspesneNeuspesne.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboSkola)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Copies every control into the statics and then activates the filter. isRowFiltered sees
		/// the new settings on its next call.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// An empty date picker keeps the previous day instead of clearing it.
			if (!comboDen.IsNullDate) {
				maturitaFilterDen = comboDen.Value.Date;
			}
			// A checked box with nothing selected counts as no restriction and stores -1. The same
			// rule applies to the next three combos.
			if (!checkIbaPredmet.Checked || comboPredmet.Value == DBNull.Value) {
				maturitaFilterPredmet = -1;
			} else {
				maturitaFilterPredmet = (int)comboPredmet.Value;
			}
			if (!checkIbaKomisia.Checked || comboKomisia.Value == DBNull.Value) {
				maturitaFilterKomisia = -1;
			} else {
				maturitaFilterKomisia = (int)comboKomisia.Value;
			}
			if (!checkIbaSkola.Checked || comboSkola.Value == DBNull.Value) {
				maturitaFilterSkola = -1;
			} else {
				maturitaFilterSkola = (int)comboSkola.Value;
			}
			if (!checkIbaMaturitnaSkupina.Checked || comboMaturitnaSkupina.Value == DBNull.Value) {
				maturitaFilterMaturitnaSkupina = -1;
			} else {
				maturitaFilterMaturitnaSkupina = (int)comboMaturitnaSkupina.Value;
			}
			// Level and position are plain combos, so an empty selection shows up as a null
			// SelectedValue rather than DBNull.
			if (!checkIbaUroven.Checked || comboUroven.SelectedValue == null) {
				maturitaFilterUroven = null;
			} else {
				maturitaFilterUroven = comboUroven.SelectedValue.ToString();
			}
			if (!checkIbaPozicia.Checked || comboPozicia.SelectedValue == null) {
				maturitaFilterPozicia = null;
			} else {
				maturitaFilterPozicia = comboPozicia.SelectedValue.ToString();
			}
			// Stores the mValue carried by the selected ComboItem, not its index.
			if (!checkIbaPocetDni.Checked || comboPocetDni.SelectedItem == null){
				maturitaFilterPocetDni = -1;
			} else {
				maturitaFilterPocetDni = ((MainTools.ComboItem)comboPocetDni.SelectedItem).mValue;
			}
			// Radios in one group are mutually exclusive, so only one of these assignments runs.
			if (radioDenHocikedy.Checked) {
				maturitaFilterDenTyp = MaturitaFilterDenTyp.hocikedy;
			}
			if (radioDenVRozpise.Checked) {
				maturitaFilterDenTyp = MaturitaFilterDenTyp.denVRozpise;
			}
			if (radioDenPredmetu.Checked) {
				maturitaFilterDenTyp = MaturitaFilterDenTyp.denPredmetu;
			}
			if (radioDenKoniecMaturity.Checked) {
				maturitaFilterDenTyp = MaturitaFilterDenTyp.denKoniec;
			}
			if (radioDenUkonciliHocikedy.Checked) {
				maturitaFilterDenTyp = MaturitaFilterDenTyp.denKoniecHocikedy;
			}
			if (radioFilterTypFarebne.Checked) {
				maturitaFilterTyp = MaturitaFilterTyp.farebne;
			}
			if (radioFilterTypFiltruj.Checked) {
				maturitaFilterTyp = MaturitaFilterTyp.filtrovat;
			}
			if (radioUkonciliAkokolvek.Checked) {
				maturitaFilterUspesneNeuspesne = MaturitaFilterUspesneNeuspesne.hocijako;
			}
			if (radioUkonciliUspesne.Checked) {
				maturitaFilterUspesneNeuspesne = MaturitaFilterUspesneNeuspesne.uspesne;
			}
			if (radioUkonciliNeuspesne.Checked) {
				maturitaFilterUspesneNeuspesne = MaturitaFilterUspesneNeuspesne.neuspesne;
			}
			// comboTermin.SelectedValue must hold a boxed int here. The unboxing cast throws if
			// the selection is empty.
			maturitaFilterTermin = (int) comboTermin.SelectedValue;
			maturitaFilterIbaNahrada = checkIbaNahrada.Checked;
			// The active flag is set last, after every setting has been stored.
			maturitaFilterAktivny = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Shared handler for every restriction checkbox except checkIbaNahrada. The sender picks
		/// which combo to enable, and that combo follows its checkbox's state.
		/// </summary>
		private void checkIbaPredmet_CheckedChanged(object sender, System.EventArgs e)
		{
			if (sender == checkIbaPredmet) {
				comboPredmet.Enabled = checkIbaPredmet.Checked;
			}
			if (sender == checkIbaKomisia) {
				comboKomisia.Enabled = checkIbaKomisia.Checked;
			}
			if (sender == checkIbaSkola) {
				comboSkola.Enabled = checkIbaSkola.Checked;
			}
			if (sender == checkIbaMaturitnaSkupina) {
				comboMaturitnaSkupina.Enabled = checkIbaMaturitnaSkupina.Checked;
			}
			if (sender == checkIbaUroven) {
				comboUroven.Enabled = checkIbaUroven.Checked;
			}
			if (sender == checkIbaPozicia) {
				comboPozicia.Enabled = checkIbaPozicia.Checked;
			}
			if (sender == checkIbaPocetDni) {
				comboPocetDni.Enabled = checkIbaPocetDni.Checked;
			}
		}

		/// <summary>
		/// The day picker is enabled only in the three modes that compare against a specific day.
		/// </summary>
		private void radioDen_CheckedChanged(object sender, EventArgs e)
		{
			comboDen.Enabled = radioDenVRozpise.Checked || radioDenKoniecMaturity.Checked || radioDenPredmetu.Checked;
		}

		/// <summary>
		/// Only switches the filter off. The stored settings stay, so reopening the dialog shows
		/// them again. The dialog reports OK, just as the OK button does.
		/// </summary>
		private void btnZrusitFilter_Click(object sender, EventArgs e)
		{
			maturitaFilterAktivny = false;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Returns true when the row passes every active restriction. It returns false when the
		/// filter is off, for non-record rows such as group rows, and for rows with no DataRow.
		/// </summary>
		public static bool isRowFiltered(MainForm m_Form, Janus.Windows.GridEX.GridEXRow ger)
		{
			if (!maturitaFilterAktivny) {
				return false;
			}
			if (ger.RowType != Janus.Windows.GridEX.RowType.Record) {
				return false;
			}
			DataRowView drv = (DataRowView)ger.DataRow;
			if (drv == null) {
				return false;
			}
			DataRow dr = drv.Row;
			// The wrapper gives access to the per-slot columns through GetProp, with names built
			// from a prefix and a slot suffix.
			MaturitaFullRow mfr = new MaturitaFullRow(m_Form, (MainDataSet.MaturitaRow)dr);
			
			int studentId = (int)dr["StudentID"];
			// A row without YearID falls back to the main form's current year.
			int yearId = (dr["YearID"] == DBNull.Value) ? m_Form.m_CurrentYear : (int)dr["YearID"];

			bool viditelny = true;
			int termin;
			if (maturitaFilterTermin != -1) {
				// Example: with the term filter set to 2, a row whose p_skupina is null counts as
				// 1 and is rejected.
				termin = (dr["p_skupina"] == DBNull.Value) ? 1 : (int) dr["p_skupina"];
				if (termin != maturitaFilterTermin) {
					return false;
				}
			}

			// Suffixes of the nine exam slots: seven numbered slots and two d slots.
			string[] indexy = new string[] {"1", "2", "3", "4", "5", "6", "7", "d1", "d2"};
			DateTime den = maturitaFilterDen.Date;

			// With a subject chosen, some slot must hold that subject and satisfy the position,
			// level and day conditions. A failing slot moves the search on to the next slot.
			if (maturitaFilterPredmet != -1) {
				string maturitaFilterUrovenStanovena = null;
				if (maturitaFilterUroven != null) {
					// Levels are normalized through DataDef.UrovenString with the current year,
					// and the slot's level goes through the same call before the two are compared.
					maturitaFilterUrovenStanovena = DataDef.UrovenString(maturitaFilterUroven, 1, m_Form.m_CurrentYear);
				}
				bool vybranyPredmetNaDSL = false;
				for (int i = 0; i < indexy.Length; i++) {
					object propP = mfr.GetProp("p_maturita_p" + indexy[i]);
					if (propP != DBNull.Value
						&& (maturitaFilterPozicia == null || indexy[i] == maturitaFilterPozicia)
						&& (int)propP == maturitaFilterPredmet)
					{
						if (maturitaFilterUrovenStanovena == null
							|| DataDef.UrovenString(mfr.GetProp("p_uroven_" + indexy[i]).ToString(), 1, m_Form.m_CurrentYear) == maturitaFilterUrovenStanovena)
						{
							// In denPredmetu mode the matching slot also needs the chosen day. The
							// slot's own p_cas is tried first, then the student's MaturitaOpravna
							// rows for the same subject.
							if (maturitaFilterDenTyp == MaturitaFilterDenTyp.denPredmetu) {
								if (mfr.GetProp("p_cas_" + indexy[i]) != DBNull.Value) {
									DateTime casD = (DateTime) mfr.GetProp("p_cas_" + indexy[i]);
									if (den.Equals(casD.Date)) {
										vybranyPredmetNaDSL = true;
										break;
									}
								}
								MainDataSet.MaturitaOpravnaRow[] moprs = (MainDataSet.MaturitaOpravnaRow[])
									m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + studentId + " and PredmetID=" + maturitaFilterPredmet);
								// The break here leaves only the foreach. The flag set here then
								// lets the code below break the slot loop as well.
								foreach(MainDataSet.MaturitaOpravnaRow mopr in moprs) {
									if (!mopr.Isp_casNull()) {
										DateTime casM = mopr.p_cas;
										if (casM.Date == den) {
											vybranyPredmetNaDSL = true;
											break;
										}										
									}
								}

								// If neither date matched, the next slot holding the subject is
								// tried.
								if (!vybranyPredmetNaDSL) {
									continue;
								}
							} 
							// In every other day mode, the first slot that matches subject,
							// position and level is enough.
							vybranyPredmetNaDSL = true;
							break;
						}
					}
				}
				if (!vybranyPredmetNaDSL) {
					viditelny = false;
					return viditelny;
				}
			} else {
				// Without a subject, any filled slot whose level matches passes. This branch
				// normalizes levels with the row's year instead of the current year.
				if (maturitaFilterUroven != null) {
					string maturitaFilterUrovenStanovena = DataDef.UrovenString(maturitaFilterUroven, 1, 
						(dr["YearID"] == DBNull.Value) ? m_Form.m_CurrentYear : (int)dr["YearID"]);
					bool vybranaUrovenNaDSL = false;
					for (int i = 0; i < indexy.Length; i++) {
						if (mfr.GetProp("p_maturita_p" + indexy[i]) != DBNull.Value
							&& (maturitaFilterPozicia == null || indexy[i] == maturitaFilterPozicia))
						{
							object propP = mfr.GetProp("p_uroven_" + indexy[i]);
							string propPS = DataDef.UrovenString(propP.ToString(), 1, 
								(dr["YearID"] == DBNull.Value) ? m_Form.m_CurrentYear : (int)dr["YearID"]);
							if (maturitaFilterUrovenStanovena == propPS) {
								vybranaUrovenNaDSL = true;
								break;
							}
						}
					}
					if (!vybranaUrovenNaDSL) {
						viditelny = false;
						return viditelny;
					}
				}
				// A position without a subject only requires that the chosen slot holds some
				// subject.
				if (maturitaFilterPozicia != null) {
					bool pozicia = !(mfr.GetProp("p_maturita_p" + maturitaFilterPozicia) == DBNull.Value);
					if (!pozicia) {
						viditelny = false;
						return viditelny;
					}
				}
			}

			// Passes if any allowed slot has the chosen commission ID in its p_komisia column.
			if (maturitaFilterKomisia != -1) {
				bool vybranaKomisiaNaDSL = false;
				for (int i = 0; i < indexy.Length; i++) {
					object propP = mfr.GetProp("p_komisia_" + indexy[i]);
					if (propP != DBNull.Value
						&& (maturitaFilterPozicia == null || indexy[i] == maturitaFilterPozicia)
						&& (int)propP == maturitaFilterKomisia)
					{
						vybranaKomisiaNaDSL = true;
						break;
					}
				}
				if (!vybranaKomisiaNaDSL) {
					viditelny = false;
					return viditelny;
				}
			}

			// School comes from the StudentExtra row keyed by student, year and 0. A missing row
			// or a null SkolaID rejects the row.
			if (maturitaFilterSkola != -1) {
				MainDataSet.StudentExtraRow ser = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentId, yearId, 0);
				if (ser == null || ser.IsSkolaIDNull() || ser.SkolaID != maturitaFilterSkola) {
					viditelny = false;
					return viditelny;
				}
			}

			// Same slot scan as the commission check, applied to the p_skupina slot columns.
			if (maturitaFilterMaturitnaSkupina != -1) {
				bool vybranaSkupinaNaDSL = false;
				for (int i = 0; i < indexy.Length; i++) {
					object propP = mfr.GetProp("p_skupina_" + indexy[i]);
					if (propP != DBNull.Value
						&& (maturitaFilterPozicia == null || indexy[i] == maturitaFilterPozicia)
						&& (int)propP == maturitaFilterMaturitnaSkupina)
					{
						vybranaSkupinaNaDSL = true;
						break;
					}
				}
				if (!vybranaSkupinaNaDSL) {
					viditelny = false;
					return viditelny;
				}
			}

			// Any scheduled slot on the day passes. Failing that, any MaturitaOpravna row of the
			// student on that day also passes, and that fallback ignores position and subject.
			if (maturitaFilterDenTyp == MaturitaFilterDenTyp.denVRozpise) {
				bool vybranyDenNaDSL = false;
				for (int i = 0; i < indexy.Length; i++) {
					object propP = mfr.GetProp("p_cas_" + indexy[i]);
					if (propP != DBNull.Value
						&& (maturitaFilterPozicia == null || indexy[i] == maturitaFilterPozicia)
						&& ((DateTime)propP).Date == den)
					{
						vybranyDenNaDSL = true;
						break;
					}
				}
				if (!vybranyDenNaDSL) {
					MainDataSet.MaturitaOpravnaRow[] moprs = (MainDataSet.MaturitaOpravnaRow[])
						m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + studentId);
					foreach(MainDataSet.MaturitaOpravnaRow mopr in moprs) {
						if (!mopr.Isp_casNull()) {
							DateTime casM = mopr.p_cas;
							if (casM.Date == den) {
								vybranyDenNaDSL = true;
								break;
							}										
						}
					}
				}
				if (!vybranyDenNaDSL) {
					viditelny = false;
					return viditelny;
				}
			} else if (maturitaFilterDenTyp == MaturitaFilterDenTyp.denKoniec) {
				if (dr["p_maturita_datum"] != DBNull.Value) {
					DateTime maturovalDen = (DateTime) dr["p_maturita_datum"];
					if (maturovalDen.Date == den) {
						// ok
					} else {
						viditelny = false;
						return viditelny;
					}
				} else {
					viditelny = false;
					return viditelny;
				}
			} else if (maturitaFilterDenTyp == MaturitaFilterDenTyp.denKoniecHocikedy) {
				if (dr["p_maturita_datum"] == DBNull.Value) {
					viditelny = false;
					return viditelny;
				} else {
					// ok
				}
			}

			// Compares strings exactly, so any other value, including null, rejects the row.
			if (maturitaFilterUspesneNeuspesne == MaturitaFilterUspesneNeuspesne.uspesne) {
				if ((string)DataProp.GetMaturitaUspesnostProperty(m_Form, mfr, "uspesne_ci_neuspesne", 0, null) != "úspešne") {
					viditelny = false;
					return viditelny;
				}
			} else if (maturitaFilterUspesneNeuspesne == MaturitaFilterUspesneNeuspesne.neuspesne) {
				if ((string)DataProp.GetMaturitaUspesnostProperty(m_Form, mfr, "uspesne_ci_neuspesne", 0, null) != "neúspešne") {
					viditelny = false;
					return viditelny;
				}
			}

			// The Hashtable is keyed by date only, so it counts distinct days. Example: slots 1
			// and 2 on one day and slot 3 on the next give 2. This check ignores position.
			if (maturitaFilterPocetDni != -1) {
				Hashtable ros = new Hashtable(10);
				for (int i = 0; i < indexy.Length; i++) {
					object pCas = mfr.GetProp("p_cas_" + indexy[i]);
					if (pCas != DBNull.Value) {
						ros[((DateTime)pCas).Date] = true;
					}
				}
				if (ros.Count != maturitaFilterPocetDni) {
					viditelny = false;
					return viditelny;
				}
			}

			// Looks up the student's MaturitaPredmetStudent rows, narrowed to the chosen subject
			// if there is one. At least one row needs a non-null p_nahrada above 0.
			if (maturitaFilterIbaNahrada) {
				string query = "StudentID=" + mfr.StudentID;
				if (maturitaFilterPredmet != -1) {
					query += " AND PredmetID=" + maturitaFilterPredmet;
				}
				MainDataSet.MaturitaPredmetStudentRow[] mpss = (MainDataSet.MaturitaPredmetStudentRow[])
					m_Form.GetDataSet().MaturitaPredmetStudent.Select(query);
				bool maNahradu = false;
				foreach(MainDataSet.MaturitaPredmetStudentRow mps in mpss) {
					if (!mps.Isp_nahradaNull() && mps.p_nahrada > 0) {
						maNahradu = true;
						break;
					}
				}
				if (!maNahradu) {
					viditelny = false;
					return viditelny;
				}
			}

			// Reached only when every active check has passed.
			return viditelny;
		}

		/// <summary>
		/// Opens a fixed help page through MainTools.
		/// </summary>
		void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocNorreVo(1013);
		}
	}
}

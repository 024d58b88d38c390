/*
 * Shows and edits a student's home and stay address, school, dates, support flags and related data
 * on one tab of the student form. Controls are bound lazily: ShowTabKontakt calls
 * SetKontaktBindings once, which fills the combos, binds most controls to the frmStudent rows and
 * fills the unbound controls by hand. ValidateControlsEx writes those unbound controls back into
 * the rows and saves the StudentProperty table when the general practitioner changed. Study
 * interruptions and travel costs are stored as serialized interval strings, edited in
 * frmPrerusenie dialogs and summarized in read-only text boxes. m_bindingsSet and
 * myPrerusenieControlsUpdate keep event handlers quiet while the code itself sets control values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlTabKontakt.
	/// </summary>
	public class controlTabKontakt : System.Windows.Forms.UserControl
	{
    /// <summary>
    /// Main form taken from the owning frmStudent; gives access to m_DataManag, the data set and
    /// the registration checks.
    /// </summary>
    private MainForm m_Form;
    /// <summary>
    /// Owning student form; its m_DataRow, m_DataRowStudentExtra and m_DataRowStudentGlobal rows
    /// are what this tab reads and writes.
    /// </summary>
    private frmStudent m_frmStudent;
    /// <summary>
    /// True once SetKontaktBindings has finished and until ClearKontaktBindings runs. Handlers
    /// check it so that changes made while binding are not treated as user edits.
    /// </summary>
    private bool m_bindingsSet = false;
    private System.Windows.Forms.Label label21;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboSkola;
    private System.Windows.Forms.TextBox editMobil;
    private System.Windows.Forms.TextBox editTelDomov;
    private System.Windows.Forms.TextBox editMesto;
    private System.Windows.Forms.TextBox editPSC;
    private System.Windows.Forms.TextBox editUlica;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOkresDomov;
    public System.Windows.Forms.CheckBox chkPrerusenieStudia;
    private System.Windows.Forms.TextBox txtPrerusenieDovod;
    private System.Windows.Forms.Label labelPrerusenieDovod;
    private Janus.Windows.CalendarCombo.CalendarCombo editZaciatokStudia;
    private Janus.Windows.CalendarCombo.CalendarCombo editKoniecStudia;
    private System.Windows.Forms.ComboBox comboUkoncenaDochadzka;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboMajster;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox editVyrobnaSkupina;
    private System.Windows.Forms.TextBox editSkolskyObvod;
    private System.Windows.Forms.TextBox editDruhPostihnutia;
    private System.Windows.Forms.Label labelForma;
    private System.Windows.Forms.TextBox editForma;
    private System.Windows.Forms.TextBox editMenoALT;
    private System.Windows.Forms.TextBox editPriezviskoALT;
    public System.Windows.Forms.CheckBox checkIntegrovany;
    private System.Windows.Forms.Label labelDatumVysetrenia;
    private System.Windows.Forms.Label labelPoradna;
    private System.Windows.Forms.Label labelSkolaPopis;
    private Janus.Windows.CalendarCombo.CalendarCombo calendarDatumVysetrenia;
    private System.Windows.Forms.Label labelMajster;
    private System.Windows.Forms.Label labelDruhPostihnutia;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPoradna;
    private System.Windows.Forms.Label labelUkoncenaSkolskaDochadzka;
    private System.Windows.Forms.Label labelMobil;
    private System.Windows.Forms.Label labelDomovOkres;
    private System.Windows.Forms.Label labelDomovTelefon;
    private System.Windows.Forms.Label labelDomovMesto;
    private System.Windows.Forms.Label labelDomovPSC;
    private System.Windows.Forms.Label labelDomovUlica;
    private System.Windows.Forms.Label labelZaciatokStudia;
    private System.Windows.Forms.Label labelKoniecStudia;
    private System.Windows.Forms.Label labelSkolskyObvod;
    private System.Windows.Forms.Label labelMenoAlt;
    private System.Windows.Forms.Label labelPriezviskoAlt;
    private System.Windows.Forms.GroupBox groupDomov;
    private System.Windows.Forms.CheckBox checkPobytLisiSa;
    private System.Windows.Forms.TextBox editPobytMesto;
    private System.Windows.Forms.Label labelPobytMesto;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPobytOkres;
    private System.Windows.Forms.TextBox editPobytPSC;
    private System.Windows.Forms.Label labelPobytPSC;
    private System.Windows.Forms.TextBox editPobytUlica;
    private System.Windows.Forms.Label labelPobytUlica;
    private System.Windows.Forms.Label labelPobytOkres;
    private System.Windows.Forms.GroupBox groupPobyt;
    private System.Windows.Forms.Label labelPredchadzajuceVzdelanie;
    private System.Windows.Forms.TextBox editPredchadzajuceVzdelanie;
    private System.Windows.Forms.Label labelVseobecnyLekar;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboVseobecnyLekar;
    
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Button btnDruhPostihnutiaZmena;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboInternat;
    private System.Windows.Forms.Label labelInternat;
    private System.Windows.Forms.CheckBox checkSocialNevyhod;
    private System.Windows.Forms.CheckBox checkHmotnaNudza;
    private System.Windows.Forms.Label labelSpadovaSkola;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboSpadovaSkola;
    private System.Windows.Forms.Button btnPrerusenieDetail;
    private System.Windows.Forms.Label labelCestovne;
    private System.Windows.Forms.Button btnCestovneDetail;
    private System.Windows.Forms.TextBox txtCestovne;
    private System.Windows.Forms.TextBox editDomovPosta;
    private System.Windows.Forms.Label labelDomovPosta;
    private System.Windows.Forms.TextBox editPobytPosta;
    private System.Windows.Forms.Label labelPobytPosta;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboVyrobnaSkupina;
    /// <summary>
    /// Value of comboVseobecnyLekar as it was right after binding. ValidateControlsEx compares
    /// against it before touching the StudentProperty row.
    /// </summary>
    private object comboVseobecnyLekarInitialValue;
    /// <summary>
    /// Nesting counter, not a flag. UpdatePrerusenieControls raises it while it sets
    /// chkPrerusenieStudia, so the CheckedChanged handler does not open the interruption dialog in
    /// response.
    /// </summary>
    private int myPrerusenieControlsUpdate;

		/// <summary>
		/// The form is only built here. Data is bound later, the first time ShowTabKontakt is
		/// called.
		/// </summary>
		public controlTabKontakt(frmStudent aFrmStudent)
		{
      m_frmStudent = aFrmStudent;
      // Read from aFrmStudent, so frmStudent.m_Form must already be set when this control is
      // constructed.
      m_Form = m_frmStudent.m_Form;
      // This call is required by the Windows.Forms Designer.
			InitializeComponent();

      editUlica.BackColor = agenda2.AgendaDialog.PovinnePolickoFarba;
      editPSC.BackColor = AgendaDialog.PovinnePolickoFarba;
      editMesto.BackColor = AgendaDialog.PovinnePolickoFarba;

      // With the m_reg2008cached flag off, the examination date and counselling centre controls
      // stay visible but cannot be edited.
      if (!MainForm.m_reg2008cached) {
        calendarDatumVysetrenia.Enabled = false;
        comboPoradna.Enabled = false;
      }
      // With m_reg2009cached off, the different-address option cannot be toggled, and groupPobyt
      // also stays disabled (see checkPobytLisiSa_CheckedChanged).
      if (!MainForm.m_reg2009cached) {
        checkPobytLisiSa.Enabled = false;
      }      
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
      if ( disposing )
      {
        // Bindings are removed before the handlers are detached and the combos disposed.
        ClearKontaktBindings();
        comboOkresDomov.KeyDown -= new System.Windows.Forms.KeyEventHandler(combo_keyDown);
        comboSkola.KeyDown -= new System.Windows.Forms.KeyEventHandler(combo_keyDown);
        comboMajster.KeyDown -= new System.Windows.Forms.KeyEventHandler(combo_keyDown);
        comboVseobecnyLekar.KeyDown -= new System.Windows.Forms.KeyEventHandler(combo_keyDown);
        comboInternat.KeyDown -= new System.Windows.Forms.KeyEventHandler(combo_keyDown);
        comboUkoncenaDochadzka.KeyDown -= new System.Windows.Forms.KeyEventHandler(combo_keyDown);
        checkIntegrovany.CheckedChanged -= new System.EventHandler(this.checkIntegrovany_CheckedChanged);
        editMesto.TextChanged -= new System.EventHandler(editMesto_TextChanged);
        editUlica.TextChanged -= new System.EventHandler(editMesto_TextChanged);
        this.btnPrerusenieDetail.Click -= new System.EventHandler(this.btnPrerusenieDetail_Click);
        // Only these four combos are passed to AgendaDialog.DisposeCombo. The rest are released
        // through the normal control disposal.
        agenda2.AgendaDialog.DisposeCombo(comboOkresDomov);
        agenda2.AgendaDialog.DisposeCombo(comboSkola);
        agenda2.AgendaDialog.DisposeCombo(comboMajster);
        agenda2.AgendaDialog.DisposeCombo(comboPobytOkres);
			  if (components != null) 
			  {
				  components.Dispose();
			  }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(agenda2.controlTabKontakt));
      Janus.Windows.GridEX.GridEXLayout comboSkola_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboOkresDomov_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboMajster_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboPoradna_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboPobytOkres_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboVseobecnyLekar_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboInternat_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboSpadovaSkola_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboVyrobnaSkupina_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.labelSkolaPopis = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.comboSkola = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.editMobil = new System.Windows.Forms.TextBox();
      this.labelMobil = new System.Windows.Forms.Label();
      this.labelDomovOkres = new System.Windows.Forms.Label();
      this.editTelDomov = new System.Windows.Forms.TextBox();
      this.labelDomovTelefon = new System.Windows.Forms.Label();
      this.editMesto = new System.Windows.Forms.TextBox();
      this.labelDomovMesto = new System.Windows.Forms.Label();
      this.editPSC = new System.Windows.Forms.TextBox();
      this.labelDomovPSC = new System.Windows.Forms.Label();
      this.editUlica = new System.Windows.Forms.TextBox();
      this.labelDomovUlica = new System.Windows.Forms.Label();
      this.comboOkresDomov = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.chkPrerusenieStudia = new System.Windows.Forms.CheckBox();
      this.txtPrerusenieDovod = new System.Windows.Forms.TextBox();
      this.labelPrerusenieDovod = new System.Windows.Forms.Label();
      this.editZaciatokStudia = new Janus.Windows.CalendarCombo.CalendarCombo();
      this.editKoniecStudia = new Janus.Windows.CalendarCombo.CalendarCombo();
      this.labelZaciatokStudia = new System.Windows.Forms.Label();
      this.labelKoniecStudia = new System.Windows.Forms.Label();
      this.labelUkoncenaSkolskaDochadzka = new System.Windows.Forms.Label();
      this.comboUkoncenaDochadzka = new System.Windows.Forms.ComboBox();
      this.labelMajster = new System.Windows.Forms.Label();
      this.comboMajster = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.label5 = new System.Windows.Forms.Label();
      this.editVyrobnaSkupina = new System.Windows.Forms.TextBox();
      this.editSkolskyObvod = new System.Windows.Forms.TextBox();
      this.labelSkolskyObvod = new System.Windows.Forms.Label();
      this.labelDruhPostihnutia = new System.Windows.Forms.Label();
      this.editDruhPostihnutia = new System.Windows.Forms.TextBox();
      this.labelForma = new System.Windows.Forms.Label();
      this.editForma = new System.Windows.Forms.TextBox();
      this.editMenoALT = new System.Windows.Forms.TextBox();
      this.labelMenoAlt = new System.Windows.Forms.Label();
      this.labelPriezviskoAlt = new System.Windows.Forms.Label();
      this.editPriezviskoALT = new System.Windows.Forms.TextBox();
      this.checkIntegrovany = new System.Windows.Forms.CheckBox();
      this.labelDatumVysetrenia = new System.Windows.Forms.Label();
      this.labelPoradna = new System.Windows.Forms.Label();
      this.calendarDatumVysetrenia = new Janus.Windows.CalendarCombo.CalendarCombo();
      this.comboPoradna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.groupPobyt = new System.Windows.Forms.GroupBox();
      this.editPobytPosta = new System.Windows.Forms.TextBox();
      this.labelPobytPosta = new System.Windows.Forms.Label();
      this.editPobytMesto = new System.Windows.Forms.TextBox();
      this.labelPobytMesto = new System.Windows.Forms.Label();
      this.comboPobytOkres = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.editPobytPSC = new System.Windows.Forms.TextBox();
      this.labelPobytPSC = new System.Windows.Forms.Label();
      this.editPobytUlica = new System.Windows.Forms.TextBox();
      this.labelPobytUlica = new System.Windows.Forms.Label();
      this.labelPobytOkres = new System.Windows.Forms.Label();
      this.groupDomov = new System.Windows.Forms.GroupBox();
      this.editDomovPosta = new System.Windows.Forms.TextBox();
      this.labelDomovPosta = new System.Windows.Forms.Label();
      this.checkPobytLisiSa = new System.Windows.Forms.CheckBox();
      this.labelPredchadzajuceVzdelanie = new System.Windows.Forms.Label();
      this.editPredchadzajuceVzdelanie = new System.Windows.Forms.TextBox();
      this.labelVseobecnyLekar = new System.Windows.Forms.Label();
      this.comboVseobecnyLekar = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.btnDruhPostihnutiaZmena = new System.Windows.Forms.Button();
      this.comboInternat = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.labelInternat = new System.Windows.Forms.Label();
      this.checkSocialNevyhod = new System.Windows.Forms.CheckBox();
      this.checkHmotnaNudza = new System.Windows.Forms.CheckBox();
      this.labelSpadovaSkola = new System.Windows.Forms.Label();
      this.comboSpadovaSkola = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.btnPrerusenieDetail = new System.Windows.Forms.Button();
      this.labelCestovne = new System.Windows.Forms.Label();
      this.btnCestovneDetail = new System.Windows.Forms.Button();
      this.txtCestovne = new System.Windows.Forms.TextBox();
      this.comboVyrobnaSkupina = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      ((System.ComponentModel.ISupportInitialize)(this.comboSkola)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboOkresDomov)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboMajster)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPoradna)).BeginInit();
      this.groupPobyt.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboPobytOkres)).BeginInit();
      this.groupDomov.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboVseobecnyLekar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboInternat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSpadovaSkola)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboVyrobnaSkupina)).BeginInit();
      this.SuspendLayout();
      // 
      // labelSkolaPopis
      // 
      this.labelSkolaPopis.Location = new System.Drawing.Point(16, 331);
      this.labelSkolaPopis.Name = "labelSkolaPopis";
      this.labelSkolaPopis.Size = new System.Drawing.Size(712, 32);
      this.labelSkolaPopis.TabIndex = 39;
      this.labelSkolaPopis.Text = resources.GetString("labelSkolaPopis.Text");
      // 
      // label21
      // 
      this.label21.Location = new System.Drawing.Point(16, 308);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(80, 18);
      this.label21.TabIndex = 38;
      this.label21.Text = "Škola:";
      this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboSkola
      // 
      comboSkola_DesignTimeLayout.LayoutString = resources.GetString("comboSkola_DesignTimeLayout.LayoutString");
      this.comboSkola.DesignTimeLayout = comboSkola_DesignTimeLayout;
      this.comboSkola.Location = new System.Drawing.Point(112, 308);
      this.comboSkola.Name = "comboSkola";
      this.comboSkola.SelectedIndex = -1;
      this.comboSkola.SelectedItem = null;
      this.comboSkola.Size = new System.Drawing.Size(232, 20);
      this.comboSkola.TabIndex = 46;
      this.comboSkola.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // editMobil
      // 
      this.editMobil.Location = new System.Drawing.Point(112, 156);
      this.editMobil.Name = "editMobil";
      this.editMobil.Size = new System.Drawing.Size(128, 20);
      this.editMobil.TabIndex = 32;
      // 
      // labelMobil
      // 
      this.labelMobil.Location = new System.Drawing.Point(16, 156);
      this.labelMobil.Name = "labelMobil";
      this.labelMobil.Size = new System.Drawing.Size(88, 16);
      this.labelMobil.TabIndex = 36;
      this.labelMobil.Text = "Mobil:";
      this.labelMobil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelDomovOkres
      // 
      this.labelDomovOkres.Location = new System.Drawing.Point(16, 90);
      this.labelDomovOkres.Name = "labelDomovOkres";
      this.labelDomovOkres.Size = new System.Drawing.Size(64, 16);
      this.labelDomovOkres.TabIndex = 35;
      this.labelDomovOkres.Text = "Okres:";
      this.labelDomovOkres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editTelDomov
      // 
      this.editTelDomov.Location = new System.Drawing.Point(112, 132);
      this.editTelDomov.Name = "editTelDomov";
      this.editTelDomov.Size = new System.Drawing.Size(128, 20);
      this.editTelDomov.TabIndex = 30;
      // 
      // labelDomovTelefon
      // 
      this.labelDomovTelefon.Location = new System.Drawing.Point(16, 132);
      this.labelDomovTelefon.Name = "labelDomovTelefon";
      this.labelDomovTelefon.Size = new System.Drawing.Size(88, 16);
      this.labelDomovTelefon.TabIndex = 34;
      this.labelDomovTelefon.Text = "Telefón domov:";
      this.labelDomovTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editMesto
      // 
      this.editMesto.Location = new System.Drawing.Point(88, 64);
      this.editMesto.Name = "editMesto";
      this.editMesto.Size = new System.Drawing.Size(240, 20);
      this.editMesto.TabIndex = 27;
      this.editMesto.TextChanged += new System.EventHandler(this.editMesto_TextChanged);
      // 
      // labelDomovMesto
      // 
      this.labelDomovMesto.Location = new System.Drawing.Point(16, 66);
      this.labelDomovMesto.Name = "labelDomovMesto";
      this.labelDomovMesto.Size = new System.Drawing.Size(64, 16);
      this.labelDomovMesto.TabIndex = 33;
      this.labelDomovMesto.Text = "Mesto:";
      this.labelDomovMesto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editPSC
      // 
      this.editPSC.Location = new System.Drawing.Point(88, 40);
      this.editPSC.Name = "editPSC";
      this.editPSC.Size = new System.Drawing.Size(64, 20);
      this.editPSC.TabIndex = 26;
      this.editPSC.TextChanged += new System.EventHandler(this.editPSC_TextChanged);
      // 
      // labelDomovPSC
      // 
      this.labelDomovPSC.Location = new System.Drawing.Point(16, 42);
      this.labelDomovPSC.Name = "labelDomovPSC";
      this.labelDomovPSC.Size = new System.Drawing.Size(64, 16);
      this.labelDomovPSC.TabIndex = 31;
      this.labelDomovPSC.Text = "PSČ:";
      this.labelDomovPSC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editUlica
      // 
      this.editUlica.Location = new System.Drawing.Point(88, 16);
      this.editUlica.Name = "editUlica";
      this.editUlica.Size = new System.Drawing.Size(240, 20);
      this.editUlica.TabIndex = 25;
      this.editUlica.TextChanged += new System.EventHandler(this.editMesto_TextChanged);
      // 
      // labelDomovUlica
      // 
      this.labelDomovUlica.Location = new System.Drawing.Point(16, 18);
      this.labelDomovUlica.Name = "labelDomovUlica";
      this.labelDomovUlica.Size = new System.Drawing.Size(64, 16);
      this.labelDomovUlica.TabIndex = 28;
      this.labelDomovUlica.Text = "Ulica:";
      this.labelDomovUlica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboOkresDomov
      // 
      comboOkresDomov_DesignTimeLayout.LayoutString = resources.GetString("comboOkresDomov_DesignTimeLayout.LayoutString");
      this.comboOkresDomov.DesignTimeLayout = comboOkresDomov_DesignTimeLayout;
      this.comboOkresDomov.Location = new System.Drawing.Point(88, 88);
      this.comboOkresDomov.Name = "comboOkresDomov";
      this.comboOkresDomov.SelectedIndex = -1;
      this.comboOkresDomov.SelectedItem = null;
      this.comboOkresDomov.Size = new System.Drawing.Size(240, 20);
      this.comboOkresDomov.TabIndex = 29;
      this.comboOkresDomov.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // chkPrerusenieStudia
      // 
      this.chkPrerusenieStudia.Location = new System.Drawing.Point(360, 280);
      this.chkPrerusenieStudia.Name = "chkPrerusenieStudia";
      this.chkPrerusenieStudia.Size = new System.Drawing.Size(112, 24);
      this.chkPrerusenieStudia.TabIndex = 58;
      this.chkPrerusenieStudia.Text = "Prerušenie štúdia";
      this.chkPrerusenieStudia.CheckedChanged += new System.EventHandler(this.chkPrerusenieStudia_CheckedChanged);
      // 
      // txtPrerusenieDovod
      // 
      this.txtPrerusenieDovod.Location = new System.Drawing.Point(528, 280);
      this.txtPrerusenieDovod.Name = "txtPrerusenieDovod";
      this.txtPrerusenieDovod.ReadOnly = true;
      this.txtPrerusenieDovod.Size = new System.Drawing.Size(144, 20);
      this.txtPrerusenieDovod.TabIndex = 59;
      // 
      // labelPrerusenieDovod
      // 
      this.labelPrerusenieDovod.Location = new System.Drawing.Point(480, 279);
      this.labelPrerusenieDovod.Name = "labelPrerusenieDovod";
      this.labelPrerusenieDovod.Size = new System.Drawing.Size(48, 24);
      this.labelPrerusenieDovod.TabIndex = 43;
      this.labelPrerusenieDovod.Text = "Dôvod:";
      this.labelPrerusenieDovod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editZaciatokStudia
      // 
      this.editZaciatokStudia.Location = new System.Drawing.Point(496, 160);
      this.editZaciatokStudia.Name = "editZaciatokStudia";
      this.editZaciatokStudia.Nullable = true;
      this.editZaciatokStudia.NullButtonText = "Neevidovaný";
      this.editZaciatokStudia.ShowNullButton = true;
      this.editZaciatokStudia.Size = new System.Drawing.Size(112, 20);
      this.editZaciatokStudia.TabIndex = 52;
      this.editZaciatokStudia.TodayButtonText = "Dnes";
      this.editZaciatokStudia.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
      // 
      // editKoniecStudia
      // 
      this.editKoniecStudia.Location = new System.Drawing.Point(496, 184);
      this.editKoniecStudia.Name = "editKoniecStudia";
      this.editKoniecStudia.Nullable = true;
      this.editKoniecStudia.NullButtonText = "Neevidovaný";
      this.editKoniecStudia.ShowNullButton = true;
      this.editKoniecStudia.Size = new System.Drawing.Size(112, 20);
      this.editKoniecStudia.TabIndex = 54;
      this.editKoniecStudia.TodayButtonText = "Dnes";
      this.editKoniecStudia.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
      // 
      // labelZaciatokStudia
      // 
      this.labelZaciatokStudia.Location = new System.Drawing.Point(384, 160);
      this.labelZaciatokStudia.Name = "labelZaciatokStudia";
      this.labelZaciatokStudia.Size = new System.Drawing.Size(100, 16);
      this.labelZaciatokStudia.TabIndex = 109;
      this.labelZaciatokStudia.Text = "Začiatok štúdia:";
      this.labelZaciatokStudia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // labelKoniecStudia
      // 
      this.labelKoniecStudia.Location = new System.Drawing.Point(384, 184);
      this.labelKoniecStudia.Name = "labelKoniecStudia";
      this.labelKoniecStudia.Size = new System.Drawing.Size(100, 16);
      this.labelKoniecStudia.TabIndex = 110;
      this.labelKoniecStudia.Text = "Koniec štúdia:";
      this.labelKoniecStudia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // labelUkoncenaSkolskaDochadzka
      // 
      this.labelUkoncenaSkolskaDochadzka.Location = new System.Drawing.Point(384, 208);
      this.labelUkoncenaSkolskaDochadzka.Name = "labelUkoncenaSkolskaDochadzka";
      this.labelUkoncenaSkolskaDochadzka.Size = new System.Drawing.Size(256, 16);
      this.labelUkoncenaSkolskaDochadzka.TabIndex = 111;
      this.labelUkoncenaSkolskaDochadzka.Text = "Ukončená povinná školská dochádzka v šk. roku:";
      this.labelUkoncenaSkolskaDochadzka.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // comboUkoncenaDochadzka
      // 
      this.comboUkoncenaDochadzka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboUkoncenaDochadzka.Location = new System.Drawing.Point(656, 208);
      this.comboUkoncenaDochadzka.Name = "comboUkoncenaDochadzka";
      this.comboUkoncenaDochadzka.Size = new System.Drawing.Size(80, 21);
      this.comboUkoncenaDochadzka.TabIndex = 56;
      this.comboUkoncenaDochadzka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // labelMajster
      // 
      this.labelMajster.Location = new System.Drawing.Point(16, 384);
      this.labelMajster.Name = "labelMajster";
      this.labelMajster.Size = new System.Drawing.Size(80, 16);
      this.labelMajster.TabIndex = 113;
      this.labelMajster.Text = "Majster:";
      this.labelMajster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboMajster
      // 
      comboMajster_DesignTimeLayout.LayoutString = resources.GetString("comboMajster_DesignTimeLayout.LayoutString");
      this.comboMajster.DesignTimeLayout = comboMajster_DesignTimeLayout;
      this.comboMajster.Location = new System.Drawing.Point(112, 384);
      this.comboMajster.Name = "comboMajster";
      this.comboMajster.SelectedIndex = -1;
      this.comboMajster.SelectedItem = null;
      this.comboMajster.Size = new System.Drawing.Size(232, 20);
      this.comboMajster.TabIndex = 48;
      this.comboMajster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(16, 408);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(96, 16);
      this.label5.TabIndex = 115;
      this.label5.Text = "Výrobná skupina:";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editVyrobnaSkupina
      // 
      this.editVyrobnaSkupina.Location = new System.Drawing.Point(112, 408);
      this.editVyrobnaSkupina.Name = "editVyrobnaSkupina";
      this.editVyrobnaSkupina.Size = new System.Drawing.Size(128, 20);
      this.editVyrobnaSkupina.TabIndex = 50;
      // 
      // editSkolskyObvod
      // 
      this.editSkolskyObvod.Location = new System.Drawing.Point(112, 228);
      this.editSkolskyObvod.Name = "editSkolskyObvod";
      this.editSkolskyObvod.Size = new System.Drawing.Size(232, 20);
      this.editSkolskyObvod.TabIndex = 40;
      // 
      // labelSkolskyObvod
      // 
      this.labelSkolskyObvod.Location = new System.Drawing.Point(16, 228);
      this.labelSkolskyObvod.Name = "labelSkolskyObvod";
      this.labelSkolskyObvod.Size = new System.Drawing.Size(88, 16);
      this.labelSkolskyObvod.TabIndex = 118;
      this.labelSkolskyObvod.Text = "Školský obvod:";
      this.labelSkolskyObvod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelDruhPostihnutia
      // 
      this.labelDruhPostihnutia.Location = new System.Drawing.Point(360, 384);
      this.labelDruhPostihnutia.Name = "labelDruhPostihnutia";
      this.labelDruhPostihnutia.Size = new System.Drawing.Size(104, 16);
      this.labelDruhPostihnutia.TabIndex = 119;
      this.labelDruhPostihnutia.Text = "Druh postihnutia:";
      this.labelDruhPostihnutia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // editDruhPostihnutia
      // 
      this.editDruhPostihnutia.Location = new System.Drawing.Point(464, 384);
      this.editDruhPostihnutia.Name = "editDruhPostihnutia";
      this.editDruhPostihnutia.ReadOnly = true;
      this.editDruhPostihnutia.Size = new System.Drawing.Size(240, 20);
      this.editDruhPostihnutia.TabIndex = 62;
      // 
      // labelForma
      // 
      this.labelForma.Location = new System.Drawing.Point(384, 136);
      this.labelForma.Name = "labelForma";
      this.labelForma.Size = new System.Drawing.Size(88, 16);
      this.labelForma.TabIndex = 122;
      this.labelForma.Text = "Forma štúdia:";
      this.labelForma.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // editForma
      // 
      this.editForma.Location = new System.Drawing.Point(496, 136);
      this.editForma.Name = "editForma";
      this.editForma.Size = new System.Drawing.Size(176, 20);
      this.editForma.TabIndex = 51;
      // 
      // editMenoALT
      // 
      this.editMenoALT.Location = new System.Drawing.Point(264, 278);
      this.editMenoALT.Name = "editMenoALT";
      this.editMenoALT.Size = new System.Drawing.Size(80, 20);
      this.editMenoALT.TabIndex = 44;
      // 
      // labelMenoAlt
      // 
      this.labelMenoAlt.Location = new System.Drawing.Point(200, 278);
      this.labelMenoAlt.Name = "labelMenoAlt";
      this.labelMenoAlt.Size = new System.Drawing.Size(56, 16);
      this.labelMenoAlt.TabIndex = 125;
      this.labelMenoAlt.Text = "Meno alt.:";
      this.labelMenoAlt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelPriezviskoAlt
      // 
      this.labelPriezviskoAlt.Location = new System.Drawing.Point(16, 278);
      this.labelPriezviskoAlt.Name = "labelPriezviskoAlt";
      this.labelPriezviskoAlt.Size = new System.Drawing.Size(88, 16);
      this.labelPriezviskoAlt.TabIndex = 126;
      this.labelPriezviskoAlt.Text = "Priezvisko alt.:";
      this.labelPriezviskoAlt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editPriezviskoALT
      // 
      this.editPriezviskoALT.Location = new System.Drawing.Point(112, 278);
      this.editPriezviskoALT.Name = "editPriezviskoALT";
      this.editPriezviskoALT.Size = new System.Drawing.Size(80, 20);
      this.editPriezviskoALT.TabIndex = 43;
      // 
      // checkIntegrovany
      // 
      this.checkIntegrovany.Location = new System.Drawing.Point(360, 312);
      this.checkIntegrovany.Name = "checkIntegrovany";
      this.checkIntegrovany.Size = new System.Drawing.Size(312, 16);
      this.checkIntegrovany.TabIndex = 60;
      this.checkIntegrovany.Text = "Integrovaný žiak / žiačka";
      this.checkIntegrovany.CheckedChanged += new System.EventHandler(this.checkIntegrovany_CheckedChanged);
      // 
      // labelDatumVysetrenia
      // 
      this.labelDatumVysetrenia.Location = new System.Drawing.Point(360, 336);
      this.labelDatumVysetrenia.Name = "labelDatumVysetrenia";
      this.labelDatumVysetrenia.Size = new System.Drawing.Size(104, 16);
      this.labelDatumVysetrenia.TabIndex = 131;
      this.labelDatumVysetrenia.Text = "Dátum vyšetrenia:";
      this.labelDatumVysetrenia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.labelDatumVysetrenia.Visible = false;
      // 
      // labelPoradna
      // 
      this.labelPoradna.Location = new System.Drawing.Point(360, 360);
      this.labelPoradna.Name = "labelPoradna";
      this.labelPoradna.Size = new System.Drawing.Size(104, 16);
      this.labelPoradna.TabIndex = 132;
      this.labelPoradna.Text = "Poradňa:";
      this.labelPoradna.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.labelPoradna.Visible = false;
      // 
      // calendarDatumVysetrenia
      // 
      this.calendarDatumVysetrenia.Location = new System.Drawing.Point(464, 336);
      this.calendarDatumVysetrenia.Name = "calendarDatumVysetrenia";
      this.calendarDatumVysetrenia.Nullable = true;
      this.calendarDatumVysetrenia.NullButtonText = "Neevidovaný";
      this.calendarDatumVysetrenia.ShowNullButton = true;
      this.calendarDatumVysetrenia.Size = new System.Drawing.Size(112, 20);
      this.calendarDatumVysetrenia.TabIndex = 62;
      this.calendarDatumVysetrenia.TodayButtonText = "Dnes";
      this.calendarDatumVysetrenia.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
      this.calendarDatumVysetrenia.Visible = false;
      // 
      // comboPoradna
      // 
      comboPoradna_DesignTimeLayout.LayoutString = resources.GetString("comboPoradna_DesignTimeLayout.LayoutString");
      this.comboPoradna.DesignTimeLayout = comboPoradna_DesignTimeLayout;
      this.comboPoradna.Location = new System.Drawing.Point(464, 360);
      this.comboPoradna.Name = "comboPoradna";
      this.comboPoradna.SelectedIndex = -1;
      this.comboPoradna.SelectedItem = null;
      this.comboPoradna.Size = new System.Drawing.Size(240, 20);
      this.comboPoradna.TabIndex = 64;
      this.comboPoradna.Visible = false;
      // 
      // groupPobyt
      // 
      this.groupPobyt.Controls.Add(this.editPobytPosta);
      this.groupPobyt.Controls.Add(this.labelPobytPosta);
      this.groupPobyt.Controls.Add(this.editPobytMesto);
      this.groupPobyt.Controls.Add(this.labelPobytMesto);
      this.groupPobyt.Controls.Add(this.comboPobytOkres);
      this.groupPobyt.Controls.Add(this.editPobytPSC);
      this.groupPobyt.Controls.Add(this.labelPobytPSC);
      this.groupPobyt.Controls.Add(this.editPobytUlica);
      this.groupPobyt.Controls.Add(this.labelPobytUlica);
      this.groupPobyt.Controls.Add(this.labelPobytOkres);
      this.groupPobyt.Location = new System.Drawing.Point(392, 8);
      this.groupPobyt.Name = "groupPobyt";
      this.groupPobyt.Size = new System.Drawing.Size(344, 115);
      this.groupPobyt.TabIndex = 135;
      this.groupPobyt.TabStop = false;
      // 
      // editPobytPosta
      // 
      this.editPobytPosta.Enabled = false;
      this.editPobytPosta.Location = new System.Drawing.Point(215, 40);
      this.editPobytPosta.Name = "editPobytPosta";
      this.editPobytPosta.Size = new System.Drawing.Size(115, 20);
      this.editPobytPosta.TabIndex = 45;
      // 
      // labelPobytPosta
      // 
      this.labelPobytPosta.Location = new System.Drawing.Point(162, 42);
      this.labelPobytPosta.Name = "labelPobytPosta";
      this.labelPobytPosta.Size = new System.Drawing.Size(47, 16);
      this.labelPobytPosta.TabIndex = 44;
      this.labelPobytPosta.Text = "Pošta:";
      this.labelPobytPosta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editPobytMesto
      // 
      this.editPobytMesto.Location = new System.Drawing.Point(88, 64);
      this.editPobytMesto.Name = "editPobytMesto";
      this.editPobytMesto.Size = new System.Drawing.Size(242, 20);
      this.editPobytMesto.TabIndex = 38;
      this.editPobytMesto.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // labelPobytMesto
      // 
      this.labelPobytMesto.Location = new System.Drawing.Point(16, 66);
      this.labelPobytMesto.Name = "labelPobytMesto";
      this.labelPobytMesto.Size = new System.Drawing.Size(64, 16);
      this.labelPobytMesto.TabIndex = 42;
      this.labelPobytMesto.Text = "Mesto:";
      this.labelPobytMesto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboPobytOkres
      // 
      comboPobytOkres_DesignTimeLayout.LayoutString = resources.GetString("comboPobytOkres_DesignTimeLayout.LayoutString");
      this.comboPobytOkres.DesignTimeLayout = comboPobytOkres_DesignTimeLayout;
      this.comboPobytOkres.Location = new System.Drawing.Point(88, 88);
      this.comboPobytOkres.Name = "comboPobytOkres";
      this.comboPobytOkres.SelectedIndex = -1;
      this.comboPobytOkres.SelectedItem = null;
      this.comboPobytOkres.Size = new System.Drawing.Size(242, 20);
      this.comboPobytOkres.TabIndex = 40;
      this.comboPobytOkres.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // editPobytPSC
      // 
      this.editPobytPSC.Location = new System.Drawing.Point(88, 40);
      this.editPobytPSC.Name = "editPobytPSC";
      this.editPobytPSC.Size = new System.Drawing.Size(64, 20);
      this.editPobytPSC.TabIndex = 37;
      this.editPobytPSC.TextChanged += new System.EventHandler(this.editPSC_TextChanged);
      // 
      // labelPobytPSC
      // 
      this.labelPobytPSC.Location = new System.Drawing.Point(16, 42);
      this.labelPobytPSC.Name = "labelPobytPSC";
      this.labelPobytPSC.Size = new System.Drawing.Size(64, 16);
      this.labelPobytPSC.TabIndex = 41;
      this.labelPobytPSC.Text = "PSČ:";
      this.labelPobytPSC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editPobytUlica
      // 
      this.editPobytUlica.Location = new System.Drawing.Point(88, 16);
      this.editPobytUlica.Name = "editPobytUlica";
      this.editPobytUlica.Size = new System.Drawing.Size(242, 20);
      this.editPobytUlica.TabIndex = 36;
      this.editPobytUlica.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // labelPobytUlica
      // 
      this.labelPobytUlica.Location = new System.Drawing.Point(16, 18);
      this.labelPobytUlica.Name = "labelPobytUlica";
      this.labelPobytUlica.Size = new System.Drawing.Size(64, 16);
      this.labelPobytUlica.TabIndex = 39;
      this.labelPobytUlica.Text = "Ulica:";
      this.labelPobytUlica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelPobytOkres
      // 
      this.labelPobytOkres.Location = new System.Drawing.Point(16, 90);
      this.labelPobytOkres.Name = "labelPobytOkres";
      this.labelPobytOkres.Size = new System.Drawing.Size(64, 16);
      this.labelPobytOkres.TabIndex = 43;
      this.labelPobytOkres.Text = "Okres:";
      this.labelPobytOkres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupDomov
      // 
      this.groupDomov.Controls.Add(this.editDomovPosta);
      this.groupDomov.Controls.Add(this.labelDomovPosta);
      this.groupDomov.Controls.Add(this.editMesto);
      this.groupDomov.Controls.Add(this.labelDomovMesto);
      this.groupDomov.Controls.Add(this.comboOkresDomov);
      this.groupDomov.Controls.Add(this.editPSC);
      this.groupDomov.Controls.Add(this.labelDomovPSC);
      this.groupDomov.Controls.Add(this.editUlica);
      this.groupDomov.Controls.Add(this.labelDomovUlica);
      this.groupDomov.Controls.Add(this.labelDomovOkres);
      this.groupDomov.Location = new System.Drawing.Point(16, 8);
      this.groupDomov.Name = "groupDomov";
      this.groupDomov.Size = new System.Drawing.Size(344, 115);
      this.groupDomov.TabIndex = 136;
      this.groupDomov.TabStop = false;
      this.groupDomov.Text = "Adresa - trvalý pobyt";
      // 
      // editDomovPosta
      // 
      this.editDomovPosta.Enabled = false;
      this.editDomovPosta.Location = new System.Drawing.Point(213, 40);
      this.editDomovPosta.Name = "editDomovPosta";
      this.editDomovPosta.Size = new System.Drawing.Size(115, 20);
      this.editDomovPosta.TabIndex = 37;
      // 
      // labelDomovPosta
      // 
      this.labelDomovPosta.Location = new System.Drawing.Point(160, 42);
      this.labelDomovPosta.Name = "labelDomovPosta";
      this.labelDomovPosta.Size = new System.Drawing.Size(47, 16);
      this.labelDomovPosta.TabIndex = 36;
      this.labelDomovPosta.Text = "Pošta:";
      this.labelDomovPosta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // checkPobytLisiSa
      // 
      this.checkPobytLisiSa.Location = new System.Drawing.Point(400, 6);
      this.checkPobytLisiSa.Name = "checkPobytLisiSa";
      this.checkPobytLisiSa.Size = new System.Drawing.Size(288, 16);
      this.checkPobytLisiSa.TabIndex = 137;
      this.checkPobytLisiSa.Text = "Adresa, odkiaľ dochádza do školy (ak je iná)";
      this.checkPobytLisiSa.CheckedChanged += new System.EventHandler(this.checkPobytLisiSa_CheckedChanged);
      // 
      // labelPredchadzajuceVzdelanie
      // 
      this.labelPredchadzajuceVzdelanie.Location = new System.Drawing.Point(384, 232);
      this.labelPredchadzajuceVzdelanie.Name = "labelPredchadzajuceVzdelanie";
      this.labelPredchadzajuceVzdelanie.Size = new System.Drawing.Size(144, 16);
      this.labelPredchadzajuceVzdelanie.TabIndex = 138;
      this.labelPredchadzajuceVzdelanie.Text = "Predchádzajúce vzdelanie:";
      this.labelPredchadzajuceVzdelanie.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // editPredchadzajuceVzdelanie
      // 
      this.editPredchadzajuceVzdelanie.Location = new System.Drawing.Point(528, 232);
      this.editPredchadzajuceVzdelanie.Name = "editPredchadzajuceVzdelanie";
      this.editPredchadzajuceVzdelanie.Size = new System.Drawing.Size(208, 20);
      this.editPredchadzajuceVzdelanie.TabIndex = 57;
      // 
      // labelVseobecnyLekar
      // 
      this.labelVseobecnyLekar.Location = new System.Drawing.Point(16, 360);
      this.labelVseobecnyLekar.Name = "labelVseobecnyLekar";
      this.labelVseobecnyLekar.Size = new System.Drawing.Size(96, 16);
      this.labelVseobecnyLekar.TabIndex = 139;
      this.labelVseobecnyLekar.Text = "Všeobecný lekár:";
      this.labelVseobecnyLekar.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // comboVseobecnyLekar
      // 
      comboVseobecnyLekar_DesignTimeLayout.LayoutString = resources.GetString("comboVseobecnyLekar_DesignTimeLayout.LayoutString");
      this.comboVseobecnyLekar.DesignTimeLayout = comboVseobecnyLekar_DesignTimeLayout;
      this.comboVseobecnyLekar.Location = new System.Drawing.Point(112, 360);
      this.comboVseobecnyLekar.Name = "comboVseobecnyLekar";
      this.comboVseobecnyLekar.SelectedIndex = -1;
      this.comboVseobecnyLekar.SelectedItem = null;
      this.comboVseobecnyLekar.Size = new System.Drawing.Size(232, 20);
      this.comboVseobecnyLekar.TabIndex = 47;
      this.comboVseobecnyLekar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // btnDruhPostihnutiaZmena
      // 
      this.btnDruhPostihnutiaZmena.Location = new System.Drawing.Point(710, 384);
      this.btnDruhPostihnutiaZmena.Name = "btnDruhPostihnutiaZmena";
      this.btnDruhPostihnutiaZmena.Size = new System.Drawing.Size(63, 20);
      this.btnDruhPostihnutiaZmena.TabIndex = 66;
      this.btnDruhPostihnutiaZmena.Text = "Detail...";
      this.btnDruhPostihnutiaZmena.UseVisualStyleBackColor = true;
      this.btnDruhPostihnutiaZmena.Click += new System.EventHandler(this.btnDruhPostihnutiaZmena_Click);
      // 
      // comboInternat
      // 
      comboInternat_DesignTimeLayout.LayoutString = resources.GetString("comboInternat_DesignTimeLayout.LayoutString");
      this.comboInternat.DesignTimeLayout = comboInternat_DesignTimeLayout;
      this.comboInternat.Location = new System.Drawing.Point(112, 253);
      this.comboInternat.Name = "comboInternat";
      this.comboInternat.SelectedIndex = -1;
      this.comboInternat.SelectedItem = null;
      this.comboInternat.Size = new System.Drawing.Size(232, 20);
      this.comboInternat.TabIndex = 42;
      this.comboInternat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // labelInternat
      // 
      this.labelInternat.Location = new System.Drawing.Point(16, 253);
      this.labelInternat.Name = "labelInternat";
      this.labelInternat.Size = new System.Drawing.Size(96, 16);
      this.labelInternat.TabIndex = 142;
      this.labelInternat.Text = "Internát:";
      this.labelInternat.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // checkSocialNevyhod
      // 
      this.checkSocialNevyhod.AutoSize = true;
      this.checkSocialNevyhod.Location = new System.Drawing.Point(483, 412);
      this.checkSocialNevyhod.Name = "checkSocialNevyhod";
      this.checkSocialNevyhod.Size = new System.Drawing.Size(215, 17);
      this.checkSocialNevyhod.TabIndex = 66;
      this.checkSocialNevyhod.Text = "Zo sociálne znevýhodneného prostredia";
      this.checkSocialNevyhod.UseVisualStyleBackColor = true;
      // 
      // checkHmotnaNudza
      // 
      this.checkHmotnaNudza.AutoSize = true;
      this.checkHmotnaNudza.Location = new System.Drawing.Point(360, 412);
      this.checkHmotnaNudza.Name = "checkHmotnaNudza";
      this.checkHmotnaNudza.Size = new System.Drawing.Size(101, 17);
      this.checkHmotnaNudza.TabIndex = 64;
      this.checkHmotnaNudza.Text = "V hmotnej núdzi";
      this.checkHmotnaNudza.UseVisualStyleBackColor = true;
      // 
      // labelSpadovaSkola
      // 
      this.labelSpadovaSkola.Location = new System.Drawing.Point(16, 205);
      this.labelSpadovaSkola.Name = "labelSpadovaSkola";
      this.labelSpadovaSkola.Size = new System.Drawing.Size(88, 16);
      this.labelSpadovaSkola.TabIndex = 143;
      this.labelSpadovaSkola.Text = "Spádová škola:";
      this.labelSpadovaSkola.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboSpadovaSkola
      // 
      comboSpadovaSkola_DesignTimeLayout.LayoutString = resources.GetString("comboSpadovaSkola_DesignTimeLayout.LayoutString");
      this.comboSpadovaSkola.DesignTimeLayout = comboSpadovaSkola_DesignTimeLayout;
      this.comboSpadovaSkola.Location = new System.Drawing.Point(112, 204);
      this.comboSpadovaSkola.Name = "comboSpadovaSkola";
      this.comboSpadovaSkola.SelectedIndex = -1;
      this.comboSpadovaSkola.SelectedItem = null;
      this.comboSpadovaSkola.Size = new System.Drawing.Size(232, 20);
      this.comboSpadovaSkola.TabIndex = 34;
      this.comboSpadovaSkola.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // btnPrerusenieDetail
      // 
      this.btnPrerusenieDetail.Location = new System.Drawing.Point(678, 279);
      this.btnPrerusenieDetail.Name = "btnPrerusenieDetail";
      this.btnPrerusenieDetail.Size = new System.Drawing.Size(58, 20);
      this.btnPrerusenieDetail.TabIndex = 59;
      this.btnPrerusenieDetail.Text = "Detail...";
      this.btnPrerusenieDetail.UseVisualStyleBackColor = true;
      this.btnPrerusenieDetail.Click += new System.EventHandler(this.btnPrerusenieDetail_Click);
      // 
      // labelCestovne
      // 
      this.labelCestovne.Location = new System.Drawing.Point(16, 182);
      this.labelCestovne.Name = "labelCestovne";
      this.labelCestovne.Size = new System.Drawing.Size(96, 16);
      this.labelCestovne.TabIndex = 144;
      this.labelCestovne.Text = "Cestovné denne:";
      this.labelCestovne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnCestovneDetail
      // 
      this.btnCestovneDetail.Location = new System.Drawing.Point(254, 180);
      this.btnCestovneDetail.Name = "btnCestovneDetail";
      this.btnCestovneDetail.Size = new System.Drawing.Size(58, 20);
      this.btnCestovneDetail.TabIndex = 33;
      this.btnCestovneDetail.Text = "Detail...";
      this.btnCestovneDetail.UseVisualStyleBackColor = true;
      this.btnCestovneDetail.Click += new System.EventHandler(this.btnCestovneDetail_Click);
      // 
      // txtCestovne
      // 
      this.txtCestovne.Location = new System.Drawing.Point(112, 181);
      this.txtCestovne.Name = "txtCestovne";
      this.txtCestovne.ReadOnly = true;
      this.txtCestovne.Size = new System.Drawing.Size(128, 20);
      this.txtCestovne.TabIndex = 33;
      // 
      // comboVyrobnaSkupina
      // 
      comboVyrobnaSkupina_DesignTimeLayout.LayoutString = resources.GetString("comboVyrobnaSkupina_DesignTimeLayout.LayoutString");
      this.comboVyrobnaSkupina.DesignTimeLayout = comboVyrobnaSkupina_DesignTimeLayout;
      this.comboVyrobnaSkupina.Location = new System.Drawing.Point(246, 408);
      this.comboVyrobnaSkupina.Name = "comboVyrobnaSkupina";
      this.comboVyrobnaSkupina.SelectedIndex = -1;
      this.comboVyrobnaSkupina.SelectedItem = null;
      this.comboVyrobnaSkupina.Size = new System.Drawing.Size(98, 20);
      this.comboVyrobnaSkupina.TabIndex = 51;
      this.comboVyrobnaSkupina.ValueChanged += new System.EventHandler(this.comboVyrobnaSkupina_ValueChanged);
      this.comboVyrobnaSkupina.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
      // 
      // controlTabKontakt
      // 
      this.Controls.Add(this.comboVyrobnaSkupina);
      this.Controls.Add(this.btnCestovneDetail);
      this.Controls.Add(this.txtCestovne);
      this.Controls.Add(this.labelCestovne);
      this.Controls.Add(this.btnPrerusenieDetail);
      this.Controls.Add(this.comboSpadovaSkola);
      this.Controls.Add(this.labelSpadovaSkola);
      this.Controls.Add(this.checkHmotnaNudza);
      this.Controls.Add(this.checkSocialNevyhod);
      this.Controls.Add(this.comboInternat);
      this.Controls.Add(this.labelInternat);
      this.Controls.Add(this.btnDruhPostihnutiaZmena);
      this.Controls.Add(this.comboVseobecnyLekar);
      this.Controls.Add(this.labelVseobecnyLekar);
      this.Controls.Add(this.editPredchadzajuceVzdelanie);
      this.Controls.Add(this.labelPredchadzajuceVzdelanie);
      this.Controls.Add(this.checkPobytLisiSa);
      this.Controls.Add(this.groupDomov);
      this.Controls.Add(this.groupPobyt);
      this.Controls.Add(this.comboPoradna);
      this.Controls.Add(this.calendarDatumVysetrenia);
      this.Controls.Add(this.labelPoradna);
      this.Controls.Add(this.labelDatumVysetrenia);
      this.Controls.Add(this.checkIntegrovany);
      this.Controls.Add(this.editPriezviskoALT);
      this.Controls.Add(this.labelPriezviskoAlt);
      this.Controls.Add(this.editMenoALT);
      this.Controls.Add(this.labelMenoAlt);
      this.Controls.Add(this.labelForma);
      this.Controls.Add(this.editForma);
      this.Controls.Add(this.editDruhPostihnutia);
      this.Controls.Add(this.labelDruhPostihnutia);
      this.Controls.Add(this.editSkolskyObvod);
      this.Controls.Add(this.labelSkolskyObvod);
      this.Controls.Add(this.editVyrobnaSkupina);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.comboMajster);
      this.Controls.Add(this.labelMajster);
      this.Controls.Add(this.comboUkoncenaDochadzka);
      this.Controls.Add(this.labelUkoncenaSkolskaDochadzka);
      this.Controls.Add(this.labelKoniecStudia);
      this.Controls.Add(this.labelZaciatokStudia);
      this.Controls.Add(this.editKoniecStudia);
      this.Controls.Add(this.editZaciatokStudia);
      this.Controls.Add(this.txtPrerusenieDovod);
      this.Controls.Add(this.labelPrerusenieDovod);
      this.Controls.Add(this.chkPrerusenieStudia);
      this.Controls.Add(this.label21);
      this.Controls.Add(this.comboSkola);
      this.Controls.Add(this.editMobil);
      this.Controls.Add(this.labelMobil);
      this.Controls.Add(this.editTelDomov);
      this.Controls.Add(this.labelDomovTelefon);
      this.Controls.Add(this.labelSkolaPopis);
      this.Name = "controlTabKontakt";
      this.Size = new System.Drawing.Size(825, 434);
      ((System.ComponentModel.ISupportInitialize)(this.comboSkola)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboOkresDomov)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboMajster)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPoradna)).EndInit();
      this.groupPobyt.ResumeLayout(false);
      this.groupPobyt.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboPobytOkres)).EndInit();
      this.groupDomov.ResumeLayout(false);
      this.groupDomov.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboVseobecnyLekar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboInternat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSpadovaSkola)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboVyrobnaSkupina)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

    private void SetKontaktBindings()
    {
      // Binds at most once per binding cycle. ClearKontaktBindings resets the flag so the next
      // ShowTabKontakt binds again.
      if (m_bindingsSet) return;

      m_Form.m_DataManag.FillCombo("", "cbOkres", comboOkresDomov);
      m_Form.m_DataManag.FillCombo("", "cbSkoly", comboSkola);
      m_Form.m_DataManag.FillCombo("", "cbUcitel", comboMajster);
      // comboPoradna, comboVseobecnyLekar, comboInternat and comboVyrobnaSkupina are all filled
      // from cbFirma. Only their Tag differs: "firma_typ=2" for the first two, 3 for the internat,
      // 1 for the production group.
      m_Form.m_DataManag.FillCombo("", "cbFirma", comboPoradna);
      comboPoradna.Tag = "firma_typ=" + 2;

      m_Form.m_DataManag.FillCombo("", "cbFirma", comboVseobecnyLekar);
      comboVseobecnyLekar.Tag = "firma_typ=" + 2;

      m_Form.m_DataManag.FillCombo("", "cbFirma", comboInternat);
      comboInternat.Tag = "firma_typ=" + 3;
      
      m_Form.m_DataManag.FillComboYear(comboUkoncenaDochadzka);
      m_Form.m_DataManag.FillCombo("", "cbOkres", comboPobytOkres);
      // RajonSkola is loaded only when the table is missing or has no rows, so rebinding does not
      // reload it. It is loaded before cbRajonSkola is filled.
      if (!m_Form.GetDataSet().Tables.Contains("RajonSkola") || m_Form.GetDataSet().Tables["RajonSkola"].Rows.Count == 0)
        m_Form.m_DataManag.Fill("RajonSkola");
      m_Form.m_DataManag.FillCombo("", "cbRajonSkola", comboSpadovaSkola);

      m_Form.m_DataManag.FillCombo("", "cbFirma", comboVyrobnaSkupina);
      comboVyrobnaSkupina.Tag = "firma_typ=" + 1;


      // Home address and phones bind to columns of the main student row (m_DataRow). The overloads
      // with an explicit row bind to the StudentExtra or StudentGlobal rows.
      m_frmStudent.BindCombo(comboOkresDomov, "p_domov_okres");
      m_frmStudent.BindText(editUlica, "p_domov_ulica");
      m_frmStudent.BindText(editPSC, "p_domov_psc");
      m_frmStudent.BindText(editMesto, "p_domov_mesto");
      m_frmStudent.BindText(editTelDomov, "p_domov_telefon");
      m_frmStudent.BindText(editMobil, "p_mobil");

      // Called before this method first reads m_DataRowStudentExtra.
      m_frmStudent.PrepareStudentExtraRow();
      // p_vyrobna_skupina is one string holding both a free-text name and a company. It is parsed
      // here and split between the text box and the combo, not bound. A Firma of 0 is shown as an
      // empty combo.
      VyrobnaSkupina vyrSkupina = new VyrobnaSkupina(m_frmStudent.m_DataRowStudentExtra["p_vyrobna_skupina"].ToString());
      editVyrobnaSkupina.Text = vyrSkupina.Nazov;
      if (vyrSkupina.Firma == 0) comboVyrobnaSkupina.Value = System.DBNull.Value; else comboVyrobnaSkupina.Value = vyrSkupina.Firma;

      m_frmStudent.BindCombo(comboSkola, m_frmStudent.m_DataRowStudentExtra, "SkolaID", "StudentExtra");
      m_frmStudent.BindCombo(comboMajster, m_frmStudent.m_DataRowStudentExtra, "p_majster", "StudentExtra");
      m_frmStudent.BindText(editSkolskyObvod, m_frmStudent.m_DataRowStudentExtra, "p_skolsky_obvod", "StudentExtra");
      // The disability type is read-only here and shown through DruhPostihnutia.ToString(). It
      // changes only through btnDruhPostihnutiaZmena_Click.
      DruhPostihnutia druhPostih = new DruhPostihnutia(m_frmStudent.m_DataRowStudentExtra["p_druh_postihnutia"].ToString());
      editDruhPostihnutia.Text = druhPostih.ToString();
      // These integer flags are unbound. DBNull and 0 leave the box unchecked; any positive value
      // checks it. ValidateControlsEx writes them back.
      checkHmotnaNudza.Checked = m_frmStudent.m_DataRowStudentExtra["p_hmotna_nudza"] != System.DBNull.Value && (int)m_frmStudent.m_DataRowStudentExtra["p_hmotna_nudza"] > 0;
      checkSocialNevyhod.Checked = m_frmStudent.m_DataRowStudentExtra["p_social_nevyhod"] != System.DBNull.Value && (int)m_frmStudent.m_DataRowStudentExtra["p_social_nevyhod"] > 0;

      m_frmStudent.BindCombo(comboPoradna, m_frmStudent.m_DataRowStudentExtra, "p_poradna", "StudentExtra");
      m_frmStudent.BindCalendar(calendarDatumVysetrenia, m_frmStudent.m_DataRowStudentExtra, "p_datum_vysetrenia", "StudentExtra");

      // Setting Checked raises checkIntegrovany_CheckedChanged when the value changes, which shows
      // or hides the counselling controls to match the stored flag.
      checkIntegrovany.Checked = m_frmStudent.m_DataRowStudentExtra["p_integrovany"] != System.DBNull.Value && (int)m_frmStudent.m_DataRowStudentExtra["p_integrovany"] > 0;
      m_frmStudent.BindCombo(comboInternat, m_frmStudent.m_DataRowStudentExtra, "p_internat", "StudentExtra");

      // The StudentGlobal row must be prepared before the study dates and the completed-attendance
      // year are bound to it.
      m_frmStudent.PrepareStudentGlobalRow();
      m_frmStudent.BindCalendar(editZaciatokStudia, m_frmStudent.m_DataRowStudentGlobal, "p_zaciatok_studia", "StudentGlobal");
      m_frmStudent.BindCalendar(editKoniecStudia, m_frmStudent.m_DataRowStudentGlobal, "p_koniec_studia", "StudentGlobal");
      m_frmStudent.BindYear(comboUkoncenaDochadzka, m_frmStudent.m_DataRowStudentGlobal, "p_ukoncena_dochadzka");
      m_frmStudent.BindText(editForma, m_frmStudent.m_DataRowStudentExtra, "p_forma", "StudentExtra");

      m_frmStudent.BindText(editMenoALT, m_frmStudent.m_DataRowStudentExtra, "p_menoALT", "StudentExtra");
      m_frmStudent.BindText(editPriezviskoALT, m_frmStudent.m_DataRowStudentExtra, "p_priezviskoALT", "StudentExtra");

      m_Form.m_DataManag.FillStudentProperty();
      // The general practitioner is not a column of the student rows. It lives in a
      // StudentProperty row keyed by Kopia, the property name "VseobecnyLekar", StudentID and
      // YearID. Its data column holds the company id as text.
      MainDataSet.StudentPropertyRow studentPropertyRow = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(
        (int)m_frmStudent.m_DataRow["Kopia"],
        "VseobecnyLekar",
        (int)m_frmStudent.m_DataRow["StudentID"],
        (int)m_frmStudent.m_DataRow["YearID"]);
      if (studentPropertyRow != null) comboVseobecnyLekar.Value = MainTools.Tools.StrToInt(studentPropertyRow["data"].ToString(), 0);
      else comboVseobecnyLekar.Value = System.DBNull.Value;

      // ulozime si hodnotu combo nastavenu pri aplikovani bindingu
      comboVseobecnyLekarInitialValue = comboVseobecnyLekar.Value;

      // Predchadzajuce vzdelanie sa ukazuje iba pri strednej skole
      bool visible = m_Form.m_DataManag.GetSchoolType() != "1";
      // A school type of "1" hides the previous-education field and label.
      labelPredchadzajuceVzdelanie.Visible = visible;
      editPredchadzajuceVzdelanie.Visible = visible;
      // Without the m_reg2009cached flag these two controls are shown but locked. The
      // previous-education field is still bound.
      if (!MainForm.m_reg2009cached)
      {
        editPredchadzajuceVzdelanie.Enabled = false;
        comboVseobecnyLekar.Enabled = false;
      }
      m_frmStudent.BindText(editPredchadzajuceVzdelanie, m_frmStudent.m_DataRowStudentGlobal, "p_predch_vzdelanie", "StudentGlobal");

      // A DBNull p_pobyt_lisi_sa counts as false, like 0.
      bool adresaOdkiadDochadzaDoSkoly = false;
      if (m_frmStudent.m_DataRowStudentExtra["p_pobyt_lisi_sa"] != System.DBNull.Value)
      {
        adresaOdkiadDochadzaDoSkoly = (int)m_frmStudent.m_DataRowStudentExtra["p_pobyt_lisi_sa"] != 0;
      }
      checkPobytLisiSa.Checked = adresaOdkiadDochadzaDoSkoly;
      // When the stay address is the same as home, the stay fields are prefilled with the home
      // address. This gives a starting point if the user later ticks the checkbox.
      // ValidateControlsEx writes the stay fields only while the box is checked.
      if (adresaOdkiadDochadzaDoSkoly)
      {
        editPobytUlica.Text = m_frmStudent.m_DataRowStudentExtra["p_pobyt_ulica"].ToString();
        editPobytPSC.Text = m_frmStudent.m_DataRowStudentExtra["p_pobyt_psc"].ToString();
        editPobytMesto.Text = m_frmStudent.m_DataRowStudentExtra["p_pobyt_mesto"].ToString();
        comboPobytOkres.Value = m_frmStudent.m_DataRowStudentExtra["p_pobyt_okres"];
      }
      else
      {
        editPobytUlica.Text = m_frmStudent.m_DataRow["p_domov_ulica"].ToString();
        editPobytPSC.Text = m_frmStudent.m_DataRow["p_domov_psc"].ToString();
        editPobytMesto.Text = m_frmStudent.m_DataRow["p_domov_mesto"].ToString();
        comboPobytOkres.Value = m_frmStudent.m_DataRow["p_domov_okres"];
      }
      // Called directly because assigning Checked its current value (for example false to an
      // unchecked box) raises no event. Without this call groupPobyt could keep an old Enabled
      // state.
      checkPobytLisiSa_CheckedChanged(null, null);


      // A stored catchment school wins. Only when the column is DBNull is one looked up from the
      // home address, and that derived id is only displayed, not written to the row here.
      object spadovaSkola = m_frmStudent.m_DataRowStudentExtra["p_spadova_skola"];
      if (spadovaSkola == System.DBNull.Value)
      {
        RajonSkoly rajonSkoly = NajdiRajonSkolu(m_frmStudent.m_DataRow["p_domov_okres"], m_frmStudent.m_DataRow["p_domov_mesto"].ToString(), m_frmStudent.m_DataRow["p_domov_ulica"].ToString());
        if (rajonSkoly != null && rajonSkoly.ID != null)
          spadovaSkola = rajonSkoly.ID;
      }
      if (spadovaSkola != System.DBNull.Value)
      {
        comboSpadovaSkola.Value = spadovaSkola;
      }


      // Both summaries are rebuilt from the serialized interval strings in the rows.
      AgendaIntervaly<AgendaIntervalPrerusenieStudia> pi = GetPrerusenieIntervalyZDB();
      this.UpdatePrerusenieControls(pi);

      this.UpdateCestovneControls(GetCestovneIntervalyZDB());

      // Set last, so that TextChanged and CheckedChanged events raised while the controls were
      // being filled are ignored by the handlers that test this flag.
      m_bindingsSet = true;
    }

    /// <summary>
    /// Removes the data bindings and resets m_bindingsSet. Dispose calls it, and it can also be
    /// used to force a fresh bind on the next ShowTabKontakt.
    /// </summary>
    public void ClearKontaktBindings()
    {
      editUlica.DataBindings.Clear();
      editPSC.DataBindings.Clear();
      editMesto.DataBindings.Clear();
      editTelDomov.DataBindings.Clear();
      editMobil.DataBindings.Clear();
      editVyrobnaSkupina.DataBindings.Clear();
      comboOkresDomov.DataBindings.Clear();

      comboSkola.DataBindings.Clear();
      comboMajster.DataBindings.Clear();
      txtPrerusenieDovod.DataBindings.Clear();
      comboUkoncenaDochadzka.DataBindings.Clear();
      editZaciatokStudia.DataBindings.Clear();
      editKoniecStudia.DataBindings.Clear();
      editSkolskyObvod.DataBindings.Clear();
      editDruhPostihnutia.DataBindings.Clear();
      editForma.DataBindings.Clear();
      editMenoALT.DataBindings.Clear();
      editPriezviskoALT.DataBindings.Clear();
      comboPoradna.DataBindings.Clear();
      calendarDatumVysetrenia.DataBindings.Clear();
      editPredchadzajuceVzdelanie.DataBindings.Clear();
      comboSpadovaSkola.DataBindings.Clear();
      m_bindingsSet = false;
    }

    /// <summary>
    /// Resolves the catchment school for an address and the student's grade. The okres id is turned
    /// into a district name only when it is a positive int with a matching Okres row; otherwise
    /// null is passed on.
    /// </summary>
    private RajonSkoly NajdiRajonSkolu(object okres, string mesto, string ulica)
    {
      string okresString = null;
      if (okres != null && okres is int)
      {
        int okresId = (int)okres;
        if (okresId > 0)
        {
          MainDataSet.OkresRow okresRow = m_Form.GetDataSet().Okres.FindByOkresID(okresId);
          if (okresRow != null)
            okresString = okresRow["p_nazov"].ToString();
        }
      }
      // The grade comes from the student's p_rocnik. When that is DBNull or not positive, it falls
      // back to the class row for the current year. Example: p_rocnik DBNull, TriedaID 5, class
      // (5, m_CurrentYear) with p_rocnik 3 gives rocnik 3. With no usable class row it stays 0.
      int rocnik = 0;
      if (m_frmStudent.m_DataRow["p_rocnik"] != System.DBNull.Value)
        rocnik = (int)m_frmStudent.m_DataRow["p_rocnik"];
      if (rocnik <= 0)
      {
        object triedaId = m_frmStudent.m_DataRow["TriedaID"];
        if (triedaId != null && triedaId is int)
        {
          MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)triedaId, m_Form.m_CurrentYear);
          if (triedaRow != null && !triedaRow.Isp_rocnikNull())
            rocnik = triedaRow.p_rocnik;
        }
      }

      RajonSkoly rajonSkoly = Rajony.Najdi(okresString, mesto, ulica, rocnik);
      return rajonSkoly;
    }

    /// <summary>
    /// Sets the interruption checkbox and reason from the interval list. The checkbox is ticked
    /// when GetPravePrerusene returns an interval for the current time, and cleared along with the
    /// reason text otherwise.
    /// </summary>
    private void UpdatePrerusenieControls(AgendaIntervaly<AgendaIntervalPrerusenieStudia> pi)
    {
      // Wraps the Checked assignment so chkPrerusenieStudia_CheckedChanged returns at once instead
      // of reopening the dialog.
      myPrerusenieControlsUpdate++;
      AgendaInterval<AgendaIntervalPrerusenieStudia> pp = pi.GetPravePrerusene(System.DateTime.Now);
      if (pp != null)
      {
        chkPrerusenieStudia.Checked = true;
        txtPrerusenieDovod.Text = pp.Data.GetPresentationString(this.m_Form);
      }
      else
      {
        chkPrerusenieStudia.Checked = false;
        txtPrerusenieDovod.Text = "";
      }
      myPrerusenieControlsUpdate--;
    }

    /// <summary>
    /// Shows the travel cost interval that GetPravePrerusene returns for now, or an empty box when
    /// there is none.
    /// </summary>
    private void UpdateCestovneControls(AgendaIntervaly<AgendaIntervalCestovnyListok> pi)
    {
      AgendaInterval<AgendaIntervalCestovnyListok> pp = pi.GetPravePrerusene(System.DateTime.Now);
      if (pp != null)
      {
        // Each part appears only when it is positive. Trim removes the leading space when there is
        // no price. Example: Cena 0, SposobDopravy 2 gives just the transport text. Cena greater
        // than 0 with SposobDopravy 0 gives the price followed by " €". Both 0 give "".
        txtCestovne.Text = ((pp.Data.Cena > 0 ? MainTools.Tools.DoubleToStr(pp.Data.Cena) + " €" : "") + (pp.Data.SposobDopravy > 0 ? " " + this.m_Form.m_DataDef.GetSposobDopravyString(pp.Data.SposobDopravy) : "")).Trim();
      }
      else
      {
        txtCestovne.Text = "";
      }
    }

    /// <summary>
    /// Entry point when the tab is shown. It is the only shown caller of SetKontaktBindings.
    /// </summary>
    public void ShowTabKontakt()
    {
      if (!m_bindingsSet)
        this.SetKontaktBindings();
    }

    /// <summary>
    /// On Delete, clears the combo that sent the key. Bound combos have their source column set to
    /// DBNull right away. The practitioner and production-group combos are only emptied, and
    /// ValidateControlsEx carries that into the data.
    /// </summary>
    private void combo_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Delete)
      {
        string colName = "";
        bool isPropertyCol = false;
        // The home district is the only cleared column in the main student row. The other mapped
        // columns are in the StudentExtra row, which is what isPropertyCol selects.
        if (sender == comboOkresDomov)
          colName = "p_domov_okres";
        else if (sender == comboPobytOkres)
        {
          colName = "p_pobyt_okres";
          isPropertyCol = true;
        }
        else if (sender == comboSkola)
        {
          colName = "SkolaID";
          isPropertyCol = true;
        }
        else if (sender == comboMajster)
        {
          colName = "p_majster";
          isPropertyCol = true;
        }
        else if (sender == comboInternat)
        {
          colName = "p_internat";
          isPropertyCol = true;
        }
        else if (sender == comboSpadovaSkola)
        {
          colName = "p_spadova_skola";
          isPropertyCol = true;
        }

        if (colName != "" && sender is Janus.Windows.GridEX.EditControls.MultiColumnCombo)
        {
          Janus.Windows.GridEX.EditControls.MultiColumnCombo combo = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender;
          if (isPropertyCol)
            m_frmStudent.m_DataRowStudentExtra[colName] = System.DBNull.Value;
          else
            m_frmStudent.m_DataRow[colName] = System.DBNull.Value;
          // The combo is emptied with "" after the column is nulled, and the key is marked handled
          // so the combo does not process Delete itself.
          combo.Value = "";
          e.Handled = true;
        }
        else if (sender == this.comboVseobecnyLekar)
        {
          this.comboVseobecnyLekar.Value = System.DBNull.Value;
        }
        else if (sender == this.comboVyrobnaSkupina)
        {
          comboVyrobnaSkupina.Value = System.DBNull.Value;
        }
        else if (sender is System.Windows.Forms.ComboBox)
        {
          m_frmStudent.m_DataRowStudentGlobal["p_ukoncena_dochadzka"] = System.DBNull.Value;
          comboUkoncenaDochadzka.SelectedIndex = -1;
          comboUkoncenaDochadzka.SelectedIndex = -1;  // toto je bug, treba to urobit 2x
        }
      }
    }

    /// <summary>
    /// Ignored before binding finishes and while UpdatePrerusenieControls is setting the box.
    /// Ticking adds a new interval that starts today (date only, no time) and opens the dialog.
    /// Unticking opens the dialog with the stored intervals. Either way the dialog result, not the
    /// click, decides the final checkbox state.
    /// </summary>
    private void chkPrerusenieStudia_CheckedChanged(object sender, System.EventArgs e)
    {
      if (!m_bindingsSet || myPrerusenieControlsUpdate > 0) return;

      AgendaIntervaly<AgendaIntervalPrerusenieStudia> pi = GetPrerusenieIntervalyZDB();
      if (chkPrerusenieStudia.Checked)
      {
        AgendaInterval<AgendaIntervalPrerusenieStudia> pp = new AgendaInterval<AgendaIntervalPrerusenieStudia>();
        pp.Od = System.DateTime.Now.Date;
        pi.PridajInterval(pp);
      }
      ShowPrerusenieDetail(pi);
    }

    /// <summary>
    /// Shows the counselling centre and examination date only for integrated students. Ticking also
    /// hides labelSkolaPopis, and unticking leaves that label as it is.
    /// </summary>
    private void checkIntegrovany_CheckedChanged(object sender, System.EventArgs e)
    {
      bool visible = checkIntegrovany.Checked;
      labelPoradna.Visible = visible;
      comboPoradna.Visible = visible;
      labelDatumVysetrenia.Visible = visible;
      calendarDatumVysetrenia.Visible = visible;
      if (visible)
      {
        labelSkolaPopis.Visible = false;
      }
    }

    /// <summary>
    /// The stay-address group is editable only when the box is ticked and the m_reg2009cached flag
    /// is set. Both the event and SetKontaktBindings call this.
    /// </summary>
    private void checkPobytLisiSa_CheckedChanged(object sender, System.EventArgs e)
    {
      groupPobyt.Enabled = checkPobytLisiSa.Checked && MainForm.m_reg2009cached;
    }

    /// <summary>
    /// Copies the unbound controls into the rows before saving. Only StudentProperty is saved here,
    /// and only when the practitioner changed. The other rows are changed in memory. It returns
    /// true in every case.
    /// </summary>
    public bool ValidateControlsEx()
    {
      m_frmStudent.PrepareStudentExtraRow();

      // An unticked box writes 0 only when the column already holds a value. A DBNull column stays
      // DBNull, so a record that never had the flag is not marked changed. The same rule applies
      // to the two flags below. The stay address columns are left as they are when unticked.
      if (checkPobytLisiSa.Checked)
      {
        m_frmStudent.m_DataRowStudentExtra["p_pobyt_lisi_sa"] = 1;
        m_frmStudent.m_DataRowStudentExtra["p_pobyt_ulica"] = editPobytUlica.Text;
        m_frmStudent.m_DataRowStudentExtra["p_pobyt_psc"] = editPobytPSC.Text;
        m_frmStudent.m_DataRowStudentExtra["p_pobyt_mesto"] = editPobytMesto.Text;
        // A null or empty district combo is stored as DBNull, not as an empty string.
        m_frmStudent.m_DataRowStudentExtra["p_pobyt_okres"] = comboPobytOkres.Value == null || comboPobytOkres.Value.ToString() == "" ? System.DBNull.Value : comboPobytOkres.Value;
      }
      else if (m_frmStudent.m_DataRowStudentExtra["p_pobyt_lisi_sa"] != System.DBNull.Value)
      {
        m_frmStudent.m_DataRowStudentExtra["p_pobyt_lisi_sa"] = 0;
      }

      if (checkHmotnaNudza.Checked)
      {
        m_frmStudent.m_DataRowStudentExtra["p_hmotna_nudza"] = 1;
      }
      else if (m_frmStudent.m_DataRowStudentExtra["p_hmotna_nudza"] != System.DBNull.Value)
      {
        m_frmStudent.m_DataRowStudentExtra["p_hmotna_nudza"] = 0;
      }

      if (checkSocialNevyhod.Checked)
      {
        m_frmStudent.m_DataRowStudentExtra["p_social_nevyhod"] = 1;
      }
      else if (m_frmStudent.m_DataRowStudentExtra["p_social_nevyhod"] != System.DBNull.Value)
      {
        m_frmStudent.m_DataRowStudentExtra["p_social_nevyhod"] = 0;
      }

      // Rebuilds the combined production-group string from the stored one with the edited name and
      // company; no company selected becomes 0. The column is written only when the serialized
      // text differs, which avoids marking the row modified for nothing.
      VyrobnaSkupina vyrSkupina = new VyrobnaSkupina(m_frmStudent.m_DataRowStudentExtra["p_vyrobna_skupina"].ToString());
      vyrSkupina.Nazov = editVyrobnaSkupina.Text.Trim();
      vyrSkupina.Firma = comboVyrobnaSkupina.Value == null || comboVyrobnaSkupina.Value == System.DBNull.Value ? 0 : (int)comboVyrobnaSkupina.Value;
      string vyrSkupinaString = vyrSkupina.SaveString();
      if (vyrSkupinaString != (string)m_frmStudent.m_DataRowStudentExtra["p_vyrobna_skupina"].ToString())
      {
        m_frmStudent.m_DataRowStudentExtra["p_vyrobna_skupina"] = vyrSkupinaString;
      }

      bool changedPropertyData = false;
      MainDataSet.StudentPropertyRow studentPropertyRow;
      // The lookup runs only when the combo value is not the object captured after binding.
      // Inside, the stored number is compared with the selected one before anything is written.
      if (comboVseobecnyLekar.Value != comboVseobecnyLekarInitialValue)
      {
        studentPropertyRow = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(
          (int)m_frmStudent.m_DataRow["Kopia"],
          "VseobecnyLekar",
          (int)m_frmStudent.m_DataRow["StudentID"],
          (int)m_frmStudent.m_DataRow["YearID"]);
        // Three cases: an existing row with an emptied combo is deleted; an existing row with a
        // different id gets its data replaced; no row plus an int selection creates a new row for
        // this Kopia, StudentID and YearID.
        if (studentPropertyRow != null)
        {
          if (comboVseobecnyLekar.Value == System.DBNull.Value)
          {
            studentPropertyRow.Delete();
            changedPropertyData = true;
          }
          else if (Tools.StrToInt(studentPropertyRow["data"].ToString(), 0) != (int)comboVseobecnyLekar.Value)
          {
            studentPropertyRow.data = ((int)comboVseobecnyLekar.Value).ToString();
            changedPropertyData = true;
          }
        }
        else if (comboVseobecnyLekar.Value is int)
        {
          studentPropertyRow = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
          studentPropertyRow.StudentID = (int)m_frmStudent.m_DataRow["StudentID"];
          studentPropertyRow.YearID = (int)m_frmStudent.m_DataRow["YearID"];
          studentPropertyRow.Kopia = (int)m_frmStudent.m_DataRow["Kopia"];
          studentPropertyRow.Property = "VseobecnyLekar";
          studentPropertyRow.data = ((int)comboVseobecnyLekar.Value).ToString();
          m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(studentPropertyRow);
          changedPropertyData = true;
        }
      }

      // Compares the stored catchment school, the combo value and the school derived from the
      // current home address to decide whether to write.
      string prevValueRajon = m_frmStudent.m_DataRowStudentExtra["p_spadova_skola"].ToString();
      string comboRajonValue = comboSpadovaSkola.Value == null ? "" : comboSpadovaSkola.Value.ToString();
      string computedValueRajon = null;
      RajonSkoly rajonSkoly = NajdiRajonSkolu(m_frmStudent.m_DataRow["p_domov_okres"], m_frmStudent.m_DataRow["p_domov_mesto"].ToString(), m_frmStudent.m_DataRow["p_domov_ulica"].ToString());
      if (rajonSkoly != null && rajonSkoly.ID != null)
        computedValueRajon = rajonSkoly.ID;

      // Examples: stored "", combo "12", derived "12" writes nothing, so the column stays empty
      // and keeps following the address. Stored "", combo "15", derived "12" writes "15". Stored
      // "12", combo "" writes "" (an empty string, not DBNull).
      if (prevValueRajon != comboRajonValue)
      {
        // A non-empty combo value is written when a value was already stored, or when it differs
        // from the value derived from the address.
        if (comboRajonValue == "" || comboRajonValue != "" && (prevValueRajon != "" || comboRajonValue != computedValueRajon))
          m_frmStudent.m_DataRowStudentExtra["p_spadova_skola"] = comboRajonValue;
      }


      // Only the StudentProperty table is pushed to the database here.
      if (changedPropertyData)
        m_Form.m_DataManag.Update("StudentProperty");

      return true;
    }

    /// <summary>
    /// Edits the disability type in frmDruhPostihnutia, starting from the stored string. Only OK
    /// writes the new string and refreshes the text. The dialog is disposed on both paths.
    /// </summary>
    private void btnDruhPostihnutiaZmena_Click(object sender, System.EventArgs e)
    {
      frmDruhPostihnutia f = new frmDruhPostihnutia(this.m_Form);
      string strCurrent = m_frmStudent.m_DataRowStudentExtra["p_druh_postihnutia"].ToString();
      f.DruhPostihnutiaStr = strCurrent;
      DialogResult dr = f.ShowDialog(m_frmStudent);
      if (dr == DialogResult.OK)
      {
        string strNew = f.DruhPostihnutiaStr;
        m_frmStudent.m_DataRowStudentExtra["p_druh_postihnutia"] = strNew;
        this.editDruhPostihnutia.Text = f.DruhPostihnutiaObj.ToString();
      }
      f.Dispose();
    }

    /// <summary>
    /// Wired to both the street and the city box. While no catchment school is stored, it is
    /// derived again from the on-screen district, city and street, so the suggestion follows the
    /// typing. Then the first-letter capitalization runs.
    /// </summary>
    private void editMesto_TextChanged(object sender, System.EventArgs e)
    {
      if (m_bindingsSet)
      {
        string spadovaSkola = m_frmStudent.m_DataRowStudentExtra["p_spadova_skola"].ToString();
        if (spadovaSkola == "")
        {
          RajonSkoly rajonSkoly = NajdiRajonSkolu(this.comboOkresDomov.Value, this.editMesto.Text, this.editUlica.Text);
          if (rajonSkoly != null && rajonSkoly.ID != null)
            comboSpadovaSkola.Value = rajonSkoly.ID;
        }
      }
      edit_TextChanged(sender, e);
    }

    /// <summary>
    /// When the box holds exactly one character, that character is made upper case. The caret is
    /// then placed after it, because assigning Text moves it back to the start.
    /// </summary>
    private void edit_TextChanged(object sender, System.EventArgs e)
    {
      TextBox txt = (TextBox)sender;
      if (txt.Text.Length == 1)
      {
        txt.Text = txt.Text.ToUpper();
        txt.Select(1, 0);
      }
    }

    /// <summary>
    /// Builds the interruption list from the StudentExtra and StudentGlobal rows as they are now.
    /// Reading it again discards any change that was not saved.
    /// </summary>
    private AgendaIntervaly<AgendaIntervalPrerusenieStudia> GetPrerusenieIntervalyZDB()
    {
      AgendaIntervaly<AgendaIntervalPrerusenieStudia> pi = AgendaIntervaly<AgendaIntervalPrerusenieStudia>.Init((MainDataSet.StudentExtraRow)this.m_frmStudent.m_DataRowStudentExtra.Row, (MainDataSet.StudentGlobalRow)this.m_frmStudent.m_DataRowStudentGlobal.Row);
      return pi;
    }

    private void btnPrerusenieDetail_Click(object sender, System.EventArgs e)
    {
      AgendaIntervaly<AgendaIntervalPrerusenieStudia> pi = GetPrerusenieIntervalyZDB();
      ShowPrerusenieDetail(pi);
    }

    /// <summary>
    /// On OK the list is serialized into p_prerusenie_intervaly. An empty result also nulls
    /// p_prerusenie and p_prerusenie_dovod. On cancel the controls are rebuilt from the rows, which
    /// drops an interval added by ticking the checkbox and resets the checkbox.
    /// </summary>
    private void ShowPrerusenieDetail(AgendaIntervaly<AgendaIntervalPrerusenieStudia> pi)
    {
      frmPrerusenie form = new frmPrerusenie(this.m_Form, typeof(AgendaIntervalPrerusenieStudia));
      form.IntervalyPreruseniaStudia = pi;
      if (form.ShowDialog(this) == DialogResult.OK)
      {
        pi = form.IntervalyPreruseniaStudia;
        string s = pi.SaveToString();
        m_frmStudent.m_DataRowStudentGlobal["p_prerusenie_intervaly"] = s;
        if (s == "")
        {
          m_frmStudent.m_DataRowStudentExtra["p_prerusenie"] = System.DBNull.Value;
          m_frmStudent.m_DataRowStudentExtra["p_prerusenie_dovod"] = System.DBNull.Value;
        }
        UpdatePrerusenieControls(pi);
      }
      else
      {
        this.UpdatePrerusenieControls(this.GetPrerusenieIntervalyZDB());
      }
    }

    /// <summary>
    /// The travel cost intervals are parsed from the p_cestovne string of the StudentGlobal row.
    /// </summary>
    private AgendaIntervaly<AgendaIntervalCestovnyListok> GetCestovneIntervalyZDB()
    {
      AgendaIntervaly<AgendaIntervalCestovnyListok> pi = new AgendaIntervaly<AgendaIntervalCestovnyListok>(((MainDataSet.StudentGlobalRow)m_frmStudent.m_DataRowStudentGlobal.Row)["p_cestovne"].ToString());
      return pi;
    }

    private void btnCestovneDetail_Click(object sender, System.EventArgs e)
    {
      // When CheckRegistration returns false, the dialog is not opened and nothing changes.
      if (!m_Form.CheckRegistration(2013, this.m_frmStudent)) return;

      AgendaIntervaly<AgendaIntervalCestovnyListok> pi = GetCestovneIntervalyZDB();

      frmPrerusenie form = new frmPrerusenie(this.m_Form, typeof(AgendaIntervalCestovnyListok));
      form.IntervalyCestovnyListok = pi;
      // OK stores the serialized list in p_cestovne. Cancel redraws the summary from the stored
      // string.
      if (form.ShowDialog(this) == DialogResult.OK)
      {
        pi = form.IntervalyCestovnyListok;
        string s = pi.SaveToString();
        m_frmStudent.m_DataRowStudentGlobal["p_cestovne"] = s;
        UpdateCestovneControls(pi);
      }
      else
      {
        this.UpdateCestovneControls(this.GetCestovneIntervalyZDB());
      }

    }

    /// <summary>
    /// Wired to both the home and the stay PSČ boxes, and every call refreshes both post office
    /// names whichever box changed. An unknown code clears the name.
    /// </summary>
    private void editPSC_TextChanged(object sender, System.EventArgs e)
    {
      PostaPosta posta = PostaPosta.NajdiPodlaPSC(editPSC.Text);
      if (posta == null)
      {
        editDomovPosta.Text = "";
      }
      else
      {
        editDomovPosta.Text = posta.Nazov;
        // The district is filled from the post office only when the district column is still
        // DBNull and the post office has a non-zero okres id. The chained assignment puts the same
        // id into the combo and the row, and a district already chosen is never overwritten.
        if (m_frmStudent.m_DataRow["p_domov_okres"] == System.DBNull.Value && posta.Okres != null && posta.Okres.GetOkresID(m_Form) != 0)
          m_frmStudent.m_DataRow["p_domov_okres"] = comboOkresDomov.Value = posta.Okres.GetOkresID(m_Form);
      }

      posta = PostaPosta.NajdiPodlaPSC(editPobytPSC.Text);
      if (posta == null)
      {
        editPobytPosta.Text = "";
      }
      else
      {
        editPobytPosta.Text = posta.Nazov;
        if (m_frmStudent.m_DataRowStudentExtra["p_pobyt_okres"] == System.DBNull.Value && posta.Okres != null && posta.Okres.GetOkresID(m_Form) != 0)
          m_frmStudent.m_DataRowStudentExtra["p_pobyt_okres"] = comboPobytOkres.Value = posta.Okres.GetOkresID(m_Form);
      }

    }

    /// <summary>
    /// Once a company is picked, the free-text production group name is locked. Clearing the
    /// company, for example with Delete, unlocks it again.
    /// </summary>
    private void comboVyrobnaSkupina_ValueChanged(object sender, EventArgs e)
    {
      if (comboVyrobnaSkupina.Value == System.DBNull.Value || comboVyrobnaSkupina.Value == null)
      {
        editVyrobnaSkupina.Enabled = true;
      }
      else
      {
        editVyrobnaSkupina.Enabled = false;
      }
    }


  }
}

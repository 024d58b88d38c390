/*
 * A user control for the mother tab of a student form binds its text boxes and two title combos to
 * columns of the student form's shared data row. Binding happens lazily on the first ShowTabMatka
 * call, and ClearMatkaBindings or Dispose removes it. The legal-representative checkbox is kept
 * opposite to the father tab's checkbox, and a reentrancy flag stops the two tabs from echoing
 * changes back and forth. The copy buttons write address fields into both the text boxes and the
 * row. Name fields get a capitalised first letter, and the postal code fills in the post office
 * name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2 {
  public class controlTabMatka : System.Windows.Forms.UserControl {
    /// <summary>
    /// Taken from the student form; its m_DataManag fills the title combos and interprets the
    /// stored representative value.
    /// </summary>
    private MainForm m_Form;
    private frmStudent m_frmStudent;
    /// <summary>
    /// Set by SetMatkaBindings and reset by ClearMatkaBindings, so the controls are bound at most
    /// once between clears.
    /// </summary>
    private bool m_bindingsSet;
    /// <summary>
    /// Reentrancy guard, true while this control changes the checkbox in code, so that the
    /// CheckedChanged handler does not push the change back to the father tab.
    /// </summary>
    private bool m_bCheckChanging;
    private System.Windows.Forms.Button buttonCopyOtec;
    public System.Windows.Forms.CheckBox checkZastupcaMatka;
    private System.Windows.Forms.TextBox editMatkaRodnePriezvisko;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.TextBox editMatkaZamestnavatel;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.TextBox editMatkaZamestnanie;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.TextBox editMatkaPovolanie;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.TextBox editMatkaMobil;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.TextBox editMatkaPriezvisko;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.TextBox editMatkaMeno;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.TextBox editMatkaTelPraca;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.TextBox editMatkaTelDomov;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.TextBox editMatkaMesto;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.TextBox editMatkaPSC;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.TextBox editMatkaUlica;
    private System.Windows.Forms.Label label45;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboMatkaTitulPo;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboMatkaTitulPred;
    private System.Windows.Forms.Button buttonCopyBydlisko;
    private System.Windows.Forms.TextBox editMatkaPosta;
    private Label labelMatkaPosta;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// m_Form is read from aFrmStudent before InitializeComponent, so the student form must already
    /// have it set.
    /// </summary>
    public controlTabMatka(frmStudent aFrmStudent) {
      m_frmStudent = aFrmStudent;
      m_Form = m_frmStudent.m_Form;
      InitializeComponent();
    }

    /// <summary>
    /// Handlers are detached and bindings cleared before base.Dispose, so disposed controls are
    /// neither bound to the row nor reachable through these handlers.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        buttonCopyOtec.Click -= new System.EventHandler(this.buttonCopyOtec_Click);
        comboMatkaTitulPo.KeyDown -= new KeyEventHandler(this.titul_keyDown);
        comboMatkaTitulPred.KeyDown -= new KeyEventHandler(this.titul_keyDown);
        checkZastupcaMatka.CheckedChanged -= new System.EventHandler(this.checkZastupcaMatka_CheckedChanged);
        editMatkaRodnePriezvisko.TextChanged -= new System.EventHandler(this.edit_TextChanged);
        editMatkaPriezvisko.TextChanged -= new System.EventHandler(this.edit_TextChanged);
        editMatkaMeno.TextChanged -= new System.EventHandler(this.edit_TextChanged);
        buttonCopyBydlisko.Click -= new System.EventHandler(this.buttonCopyBydlisko_Click);
        
        AgendaDialog.DisposeCombo(comboMatkaTitulPo);
        AgendaDialog.DisposeCombo(comboMatkaTitulPred);
        ClearMatkaBindings();
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      Janus.Windows.GridEX.GridEXLayout comboMatkaTitulPo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabMatka));
      Janus.Windows.GridEX.GridEXLayout comboMatkaTitulPred_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.buttonCopyOtec = new System.Windows.Forms.Button();
      this.checkZastupcaMatka = new System.Windows.Forms.CheckBox();
      this.editMatkaRodnePriezvisko = new System.Windows.Forms.TextBox();
      this.label48 = new System.Windows.Forms.Label();
      this.editMatkaZamestnavatel = new System.Windows.Forms.TextBox();
      this.label33 = new System.Windows.Forms.Label();
      this.editMatkaZamestnanie = new System.Windows.Forms.TextBox();
      this.label34 = new System.Windows.Forms.Label();
      this.editMatkaPovolanie = new System.Windows.Forms.TextBox();
      this.label35 = new System.Windows.Forms.Label();
      this.editMatkaMobil = new System.Windows.Forms.TextBox();
      this.label36 = new System.Windows.Forms.Label();
      this.label37 = new System.Windows.Forms.Label();
      this.label38 = new System.Windows.Forms.Label();
      this.editMatkaPriezvisko = new System.Windows.Forms.TextBox();
      this.label39 = new System.Windows.Forms.Label();
      this.editMatkaMeno = new System.Windows.Forms.TextBox();
      this.label40 = new System.Windows.Forms.Label();
      this.editMatkaTelPraca = new System.Windows.Forms.TextBox();
      this.label41 = new System.Windows.Forms.Label();
      this.editMatkaTelDomov = new System.Windows.Forms.TextBox();
      this.label42 = new System.Windows.Forms.Label();
      this.editMatkaMesto = new System.Windows.Forms.TextBox();
      this.label43 = new System.Windows.Forms.Label();
      this.editMatkaPSC = new System.Windows.Forms.TextBox();
      this.label44 = new System.Windows.Forms.Label();
      this.editMatkaUlica = new System.Windows.Forms.TextBox();
      this.label45 = new System.Windows.Forms.Label();
      this.comboMatkaTitulPo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.comboMatkaTitulPred = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.buttonCopyBydlisko = new System.Windows.Forms.Button();
      this.editMatkaPosta = new System.Windows.Forms.TextBox();
      this.labelMatkaPosta = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.comboMatkaTitulPo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboMatkaTitulPred)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonCopyOtec
      // 
      this.buttonCopyOtec.Location = new System.Drawing.Point(24, 336);
      this.buttonCopyOtec.Name = "buttonCopyOtec";
      this.buttonCopyOtec.Size = new System.Drawing.Size(128, 24);
      this.buttonCopyOtec.TabIndex = 76;
      this.buttonCopyOtec.Text = "Skopírovať z otca";
      this.buttonCopyOtec.Click += new System.EventHandler(this.buttonCopyOtec_Click);
      // 
      // checkZastupcaMatka
      // 
      this.checkZastupcaMatka.Location = new System.Drawing.Point(24, 16);
      this.checkZastupcaMatka.Name = "checkZastupcaMatka";
      this.checkZastupcaMatka.Size = new System.Drawing.Size(216, 16);
      this.checkZastupcaMatka.TabIndex = 64;
      this.checkZastupcaMatka.Text = "Matka je zákonný zástupca";
      this.checkZastupcaMatka.CheckedChanged += new System.EventHandler(this.checkZastupcaMatka_CheckedChanged);
      // 
      // editMatkaRodnePriezvisko
      // 
      this.editMatkaRodnePriezvisko.Location = new System.Drawing.Point(112, 152);
      this.editMatkaRodnePriezvisko.Name = "editMatkaRodnePriezvisko";
      this.editMatkaRodnePriezvisko.Size = new System.Drawing.Size(233, 20);
      this.editMatkaRodnePriezvisko.TabIndex = 69;
      this.editMatkaRodnePriezvisko.Text = "MatkaPriezvisko";
      this.editMatkaRodnePriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // label48
      // 
      this.label48.Location = new System.Drawing.Point(16, 152);
      this.label48.Name = "label48";
      this.label48.Size = new System.Drawing.Size(88, 32);
      this.label48.TabIndex = 93;
      this.label48.Text = "Rodné priezvisko:";
      // 
      // editMatkaZamestnavatel
      // 
      this.editMatkaZamestnavatel.Location = new System.Drawing.Point(464, 232);
      this.editMatkaZamestnavatel.Name = "editMatkaZamestnavatel";
      this.editMatkaZamestnavatel.Size = new System.Drawing.Size(208, 20);
      this.editMatkaZamestnavatel.TabIndex = 89;
      this.editMatkaZamestnavatel.Text = "ZamestnavatelMatka";
      // 
      // label33
      // 
      this.label33.Location = new System.Drawing.Point(368, 232);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(88, 16);
      this.label33.TabIndex = 92;
      this.label33.Text = "Zamestnávateľ:";
      // 
      // editMatkaZamestnanie
      // 
      this.editMatkaZamestnanie.Location = new System.Drawing.Point(464, 208);
      this.editMatkaZamestnanie.Name = "editMatkaZamestnanie";
      this.editMatkaZamestnanie.Size = new System.Drawing.Size(208, 20);
      this.editMatkaZamestnanie.TabIndex = 88;
      this.editMatkaZamestnanie.Text = "ZamestnanieMatka";
      // 
      // label34
      // 
      this.label34.Location = new System.Drawing.Point(368, 208);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(88, 16);
      this.label34.TabIndex = 91;
      this.label34.Text = "Zamestnanie:";
      // 
      // editMatkaPovolanie
      // 
      this.editMatkaPovolanie.Location = new System.Drawing.Point(464, 184);
      this.editMatkaPovolanie.Name = "editMatkaPovolanie";
      this.editMatkaPovolanie.Size = new System.Drawing.Size(208, 20);
      this.editMatkaPovolanie.TabIndex = 87;
      this.editMatkaPovolanie.Text = "PovolanieMatka";
      // 
      // label35
      // 
      this.label35.Location = new System.Drawing.Point(368, 184);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(88, 16);
      this.label35.TabIndex = 90;
      this.label35.Text = "Povolanie:";
      // 
      // editMatkaMobil
      // 
      this.editMatkaMobil.Location = new System.Drawing.Point(112, 304);
      this.editMatkaMobil.Name = "editMatkaMobil";
      this.editMatkaMobil.Size = new System.Drawing.Size(233, 20);
      this.editMatkaMobil.TabIndex = 75;
      this.editMatkaMobil.Text = "MobilMatka";
      // 
      // label36
      // 
      this.label36.Location = new System.Drawing.Point(16, 304);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(88, 16);
      this.label36.TabIndex = 89;
      this.label36.Text = "Mobil:";
      // 
      // label37
      // 
      this.label37.Location = new System.Drawing.Point(16, 120);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(88, 16);
      this.label37.TabIndex = 88;
      this.label37.Text = "Titul po:";
      // 
      // label38
      // 
      this.label38.Location = new System.Drawing.Point(16, 48);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(88, 16);
      this.label38.TabIndex = 87;
      this.label38.Text = "Titul pred:";
      // 
      // editMatkaPriezvisko
      // 
      this.editMatkaPriezvisko.Location = new System.Drawing.Point(112, 96);
      this.editMatkaPriezvisko.Name = "editMatkaPriezvisko";
      this.editMatkaPriezvisko.Size = new System.Drawing.Size(233, 20);
      this.editMatkaPriezvisko.TabIndex = 67;
      this.editMatkaPriezvisko.Text = "MatkaPriezvisko";
      this.editMatkaPriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // label39
      // 
      this.label39.Location = new System.Drawing.Point(16, 96);
      this.label39.Name = "label39";
      this.label39.Size = new System.Drawing.Size(88, 16);
      this.label39.TabIndex = 86;
      this.label39.Text = "Priezvisko:";
      // 
      // editMatkaMeno
      // 
      this.editMatkaMeno.Location = new System.Drawing.Point(112, 72);
      this.editMatkaMeno.Name = "editMatkaMeno";
      this.editMatkaMeno.Size = new System.Drawing.Size(233, 20);
      this.editMatkaMeno.TabIndex = 66;
      this.editMatkaMeno.Text = "MatkaMeno";
      this.editMatkaMeno.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // label40
      // 
      this.label40.Location = new System.Drawing.Point(16, 72);
      this.label40.Name = "label40";
      this.label40.Size = new System.Drawing.Size(88, 16);
      this.label40.TabIndex = 85;
      this.label40.Text = "Meno:";
      // 
      // editMatkaTelPraca
      // 
      this.editMatkaTelPraca.Location = new System.Drawing.Point(112, 280);
      this.editMatkaTelPraca.Name = "editMatkaTelPraca";
      this.editMatkaTelPraca.Size = new System.Drawing.Size(233, 20);
      this.editMatkaTelPraca.TabIndex = 74;
      this.editMatkaTelPraca.Text = "TelPracaMatka";
      // 
      // label41
      // 
      this.label41.Location = new System.Drawing.Point(16, 280);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(88, 16);
      this.label41.TabIndex = 84;
      this.label41.Text = "Telefón práca:";
      // 
      // editMatkaTelDomov
      // 
      this.editMatkaTelDomov.Location = new System.Drawing.Point(112, 256);
      this.editMatkaTelDomov.Name = "editMatkaTelDomov";
      this.editMatkaTelDomov.Size = new System.Drawing.Size(233, 20);
      this.editMatkaTelDomov.TabIndex = 73;
      this.editMatkaTelDomov.Text = "TelDomovMatka";
      // 
      // label42
      // 
      this.label42.Location = new System.Drawing.Point(16, 256);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(88, 16);
      this.label42.TabIndex = 83;
      this.label42.Text = "Telefón domov:";
      // 
      // editMatkaMesto
      // 
      this.editMatkaMesto.Location = new System.Drawing.Point(112, 232);
      this.editMatkaMesto.Name = "editMatkaMesto";
      this.editMatkaMesto.Size = new System.Drawing.Size(233, 20);
      this.editMatkaMesto.TabIndex = 72;
      this.editMatkaMesto.Text = "MestoMatka";
      this.editMatkaMesto.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // label43
      // 
      this.label43.Location = new System.Drawing.Point(16, 232);
      this.label43.Name = "label43";
      this.label43.Size = new System.Drawing.Size(88, 16);
      this.label43.TabIndex = 82;
      this.label43.Text = "Mesto:";
      // 
      // editMatkaPSC
      // 
      this.editMatkaPSC.Location = new System.Drawing.Point(112, 208);
      this.editMatkaPSC.Name = "editMatkaPSC";
      this.editMatkaPSC.Size = new System.Drawing.Size(64, 20);
      this.editMatkaPSC.TabIndex = 71;
      this.editMatkaPSC.Text = "PSCMatka";
      this.editMatkaPSC.TextChanged += new System.EventHandler(this.editPSC_TextChanged);
      // 
      // label44
      // 
      this.label44.Location = new System.Drawing.Point(16, 208);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(88, 16);
      this.label44.TabIndex = 81;
      this.label44.Text = "PSČ:";
      // 
      // editMatkaUlica
      // 
      this.editMatkaUlica.Location = new System.Drawing.Point(112, 184);
      this.editMatkaUlica.Name = "editMatkaUlica";
      this.editMatkaUlica.Size = new System.Drawing.Size(233, 20);
      this.editMatkaUlica.TabIndex = 70;
      this.editMatkaUlica.Text = "UlicaMatka";
      this.editMatkaUlica.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // label45
      // 
      this.label45.Location = new System.Drawing.Point(16, 184);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(88, 16);
      this.label45.TabIndex = 80;
      this.label45.Text = "Ulica:";
      // 
      // comboMatkaTitulPo
      // 
      comboMatkaTitulPo_DesignTimeLayout.LayoutString = resources.GetString("comboMatkaTitulPo_DesignTimeLayout.LayoutString");
      this.comboMatkaTitulPo.DesignTimeLayout = comboMatkaTitulPo_DesignTimeLayout;
      this.comboMatkaTitulPo.Location = new System.Drawing.Point(112, 120);
      this.comboMatkaTitulPo.Name = "comboMatkaTitulPo";
      this.comboMatkaTitulPo.SelectedIndex = -1;
      this.comboMatkaTitulPo.SelectedItem = null;
      this.comboMatkaTitulPo.Size = new System.Drawing.Size(112, 20);
      this.comboMatkaTitulPo.TabIndex = 68;
      this.comboMatkaTitulPo.KeyDown += new KeyEventHandler(this.titul_keyDown);
      // 
      // comboMatkaTitulPred
      // 
      comboMatkaTitulPred_DesignTimeLayout.LayoutString = resources.GetString("comboMatkaTitulPred_DesignTimeLayout.LayoutString");
      this.comboMatkaTitulPred.DesignTimeLayout = comboMatkaTitulPred_DesignTimeLayout;
      this.comboMatkaTitulPred.Location = new System.Drawing.Point(112, 48);
      this.comboMatkaTitulPred.Name = "comboMatkaTitulPred";
      this.comboMatkaTitulPred.SelectedIndex = -1;
      this.comboMatkaTitulPred.SelectedItem = null;
      this.comboMatkaTitulPred.Size = new System.Drawing.Size(112, 20);
      this.comboMatkaTitulPred.TabIndex = 65;
      this.comboMatkaTitulPred.KeyDown += new KeyEventHandler(this.titul_keyDown);
      // 
      // buttonCopyBydlisko
      // 
      this.buttonCopyBydlisko.Location = new System.Drawing.Point(160, 336);
      this.buttonCopyBydlisko.Name = "buttonCopyBydlisko";
      this.buttonCopyBydlisko.Size = new System.Drawing.Size(128, 24);
      this.buttonCopyBydlisko.TabIndex = 77;
      this.buttonCopyBydlisko.Text = "Skopírovať zo žiaka";
      this.buttonCopyBydlisko.Click += new System.EventHandler(this.buttonCopyBydlisko_Click);
      // 
      // editMatkaPosta
      // 
      this.editMatkaPosta.Enabled = false;
      this.editMatkaPosta.Location = new System.Drawing.Point(234, 208);
      this.editMatkaPosta.Name = "editMatkaPosta";
      this.editMatkaPosta.Size = new System.Drawing.Size(111, 20);
      this.editMatkaPosta.TabIndex = 95;
      // 
      // labelMatkaPosta
      // 
      this.labelMatkaPosta.Location = new System.Drawing.Point(181, 209);
      this.labelMatkaPosta.Name = "labelMatkaPosta";
      this.labelMatkaPosta.Size = new System.Drawing.Size(47, 16);
      this.labelMatkaPosta.TabIndex = 94;
      this.labelMatkaPosta.Text = "Pošta:";
      this.labelMatkaPosta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // controlTabMatka
      // 
      this.Controls.Add(this.editMatkaPosta);
      this.Controls.Add(this.labelMatkaPosta);
      this.Controls.Add(this.buttonCopyBydlisko);
      this.Controls.Add(this.buttonCopyOtec);
      this.Controls.Add(this.checkZastupcaMatka);
      this.Controls.Add(this.editMatkaRodnePriezvisko);
      this.Controls.Add(this.label48);
      this.Controls.Add(this.editMatkaZamestnavatel);
      this.Controls.Add(this.label33);
      this.Controls.Add(this.editMatkaZamestnanie);
      this.Controls.Add(this.label34);
      this.Controls.Add(this.editMatkaPovolanie);
      this.Controls.Add(this.label35);
      this.Controls.Add(this.editMatkaMobil);
      this.Controls.Add(this.label36);
      this.Controls.Add(this.label37);
      this.Controls.Add(this.label38);
      this.Controls.Add(this.editMatkaPriezvisko);
      this.Controls.Add(this.label39);
      this.Controls.Add(this.editMatkaMeno);
      this.Controls.Add(this.label40);
      this.Controls.Add(this.editMatkaTelPraca);
      this.Controls.Add(this.label41);
      this.Controls.Add(this.editMatkaTelDomov);
      this.Controls.Add(this.label42);
      this.Controls.Add(this.editMatkaMesto);
      this.Controls.Add(this.label43);
      this.Controls.Add(this.editMatkaPSC);
      this.Controls.Add(this.label44);
      this.Controls.Add(this.editMatkaUlica);
      this.Controls.Add(this.label45);
      this.Controls.Add(this.comboMatkaTitulPo);
      this.Controls.Add(this.comboMatkaTitulPred);
      this.Name = "controlTabMatka";
      this.Size = new System.Drawing.Size(680, 368);
      ((System.ComponentModel.ISupportInitialize)(this.comboMatkaTitulPo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboMatkaTitulPred)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// When the user ticks this box, the father box is set to the opposite value. If the father tab
    /// has not been created yet, only this box changes. Changes made through
    /// setZastupcaMatkaChecked or SetMatkaBindings return at the guard.
    /// </summary>
    private void checkZastupcaMatka_CheckedChanged(object sender, System.EventArgs e) {
      if(m_bCheckChanging) return;
      m_bCheckChanging = true;
      if(m_frmStudent.m_controlTabOtec != null)
        m_frmStudent.m_controlTabOtec.setZastupcaOtecChecked(!checkZastupcaMatka.Checked);
      m_bCheckChanging = false;
    }

    /// <summary>
    /// Copies the father's home address and phone from the row. The row is also assigned directly,
    /// so it holds the copied values without relying on the bindings. Setting the postal code text
    /// also refreshes the post office field through editPSC_TextChanged.
    /// </summary>
    private void buttonCopyOtec_Click(object sender, System.EventArgs e) {
      editMatkaUlica.Text = m_frmStudent.m_DataRow["p_otec_domov_ulica"].ToString();
      editMatkaMesto.Text = m_frmStudent.m_DataRow["p_otec_domov_mesto"].ToString();
      editMatkaPSC.Text = m_frmStudent.m_DataRow["p_otec_domov_psc"].ToString();
      editMatkaTelDomov.Text = m_frmStudent.m_DataRow["p_otec_domov_telefon"].ToString();
      m_frmStudent.m_DataRow["p_matka_domov_ulica"] = editMatkaUlica.Text;
      m_frmStudent.m_DataRow["p_matka_domov_mesto"] = editMatkaMesto.Text;
      m_frmStudent.m_DataRow["p_matka_domov_psc"] = editMatkaPSC.Text;
      m_frmStudent.m_DataRow["p_matka_domov_telefon"] = editMatkaTelDomov.Text;
    }

    /// <summary>
    /// Same as the father copy, but the source is the student's own home columns p_domov_*.
    /// </summary>
    private void buttonCopyBydlisko_Click(object sender, System.EventArgs e) {
      editMatkaUlica.Text = m_frmStudent.m_DataRow["p_domov_ulica"].ToString();
      editMatkaMesto.Text = m_frmStudent.m_DataRow["p_domov_mesto"].ToString();
      editMatkaPSC.Text = m_frmStudent.m_DataRow["p_domov_psc"].ToString();
      editMatkaTelDomov.Text = m_frmStudent.m_DataRow["p_domov_telefon"].ToString();
      m_frmStudent.m_DataRow["p_matka_domov_ulica"] = editMatkaUlica.Text;
      m_frmStudent.m_DataRow["p_matka_domov_mesto"] = editMatkaMesto.Text;
      m_frmStudent.m_DataRow["p_matka_domov_psc"] = editMatkaPSC.Text;
      m_frmStudent.m_DataRow["p_matka_domov_telefon"] = editMatkaTelDomov.Text;
    }
    /// <summary>
    /// Delete clears a title. It stores DBNull in the matching row column and empties the combo,
    /// and Handled stops any further handling of the key. Other keys, and senders other than the
    /// two title combos, are ignored.
    /// </summary>
    private void titul_keyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      if(e.KeyCode == Keys.Delete) {
        string field_name = "";
        if(sender == comboMatkaTitulPred) {
          field_name = "p_matka_titul_pred";
        }  
        if(sender == comboMatkaTitulPo) {
          field_name = "p_matka_titul_po";
        }  
        if(field_name != "") {
          Janus.Windows.GridEX.EditControls.MultiColumnCombo combo = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender;
          m_frmStudent.m_DataRow[field_name] = DBNull.Value;
          combo.Value = "";
          e.Handled = true;
        }
      }
    }
    /// <summary>
    /// The combos are filled before they are bound, so a stored title can find its item in the
    /// list.
    /// </summary>
    private void SetMatkaBindings() {
      if(m_bindingsSet) return;
      m_Form.m_DataManag.FillCombo("", "cbTitul", comboMatkaTitulPred);
      m_Form.m_DataManag.FillCombo("", "cbTitul", comboMatkaTitulPo);
      comboMatkaTitulPred.Tag = "p_pozicia=1";
      comboMatkaTitulPo.Tag = "p_pozicia=2";
      // Starts from the stored p_zastupca value, but a father tab that already exists overrides
      // it, so the two checkboxes start out opposite.
      bool zastupca_otec = m_Form.m_DataManag.ZakZastupcaIsOtec(m_frmStudent.m_DataRow["p_zastupca"]);
      if(m_frmStudent.m_controlTabOtec != null) {
        zastupca_otec = m_frmStudent.m_controlTabOtec.checkZastupcaOtec.Checked;
      }
      // Guarded so that this initial assignment does not reach the father tab through
      // CheckedChanged.
      m_bCheckChanging = true;
      checkZastupcaMatka.Checked = !zastupca_otec;
      m_bCheckChanging = false;
      
      m_frmStudent.BindCombo(comboMatkaTitulPred, "p_matka_titul_pred");
      m_frmStudent.BindText(editMatkaMeno, "p_matka_meno");
      m_frmStudent.BindText(editMatkaPriezvisko, "p_matka_priezvisko");
      m_frmStudent.BindText(editMatkaRodnePriezvisko, "p_matka_rodne_priezvisko");
      m_frmStudent.BindCombo(comboMatkaTitulPo, "p_matka_titul_po");
      m_frmStudent.BindText(editMatkaUlica, "p_matka_domov_ulica");
      m_frmStudent.BindText(editMatkaPSC, "p_matka_domov_psc");
      m_frmStudent.BindText(editMatkaMesto, "p_matka_domov_mesto");
      m_frmStudent.BindText(editMatkaTelDomov, "p_matka_domov_telefon");
      m_frmStudent.BindText(editMatkaTelPraca, "p_matka_prace_telefon");
      m_frmStudent.BindText(editMatkaMobil, "p_matka_mobil");
      m_frmStudent.BindText(editMatkaPovolanie, "p_matka_povolanie");
      m_frmStudent.BindText(editMatkaZamestnanie, "p_matka_zamestnanie");
      m_frmStudent.BindText(editMatkaZamestnavatel, "p_matka_zamestnavatel");
      m_bindingsSet = true;
    }
    /// <summary>
    /// Removes the same 14 bindings that SetMatkaBindings adds. Resetting the flag lets the next
    /// ShowTabMatka bind again.
    /// </summary>
    public void ClearMatkaBindings() {
      comboMatkaTitulPred.DataBindings.Clear();
      editMatkaMeno.DataBindings.Clear();
      editMatkaPriezvisko.DataBindings.Clear();
      editMatkaRodnePriezvisko.DataBindings.Clear();
      comboMatkaTitulPo.DataBindings.Clear();
      editMatkaUlica.DataBindings.Clear();
      editMatkaPSC.DataBindings.Clear();
      editMatkaMesto.DataBindings.Clear();
      editMatkaTelDomov.DataBindings.Clear();
      editMatkaTelPraca.DataBindings.Clear();
      editMatkaMobil.DataBindings.Clear();
      editMatkaPovolanie.DataBindings.Clear();
      editMatkaZamestnanie.DataBindings.Clear();
      editMatkaZamestnavatel.DataBindings.Clear();
      m_bindingsSet = false;
    }
    /// <summary>
    /// Lets the father tab set this box without the change being sent back to it.
    /// </summary>
    public void setZastupcaMatkaChecked(bool check) {
      m_bCheckChanging = true;
      checkZastupcaMatka.Checked = check;
      m_bCheckChanging = false;
    }  
    /// <summary>
    /// Entry point when the tab is displayed; bindings are created only on the first display after
    /// a clear.
    /// </summary>
    public void ShowTabMatka() {
      if(!m_bindingsSet)
        SetMatkaBindings();
    }
    /// <summary>
    /// Acts only when the text is exactly one character. For example, typing "m" into an empty
    /// field gives "M" with the caret after it. Longer text, such as a pasted "anna", is left as it
    /// is.
    /// </summary>
    private void edit_TextChanged(object sender, System.EventArgs e) {
      TextBox edit = (TextBox)sender;
      if(edit.Text.Length == 1) {
        edit.Text = edit.Text.ToUpper();
        edit.Select(1, 0);
      }
    }
    /// <summary>
    /// A postal code that is empty or not found blanks the post office box. That box is disabled
    /// and serves only for display.
    /// </summary>
    private void editPSC_TextChanged(object sender, EventArgs e) {
      PostaPosta p = PostaPosta.NajdiPodlaPSC(editMatkaPSC.Text);
      if (p == null)
      {
        editMatkaPosta.Text = "";
        return;
      }
      editMatkaPosta.Text = p.Nazov;
    }
  }
}

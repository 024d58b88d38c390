/*
 * Edits the mother's details on the student's current data row (titles, name, address, phones and
 * job), bound to the p_matka_* columns through the owning frmStudent. Bindings are created only on
 * the first ShowTabMatka call. ClearMatkaBindings removes them and resets m_bindingsSet, so the
 * next show binds again. The guardian checkbox is kept as the inverse of the father tab's
 * checkbox, and m_bCheckChanging stops the two tabs from setting each other in a loop. The copy
 * buttons fill the address and home phone from the father's or the student's own columns.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlTabZakonnyZastupca.
	/// </summary>
	public class controlTabZakonnyZastupca : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private frmStudent m_frmStudent;
		
		/// <summary>
		/// True while the controls are bound to the row; SetMatkaBindings returns early while it is
		/// set.
		/// </summary>
		private bool m_bindingsSet;
		/// <summary>
		/// Set around every programmatic change of checkZastupcaMatka so the CheckedChanged handler
		/// does not pass that change on to the father tab.
		/// </summary>
		private bool m_bCheckChanging;

		private System.Windows.Forms.Button buttonCopyOtec;
		public System.Windows.Forms.CheckBox checkZastupcaMatka;
		private System.Windows.Forms.TextBox editRodnePriezvisko;
		private System.Windows.Forms.Label labelRodnePriezvisko;
		private System.Windows.Forms.TextBox editZamestnavatel;
		private System.Windows.Forms.Label labelZamestnavatel;
		private System.Windows.Forms.TextBox editZamestnanie;
		private System.Windows.Forms.Label labelZamestnanie;
		private System.Windows.Forms.TextBox editPovolanie;
		private System.Windows.Forms.Label labelPovolanie;
		private System.Windows.Forms.TextBox editMobil;
		private System.Windows.Forms.Label labelMobil;
		private System.Windows.Forms.Label labelTitulPo;
		private System.Windows.Forms.Label labelTitulPred;
		private System.Windows.Forms.TextBox editPriezvisko;
		private System.Windows.Forms.Label labelPriezvisko;
		private System.Windows.Forms.TextBox editMeno;
		private System.Windows.Forms.Label labelMeno;
		private System.Windows.Forms.TextBox editTelPraca;
		private System.Windows.Forms.Label labelTelPraca;
		private System.Windows.Forms.TextBox editTelDomov;
		private System.Windows.Forms.Label labelTelDomov;
		private System.Windows.Forms.TextBox editMesto;
		private System.Windows.Forms.Label labelMesto;
		private System.Windows.Forms.TextBox editPSC;
		private System.Windows.Forms.Label labelPSC;
		private System.Windows.Forms.TextBox editUlica;
		private System.Windows.Forms.Label labelUlica;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTitulPo;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTitulPred;
		private System.Windows.Forms.Button buttonCopyBydlisko;
		private System.Windows.Forms.TextBox editPosta;
		private System.Windows.Forms.Label labelPosta;
	
	
	
	
	
	
	
	private System.ComponentModel.Container components = null;

		/// <summary>
		/// Reads m_Form from aFrmStudent, so the student form must exist with m_Form already
		/// assigned before this tab is built.
		/// </summary>
		public controlTabZakonnyZastupca(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Unhooks the designer-wired handlers and clears the bindings before the controls are
			// released.
			if(disposing)
			{
				buttonCopyOtec.Click -= new System.EventHandler(this.buttonCopyOtec_Click);
				this.comboTitulPo.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
				this.comboTitulPred.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
				checkZastupcaMatka.CheckedChanged -= new System.EventHandler(this.checkZastupcaMatka_CheckedChanged);
				editRodnePriezvisko.TextChanged -= new System.EventHandler(this.edit_TextChanged);
				editPriezvisko.TextChanged -= new System.EventHandler(this.edit_TextChanged);
				editMeno.TextChanged -= new System.EventHandler(this.edit_TextChanged);
				buttonCopyBydlisko.Click -= new System.EventHandler(this.buttonCopyBydlisko_Click);

				AgendaDialog.DisposeCombo(comboTitulPo);
				AgendaDialog.DisposeCombo(comboTitulPred);
				ClearMatkaBindings();
				
				if(components != null)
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
      Janus.Windows.GridEX.GridEXLayout comboTitulPo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabZakonnyZastupca));
      Janus.Windows.GridEX.GridEXLayout comboTitulPred_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.buttonCopyOtec = new System.Windows.Forms.Button();
      this.checkZastupcaMatka = new System.Windows.Forms.CheckBox();
      this.editRodnePriezvisko = new System.Windows.Forms.TextBox();
      this.labelRodnePriezvisko = new System.Windows.Forms.Label();
      this.editZamestnavatel = new System.Windows.Forms.TextBox();
      this.labelZamestnavatel = new System.Windows.Forms.Label();
      this.editZamestnanie = new System.Windows.Forms.TextBox();
      this.labelZamestnanie = new System.Windows.Forms.Label();
      this.editPovolanie = new System.Windows.Forms.TextBox();
      this.labelPovolanie = new System.Windows.Forms.Label();
      this.editMobil = new System.Windows.Forms.TextBox();
      this.labelMobil = new System.Windows.Forms.Label();
      this.labelTitulPo = new System.Windows.Forms.Label();
      this.labelTitulPred = new System.Windows.Forms.Label();
      this.editPriezvisko = new System.Windows.Forms.TextBox();
      this.labelPriezvisko = new System.Windows.Forms.Label();
      this.editMeno = new System.Windows.Forms.TextBox();
      this.labelMeno = new System.Windows.Forms.Label();
      this.editTelPraca = new System.Windows.Forms.TextBox();
      this.labelTelPraca = new System.Windows.Forms.Label();
      this.editTelDomov = new System.Windows.Forms.TextBox();
      this.labelTelDomov = new System.Windows.Forms.Label();
      this.editMesto = new System.Windows.Forms.TextBox();
      this.labelMesto = new System.Windows.Forms.Label();
      this.editPSC = new System.Windows.Forms.TextBox();
      this.labelPSC = new System.Windows.Forms.Label();
      this.editUlica = new System.Windows.Forms.TextBox();
      this.labelUlica = new System.Windows.Forms.Label();
      this.comboTitulPo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.comboTitulPred = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.buttonCopyBydlisko = new System.Windows.Forms.Button();
      this.editPosta = new System.Windows.Forms.TextBox();
      this.labelPosta = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.comboTitulPo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTitulPred)).BeginInit();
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
      this.checkZastupcaMatka.Location = new System.Drawing.Point(24, 14);
      this.checkZastupcaMatka.Name = "checkZastupcaMatka";
      this.checkZastupcaMatka.Size = new System.Drawing.Size(216, 26);
      this.checkZastupcaMatka.TabIndex = 64;
      this.checkZastupcaMatka.Text = "Matka je zákonný zástupca";
      this.checkZastupcaMatka.CheckedChanged += new System.EventHandler(this.checkZastupcaMatka_CheckedChanged);
      // 
      // editRodnePriezvisko
      // 
      this.editRodnePriezvisko.Location = new System.Drawing.Point(112, 152);
      this.editRodnePriezvisko.Name = "editRodnePriezvisko";
      this.editRodnePriezvisko.Size = new System.Drawing.Size(233, 20);
      this.editRodnePriezvisko.TabIndex = 69;
      this.editRodnePriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // labelRodnePriezvisko
      // 
      this.labelRodnePriezvisko.Location = new System.Drawing.Point(16, 149);
      this.labelRodnePriezvisko.Name = "labelRodnePriezvisko";
      this.labelRodnePriezvisko.Size = new System.Drawing.Size(88, 32);
      this.labelRodnePriezvisko.TabIndex = 93;
      this.labelRodnePriezvisko.Text = "Rodné priezvisko:";
      // 
      // editZamestnavatel
      // 
      this.editZamestnavatel.Location = new System.Drawing.Point(464, 232);
      this.editZamestnavatel.Name = "editZamestnavatel";
      this.editZamestnavatel.Size = new System.Drawing.Size(208, 20);
      this.editZamestnavatel.TabIndex = 89;
      // 
      // labelZamestnavatel
      // 
      this.labelZamestnavatel.Location = new System.Drawing.Point(368, 232);
      this.labelZamestnavatel.Name = "labelZamestnavatel";
      this.labelZamestnavatel.Size = new System.Drawing.Size(88, 16);
      this.labelZamestnavatel.TabIndex = 92;
      this.labelZamestnavatel.Text = "Zamestnávateľ:";
      // 
      // editZamestnanie
      // 
      this.editZamestnanie.Location = new System.Drawing.Point(464, 208);
      this.editZamestnanie.Name = "editZamestnanie";
      this.editZamestnanie.Size = new System.Drawing.Size(208, 20);
      this.editZamestnanie.TabIndex = 88;
      // 
      // labelZamestnanie
      // 
      this.labelZamestnanie.Location = new System.Drawing.Point(368, 208);
      this.labelZamestnanie.Name = "labelZamestnanie";
      this.labelZamestnanie.Size = new System.Drawing.Size(88, 16);
      this.labelZamestnanie.TabIndex = 91;
      this.labelZamestnanie.Text = "Zamestnanie:";
      // 
      // editPovolanie
      // 
      this.editPovolanie.Location = new System.Drawing.Point(464, 184);
      this.editPovolanie.Name = "editPovolanie";
      this.editPovolanie.Size = new System.Drawing.Size(208, 20);
      this.editPovolanie.TabIndex = 87;
      // 
      // labelPovolanie
      // 
      this.labelPovolanie.Location = new System.Drawing.Point(368, 184);
      this.labelPovolanie.Name = "labelPovolanie";
      this.labelPovolanie.Size = new System.Drawing.Size(88, 16);
      this.labelPovolanie.TabIndex = 90;
      this.labelPovolanie.Text = "Povolanie:";
      // 
      // editMobil
      // 
      this.editMobil.Location = new System.Drawing.Point(112, 304);
      this.editMobil.Name = "editMobil";
      this.editMobil.Size = new System.Drawing.Size(233, 20);
      this.editMobil.TabIndex = 75;
      // 
      // labelMobil
      // 
      this.labelMobil.Location = new System.Drawing.Point(16, 304);
      this.labelMobil.Name = "labelMobil";
      this.labelMobil.Size = new System.Drawing.Size(88, 16);
      this.labelMobil.TabIndex = 89;
      this.labelMobil.Text = "Mobil:";
      // 
      // labelTitulPo
      // 
      this.labelTitulPo.Location = new System.Drawing.Point(16, 120);
      this.labelTitulPo.Name = "labelTitulPo";
      this.labelTitulPo.Size = new System.Drawing.Size(88, 16);
      this.labelTitulPo.TabIndex = 88;
      this.labelTitulPo.Text = "Titul po:";
      // 
      // labelTitulPred
      // 
      this.labelTitulPred.Location = new System.Drawing.Point(16, 48);
      this.labelTitulPred.Name = "labelTitulPred";
      this.labelTitulPred.Size = new System.Drawing.Size(88, 16);
      this.labelTitulPred.TabIndex = 87;
      this.labelTitulPred.Text = "Titul pred:";
      // 
      // editPriezvisko
      // 
      this.editPriezvisko.Location = new System.Drawing.Point(112, 96);
      this.editPriezvisko.Name = "editPriezvisko";
      this.editPriezvisko.Size = new System.Drawing.Size(233, 20);
      this.editPriezvisko.TabIndex = 67;
      this.editPriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // labelPriezvisko
      // 
      this.labelPriezvisko.Location = new System.Drawing.Point(16, 96);
      this.labelPriezvisko.Name = "labelPriezvisko";
      this.labelPriezvisko.Size = new System.Drawing.Size(88, 16);
      this.labelPriezvisko.TabIndex = 86;
      this.labelPriezvisko.Text = "Priezvisko:";
      // 
      // editMeno
      // 
      this.editMeno.Location = new System.Drawing.Point(112, 72);
      this.editMeno.Name = "editMeno";
      this.editMeno.Size = new System.Drawing.Size(233, 20);
      this.editMeno.TabIndex = 66;
      this.editMeno.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // labelMeno
      // 
      this.labelMeno.Location = new System.Drawing.Point(16, 72);
      this.labelMeno.Name = "labelMeno";
      this.labelMeno.Size = new System.Drawing.Size(88, 16);
      this.labelMeno.TabIndex = 85;
      this.labelMeno.Text = "Meno:";
      // 
      // editTelPraca
      // 
      this.editTelPraca.Location = new System.Drawing.Point(112, 280);
      this.editTelPraca.Name = "editTelPraca";
      this.editTelPraca.Size = new System.Drawing.Size(233, 20);
      this.editTelPraca.TabIndex = 74;
      // 
      // labelTelPraca
      // 
      this.labelTelPraca.Location = new System.Drawing.Point(16, 280);
      this.labelTelPraca.Name = "labelTelPraca";
      this.labelTelPraca.Size = new System.Drawing.Size(88, 16);
      this.labelTelPraca.TabIndex = 84;
      this.labelTelPraca.Text = "Telefón práca:";
      // 
      // editTelDomov
      // 
      this.editTelDomov.Location = new System.Drawing.Point(112, 256);
      this.editTelDomov.Name = "editTelDomov";
      this.editTelDomov.Size = new System.Drawing.Size(233, 20);
      this.editTelDomov.TabIndex = 73;
      // 
      // labelTelDomov
      // 
      this.labelTelDomov.Location = new System.Drawing.Point(16, 256);
      this.labelTelDomov.Name = "labelTelDomov";
      this.labelTelDomov.Size = new System.Drawing.Size(88, 16);
      this.labelTelDomov.TabIndex = 83;
      this.labelTelDomov.Text = "Telefón domov:";
      // 
      // editMesto
      // 
      this.editMesto.Location = new System.Drawing.Point(112, 232);
      this.editMesto.Name = "editMesto";
      this.editMesto.Size = new System.Drawing.Size(233, 20);
      this.editMesto.TabIndex = 72;
      this.editMesto.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // labelMesto
      // 
      this.labelMesto.Location = new System.Drawing.Point(16, 232);
      this.labelMesto.Name = "labelMesto";
      this.labelMesto.Size = new System.Drawing.Size(88, 16);
      this.labelMesto.TabIndex = 82;
      this.labelMesto.Text = "Mesto:";
      // 
      // editPSC
      // 
      this.editPSC.Location = new System.Drawing.Point(112, 208);
      this.editPSC.Name = "editPSC";
      this.editPSC.Size = new System.Drawing.Size(64, 20);
      this.editPSC.TabIndex = 71;
      this.editPSC.TextChanged += new System.EventHandler(this.editPSC_TextChanged);
      // 
      // labelPSC
      // 
      this.labelPSC.Location = new System.Drawing.Point(16, 208);
      this.labelPSC.Name = "labelPSC";
      this.labelPSC.Size = new System.Drawing.Size(88, 16);
      this.labelPSC.TabIndex = 81;
      this.labelPSC.Text = "PSČ:";
      // 
      // editUlica
      // 
      this.editUlica.Location = new System.Drawing.Point(112, 184);
      this.editUlica.Name = "editUlica";
      this.editUlica.Size = new System.Drawing.Size(233, 20);
      this.editUlica.TabIndex = 70;
      this.editUlica.TextChanged += new System.EventHandler(this.edit_TextChanged);
      // 
      // labelUlica
      // 
      this.labelUlica.Location = new System.Drawing.Point(16, 184);
      this.labelUlica.Name = "labelUlica";
      this.labelUlica.Size = new System.Drawing.Size(88, 16);
      this.labelUlica.TabIndex = 80;
      this.labelUlica.Text = "Ulica:";
      // 
      // comboTitulPo
      // 
      comboTitulPo_DesignTimeLayout.LayoutString = resources.GetString("comboTitulPo_DesignTimeLayout.LayoutString");
      this.comboTitulPo.DesignTimeLayout = comboTitulPo_DesignTimeLayout;
      this.comboTitulPo.Location = new System.Drawing.Point(112, 120);
      this.comboTitulPo.Name = "comboTitulPo";
      this.comboTitulPo.SelectedIndex = -1;
      this.comboTitulPo.SelectedItem = null;
      this.comboTitulPo.Size = new System.Drawing.Size(112, 20);
      this.comboTitulPo.TabIndex = 68;
      this.comboTitulPo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
      // 
      // comboTitulPred
      // 
      comboTitulPred_DesignTimeLayout.LayoutString = resources.GetString("comboTitulPred_DesignTimeLayout.LayoutString");
      this.comboTitulPred.DesignTimeLayout = comboTitulPred_DesignTimeLayout;
      this.comboTitulPred.Location = new System.Drawing.Point(112, 48);
      this.comboTitulPred.Name = "comboTitulPred";
      this.comboTitulPred.SelectedIndex = -1;
      this.comboTitulPred.SelectedItem = null;
      this.comboTitulPred.Size = new System.Drawing.Size(112, 20);
      this.comboTitulPred.TabIndex = 65;
      this.comboTitulPred.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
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
      // editPosta
      // 
      this.editPosta.Enabled = false;
      this.editPosta.Location = new System.Drawing.Point(234, 208);
      this.editPosta.Name = "editPosta";
      this.editPosta.Size = new System.Drawing.Size(111, 20);
      this.editPosta.TabIndex = 95;
      // 
      // labelPosta
      // 
      this.labelPosta.Location = new System.Drawing.Point(181, 209);
      this.labelPosta.Name = "labelPosta";
      this.labelPosta.Size = new System.Drawing.Size(47, 16);
      this.labelPosta.TabIndex = 94;
      this.labelPosta.Text = "Pošta:";
      this.labelPosta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // controlTabZakonnyZastupca
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.editPosta);
      this.Controls.Add(this.labelPosta);
      this.Controls.Add(this.buttonCopyBydlisko);
      this.Controls.Add(this.buttonCopyOtec);
      this.Controls.Add(this.checkZastupcaMatka);
      this.Controls.Add(this.editRodnePriezvisko);
      this.Controls.Add(this.labelRodnePriezvisko);
      this.Controls.Add(this.editZamestnavatel);
      this.Controls.Add(this.labelZamestnavatel);
      this.Controls.Add(this.editZamestnanie);
      this.Controls.Add(this.labelZamestnanie);
      this.Controls.Add(this.editPovolanie);
      this.Controls.Add(this.labelPovolanie);
      this.Controls.Add(this.editMobil);
      this.Controls.Add(this.labelMobil);
      this.Controls.Add(this.labelTitulPo);
      this.Controls.Add(this.labelTitulPred);
      this.Controls.Add(this.editPriezvisko);
      this.Controls.Add(this.labelPriezvisko);
      this.Controls.Add(this.editMeno);
      this.Controls.Add(this.labelMeno);
      this.Controls.Add(this.editTelPraca);
      this.Controls.Add(this.labelTelPraca);
      this.Controls.Add(this.editTelDomov);
      this.Controls.Add(this.labelTelDomov);
      this.Controls.Add(this.editMesto);
      this.Controls.Add(this.labelMesto);
      this.Controls.Add(this.editPSC);
      this.Controls.Add(this.labelPSC);
      this.Controls.Add(this.editUlica);
      this.Controls.Add(this.labelUlica);
      this.Controls.Add(this.comboTitulPo);
      this.Controls.Add(this.comboTitulPred);
      this.Name = "controlTabZakonnyZastupca";
      this.Size = new System.Drawing.Size(680, 368);
      ((System.ComponentModel.ISupportInitialize)(this.comboTitulPo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTitulPred)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion
		
		/// <summary>
		/// A user change here sets the father tab's checkbox to the opposite value, so only one
		/// parent is marked as guardian. Checking this box, for example, unchecks the father's box.
		/// The flag blocks re-entry if that update comes back to this handler.
		/// </summary>
		private void checkZastupcaMatka_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bCheckChanging)
				return;
			m_bCheckChanging = true;
	
			if (m_frmStudent.m_controlTabOtec != null)
				m_frmStudent.m_controlTabOtec.setZastupcaOtecChecked(!checkZastupcaMatka.Checked);
			
			m_bCheckChanging = false;
		}

		/// <summary>
		/// Copies the father's home address and phone into the boxes and also writes them straight
		/// to the mother columns. A DBNull field becomes an empty string through ToString, so the
		/// mother column then stores "" rather than DBNull. Setting editPSC also refreshes the post
		/// office name.
		/// </summary>
		private void buttonCopyOtec_Click(object sender, System.EventArgs e)
		{
			editUlica.Text = m_frmStudent.m_DataRow["p_otec_domov_ulica"].ToString();
			editMesto.Text = m_frmStudent.m_DataRow["p_otec_domov_mesto"].ToString();
			editPSC.Text = m_frmStudent.m_DataRow["p_otec_domov_psc"].ToString();
			editTelDomov.Text = m_frmStudent.m_DataRow["p_otec_domov_telefon"].ToString();
			m_frmStudent.m_DataRow["p_matka_domov_ulica"] = editUlica.Text;
			m_frmStudent.m_DataRow["p_matka_domov_mesto"] = editMesto.Text;
			m_frmStudent.m_DataRow["p_matka_domov_psc"] = editPSC.Text;
			m_frmStudent.m_DataRow["p_matka_domov_telefon"] = editTelDomov.Text;
		}

		/// <summary>
		/// Same as the father copy, but the source is the student's own home columns.
		/// </summary>
		private void buttonCopyBydlisko_Click(object sender, System.EventArgs e)
		{
			editUlica.Text = m_frmStudent.m_DataRow["p_domov_ulica"].ToString();
			editMesto.Text = m_frmStudent.m_DataRow["p_domov_mesto"].ToString();
			editPSC.Text = m_frmStudent.m_DataRow["p_domov_psc"].ToString();
			editTelDomov.Text = m_frmStudent.m_DataRow["p_domov_telefon"].ToString();
			m_frmStudent.m_DataRow["p_matka_domov_ulica"] = editUlica.Text;
			m_frmStudent.m_DataRow["p_matka_domov_mesto"] = editMesto.Text;
			m_frmStudent.m_DataRow["p_matka_domov_psc"] = editPSC.Text;
			m_frmStudent.m_DataRow["p_matka_domov_telefon"] = editTelDomov.Text;
		}

		/// <summary>
		/// Delete sets the matching title column to DBNull and blanks the combo. Handled stops the
		/// combo from processing the key further. Other keys, and senders that are neither title
		/// combo, pass through unchanged.
		/// </summary>
		private void titul_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				String theColumn = "";
				if (sender == comboTitulPred)
					theColumn = "p_matka_titul_pred";
				if (sender == comboTitulPo)
					theColumn = "p_matka_titul_po";
				if (theColumn != "")
				{
					MultiColumnCombo theCombo = (MultiColumnCombo) sender;
					m_frmStudent.m_DataRow[theColumn] = System.DBNull.Value;
					theCombo.Value = "";
					e.Handled = true;
				}
			}
		}
		
		/// <summary>
		/// The title combos are filled before they are bound. When the father tab exists, its
		/// checkbox overrides the value derived from p_zastupca. The checkbox is set under the flag
		/// so that father tab is not updated in return.
		/// </summary>
		private void SetMatkaBindings()
		{
			if (m_bindingsSet)
				return;

			m_Form.m_DataManag.FillCombo("", "cbTitul", comboTitulPred);
			m_Form.m_DataManag.FillCombo("", "cbTitul", comboTitulPo);

			comboTitulPred.Tag = "p_pozicia=1";
			comboTitulPo.Tag = "p_pozicia=2";

			bool zakZastIsOtec = m_Form.m_DataManag.ZakZastupcaIsOtec(m_frmStudent.m_DataRow["p_zastupca"]);
			if (m_frmStudent.m_controlTabOtec != null)
				zakZastIsOtec = m_frmStudent.m_controlTabOtec.checkZastupcaOtec.Checked;		//keby zmenil hodnotu na rodicoch tam

			m_bCheckChanging = true;
			checkZastupcaMatka.Checked = !zakZastIsOtec;
			m_bCheckChanging = false;
					
			m_frmStudent.BindCombo(comboTitulPred, "p_matka_titul_pred");
			m_frmStudent.BindText(editMeno, "p_matka_meno");
			m_frmStudent.BindText(editPriezvisko, "p_matka_priezvisko");
			m_frmStudent.BindText(editRodnePriezvisko, "p_matka_rodne_priezvisko");
			m_frmStudent.BindCombo(comboTitulPo, "p_matka_titul_po");
			m_frmStudent.BindText(editUlica, "p_matka_domov_ulica");
			m_frmStudent.BindText(editPSC, "p_matka_domov_psc");
			m_frmStudent.BindText(editMesto, "p_matka_domov_mesto");
			m_frmStudent.BindText(editTelDomov, "p_matka_domov_telefon");
			m_frmStudent.BindText(editTelPraca, "p_matka_prace_telefon");
			m_frmStudent.BindText(editMobil, "p_matka_mobil");
			m_frmStudent.BindText(editPovolanie, "p_matka_povolanie");
			m_frmStudent.BindText(editZamestnanie, "p_matka_zamestnanie");
			m_frmStudent.BindText(editZamestnavatel, "p_matka_zamestnavatel");
			
			m_bindingsSet = true;
		}
		
		/// <summary>
		/// Can be called repeatedly. It clears m_bindingsSet so a later ShowTabMatka binds again.
		/// </summary>
		public void ClearMatkaBindings()
		{
			comboTitulPred.DataBindings.Clear();
			editMeno.DataBindings.Clear();
			editPriezvisko.DataBindings.Clear();
			editRodnePriezvisko.DataBindings.Clear();
			comboTitulPo.DataBindings.Clear();
			editUlica.DataBindings.Clear();
			editPSC.DataBindings.Clear();
			editMesto.DataBindings.Clear();
			editTelDomov.DataBindings.Clear();
			editTelPraca.DataBindings.Clear();
			editMobil.DataBindings.Clear();
			editPovolanie.DataBindings.Clear();
			editZamestnanie.DataBindings.Clear();
			editZamestnavatel.DataBindings.Clear();
			m_bindingsSet = false;
		}

		/// <summary>
		/// Called from outside this class, such as by the father tab, to set the box without
		/// triggering the handler's change to the father tab.
		/// </summary>
		public void setZastupcaMatkaChecked(bool check)
		{
			m_bCheckChanging = true;
			checkZastupcaMatka.Checked = check;
			m_bCheckChanging = false;
		}

		public void ShowTabMatka()
		{
			if (!m_bindingsSet)
				SetMatkaBindings();
		}

		/// <summary>
		/// Only a text of exactly one character is changed. Typing "k" into an empty box gives "K",
		/// and deleting "ab" down to "a" also gives "A". Setting Text moves the caret, so Select(1,
		/// 0) puts it back after the character.
		/// </summary>
		private void edit_TextChanged(object sender, System.EventArgs e)
		{
			// ak je to prvy znak, urobime ho velky
			TextBox edit = (TextBox) sender;
			if (edit.Text.Length == 1)
			{
				edit.Text = edit.Text.ToUpper();
				edit.Select(1, 0);
			}
		}

		/// <summary>
		/// Looks up the post office on every change of the postal code. Partial or unknown codes
		/// find nothing and blank editPosta, which the designer disables, so the user cannot edit
		/// it.
		/// </summary>
		private void editPSC_TextChanged(object sender, System.EventArgs e)
		{
			PostaPosta posta = PostaPosta.NajdiPodlaPSC(editPSC.Text);
			if (posta == null)
			{
				editPosta.Text = "";
				return;
			}
			editPosta.Text = posta.Nazov;
		}
	}
}

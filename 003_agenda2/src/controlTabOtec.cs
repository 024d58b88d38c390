/*
 * Edits the p_otec_* columns of the student form's m_DataRow through text boxes and two title
 * combos. The columns are bound lazily: ShowTabOtec calls SetOtecBindings once, and
 * ClearOtecBindings undoes it. checkZastupcaOtec is kept opposite to the checkbox on the
 * m_controlTabMatka tab, and m_bCheckChanging stops the two tabs from echoing changes back and
 * forth. Small handlers clear titles on Delete, capitalise the first typed letter and fill the
 * Pošta box from the PSČ.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace agenda2 {
    public class controlTabOtec : UserControl {

        private MainForm        m_Form;
        private frmStudent      m_frmStudent;

        /// <summary>
        /// True after SetOtecBindings has bound the controls. ClearOtecBindings resets it, so the
        /// next ShowTabOtec binds again.
        /// </summary>
        private bool            m_bindingsSet;
        /// <summary>
        /// Set while this control changes the checkbox itself. The CheckedChanged handler then
        /// returns at once instead of syncing the other tab.
        /// </summary>
        private bool            m_bCheckChanging;

        public CheckBox         checkZastupcaOtec;
        private Button          buttonCopyBydlisko;
        private TextBox         editOtecZamestnavatel;
        private Label           label32;
        private TextBox         editOtecZamestnanie;
        private Label           label31;
        private TextBox         editOtecPovolanie;
        private Label           label30;
        private TextBox         editOtecMobil;
        private Label           label29;
        private Label           label28;
        private Label           label27;
        private TextBox         editOtecPriezvisko;
        private Label           label25;
        private TextBox         editOtecMeno;
        private Label           label26;
        private TextBox         editOtecTelPraca;
        private Label           label24;
        private TextBox         editOtecTelDomov;
        private Label           label20;
        private TextBox         editOtecMesto;
        private Label           label21;
        private TextBox         editOtecPSC;
        private Label           label22;
        private TextBox         editOtecUlica;
        private Label           label23;
        private MultiColumnCombo comboOtecTitulPo;
        private MultiColumnCombo comboOtecTitulPred;
        private TextBox editOtecPosta;
        private Label labelOtecPosta;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// m_Form is taken from the passed form before InitializeComponent. Data bindings are not
        /// created here but on the first ShowTabOtec.
        /// </summary>
        public controlTabOtec(frmStudent aFrmStudent) {

            m_frmStudent = aFrmStudent;
            m_Form = m_frmStudent.m_Form;

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {

            if (disposing) {

                // Handlers are detached and bindings cleared before the designer components are
                // disposed.
                comboOtecTitulPo.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboOtecTitulPred.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                checkZastupcaOtec.CheckedChanged -= new System.EventHandler(checkZastupcaOtec_CheckedChanged);
                buttonCopyBydlisko.Click -= new System.EventHandler(buttonCopyBydlisko_Click);
                
                editOtecPriezvisko.TextChanged -= new System.EventHandler(edit_TextChanged);
                editOtecMeno.TextChanged -= new System.EventHandler(edit_TextChanged);

                // tuto treba cistit combo
                AgendaDialog.DisposeCombo(comboOtecTitulPo);
                AgendaDialog.DisposeCombo(comboOtecTitulPred);

                // Also resets m_bindingsSet to false.
                ClearOtecBindings();
                
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout comboOtecTitulPo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabOtec));
            Janus.Windows.GridEX.GridEXLayout comboOtecTitulPred_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.buttonCopyBydlisko = new System.Windows.Forms.Button();
            this.checkZastupcaOtec = new System.Windows.Forms.CheckBox();
            this.editOtecZamestnavatel = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.editOtecZamestnanie = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.editOtecPovolanie = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.editOtecMobil = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.editOtecPriezvisko = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.editOtecMeno = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.editOtecTelPraca = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.editOtecTelDomov = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.editOtecMesto = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.editOtecPSC = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.editOtecUlica = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboOtecTitulPo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.comboOtecTitulPred = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.editOtecPosta = new System.Windows.Forms.TextBox();
            this.labelOtecPosta = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.comboOtecTitulPo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOtecTitulPred)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCopyBydlisko
            // 
            this.buttonCopyBydlisko.Location = new System.Drawing.Point(112, 336);
            this.buttonCopyBydlisko.Name = "buttonCopyBydlisko";
            this.buttonCopyBydlisko.Size = new System.Drawing.Size(128, 24);
            this.buttonCopyBydlisko.TabIndex = 64;
            this.buttonCopyBydlisko.Text = "Skopírovať z bydliska";
            this.buttonCopyBydlisko.Click += new System.EventHandler(this.buttonCopyBydlisko_Click);
            // 
            // checkZastupcaOtec
            // 
            this.checkZastupcaOtec.Location = new System.Drawing.Point(24, 16);
            this.checkZastupcaOtec.Name = "checkZastupcaOtec";
            this.checkZastupcaOtec.Size = new System.Drawing.Size(216, 16);
            this.checkZastupcaOtec.TabIndex = 37;
            this.checkZastupcaOtec.Text = "Zákonný zástupca";
            this.checkZastupcaOtec.CheckedChanged += new System.EventHandler(this.checkZastupcaOtec_CheckedChanged);
            // 
            // editOtecZamestnavatel
            // 
            this.editOtecZamestnavatel.Location = new System.Drawing.Point(464, 232);
            this.editOtecZamestnavatel.Name = "editOtecZamestnavatel";
            this.editOtecZamestnavatel.Size = new System.Drawing.Size(208, 20);
            this.editOtecZamestnavatel.TabIndex = 52;
            this.editOtecZamestnavatel.Text = "ZamestnavatelOtec";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(368, 232);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(88, 16);
            this.label32.TabIndex = 63;
            this.label32.Text = "Zamestnávateľ:";
            // 
            // editOtecZamestnanie
            // 
            this.editOtecZamestnanie.Location = new System.Drawing.Point(464, 208);
            this.editOtecZamestnanie.Name = "editOtecZamestnanie";
            this.editOtecZamestnanie.Size = new System.Drawing.Size(208, 20);
            this.editOtecZamestnanie.TabIndex = 51;
            this.editOtecZamestnanie.Text = "ZamestnanieOtec";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(368, 208);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(88, 16);
            this.label31.TabIndex = 62;
            this.label31.Text = "Zamestnanie:";
            // 
            // editOtecPovolanie
            // 
            this.editOtecPovolanie.Location = new System.Drawing.Point(464, 184);
            this.editOtecPovolanie.Name = "editOtecPovolanie";
            this.editOtecPovolanie.Size = new System.Drawing.Size(208, 20);
            this.editOtecPovolanie.TabIndex = 49;
            this.editOtecPovolanie.Text = "PovolanieOtec";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(368, 184);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(88, 16);
            this.label30.TabIndex = 61;
            this.label30.Text = "Povolanie:";
            // 
            // editOtecMobil
            // 
            this.editOtecMobil.Location = new System.Drawing.Point(112, 304);
            this.editOtecMobil.Name = "editOtecMobil";
            this.editOtecMobil.Size = new System.Drawing.Size(234, 20);
            this.editOtecMobil.TabIndex = 48;
            this.editOtecMobil.Text = "OtecMobil";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(16, 304);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(88, 16);
            this.label29.TabIndex = 60;
            this.label29.Text = "Mobil:";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(16, 120);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(88, 16);
            this.label28.TabIndex = 59;
            this.label28.Text = "Titul po:";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(16, 48);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(88, 16);
            this.label27.TabIndex = 58;
            this.label27.Text = "Titul pred:";
            // 
            // editOtecPriezvisko
            // 
            this.editOtecPriezvisko.Location = new System.Drawing.Point(112, 96);
            this.editOtecPriezvisko.Name = "editOtecPriezvisko";
            this.editOtecPriezvisko.Size = new System.Drawing.Size(234, 20);
            this.editOtecPriezvisko.TabIndex = 40;
            this.editOtecPriezvisko.Text = "otecPriezvisko";
            this.editOtecPriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(16, 96);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(88, 16);
            this.label25.TabIndex = 57;
            this.label25.Text = "Priezvisko:";
            // 
            // editOtecMeno
            // 
            this.editOtecMeno.Location = new System.Drawing.Point(112, 72);
            this.editOtecMeno.Name = "editOtecMeno";
            this.editOtecMeno.Size = new System.Drawing.Size(234, 20);
            this.editOtecMeno.TabIndex = 39;
            this.editOtecMeno.Text = "editOtecMeno";
            this.editOtecMeno.TextChanged += new System.EventHandler(this.edit_TextChanged);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(16, 72);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(88, 16);
            this.label26.TabIndex = 56;
            this.label26.Text = "Meno:";
            // 
            // editOtecTelPraca
            // 
            this.editOtecTelPraca.Location = new System.Drawing.Point(112, 280);
            this.editOtecTelPraca.Name = "editOtecTelPraca";
            this.editOtecTelPraca.Size = new System.Drawing.Size(234, 20);
            this.editOtecTelPraca.TabIndex = 46;
            this.editOtecTelPraca.Text = "OtecTelPraca";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(16, 280);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(88, 16);
            this.label24.TabIndex = 55;
            this.label24.Text = "Telefón práca:";
            // 
            // editOtecTelDomov
            // 
            this.editOtecTelDomov.Location = new System.Drawing.Point(112, 256);
            this.editOtecTelDomov.Name = "editOtecTelDomov";
            this.editOtecTelDomov.Size = new System.Drawing.Size(234, 20);
            this.editOtecTelDomov.TabIndex = 45;
            this.editOtecTelDomov.Text = "OtecTelDomov";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(16, 256);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(88, 16);
            this.label20.TabIndex = 54;
            this.label20.Text = "Telefón domov:";
            // 
            // editOtecMesto
            // 
            this.editOtecMesto.Location = new System.Drawing.Point(112, 232);
            this.editOtecMesto.Name = "editOtecMesto";
            this.editOtecMesto.Size = new System.Drawing.Size(234, 20);
            this.editOtecMesto.TabIndex = 44;
            this.editOtecMesto.Text = "OtecMesto";
            this.editOtecMesto.TextChanged += new System.EventHandler(edit_TextChanged);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(16, 232);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(88, 16);
            this.label21.TabIndex = 53;
            this.label21.Text = "Mesto:";
            // 
            // editOtecPSC
            // 
            this.editOtecPSC.Location = new System.Drawing.Point(112, 208);
            this.editOtecPSC.Name = "editOtecPSC";
            this.editOtecPSC.Size = new System.Drawing.Size(64, 20);
            this.editOtecPSC.TabIndex = 43;
            this.editOtecPSC.Text = "OtecPSC";
            this.editOtecPSC.TextChanged += new System.EventHandler(this.editPSC_TextChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(16, 208);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(88, 16);
            this.label22.TabIndex = 50;
            this.label22.Text = "PSČ:";
            // 
            // editOtecUlica
            // 
            this.editOtecUlica.Location = new System.Drawing.Point(112, 184);
            this.editOtecUlica.Name = "editOtecUlica";
            this.editOtecUlica.Size = new System.Drawing.Size(234, 20);
            this.editOtecUlica.TabIndex = 42;
            this.editOtecUlica.Text = "UlicaOtec";
            this.editOtecUlica.TextChanged += new System.EventHandler(edit_TextChanged);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(16, 184);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 16);
            this.label23.TabIndex = 47;
            this.label23.Text = "Ulica:";
            // 
            // comboOtecTitulPo
            // 
            comboOtecTitulPo_DesignTimeLayout.LayoutString = resources.GetString("comboOtecTitulPo_DesignTimeLayout.LayoutString");
            this.comboOtecTitulPo.DesignTimeLayout = comboOtecTitulPo_DesignTimeLayout;
            this.comboOtecTitulPo.Location = new System.Drawing.Point(112, 120);
            this.comboOtecTitulPo.Name = "comboOtecTitulPo";
            this.comboOtecTitulPo.SelectedIndex = -1;
            this.comboOtecTitulPo.SelectedItem = null;
            this.comboOtecTitulPo.Size = new System.Drawing.Size(112, 20);
            this.comboOtecTitulPo.TabIndex = 41;
            this.comboOtecTitulPo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // comboOtecTitulPred
            // 
            comboOtecTitulPred_DesignTimeLayout.LayoutString = resources.GetString("comboOtecTitulPred_DesignTimeLayout.LayoutString");
            this.comboOtecTitulPred.DesignTimeLayout = comboOtecTitulPred_DesignTimeLayout;
            this.comboOtecTitulPred.Location = new System.Drawing.Point(112, 48);
            this.comboOtecTitulPred.Name = "comboOtecTitulPred";
            this.comboOtecTitulPred.SelectedIndex = -1;
            this.comboOtecTitulPred.SelectedItem = null;
            this.comboOtecTitulPred.Size = new System.Drawing.Size(112, 20);
            this.comboOtecTitulPred.TabIndex = 38;
            this.comboOtecTitulPred.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // editOtecPosta
            // 
            this.editOtecPosta.Enabled = false;
            this.editOtecPosta.Location = new System.Drawing.Point(235, 208);
            this.editOtecPosta.Name = "editOtecPosta";
            this.editOtecPosta.Size = new System.Drawing.Size(111, 20);
            this.editOtecPosta.TabIndex = 66;
            // 
            // labelOtecPosta
            // 
            this.labelOtecPosta.Location = new System.Drawing.Point(182, 209);
            this.labelOtecPosta.Name = "labelOtecPosta";
            this.labelOtecPosta.Size = new System.Drawing.Size(47, 16);
            this.labelOtecPosta.TabIndex = 65;
            this.labelOtecPosta.Text = "Pošta:";
            this.labelOtecPosta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // controlTabOtec
            // 
            this.Controls.Add(this.editOtecPosta);
            this.Controls.Add(this.labelOtecPosta);
            this.Controls.Add(this.buttonCopyBydlisko);
            this.Controls.Add(this.checkZastupcaOtec);
            this.Controls.Add(this.editOtecZamestnavatel);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.editOtecZamestnanie);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.editOtecPovolanie);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.editOtecMobil);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.editOtecPriezvisko);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.editOtecMeno);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.editOtecTelPraca);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.editOtecTelDomov);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.editOtecMesto);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.editOtecPSC);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.editOtecUlica);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.comboOtecTitulPo);
            this.Controls.Add(this.comboOtecTitulPred);
            this.Name = "controlTabOtec";
            this.Size = new System.Drawing.Size(680, 368);
            ((System.ComponentModel.ISupportInitialize)(this.comboOtecTitulPo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOtecTitulPred)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Any nested CheckedChanged on this control returns early while the flag is set.
        /// </summary>
        private void checkZastupcaOtec_CheckedChanged(object sender, EventArgs e) {

            if (m_bCheckChanging) return;
            m_bCheckChanging = true;

            // The other tab may not exist yet, and then there is nothing to keep opposite.
            if (m_frmStudent.m_controlTabMatka != null)
				m_frmStudent.m_controlTabMatka.setZastupcaMatkaChecked(!checkZastupcaOtec.Checked);

            m_bCheckChanging = false;
        }

        /// <summary>
        /// Copies the four p_domov_* values into the text boxes, and also writes them straight into
        /// the p_otec_domov_* columns. A DBNull source becomes an empty string through ToString.
        /// Setting editOtecPSC.Text raises editPSC_TextChanged, so the Pošta box is refreshed as
        /// well.
        /// </summary>
        private void buttonCopyBydlisko_Click(object sender, EventArgs e) {
            
            editOtecUlica.Text = m_frmStudent.m_DataRow["p_domov_ulica"].ToString();
            editOtecMesto.Text = m_frmStudent.m_DataRow["p_domov_mesto"].ToString();
            editOtecPSC.Text = m_frmStudent.m_DataRow["p_domov_psc"].ToString();
            editOtecTelDomov.Text = m_frmStudent.m_DataRow["p_domov_telefon"].ToString();

            m_frmStudent.m_DataRow["p_otec_domov_ulica"] = editOtecUlica.Text;
            m_frmStudent.m_DataRow["p_otec_domov_mesto"] = editOtecMesto.Text;
            m_frmStudent.m_DataRow["p_otec_domov_psc"] = editOtecPSC.Text;
            m_frmStudent.m_DataRow["p_otec_domov_telefon"] = editOtecTelDomov.Text;

        }

        /// <summary>
        /// Delete on either title combo stores DBNull in that combo's column and blanks the combo.
        /// e.Handled keeps the combo from processing the key further. Other keys and other senders
        /// are ignored.
        /// </summary>
        private void titul_keyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

			if (e.KeyCode == Keys.Delete) {

				String csField = "";
				if (sender == comboOtecTitulPred)   csField = "p_otec_titul_pred";
				if (sender == comboOtecTitulPo)     csField = "p_otec_titul_po";

				if (csField != "") {
					
					MultiColumnCombo combo = (MultiColumnCombo)sender;
					m_frmStudent.m_DataRow[csField] = System.DBNull.Value;
					combo.Value = "";

					e.Handled = true;
				}
			}
        }

        private void SetOtecBindings() {

            if (m_bindingsSet) return;

            // Both combos are filled from cbTitul before BindCombo is called on them.
            m_Form.m_DataManag.FillCombo("", "cbTitul", comboOtecTitulPred);
            m_Form.m_DataManag.FillCombo("", "cbTitul", comboOtecTitulPo);

            comboOtecTitulPred.Tag = "p_pozicia=1";
            comboOtecTitulPo.Tag = "p_pozicia=2";

            // The starting state comes from p_zastupca, but when the other tab exists its checkbox
            // wins, inverted.
            bool b = m_Form.m_DataManag.ZakZastupcaIsOtec(m_frmStudent.m_DataRow["p_zastupca"]);
			if (m_frmStudent.m_controlTabMatka != null)
				b = !m_frmStudent.m_controlTabMatka.checkZastupcaMatka.Checked;

            // The flag keeps this assignment from pushing the value back to the other tab.
            m_bCheckChanging = true;
            checkZastupcaOtec.Checked = b;
            m_bCheckChanging = false;

 			m_frmStudent.BindCombo(comboOtecTitulPred, "p_otec_titul_pred");
			m_frmStudent.BindText(editOtecMeno, "p_otec_meno");
			m_frmStudent.BindText(editOtecPriezvisko, "p_otec_priezvisko");

			m_frmStudent.BindCombo(comboOtecTitulPo, "p_otec_titul_po");
			m_frmStudent.BindText(editOtecUlica, "p_otec_domov_ulica");
			m_frmStudent.BindText(editOtecPSC, "p_otec_domov_psc");
			m_frmStudent.BindText(editOtecMesto, "p_otec_domov_mesto");
			m_frmStudent.BindText(editOtecTelDomov, "p_otec_domov_telefon");
			m_frmStudent.BindText(editOtecTelPraca, "p_otec_prace_telefon");
			m_frmStudent.BindText(editOtecMobil, "p_otec_mobil");

            m_frmStudent.BindText(editOtecPovolanie, "p_otec_povolanie");
			m_frmStudent.BindText(editOtecZamestnanie, "p_otec_zamestnanie");
			m_frmStudent.BindText(editOtecZamestnavatel, "p_otec_zamestnavatel");

		    m_bindingsSet = true;
        }

        /// <summary>
        /// Removes all thirteen bindings made by SetOtecBindings and resets m_bindingsSet.
        /// </summary>
        public void ClearOtecBindings() {

            comboOtecTitulPred.DataBindings.Clear();
            editOtecMeno.DataBindings.Clear();
            editOtecPriezvisko.DataBindings.Clear();
            comboOtecTitulPo.DataBindings.Clear();
            editOtecUlica.DataBindings.Clear();
            editOtecPSC.DataBindings.Clear();
            editOtecMesto.DataBindings.Clear();
            editOtecTelDomov.DataBindings.Clear();
            editOtecTelPraca.DataBindings.Clear();
            editOtecMobil.DataBindings.Clear();
            editOtecPovolanie.DataBindings.Clear();
            editOtecZamestnanie.DataBindings.Clear();
            editOtecZamestnavatel.DataBindings.Clear();
            m_bindingsSet = false;
        }
        /// <summary>
        /// Sets the checkbox for the other tab without triggering a sync back to it.
        /// </summary>
        public void setZastupcaOtecChecked(bool check) {
			
			m_bCheckChanging = true;
			checkZastupcaOtec.Checked = check;
			m_bCheckChanging = false;
		}
		/// <summary>
		/// Binds the controls only on first show, or again after ClearOtecBindings.
		/// </summary>
		public void ShowTabOtec() {

			if (!m_bindingsSet) {
				SetOtecBindings();
			}
		}
        /// <summary>
        /// When the text is exactly one character it is uppercased and the caret is moved after it.
        /// For example, typing "k" into an empty box gives "K". Longer text, whether typed or
        /// pasted, is left as it is.
        /// </summary>
        private void edit_TextChanged(object sender, EventArgs e) {
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Length == 1) {
                textBox.Text = textBox.Text.ToUpper();
                textBox.Select(1, 0);
            }
        }
        /// <summary>
        /// Runs on every change of the PSČ text, including changes from binding and from
        /// buttonCopyBydlisko_Click. With no match the Pošta box is cleared; otherwise it shows the
        /// match's Nazov.
        /// </summary>
        private void editPSC_TextChanged(object sender, EventArgs e) {
            PostaPosta posta = PostaPosta.NajdiPodlaPSC(editOtecPSC.Text);
            if (posta == null) {
                editOtecPosta.Text = "";
            } else {
                editOtecPosta.Text = posta.Nazov;
            }
        }
        
	}
}

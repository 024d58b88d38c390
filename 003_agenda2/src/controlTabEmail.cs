/*
 * Edits the e-mail, school-website login, ID card, ISIC/chip card and sibling data of one student
 * on a tab inside the owning student form. The first ShowTabEmail call runs SetEmailBindings,
 * which binds the text boxes to the student's data rows and builds the sibling list. After that,
 * the tab keeps its state until ClearEmailBindings is called. ValidateControlsEx writes the
 * checkbox and chip-card values back, checks the password and login, and then mirrors sibling
 * changes into every linked sibling's own record. The sibling rows are built at run time by
 * copying the hidden template label and delete button.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlTabEmail.
	/// </summary>
	public class controlTabEmail : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owning student form and its main form; all data rows and the data set are reached
		/// through them.
		/// </summary>
		MainForm m_Form;
		frmStudent m_frmStudent;
		/// <summary>
		/// True while bindings are active; stops SetEmailBindings from binding twice and is reset
		/// by ClearEmailBindings.
		/// </summary>
		bool m_bindingsSet;
        /// <summary>
        /// Set by the password box's TextChanged handler; the password quality check runs only when
        /// it is true.
        /// </summary>
        bool m_bHesloZmenene;
        /// <summary>
        /// Working copy of the sibling list; it is written back to p_surodenci only in
        /// VyriesitSurodencov.
        /// </summary>
        SurodenciSkupina m_surodenciSkupina;
        /// <summary>
        /// Run-time sibling labels and delete buttons, kept in matching order so SurodenciRedraw
        /// can remove and dispose them.
        /// </summary>
        List<Label> m_surodenciLabel;
        List<Button> m_surodenciBtnDel;

        private System.Windows.Forms.Label labelMailPoznamka;
		private System.Windows.Forms.TextBox editMailRodicia;
		private System.Windows.Forms.TextBox editMail;
		private System.Windows.Forms.Label labelEmailRodicia;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.Label labelWwwLogin;
		private System.Windows.Forms.Label labelWwwHeslo;
		private System.Windows.Forms.TextBox editwwwlogin;
		private System.Windows.Forms.TextBox editwwwheslo;
		private System.Windows.Forms.GroupBox groupEmail;
		private System.Windows.Forms.GroupBox groupCymezaLogin;
        private CheckBox checkIbaInicialky;
        private GroupBox groupBoxISIC;
        private Button btnISICzmaz;
        private Label labelISICplatnostDo;
        private Label labelISICcislo;
        private TextBox editCisloKarty;
        private Label labelIC;
        private Label labelICpopis;
        private System.ComponentModel.Container components = null;
		private Button btnISICdetail;
        private Button btnISICprolongacia;
        private Button btnISICduplikat;
        private Button btnISICreklamacia;
        private GroupBox groupCipovaKarta;
        private TextBox editMailMatka;
        private Label labelEmailMatka;
        private TextBox editMailOtec;
        private Label labelEmailOtec;
        private GroupBox groupSurodenci;
        private Button btnSurodenecDel;
        private Label labelSurodenec;
        private Button btnSurodenecPridaj;
        private controlKartyCisla kartyCisla;

        /// <summary>
        /// Expects aFrmStudent.m_Form to be set already, because the card-number control is
        /// initialised with it.
        /// </summary>
        public controlTabEmail(frmStudent aFrmStudent)
        {
            m_frmStudent = aFrmStudent;
            m_Form = m_frmStudent.m_Form;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // All four ISIC buttons share one handler, which tells them apart by sender.
            btnISICdetail.Click += new EventHandler(btnISICbutton_Click);
            btnISICprolongacia.Click += new EventHandler(btnISICbutton_Click);
            btnISICduplikat.Click += new EventHandler(btnISICbutton_Click);
            btnISICreklamacia.Click += new EventHandler(btnISICbutton_Click);
            // Initial visibility only; ShowISICdata resets these buttons from user rights once
            // bindings are set.
            btnISICdetail.Visible = MainForm.m_povolitIsicCymezaOrg;
            btnISICprolongacia.Visible = MainForm.m_povolitIsicCymezaOrg;
            btnISICduplikat.Visible = MainForm.m_povolitIsicCymezaOrg;
            btnISICreklamacia.Visible = MainForm.m_povolitIsicCymezaOrg;

            kartyCisla.Init(m_Form);
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Bindings are cleared before the handlers are unhooked, so no bound control keeps a
			// link to the data rows after disposal.
			if( disposing )
			{
                ClearEmailBindings();

                editMailRodicia.Validating -= new System.ComponentModel.CancelEventHandler(editMail_Validating);
                editMail.Validating -= new System.ComponentModel.CancelEventHandler(editMail_Validating);
                editwwwheslo.TextChanged -= new EventHandler(editwwwheslo_TextChanged);
                btnISICdetail.Click -= new EventHandler(btnISICbutton_Click);
                btnISICprolongacia.Click -= new EventHandler(btnISICbutton_Click);
                btnISICduplikat.Click -= new EventHandler(btnISICbutton_Click);
                btnISICreklamacia.Click -= new EventHandler(btnISICbutton_Click);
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
            this.labelMailPoznamka = new System.Windows.Forms.Label();
            this.editMailRodicia = new System.Windows.Forms.TextBox();
            this.editMail = new System.Windows.Forms.TextBox();
            this.labelEmailRodicia = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.editwwwlogin = new System.Windows.Forms.TextBox();
            this.labelWwwLogin = new System.Windows.Forms.Label();
            this.editwwwheslo = new System.Windows.Forms.TextBox();
            this.labelWwwHeslo = new System.Windows.Forms.Label();
            this.groupEmail = new System.Windows.Forms.GroupBox();
            this.editMailMatka = new System.Windows.Forms.TextBox();
            this.labelEmailMatka = new System.Windows.Forms.Label();
            this.editMailOtec = new System.Windows.Forms.TextBox();
            this.labelEmailOtec = new System.Windows.Forms.Label();
            this.groupCymezaLogin = new System.Windows.Forms.GroupBox();
            this.checkIbaInicialky = new System.Windows.Forms.CheckBox();
            this.groupBoxISIC = new System.Windows.Forms.GroupBox();
            this.btnISICzmaz = new System.Windows.Forms.Button();
            this.labelISICplatnostDo = new System.Windows.Forms.Label();
            this.labelISICcislo = new System.Windows.Forms.Label();
            this.btnISICdetail = new System.Windows.Forms.Button();
            this.btnISICprolongacia = new System.Windows.Forms.Button();
            this.btnISICduplikat = new System.Windows.Forms.Button();
            this.btnISICreklamacia = new System.Windows.Forms.Button();
            this.editCisloKarty = new System.Windows.Forms.TextBox();
            this.labelIC = new System.Windows.Forms.Label();
            this.labelICpopis = new System.Windows.Forms.Label();
            this.groupCipovaKarta = new System.Windows.Forms.GroupBox();
            this.kartyCisla = new agenda2.controlKartyCisla();
            this.groupSurodenci = new System.Windows.Forms.GroupBox();
            this.btnSurodenecPridaj = new System.Windows.Forms.Button();
            this.labelSurodenec = new System.Windows.Forms.Label();
            this.btnSurodenecDel = new System.Windows.Forms.Button();
            this.groupEmail.SuspendLayout();
            this.groupCymezaLogin.SuspendLayout();
            this.groupBoxISIC.SuspendLayout();
            this.groupCipovaKarta.SuspendLayout();
            this.groupSurodenci.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMailPoznamka
            // 
            this.labelMailPoznamka.Location = new System.Drawing.Point(16, 125);
            this.labelMailPoznamka.Name = "labelMailPoznamka";
            this.labelMailPoznamka.Size = new System.Drawing.Size(360, 19);
            this.labelMailPoznamka.TabIndex = 13;
            this.labelMailPoznamka.Text = "Pozn.: Môžete uviesť aj viac adries, oddeľte ich prosím čiarkou.";
            this.labelMailPoznamka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editMailRodicia
            // 
            this.editMailRodicia.Enabled = false;
            this.editMailRodicia.Location = new System.Drawing.Point(120, 47);
            this.editMailRodicia.Name = "editMailRodicia";
            this.editMailRodicia.Size = new System.Drawing.Size(256, 20);
            this.editMailRodicia.TabIndex = 12;
            this.editMailRodicia.Validating += new System.ComponentModel.CancelEventHandler(this.editMail_Validating);
            // 
            // editMail
            // 
            this.editMail.Location = new System.Drawing.Point(120, 22);
            this.editMail.Name = "editMail";
            this.editMail.Size = new System.Drawing.Size(256, 20);
            this.editMail.TabIndex = 11;
            this.editMail.Validating += new System.ComponentModel.CancelEventHandler(this.editMail_Validating);
            // 
            // labelEmailRodicia
            // 
            this.labelEmailRodicia.Location = new System.Drawing.Point(16, 49);
            this.labelEmailRodicia.Name = "labelEmailRodicia";
            this.labelEmailRodicia.Size = new System.Drawing.Size(96, 16);
            this.labelEmailRodicia.TabIndex = 10;
            this.labelEmailRodicia.Text = "E-mail na rodičov:";
            this.labelEmailRodicia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new System.Drawing.Point(16, 24);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(96, 16);
            this.labelEmail.TabIndex = 9;
            this.labelEmail.Text = "E-mail študenta:";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editwwwlogin
            // 
            this.editwwwlogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editwwwlogin.Location = new System.Drawing.Point(160, 24);
            this.editwwwlogin.Name = "editwwwlogin";
            this.editwwwlogin.Size = new System.Drawing.Size(229, 20);
            this.editwwwlogin.TabIndex = 15;
            // 
            // labelWwwLogin
            // 
            this.labelWwwLogin.Location = new System.Drawing.Point(16, 24);
            this.labelWwwLogin.Name = "labelWwwLogin";
            this.labelWwwLogin.Size = new System.Drawing.Size(136, 16);
            this.labelWwwLogin.TabIndex = 14;
            this.labelWwwLogin.Text = "Prihlasovacie meno:";
            // 
            // editwwwheslo
            // 
            this.editwwwheslo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editwwwheslo.Location = new System.Drawing.Point(160, 48);
            this.editwwwheslo.Name = "editwwwheslo";
            this.editwwwheslo.Size = new System.Drawing.Size(229, 20);
            this.editwwwheslo.TabIndex = 17;
            this.editwwwheslo.TextChanged += new System.EventHandler(this.editwwwheslo_TextChanged);
            // 
            // labelWwwHeslo
            // 
            this.labelWwwHeslo.Location = new System.Drawing.Point(16, 48);
            this.labelWwwHeslo.Name = "labelWwwHeslo";
            this.labelWwwHeslo.Size = new System.Drawing.Size(136, 16);
            this.labelWwwHeslo.TabIndex = 16;
            this.labelWwwHeslo.Text = "Prihlasovacie heslo:";
            // 
            // groupEmail
            // 
            this.groupEmail.Controls.Add(this.editMailMatka);
            this.groupEmail.Controls.Add(this.labelEmailMatka);
            this.groupEmail.Controls.Add(this.editMailOtec);
            this.groupEmail.Controls.Add(this.labelEmailOtec);
            this.groupEmail.Controls.Add(this.labelMailPoznamka);
            this.groupEmail.Controls.Add(this.editMailRodicia);
            this.groupEmail.Controls.Add(this.editMail);
            this.groupEmail.Controls.Add(this.labelEmailRodicia);
            this.groupEmail.Controls.Add(this.labelEmail);
            this.groupEmail.Location = new System.Drawing.Point(16, 8);
            this.groupEmail.Name = "groupEmail";
            this.groupEmail.Size = new System.Drawing.Size(400, 149);
            this.groupEmail.TabIndex = 18;
            this.groupEmail.TabStop = false;
            this.groupEmail.Text = "E-mailové spojenie";
            // 
            // editMailMatka
            // 
            this.editMailMatka.Location = new System.Drawing.Point(120, 97);
            this.editMailMatka.Name = "editMailMatka";
            this.editMailMatka.Size = new System.Drawing.Size(256, 20);
            this.editMailMatka.TabIndex = 17;
            // 
            // labelEmailMatka
            // 
            this.labelEmailMatka.Location = new System.Drawing.Point(16, 99);
            this.labelEmailMatka.Name = "labelEmailMatka";
            this.labelEmailMatka.Size = new System.Drawing.Size(96, 16);
            this.labelEmailMatka.TabIndex = 16;
            this.labelEmailMatka.Text = "E-mail matky:";
            this.labelEmailMatka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editMailOtec
            // 
            this.editMailOtec.Location = new System.Drawing.Point(120, 72);
            this.editMailOtec.Name = "editMailOtec";
            this.editMailOtec.Size = new System.Drawing.Size(256, 20);
            this.editMailOtec.TabIndex = 15;
            // 
            // labelEmailOtec
            // 
            this.labelEmailOtec.Location = new System.Drawing.Point(16, 74);
            this.labelEmailOtec.Name = "labelEmailOtec";
            this.labelEmailOtec.Size = new System.Drawing.Size(96, 16);
            this.labelEmailOtec.TabIndex = 14;
            this.labelEmailOtec.Text = "E-mail otca:";
            this.labelEmailOtec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupCymezaLogin
            // 
            this.groupCymezaLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupCymezaLogin.Controls.Add(this.checkIbaInicialky);
            this.groupCymezaLogin.Controls.Add(this.editwwwlogin);
            this.groupCymezaLogin.Controls.Add(this.labelWwwHeslo);
            this.groupCymezaLogin.Controls.Add(this.editwwwheslo);
            this.groupCymezaLogin.Controls.Add(this.labelWwwLogin);
            this.groupCymezaLogin.Location = new System.Drawing.Point(16, 163);
            this.groupCymezaLogin.Name = "groupCymezaLogin";
            this.groupCymezaLogin.Size = new System.Drawing.Size(400, 111);
            this.groupCymezaLogin.TabIndex = 19;
            this.groupCymezaLogin.TabStop = false;
            this.groupCymezaLogin.Text = "Školské www stránky";
            // 
            // checkIbaInicialky
            // 
            this.checkIbaInicialky.Location = new System.Drawing.Point(24, 72);
            this.checkIbaInicialky.Name = "checkIbaInicialky";
            this.checkIbaInicialky.Size = new System.Drawing.Size(365, 35);
            this.checkIbaInicialky.TabIndex = 18;
            this.checkIbaInicialky.Text = "Na www stránke zobrazovať tomuto žiakovi iba iniciálky - nechce mať zobrazené celé" +
    " meno";
            // 
            // groupBoxISIC
            // 
            this.groupBoxISIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxISIC.Controls.Add(this.btnISICzmaz);
            this.groupBoxISIC.Controls.Add(this.labelISICplatnostDo);
            this.groupBoxISIC.Controls.Add(this.labelISICcislo);
            this.groupBoxISIC.Controls.Add(this.btnISICdetail);
            this.groupBoxISIC.Controls.Add(this.btnISICprolongacia);
            this.groupBoxISIC.Controls.Add(this.btnISICduplikat);
            this.groupBoxISIC.Controls.Add(this.btnISICreklamacia);
            this.groupBoxISIC.Location = new System.Drawing.Point(16, 337);
            this.groupBoxISIC.Name = "groupBoxISIC";
            this.groupBoxISIC.Size = new System.Drawing.Size(400, 72);
            this.groupBoxISIC.TabIndex = 133;
            this.groupBoxISIC.TabStop = false;
            this.groupBoxISIC.Text = "ISIC";
            // 
            // btnISICzmaz
            // 
            this.btnISICzmaz.Location = new System.Drawing.Point(192, 40);
            this.btnISICzmaz.Name = "btnISICzmaz";
            this.btnISICzmaz.Size = new System.Drawing.Size(48, 23);
            this.btnISICzmaz.TabIndex = 3;
            this.btnISICzmaz.Text = "Zmaž";
            this.btnISICzmaz.Visible = false;
            // 
            // labelISICplatnostDo
            // 
            this.labelISICplatnostDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelISICplatnostDo.Location = new System.Drawing.Point(8, 44);
            this.labelISICplatnostDo.Name = "labelISICplatnostDo";
            this.labelISICplatnostDo.Size = new System.Drawing.Size(192, 16);
            this.labelISICplatnostDo.TabIndex = 2;
            this.labelISICplatnostDo.Text = "Platnosť do: ";
            this.labelISICplatnostDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelISICcislo
            // 
            this.labelISICcislo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelISICcislo.Location = new System.Drawing.Point(8, 20);
            this.labelISICcislo.Name = "labelISICcislo";
            this.labelISICcislo.Size = new System.Drawing.Size(232, 16);
            this.labelISICcislo.TabIndex = 0;
            this.labelISICcislo.Text = "Číslo: ";
            this.labelISICcislo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnISICdetail
            // 
            this.btnISICdetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnISICdetail.Location = new System.Drawing.Point(248, 16);
            this.btnISICdetail.Name = "btnISICdetail";
            this.btnISICdetail.Size = new System.Drawing.Size(144, 23);
            this.btnISICdetail.TabIndex = 3;
            this.btnISICdetail.Text = "Práca s kartou ...";
            this.btnISICdetail.Visible = false;
            // 
            // btnISICprolongacia
            // 
            this.btnISICprolongacia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnISICprolongacia.Location = new System.Drawing.Point(320, 16);
            this.btnISICprolongacia.Name = "btnISICprolongacia";
            this.btnISICprolongacia.Size = new System.Drawing.Size(72, 23);
            this.btnISICprolongacia.TabIndex = 3;
            this.btnISICprolongacia.Text = "Prolongácia";
            this.btnISICprolongacia.Visible = false;
            // 
            // btnISICduplikat
            // 
            this.btnISICduplikat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnISICduplikat.Location = new System.Drawing.Point(248, 40);
            this.btnISICduplikat.Name = "btnISICduplikat";
            this.btnISICduplikat.Size = new System.Drawing.Size(72, 23);
            this.btnISICduplikat.TabIndex = 3;
            this.btnISICduplikat.Text = "Duplikát";
            this.btnISICduplikat.Visible = false;
            // 
            // btnISICreklamacia
            // 
            this.btnISICreklamacia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnISICreklamacia.Location = new System.Drawing.Point(320, 40);
            this.btnISICreklamacia.Name = "btnISICreklamacia";
            this.btnISICreklamacia.Size = new System.Drawing.Size(72, 23);
            this.btnISICreklamacia.TabIndex = 3;
            this.btnISICreklamacia.Text = "Reklamácia";
            this.btnISICreklamacia.Visible = false;
            // 
            // editCisloKarty
            // 
            this.editCisloKarty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editCisloKarty.Location = new System.Drawing.Point(72, 282);
            this.editCisloKarty.Name = "editCisloKarty";
            this.editCisloKarty.Size = new System.Drawing.Size(176, 20);
            this.editCisloKarty.TabIndex = 131;
            // 
            // labelIC
            // 
            this.labelIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelIC.Location = new System.Drawing.Point(24, 282);
            this.labelIC.Name = "labelIC";
            this.labelIC.Size = new System.Drawing.Size(40, 16);
            this.labelIC.TabIndex = 132;
            this.labelIC.Text = "IČ:";
            this.labelIC.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelICpopis
            // 
            this.labelICpopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelICpopis.Location = new System.Drawing.Point(24, 305);
            this.labelICpopis.Name = "labelICpopis";
            this.labelICpopis.Size = new System.Drawing.Size(338, 32);
            this.labelICpopis.TabIndex = 136;
            this.labelICpopis.Text = "Identifikačné číslo je unikátne číslo žiaka, tlačí sa na žiacky preukaz (aj ako či" +
    "arový kód)";
            this.labelICpopis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupCipovaKarta
            // 
            this.groupCipovaKarta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupCipovaKarta.Controls.Add(this.kartyCisla);
            this.groupCipovaKarta.Location = new System.Drawing.Point(427, 276);
            this.groupCipovaKarta.Name = "groupCipovaKarta";
            this.groupCipovaKarta.Size = new System.Drawing.Size(291, 133);
            this.groupCipovaKarta.TabIndex = 138;
            this.groupCipovaKarta.TabStop = false;
            this.groupCipovaKarta.Text = "Čipové karty";
            this.groupCipovaKarta.Visible = false;
            // 
            // kartyCisla
            // 
            this.kartyCisla.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kartyCisla.Location = new System.Drawing.Point(6, 16);
            this.kartyCisla.Name = "kartyCisla";
            this.kartyCisla.Size = new System.Drawing.Size(279, 108);
            this.kartyCisla.TabIndex = 138;
            // 
            // groupSurodenci
            // 
            this.groupSurodenci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSurodenci.Controls.Add(this.btnSurodenecPridaj);
            this.groupSurodenci.Controls.Add(this.labelSurodenec);
            this.groupSurodenci.Controls.Add(this.btnSurodenecDel);
            this.groupSurodenci.Location = new System.Drawing.Point(427, 8);
            this.groupSurodenci.Name = "groupSurodenci";
            this.groupSurodenci.Size = new System.Drawing.Size(291, 266);
            this.groupSurodenci.TabIndex = 139;
            this.groupSurodenci.TabStop = false;
            this.groupSurodenci.Text = "Súrodenci";
            // 
            // btnSurodenecPridaj
            // 
            this.btnSurodenecPridaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSurodenecPridaj.Location = new System.Drawing.Point(23, 234);
            this.btnSurodenecPridaj.Name = "btnSurodenecPridaj";
            this.btnSurodenecPridaj.Size = new System.Drawing.Size(246, 23);
            this.btnSurodenecPridaj.TabIndex = 2;
            this.btnSurodenecPridaj.Text = "Pridať súrodenca ...";
            this.btnSurodenecPridaj.UseVisualStyleBackColor = true;
            this.btnSurodenecPridaj.Click += new System.EventHandler(this.btnSurodenecPridaj_Click);
            // 
            // labelSurodenec
            // 
            this.labelSurodenec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSurodenec.Location = new System.Drawing.Point(20, 26);
            this.labelSurodenec.Name = "labelSurodenec";
            this.labelSurodenec.Size = new System.Drawing.Size(222, 23);
            this.labelSurodenec.TabIndex = 1;
            this.labelSurodenec.Text = "1.";
            this.labelSurodenec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSurodenec.Visible = false;
            // 
            // btnSurodenecDel
            // 
            this.btnSurodenecDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSurodenecDel.Location = new System.Drawing.Point(248, 27);
            this.btnSurodenecDel.Name = "btnSurodenecDel";
            this.btnSurodenecDel.Size = new System.Drawing.Size(21, 21);
            this.btnSurodenecDel.TabIndex = 0;
            this.btnSurodenecDel.Text = "X";
            this.btnSurodenecDel.UseVisualStyleBackColor = true;
            this.btnSurodenecDel.Visible = false;
            // 
            // controlTabEmail
            // 
            this.Controls.Add(this.groupSurodenci);
            this.Controls.Add(this.groupCipovaKarta);
            this.Controls.Add(this.labelICpopis);
            this.Controls.Add(this.groupBoxISIC);
            this.Controls.Add(this.editCisloKarty);
            this.Controls.Add(this.labelIC);
            this.Controls.Add(this.groupCymezaLogin);
            this.Controls.Add(this.groupEmail);
            this.Name = "controlTabEmail";
            this.Size = new System.Drawing.Size(736, 421);
            this.groupEmail.ResumeLayout(false);
            this.groupEmail.PerformLayout();
            this.groupCymezaLogin.ResumeLayout(false);
            this.groupCymezaLogin.PerformLayout();
            this.groupBoxISIC.ResumeLayout(false);
            this.groupCipovaKarta.ResumeLayout(false);
            this.groupSurodenci.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Binding order matters: the extra and global rows are prepared before anything reads or
        /// binds them, and ShowISICdata and the card data need both rows.
        /// </summary>
        private void SetEmailBindings()
		{
			if( m_bindingsSet )
				return;

			m_frmStudent.BindText( editMail, "p_mail" );
			m_frmStudent.BindText( editMailRodicia, "p_mailRodicia" );
            m_frmStudent.BindText(editMailOtec, "p_otec_email");
            m_frmStudent.BindText(editMailMatka, "p_matka_email");
			// The parents' e-mail box is disabled in the designer and is enabled only when that
			// field already holds a non-blank value.
			if( m_frmStudent.m_DataRow[ "p_mailRodicia" ].ToString().Trim() != "" )
				editMailRodicia.Enabled = true;

            m_frmStudent.PrepareStudentExtraRow();
            m_frmStudent.BindText( editwwwlogin, m_frmStudent.m_DataRowStudentExtra, "p_www_login", "StudentExtra" );
            m_frmStudent.BindText( editwwwheslo, m_frmStudent.m_DataRowStudentExtra, "p_www_heslo", "StudentExtra" );
            // A DBNull or a value of 0 leaves the checkbox unchecked; any positive value checks
            // it.
            if (m_frmStudent.m_DataRowStudentExtra["p_www_inicialky"] != System.DBNull.Value && (int)m_frmStudent.m_DataRowStudentExtra["p_www_inicialky"] > 0)
                checkIbaInicialky.Checked = true;
            else
                checkIbaInicialky.Checked = false;

            m_frmStudent.PrepareStudentGlobalRow();
            m_frmStudent.BindText(editCisloKarty, m_frmStudent.m_DataRowStudentGlobal, "p_cislo_karty", "StudentGlobal");

            // Rebuilds the sibling list from the stored string, fills in the details from the main
            // form, and draws the rows.
            m_surodenciSkupina = new SurodenciSkupina(m_frmStudent.m_DataRowStudentGlobal["p_surodenci"].ToString());
            m_surodenciSkupina.AutoFillFrom(m_Form);
            SurodenciRedraw();

            // Without this registration flag the initials option stays visible but cannot be
            // changed.
            if (!MainForm.m_reg2008cached)
            {
                checkIbaInicialky.Enabled = false;
            }

            ShowISICdata();

            // The second argument is true when the ISIC number text is non-empty.
            KartyCisla data = KartyCisla.InitFromString(
                m_frmStudent.m_DataRowStudentGlobal["p_cislo_cipu"].ToString(),
                m_frmStudent.m_DataRowStudentExtra["p_isic_cislo"].ToString() != "");
            kartyCisla.Data = data;

            // Clears any password change flagged while the bound text was being loaded, so only
            // later user edits trigger the quality check.
            m_bHesloZmenene = false;

            m_bindingsSet = true;
		}

		/// <summary>
		/// Also resets the static card-reader listening state, so the reader stops writing into a
		/// text box on this tab.
		/// </summary>
		public void ClearEmailBindings()
		{
			editMail.DataBindings.Clear();
			editMailRodicia.DataBindings.Clear();
            editMailOtec.DataBindings.Clear();
            editMailMatka.DataBindings.Clear();
            editwwwlogin.DataBindings.Clear();
			editwwwheslo.DataBindings.Clear();
            editCisloKarty.DataBindings.Clear();
			m_bindingsSet = false;
            frmKartaCislo.m_pocuvajCitacku = false;
            frmKartaCislo.m_pocuvajCitackuTextBox = null;
        }

        /// <summary>
        /// Keeps sibling links two-way: siblings removed from this student also lose this student
        /// from their own lists, and each school sibling gets this student plus the rest of the
        /// group.
        /// </summary>
        void VyriesitSurodencov()
        {
            // vyupdatovat zmenene suroencia
            // Nacitajme si povodne surodencie
            SurodenciSkupina povodnaSkupina = new SurodenciSkupina(m_frmStudent.m_DataRowStudentGlobal["p_surodenci"].ToString());
            // Nechajme ich aby sa zapisali do datasetu
            if (m_surodenciSkupina != null)
            {
                // The row is written only when the string differs, so an unchanged list does not
                // mark the row as modified.
                String data = m_surodenciSkupina.SaveString();
                if (m_frmStudent.m_DataRowStudentGlobal["p_surodenci"].ToString() != data)
                    m_frmStudent.m_DataRowStudentGlobal["p_surodenci"] = data;
            }

            // Skontrolujme, či boli zmenené
            if (m_surodenciSkupina != null && povodnaSkupina.SaveString() != m_surodenciSkupina.SaveString())
            {
                // Tí čo boli doteraz uložení ale je medzi nimi rozdiel
                for (int i = 0; i < povodnaSkupina.Pocet; i++)
                {
                    // Only school siblings have their own records to update; other siblings exist
                    // only in this string.
                    if (povodnaSkupina.Get(i).JeZoSkoly)
                    {
                        int povodnaSurodenecID = povodnaSkupina.Get(i).StudentID;
                        bool zostavaSurodencom = false;
                        if (m_surodenciSkupina != null)
                            if (m_surodenciSkupina.Najdi(povodnaSurodenecID) != null)
                                zostavaSurodencom = true;
                        // tí čo odpali
                        if (!zostavaSurodencom)
                        {
                            // Every StudentGlobal row for that student is updated, one for each
                            // copy (Kopia).
                            MainDataSet.StudentGlobalRow[] vsetkyUdajeZiaka = (MainDataSet.StudentGlobalRow[])
                                m_Form.GetDataSet().StudentGlobal.Select("StudentID=" + povodnaSurodenecID);
                            foreach (MainDataSet.StudentGlobalRow udajeZiaka in vsetkyUdajeZiaka)
                            {
                                SurodenciSkupina surodenciZiaka = new SurodenciSkupina(udajeZiaka["p_surodenci"].ToString());
                                // This student is looked up by StudentID in the dropped sibling's
                                // list and removed; the row is saved only if a match was found.
                                Surodenec bratZiaka = surodenciZiaka.Najdi((int)m_frmStudent.m_DataRow["StudentID"]);
                                if (bratZiaka != null)
                                {
                                    surodenciZiaka.Remove(bratZiaka);
                                    udajeZiaka.p_surodenci = surodenciZiaka.SaveString();
                                    m_Form.m_DataManag.UpdateDataRowSimple(udajeZiaka);
                                }
                            }
                        }
                    }
                }
                // Tí čo sú pridaní/zmenení
                if (m_surodenciSkupina != null)
                {
                    // The index i is reused below to skip the sibling whose own list is being
                    // rebuilt.
                    for (int i = 0; i < m_surodenciSkupina.Pocet; i++)
                    {
                        if (m_surodenciSkupina.Get(i).JeZoSkoly)
                        {
                            int novySurodenecID = m_surodenciSkupina.Get(i).StudentID;
                            // Only the sibling's Student rows in the current school year are
                            // updated.
                            MainDataSet.StudentRow[] vsetkyUdajeZiaka = (MainDataSet.StudentRow[])
                                m_Form.GetDataSet().Student.Select("StudentID=" + novySurodenecID + " and YearID=" + m_Form.m_CurrentYear);
                            foreach (MainDataSet.StudentRow udajeZiaka in vsetkyUdajeZiaka)
                            {
                                bool bolaZiadostZmenena = false;

                                MainDataSet.StudentGlobalRow udajeGlobalneZiaka =
                                    m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(udajeZiaka.StudentID, udajeZiaka.Kopia);
                                // A sibling with no global row gets a new one with the same
                                // StudentID and Kopia, and it is marked for saving.
                                if (udajeGlobalneZiaka == null)
                                {
                                    udajeGlobalneZiaka = m_Form.GetDataSet().StudentGlobal.NewStudentGlobalRow();
                                    udajeGlobalneZiaka.StudentID = udajeZiaka.StudentID;
                                    udajeGlobalneZiaka.Kopia = udajeZiaka.Kopia;
                                    m_Form.GetDataSet().StudentGlobal.AddStudentGlobalRow(udajeGlobalneZiaka);
                                    bolaZiadostZmenena = true;
                                }

                                SurodenciSkupina surodenciZiaka = new SurodenciSkupina(udajeGlobalneZiaka["p_surodenci"].ToString());
                                Surodenec bratZiaka = surodenciZiaka.Najdi((int)m_frmStudent.m_DataRow["StudentID"]);
                                if (bratZiaka == null)
                                {
                                    // This student is added to the sibling's list with placeholder
                                    // values, and AutoFillFrom fills in the details.
                                    bratZiaka = new Surodenec((int)m_frmStudent.m_DataRow["StudentID"], "", 0, 0);
                                    bratZiaka.AutoFillFrom(m_Form);
                                    surodenciZiaka.Pridaj(bratZiaka);
                                    bolaZiadostZmenena = true;
                                }
                                // odstranit surodencov, ktori nie su zo skoly
                                for (int s = surodenciZiaka.Pocet - 1; s >= 0; s--)
                                {
                                    // All non-school entries are dropped and then re-added from
                                    // this student's group below; the loop runs backwards so
                                    // removals do not shift unvisited indexes.
                                    if (!surodenciZiaka.Get(s).JeZoSkoly)
                                    {
                                        surodenciZiaka.Remove(s);
                                        bolaZiadostZmenena = true;
                                    }
                                }

                                // kazdy kto nie je tym v ktorom pracujem je k nemu/nej doplneny
                                for (int s = 0; s < m_surodenciSkupina.Pocet; s++)
                                {
                                    // Example: with group [B (school), X (not school)], B's list
                                    // ends as this student plus X, and B is never added to its own
                                    // list.
                                    if (s != i)
                                    {
                                        if (m_surodenciSkupina.Get(s).JeZoSkoly)
                                        {
                                            // School siblings are added only when missing.
                                            // Non-school ones are always added, which is safe
                                            // because they were all removed above.
                                            if (surodenciZiaka.Najdi(m_surodenciSkupina.Get(s).StudentID) == null)
                                            {
                                                surodenciZiaka.Pridaj(m_surodenciSkupina.Get(s));
                                                bolaZiadostZmenena = true;
                                            }
                                        }
                                        else
                                        {
                                            surodenciZiaka.Pridaj(m_surodenciSkupina.Get(s));
                                            bolaZiadostZmenena = true;
                                        }
                                    }
                                }

                                // Ak ziaka bolo potrebne zmenit

                                if (bolaZiadostZmenena)// je medzi nimi rozdiel
                                {
                                    // The sibling's row is saved only when something in its list
                                    // changed.
                                    udajeGlobalneZiaka.p_surodenci = surodenciZiaka.SaveString();
                                    m_Form.m_DataManag.UpdateDataRowSimple(udajeGlobalneZiaka);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and focuses the offending box when a check fails. The initials flag and
        /// chip-card string are written before the checks, so they stay written even when false is
        /// returned.
        /// </summary>
        public bool ValidateControlsEx()
		{
            m_frmStudent.PrepareStudentExtraRow();

            // When unchecked, the field is set to 0 only if it already had a value; a DBNull stays
            // DBNull.
            if (checkIbaInicialky.Checked)
                m_frmStudent.m_DataRowStudentExtra["p_www_inicialky"] = 1;
            else if (m_frmStudent.m_DataRowStudentExtra["p_www_inicialky"] != System.DBNull.Value)
                m_frmStudent.m_DataRowStudentExtra["p_www_inicialky"] = 0;

            KartyCisla data = kartyCisla.Data;
            if (data.SaveString() != m_frmStudent.m_DataRowStudentGlobal["p_cislo_cipu"].ToString())
                m_frmStudent.m_DataRowStudentGlobal["p_cislo_cipu"] = data.SaveString() ;

            // The quality check runs only for a changed, non-empty password and only for users
            // with the ALL right; a score below 0.5 is rejected.
            if (m_bHesloZmenene &&
                m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                if ((editwwwheslo.Text != "") && (DataCheck.SkontrolujKvalituHesla(editwwwlogin.Text, editwwwheslo.Text) < 0.5))
                {
                    evberaMessageBox.Show(m_frmStudent, "Heslo na prihlasovanie na školské www stránky je nedostatočné." +
                        " Zvoľte prosím heslo, ktoré nie je uhádnuteľné - aspoň 5 znakov" +
                        " a najlepšie také, ktoré obsahuje aj čísla aj písmená.", "evbeRa Agenda - Oznam");
                    editwwwheslo.Focus();
                    return false;
                }
            }

            // A login is refused when ExistujeTakyLogin returns an owner other than "Student" plus
            // this student's ID; a null result means the login is free.
            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) &&
                editwwwlogin.Text != "")
            {
                string vysledok = m_Form.m_DataCheck.ExistujeTakyLogin(editwwwlogin.Text);
                if (vysledok != null && vysledok != "Student" + m_frmStudent.m_DataRow["StudentID"])
                {
                    evberaMessageBox.Show(m_frmStudent, "Zvolené prihlasovacie meno na školské www stránky už má iný používateľ. " +
                        "Zvoľte prosím iné prihlasovacie meno.", "evbeRa Agenda - Oznam");
                    editwwwlogin.Focus();
                    return false;
                }
            }

            // Sibling links are written only after all checks above have passed.
            VyriesitSurodencov();

            return true;
		}

		/// <summary>
		/// Binding is done lazily on the first show of the tab; later shows do nothing until
		/// ClearEmailBindings runs.
		/// </summary>
		public void ShowTabEmail()
		{
			if( !m_bindingsSet )
				SetEmailBindings();
		}

		/// <summary>
		/// Shared by the student and parents' e-mail boxes. It only warns: e.Cancel is never set,
		/// so focus still leaves the box.
		/// </summary>
		private void editMail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( sender.GetType() == typeof( System.Windows.Forms.TextBox ) )
			{
				TextBox editMail = (TextBox)sender;
				if( editMail.Text != "" && !MailKontakt.CheckKorektneAdresy( editMail.Text ) )
				{
					evberaMessageBox.Show( this,
						"Zadali ste neplatný e-mailový kontakt, prosím skontrolujte adresu (adresy).",
						"evbeRa Agenda - Oznam" );
				}
			}
		}

        /// <summary>
        /// Maps the clicked button to an action name; when no button matches, the action stays
        /// empty and nothing is sent.
        /// </summary>
        private void btnISICbutton_Click(Object sender, EventArgs e)
        {
            String zatvor = "";
            if (sender == btnISICdetail)
            {
                zatvor = "historia";
            }
            else if (sender == btnISICprolongacia)
            {
                zatvor = "prolongacia";
            }
            else if (sender == btnISICduplikat)
            {
                zatvor = "duplikat";
            }
            else if (sender == btnISICreklamacia)
            {
                zatvor = "reklamacia";
            }
            else if (sender == btnISICzmaz)
            {
                zatvor = "zmazanie_isic_itic";
            }
            if (zatvor != "")
            {
                List<DataRow> ziaci = new List<DataRow>();
                ziaci.Add(m_frmStudent.m_DataRow.Row);
                // Sends the action for a list holding only this student's row.
                if (!frmISICexport.ConnectISICServer(m_Form, zatvor, ziaci, true, null))
                    if (sender == btnISICzmaz)
                        evberaMessageBox.Show(this, "Nepodarilo sa kontaktovať službu na správu kariet.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The ISIC group is hidden only when both the ISIC number and the expiry date are DBNull.
        /// In that case the chip group is also hidden, unless a chip number exists or the
        /// preference asks for one to be entered.
        /// </summary>
        void ShowISICdata()
        {
            bool vsetkoMozem = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
            btnISICdetail.Visible = vsetkoMozem;
            btnISICduplikat.Visible = false;
            btnISICprolongacia.Visible = false;
            btnISICreklamacia.Visible = false;
            btnISICzmaz.Visible = false;
            bool isic = true;
            bool cipovka = true;

            if (m_frmStudent.m_DataRowStudentExtra["p_isic_cislo"] == DBNull.Value &&
                m_frmStudent.m_DataRowStudentExtra["p_isic_plati_do"] == DBNull.Value)
            {
                isic = false;
                if ((m_frmStudent.m_DataRowStudentGlobal == null || m_frmStudent.m_DataRowStudentGlobal["p_cislo_cipu"].ToString() == "") &&
                    !DataFormat.pref_cipova_karta_cislo_zadat)
                    cipovka = false;
            }
            else
            {
                labelISICcislo.Text = "Číslo: " + m_frmStudent.m_DataRowStudentExtra["p_isic_cislo"].ToString();

                Object isicPlatiDo = m_frmStudent.m_DataRowStudentExtra["p_isic_plati_do"];

                // A non-date expiry value is shown as "?".
                labelISICplatnostDo.Text = "Platí do: " + (isicPlatiDo is DateTime ? ((DateTime)isicPlatiDo).ToShortDateString() : "?");
            }
            groupBoxISIC.Visible = isic;
            groupCipovaKarta.Visible = cipovka;
        }

        private void editwwwheslo_TextChanged(object sender, EventArgs e)
        {
            m_bHesloZmenene = true;
        }

        /// <summary>
        /// Requires registration, and either the ALL right or data rights for the student's class;
        /// a student with no class is refused without the ALL right.
        /// </summary>
        private void btnSurodenecPridaj_Click(object sender, EventArgs e)
        {
            if (!m_Form.CheckRegistration(2012, m_frmStudent))
                return;
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                if (m_frmStudent.m_DataRow["TriedaID"] == DBNull.Value ||
                    !m_Form.m_UserRights.HasRightTriedaUdaje((int)m_frmStudent.m_DataRow["TriedaID"]))
                {
                    m_Form.m_UserRights.MessageBoxNoRight(m_frmStudent);
                    return;
                }
            if (m_surodenciSkupina == null)
                m_surodenciSkupina = new SurodenciSkupina(null);
            frmSurodenec frm = new frmSurodenec(m_Form);
            DialogResult res = frm.ShowDialog(m_frmStudent);
            if (res == DialogResult.OK)
            {
                bool moznoSurodenca = true;
                // A StudentID of 0 marks a sibling who is not from the school; those skip the self
                // and duplicate checks.
                if (frm.Data.StudentID != 0)
                {
                    if (frm.Data.StudentID == (int)m_frmStudent.m_DataRow["StudentID"])
                    {
                        evberaMessageBox.Show(m_frmStudent, "Nie je povolené zvoliť sebe samého seba za súrodenca.", "evbeRa Agenda - Oznam");
                        moznoSurodenca = false;
                    }
                    else
                    {
                        for (int n = 0; n < m_surodenciSkupina.Pocet; n++)
                        {
                            if (m_surodenciSkupina.Get(n).StudentID == frm.Data.StudentID)
                            {
                                evberaMessageBox.Show(m_frmStudent, "Tento žiak je už priradený za súrodenca, " +
                                    "nemá zmysel ho priradzovať opakovane.", "evbeRa Agenda - Oznam");
                                moznoSurodenca = false;
                                break;
                            }
                        }
                    }
                }

                if (moznoSurodenca)
                {
                    m_surodenciSkupina.Pridaj(frm.Data);
                    SurodenciRedraw();
                }
            }
            frm.Dispose();
        }

        /// <summary>
        /// Rebuilds every sibling row from scratch. Old controls are unhooked, removed and disposed
        /// before new ones are made, so repeated redraws do not pile up handlers or controls.
        /// </summary>
        void SurodenciRedraw()
        {
            // Vymaž staré

            if (m_surodenciLabel != null)
            {
                foreach (Label surodenecLabel in m_surodenciLabel)
                {
                    if (surodenecLabel.Parent.Controls.Contains(surodenecLabel))
                        surodenecLabel.Parent.Controls.Remove(surodenecLabel);
                    surodenecLabel.Dispose();
                }
                foreach (Button surodenecBtnDel in m_surodenciBtnDel)
                {
                    surodenecBtnDel.Click -= new EventHandler(btnSurodenecDel_Click);
                    if (surodenecBtnDel.Parent.Controls.Contains(surodenecBtnDel))
                        surodenecBtnDel.Parent.Controls.Remove(surodenecBtnDel);
                    surodenecBtnDel.Dispose();
                }
            }
            m_surodenciLabel = new List<Label>();
            m_surodenciBtnDel = new List<Button>();

            // Prepočitaj nové
            if(m_surodenciSkupina == null || m_surodenciSkupina.Pocet==0)
                return;

            // The row number i starts at 1 because it becomes the name suffix that
            // btnSurodenecDel_Click turns back into an index.
            for (int i = 1; i <= m_surodenciSkupina.Pocet; i++)
            {
                Surodenec surodenec = m_surodenciSkupina.Get(i - 1);
                Label nove = new Label();
                nove.Text = surodenec.FormatString(m_Form);
                nove.TextAlign = labelSurodenec.TextAlign;
                m_surodenciLabel.Add(nove);

                Button novy = new Button();
                novy.Text = btnSurodenecDel.Text;
                novy.Click += new EventHandler(btnSurodenecDel_Click);
                m_surodenciBtnDel.Add(novy);
                Control[] vstupne = { labelSurodenec, btnSurodenecDel };
                Control[] vystupne = { nove, novy };
                // With the template at top 26 and height 23, row 1 is placed at 34 and row 2 at
                // 65, giving 31 pixels per row.
                int top = labelSurodenec.Top + (i - 1) * labelSurodenec.Height + 8*i;

                int n = 0;
                foreach (Control vystupny in vystupne)
                {
                    Control vstupny = vstupne[n];
                    vystupny.Left = vstupny.Left;
                    // The delete button gets the template name plus i, for example
                    // btnSurodenecDel2 for the second row.
                    vystupny.Name = vstupny.Name + i.ToString();
                    // Row 1 gets tab indexes 11 (label) and 12 (button), row 2 gets 21 and 22.
                    vystupny.TabIndex = i * 10+n+1;
                vystupny.Size = vstupny.Size;
                vystupny.Top = top;
                    vystupny.Visible = true;
                vystupny.Anchor = vstupny.Anchor;
                groupSurodenci.Controls.Add(vystupny);
                n++;
                }
            }
        }

        /// <summary>
        /// Reads the row number from the button name; "btnSurodenecDel2" gives 2 and removes index
        /// 1. A name that does not parse gives 0, and nothing is removed. The list is redrawn in
        /// every case, but the entry is removed only on Yes.
        /// </summary>
        public void btnSurodenecDel_Click(Object sender, EventArgs e)
        {
            int n = Tools.StrToInt(((Control)sender).Name.ToString().Substring("btnSurodenecDel".Length),0);
            if (n > 0)
            {
                if (DialogResult.Yes == evberaMessageBox.Show(m_frmStudent,
                    "Naozaj chcete vymazať súrodenca zo zoznamu?", "evbeRa Agenda - Otázka",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    m_surodenciSkupina.Remove(n-1);
                }
            }
            SurodenciRedraw();
        }


    }
}

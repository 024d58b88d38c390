/*
 * Runs the registration dialog for the program. It shows the school name and this computer's code,
 * and it validates a registration number the user types against codes from Tools.GetRegCodeTyp.
 * Those codes are built for the current school type and for fixed version keys from 2008 to 2014
 * and ZUS2010 to ZUS2014. A matching number is stored through m_Form.m_UserRights, and the main
 * form is then refreshed. The constructor loads any stored number and may lock the inputs. The
 * Load handler keeps opening the general-data editor until a real school name exists or the user
 * cancels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MainTools;

namespace agenda2
{
	/// <summary>
	/// Zhrnutie pre RegisterDlg.
	/// </summary>
	public class RegisterDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnRegister;
		public  System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox EditRegMeno;
		public  System.Windows.Forms.TextBox EditRegCislo;
		/// <summary>
		/// Owning main form, set once in the constructor; every handler reaches the data manager,
		/// user rights and registration checks through it.
		/// </summary>
		private MainForm m_Form;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtLicencneCislo;
	  /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnRequest;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.LinkLabel linkPopis;

		public RegisterDlg(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Colours are set after InitializeComponent so they override the designer's values.
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.btnClose.BackColor = AgendaDialog.FarbaDialogButton; 
			this.btnRegister.BackColor = AgendaDialog.FarbaDialogButton; 
            this.btnRequest.BackColor = AgendaDialog.FarbaDialogButton;

			this.m_Form = aForm;

      // The number and title suffix are filled only when some registration already exists;
      // otherwise the number box stays empty and editable.
      if (m_Form.IsRegistered())
      {
        AgendaRegistry reg = m_Form.m_UserRights.GetRegistry();
        // The registry value name starts as the key for the school type. The checks below go from
        // 2014 downward, and the first registered year wins. That year's key replaces the default
        // only when IsAutomatickyVerzia is false for this school type and year.
        string premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu(m_Form.m_DataManag.GetSchoolType());
        if (m_Form.IsRegistered(2014))
        {
          if (!MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2014))
            premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu("2014");
          this.Text += " - verzia 2014";
        }
        else if (m_Form.IsRegistered(2013))
        {
          if (!MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2013))
            premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu("2013");
          this.Text += " - verzia 2013";
        }
        else if (m_Form.IsRegistered(2012))
        {
          if (!MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2012))
            premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu("2012");
          this.Text += " - verzia 2012";
        }
        else if (m_Form.IsRegistered(2011))
        {
          if (!MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2011))
            premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu("2011");
          this.Text += " - verzia 2011";
        }
        else if (m_Form.IsRegistered(2010))
        {
          if (!MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2010))
            premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu("2010");
          this.Text += " - verzia 2010";
        }
        else if (m_Form.IsRegistered(2009))
        {
          if (!MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2009))
            premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu("2009");
          this.Text += " - verzia 2009";
        }
        else if (m_Form.IsRegistered(2008))
        {
          if (!MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2008))
            premenna = m_Form.m_UserRights.GetRegKodPremennaPodlaTypu("2008");
          this.Text += " - verzia 2008";
        }
        else
        {
          // The program is registered, but not for 2008 to 2014, so premenna keeps the school-type
          // key.
          this.Text += " - verzia 2007";
        }

        // A missing value comes back as -1 and is shown as an empty box.
        int regCislo = (int)reg.GetValue(premenna, -1);
        EditRegCislo.Text = (regCislo != -1) ? regCislo.ToString() : "";

        // zobrazenie tells whether the inputs stay usable. Only a 2014 registration can lock them,
        // and for school type "6" they stay unlocked unless its type-6 key is also registered.
        bool zobrazenie = true;
        if (m_Form.IsRegistered(2014))
          zobrazenie = false;
        if ((!zobrazenie) && (m_Form.m_DataManag.GetSchoolType() == "6")) // MS nie je celkom registrovane
        {
          int pocetSkol = 0;
          if (!m_Form.m_UserRights.IsRegPodlaTypu(m_Form.m_UserRights.GetRegKlucPodlaTypu("6"), out pocetSkol))
            zobrazenie = true;
        }
        if (!zobrazenie)
        {
          // Even when locked, the controls are disabled only if a number is stored; with -1 the
          // user can still enter one.
          this.EditRegCislo.Enabled = (regCislo == -1);
          this.btnRegister.Enabled = (regCislo == -1);
          this.btnRequest.Enabled  = (regCislo == -1);
        }
      }
      // The computer code and school name are set here and again in the Load handler, because that
      // handler may change the name.
      this.txtLicencneCislo.Text = Tools.GetCompCode(0).ToString();
			EditRegMeno.Text = m_Form.m_DataManag.GetAskValue("Meno školy");
      // m_test is false from its initializer, which runs before this body, so both fields stay
      // read-only unless it is set.
      if (this.m_test)
      {
        txtLicencneCislo.ReadOnly = false;
        EditRegMeno.ReadOnly = false;
      }
      // Only types "8" and "6" get a different caption; every other type keeps the designer text.
      if (m_Form.m_DataManag.GetSchoolType() == "8") // ZUS
        this.labelNazov.Text = "Názov zriaďovateľa:";
      else if (m_Form.m_DataManag.GetSchoolType() == "6") // MS
        this.labelNazov.Text = "Názov materskej školy:";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
      if (disposing)
      {
        // The link handler is detached before the designer components are disposed.
        this.linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);

        if(components != null)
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RegisterDlg));
			this.btnRegister = new System.Windows.Forms.Button();
			this.EditRegMeno = new System.Windows.Forms.TextBox();
			this.EditRegCislo = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txtLicencneCislo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnRequest = new System.Windows.Forms.Button();
			this.labelNazov = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// btnRegister
			// 
			this.btnRegister.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnRegister.Location = new System.Drawing.Point(8, 272);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(136, 24);
			this.btnRegister.TabIndex = 3;
			this.btnRegister.Text = "Registrovať";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// EditRegMeno
			// 
			this.EditRegMeno.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.EditRegMeno.Location = new System.Drawing.Point(8, 24);
			this.EditRegMeno.Name = "EditRegMeno";
			this.EditRegMeno.ReadOnly = true;
			this.EditRegMeno.Size = new System.Drawing.Size(472, 20);
			this.EditRegMeno.TabIndex = 1;
			this.EditRegMeno.Text = "";
			// 
			// EditRegCislo
			// 
			this.EditRegCislo.Location = new System.Drawing.Point(264, 128);
			this.EditRegCislo.Name = "EditRegCislo";
			this.EditRegCislo.Size = new System.Drawing.Size(216, 20);
			this.EditRegCislo.TabIndex = 2;
			this.EditRegCislo.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnClose.Location = new System.Drawing.Point(344, 272);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(136, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Zavrieť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(176, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Licenčné číslo (číslo počítača):";
			// 
			// txtLicencneCislo
			// 
			this.txtLicencneCislo.Location = new System.Drawing.Point(8, 72);
			this.txtLicencneCislo.Name = "txtLicencneCislo";
			this.txtLicencneCislo.ReadOnly = true;
			this.txtLicencneCislo.Size = new System.Drawing.Size(176, 20);
			this.txtLicencneCislo.TabIndex = 6;
			this.txtLicencneCislo.Text = "";
			this.txtLicencneCislo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label4.Location = new System.Drawing.Point(8, 184);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(464, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "Ako zaregistrovať program evbeRa Agenda?";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label5.Location = new System.Drawing.Point(8, 208);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(464, 56);
			this.label5.TabIndex = 9;
			this.label5.Text = "Pokiaľ nemáte registračné číslo, kliknite na tlačidlo \'Vyžiadať registračné čísl" +
				"o\' alebo pošlite e-mail, v ktorom uvediete vyššie uvedené meno školy a licenčné" +
				" číslo na adresu registracia@vendor.example, odkiaľ dostanete Vaše registračné číslo pre mod" +
				"uly programu evbeRa Agenda, ktoré ste si zakúpili.";
			// 
			// btnRequest
			// 
			this.btnRequest.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnRequest.Location = new System.Drawing.Point(168, 272);
			this.btnRequest.Name = "btnRequest";
			this.btnRequest.Size = new System.Drawing.Size(152, 24);
			this.btnRequest.TabIndex = 12;
			this.btnRequest.Text = "Vyžiadať registračné číslo...";
			this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
			// 
			// labelNazov
			// 
			this.labelNazov.Location = new System.Drawing.Point(8, 8);
			this.labelNazov.Name = "labelNazov";
			this.labelNazov.TabIndex = 3;
			this.labelNazov.Text = "Názov školy:";
			this.labelNazov.Size = new System.Drawing.Size(176, 16);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 128);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(208, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Registračné číslo pre rozšírenú verziu:";
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPopis.Location = new System.Drawing.Point(424, 72);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 45;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// RegisterDlg
			// 
			this.AcceptButton = this.btnRegister;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(490, 312);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.btnRequest);
			this.Controls.Add(this.txtLicencneCislo);
			this.Controls.Add(this.EditRegCislo);
			this.Controls.Add(this.EditRegMeno);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelNazov);
			this.Controls.Add(this.btnRegister);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegisterDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registrácia";
			this.Load += new System.EventHandler(this.RegisterDlg_Load);
			this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// Switch that makes the school name and computer code editable in the constructor.
    /// </summary>
    private bool m_test = false;

    private void btnClose_Click(object sender, System.EventArgs e)
		{
      this.Close();

		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
      int regCislo = -1;
      try
      {
        // Text that is not a number is ignored and leaves regCislo at -1, which cannot match a
        // valid code.
        regCislo = int.Parse(EditRegCislo.Text);
      }
      catch {}

      // A number is checked only if text was entered and the box is enabled and visible. A box
      // disabled by the constructor's lock therefore leads to the "not entered" message.
      bool controlovatRegCislo = (this.EditRegCislo.Text.Trim().Length > 0) && EditRegCislo.Enabled && EditRegCislo.Visible;
      if (!controlovatRegCislo)
      {
        evberaMessageBox.Show(this, "Nezadali ste registračné číslo. Na zaregistrovanie programu potrebujete registračné číslo pridelené pre tento počítač.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
        EditRegCislo.Select();
      }
      else
      {
        string menoSkoly = this.EditRegMeno.Text;
        // The computer code box was filled from Tools.GetCompCode, so it parses back to the same
        // number used when the code was made.
        int licCislo = Int32.Parse(this.txtLicencneCislo.Text);
      
        // One expected code is built for the school type, and one for each fixed version key. The
        // number is accepted if it equals any of them.
        int regTyp   = Tools.GetRegCodeTyp(menoSkoly, licCislo, this.m_Form.m_DataManag.GetSchoolType());
        int regTyp2  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "2008");
        int regTyp3  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "2009");
        int regTyp4  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "2010");
        int regTyp5  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "2011");
        int regTyp6  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "2012");
        int regTyp7  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "2013");
        int regTyp8  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "2014");
        int regTyp9  = Tools.GetRegCodeTyp(menoSkoly, licCislo, "ZUS2010");
        int regTyp10 = Tools.GetRegCodeTyp(menoSkoly, licCislo, "ZUS2011");
        int regTyp11 = Tools.GetRegCodeTyp(menoSkoly, licCislo, "ZUS2012");
        int regTyp12 = Tools.GetRegCodeTyp(menoSkoly, licCislo, "ZUS2013");
        int regTyp13 = Tools.GetRegCodeTyp(menoSkoly, licCislo, "ZUS2014");
        
        // controlovatRegCislo is always true in this branch, so ok depends only on whether any
        // code matched.
        bool ok = true;
        if ((controlovatRegCislo) && 
          (regTyp   != regCislo) && 
          (regTyp2  != regCislo) && 
          (regTyp3  != regCislo) &&
          (regTyp4  != regCislo) && 
          (regTyp5  != regCislo) && 
          (regTyp6  != regCislo) &&
          (regTyp7  != regCislo) &&
          (regTyp8  != regCislo) &&
          (regTyp9  != regCislo) &&
          (regTyp10 != regCislo) &&
          (regTyp11 != regCislo) &&
          (regTyp12 != regCislo) &&
          (regTyp13 != regCislo))
        {
          ok = false;
        }

        if (!ok)
        {
          evberaMessageBox.Show(this, "Nesprávne registračné číslo.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          if (controlovatRegCislo)
          {
            // Years are matched newest first, each school key before its ZUS key, and both record
            // the same year in ver. Example: a number equal only to regTyp12 is stored under
            // "ZUS2013" and reported as version 2013. A match only on the school-type code gives
            // an empty ver when the type is automatic for 2008, so the message leaves the version
            // out.
            string ver = "2007";
            if (regCislo == regTyp8)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp8, this.EditRegMeno.Text, "2014");
              ver = "2014";
            }
            else if (regCislo == regTyp13)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp13, this.EditRegMeno.Text, "ZUS2014");
              ver = "2014";
            }
            else if (regCislo == regTyp7)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp7, this.EditRegMeno.Text, "2013");
              ver = "2013";
            }
            else if (regCislo == regTyp12)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp12, this.EditRegMeno.Text, "ZUS2013");
              ver = "2013";
            }
            else if (regCislo == regTyp6)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp6, this.EditRegMeno.Text, "2012");
              ver = "2012";
            }
            else if (regCislo == regTyp11)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp11, this.EditRegMeno.Text, "ZUS2012");
              ver = "2012";
            }
            else if (regCislo == regTyp5)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp5, this.EditRegMeno.Text, "2011");
              ver = "2011";
            }
            else if (regCislo == regTyp10)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp10, this.EditRegMeno.Text, "ZUS2011");
              ver = "2011";
            }
            else if (regCislo == regTyp4)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp4, this.EditRegMeno.Text, "2010");
              ver = "2010";
            }
            else if (regCislo == regTyp9)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp9, this.EditRegMeno.Text, "ZUS2010");
              ver = "2010";
            }
            else if (regCislo == regTyp3)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp3, this.EditRegMeno.Text, "2009");
              ver = "2009";
            }
            else if (regCislo == regTyp2)
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp2, this.EditRegMeno.Text, "2008");
              ver = "2008";
            }
            else if (MainForm.IsAutomatickyVerzia(m_Form.m_DataManag.GetSchoolType(), 2008))
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp, this.EditRegMeno.Text, m_Form.m_DataManag.GetSchoolType());
              ver = "";
            }
            else
            {
              m_Form.m_UserRights.SetRegPodlaTypu(regTyp, this.EditRegMeno.Text, m_Form.m_DataManag.GetSchoolType());
              ver = "2007";
            }

            string s_reg = "Program evbeRa Agenda"; 
            if (ver != "") 
              s_reg = s_reg + " (vo verzii " + ver + ")";
            s_reg = s_reg + " bol úspešne zaregistrovaný.";
            // A 2014 registration made before a fixed cutoff date gets a note about the coming
            // update instead of the general text.
            if ((ver == "2014") && (System.DateTime.Now.CompareTo(new System.DateTime(2013, 7, 31)) < 0))
              s_reg = s_reg + " Po aktualizácii programu v auguste 2013 sa Vám automaticky oživia všetky nové funkcie programu, ste pripravení na nový školský rok 2013/2014.";
            else
              s_reg = s_reg + " Uvoľnili sa všetky doteraz obmedzené funkcie programu.";
              
            evberaMessageBox.Show(this, s_reg, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
            // The dialog closes before the main form re-reads school type and demo state, so the
            // refresh runs with the new registration stored.
            this.Close();
            m_Form.UpdateSchoolTypeAndDemo();
          }
        }
      }
    }

    /// <summary>
    /// Only a user with the ALL right must supply a school name; other users skip the loop.
    /// </summary>
    private void RegisterDlg_Load(object sender, System.EventArgs e)
    {
      if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
      {
        string menoSkoly = null;
        string tel = null;
        do 
        {
          menoSkoly = m_Form.m_DataManag.GetAskValue("Meno školy");
          tel       = m_Form.m_DataManag.GetAskValue("E-mail školy");
          // A default or empty name leads to a prompt. Cancelling the prompt or the editor closes
          // the dialog, and saving loops back to read the values again.
          if ((menoSkoly == DataDef.GetDefaultVseobValue("Meno školy")) || (menoSkoly == ""))
          {
            // The noun in the message follows the school type: "8" and "6" get their own words,
            // and every other type gets "školy".
            string s = (m_Form.m_DataManag.GetSchoolType() == "8") ? "inštitúcie" : "školy";
            if (m_Form.m_DataManag.GetSchoolType() == "6") 
              s = "škôlky";

            DialogResult dr = evberaMessageBox.Show(this,
              "Vyplňte prosím základné údaje Vašej " + s + " - hlavne meno " + s + ". Bez týchto údajov nemôže registrácia pokračovať.",
              "evbeRa Agenda - Oznam", MessageBoxButtons.OKCancel);
            if (dr != DialogResult.OK)
            {
              this.Close();
              return;
            }
            // Opens the main form's general-data editor with this dialog as owner; any result
            // other than OK ends registration.
            dr = m_Form.EditujVseobecne(this, false, true, false, false, false, false, false, false, false, false, false, true, false, false);
            if (dr != DialogResult.OK) 
            {
              this.Close();
              return;
            }
          }
          else break;
        } 
        while (true);
      }

      // The fields are read again because the loop above may have changed the school name.
      txtLicencneCislo.Text = Tools.GetCompCode(0).ToString();
      EditRegMeno.Text = m_Form.m_DataManag.GetAskValue("Meno školy");
    }

    private void btnRequest_Click(object sender, System.EventArgs e)
    {
      // The request form gets the main form, is shown modally, and is disposed once it closes.
      MainTools.frmRegRequest dlg = new MainTools.frmRegRequest(this.m_Form);
      dlg.ShowDialog(this);
      dlg.Dispose();
    }

    private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // Opens a help page through Tools, with a fixed page number.
      MainTools.Tools.UkazStrankuPomocSkolyOrg(450);
    }
    

	}
}

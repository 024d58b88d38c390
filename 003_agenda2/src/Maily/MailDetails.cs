/*
 * Dialog that collects the options for sending or printing generated e-mails: recipients (parents,
 * student, a copy to the school), print mode, a pause between messages, a teacher reply-to
 * address, which parts go into the message, an HTML note and attachment files. The constructor
 * fills the controls from a static MailKontaktSettings saved by an earlier accepted dialog, or
 * from month-based defaults. It then adjusts them for the logged-in teacher, the school type and
 * two registration flags. CheckedChanged handlers keep dependent checkboxes visible or hidden and
 * keep the send button's caption and enabled state in step. On Send the controls are copied into
 * m_settings and validated, optionally saved in the static copy for the next instance, and the
 * dialog closes with DialogResult.OK.
 */
#region using

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

#endregion

namespace agenda2.Maily
{
	/// <summary>
	/// Summary description for MailDetails.
	/// </summary>
	public class MailDetails : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelEmailPoznamka;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Result read after the dialog closes; a new object is built on every Send click, even one
		/// that then fails validation, so only a DialogResult.OK close marks it as accepted.
		/// </summary>
		public MailKontaktSettings m_settings;
		private System.Windows.Forms.CheckBox chkPripojitDochadzku;
		private System.Windows.Forms.CheckBox chkPoslatSebe;
		private System.Windows.Forms.CheckBox chkPripojitZnamky1;
		private System.Windows.Forms.CheckBox chkPripojitZnamky2;
		private System.Windows.Forms.CheckBox chkPripojitMaturitu;
		private System.Windows.Forms.CheckBox checkRodic;
		private System.Windows.Forms.CheckBox checkZiakovi;
		private System.Windows.Forms.Label labelVyber;
		private System.Windows.Forms.CheckBox checkTlacit;
		private System.Windows.Forms.Button btnPrilohy;
		private System.Windows.Forms.CheckBox checkPripojitPriemer;
		private System.Windows.Forms.CheckBox chkPripojitDochadzkuPoznamku;
		private System.Windows.Forms.ComboBox comboTlacitNaraz;
		private System.Windows.Forms.CheckBox chkPripojitMaturituRozpis;
		private System.Windows.Forms.CheckBox checkPripojitLogin;
		private DevComponents.Editors.IntegerInput delaySekundy;
		private DevComponents.DotNetBar.PanelEx panelMain;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSprava;
		private DevComponents.DotNetBar.LabelX labelDelay;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelAkcia;
		private MainForm m_Form;
		private DevComponents.DotNetBar.LabelX labelX1;
		private System.Windows.Forms.CheckBox checkReplyToUcitel;
		private System.Windows.Forms.LinkLabel linkPomoc;

		/// <summary>
		/// Caption is appended to the window title and the selection label; showTlacitNaraz decides
		/// whether the print-mode combo may ever appear.
		/// </summary>
		public MailDetails(MainForm aForm, string Caption, bool showTlacitNaraz)
		{
			m_Form = aForm;

			// Must run first, because every control touched below, including editText, is created
			// here.
			InitializeComponent();

            // The static copy exists only after an earlier Send with m_reg2011cached set, so a
            // second opening restores the last accepted choices.
            if (m_savedSettings != null)
            {
                checkRodic.Checked = m_savedSettings.m_bOdoslatRodicom;
                checkZiakovi.Checked = m_savedSettings.m_bOdoslatZiakovi;
                checkTlacit.Checked = m_savedSettings.m_bTlacit;
                chkPoslatSebe.Checked = m_savedSettings.m_bPoslatSebe;
                chkPripojitZnamky1.Checked = m_savedSettings.m_bPripojitZnamky1;
                chkPripojitZnamky2.Checked = m_savedSettings.m_bPripojitZnamky2;
                checkPripojitPriemer.Checked = m_savedSettings.m_bPripojitPriemer;
                chkPripojitDochadzku.Checked = m_savedSettings.m_bPripojitDochadzku;
                chkPripojitDochadzkuPoznamku.Checked = m_savedSettings.m_bPripojitDochadzkuPoznamku;
                chkPripojitMaturitu.Checked = m_savedSettings.m_bPripojitMaturitu;
                chkPripojitMaturituRozpis.Checked = m_savedSettings.m_bPripojitMaturituRozpis;
                delaySekundy.Value = m_savedSettings.m_delaySekundy;
                m_replyToUcitelEmail = m_savedSettings.m_sReplyToUcitelEmail;
                m_replyToUcitelMeno = m_savedSettings.m_sReplyToUcitelMeno;
                checkReplyToUcitel.Checked = m_savedSettings.m_bReplyToUcitel;
            }
            else
            {
			    // With no saved settings, the half-year is picked from the current month:
			    // September to January ticks the first half, February to August the second. For
			    // example, month 1 gives first = true and second = false (1 > 1 fails), while
			    // month 8 gives first = false and second = true.
			    int mesiac = System.DateTime.Now.Month;
			    chkPripojitZnamky1.Checked = (mesiac >= 9 || mesiac == 1);
			    chkPripojitZnamky2.Checked = (mesiac > 1 && mesiac < 9);

    			checkPripojitPriemer.Checked = true;
                delaySekundy.Value = 0;
            }
            this.Text = this.Text + ": " + Caption;
			labelVyber.Text = "Výber: " + Caption;
			#region tlacit naraz
			this.comboTlacitNaraz.BeginUpdate();
			this.comboTlacitNaraz.Items.Add("Tlačiť jednotlivo");
			this.comboTlacitNaraz.Items.Add("Tlačiť všetky strany naraz");
			this.comboTlacitNaraz.Items.Add("Tlačiť naraz, ale nová strana pre každý email");
            // Without saved settings the default is index 2, the third item added just above.
            comboTlacitNaraz.SelectedIndex = m_savedSettings != null ? m_savedSettings.m_iTlacitVsetkyStranyNaraz : 2;
			this.comboTlacitNaraz.EndUpdate();
			this.m_showTlacitNaraz = showTlacitNaraz;
			// The combo only appears when the caller allows it and printing is ticked;
			// checkTlacit_CheckedChanged keeps the same rule later.
			comboTlacitNaraz.Visible = (this.m_showTlacitNaraz && checkTlacit.Checked);
            #endregion

            #region odpoved na

            // When a teacher row is found, its address and full name replace any reply-to values
            // restored from the saved settings above.
            System.Int32 userid = m_Form.m_UserRights.GetUserID();
            MainDataSet.UcitelRow user = m_Form.GetDataSet().Ucitel.FindByUcitelID(userid);
            if (user != null)
            {
                m_replyToUcitelEmail = user["p_mail"].ToString().Trim();
                m_replyToUcitelMeno = m_Form.m_DataFormat.GetUcitelNameTitulyFull(user).Trim();

                // The checkbox caption shows the concrete address only when MailKontakt accepts
                // it; otherwise the generic caption from the designer stays.
                if (MailKontakt.CheckKorektneAdresy(m_replyToUcitelEmail))
                    this.checkReplyToUcitel.Text = "Odpoveď na e-mail posielať na adresu: " + m_replyToUcitelEmail;
            }
            #endregion

            // For a non-secondary school the maturita option is unchecked and hidden; the call in
            // the second-to-last constructor statement then hides its breakdown option too,
            // because it reads the now-unchecked box.
            if (!m_Form.m_DataManag.SchoolTypeJeStredna())
            {
                // stredna ma k rocniku aj maturity + rozpis
                this.chkPripojitMaturitu.Checked = false;
                this.chkPripojitMaturitu.Visible = false;
            }
            #region 2009
            if (!MainForm.m_reg2009cached)
            {
                // 2009 ma pripojit rozpis
                this.chkPripojitMaturituRozpis.Enabled = false;
            }
            #endregion
            #region 2011
            if (!MainForm.m_reg2011cached)
            {
                delaySekundy.Enabled = false;
            }
            #endregion

            // CheckedChanged fires only when a value actually changes, so a box that stayed at its
            // designer default would leave its dependent option in the wrong state; calling the
            // handlers directly syncs visibility either way.
            this.chkPripojitDochadzku_CheckedChanged(null, null);  // nech sa nastavi visible poznámky
            this.chkPripojitMaturitu_CheckedChanged(null, null);
            this.editText.Init(m_Form);
        }

        /// <summary>
        /// Unhooks three handlers before releasing the designer components and then lets the base
        /// Form finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.chkPripojitDochadzku.CheckedChanged -= new System.EventHandler(this.chkPripojitDochadzku_CheckedChanged);
                this.checkReplyToUcitel.CheckedChanged -= new System.EventHandler(this.checkReplyToUcitel_CheckedChanged);
                this.linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailDetails));
            this.labelEmailPoznamka = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkPripojitZnamky1 = new System.Windows.Forms.CheckBox();
            this.chkPripojitDochadzku = new System.Windows.Forms.CheckBox();
            this.chkPoslatSebe = new System.Windows.Forms.CheckBox();
            this.chkPripojitZnamky2 = new System.Windows.Forms.CheckBox();
            this.chkPripojitMaturitu = new System.Windows.Forms.CheckBox();
            this.checkRodic = new System.Windows.Forms.CheckBox();
            this.checkZiakovi = new System.Windows.Forms.CheckBox();
            this.labelVyber = new System.Windows.Forms.Label();
            this.checkTlacit = new System.Windows.Forms.CheckBox();
            this.btnPrilohy = new System.Windows.Forms.Button();
            this.checkPripojitPriemer = new System.Windows.Forms.CheckBox();
            this.chkPripojitDochadzkuPoznamku = new System.Windows.Forms.CheckBox();
            this.comboTlacitNaraz = new System.Windows.Forms.ComboBox();
            this.chkPripojitMaturituRozpis = new System.Windows.Forms.CheckBox();
            this.checkPripojitLogin = new System.Windows.Forms.CheckBox();
            this.delaySekundy = new DevComponents.Editors.IntegerInput();
            this.panelMain = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelAkcia = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkReplyToUcitel = new System.Windows.Forms.CheckBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelDelay = new DevComponents.DotNetBar.LabelX();
            this.groupPanelSprava = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.editText = new agenda2.controlRichTextEdit();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.delaySekundy)).BeginInit();
            this.panelMain.SuspendLayout();
            this.groupPanelAkcia.SuspendLayout();
            this.groupPanelSprava.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelEmailPoznamka
            // 
            this.labelEmailPoznamka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEmailPoznamka.Location = new System.Drawing.Point(6, 5);
            this.labelEmailPoznamka.Name = "labelEmailPoznamka";
            this.labelEmailPoznamka.Size = new System.Drawing.Size(377, 16);
            this.labelEmailPoznamka.TabIndex = 1;
            this.labelEmailPoznamka.Text = "Poznámky k e-mailu (textová správa):";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSend.Location = new System.Drawing.Point(152, 537);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(160, 24);
            this.btnSend.TabIndex = 24;
            this.btnSend.Text = "Poslať";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(352, 537);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 24);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkPripojitZnamky1
            // 
            this.chkPripojitZnamky1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPripojitZnamky1.Checked = true;
            this.chkPripojitZnamky1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPripojitZnamky1.Location = new System.Drawing.Point(21, 131);
            this.chkPripojitZnamky1.Name = "chkPripojitZnamky1";
            this.chkPripojitZnamky1.Size = new System.Drawing.Size(232, 17);
            this.chkPripojitZnamky1.TabIndex = 12;
            this.chkPripojitZnamky1.Text = "Pripojiť prospech (známky) 1. polrok";
            this.chkPripojitZnamky1.CheckedChanged += new System.EventHandler(this.chkPripojitZnamky_CheckedChanged);
            // 
            // chkPripojitDochadzku
            // 
            this.chkPripojitDochadzku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPripojitDochadzku.Checked = true;
            this.chkPripojitDochadzku.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPripojitDochadzku.Location = new System.Drawing.Point(21, 179);
            this.chkPripojitDochadzku.Name = "chkPripojitDochadzku";
            this.chkPripojitDochadzku.Size = new System.Drawing.Size(232, 17);
            this.chkPripojitDochadzku.TabIndex = 18;
            this.chkPripojitDochadzku.Text = "Pripojiť dochádzku";
            this.chkPripojitDochadzku.CheckedChanged += new System.EventHandler(this.chkPripojitDochadzku_CheckedChanged);
            // 
            // chkPoslatSebe
            // 
            this.chkPoslatSebe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPoslatSebe.Checked = true;
            this.chkPoslatSebe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPoslatSebe.Location = new System.Drawing.Point(15, 110);
            this.chkPoslatSebe.Name = "chkPoslatSebe";
            this.chkPoslatSebe.Size = new System.Drawing.Size(343, 17);
            this.chkPoslatSebe.TabIndex = 10;
            this.chkPoslatSebe.Text = "Poslať kópiu e-mailu aj na adresu školy (odosielateľovi)";
            this.chkPoslatSebe.CheckedChanged += new System.EventHandler(this.checkPoslatTlacit_CheckedChanged);
            // 
            // chkPripojitZnamky2
            // 
            this.chkPripojitZnamky2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPripojitZnamky2.Checked = true;
            this.chkPripojitZnamky2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPripojitZnamky2.Location = new System.Drawing.Point(22, 155);
            this.chkPripojitZnamky2.Name = "chkPripojitZnamky2";
            this.chkPripojitZnamky2.Size = new System.Drawing.Size(231, 17);
            this.chkPripojitZnamky2.TabIndex = 14;
            this.chkPripojitZnamky2.Text = "Pripojiť prospech (známky) 2. polrok";
            this.chkPripojitZnamky2.CheckedChanged += new System.EventHandler(this.chkPripojitZnamky_CheckedChanged);
            // 
            // chkPripojitMaturitu
            // 
            this.chkPripojitMaturitu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPripojitMaturitu.Location = new System.Drawing.Point(21, 203);
            this.chkPripojitMaturitu.Name = "chkPripojitMaturitu";
            this.chkPripojitMaturitu.Size = new System.Drawing.Size(232, 17);
            this.chkPripojitMaturitu.TabIndex = 20;
            this.chkPripojitMaturitu.Text = "Pripojiť maturitu";
            this.chkPripojitMaturitu.CheckedChanged += new System.EventHandler(this.chkPripojitMaturitu_CheckedChanged);
            // 
            // checkRodic
            // 
            this.checkRodic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkRodic.Image = ((System.Drawing.Image)(resources.GetObject("checkRodic.Image")));
            this.checkRodic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkRodic.Location = new System.Drawing.Point(15, 4);
            this.checkRodic.Name = "checkRodic";
            this.checkRodic.Size = new System.Drawing.Size(215, 23);
            this.checkRodic.TabIndex = 2;
            this.checkRodic.Text = "Odoslať RODIČOM";
            this.checkRodic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkRodic.CheckedChanged += new System.EventHandler(this.checkPoslatTlacit_CheckedChanged);
            // 
            // checkZiakovi
            // 
            this.checkZiakovi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkZiakovi.Image = ((System.Drawing.Image)(resources.GetObject("checkZiakovi.Image")));
            this.checkZiakovi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkZiakovi.Location = new System.Drawing.Point(15, 28);
            this.checkZiakovi.Name = "checkZiakovi";
            this.checkZiakovi.Size = new System.Drawing.Size(215, 23);
            this.checkZiakovi.TabIndex = 4;
            this.checkZiakovi.Text = "Odoslať ŽIAKOVI";
            this.checkZiakovi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkZiakovi.CheckedChanged += new System.EventHandler(this.checkPoslatTlacit_CheckedChanged);
            // 
            // labelVyber
            // 
            this.labelVyber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVyber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelVyber.Location = new System.Drawing.Point(14, 13);
            this.labelVyber.Name = "labelVyber";
            this.labelVyber.Size = new System.Drawing.Size(408, 32);
            this.labelVyber.TabIndex = 12;
            this.labelVyber.Text = "Nadpis";
            this.labelVyber.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkTlacit
            // 
            this.checkTlacit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkTlacit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkTlacit.Location = new System.Drawing.Point(15, 52);
            this.checkTlacit.Name = "checkTlacit";
            this.checkTlacit.Size = new System.Drawing.Size(215, 23);
            this.checkTlacit.TabIndex = 6;
            this.checkTlacit.Text = "Tlačiť vygenerovaný e-mail";
            this.checkTlacit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkTlacit.CheckedChanged += new System.EventHandler(this.checkTlacit_CheckedChanged);
            // 
            // btnPrilohy
            // 
            this.btnPrilohy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrilohy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnPrilohy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrilohy.Location = new System.Drawing.Point(237, 106);
            this.btnPrilohy.Name = "btnPrilohy";
            this.btnPrilohy.Size = new System.Drawing.Size(128, 24);
            this.btnPrilohy.TabIndex = 10;
            this.btnPrilohy.Text = "Prílohy";
            this.btnPrilohy.UseVisualStyleBackColor = false;
            this.btnPrilohy.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkPripojitPriemer
            // 
            this.checkPripojitPriemer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkPripojitPriemer.Checked = true;
            this.checkPripojitPriemer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPripojitPriemer.Location = new System.Drawing.Point(261, 142);
            this.checkPripojitPriemer.Name = "checkPripojitPriemer";
            this.checkPripojitPriemer.Size = new System.Drawing.Size(104, 17);
            this.checkPripojitPriemer.TabIndex = 16;
            this.checkPripojitPriemer.Text = "Aj priemer";
            // 
            // chkPripojitDochadzkuPoznamku
            // 
            this.chkPripojitDochadzkuPoznamku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPripojitDochadzkuPoznamku.Checked = true;
            this.chkPripojitDochadzkuPoznamku.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPripojitDochadzkuPoznamku.Location = new System.Drawing.Point(261, 179);
            this.chkPripojitDochadzkuPoznamku.Name = "chkPripojitDochadzkuPoznamku";
            this.chkPripojitDochadzkuPoznamku.Size = new System.Drawing.Size(104, 17);
            this.chkPripojitDochadzkuPoznamku.TabIndex = 19;
            this.chkPripojitDochadzkuPoznamku.Text = "Aj poznámku";
            // 
            // comboTlacitNaraz
            // 
            this.comboTlacitNaraz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboTlacitNaraz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTlacitNaraz.DropDownWidth = 232;
            this.comboTlacitNaraz.Location = new System.Drawing.Point(213, 54);
            this.comboTlacitNaraz.Name = "comboTlacitNaraz";
            this.comboTlacitNaraz.Size = new System.Drawing.Size(144, 21);
            this.comboTlacitNaraz.TabIndex = 7;
            // 
            // chkPripojitMaturituRozpis
            // 
            this.chkPripojitMaturituRozpis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPripojitMaturituRozpis.Location = new System.Drawing.Point(261, 203);
            this.chkPripojitMaturituRozpis.Name = "chkPripojitMaturituRozpis";
            this.chkPripojitMaturituRozpis.Size = new System.Drawing.Size(104, 17);
            this.chkPripojitMaturituRozpis.TabIndex = 21;
            this.chkPripojitMaturituRozpis.Text = "Aj rozpis";
            // 
            // checkPripojitLogin
            // 
            this.checkPripojitLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkPripojitLogin.Location = new System.Drawing.Point(21, 227);
            this.checkPripojitLogin.Name = "checkPripojitLogin";
            this.checkPripojitLogin.Size = new System.Drawing.Size(374, 17);
            this.checkPripojitLogin.TabIndex = 33;
            this.checkPripojitLogin.Text = "Pripojiť prihlasovacie údaje na prezeranie internetovej žiackej knižky";
            this.checkPripojitLogin.CheckedChanged += new System.EventHandler(this.checkPripojitLogin_CheckedChanged);
            // 
            // delaySekundy
            // 
            // 
            // 
            // 
            this.delaySekundy.BackgroundStyle.Class = "DateTimeInputBackground";
            this.delaySekundy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.delaySekundy.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.delaySekundy.Location = new System.Drawing.Point(182, 83);
            this.delaySekundy.MaxValue = 600;
            this.delaySekundy.MinValue = 0;
            this.delaySekundy.Name = "delaySekundy";
            this.delaySekundy.ShowUpDown = true;
            this.delaySekundy.Size = new System.Drawing.Size(55, 20);
            this.delaySekundy.TabIndex = 8;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoScroll = true;
            this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMain.Controls.Add(this.groupPanelAkcia);
            this.panelMain.Controls.Add(this.groupPanelSprava);
            this.panelMain.Controls.Add(this.labelVyber);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(434, 529);
            // 
            // 
            // 
            this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelMain.Style.GradientAngle = 90;
            this.panelMain.TabIndex = 35;
            // 
            // groupPanelAkcia
            // 
            this.groupPanelAkcia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelAkcia.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelAkcia.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelAkcia.Controls.Add(this.checkReplyToUcitel);
            this.groupPanelAkcia.Controls.Add(this.labelX1);
            this.groupPanelAkcia.Controls.Add(this.labelDelay);
            this.groupPanelAkcia.Controls.Add(this.checkRodic);
            this.groupPanelAkcia.Controls.Add(this.chkPoslatSebe);
            this.groupPanelAkcia.Controls.Add(this.checkTlacit);
            this.groupPanelAkcia.Controls.Add(this.comboTlacitNaraz);
            this.groupPanelAkcia.Controls.Add(this.checkZiakovi);
            this.groupPanelAkcia.Controls.Add(this.delaySekundy);
            this.groupPanelAkcia.Location = new System.Drawing.Point(10, 50);
            this.groupPanelAkcia.Name = "groupPanelAkcia";
            this.groupPanelAkcia.Size = new System.Drawing.Size(413, 174);
            // 
            // 
            // 
            this.groupPanelAkcia.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelAkcia.Style.BackColorGradientAngle = 90;
            this.groupPanelAkcia.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelAkcia.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelAkcia.Style.BorderBottomWidth = 1;
            this.groupPanelAkcia.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.groupPanelAkcia.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelAkcia.Style.BorderLeftWidth = 1;
            this.groupPanelAkcia.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelAkcia.Style.BorderRightWidth = 1;
            this.groupPanelAkcia.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelAkcia.Style.BorderTopWidth = 1;
            this.groupPanelAkcia.Style.CornerDiameter = 4;
            this.groupPanelAkcia.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelAkcia.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelAkcia.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanelAkcia.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelAkcia.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelAkcia.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelAkcia.TabIndex = 2;
            this.groupPanelAkcia.Text = "Adresát / akcia";
            // 
            // checkReplyToUcitel
            // 
            this.checkReplyToUcitel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkReplyToUcitel.Location = new System.Drawing.Point(15, 131);
            this.checkReplyToUcitel.Name = "checkReplyToUcitel";
            this.checkReplyToUcitel.Size = new System.Drawing.Size(343, 17);
            this.checkReplyToUcitel.TabIndex = 37;
            this.checkReplyToUcitel.Text = "Odpoveď na e-mail posielať na adresu odosielajúceho učiteľa";
            this.checkReplyToUcitel.CheckedChanged += new System.EventHandler(this.checkReplyToUcitel_CheckedChanged);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(243, 81);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(88, 23);
            this.labelX1.TabIndex = 36;
            this.labelX1.Text = "(v sekundách)";
            // 
            // labelDelay
            // 
            // 
            // 
            // 
            this.labelDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDelay.Location = new System.Drawing.Point(16, 81);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(160, 23);
            this.labelDelay.TabIndex = 35;
            this.labelDelay.Text = "Pauza medzi dvomi správami:";
            // 
            // groupPanelSprava
            // 
            this.groupPanelSprava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelSprava.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSprava.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSprava.Controls.Add(this.editText);
            this.groupPanelSprava.Controls.Add(this.labelEmailPoznamka);
            this.groupPanelSprava.Controls.Add(this.btnPrilohy);
            this.groupPanelSprava.Controls.Add(this.chkPripojitDochadzku);
            this.groupPanelSprava.Controls.Add(this.checkPripojitLogin);
            this.groupPanelSprava.Controls.Add(this.chkPripojitZnamky1);
            this.groupPanelSprava.Controls.Add(this.chkPripojitMaturitu);
            this.groupPanelSprava.Controls.Add(this.chkPripojitMaturituRozpis);
            this.groupPanelSprava.Controls.Add(this.chkPripojitZnamky2);
            this.groupPanelSprava.Controls.Add(this.chkPripojitDochadzkuPoznamku);
            this.groupPanelSprava.Controls.Add(this.checkPripojitPriemer);
            this.groupPanelSprava.Location = new System.Drawing.Point(10, 230);
            this.groupPanelSprava.Name = "groupPanelSprava";
            this.groupPanelSprava.Size = new System.Drawing.Size(413, 291);
            // 
            // 
            // 
            this.groupPanelSprava.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelSprava.Style.BackColorGradientAngle = 90;
            this.groupPanelSprava.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelSprava.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSprava.Style.BorderBottomWidth = 1;
            this.groupPanelSprava.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.groupPanelSprava.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSprava.Style.BorderLeftWidth = 1;
            this.groupPanelSprava.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSprava.Style.BorderRightWidth = 1;
            this.groupPanelSprava.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSprava.Style.BorderTopWidth = 1;
            this.groupPanelSprava.Style.CornerDiameter = 4;
            this.groupPanelSprava.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSprava.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelSprava.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanelSprava.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelSprava.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelSprava.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSprava.TabIndex = 4;
            this.groupPanelSprava.Text = "Obsah správy";
            // 
            // editText
            // 
            this.editText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editText.HTML = "";
            this.editText.Location = new System.Drawing.Point(4, 20);
            this.editText.Name = "editText";
            this.editText.Size = new System.Drawing.Size(386, 80);
            this.editText.TabIndex = 34;
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(10, 543);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 36;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // MailDetails
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 569);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 300);
            this.Name = "MailDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Poznámky k e-mailu";
            ((System.ComponentModel.ISupportInitialize)(this.delaySekundy)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.groupPanelAkcia.ResumeLayout(false);
            this.groupPanelSprava.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Copies the controls into a fresh m_settings, validates it and, if it passes, closes with
		/// OK. Options that depend on a hidden checkbox are stored as false even if that box is
		/// still ticked.
		/// </summary>
		private void btnSend_Click(object sender, System.EventArgs e) 
		{
			this.m_settings = new MailKontaktSettings();

			this.m_settings.m_str = this.editText.HTML;
			this.m_settings.m_bPripojitZnamky1 = chkPripojitZnamky1.Checked;
			this.m_settings.m_bPripojitZnamky2 = chkPripojitZnamky2.Checked;
            this.m_settings.m_bPripojitPriemer = this.checkPripojitPriemer.Visible && this.checkPripojitPriemer.Checked;

			this.m_settings.m_bPripojitDochadzku = chkPripojitDochadzku.Checked;
            this.m_settings.m_bPripojitDochadzkuPoznamku = (this.chkPripojitDochadzkuPoznamku.Visible && this.chkPripojitDochadzkuPoznamku.Checked);

			this.m_settings.m_bPripojitMaturitu = chkPripojitMaturitu.Checked;
			this.m_settings.m_bPripojitMaturituRozpis = (this.chkPripojitMaturituRozpis.Visible && this.chkPripojitMaturituRozpis.Checked);

			this.m_settings.m_bPripojitLogin = this.checkPripojitLogin.Checked;

			this.m_settings.m_bPoslatSebe = chkPoslatSebe.Checked;
			this.m_settings.m_bOdoslatRodicom = checkRodic.Checked;
            this.m_settings.m_bOdoslatZiakovi = checkZiakovi.Checked;
			this.m_settings.m_bTlacit = checkTlacit.Checked;

			// Print mode falls back to 0 when the combo is hidden or has no selection, so the
			// first item is used in those cases.
			this.m_settings.m_iTlacitVsetkyStranyNaraz = 0;
			if (this.comboTlacitNaraz.Visible && this.comboTlacitNaraz.SelectedIndex >= 0)
				this.m_settings.m_iTlacitVsetkyStranyNaraz = this.comboTlacitNaraz.SelectedIndex;

            // Clamped to 0..600, the same range set on the control; for example, 750 would become
            // 600 and -5 would become 0.
            this.m_settings.m_delaySekundy = Math.Min(600, Math.Max(0, this.delaySekundy.Value));
            // Reply-to is only honoured when the box is ticked and the stored address is non-blank
            // and valid, repeating the checks made when the box was ticked.
            this.m_settings.m_bReplyToUcitel = (this.checkReplyToUcitel.Checked
                                                 && this.m_replyToUcitelEmail != null && this.m_replyToUcitelEmail.Trim() != ""
                                                 && MailKontakt.CheckKorektneAdresy(this.m_replyToUcitelEmail));
            this.m_settings.m_sReplyToUcitelEmail = this.m_replyToUcitelEmail;
            this.m_settings.m_sReplyToUcitelMeno = this.m_replyToUcitelMeno;

            // The copy-to-school box is not part of this test, so with only that box ticked the
            // button is enabled but the click ends here with a notice.
            if (!this.m_settings.m_bOdoslatRodicom && !this.m_settings.m_bOdoslatZiakovi && !this.m_settings.m_bTlacit)
            {
                evberaMessageBox.Show(this, "Zvoľte prosím odoslanie žiakovi a/alebo rodičovi, alebo tlač správy.",
                                         "evbeRa Agenda - Oznam",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Asterisk);
                return;
            }

            // The second check is delegated to MailKontaktSettings.AsponNieco; on false the dialog
            // stays open and the user can change the options.
            if (!this.m_settings.AsponNieco())
            {
                evberaMessageBox.Show(
                    this, "Zvoľte do správy použitím niektorého zaškrtávača aspoň jednu časť, prázdnu správu nemá zmysel posielať (alebo tlačiť).",
                                         "evbeRa Agenda - Oznam",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Asterisk);
                return;
            }

            // Only with this registration flag is the accepted choice kept in the static field
            // that the next constructor reads; the HTML text is not part of the copy.
            if (MainForm.m_reg2011cached)
            {
                m_savedSettings = new MailKontaktSettings();
                m_savedSettings.m_bOdoslatRodicom = this.m_settings.m_bOdoslatRodicom;
                m_savedSettings.m_bOdoslatZiakovi = this.m_settings.m_bOdoslatZiakovi;
                m_savedSettings.m_bPoslatSebe = this.m_settings.m_bPoslatSebe;
                m_savedSettings.m_bTlacit = this.m_settings.m_bTlacit;
                m_savedSettings.m_iTlacitVsetkyStranyNaraz = this.m_settings.m_iTlacitVsetkyStranyNaraz;
                m_savedSettings.m_delaySekundy = this.m_settings.m_delaySekundy;
                m_savedSettings.m_bReplyToUcitel = this.m_settings.m_bReplyToUcitel;
                m_savedSettings.m_sReplyToUcitelEmail = this.m_settings.m_sReplyToUcitelEmail;
                m_savedSettings.m_sReplyToUcitelMeno = this.m_settings.m_sReplyToUcitelMeno;
                m_savedSettings.m_bPripojitZnamky1 = this.m_settings.m_bPripojitZnamky1;
                m_savedSettings.m_bPripojitZnamky2 = this.m_settings.m_bPripojitZnamky2;
                m_savedSettings.m_bPripojitPriemer = this.m_settings.m_bPripojitPriemer;
                m_savedSettings.m_bPripojitDochadzku = this.m_settings.m_bPripojitDochadzku;
                m_savedSettings.m_bPripojitDochadzkuPoznamku = this.m_settings.m_bPripojitDochadzkuPoznamku;
                m_savedSettings.m_bPripojitMaturitu = this.m_settings.m_bPripojitMaturitu;
                m_savedSettings.m_bPripojitMaturituRozpis = this.m_settings.m_bPripojitMaturituRozpis;
                m_savedSettings.m_bPripojitLogin = this.m_settings.m_bPripojitLogin;
            }
			
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e) 
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();		
		}

		/// <summary>
		/// Attachment file list, exchanged with the Prilohy dialog and read by the caller; null
		/// means none were chosen.
		/// </summary>
		public string [] m_prilohy;

		/// <summary>
		/// Hands the current list to the Prilohy dialog, takes back whatever it holds after
		/// closing, and refreshes the button caption.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e) 
		{
			Prilohy frm = new Prilohy();
			frm.m_prilohy = this.m_prilohy;
			frm.ShowDialog();
			this.m_prilohy = frm.m_prilohy;
			frm.Dispose();
			this.UpdateTextPrilohy();
		}
		/// <summary>
		/// A null list shows the bare caption; otherwise the count is appended, so three files give
		/// "Prílohy (3)" and an empty array gives "(0)".
		/// </summary>
		private void UpdateTextPrilohy()
		{
			if (this.m_prilohy == null)
				this.btnPrilohy.Text = "Prílohy";
			else
				this.btnPrilohy.Text = "Prílohy (" + m_prilohy.GetLength(0).ToString() + ")";
		}

		/// <summary>
		/// The average option only makes sense with grades, so it is visible while either half-year
		/// is ticked.
		/// </summary>
		private void chkPripojitZnamky_CheckedChanged(object sender, System.EventArgs e) {
			this.checkPripojitPriemer.Visible = chkPripojitZnamky1.Checked || chkPripojitZnamky2.Checked;
		}

		private void chkPripojitDochadzku_CheckedChanged(object sender, System.EventArgs e) {
            this.chkPripojitDochadzkuPoznamku.Visible = this.chkPripojitDochadzku.Checked;
		}

		/// <summary>
		/// Set once in the constructor; it gates the print-mode combo together with checkTlacit.
		/// </summary>
		private bool m_showTlacitNaraz;
		private void checkTlacit_CheckedChanged(object sender, System.EventArgs e) 
		{
			comboTlacitNaraz.Visible = checkTlacit.Checked && m_showTlacitNaraz;
			this.checkPoslatTlacit_CheckedChanged(sender, e);
		}
		/// <summary>
		/// Shared by the recipient boxes and, through checkTlacit_CheckedChanged, by printing. It
		/// picks one of four captions and disables the button only when nothing is to be sent or
		/// printed. For example, only the copy-to-school box ticked gives "Poslať" and an enabled
		/// button.
		/// </summary>
		private void checkPoslatTlacit_CheckedChanged(object sender, System.EventArgs e) 
		{
			bool poslat = checkRodic.Checked || checkZiakovi.Checked || this.chkPoslatSebe.Checked;
			bool tlacit = checkTlacit.Checked;

			if (poslat)
			{
				if (tlacit)
					btnSend.Text = "Poslať a tlačiť";
				else
					btnSend.Text = "Poslať";
			}
			else
			{
				if (tlacit)
					btnSend.Text = "Tlačiť";
				else
					btnSend.Text = "Poslať alebo tlačiť";
			}
			btnSend.Enabled = poslat ? true : tlacit;
		}

		private void chkPripojitMaturitu_CheckedChanged(object sender, System.EventArgs e) 
		{
            this.chkPripojitMaturituRozpis.Visible = this.chkPripojitMaturitu.Checked;
		}

        /// <summary>
        /// Refuses the login option when MajuCymeZa reports no published site. Unchecking re-enters
        /// this handler with Checked false, which skips the test, so there is no loop.
        /// </summary>
        private void checkPripojitLogin_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkPripojitLogin.Checked 
                && !this.m_Form.m_DataManag.MajuCymeZa())
            {
                this.checkPripojitLogin.Checked = false;

                // Picks between two notices depending on whether a site exists but its address
                // does not yet match.
                if (this.m_Form.m_DataManag.MajuCymeZaAleNesediAdresa())
                {
                    evberaMessageBox.Show(this, "Informácia o pomenovaní Vašej www stránky zatiaľ nie je overená. " +
                        "Ak nemáte pomenovanú www stránku, prihláste sa na ňu a zvoľte jej zrozumiteľné meno - namiesto 12345678.cymeza.org treba nastaviť pomenovanie napr. nasaskola.cymeza.org. " +
                        "Následne dajte publikovať údaje (menu Hlavný - WWW), aby sa informácia o novom mene stránky preniesla do programu evbeRaAgenda.",
                        "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
                }
                else
                {
                    evberaMessageBox.Show(this, "Zatiaľ nie je vytvorená www stránka. Vytvorte najskôr www stránku, na ktorej bude Vaša internetová žiacka knižka, " +
                                      "a následne spustite túto funkciu znovu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Reply-to address and display name of the logged-in teacher, filled in the constructor
        /// and passed into the settings on Send.
        /// </summary>
        private System.String m_replyToUcitelEmail;
        private System.String m_replyToUcitelMeno;

        /// <summary>
        /// Runs its checks only when the box becomes ticked, in this order: registration,
        /// administrator login (user ID -1), blank address, invalid address. Each failed check
        /// after the registration check shows a notice and unticks the box, which re-enters this
        /// handler harmlessly.
        /// </summary>
        private void checkReplyToUcitel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkReplyToUcitel.Checked)
            {
                // When the registration check fails, the handler returns without unticking the
                // box.
                if (!this.m_Form.CheckRegistration2011(this))
                    return;

                if (this.m_Form.m_UserRights.GetUserID() == -1)
                {
                    // admin
                    evberaMessageBox.Show(this, "Momentálne je prihlásený administrátor programu evbeRaAgenda, a preto bude použitá adresa školy.",
                        "evbeRa Agenda - Oznam");

                    this.checkReplyToUcitel.Checked = false;
                    return;
                }

                if (this.m_replyToUcitelEmail == null || this.m_replyToUcitelEmail.Trim() == "")
                {
                    evberaMessageBox.Show(this, "Momentálne prihlásený učiteľ nemá zadanú e-mailovú adresu.",
                        "evbeRa Agenda - Oznam");

                    this.checkReplyToUcitel.Checked = false;
                    return;
                }

                if (!MailKontakt.CheckKorektneAdresy(this.m_replyToUcitelEmail))
                {
                    evberaMessageBox.Show(this, "Momentálne prihlásený učiteľ nemá zadanú správnu e-mailovú adresu.",
                        "evbeRa Agenda - Oznam");

                    this.checkReplyToUcitel.Checked = false;
                    return;
                }
            }
        }

        private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page for this dialog by its numeric topic.
            MainTools.Tools.UkazStrankuPomocSkolyOrg(599);
        }

        private controlRichTextEdit editText;
        /// <summary>
        /// Static, so it is shared by every MailDetails instance for the life of the process; it is
        /// written only by btnSend_Click and read only by the constructor.
        /// </summary>
        private static MailKontaktSettings m_savedSettings;
    }
}

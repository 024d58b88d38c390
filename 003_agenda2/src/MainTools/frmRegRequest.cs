/*
 * Builds a request for a registration number and sends it as a GET query to a web service, or
 * writes it into an HTML link file for a computer that is online. The constructor fills the
 * read-only school name and licence code and the editable e-mail, sets the title label by school
 * type and records the machine name. The send click handler checks the e-mail, asks a user without
 * the ALL right to confirm if they kept the school's own address, and assembles the query. It then
 * tries the download. The offline file is offered only when the user ticked "not connected" and
 * the online request did not succeed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.Text;
using System.IO;
using agenda2;

namespace MainTools
{
	public class frmRegRequest : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSkola;
        private System.Windows.Forms.TextBox txtLicence;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label labelPopis;
		private System.ComponentModel.Container components = null;

		private agenda2.MainForm m_Form;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.Label labelLicencneCislo;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.CheckBox checkMenoPocitaca;
		private System.Windows.Forms.CheckBox checkPripojenie;

		/// <summary>
		/// Machine name read in the constructor, or empty if it could not be read; btnSend_Click
		/// adds it to the request only when it is non-empty and the user left checkMenoPocitaca
		/// ticked.
		/// </summary>
		private string m_menoPocitaca = "";

        public frmRegRequest(agenda2.MainForm aForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.BackColor = agenda2.AgendaDialog.FarbaDialogBackground;
            this.btnSend.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
            this.btnCancel.BackColor = agenda2.AgendaDialog.FarbaDialogButton;

            m_Form = aForm;
            txtSkola.Text = m_Form.m_DataManag.GetAskValue("Meno školy");
            txtLicence.Text = Tools.GetCompCode(0).ToString();
            txtEmail.Text = m_Form.m_DataManag.GetAskValue("E-mail školy");

            // School type "8" and "6" swap the default school-name caption; any other type keeps
            // the designer text.
            if (m_Form.m_DataManag.GetSchoolType() == "8") {
				this.labelNazov.Text = "Názov zriaďovateľa:";
            } else if ( m_Form.m_DataManag.GetSchoolType() == "6" ) {
				this.labelNazov.Text = "Názov materskej školy:";
            }

            string menoPocitaca = "";

            // Any failure reading the machine name is swallowed, which leaves the empty string and
            // hides the option below.
            try
            {
                menoPocitaca = Environment.MachineName;
            }
            catch
            {
            }

            // Replaces the {pocitac} placeholder from the designer text with the actual name, so
            // the user sees what would be sent.
            this.checkMenoPocitaca.Text = this.checkMenoPocitaca.Text.Replace("{pocitac}", menoPocitaca);
            if (menoPocitaca == "") this.checkMenoPocitaca.Visible = false;
            this.m_menoPocitaca = menoPocitaca;
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelNazov = new System.Windows.Forms.Label();
            this.labelLicencneCislo = new System.Windows.Forms.Label();
            this.txtSkola = new System.Windows.Forms.TextBox();
            this.txtLicence = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.labelPopis = new System.Windows.Forms.Label();
            this.checkPripojenie = new System.Windows.Forms.CheckBox();
            this.checkMenoPocitaca = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Location = new System.Drawing.Point(288, 200);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(88, 24);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "&Odoslať";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(392, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // labelNazov
            // 
            this.labelNazov.Location = new System.Drawing.Point(16, 16);
            this.labelNazov.Name = "labelNazov";
            this.labelNazov.Size = new System.Drawing.Size(176, 16);
            this.labelNazov.TabIndex = 2;
            this.labelNazov.Text = "Názov školy:";
            // 
            // labelLicencneCislo
            // 
            this.labelLicencneCislo.Location = new System.Drawing.Point(16, 67);
            this.labelLicencneCislo.Name = "labelLicencneCislo";
            this.labelLicencneCislo.Size = new System.Drawing.Size(160, 16);
            this.labelLicencneCislo.TabIndex = 3;
            this.labelLicencneCislo.Text = "Licenčné číslo:";
            // 
            // txtSkola
            // 
            this.txtSkola.Location = new System.Drawing.Point(16, 32);
            this.txtSkola.Name = "txtSkola";
            this.txtSkola.ReadOnly = true;
            this.txtSkola.Size = new System.Drawing.Size(464, 20);
            this.txtSkola.TabIndex = 4;
            // 
            // txtLicence
            // 
            this.txtLicence.Location = new System.Drawing.Point(16, 83);
            this.txtLicence.Name = "txtLicence";
            this.txtLicence.ReadOnly = true;
            this.txtLicence.Size = new System.Drawing.Size(160, 20);
            this.txtLicence.TabIndex = 5;
            this.txtLicence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new System.Drawing.Point(16, 119);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(112, 16);
            this.labelEmail.TabIndex = 6;
            this.labelEmail.Text = "Kontaktný e-mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(16, 135);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(232, 20);
            this.txtEmail.TabIndex = 7;
            // 
            // labelPopis
            // 
            this.labelPopis.Location = new System.Drawing.Point(208, 67);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(272, 64);
            this.labelPopis.TabIndex = 8;
            this.labelPopis.Text = "Zadajte prosím váš e-mail. Prostredníctvom Internetu sa odošlú tieto dáta do spol" +
                "očnosti evbeRa. Onedlho Vám pošleme na uvedený e-mail registračné číslo.";
            // 
            // checkPripojenie
            // 
            this.checkPripojenie.Location = new System.Drawing.Point(16, 196);
            this.checkPripojenie.Name = "checkPripojenie";
            this.checkPripojenie.Size = new System.Drawing.Size(256, 24);
            this.checkPripojenie.TabIndex = 9;
            this.checkPripojenie.Text = "Tento počítač nie je pripojený na Internet";
            // 
            // checkMenoPocitaca
            // 
            this.checkMenoPocitaca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkMenoPocitaca.Checked = true;
            this.checkMenoPocitaca.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMenoPocitaca.Location = new System.Drawing.Point(16, 170);
            this.checkMenoPocitaca.Name = "checkMenoPocitaca";
            this.checkMenoPocitaca.Size = new System.Drawing.Size(464, 24);
            this.checkMenoPocitaca.TabIndex = 8;
            this.checkMenoPocitaca.Text = "Uviesť meno počítača v spätnom e-maili ({pocitac})";
            // 
            // frmRegRequest
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(498, 232);
            this.Controls.Add(this.checkMenoPocitaca);
            this.Controls.Add(this.checkPripojenie);
            this.Controls.Add(this.labelPopis);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtLicence);
            this.Controls.Add(this.txtSkola);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelLicencneCislo);
            this.Controls.Add(this.labelNazov);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegRequest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vyžiadanie registračného čísla";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private void btnSend_Click(object sender, System.EventArgs e)
        {
           
            // The checkbox states that the computer is NOT online, so this flag is its inverse:
            // true means the user expects the request to reach the server directly.
            bool pripojenie = !this.checkPripojenie.Checked;

            string vystupnyEmail = txtEmail.Text.Trim();

            if (!MailKontakt.CheckKorektneAdresy(vystupnyEmail))
            {
                evberaMessageBox.Show(this, "Nesprávny alebo chýbajúci e-mail.", "evbeRa Agenda - Oznam", System.Windows.Forms.MessageBoxIcon.Warning);
                txtEmail.Select();
                return;
            }

            // Only users without the ALL right are questioned about the address. Admins may send
            // to the school address without confirmation.
            if (!this.m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
				string email = this.m_Form.m_DataManag.GetAskValue("E-mail školy");

                if (email == vystupnyEmail)
                {
                    // The default button is No, so pressing Enter keeps the form open. Cancel and
                    // No both return focus to the e-mail box without sending.
                    DialogResult dialogRes = evberaMessageBox.Show(this, "Nie ste prihlásení ako administrátor, ale nezvolili ste svoj vlastný e-mail. Budete vedieť prečítať správu, ktorá Vám príde na túto e-mailovú adresu? Môžete zadať aj svoj osobný školský e-mail.\n\nPokračovať vyžiadanie registračného čísla s týmto e-mailom: " + vystupnyEmail + " ?",
                        "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (dialogRes != DialogResult.Yes)
                    {
                        txtEmail.Select();
                        return;
                    }
                }
            }

            string ver = Tools.GetVersionNum();

            // The query is built in this order: v=version, c=web info, the e-mail, at most one
            // school-type flag (8 → zriad, 6 → skolka, 5 → zus), then an optional comp. For
            // example, type "6" with the name checked yields ...&email=x&skolka=true&comp=....
            string path = agenda2.WebSluzby.Adresa("http://registration.example/manage/reg_request.php?v=" + ver);

            path += "&c=" + Tools.GetWebInfoString(this.m_Form);

            path += "&email=" + vystupnyEmail;

            string schoolType = this.m_Form.m_DataManag.GetSchoolType();
            if (schoolType == "8")
            {
                path += "&zriad=true";
            }
            else if(schoolType == "6")
            {
                path += "&skolka=true";
            }
            else if(schoolType == "5")
            {
                path += "&zus=true";
            }

            if (this.m_menoPocitaca != "" && this.checkMenoPocitaca.Checked)
            {
                // The machine name has its diacritics stripped and is web-encoded, since it goes
                // into the URL.
                path += "&comp=" + agenda2.DataManag.StringWebZakoduj(Tools.Oddiakritizuj(this.m_menoPocitaca), false);
            }

            WebClient client;
            try
            {
                client = new WebClient();
                Tools.SetupProxy();
                // The request is attempted even when the user ticked "not connected". A success
                // then proves the computer is online after all.
                byte[] binData = client.DownloadData(path); 


                string result = System.Text.Encoding.ASCII.GetString(binData);

                // Success is judged only by the ASCII-decoded, trimmed reply beginning with "ok".
                // Any other body counts as a server problem.
                if (result.Trim().StartsWith("ok"))
                {
                    string msg = "";
                    if (!pripojenie)
                    {
                        msg += "Tento počítač je pripojený na Internet a ";
                    }
                    msg += "Vaša požiadavka bola odoslaná. Registračné číslo Vám onedlho pošleme na uvedený e-mail: " + vystupnyEmail;
                    evberaMessageBox.Show(this, msg, "evbeRa Agenda - Oznam", System.Windows.Forms.MessageBoxButtons.OK, "ok");
                    // This marks the request as delivered so the offline-file branch below is
                    // skipped and the form closes.
                    pripojenie = true; // aby dalsieho po odpojeni nehlasilo
                }
                else
                {
                    // server nevratil OK, sprava
                    if (pripojenie)
                    {
                        evberaMessageBox.Show(this, "Náš server má pravdepodobne problém. Prosím kontaktujte firmu evbeRa telefonicky.", "evbeRa Agenda - Oznam");
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged either way. Only an expected-online user sees the error,
                // and the form then stays open for a retry. An offline user continues to the file
                // offer.
                Tools.EvidujCrash(ex);

                // fail
                if (pripojenie)
                {
                    evberaMessageBox.Show("Nepodarilo sa spojiť so serverom. Skontrolujte prosím pripojenie tohto počítača na Internet a skúste znovu.", "evbeRa Agenda - Oznam");
                    return;
                }
            }

            // This branch is reached only when the user ticked "not connected" and no "ok" reply
            // came back.
            if (!pripojenie)
            {
                DialogResult res = evberaMessageBox.Show(this, "Keďže tento počítač nie je pripojený na Internet, môže sa Vám automaticky vytvoriť súbor, ktorý prenesiete a spustíte na počítači s Internetom.",
                    "evbeRa Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                // Cancel on either prompt leaves the form open with nothing written.
                if (res == DialogResult.Cancel) return;

                SaveFileDialog saveDg = new SaveFileDialog();
                saveDg.Filter = "HTML súbory (*.html)|*.html";
                saveDg.FileName = "registruj.html";
                res = saveDg.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    string fnm = saveDg.FileName;
                    saveDg.Dispose();

                    string txt = "<html><head><title>evbeRaAgenda - žiadosť o registráciu</title></head>";
                    // The file holds a single link to the exact URL built above. Opening it on an
                    // online computer sends the same request.
                    txt += "<body><a href='" + path + "'>Kliknite sem, aby sa žiadosť o registráciu evbeRaAgendy odoslala na server.</a></body></html>";

                    Stream saveStream = saveDg.OpenFile();
                    // The page is written in windows-1250 so the Slovak title and link text keep
                    // their characters.
                    Encoding win = Encoding.GetEncoding("windows-1250");
                    byte[] ascii = win.GetBytes(txt);
                    saveStream.Write(ascii, 0, ascii.Length);
                    saveStream.Close();

                    evberaMessageBox.Show(this, "Súbor " + fnm + " bol vytvorený. Môžete ho preniesť a spustiť na počítači s Internetom.", "evbeRa Agenda - Oznam", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    saveDg.Dispose();
                    return;
                }
            }

            // The form closes after a sent request, a non-ok reply, or a saved offline file.
            Close();
        }
	}
}

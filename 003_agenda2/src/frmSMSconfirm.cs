/*
 * Shows the prepared SMS rows for confirmation and sends them through a web service when the user
 * confirms. The constructor fills the list and header and may prefill a remembered password, and
 * the Load handler fills the read-only login and cancels the dialog when there is no login or
 * nothing to send. The send click runs a fixed sequence against one URL: a credit request that
 * returns a session id, an auth request keyed by that session id and a hash of the password, then
 * one send request per row carrying the session cookie. Rows move from state 0 to 1 to 2 as they
 * are added to the data set, saved as pending and confirmed, and the password and its time are
 * kept in static fields of frmSMS shared between dialogs.
 */
using MainTools;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace agenda2 {
public class frmSMSconfirm : System.Windows.Forms.Form
{
    private System.Windows.Forms.ListView list;
    private System.Windows.Forms.Label labelHeader;
    private System.Windows.Forms.Button btnOdoslat;
    private System.Windows.Forms.Button btnZavriet;
    private System.Windows.Forms.TextBox editHeslo;
    private System.Windows.Forms.Label label1;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// The rows to send, in list order; rows still in state 0 are new and are added to the SMS
    /// table only when sending starts.
    /// </summary>
    private ArrayList m_smsky;

    private MainForm m_Form;
    private frmSMS m_parent;
    private Label label2;
    private TextBox editMeno;
    private ProgressBar progress;
    private PictureBox pictureBoxZoznam;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private Panel panel1;
    private Panel panel2;
    private LinkLabel linkPopis;
    /// <summary>
    /// Subdomain inserted into the service URL; it also becomes the login when the current user id
    /// is -1.
    /// </summary>
    private string m_cymeza_domena;

    public frmSMSconfirm(frmSMS frmParent, ArrayList smsky, string cymezaDomena)
    {
        m_Form = frmParent.m_Form;
        m_smsky = smsky;
        m_cymeza_domena = cymezaDomena;
        m_parent = frmParent;

        InitializeComponent();
        BackColor = AgendaDialog.FarbaDialogBackground;
        btnOdoslat.BackColor = AgendaDialog.FarbaDialogButton;
        btnZavriet.BackColor = AgendaDialog.FarbaDialogButton;
        
        list.Columns.Add("Meno", -1, HorizontalAlignment.Left);
        list.Columns.Add("Číslo", -1, HorizontalAlignment.Left);
        list.Columns.Add("Text", -1, HorizontalAlignment.Left);

        string meno;
        // Each element is cast to SMSRow, so any other element type throws here. The name stays
        // empty when the table is neither "Ucitel" nor "Student" or no matching row is found.
        foreach (MainDataSet.SMSRow rSMS in smsky)
        {
            meno = "";
            if (rSMS.p_adresat_tabulka == "Ucitel")
            {
                MainDataSet.UcitelRow r = m_Form.GetDataSet().Ucitel.FindByUcitelID(rSMS.AdresatID);
                if (r != null)
                    meno = m_Form.m_DataFormat.GetUcitelNameTitulyFull(r);
            }
            else if (rSMS.p_adresat_tabulka == "Student")
            {
                // Students are looked up by id within the current year only.
                MainDataSet.StudentRow r = m_Form.m_DataManag.FindStudentFromIDs(rSMS.AdresatID, m_Form.m_CurrentYear);
                if (r != null)
                    meno = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(r);
            }
            
            ListViewItem lvi = list.Items.Add(meno);
            lvi.SubItems.Add(frmSMS.ValidateMobil(rSMS.p_mobil, true, true));
            lvi.SubItems.Add(rSMS.p_text);
        }

        int posocetsms = smsky.Count;
        // Picks the Slovak plural form: 1 uses the singular, 2 to 4 one form, everything else (0
        // and 5 and more) another; for example 3 gives "sú pripravené 3" and 7 gives "pripravených
        // 7".
        if (posocetsms == 1)
            labelHeader.Text = "Na odoslanie je pripravená 1 SRS správa.";
        else if (posocetsms >= 2 && posocetsms <= 4)
            labelHeader.Text = "Na odoslanie sú pripravené " + posocetsms + " SRS správy.";
        else
            labelHeader.Text = "Na odoslanie je pripravených " + posocetsms + " SRS správ.";

        // MinValue means no password has been remembered. One stored less than 15 minutes ago is
        // filled in and focus goes to the send button; the return skips focusing the password box.
        if (frmSMS.m_cymeza_heslo_cas != DateTime.MinValue)
        {
            TimeSpan tsDatum = System.DateTime.Now.Subtract(frmSMS.m_cymeza_heslo_cas);
            if (tsDatum.TotalMinutes < 15)
            {
                editHeslo.Text = frmSMS.m_cymeza_heslo;
                btnOdoslat.Select();
                return;
            }
        }
        editHeslo.Select();
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);

            if( components != null )
                components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSMSconfirm));
            this.list = new System.Windows.Forms.ListView();
            this.labelHeader = new System.Windows.Forms.Label();
            this.btnOdoslat = new System.Windows.Forms.Button();
            this.btnZavriet = new System.Windows.Forms.Button();
            this.editHeslo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.editMeno = new System.Windows.Forms.TextBox();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.pictureBoxZoznam = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.FullRowSelect = true;
            this.list.Location = new System.Drawing.Point(96, 40);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(664, 144);
            this.list.TabIndex = 10;
            this.list.View = System.Windows.Forms.View.Details;
            // 
            // labelHeader
            // 
            this.labelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelHeader.Location = new System.Drawing.Point(24, 8);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(616, 23);
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "Na odoslanie je pripravených n správ.";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOdoslat
            // 
            this.btnOdoslat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdoslat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOdoslat.Location = new System.Drawing.Point(96, 328);
            this.btnOdoslat.Name = "btnOdoslat";
            this.btnOdoslat.Size = new System.Drawing.Size(496, 23);
            this.btnOdoslat.TabIndex = 20;
            this.btnOdoslat.Text = "Odoslať pripravené SRS správy hneď";
            this.btnOdoslat.Click += new System.EventHandler(this.btnOdoslat_Click);
            // 
            // btnZavriet
            // 
            this.btnZavriet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZavriet.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZavriet.Location = new System.Drawing.Point(608, 328);
            this.btnZavriet.Name = "btnZavriet";
            this.btnZavriet.Size = new System.Drawing.Size(152, 23);
            this.btnZavriet.TabIndex = 22;
            this.btnZavriet.Text = "Zavrieť";
            // 
            // editHeslo
            // 
            this.editHeslo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editHeslo.Location = new System.Drawing.Point(256, 248);
            this.editHeslo.Name = "editHeslo";
            this.editHeslo.PasswordChar = '*';
            this.editHeslo.Size = new System.Drawing.Size(120, 20);
            this.editHeslo.TabIndex = 14;
            this.editHeslo.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(120, 248);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 97;
            this.label1.Text = "CymeZa heslo:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(120, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 16);
            this.label2.TabIndex = 98;
            this.label2.Text = "CymeZa meno:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // editMeno
            // 
            this.editMeno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editMeno.Location = new System.Drawing.Point(256, 216);
            this.editMeno.Name = "editMeno";
            this.editMeno.ReadOnly = true;
            this.editMeno.Size = new System.Drawing.Size(120, 20);
            this.editMeno.TabIndex = 99;
            this.editMeno.Text = "";
            // 
            // progress
            // 
            this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progress.Location = new System.Drawing.Point(96, 304);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(664, 16);
            this.progress.TabIndex = 100;
            this.progress.Visible = false;
            // 
            // pictureBoxZoznam
            // 
            this.pictureBoxZoznam.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxZoznam.Image")));
            this.pictureBoxZoznam.Location = new System.Drawing.Point(16, 56);
            this.pictureBoxZoznam.Name = "pictureBoxZoznam";
            this.pictureBoxZoznam.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxZoznam.TabIndex = 103;
            this.pictureBoxZoznam.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 296);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 104;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(16, 208);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 64);
            this.pictureBox2.TabIndex = 105;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(16, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 1);
            this.panel1.TabIndex = 106;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Location = new System.Drawing.Point(16, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(744, 1);
            this.panel2.TabIndex = 107;
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(704, 8);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 30;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // frmSMSconfirm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnZavriet;
            this.ClientSize = new System.Drawing.Size(776, 366);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBoxZoznam);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.editMeno);
            this.Controls.Add(this.editHeslo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnZavriet);
            this.Controls.Add(this.btnOdoslat);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.list);
            this.Controls.Add(this.pictureBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "frmSMSconfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Potvrdenie odoslania SRS správ";
            this.Load += new System.EventHandler(this.frmSMSconfirm_Load);
            this.ResumeLayout(false);

    }
    #endregion

    private void btnOdoslat_Click(object sender, System.EventArgs e)
    {
        string login = editMeno.Text;
        // An empty login only moves focus, with no message.
        if (login == "")
        {
            editMeno.Select();
            return;
        }

        string heslo = editHeslo.Text;
        if (heslo == "")
        {
            evberaMessageBox.Show(this, "Zadajte prosím Vaše prihlasovacie CymeZa heslo.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
            editHeslo.Select();
            return;
        }

        string url = WebSluzby.Adresa("https://" + m_cymeza_domena + ".cymeza.org/agenda/sms");
        Tools.SetupProxy();

        bool chyba = false;
        ArrayList arrkred = new ArrayList();
        // Each parameter is an object[] of value, field name, type and null; PridajPodpis is
        // called after all parameters are added.
        arrkred.Add(new object[] { Tools.GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
        arrkred.Add(new object[] { "kredit", "akcia", TELVOTORTools.STRING, null });
        frmSMS.PridajPodpis(arrkred);

        string session_id = "";
        int kredit = 0;
        try
        {
            string response_kred = TELVOTORTools.UploadData(url, arrkred, Encoding.UTF8, Encoding.UTF8);
            // The reply is expected as "KREDIT <credit> <session>", so "KREDIT 120 abc" gives
            // credit 120 and session "abc". A reply with fewer than three parts throws and is
            // caught below as a failure, and a non-numeric credit becomes 0.
            if (response_kred.StartsWith("KREDIT "))
            {
            	string[] parts = response_kred.Split(' ');
                kredit = Tools.StrToInt(parts[1], 0);
                session_id = parts[2].Trim();
            }
            else
                chyba = true;
        }
        catch(Exception ex)
        {
        	Tools.EvidujCrash(ex, "SMSka kredit pred auth");
            chyba = true;
        }

        if (chyba == true)
        {
            evberaMessageBox.Show(this, "Nepodarilo sa kontaktovať server. Skontrolujte Vaše pripojenie na Internet, prípadne skúste neskôr prosím.", "evbeRa Agenda - Chybové hlásenie");
            return;
        }
        
        // Each row needs one unit of credit and every row in the list is counted, whatever its
        // state; 5 rows with credit 4 stop here.
        if (kredit < m_smsky.Count)
        {
            evberaMessageBox.Show(this, "Nemáte dostatočný kredit na odoslanie SRS správ. V odosielaní nemožno pokračovať.\n\nAktuálny kredit: " + kredit + "\nPožadovaný kredit: " + m_smsky.Count, "evbeRa Agenda - Oznam");
            return;
        }

        // registracia
        ArrayList arrCookies = new ArrayList();
        // The session id from the credit reply goes into the cookie so the auth and send requests
        // belong to that session.
        arrCookies.Add(new string[]{"Cookie", "PHPSESSID=" + session_id});
        
        System.Security.Cryptography.MD5 md5ctx = System.Security.Cryptography.MD5.Create();
        // The password itself is not sent; the MD5 of session id, password and a constant is
        // encoded with StringWebZakoduj and sent as "p".
        byte[] key_digest = md5ctx.ComputeHash(Encoding.UTF8.GetBytes(session_id + editHeslo.Text+ "AUTH_SALT_PLACEHOLDER"));
        
        ArrayList arr = new ArrayList();
        arr.Add(new object[] { Tools.GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
        arr.Add(new object[] { "auth", "akcia", TELVOTORTools.STRING, null });
        arr.Add(new object[] { editMeno.Text, "m", TELVOTORTools.STRING, null });
        arr.Add(new object[] { DataManag.StringWebZakoduj(key_digest, false), "p", TELVOTORTools.STRING, null });
        frmSMS.PridajPodpis(arr);

        try
        {
            string response = TELVOTORTools.UploadData(url, arr, arrCookies, Encoding.UTF8, Encoding.UTF8);
            // A reply starting with "AUTH" means success. "BAD" shows the wrong-credentials
            // message and returns without the generic error, and any other reply counts as a
            // failure.
            if (response.StartsWith("AUTH") == false)
            {
                if (response.StartsWith("BAD"))
                {
                    evberaMessageBox.Show(this, "Nesprávne prihlasovacie meno alebo heslo.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                    return;
                }

                chyba = true;
            }
        }
        catch(Exception ex)
        {
        	Tools.EvidujCrash(ex, "SMSka auth");
            chyba = true;
        }

        int poslane = 0;
        if(chyba == false)
        {
	        // zapamatame si prihlasovacie heslo do session
	        frmSMS.m_cymeza_heslo = heslo;
            // Stored only after a successful auth, so the constructor reuses the password only for
            // 15 minutes after it was accepted.
            frmSMS.m_cymeza_heslo_cas = System.DateTime.Now;
            
            progress.Minimum = 0;
            // Two progress steps per row: 2i+1 before the request and 2i+2 after. With 3 rows the
            // maximum is 6 and row index 1 goes to 3, then 4; rows that are skipped still advance
            // to 2i+2.
            progress.Maximum = m_smsky.Count * 2;
            progress.Value = 0;
            progress.Visible = true;

            // odoslanie
            for (int i = 0; i < m_smsky.Count; i++)
            {
                MainDataSet.SMSRow rSMS = (MainDataSet.SMSRow)m_smsky[i];
                // A new row gets an id, state 1 and is added to the SMS table, then falls into the
                // state 1 block in the same iteration.
                if (rSMS.p_stav == 0)
                {
                    rSMS.SMSID = m_Form.m_DataManag.GetNewID();
                    rSMS.p_stav = 1;
                    m_Form.GetDataSet().SMS.AddSMSRow(rSMS);
                }

                // Rows in any other state, such as 2 for already sent, are skipped.
                if (rSMS.p_stav == 1)
                {
                    // The date and state 1 are saved before the request, so a failure leaves the
                    // row pending and a later attempt sends it again.
                    rSMS.p_datum = Tools.DateTimeDB(DateTime.Now);
                    m_Form.m_DataManag.UpdateDataRowSimple(rSMS, "SMS");

                    progress.Value = 2 * i + 1;

                    ArrayList arr1 = new ArrayList();
                    arr1.Add(new object[] { Tools.GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
                    arr1.Add(new object[] { "poslat", "akcia", TELVOTORTools.STRING, null });
                    arr1.Add(new object[] { rSMS.p_mobil, "mobil", TELVOTORTools.STRING, null });
                    arr1.Add(new object[] { rSMS.p_text, "text", TELVOTORTools.STRING, null });
                    arr1.Add(new object[] { rSMS.OdosielatelID + "", "user", TELVOTORTools.STRING, null });
                    arr1.Add(new object[] { rSMS.p_adresat_tabulka.ToLower(), "adresat_tab", TELVOTORTools.STRING, null });
                    arr1.Add(new object[] { rSMS.AdresatID + "", "adresat_id", TELVOTORTools.STRING, null });
                    frmSMS.PridajPodpis(arr1);

                    try
                    {
                        string response = TELVOTORTools.UploadData(url, arr1, arrCookies, Encoding.UTF8, Encoding.UTF8);
                        // Only an "OK" reply marks the row as sent and counts it; any other reply
                        // or exception stops the remaining rows through break.
                        if (response.StartsWith("OK"))
                        {
                            rSMS.p_stav = 2;
                            m_Form.m_DataManag.UpdateDataRowSimple(rSMS, "SMS");
                            poslane++;
                        }
                        else
                        {
                            chyba = true;
                            break;
                        }
                    }
                    catch(Exception ex)
                    {
                    	Tools.EvidujCrash(ex, "SRSka odoslanie");
                        chyba = true;
                        break;
                    }
                }

                progress.Value = 2 * i + 2;
            }
        }

        // The error covers a failed connection, a failed auth and a stop in the middle of the
        // loop; poslane counts only rows sent in this attempt.
        if (chyba)
        {
        	string msg1 = "Pri odosielaní nastala chyba. Skúste odosielať znovu neskôr, prosím.";
            if (poslane > 0)
             	msg1 += "\n\nPodarilo sa však odoslať niektoré správy (počet: " + poslane + "). Tieto sa už nebudú opätovne odosielať.";
			evberaMessageBox.Show(this, msg1, "evbeRa Agenda - Oznam", MessageBoxIcon.Error);
        }
        else
        {
            string msg2 = "";
            // Same plural rule as the header; if every row was already in state 2, the count is 0
            // and the last form is used.
            if (poslane == 1)
                msg2 = "SRS správu sa podarilo odoslať.";
            else if(poslane >= 2 && poslane <= 4)
                msg2 = poslane + " SRS správy sa podarilo odoslať.";
            else
                msg2 = poslane + " SRS správ sa podarilo odoslať.";

            evberaMessageBox.Show(this, msg2, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
            
            progress.Visible = false;
            // Setting DialogResult closes the modal dialog with OK; after an error the dialog
            // stays open so the user can retry.
            DialogResult = DialogResult.OK;
        }
    }

    private void frmSMSconfirm_Load(object sender, System.EventArgs e)
    {
        // A user id of -1 uses the domain as login; otherwise the teacher's p_www_login is used,
        // and a missing teacher row leaves the login empty.
        int userID = m_Form.m_UserRights.GetUserID();
        if (userID == -1)
            editMeno.Text = m_cymeza_domena;
        else
        {
            MainDataSet.UcitelRow r = m_Form.GetDataSet().Ucitel.FindByUcitelID(userID);
            if (r != null)
                editMeno.Text = r["p_www_login"].ToString();
        }

        // Without a login the dialog reports it and closes with Cancel before the user can send.
        if (editMeno.Text == "")
        {
            evberaMessageBox.Show(this, "Nemáte pridelené CymeZa prihlasovacie meno a heslo. SRS správy nemožno posielať. Požiadajte Vášho administrátora o pridelenie týchto údajov.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
            DialogResult = DialogResult.Cancel;
            Close();
            return;
        }

        // An empty list also closes the dialog with Cancel.
        if (m_smsky.Count <= 0)
        {
            evberaMessageBox.Show(this, "Žiadna správa nie je pripravená na odoslanie.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
            DialogResult = DialogResult.Cancel;
            Close();               
        }
    }

    private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Tools.UkazStrankuPomocSkolyOrg(982);
    }
}
}

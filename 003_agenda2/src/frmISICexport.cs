/*
 * A dialog with two checkboxes, read through AjFotky and IbaSelected after it closes with OK or
 * Cancel, together with static helpers that talk to the ISIC card server. ConnectISICServer reads
 * the school setting and user ID, checks rights and a one-time confirmation, then posts the action
 * and a list of person IDs. The server's reply supplies a session value, a token and optionally a
 * follow-up command. The token is hashed with the setting into tPost, which goes with an upload of
 * license numbers or photos and with the final page request. The static confirmation flag is
 * shared by all calls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmSelect.
	/// </summary>
	public class frmISICexport : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox checkAjFotky;
        private CheckBox checkIbaSelected;
        private System.ComponentModel.Container components;


        /// <summary>
        /// Passing false gives the ITIC variant of the same dialog.
        /// </summary>
        public frmISICexport(bool isic)
		{
			InitializeComponent();

		    btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
		    btnOK.BackColor = AgendaDialog.FarbaDialogButton;
		    this.BackColor = AgendaDialog.FarbaDialogBackground;
		    // Both checkbox labels are reworded by replacing the same word, so one designer layout
		    // serves both variants.
		    if (!isic)
		    {//ITIC export
                checkAjFotky.Text = checkAjFotky.Text.Replace("žiakov", "učiteľov");
                checkIbaSelected.Text = checkIbaSelected.Text.Replace("žiakov", "učiteľov");
		    }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmISICexport));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkAjFotky = new System.Windows.Forms.CheckBox();
            this.checkIbaSelected = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(152, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(264, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK - chceme pokračovať v exportovaní";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(336, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // checkAjFotky
            // 
            this.checkAjFotky.Checked = true;
            this.checkAjFotky.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAjFotky.Location = new System.Drawing.Point(40, 40);
            this.checkAjFotky.Name = "checkAjFotky";
            this.checkAjFotky.Size = new System.Drawing.Size(352, 24);
            this.checkAjFotky.TabIndex = 5;
            this.checkAjFotky.Text = "Aj fotografie žiakov (exportovať iba tých, čo majú fotografie)";
            // 
            // checkIbaSelected
            // 
            this.checkIbaSelected.Location = new System.Drawing.Point(40, 72);
            this.checkIbaSelected.Name = "checkIbaSelected";
            this.checkIbaSelected.Size = new System.Drawing.Size(352, 24);
            this.checkIbaSelected.TabIndex = 6;
            this.checkIbaSelected.Text = "Iba označených žiakov";
            // 
            // frmISICexport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(432, 192);
            this.Controls.Add(this.checkIbaSelected);
            this.Controls.Add(this.checkAjFotky);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmISICexport";
            this.Text = "ISIC export";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Meant to be read after ShowDialog returns; the designer leaves this box checked by
        /// default.
        /// </summary>
        public bool AjFotky
        {
            get { return checkAjFotky.Checked; }
        }
        /// <summary>
        /// False unless the user ticks it, since the designer leaves this box unchecked.
        /// </summary>
        public bool IbaSelected
        {
            get { return checkIbaSelected.Checked; }
        }

        /// <summary>
        /// Becomes true only after OK in frmISICconfirm; being static, it keeps the confirmation
        /// from reappearing on later calls while the process runs.
        /// </summary>
        public static bool m_uzBolISICConfirmAkceptovany = false;
        /// <summary>
        /// Shows alert messages and passes no extra parameters.
        /// </summary>
        public static bool ConnectISICServer(MainForm m_Form, string akcia, List<DataRow> osoby)
        {
            return ConnectISICServer(m_Form, akcia, osoby, true, null);
        }
        public static bool ConnectISICServer(MainForm m_Form, string akcia, List<DataRow> osoby, bool akTrebaDajAlertMessage, Hashtable extraParams)
        {
            string cymeza = m_Form.m_DataManag.GetDBSetting("id_skoly");
            // With no id_skoly setting the method returns false before any rights check or network
            // call.
            if (cymeza == "")
            {
                // For agenda_zmena_srn the prompt is suppressed, so that action fails without a
                // message.
                if (akcia != "agenda_zmena_srn")
                {
                    DialogResult odp = evberaMessageBox.Show(m_Form, "Na prácu s ISIC/ITIC kartami je potrebné mať vytvorenú CymeZa stránku.\n\nMá sa zobraziť návod, ako takúto stránku vytvoriť?",
                        "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                    if (odp == DialogResult.Yes)
                    {
                        Tools.UkazStranku("http://help.portal.example/text.php?id=420");
                    }
                }
                return false;
            }
            int user = m_Form.m_UserRights.GetUserID();
            return ConnectISICServer(m_Form, cymeza, akcia, user, osoby, akTrebaDajAlertMessage, extraParams);
        }
        /// <summary>
        /// Adds a person's photo bytes to id2foto unless the ID is already there, no picture file
        /// exists, or the server's checksum matches. The student picture is tried first, so an ID
        /// with both pictures uses the student file.
        /// </summary>
        private static void PridajFotku(Hashtable id2foto, int id, Hashtable webChecksums)
        {
            if (id2foto.ContainsKey(id))
                return;
            string file = Tools.GetStudentPictureName(id);
            if (!File.Exists(file))
            {
                file = Tools.GetTabulkaPicture("ucitel", id, 0);
                if (!File.Exists(file))
                    return;
            }
            try
            {
                // The lookup is keyed by int IDs parsed from the server reply; a missing key gives
                // null and the file is added without comparison.
                string webChecksum = (string)webChecksums[id];
                byte[] fileBytes = Tools.ReadFile(file);
                if (webChecksum != null && webChecksum != "")
                {
                    MD5 md5Hash = MD5.Create();
                    byte[] hash = md5Hash.ComputeHash(fileBytes);
                    string localCheckSum = DataManag.StringWebZakoduj(hash, false).ToLower();
                    // The comparison ignores case on both sides.
                    if (localCheckSum.ToLower() == webChecksum.ToLower())
                        return;//rovnake, netreba uploadovat znovu                    
                }
                id2foto.Add(id, fileBytes);
            }
            catch (Exception e)
            {
                // Read or hash failures are only logged, and that person is left out rather than
                // aborting the batch.
                Tools.EvidujRunLog("ISIC::PridajFotku " + e);
            }
        }
        /// <summary>
        /// Returns false on missing rights, declined confirmation, no reply, a malformed reply, or
        /// a page that cannot be opened either way. Failures in the follow-up uploads do not change
        /// the result.
        /// </summary>
        public static bool ConnectISICServer(MainForm m_Form, string cymeza, string akcia, int pouzivatel, List<DataRow> osoby, bool akTrebaDajAlertMessage, Hashtable extraParams)
        {
		    // agenda_zmena_srn skips the write-right check and the browser window; every other
		    // action needs write rights on ISIC_ITIC.
		    bool jeToStandardnyUzivatel = true;
		    if (akcia == "agenda_zmena_srn")//je to akcia, co nemusi mat Write prava
		    {
		        jeToStandardnyUzivatel = false;
		    }
			if (jeToStandardnyUzivatel && !(UserRights.IsWrite(m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.ISIC_ITIC))))
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return false;
			}
            if (!m_uzBolISICConfirmAkceptovany)
            {
                frmISICconfirm f = new frmISICconfirm(m_Form);
                DialogResult odp = f.ShowDialog();
                // The dialog is disposed before its result is checked; anything but OK ends the
                // call and leaves the flag unset.
                f.Dispose();
                if (odp != DialogResult.OK)
                    return false;
                m_uzBolISICConfirmAkceptovany = true;
            }
            // osobyTabulka takes the table of the last recognized row, so a mixed list is reported
            // under one table. IDs end with a trailing semicolon, e.g. students 12 and 15 give
            // "12;15;".
            string osobyTabulka = "";
            StringBuilder idOsob = new StringBuilder();
			if (osoby != null)
				foreach (DataRow temp in osoby)
				{
					// Null entries and rows of other types add nothing.
					if (temp == null)
						continue;
					if (temp is MainDataSet.StudentRow)
					{
                        MainDataSet.StudentRow stu = (MainDataSet.StudentRow)temp;
                        idOsob.Append(stu.StudentID);
						idOsob.Append(';');
						osobyTabulka = "student";
					}
					else if (temp is MainDataSet.UcitelRow)
					{
                        MainDataSet.UcitelRow ucitel = (MainDataSet.UcitelRow)temp;
                        idOsob.Append(ucitel.UcitelID);
						idOsob.Append(';');
						osobyTabulka = "ucitel";
					}
				}
			// A null or empty list is sent as the student table with an empty ID list.
			if (osobyTabulka == "")
				osobyTabulka = "student";
            // Each entry holds value, field name, type tag and null, in the form passed to
            // TELVOTORTools.UploadData.
            ArrayList parames = new ArrayList();
            parames.Add(new object[] { cymeza, "cymeza", TELVOTORTools.STRING, null });
            parames.Add(new object[] { akcia, "akcia", TELVOTORTools.STRING, null });
            parames.Add(new object[] { Tools.GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
            parames.Add(new object[] { "" + pouzivatel, "agenda_uzivatel", TELVOTORTools.STRING, null });
            parames.Add(new object[] { idOsob.ToString(), "osoby", TELVOTORTools.STRING, null });
            parames.Add(new object[] { osobyTabulka, "osoby_tabulka", TELVOTORTools.STRING, null });
            if (extraParams != null)
            {
                // Only the srn key is forwarded; other keys in extraParams are ignored.
                foreach (string param in extraParams.Keys)
                {
                    if (param == "srn")
                    {
                        parames.Add(new object[] { "" + extraParams[param], param, TELVOTORTools.STRING, null });
                    }
                }
            }

            string url = WebSluzby.Adresa(Const.WEB_ISIC_AGENDA);
            string res = null;
            try
            {
                // An exception is logged and then handled like a null reply.
                res = TELVOTORTools.UploadData(url, parames, Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception e3)
            {
                Tools.EvidujCrash(e3);
            }
            if (res == null)
            {
                if (akTrebaDajAlertMessage)
                {
                    evberaMessageBox.Show("Nepodarilo sa kontaktovať službu na správu kariet. Skontrolujte prosím Vaše pripojenie na Internet, prípadne skúste o chvíľu znovu.",
                        "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            // The expected shape is OK;s;t, optionally followed by a command and a photo list,
            // e.g. "OK;abc;xyz;fotky;5:c1,9:c2".
            string[] parts = res.Split(';');
            // Split always yields at least one element, so the length check guards parts[1] and
            // parts[2].
            if (parts[0] != "OK" || parts.Length < 3)
            {
                if (akTrebaDajAlertMessage)
                {
                    evberaMessageBox.Show("Server vrátil nezrozumiteľnú odpoveď. Skúste prosím operáciu opätovať o chvíľu, prípadne kontaktujte evbeRa (menu Pomoc - Otázky, návrhy).",
                        "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            string s = parts[1];
            string t = parts[2];
            // The token is hashed together with cymeza and a fixed suffix; the encoded digest
            // tPost, not t itself, is sent in every later request and in the page URL.
            MD5 md5Hash = MD5.Create();
            string str1 = t + cymeza + "abs";
            byte[] res1 = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(str1));
            string tPost = DataManag.StringWebZakoduj(res1, false);

            // The fourth field names a follow-up command, sent under akcia "command" with s and
            // tPost. Other command values send nothing and go straight to the page step.
            if (parts.Length > 3)
            {
                string urlParams = parts[3];
                parames = new ArrayList();
                parames.Add(new object[] { s, "s", TELVOTORTools.STRING, null });
                parames.Add(new object[] { tPost, "t", TELVOTORTools.STRING, null });
                parames.Add(new object[] { cymeza, "cymeza", TELVOTORTools.STRING, null });
                parames.Add(new object[] { "command", "akcia", TELVOTORTools.STRING, null });
                parames.Add(new object[] { urlParams, "command", TELVOTORTools.STRING, null });
                if (urlParams == "licencie_dump")
                {
                    // Fills a separate dataset after setting the where parameters of both adapters
                    // to null.
                    MainDataSet ds = new MainDataSet();
                    m_Form.m_DataManag.SetDAWhereParams(m_Form.m_DataManag.GetDA("StudentExtra"), null);
                    m_Form.m_DataManag.FillSimple("StudentExtra", ds);
                    m_Form.m_DataManag.SetDAWhereParams(m_Form.m_DataManag.GetDA("Ucitel"), null);
                    m_Form.m_DataManag.FillSimple("Ucitel", ds);
                    // Non-empty card numbers of students, then teachers, are joined with
                    // semicolons. A semicolon inside a number becomes a comma so it cannot split
                    // the list. With no numbers, a lone semicolon is sent instead of an empty
                    // string.
                    StringBuilder sb = new StringBuilder();
                    foreach (MainDataSet.StudentExtraRow row in ds.StudentExtra)
                    {
                        if (!(row.Isp_isic_cisloNull()) && row.p_isic_cislo.Length > 0)
                        {
                            if (sb.Length > 0)
                                sb.Append(';');
                            sb.Append(row.p_isic_cislo.Replace(';', ','));
                        }
                    }
                    foreach (MainDataSet.UcitelRow row in ds.Ucitel)
                    {
                        if (!row.Isp_isic_cisloNull() && row.p_isic_cislo.Length > 0)
                        {
                            if (sb.Length > 0)
                                sb.Append(';');
                            sb.Append(row.p_isic_cislo.Replace(';', ','));
                        }
                    }
                    if (sb.Length == 0)
                        sb.Append(';');
                    parames.Add(new object[] { sb.ToString(), "data", TELVOTORTools.STRING, null });
                    string res2 = null;
                    try
                    {
                        // The reply is only logged and does not affect the return value.
                        res2 = TELVOTORTools.UploadData(url, parames, Encoding.UTF8, Encoding.UTF8);
                        Tools.EvidujRunLog("isic server: " + res2);
                    }
                    catch (Exception e5)
                    {
                        Tools.EvidujCrash(e5);
                    }
                }
                else if (urlParams == "fotky")
                {
                    // Only a photo import reloads students and teachers and offers every person;
                    // other actions offer only the IDs the server listed.
                    if (akcia == "fotky")
                    {//odpalil sa fotoimport
                        m_Form.m_DataManag.FillStudents();
                        m_Form.m_DataManag.FillUcitelia();
                    }
                    Hashtable id2foto = new Hashtable();
                    Hashtable currentFotos = new Hashtable();
                    // The fifth field holds comma-separated id:checksum pairs. For "7:ab,x:cd,9",
                    // only ID 7 is kept, because x parses to 0 and 9 has no colon.
                    if (parts.Length > 4)
                    {
                        string fotos = parts[4];
                        foreach (string info in fotos.Split(','))
                        {
                            string[] details = info.Split(':');
                            if (details.Length != 2)
                                continue;
                            int id = Tools.StrToInt(details[0], 0);
                            string checkSum = details[1];
                            if (id != 0)
                                currentFotos[id] = checkSum;
                        }
                    }
                    if (akcia != "fotky")
                    {//testujem - poskladam si hashtable podla toho co mi posli fotky (to som si poslal ja pri tomto connecte)
                        // Each listed ID is offered here, but PridajFotku drops those whose local
                        // checksum matches, so only changed photos are uploaded.
                        foreach (int id in currentFotos.Keys)
                        {
                            PridajFotku(id2foto, id, currentFotos);
                        }
                    }
                    else
                    {//fotoimportuj
                        foreach (MainDataSet.StudentRow stu in m_Form.GetDataSet().Student)
                        {
                            PridajFotku(id2foto, stu.StudentID, currentFotos);
                        }
                        foreach (MainDataSet.UcitelRow ucitel in m_Form.GetDataSet().Ucitel)
                        {
                            PridajFotku(id2foto, ucitel.UcitelID, currentFotos);
                        }
                    }
                    // The wait cursor is shown only for a photo import and is ended after the
                    // loop.
                    if (akcia == "fotky")
                        m_Form.BeginWaitCursor();
                    // One request is sent per photo, each on a clone of the command parameters.
                    // The first reply not starting with "ok", or the first exception, stops the
                    // remaining uploads.
                    foreach (int id in id2foto.Keys)
                    {
                        byte[] fileBytes = (byte[])id2foto[id];
                        ArrayList parames3 = (ArrayList)parames.Clone();
                        parames3.Add(new object[] { "" + id, "osoba", TELVOTORTools.STRING, null });
                        parames3.Add(new object[] { DataManag.StringWebZakoduj(fileBytes, false), "data", TELVOTORTools.STRING, null });
                        try
                        {
                            string res2 = TELVOTORTools.UploadData(url, parames3, Encoding.UTF8, Encoding.UTF8);
                            Tools.EvidujRunLog("isic server: " + res2);
                            if (!res2.ToLower().StartsWith("ok"))
                                break;
                        }
                        catch (Exception e5)
                        {
                            Tools.EvidujCrash(e5);
                            break;
                        }
                    }
                    if (akcia == "fotky")
                        m_Form.EndWaitCursor();
                }
            }

            // The page URL carries s and tPost as query values.
            string url2 = url + "?s=" + s + "&t=" + tPost;
            // Standard users see the page in an embedded browser. If that throws, the URL is
            // opened externally, and false is returned only if that also fails.
            if (jeToStandardnyUzivatel)
            {//aj ukaz stranku
                try
                {
                    using (frmISICbrowser frm = new frmISICbrowser(m_Form))
                    {
                        frm.InitURL(url2);
                        frm.ShowDialog(m_Form);
                    }
                }
                catch (Exception ee)
                {
                    Tools.EvidujCrash(ee);
                    if (!Tools.UkazStranku(url2, akTrebaDajAlertMessage))
                        return false;
                }
            }
            else
            {//len daj request
                // For agenda_zmena_srn the URL is only requested and its outcome ignored; errors
                // are logged and the method still returns true.
                try
                {
                    TELVOTORTools.UploadDataSimple(url2, (ArrayList)null);
                }
                catch (Exception e4)
                {
                    Tools.EvidujCrash(e4);
                }
            }
            return true;
        }
    }
}

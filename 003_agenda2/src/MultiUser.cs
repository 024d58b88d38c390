/*
 * Lets a workstation choose between its local database and a shared one in another computer's
 * program folder, and handles the file-based coordination between computers that share that
 * folder. The choice is kept in a one-line redirect.txt in the local database directory; every
 * path helper reads it, so a non-empty line means client mode. Each computer registers by writing
 * an XML file, named after its sanitized machine name, into the shared db directory. Other
 * computers read these files to list active users. A konverzia.txt file in the same directory acts
 * as a lock while one computer converts the database. The dialog checks a typed path with
 * kontrolujKlienta, stores it and exits the application, so the new location is used only after a
 * restart.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
    /// <summary>
    /// Modal dialog with two radio buttons (local or remote database), a path box and a connection
    /// test; its static members are also used without creating the dialog.
    /// </summary>
    public class MultiUser : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner form; supplies the user console, the data access object, the dataset and the
        /// current year that the connection test and the registration use.
        /// </summary>
        private MainForm m_Form;
        private System.Windows.Forms.RadioButton radioServer;
        private System.Windows.Forms.RadioButton radioClient;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtDatabaza;
        private System.Windows.Forms.Label labelPriklad;
        private System.Windows.Forms.Label labelPocitac;
        private System.Windows.Forms.Button btnKlientKontrola;
        private System.Windows.Forms.LinkLabel linkHelp;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button btnPomocZaSc;

        /// <summary>
        /// Raw Environment.MachineName, filled by the first GetMenoMojhoSuboru call;
        /// ZaregistrujSaNaServeri, KonvertujeSaDatabazaNiekymInym and ChcemKonvertovatDatabazu read
        /// it directly, so that call must come first.
        /// </summary>
        public static string m_meno_pocitaca;
        /// <summary>
        /// Cached registration file name, lower-case letters, digits and underscores plus ".xml";
        /// it is computed together with m_meno_pocitaca and never recomputed.
        /// </summary>
        public static string m_meno_suboru;
        /// <summary>
        /// Last record written by ZaregistrujSaNaServeri; it lets repeated calls for the same user
        /// within 600 seconds skip the file write.
        /// </summary>
        public static DatabazovyKlient m_poslednyZaregistrovany;


        /// <summary>
        /// Colours the dialog and its buttons, then sets the radios from the stored redirect. In
        /// client mode it enables the path box, its labels and the test button, and shows the
        /// stored path, which always ends with a backslash.
        /// </summary>
        public MultiUser(MainForm aForm)
        {
            m_Form = aForm;

            InitializeComponent();
            this.BackColor = AgendaDialog.FarbaDialogBackground;
            btnOK.BackColor = AgendaDialog.FarbaDialogButton;
            btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
            btnKlientKontrola.BackColor = AgendaDialog.FarbaDialogButton;
            btnPomocZaSc.BackColor = AgendaDialog.FarbaDialogButton;

            // The help button starts hidden; this only controls whether it can be pressed once a
            // failed check makes it visible.
            btnPomocZaSc.Enabled = MainForm.m_reg2008cached;

            bool jeKlient = IsMultiUserClient();
            radioClient.Checked = jeKlient;
            radioServer.Checked = !jeKlient;
            txtDatabaza.Enabled = jeKlient;
            labelPriklad.Enabled = jeKlient;
            labelPocitac.Enabled = jeKlient;
            btnKlientKontrola.Enabled = jeKlient;
            if (jeKlient) txtDatabaza.Text = GetMultiUserDatabaza(); else txtDatabaza.Text = "";
        }

        /// <summary>
        /// Detaches the link handler before disposing the designer components and the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                linkHelp.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkHelp_LinkClicked);

                if( components != null )
                    components.Dispose();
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
            this.radioServer = new System.Windows.Forms.RadioButton();
            this.radioClient = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtDatabaza = new System.Windows.Forms.TextBox();
            this.labelPriklad = new System.Windows.Forms.Label();
            this.labelPocitac = new System.Windows.Forms.Label();
            this.btnKlientKontrola = new System.Windows.Forms.Button();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.btnPomocZaSc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioServer
            // 
            this.radioServer.Location = new System.Drawing.Point(24, 24);
            this.radioServer.Name = "radioServer";
            this.radioServer.Size = new System.Drawing.Size(296, 24);
            this.radioServer.TabIndex = 1;
            this.radioServer.Text = "Používať databázu z lokálneho počítača";
            this.radioServer.CheckedChanged += new System.EventHandler(this.radioClient_CheckedChanged);
            // 
            // radioClient
            // 
            this.radioClient.Location = new System.Drawing.Point(24, 64);
            this.radioClient.Name = "radioClient";
            this.radioClient.Size = new System.Drawing.Size(296, 24);
            this.radioClient.TabIndex = 2;
            this.radioClient.Text = "Pripojiť sa na databázu na inom počítači";
            this.radioClient.CheckedChanged += new System.EventHandler(this.radioClient_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 24);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(360, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtDatabaza
            // 
            this.txtDatabaza.Location = new System.Drawing.Point(64, 152);
            this.txtDatabaza.Name = "txtDatabaza";
            this.txtDatabaza.Size = new System.Drawing.Size(248, 20);
            this.txtDatabaza.TabIndex = 3;
            this.txtDatabaza.Text = "";
            // 
            // labelPriklad
            // 
            this.labelPriklad.Location = new System.Drawing.Point(48, 128);
            this.labelPriklad.Name = "labelPriklad";
            this.labelPriklad.Size = new System.Drawing.Size(352, 16);
            this.labelPriklad.TabIndex = 6;
            this.labelPriklad.Text = "(napríklad: \\\\riaditel\\c\\welnoZo alebo T:\\welnoZo)";
            // 
            // labelPocitac
            // 
            this.labelPocitac.Location = new System.Drawing.Point(48, 96);
            this.labelPocitac.Name = "labelPocitac";
            this.labelPocitac.Size = new System.Drawing.Size(424, 32);
            this.labelPocitac.TabIndex = 7;
            this.labelPocitac.Text = "Možnosti: \\\\Meno počítača\\disk\\cesta k programu alebo priamo cesta k adresáru, ak " +
                "je disk v systéme prístupný cez písmeno";
            // 
            // btnKlientKontrola
            // 
            this.btnKlientKontrola.Location = new System.Drawing.Point(328, 152);
            this.btnKlientKontrola.Name = "btnKlientKontrola";
            this.btnKlientKontrola.Size = new System.Drawing.Size(144, 24);
            this.btnKlientKontrola.TabIndex = 4;
            this.btnKlientKontrola.Text = "&Skontrolovať pripojenie";
            this.btnKlientKontrola.Click += new System.EventHandler(this.btnKlientKontrola_Click);
            // 
            // linkHelp
            // 
            this.linkHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkHelp.Location = new System.Drawing.Point(416, 16);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(56, 16);
            this.linkHelp.TabIndex = 15;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "Pomoc?";
            this.linkHelp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // btnPomocZaSc
            // 
            this.btnPomocZaSc.Location = new System.Drawing.Point(16, 192);
            this.btnPomocZaSc.Name = "btnPomocZaSc";
            this.btnPomocZaSc.Size = new System.Drawing.Size(200, 23);
            this.btnPomocZaSc.TabIndex = 16;
            this.btnPomocZaSc.Text = "Potrebujem pomoc pri nastavovaní";
            this.btnPomocZaSc.Visible = false;
            this.btnPomocZaSc.Click += new System.EventHandler(this.btnPomocZaSc_Click);
            // 
            // MultiUser
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(490, 224);
            this.Controls.Add(this.btnPomocZaSc);
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.btnKlientKontrola);
            this.Controls.Add(this.labelPocitac);
            this.Controls.Add(this.labelPriklad);
            this.Controls.Add(this.txtDatabaza);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.radioClient);
            this.Controls.Add(this.radioServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Umiestnenie databázy";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns the stored remote program folder, or "" when redirect.txt is missing or its
        /// first line is null or blank. Only the first line is read. Forward slashes become
        /// backslashes and a trailing backslash is added, so " T:/prog " comes back as "T:\prog\".
        /// </summary>
        static public string GetMultiUserDatabaza()
        {
            System.IO.FileInfo m_fileInfo = new System.IO.FileInfo(Tools.GetDBDirectory() + "\\redirect.txt");
            if (!m_fileInfo.Exists)
            {
                return "";
            }
            
            System.IO.StreamReader reader = m_fileInfo.OpenText();
            string txt = reader.ReadLine();
            reader.Close();
            if (txt == null)
            {
                return "";
            }
            txt = txt.Trim();
            if (txt == "")
            {
                return "";
            }
            txt = txt.Replace('/', '\\');
            if (!txt.EndsWith("\\"))
            {
                txt = txt + "\\";
            }
            return txt;
        }

        /// <summary>
        /// Shared reports folder: the database directory plus "reports/", e.g.
        /// "T:\prog\db/reports/" in client mode.
        /// </summary>
        public static string GetMultiUserServerReports()
        {
            string serverReports = GetMultiUserDBdirectory();
            serverReports = serverReports + "reports/";
            return serverReports;
        }

        /// <summary>
        /// Local mode gives the local database directory plus "/". Client mode appends "db/" to the
        /// redirect, so "T:\prog\" becomes "T:\prog\db/". The mixed separators are accepted by
        /// Windows path APIs, and the registration, listing and conversion-lock files are all
        /// placed here.
        /// </summary>
        public static string GetMultiUserDBdirectory()
        {
            string serverDB = GetMultiUserDatabaza();
            if (serverDB == "" || serverDB == null)
            {
                serverDB = Tools.GetDBDirectory() + "/";
            }
            else
            {
                serverDB = serverDB + "db/";
            }
            return serverDB;
        }
        /// <summary>
        /// Replaces the stored redirect. The old file is deleted first, so an empty or blank
        /// argument leaves no file, and the computer returns to local mode. A non-empty value gets
        /// a trailing backslash and is written as UTF-8 with a newline. The argument must not be
        /// null, since Trim is called on it.
        /// </summary>
        static public void SetMultiUserDatabaza(string databaza)
        {
            databaza = databaza.Trim();
            System.IO.FileInfo m_fileInfo = new System.IO.FileInfo(Tools.GetDBDirectory() + "\\redirect.txt");
            if (m_fileInfo.Exists)
            {
                m_fileInfo.Delete();
            }

            if (databaza == "")
            {
                return;
            }

            if (!databaza.EndsWith("\\"))
            {
                databaza = databaza + "\\";
            }

            // The file was just deleted, so OpenWrite creates a fresh one and no old content
            // remains after the new line.
            System.IO.FileStream stream = m_fileInfo.OpenWrite();
            byte[] encoded = System.Text.Encoding.UTF8.GetBytes(databaza + "\n");
            stream.Write(encoded, 0, encoded.Length);
            stream.Close();
        }

        /// <summary>
        /// Client mode means exactly that GetMultiUserDatabaza returns a non-empty string.
        /// </summary>
        static public bool IsMultiUserClient()
        {
            string databaza = GetMultiUserDatabaza();
            if (databaza == null || databaza == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the file name once per process and caches it in m_meno_suboru; later calls return
        /// the cache even though the machine name may change. Besides naming the file, the first
        /// call records the raw machine name in m_meno_pocitaca.
        /// </summary>
        public static string GetMenoMojhoSuboru()
        {
            if (m_meno_pocitaca == null)
            {
                m_meno_pocitaca = System.Environment.MachineName;
                string m_machine = m_meno_pocitaca == null ? "" : m_meno_pocitaca.ToUpper();

                // On the listed machines only, a predloha.txt in the local database directory
                // whose trimmed UTF-8 content is exactly "1" sets MainForm.m_povolitScanReport;
                // any other content leaves the flag as it was.
                if (m_machine == "DEVPC-A" ||
                    m_machine == "DEVPC-B" ||
                    m_machine == "DEVPC-C" ||
                    m_machine == "DEVPC-D" ||
                    m_machine == "DEVPC-E" ||
                    m_machine == "DEVPC-F"
                   )
                {
                    string fileName = Tools.GetDBDirectory() + "\\predloha.txt";
                    if (System.IO.File.Exists(fileName))
                    {
                        byte[] data = Tools.ReadFile(fileName);
                        if (System.Text.Encoding.UTF8.GetString(data).Trim() == "1")
                        {
                            MainForm.m_povolitScanReport = true;
                        }
                    }
                }

                // Everything except letters, digits and '_' is dropped and the rest is
                // lower-cased; if noDiakritika is "PC-Room_2" the loop yields "pcroom_2" and the
                // file name is "pcroom_2.xml".
                string noDiakritika = Tools.Oddiakritizuj(m_meno_pocitaca);

                string out_str = "";
                for (int i = 0; i < noDiakritika.Length; i++)
                {
                    char ch = noDiakritika[i];
                    if (Char.IsLetterOrDigit(ch) || ch == '_')
                    {
                        out_str += Char.ToLower(ch);
                    }
                }
                // A name with no usable character still produces a non-empty file name, so the
                // register and unregister checks for "" do not reject it.
                if (out_str == "")
                {
                    out_str = "a"; // vrati neplatny, ale nutny znak
                }
                m_meno_suboru = out_str + ".xml";
            }

            return m_meno_suboru;
        }

        /// <summary>
        /// Returns the sanitized name without ".xml" (e.g. "pcroom_2"), not
        /// Environment.MachineName.
        /// </summary>
        public static string GetMenoPocitaca()
        {
            string suborXml = GetMenoMojhoSuboru();
            if (suborXml == null)
            {
                return "";
            }

            if (suborXml.EndsWith(".xml"))
            {
                suborXml = suborXml.Substring(0, suborXml.Length - ".xml".Length);
            }

            return suborXml;
        }

        /// <summary>
        /// Removes this computer's registration file from the current database directory. A missing
        /// file counts as success; a delete error is logged and returns false.
        /// </summary>
        static public bool OdregistrujSaNaServeri(MainForm m_Form)
        {
            string directory = GetMultiUserDBdirectory();
            string suborXml = GetMenoMojhoSuboru();
            if (suborXml == null || suborXml == "")
            {
                return false;
            }

            try
            {
                if (System.IO.File.Exists(directory + suborXml))
                {
                    System.IO.File.Delete(directory + suborXml);
                }
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes this computer's registration file. The throttle compares only the user ID and the
        /// age of the last successful write: the same user again after 300 seconds returns true
        /// without touching the disk, but a different user or 600 seconds or more forces a rewrite.
        /// </summary>
        public static bool ZaregistrujSaNaServeri(MainForm m_Form)
        {
            if (m_poslednyZaregistrovany != null && m_poslednyZaregistrovany.m_pouzivatel == m_Form.m_UserRights.GetUserID())
            {
                TimeSpan diff = DateTime.Now.Subtract(m_poslednyZaregistrovany.m_cas);
                if (diff.TotalSeconds < 600)// cakaj aspon 10 minut na zmenu
                {
                    return true;
                }
            }

            string directory = GetMultiUserDBdirectory();
            string suborXml = GetMenoMojhoSuboru();
            if (suborXml == null || suborXml == "")
            {
                return false;
            }

            DatabazovyKlient klient = new DatabazovyKlient();
            klient.m_pocitac = m_meno_pocitaca;
            klient.m_pouzivatel = m_Form.m_UserRights.GetUserID();
            // The display name is filled only for a positive user ID whose teacher row exists and
            // is not marked deleted; otherwise the record carries only the machine, ID and time.
            if (klient.m_pouzivatel > 0)
            {
                MainDataSet.UcitelRow row = m_Form.GetDataSet().Ucitel.FindByUcitelID(klient.m_pouzivatel);
                if (row != null && row.RowState != System.Data.DataRowState.Deleted)
                {
                    klient.m_pouzivatelMeno = m_Form.m_DataFormat.GetUcitelNameTitulyFull(row);
                }
            }

            klient.m_cas = DateTime.Now;
            try
            {
                Tools.WriteFile(directory + suborXml, System.Text.Encoding.UTF8.GetBytes(klient.GetXML()));
                // The cache is updated only after the write succeeds, so a failed write is retried
                // on the next call instead of being throttled.
                m_poslednyZaregistrovany = klient;
                Tools.EvidujRunLog("RegServer OK " + suborXml);
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Filters ZoznamZaregistrovanych by timestamp and passes on its null when the directory
        /// could not be read. Past times count as active for under 1800 seconds, e.g. 25 minutes
        /// ago is kept and 40 minutes ago is dropped. Future times, written by a computer whose
        /// clock runs ahead, are kept if less than 2 hours ahead.
        /// </summary>
        public static System.Collections.Generic.List<DatabazovyKlient> ZoznamZaregistrovanychAktivnych()
        {
            System.Collections.Generic.List<DatabazovyKlient> zoznam = ZoznamZaregistrovanych();
            if (zoznam == null)
            {
                return zoznam;
            }

            System.Collections.Generic.List<DatabazovyKlient> output = new System.Collections.Generic.List<DatabazovyKlient>();

            DateTime tt = DateTime.Now;
            foreach (DatabazovyKlient klient in zoznam)
            {
                if (klient.m_cas.CompareTo(tt) > 0)
                {
                    TimeSpan dd = klient.m_cas.Subtract(tt);
                    if (dd.TotalHours < 2) // kvoli casovemu posunutiu
                    {
                        output.Add(klient);
                    }
                }
                else
                {
                    TimeSpan diff = tt.Subtract(klient.m_cas);
                    if (diff.TotalSeconds < 1800) // ak najmenej 30 minut pred tym bol aktivny, tak ho pokazdy hlas
                    {
                        output.Add(klient);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Parses every *.xml file in the database directory as a client record. Unreadable or
        /// unparsable files are skipped silently. Records older than 120 minutes have their file
        /// deleted, so listing also cleans up. Records with DateTime.MinValue are kept, since their
        /// age is unknown. Returns null only when the directory itself fails.
        /// </summary>
        public static System.Collections.Generic.List<DatabazovyKlient> ZoznamZaregistrovanych()
        {
            try
            {
                System.Collections.Generic.List<DatabazovyKlient> output = new System.Collections.Generic.List<DatabazovyKlient>();

                string directory = GetMultiUserDBdirectory();
                string[] files = System.IO.Directory.GetFiles(directory, "*.xml");
                foreach (string fileName in files)
                {
                    try
                    {
                        byte[] data = Tools.ReadFile(fileName);
                        DatabazovyKlient neznamy = DatabazovyKlient.FromXML(System.Text.Encoding.UTF8.GetString(data));
                        if (neznamy == null)
                        {
                            continue;
                        }

                        if (neznamy.m_cas != DateTime.MinValue)
                        {
                            if (DateTime.Now.Subtract(neznamy.m_cas).TotalMinutes > 120)
                            {
                                System.IO.File.Delete(fileName); // je tu neaktivny
                                continue;
                            }
                        }
                        output.Add(neznamy);
                    }
                    catch
                    {
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                return null;
            }
        }

        /// <summary>
        /// Lock file path for database conversion, shared by every computer that uses the same
        /// database directory.
        /// </summary>
        private static string KonvertFile()
        {
            return GetMultiUserDBdirectory() + "konverzia.txt";
        }

        /// <summary>
        /// Returns the lock file's whole content, the machine name of the holder, or "" when there
        /// is no lock file.
        /// </summary>
        public static string KtoKonvertujeDatabazu()
        {
            string fileName = KonvertFile();
            if (!System.IO.File.Exists(fileName))
            {
                return "";
            }

            byte[] data = Tools.ReadFile(fileName);
            string kto = System.Text.Encoding.UTF8.GetString(data);
            return kto;
        }

        /// <summary>
        /// Reports whether another computer holds a lock that is still valid. An empty lock or one
        /// holding this computer's own name, compared case-insensitively, is deleted and reported
        /// as free. The lock's age uses the earlier of creation and last-write time. A time in the
        /// future, or an age under 2 hours, counts as held. An older lock counts as free but is
        /// left on disk. Any exception is logged and reported as free.
        /// </summary>
        public static bool KonvertujeSaDatabazaNiekymInym()
        {
            // cim je menej ako 2 hodiny
            try
            {
                string fileName = KonvertFile();
                if (!System.IO.File.Exists(fileName))
                {
                    return false;
                }

                string kto = KtoKonvertujeDatabazu();
                // m_meno_pocitaca must already be set by GetMenoMojhoSuboru; if it is still null,
                // this throws, the catch logs it, and the lock is reported as free.
                if (kto == "" || kto.ToLower() == m_meno_pocitaca.ToLower())
                {
                    System.IO.File.Delete(fileName);
                    return false;
                }

                DateTime creatTime = System.IO.File.GetCreationTime(fileName);
                DateTime lastTime = System.IO.File.GetLastWriteTime(fileName);

                if (creatTime.CompareTo(lastTime) > 0)
                {
                    creatTime = lastTime;
                }

                if (creatTime.CompareTo(DateTime.Now) >= 0)
                {
                    return true;
                }
                System.TimeSpan diff = DateTime.Now.Subtract(creatTime);
                if (diff.TotalHours < 2)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                return false;
            }
        }

        /// <summary>
        /// Takes the conversion lock by writing this machine's name, unless another computer holds
        /// a valid one. A lock older than 2 hours is simply overwritten. Returns false if the lock
        /// is held or the write fails.
        /// </summary>
        public static bool ChcemKonvertovatDatabazu()
        {
            try
            {
                if (KonvertujeSaDatabazaNiekymInym())
                {
                    Tools.EvidujCrash(null, "Chcem konvertovat databazu, ale neda sa");
                    return false;
                }
                string fileName = KonvertFile();
                byte[] data = System.Text.Encoding.UTF8.GetBytes(m_meno_pocitaca);
                Tools.WriteFile(fileName, data);
                return true;
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                return false;
            }
        }
        /// <summary>
        /// Releases the conversion lock by deleting the file. A missing file counts as released. It
        /// refuses, returning false, while another computer's lock is still valid.
        /// </summary>
        public static bool UzSomDokonvertoval()
        {
            try
            {
                if (KonvertujeSaDatabazaNiekymInym())
                {
                    Tools.EvidujCrash(null, "Chcem ukoncit konverziu, ale neda sa");
                    return false;
                }
                string fileName = KonvertFile();
                if (!System.IO.File.Exists(fileName))
                {
                    return true;
                }
                System.IO.File.Delete(fileName);
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles CheckedChanged for both radios, so the path box, labels and test button follow
        /// the client radio whichever radio changed.
        /// </summary>
        private void radioClient_CheckedChanged(object sender, System.EventArgs e)
        {
            txtDatabaza.Enabled = radioClient.Checked;
            labelPriklad.Enabled = radioClient.Checked;
            labelPocitac.Enabled = radioClient.Checked;
            btnKlientKontrola.Enabled = radioClient.Checked;
        }

        /// <summary>
        /// Applies the selection. In client mode an unchanged stored path just closes the dialog.
        /// Otherwise the path is tested. A serious error keeps the dialog open with a message.
        /// Minor errors need an explicit Yes. On success the normalized path is saved and the
        /// application exits. In local mode an already-local setup just closes; otherwise the
        /// redirect is cleared and the application exits.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            bool m_puvodnaMTpodpora = IsMultiUserClient();

            if (radioClient.Checked)
            {
                string m_puvodnaDatabaza = GetMultiUserDatabaza();
                // The text box was loaded with the stored value including its trailing backslash,
                // so only untouched text matches; a retyped path without the backslash is tested
                // and saved again.
                if (m_puvodnaMTpodpora && m_puvodnaDatabaza == txtDatabaza.Text)
                {
                    Close();
                    return;
                }

                string txt;
                bool vaznaChyba;

                bool itOK = kontrolujKlienta(out txt, out vaznaChyba);

                if (!itOK)
                {
                    btnPomocZaSc.Visible = true;
                }

                if (vaznaChyba)
                {
                    evberaMessageBox.Show(this, "Nie je možné sa pripojiť ku zvolenej databáze. Skontrolujte prosím cestu a umiestnenie súboru, prípadne nastavenie Vašej siete.", "aSc Agenda - Chybové hlásenie");
                    // The extra warning is triggered by "program files" anywhere in the normalized
                    // path, case-insensitively.
                    if (txt.ToLower().IndexOf("program files") >= 0)
                    {
                        evberaMessageBox.Show(this, "Upozornenie: v systéme Windows XP nie je možný vzdialený prístup do adresára 'Program Files'. Nainštalujte prosím program welnoZo na serveri do iného adresára.", "aSc Agenda - Oznam",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }

                if (!itOK)
                {
                    DialogResult agree = evberaMessageBox.Show(this, "Pri prístupe k vzdialenej databáze vznikli chyby. Je možné, že nebudete môcť meniť obsah databázy, i keď prehliadanie dát bude pravdepodobne možné.\n\nChcete napriek tomu používať uvedenú zvolenú databázu?", "aSc Agenda - Otázka",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (agree != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // txt is the normalized path from kontrolujKlienta (trimmed, "db\agenda2.mdb" and
                // trailing backslash removed, '?' replaced); SetMultiUserDatabaza adds the
                // trailing backslash back.
                SetMultiUserDatabaza(txt);
                evberaMessageBox.Show(this, "Odteraz bude program welnoZo používať Vami zvolenú databázu. Program sa teraz zavrie. Po opätovnom spustení uvidíte žiakov zo zvolenej databázy. (Toto nastavenie môžete v budúcnosti zmeniť.)", "aSc Agenda - Oznam",
                    MessageBoxButtons.OK);
                // Exiting is required because the database location is read only at start-up.
                System.Windows.Forms.Application.Exit();
            }
            else // volba jedneho pocitaca
            {
                if (!m_puvodnaMTpodpora)
                {
                    Close();
                    return;
                }
                SetMultiUserDatabaza("");
                MessageBox.Show("Odteraz bude program welnoZo používať databázu uloženú na tomto počítači. Program sa teraz zavrie. Po opätovnom spustení uvidíte svojich žiakov. (Toto nastavenie môžete v budúcnosti zmeniť.)", "aSc Agenda - Oznam",
                    MessageBoxButtons.OK);
                System.Windows.Forms.Application.Exit();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the static check on the text currently in the path box.
        /// </summary>
        private bool kontrolujKlienta(out string txt, out bool vaznaChyba)
        {
            return kontrolujKlienta(m_Form, txtDatabaza.Text, out txt, out vaznaChyba);
        }

        /// <summary>
        /// Tests a remote program folder in stages and shows the console log modally at the end. A
        /// false return means at least one problem was logged. vaznaChyba is set only when the
        /// folder or database file is missing, or the database cannot be read or updated.
        /// Non-standard characters, scratch-file, folder and stamp problems are minor. txt returns
        /// the normalized path even when the check fails.
        /// </summary>
        public static bool kontrolujKlienta(MainForm m_Form, string redirect, out string txt, out bool vaznaChyba)
        {
            vaznaChyba = false;
            bool out_emitajkym = false;
            m_Form.m_UserConsole.Clear();
            txt = redirect.Trim();
            // Accepts a path to the database file itself: "\\pc\c\prog\db\agenda2.mdb" becomes
            // "\\pc\c\prog\", and the next line makes it "\\pc\c\prog".
            if (txt.ToLower().EndsWith("db\\agenda2.mdb"))
            {
                txt = txt.Substring(0, txt.Length - "db\\agenda2.mdb".Length);
            }
            if (txt.EndsWith("\\")) txt = txt.Substring(0, txt.Length - 1);
            txt = txt.Replace('?', '_'); // kvoli starsim programom, ktore to znak nepodporuju

            string moj_adresar = txt + "\\db\\";

            bool jeAgendaSuborNajdeny = false;
            bool jeAdresarNajdeny = false;

            if (txt != "")
            {
                // Only the first character outside a-z, 0-9, '/', '\', '-', '_', '.' and ':' is
                // reported; a space also counts. It lowers the result but does not stop the check.
                for (int j = 0; j < txt.Length; j++)
                {
                    char znak = System.Char.ToLower(txt[j]);
                    if (znak >= 'a' && znak <= 'z') continue;
                    if (znak >= '0' && znak <= '9') continue;
                    if (znak == '/' || znak == '\\') continue;
                    if (znak == '-' || znak == '_') continue;
                    if (znak == '.' || znak == ':') continue;
                    string txtc = "Riziko: Adresár má v názve neštandardný znak: \"" + txt[j] + "\".";
                    m_Form.m_UserConsole.Add(txtc);
                    Tools.EvidujRunLog(txtc);
                    out_emitajkym = true;
                    break;
                }
            }

            try
            {
                System.IO.DirectoryInfo fi = new System.IO.DirectoryInfo(txt);
                if (fi.Exists)
                {
                    jeAdresarNajdeny = true;
                    string fileTxt = "OK: Adresár: " + txt + " bol nájdený.";
                    m_Form.m_UserConsole.Add(fileTxt);
                    Tools.EvidujRunLog(fileTxt);
                }
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                jeAdresarNajdeny = false;
            }

            // Without the folder, none of the remaining tests run.
            if (!jeAdresarNajdeny)
            {
                string fileTxt = "Chyba: Neviem nájsť adresár: " + txt + ". Skontrolujte zadanú cestu a pripojenie k druhému počítaču.";
                m_Form.m_UserConsole.Add(fileTxt);
                Tools.EvidujRunLog(fileTxt);
                out_emitajkym = true;
                vaznaChyba = true;
            }
            else
            {
                try
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(moj_adresar + "agenda2.mdb");
                    if (fi.Exists)
                    {
                        jeAgendaSuborNajdeny = true;
                        string fileTxt = "OK: Súbor: " + moj_adresar + "agenda2.mdb bol nájdený.";
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);
                    }
                }
                catch (Exception ex)
                {
                    Tools.EvidujCrash(ex);
                    jeAgendaSuborNajdeny = false;
                }

                // Without the database file, none of the remaining tests run.
                if (!jeAgendaSuborNajdeny)
                {
                    string fileTxt = "Chyba: Neviem nájsť súbor: " + moj_adresar + "agenda2.mdb. Skontrolujte zadanú cestu a pripojenie k druhému počítaču.";
                    m_Form.m_UserConsole.Add(fileTxt);
                    Tools.EvidujRunLog(fileTxt);
                    out_emitajkym = true;
                    vaznaChyba = true;
                }
                else
                {
                    // teraz test zapisu

                    string fileName = moj_adresar + "_test.tmp";
                    try
                    {
                        // Writes the 9 bytes "test\ntest" to a scratch file, reads them back into
                        // a 100-byte buffer, deletes the file and compares byte by byte. A failure
                        // at create, write, read or delete gets its own message. A content
                        // mismatch is reported in the console text only; it does not set
                        // out_emitajkym.
                        System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                        System.IO.FileStream stream = fi.OpenWrite();
                        try
                        {
                            byte[] data = System.Text.Encoding.ASCII.GetBytes("test\ntest");
                            stream.Write(data, 0, data.Length);
                            stream.Close();

                            System.IO.FileStream readStream = null;
                            try
                            {
                                readStream = fi.OpenRead();
                                byte[] readData = new byte[100];
                                readStream.Read(readData, 0, (int)fi.Length);
                                readStream.Close();

                                try
                                {
                                    fi.Delete();

                                    bool je_ok = true;
                                    for (int i = 0; i < data.Length; i++)
                                    {
                                        if (readData[i] != data[i])
                                        {
                                            je_ok = false;
                                            break;
                                        }
                                    }

                                    string fileTxt = null;
                                    if (je_ok)
                                    {
                                        fileTxt = "OK: Test prístupu k súborom prebehol bez problémov.";
                                    }
                                    else
                                    {
                                        fileTxt = "Chyba: Test prístupu k súborom neprebehol úspešne. Dáta zapísané do súboru sú odlišné po opätovnom načítaní. Problém môže byť v nastavení 'cache' pre súbory.";
                                    }
                                    m_Form.m_UserConsole.Add(fileTxt);
                                    Tools.EvidujRunLog(fileTxt);
                                }
                                catch (Exception ex)
                                {
                                    Tools.EvidujCrash(ex);
                                    string fileTxt = "Chyba: Neviem vymazať súbor: " + fileName;
                                    m_Form.m_UserConsole.Add(fileTxt);
                                    Tools.EvidujRunLog(fileTxt);
                                    out_emitajkym = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                Tools.EvidujCrash(ex);
                                if (readStream != null) readStream.Close();
                                try { fi.Delete(); } catch { }
                                string fileTxt = "Chyba: Neviem čítať zo súboru: " + fileName + " napriek tomu, že sa do súboru podarilo zapisovať.";
                                m_Form.m_UserConsole.Add(fileTxt);
                                Tools.EvidujRunLog(fileTxt);
                                out_emitajkym = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            Tools.EvidujCrash(ex);
                            try { stream.Close(); } catch { }
                            string fileTxt = "Chyba: Neviem zapisovať do súboru: " + fileName + " napriek tomu, že sa ho podarilo vytvoriť.";
                            m_Form.m_UserConsole.Add(fileTxt);
                            Tools.EvidujRunLog(fileTxt);
                            out_emitajkym = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Tools.EvidujCrash(ex);
                        string fileTxt = "Chyba: Neviem vytvoriť súbor: " + fileName + ". Skontrolujte, či má aplikácia umožnený zápis do uvedeného adresára.";
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);
                        out_emitajkym = true;
                    }


                    // The data folder sits next to db, not inside it, and is created when absent;
                    // failure to create it is a minor error.
                    string novydir = txt + "\\data\\";
                    try
                    {
                        System.IO.DirectoryInfo fi = new System.IO.DirectoryInfo(novydir);
                        if (!fi.Exists)
                        {
                            fi.Create();
                        }
                        string fileTxt = "OK: Adresár obrázkov je nájdený: " + novydir;
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);
                    }
                    catch (Exception ex)
                    {
                        Tools.EvidujCrash(ex);
                        string fileTxt = "Chyba: Neviem vytvoriť adresár: " + novydir + ". Skontrolujte, či je aplikácii umožnené vytvárať adresáre.";
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);
                        out_emitajkym = true;
                    }

                    // Ensures db\znamky exists. If it holds a "stamp" + current year + ".txt"
                    // file, that file is read only to prove read access; its content is discarded.
                    string novydir2 = moj_adresar + "znamky\\";
                    try
                    {
                        System.IO.DirectoryInfo fi = new System.IO.DirectoryInfo(novydir2);
                        if (!fi.Exists)
                        {
                            fi.Create();
                        }
                        string fileTxt = "OK: Adresár žiackej knižky je nájdený: " + novydir2;
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);

                        string stampFileName = novydir2 + "stamp" + Convert.ToString(m_Form.m_CurrentYear) + ".txt";


                        try
                        {
                            if (System.IO.File.Exists(stampFileName))
                            {
                                Tools.ReadFile(stampFileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            Tools.EvidujCrash(ex);
                            fileTxt = "Chyba: Neviem čítať súbor: " + stampFileName + ". Skontrolujte, či je aplikácii umožnené pristupovať k tomuto súboru.";
                            m_Form.m_UserConsole.Add(fileTxt);
                            Tools.EvidujRunLog(fileTxt);
                            out_emitajkym = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Tools.EvidujCrash(ex);
                        string fileTxt = "Chyba: Neviem vytvoriť adresár: " + novydir2 + ". Skontrolujte, či je aplikácii umožnené vytvárať adresáre.";
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);
                        out_emitajkym = true;
                    }

                    try
                    {
                        // Reading VerziaDB proves the database opens; the returned value is not
                        // used.
                        string query = "SELECT Hodnota from agSettings WHERE Meno ='VerziaDB'";
                        int verzia = m_Form.m_DataDef.ReadInt(query, moj_adresar + "agenda2.mdb");

                        string fileTxt = "OK: Čítanie z databázy prebehlo úspešne.";
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);

                        try
                        {
                            // Write test on a counter row named OverSiet. A value of 0 or less
                            // inserts a row with ID max(ID)+1 and value 1; otherwise the value is
                            // incremented, e.g. 4 becomes 5. Zero affected rows or an exception is
                            // a serious error.
                            query = "SELECT Hodnota from agSettings where Meno='OverSiet'";
                            int cislo = m_Form.m_DataDef.ReadInt(query, moj_adresar + "agenda2.mdb");
                            if (cislo <= 0)
                            {
                                query = "SELECT max(ID) from agSettings";
                                int max_id = m_Form.m_DataDef.ReadInt(query, moj_adresar + "agenda2.mdb", false);
                                cislo = 1;

                                query = "insert into agSettings (ID,Hodnota,Meno) values (" + (max_id + 1) + ",'" + cislo + "','OverSiet')";
                                int pocet = m_Form.m_DataDef.ExecuteQuery(query, moj_adresar + "agenda2.mdb");
                                if (pocet > 0)
                                {
                                    fileTxt = "OK: Zápis do databázy prebehol úspešne.";
                                    m_Form.m_UserConsole.Add(fileTxt);
                                    Tools.EvidujRunLog(fileTxt);
                                }
                                else
                                {
                                    fileTxt = "Chyba: Zápis do databázy neprebehol.";
                                    m_Form.m_UserConsole.Add(fileTxt);
                                    Tools.EvidujRunLog(fileTxt);
                                    out_emitajkym = true;
                                    vaznaChyba = true;
                                }
                            }
                            else
                            {
                                cislo++;
                                query = "update agSettings set Hodnota='" + cislo + "' where Meno='OverSiet'";
                                int pocet = m_Form.m_DataDef.ExecuteQuery(query, moj_adresar + "agenda2.mdb");
                                if (pocet > 0)
                                {
                                    fileTxt = "OK: Zápis do databázy prebehol úspešne.";
                                    m_Form.m_UserConsole.Add(fileTxt);
                                    Tools.EvidujRunLog(fileTxt);
                                }
                                else
                                {
                                    fileTxt = "Chyba: Zápis do databázy neprebehol.";
                                    m_Form.m_UserConsole.Add(fileTxt);
                                    Tools.EvidujRunLog(fileTxt);
                                    out_emitajkym = true;
                                    vaznaChyba = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Tools.EvidujCrash(ex);
                            fileTxt = "Chyba: Chyba pri zápise do databázy.";
                            m_Form.m_UserConsole.Add(fileTxt);
                            Tools.EvidujRunLog(fileTxt);
                            out_emitajkym = true;
                            vaznaChyba = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Tools.EvidujCrash(ex);
                        string fileTxt = "Chyba: Chyba pri čítaní z databázy.";
                        m_Form.m_UserConsole.Add(fileTxt);
                        Tools.EvidujRunLog(fileTxt);
                        out_emitajkym = true;
                        vaznaChyba = true;
                    }
                }
            }

            // The log is shown on every outcome, before the result is returned.
            m_Form.m_UserConsole.ShowModally("Zavrieť", false);

            if (out_emitajkym)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same check as OK but saves nothing; a failure only reveals the help button.
        /// </summary>
        private void btnKlientKontrola_Click(object sender, System.EventArgs e)
        {
            string txt;
            bool vaznaChyba;

            bool itOK = kontrolujKlienta(out txt, out vaznaChyba);
            if (!itOK)
            {
                btnPomocZaSc.Visible = true;
            }
        }
        /// <summary>
        /// Opens the help page through Tools with the fixed page number.
        /// </summary>
        private void linkHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Tools.UkazStrankuPomocSkolyOrg(1161);
         }

        /// <summary>
        /// Collects a support request and sends it only when the user confirms with OK; the dialog
        /// is disposed in either case.
        /// </summary>
        private void btnPomocZaSc_Click(object sender, System.EventArgs e)
        {
            frmEvberaSend m_dlg = new frmEvberaSend("Kontaktujte nás", "Napíšte nám v čom potrebujete ohľadom spojenia na školský server poradiť.", m_Form, true);
            m_dlg.Comment = "Spojenie na školský server";
            if (m_dlg.ShowDialog() == DialogResult.OK)
            {
                Tools.PosliNamFeedback(m_Form, m_dlg.Comment, m_dlg.GetEmail());
            }
            m_dlg.Dispose();
        }

        /// <summary>
        /// Returns a newly constructed Odstavka on each call; nothing here fills it.
        /// </summary>
        public static Odstavka GetOdstavkaInfo()
        {
            Odstavka odstavka = new Odstavka();
            return odstavka;
        }
    }
}

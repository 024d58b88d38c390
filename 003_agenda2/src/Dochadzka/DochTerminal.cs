/*
 * Records attendance swipes in a Windows Forms control: card codes typed in by a keyboard-style
 * barcode reader, or polled from a chip-card reader, are resolved to a student or teacher row by
 * card number. The person's name, class and photo are then shown beside the terminal that sent the
 * code. Keystrokes are buffered per sending control and flushed by citackaTimer once typing
 * pauses; chip codes are drained by cipTimer every 300 ms. Each accepted input is appended to a
 * daily log file before lookup. setMainForm must run before the control loads or receives input,
 * because the load handler, the lookups and the terminal display all go through m_Form and
 * m_Terminals.
 */
namespace agenda2.Dochadzka {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Web;
    using System.Web.Services;
    using System.IO;
    using MainTools;

    /// <summary>
    /// Summary description for DochTerminal.
    /// </summary>
    public class DochTerminal : System.Windows.Forms.UserControl {
    
        /// <summary>
        /// Buffered input shorter than this is discarded in citackaTimeTick: "1234" is dropped,
        /// "12345" is processed. A terminal prefix counts toward the length.
        /// </summary>
        private const int MIN_DLZKA_CIAROVY_KOD = 5;

        private System.Windows.Forms.GroupBox groupBoxOsoba;
        private System.Windows.Forms.GroupBox groupBoxFoto;
        private System.Windows.Forms.GroupBox groupBoxTerminal;
        private System.Windows.Forms.Label lblPSTrieda;
        private System.Windows.Forms.Label lblPSPriezvisko;
        private System.Windows.Forms.Label lblPSMeno;
        private System.Windows.Forms.Label lblPTrieda;
        private System.Windows.Forms.Label lblPPriezvisko;
        private System.Windows.Forms.Label lblPMeno;
        private System.Windows.Forms.PictureBox pictBoxFoto;

        private MainForm m_Form;
        /// <summary>
        /// Terminals of DochSystemID 2, filled by setMainForm; showZariadenieInfo matches input
        /// codes against their p_kod.
        /// </summary>
        protected MainDataSet.TerminalRow[] m_Terminals;

        /// <summary>
        /// Control whose key presses are being buffered; a key press from a different control
        /// restarts the buffer.
        /// </summary>
        private Object citackaObjekt;
        private String citackaText;
        /// <summary>
        /// Last resolved person, or null when no student or teacher matched the card number.
        /// </summary>
        private System.Data.DataRow selectedOsoba;
        /// <summary>
        /// Restarted on every key press, so it ticks only after a pause in typing; its Interval is
        /// never set here, so the Windows Forms default applies.
        /// </summary>
        private System.Windows.Forms.Timer citackaTimer;
        private System.Windows.Forms.Label lblTSCas;
        private System.Windows.Forms.Label lblTSNazov;
        private System.Windows.Forms.Label lblTCas;
        private System.Windows.Forms.Label lblTNazov;
        private System.Windows.Forms.Label lblTSKod;
        private System.Windows.Forms.Label lblTKod;
        private System.Windows.Forms.Label lblTSTyp;
        private System.Windows.Forms.Label lblTTyp;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DochTerminal() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Lays out the group boxes once for the initial size; later sizes are handled by
            // DochTerminal_Resize.
            ResizeMe();
            // Only key presses on this control itself are buffered; child or outside controls must
            // be registered through handleCitacka.
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(keyPressHandlerCitackovy);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {	
            if( disposing ) {
                if(components != null) {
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBoxOsoba = new System.Windows.Forms.GroupBox();
            this.lblPSTrieda = new System.Windows.Forms.Label();
            this.lblPSPriezvisko = new System.Windows.Forms.Label();
            this.lblPSMeno = new System.Windows.Forms.Label();
            this.lblPTrieda = new System.Windows.Forms.Label();
            this.lblPPriezvisko = new System.Windows.Forms.Label();
            this.lblPMeno = new System.Windows.Forms.Label();
            this.groupBoxFoto = new System.Windows.Forms.GroupBox();
            this.pictBoxFoto = new System.Windows.Forms.PictureBox();
            this.groupBoxTerminal = new System.Windows.Forms.GroupBox();
            this.lblTSTyp = new System.Windows.Forms.Label();
            this.lblTSKod = new System.Windows.Forms.Label();
            this.lblTSCas = new System.Windows.Forms.Label();
            this.lblTSNazov = new System.Windows.Forms.Label();
            this.lblTCas = new System.Windows.Forms.Label();
            this.lblTNazov = new System.Windows.Forms.Label();
            this.citackaTimer = new System.Windows.Forms.Timer(this.components);
            this.lblTKod = new System.Windows.Forms.Label();
            this.lblTTyp = new System.Windows.Forms.Label();
            this.groupBoxOsoba.SuspendLayout();
            this.groupBoxFoto.SuspendLayout();
            this.groupBoxTerminal.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOsoba
            // 
            this.groupBoxOsoba.Controls.Add(this.lblPSTrieda);
            this.groupBoxOsoba.Controls.Add(this.lblPSPriezvisko);
            this.groupBoxOsoba.Controls.Add(this.lblPSMeno);
            this.groupBoxOsoba.Controls.Add(this.lblPTrieda);
            this.groupBoxOsoba.Controls.Add(this.lblPPriezvisko);
            this.groupBoxOsoba.Controls.Add(this.lblPMeno);
            this.groupBoxOsoba.Location = new System.Drawing.Point(16, 16);
            this.groupBoxOsoba.Name = "groupBoxOsoba";
            this.groupBoxOsoba.Size = new System.Drawing.Size(264, 160);
            this.groupBoxOsoba.TabIndex = 0;
            this.groupBoxOsoba.TabStop = false;
            this.groupBoxOsoba.Text = "Osoba";
            // 
            // lblPSTrieda
            // 
            this.lblPSTrieda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPSTrieda.Location = new System.Drawing.Point(80, 80);
            this.lblPSTrieda.Name = "lblPSTrieda";
            this.lblPSTrieda.Size = new System.Drawing.Size(136, 16);
            this.lblPSTrieda.TabIndex = 33;
            // 
            // lblPSPriezvisko
            // 
            this.lblPSPriezvisko.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPSPriezvisko.Location = new System.Drawing.Point(80, 56);
            this.lblPSPriezvisko.Name = "lblPSPriezvisko";
            this.lblPSPriezvisko.Size = new System.Drawing.Size(136, 16);
            this.lblPSPriezvisko.TabIndex = 32;
            // 
            // lblPSMeno
            // 
            this.lblPSMeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPSMeno.Location = new System.Drawing.Point(80, 32);
            this.lblPSMeno.Name = "lblPSMeno";
            this.lblPSMeno.Size = new System.Drawing.Size(136, 16);
            this.lblPSMeno.TabIndex = 31;
            // 
            // lblPTrieda
            // 
            this.lblPTrieda.Location = new System.Drawing.Point(16, 80);
            this.lblPTrieda.Name = "lblPTrieda";
            this.lblPTrieda.Size = new System.Drawing.Size(56, 16);
            this.lblPTrieda.TabIndex = 30;
            this.lblPTrieda.Text = "Trieda:";
            // 
            // lblPPriezvisko
            // 
            this.lblPPriezvisko.Location = new System.Drawing.Point(16, 56);
            this.lblPPriezvisko.Name = "lblPPriezvisko";
            this.lblPPriezvisko.Size = new System.Drawing.Size(64, 16);
            this.lblPPriezvisko.TabIndex = 29;
            this.lblPPriezvisko.Text = "Priezvisko:";
            // 
            // lblPMeno
            // 
            this.lblPMeno.Location = new System.Drawing.Point(16, 32);
            this.lblPMeno.Name = "lblPMeno";
            this.lblPMeno.Size = new System.Drawing.Size(56, 16);
            this.lblPMeno.TabIndex = 28;
            this.lblPMeno.Text = "Meno:";
            // 
            // groupBoxFoto
            // 
            this.groupBoxFoto.Controls.Add(this.pictBoxFoto);
            this.groupBoxFoto.Location = new System.Drawing.Point(296, 16);
            this.groupBoxFoto.Name = "groupBoxFoto";
            this.groupBoxFoto.Size = new System.Drawing.Size(224, 160);
            this.groupBoxFoto.TabIndex = 1;
            this.groupBoxFoto.TabStop = false;
            this.groupBoxFoto.Text = "Fotografia";
            // 
            // pictBoxFoto
            // 
            this.pictBoxFoto.Location = new System.Drawing.Point(68, 36);
            this.pictBoxFoto.Name = "pictBoxFoto";
            this.pictBoxFoto.Size = new System.Drawing.Size(88, 88);
            this.pictBoxFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictBoxFoto.TabIndex = 22;
            this.pictBoxFoto.TabStop = false;
            // 
            // groupBoxTerminal
            // 
            this.groupBoxTerminal.Controls.Add(this.lblTSTyp);
            this.groupBoxTerminal.Controls.Add(this.lblTTyp);
            this.groupBoxTerminal.Controls.Add(this.lblTSKod);
            this.groupBoxTerminal.Controls.Add(this.lblTKod);
            this.groupBoxTerminal.Controls.Add(this.lblTSCas);
            this.groupBoxTerminal.Controls.Add(this.lblTSNazov);
            this.groupBoxTerminal.Controls.Add(this.lblTCas);
            this.groupBoxTerminal.Controls.Add(this.lblTNazov);
            this.groupBoxTerminal.Location = new System.Drawing.Point(16, 192);
            this.groupBoxTerminal.Name = "groupBoxTerminal";
            this.groupBoxTerminal.Size = new System.Drawing.Size(504, 144);
            this.groupBoxTerminal.TabIndex = 2;
            this.groupBoxTerminal.TabStop = false;
            this.groupBoxTerminal.Text = "Terminal";
            // 
            // lblTSTyp
            // 
            this.lblTSTyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTSTyp.Location = new System.Drawing.Point(80, 80);
            this.lblTSTyp.Name = "lblTSTyp";
            this.lblTSTyp.Size = new System.Drawing.Size(136, 16);
            this.lblTSTyp.TabIndex = 40;
            // 
            // lblTSKod
            // 
            this.lblTSKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTSKod.Location = new System.Drawing.Point(80, 56);
            this.lblTSKod.Name = "lblTSKod";
            this.lblTSKod.Size = new System.Drawing.Size(136, 16);
            this.lblTSKod.TabIndex = 38;
            // 
            // lblTSCas
            // 
            this.lblTSCas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTSCas.Location = new System.Drawing.Point(80, 104);
            this.lblTSCas.Name = "lblTSCas";
            this.lblTSCas.Size = new System.Drawing.Size(136, 16);
            this.lblTSCas.TabIndex = 36;
            // 
            // lblTSNazov
            // 
            this.lblTSNazov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTSNazov.Location = new System.Drawing.Point(80, 32);
            this.lblTSNazov.Name = "lblTSNazov";
            this.lblTSNazov.Size = new System.Drawing.Size(136, 16);
            this.lblTSNazov.TabIndex = 35;
            // 
            // lblTCas
            // 
            this.lblTCas.Location = new System.Drawing.Point(16, 104);
            this.lblTCas.Name = "lblTCas";
            this.lblTCas.Size = new System.Drawing.Size(64, 16);
            this.lblTCas.TabIndex = 34;
            this.lblTCas.Text = "Čas:";
            // 
            // lblTNazov
            // 
            this.lblTNazov.Location = new System.Drawing.Point(16, 32);
            this.lblTNazov.Name = "lblTNazov";
            this.lblTNazov.Size = new System.Drawing.Size(56, 16);
            this.lblTNazov.TabIndex = 33;
            this.lblTNazov.Text = "Nazov:";
            // 
            // citackaTimer
            // 
            this.citackaTimer.Tick += new System.EventHandler(this.citackaTimeTick);
            // 
            // lblTKod
            // 
            this.lblTKod.Location = new System.Drawing.Point(16, 56);
            this.lblTKod.Name = "lblTKod";
            this.lblTKod.Size = new System.Drawing.Size(64, 16);
            this.lblTKod.TabIndex = 37;
            this.lblTKod.Text = "Kod:";
            // 
            // lblTTyp
            // 
            this.lblTTyp.Location = new System.Drawing.Point(16, 80);
            this.lblTTyp.Name = "lblTTyp";
            this.lblTTyp.Size = new System.Drawing.Size(64, 16);
            this.lblTTyp.TabIndex = 39;
            this.lblTTyp.Text = "Typ:";
            // 
            // DochTerminal
            // 
            this.Controls.Add(this.groupBoxTerminal);
            this.Controls.Add(this.groupBoxFoto);
            this.Controls.Add(this.groupBoxOsoba);
            this.Name = "DochTerminal";
            this.Size = new System.Drawing.Size(544, 368);
            this.Resize += new System.EventHandler(this.DochTerminal_Resize);
            this.Load += new System.EventHandler(this.DochTerminal_Load);
            this.groupBoxOsoba.ResumeLayout(false);
            this.groupBoxFoto.ResumeLayout(false);
            this.groupBoxTerminal.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reloads the Terminal table before filtering, so m_Terminals reflects the database at the
        /// time the form is attached.
        /// </summary>
        public void setMainForm(MainForm form) {
            m_Form = form;
            String selectTerminal = "DochSystemID=" + 2;
            m_Form.m_DataManag.Fill("Terminal");
            m_Terminals = (MainDataSet.TerminalRow[])m_Form.GetDataSet().Terminal.Select(selectTerminal);
        }

        /// <summary>
        /// Registers another control with the shared key buffer so reader input is caught while it
        /// has focus; its presses restart the buffer because the sender differs.
        /// </summary>
        public void handleCitacka(Control c) {
            c.KeyPress+= new KeyPressEventHandler(keyPressHandlerCitackovy);
        }     

        private void DochTerminal_Resize(object sender, System.EventArgs e) {
            ResizeMe();
        }

        /// <summary>
        /// Person box gets half the width and 60% of the height, the photo box takes the rest of
        /// the top row, and the terminal box the bottom. For a 544x368 client area the person box
        /// is 257x202, the photo box starts at x=277 with width 257, and the terminal box starts at
        /// y=222 with size 524x146.
        /// </summary>
        private void ResizeMe() {
            int padding = 10;
            int padding2 = 15;

            double hOsoba = 0.5;
            double vOsoba = 0.6;


            groupBoxOsoba.Location = new Point(padding, padding);
            groupBoxOsoba.Width = (int) ((ClientSize.Width - 3 * padding) * hOsoba);

            groupBoxOsoba.Height = (int) ((ClientSize.Height - 3 * padding) * vOsoba);
            groupBoxFoto.Location = new Point(groupBoxOsoba.Width + 2 * padding, padding);
            groupBoxFoto.Size = new Size(ClientSize.Width - groupBoxFoto.Left - padding, groupBoxOsoba.Height);

            groupBoxTerminal.Location = new Point(padding, groupBoxOsoba.Height + 2 * padding);
            groupBoxTerminal.Size = new Size(ClientSize.Width - 2 * padding, ClientSize.Height - groupBoxOsoba.Height - 2 * padding);

            pictBoxFoto.Location = new Point(padding, padding2);
            pictBoxFoto.Size = new Size(groupBoxFoto.ClientSize.Width - 2 * padding, groupBoxFoto.ClientSize.Height - padding - padding2);
        }
        
        /// <summary>
        /// The read is logged before lookup, so unknown card numbers are still recorded. Students
        /// are searched before teachers, so a number present in both resolves to the student. A
        /// null result clears the person panel.
        /// </summary>
        public void processDochadzkaVstup(String zariadenie, String uzivatel) {
            DateTime cas = DateTime.Now;

            saveToLog(cas, uzivatel, zariadenie, "nacitanie");

            DataRow osoba = getStudentForCisloKarty(uzivatel);
            if (osoba == null) {
                osoba = getUcitelForCisloKarty(uzivatel);
            }
            showUzivatelInfo(osoba);
            showZariadenieInfo(zariadenie, cas);

        }


        /// <summary>
        /// All labels are cleared first so data from the previous person never remains. Any row
        /// that is not a StudentRow is treated as a teacher, and the photo is looked up by the
        /// typOs + "ID" column, so the row must contain StudentID or UcitelID.
        /// </summary>
        private void showUzivatelInfo(DataRow osoba) {
            selectedOsoba = osoba;
            lblPSMeno.Text = "";
            lblPSPriezvisko.Text = "";
            lblPSTrieda.Text = "";

            if (osoba == null) {
                pictBoxFoto.Image = null;
                return;
            }

            object omeno = osoba["p_meno"];
            object opriezvisko = osoba["p_priezvisko"];

            if (!Convert.IsDBNull(omeno)) {
                lblPSMeno.Text = omeno.ToString();
            }
            if (!Convert.IsDBNull(opriezvisko)) {
                lblPSPriezvisko.Text = opriezvisko.ToString();
            }
            String strTrieda = "";
            String typOs = "Student";
            if (osoba is MainDataSet.StudentRow) {
                MainDataSet.StudentRow student = (MainDataSet.StudentRow) osoba;
                if (!student.IsTriedaIDNull()) {
                    MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student.TriedaID, student.YearID);
                    if (trieda != null) {
                        strTrieda = trieda["Meno"].ToString();
                    }
                }
            } else {
                typOs = "Ucitel";
                strTrieda = "Učiteľ";
            }
            lblPSTrieda.Text = strTrieda;

            fitImage(pictBoxFoto, Tools.getObrazokTabulkaInit(typOs, (int) osoba[typOs + "ID"]));
        }

        /// <summary>
        /// The code is shown even when no terminal matches; only the first terminal with an equal
        /// p_kod is used. An empty code matches only a terminal whose p_kod is empty.
        /// </summary>
        private void showZariadenieInfo(String zariadenie, DateTime cas) {
            if (zariadenie == null) {
                zariadenie = "";
            }

            // najprv nuluem
            lblTSNazov.Text = "";
            lblTSKod.Text = zariadenie;
            lblTSTyp.Text = "";
            
            lblTSCas.Text = cas.ToString();

            for (int i=0; i<m_Terminals.Length; i++) {
                if (zariadenie.Equals(m_Terminals[i].p_kod)) {
                    if (!m_Terminals[i].Isp_nazovNull()) {
                        lblTSNazov.Text = m_Terminals[i].p_nazov;
                    }
                    if (!m_Terminals[i].Isp_typNull()) {
                        lblTSTyp.Text = m_Form.GetDochManagement().GetTerminalTypText(m_Terminals[i].p_typ);
                    }
                    break;
                }
            }
        }


        /// <summary>
        /// Scales down by the smaller of the two ratios so the aspect ratio is kept. For a 100x80
        /// client area and a 200x100 image, w=0.5, h=0.8, mi=0.5, giving 100x50. The source image
        /// is disposed after scaling, and the previously shown image is disposed unless it is the
        /// same object.
        /// </summary>
        private void fitImage(PictureBox box, Image i) {
            if (i == null) {
                box.Image = null;
                return;
            }
            if ((i.Width<=box.ClientSize.Width) && (i.Height<=box.ClientSize.Height)) {
                // netreba skalovat
                box.Image = i;
                return;
            }
            double w = (double) box.ClientSize.Width/i.Width;
            double h = (double) box.ClientSize.Height/i.Height;
            double mi = Math.Min(w, h);
            Image ii = new Bitmap(i, new Size((int) (i.Width*mi), (int) (i.Height*mi)));
            Image old = box.Image;
            box.Image = ii;
            i.Dispose();
            if ((old != null) && (old != i)) {
                old.Dispose();
            }
        }


        /// <summary>
        /// Appends one line per event to dochadzka\logyyyyMMdd.log under the database directory,
        /// formatted "yyyy-MM-dd HH:mm:ss;user;device;action". Any exception yields false, and
        /// processDochadzkaVstup ignores the result.
        /// </summary>
        private bool saveToLog(DateTime cas, String uzivatel, String zariadenie, String akcia) {
            String directory;
            StreamWriter soubor;
            String logname;
            try {
                directory = Tools.GetDBDirectoryMU() + "dochadzka";
                if (!Directory.Exists(directory)) {
                    Directory.CreateDirectory(directory);
                }
                // Checked again because CreateDirectory may not have produced the directory.
                if (!Directory.Exists(directory)) {
                    evberaMessageBox.Show("Log adresar problem: " + directory);
                    return false;
                }
                logname = directory + "\\log" + cas.ToString("yyyyMMdd") + ".log";
                soubor = new StreamWriter(logname, true);
                try {
                    soubor.WriteLine(cas.ToString("yyyy-MM-dd HH:mm:ss") + ";" + uzivatel + ";" + zariadenie + ";" + akcia);
                } finally {
                    soubor.Close();
                }
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Student card numbers live in StudentGlobal, which is keyed by StudentID and Kopia. The
        /// scan is linear, and the comparison is exact, with no trimming or case folding.
        /// </summary>
        public MainDataSet.StudentRow getStudentForCisloKarty(String s) {
            MainDataSet.StudentRow[] all = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select();

            for (int i = 0; i < all.Length; i++) {
                MainDataSet.StudentGlobalRow sg = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(all[i].StudentID, all[i].Kopia);
                if (sg != null) {
                    if (sg.Isp_cislo_kartyNull()) continue;
                    if (sg.p_cislo_karty.Equals(s)) {
                        return all[i];
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Teacher card numbers are stored on the Ucitel row itself.
        /// </summary>
        public MainDataSet.UcitelRow getUcitelForCisloKarty(string s) {
            MainDataSet.UcitelRow[] all = (MainDataSet.UcitelRow[]) m_Form.GetDataSet().Ucitel.Select();

            for (int i = 0; i < all.Length; i++) {
                if (all[i].Isp_cislo_kartyNull()) continue;
                if (all[i].p_cislo_karty.Equals(s)) {
                    return all[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Loads student and Kniznica data before any lookup. Chip polling is set up only when
        /// Citacka.Init succeeds; otherwise only keyboard input is handled.
        /// </summary>
        private void DochTerminal_Load(object sender, System.EventArgs e) {
            m_Form.m_DataManag.FillStudentWithExtra();
            m_Form.m_DataManag.FillSimple("Kniznica");

            // cipove karty prichadzaju cez spravcu zariadeni (obrivex), ciarove kody z klavesnice
            if (Citacka.Init(m_Form)) {
                m_Form.m_citacka.ClearKody();
                cipTimer = new System.Windows.Forms.Timer(this.components);
                cipTimer.Interval = 300;
                cipTimer.Tick += new System.EventHandler(this.cipTimeTick);
                cipTimer.Start();
            }
        }

        private System.Windows.Forms.Timer cipTimer;

        /// <summary>
        /// Precita cipove karty zo spravcu zariadeni; cip sa prevedie na cislo karty osoby, ak ho ma.
        /// </summary>
        private void cipTimeTick(Object sender, EventArgs e) {
            // Once the reader manager is gone, polling stops for good and is not restarted.
            if (m_Form.m_citacka == null) {
                cipTimer.Stop();
                return;
            }
            string kod;
            // Drains every queued chip code in one tick; blank codes are skipped. Chip reads carry
            // no terminal code.
            while ((kod = m_Form.m_citacka.PopKod("CIPOVA_KARTA")) != null) {
                if (kod.Trim() == "") continue;
                processDochadzkaVstup("", getCisloKartyForCip(kod.Trim()));
            }
        }

        /// <summary>
        /// StudentGlobal rows are checked before Ucitel rows, and a row matches only when it lists
        /// the chip and has a non-blank card number. When nothing matches, the raw chip code is
        /// returned so it is still logged and looked up as a card number.
        /// </summary>
        private string getCisloKartyForCip(string cip) {
            // p_cislo_cipu je zoznam cipov osoby (KartyCisla: "cislo|typ;...")
            System.Collections.Generic.List<DataRow> rows = new System.Collections.Generic.List<DataRow>();
            foreach (DataRow row in m_Form.GetDataSet().StudentGlobal.Rows) {
                rows.Add(row);
            }
            foreach (DataRow row in m_Form.GetDataSet().Ucitel.Rows) {
                rows.Add(row);
            }
            foreach (DataRow row in rows) {
                if (row["p_cislo_cipu"] != DBNull.Value && new KartyCisla(row["p_cislo_cipu"].ToString(), false).Piplo(cip)
                    && row["p_cislo_karty"] != DBNull.Value && row["p_cislo_karty"].ToString().Trim() != "") {
                    return row["p_cislo_karty"].ToString().Trim();
                }
            }
            return cip;
        }

        private void keyPressHandlerCitackovy(Object sender, KeyPressEventArgs e) {
            // najprv zastavime stopner
            citackaTimer.Stop();
            // The buffer also restarts after citackaText has been nulled.
            if ((sender!=citackaObjekt) || (citackaText==null)) {
                citackaObjekt = sender;
                citackaText = "";
            }
            citackaText+=e.KeyChar;
            citackaTimer.Start();
        }

        /// <summary>
        /// Flushes the buffer after a typing pause. A leading numeric character means there is no
        /// terminal prefix: "12345" gives device "" and user "12345". Otherwise the first character
        /// is the terminal code: "A12345" gives device "A" and user "12345".
        /// </summary>
        private void citackaTimeTick(Object sender, EventArgs e) {
            citackaTimer.Stop();
            String citackaOut = citackaText;
            citackaText = "";
            if (citackaOut == null) {
                return;
            }
            if (citackaOut.Length < MIN_DLZKA_CIAROVY_KOD) {
                return;
            }
            if (Char.IsNumber(citackaOut[0])) {
                // nema terminal
                processDochadzkaVstup("", citackaOut);
            } else {
                // ma terminal
                processDochadzkaVstup(citackaOut.Substring(0, 1), citackaOut.Substring(1));
            }
        }

    }
}

/*
 * Shows a list of Odpoved entries as appointments in a Janus Schedule control, with one column per
 * classroom or per committee. The constructor fills the needed dataset tables and takes the
 * entries either from MaturitaGenerator.LoadFromDatabase or from its argument. It then calls
 * InitKalendar, which every toolbar mode switch also calls to rebuild everything. InitKalendar
 * builds the owner columns sorted by name, calls LoadXML for the date range, work hours, break
 * entries and the committee conflict map, and then adds the entries either merged into time blocks
 * (Kopy) or one by one. PridajDoKalendara is the single point that adds an entry and, for
 * committees, its gray conflict copies. On close, a schedule that was not loaded from the database
 * can be saved back through WriteToDatabase.
 */
using DevComponents.DotNetBar;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml;
using MainTools;
using Janus.Windows.Schedule;

namespace agenda2
{
	public class frmMaturitaKalendar : System.Windows.Forms.Form
	{
		private Janus.Windows.Schedule.Schedule kalendar;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolbarKalendar;
		private System.Windows.Forms.ToolBarButton tlbPrev;
		private System.Windows.Forms.ToolBarButton tlbNext;
		private System.Windows.Forms.ToolBarButton tlbSep1;
		private System.Windows.Forms.ToolBarButton tlbDay;
		private System.Windows.Forms.ToolBarButton tlbWorkWeek;
		private System.Windows.Forms.ToolBarButton tlbWeek;
		private System.Windows.Forms.ToolBarButton tlbMonth;
		private System.Windows.Forms.ToolBarButton tlbSep3;
		private System.Windows.Forms.ToolBarButton tlbPageSetup;
		private System.Windows.Forms.ToolBarButton tlbPrintPreview;
		private System.Windows.Forms.ToolBarButton tlbPrint;
		private System.Windows.Forms.ToolBarButton tlbSep4;
		private System.Windows.Forms.ImageList imgMain;
		private Janus.Windows.Schedule.SchedulePrintDocument kalendarPrintDocument;
		private System.Windows.Forms.ToolBarButton tlbTimeFiveMinutes;
		private System.Windows.Forms.ToolBarButton tlbTimeHalfHour;
		private System.Windows.Forms.ToolBarButton tlbSep2;
		private System.Windows.Forms.ToolBarButton tlbTimeFifteenMinutes;
		private System.Windows.Forms.ToolBarButton tlbTimeTenMinutes;
		private System.Windows.Forms.ToolBarButton tlbCancel;
        private System.Windows.Forms.ToolBarButton tlbSep5;
        private System.Windows.Forms.ToolBarButton tlbUcebne;
        private System.Windows.Forms.ToolBarButton tlbPoKopach;
        private System.Windows.Forms.ToolBarButton tlbKomisie;
		private System.Windows.Forms.ToolBarButton tlbIbaSkratky;
        /// <summary>
        /// Main form that supplies the dataset, the data manager, the current year and the shared
        /// tooltip.
        /// </summary>
        private MainForm m_Form;
        /// <summary>
        /// When true, the entries came from the database, and closing the form does not offer to
        /// save them.
        /// </summary>
        private bool m_loadFromDatabase;
        /// <summary>
        /// Set to false while InitKalendar rebuilds the calendar, so kalendar_MouseMove ignores the
        /// control until the rebuild ends.
        /// </summary>
        private bool m_started;
        /// <summary>
        /// When true, the owner columns are classroom IDs (ucebnaID); otherwise they are committee
        /// IDs (komisiaID).
        /// </summary>
        private bool m_poUcebniach = false;
        /// <summary>
        /// In one-by-one mode, selects whether OdpovedDoKalendara draws each entry as one
        /// appointment or as two (preparation, then answer).
        /// </summary>
        private bool m_rozdelOdpovedNaPripravuAOdpoved = false;
        private bool m_useTooltip = false;
		/// <summary>
		/// Short-text mode: appointment titles use p_skratka, student lines are left out, and break
		/// and conflict texts shrink to "P" and "K".
		/// </summary>
		private bool m_ibaSkratky = false;
        /// <summary>
        /// When true, entries are grouped into Kopy and overlapping ones are merged into one
        /// appointment with a count.
        /// </summary>
        private bool m_poKopach = true;
        private List<Odpoved> m_popupOdpovede = null;

        /// <summary>
        /// The entries shown in the calendar. WriteToDatabase saves every one of them.
        /// </summary>
        private List<Odpoved> Odpovede = new List<Odpoved>();
        /// <summary>
        /// Groups built by RozdelKarticky. Each inner list holds entries with equal komisiaID,
        /// ucebnaID and UrovenSimple.
        /// </summary>
        private List<List<Odpoved>> Kopy = new List<List<Odpoved>>();
        /// <summary>
        /// Orders entries by Start, earliest first. KopaDoKalendara needs this order so that each
        /// entry is tested only against the block currently open.
        /// </summary>
        private class cmp : IComparer<Odpoved>
        {
            public int Compare(Odpoved x, Odpoved y)
            {
                return x.Start.CompareTo(y.Start);
            }
        }

        /// <summary>
        /// LoadXML fills this map in both directions, so a conflict pair (A, B) adds B to A's list
        /// and A to B's list.
        /// </summary>
        private Dictionary<int, List<int>> m_Konflikty = new Dictionary<int, List<int>>();  // mapa komisiaID -> zoznam komisiaID, s ktorymi maju konflikty
        /// <summary>
        /// Break intervals from the XML settings. A KomisiaID of -1 applies to every column and
        /// also suppresses conflict copies in PridajDoKalendara.
        /// </summary>
        private List<Vynimka> m_Vynimky = new List<Vynimka>();

        /// <summary>
        /// Passed to MaturitaGenerator and to frmMaturitnyRozpis.LoadXMLs to choose which data and
        /// settings to load.
        /// </summary>
        private int m_termin = -1;
		#region constructor

		public frmMaturitaKalendar(MainForm m_Form, List<Odpoved> Karticky, bool loadFromDatabase, int termin)
		{
			InitializeComponent();
            
            this.m_Form = m_Form;
            m_termin = termin;

			// Initial date only. LoadXML later moves it to firstDay when it falls outside the
			// configured firstDay..lastDay range.
			kalendar.Date = new DateTime(2005, 5, 30, 8, 0, 0);
			kalendar.View = ScheduleView.Day;
			kalendar.MultiOwner = true;
			WindowState = FormWindowState.Maximized;
			kalendar.Interval = Interval.QuarterHour;
			// Pushed by hand so the interval toggles match the QuarterHour interval set just
			// above.
			tlbTimeFifteenMinutes.Pushed = true;
			kalendar.ShowAllDayArea = false;

			// These tables must be filled before InitKalendar, which looks up Predmet, Ucebna,
			// Komisia and Trieda rows by ID.
			m_Form.m_DataManag.FillMaturita();
			m_Form.m_DataManag.FillKomisia();
			m_Form.m_DataManag.FillPredmet();
			m_Form.m_DataManag.FillUcebna();
			m_loadFromDatabase = loadFromDatabase;
            if (m_loadFromDatabase)
            {
                MaturitaGenerator m_Gen = new MaturitaGenerator(m_Form, termin);
                // If Prepare fails, the constructor returns before InitKalendar, so the calendar
                // stays without owners or appointments.
                if (!m_Gen.Prepare()) return;
                Odpovede = m_Gen.LoadFromDatabase();
            }
            else
                Odpovede = Karticky;

            InitKalendar(m_poUcebniach, m_poKopach, m_ibaSkratky);

			m_Form.EndWaitCursor();
		}
        #endregion

        #region obsluha komisii/ucební
        /// <summary>
        /// Rebuilds the calendar with the current mode flags. Used after entries have been changed
        /// in place.
        /// </summary>
        protected void InitKalendar()
        {
            InitKalendar(m_poUcebniach, m_poKopach, m_ibaSkratky);
        }

        /// <summary>
        /// Rebuilds the whole calendar from Odpovede and stores the three mode flags together with
        /// their toolbar toggle states. Order matters here: owners must exist before LoadXML adds
        /// the all-column breaks, and LoadXML must fill m_Konflikty and m_Vynimky before
        /// PridajDoKalendara reads them.
        /// </summary>
        protected void InitKalendar(bool poUcebniach, bool poKopach, bool ibaSkratky)
        {
            Tools.EvidujRunLog("InitKalendar: " + poUcebniach + "," + poKopach + "," + ibaSkratky);
            // Marks the rebuild as in progress so mouse handling stays idle while the appointments
            // and owners are cleared and refilled.
            m_started = false;
            kalendar.Appointments.Clear();
            kalendar.Owners.Clear();
            m_poUcebniach = poUcebniach;
            // The Učebne and Komisie toggles are always set opposite to each other.
            tlbUcebne.Pushed = m_poUcebniach;
            tlbKomisie.Pushed = !m_poUcebniach;

            m_poKopach = poKopach;
            tlbPoKopach.Pushed = poKopach;
			
			m_ibaSkratky = ibaSkratky;
			tlbIbaSkratky.Pushed = m_ibaSkratky;
            int cislo = 0;
            // mapuj veci do ktorych budujeme kalendar
            Hashtable h = new Hashtable();
            // Classroom mode takes its columns from every Predmet row's p_maturita_ucebne list,
            // whether or not any entry uses that classroom. IDs with no Ucebna row are skipped,
            // and repeated IDs keep the first name found.
            if (m_poUcebniach)
            {
                // na zaciatku naplnime vsetkymi ucebnami, ktore este nemaju svoj stplpec
                foreach (MainDataSet.PredmetRow pRow in m_Form.GetDataSet().Predmet)
                {
                    PredmetUcebna pu = new PredmetUcebna(m_Form);
                    pu.InitFromString(pRow["p_maturita_ucebne"].ToString());
                    for (cislo = 0; cislo < pu.Count; cislo++)
                    {
                        MainDataSet.UcebnaRow uRow = m_Form.GetDataSet().Ucebna.FindByUcebnaID(pu.Get(cislo));
                        if (uRow == null) continue;
                        
                        string nazov = uRow["p_nazov"].ToString().Trim();
                        if (!h.ContainsKey(pu.Get(cislo)))
                            h.Add(pu.Get(cislo), nazov);
                    }
                }
            }
            else
            {
                // na zaciatku naplnime vsetkymi komisiami, ktore este nemaju svoj stplpec
                foreach (Odpoved o in Odpovede)
                {
                    // Committee mode makes columns only for committees that some entry references.
                    // Entries whose committee row is missing get no column.
                    if (!h.ContainsKey(o.komisiaID))
                    {
                        MainDataSet.KomisiaRow kRow = m_Form.GetDataSet().Komisia.FindByKomisiaID(o.komisiaID);
                        if (kRow == null) continue;
                        string nazov = kRow["Nazov"].ToString().Trim();
                        // An empty committee name falls back to p_skratka and then to Popis, but
                        // only when m_reg2008cached is set.
                        if (MainForm.m_reg2008cached)
                        {
                            if (nazov == "") nazov = kRow["p_skratka"].ToString().Trim();
                            if (nazov == "") nazov = kRow["Popis"].ToString().Trim();
                        }
                        h.Add(o.komisiaID, nazov);
                    }
                }
            }
            // nazvy do dvoch poli, zosortuj ich a pridaj owners do kalendara
            string[] n = new string[h.Count]; // tu budu nazvy komisii
            int[] id = new int[h.Count]; // tu ich id
            cislo = 0;
            // do pola odovzdame nazvy a id ktore na nich odkazuju
            foreach (int i in h.Keys)
            {
                string name = (string)h[i];
                n[cislo] = name;
                id[cislo] = i;
                cislo++;
            }
            // usporiadame podla mien
            cislo = 0;
            // Exchange sort on the names that swaps the IDs in step, so n[k] and id[k] always stay
            // paired. For example, names B, A, C become A, B, C after the first pass, with their
            // IDs moved the same way.
            for (; cislo < id.Length - 1; cislo++)
            {
                for (int j = cislo + 1; j < id.Length; j++)
                {
                    if (n[cislo].CompareTo(n[j]) > 0)
                    {
                        string s = n[cislo];
                        n[cislo] = n[j];
                        n[j] = s;
                        int k = id[cislo];
                        id[cislo] = id[j];
                        id[j] = k;
                    }
                }
            }
            cislo = 0;
            // pridame owners do kalendara
            for (; cislo < id.Length; cislo++)
            {
                // The owner value is the classroom or committee ID, and every appointment's Owner
                // is set to the same kind of ID.
                ScheduleAppointmentOwner o = new ScheduleAppointmentOwner(id[cislo], n[cislo]);
                kalendar.Owners.Add(o);
            }
            // samotne pridanie do kalendara
            LoadXML();
            if (m_poKopach)
            {
                // Cleared first because RozdelKarticky only appends, so piles from a previous
                // rebuild would otherwise stay.
                Kopy.Clear();
                RozdelKarticky();
                foreach (List<Odpoved> k in Kopy)
                    KopaDoKalendara(k);
            }
            else
                foreach (Odpoved o in Odpovede)
                    OdpovedDoKalendara(o);
            
            // Printing covers the work hours that LoadXML just read from the settings.
            kalendarPrintDocument.StartTime = kalendar.WorkStartTime;
            kalendarPrintDocument.EndTime = kalendar.WorkEndTime;

            m_started = true;
            Tools.EvidujRunLog("InitKalendar-hotovo");
        }
        #endregion

        #region diposing, initializecomponents
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                kalendar.MouseMove -= new MouseEventHandler(kalendar_MouseMove);
                kalendar.IntervalChanged -= new EventHandler(kalendar_IntervalChanged);
                kalendar.MouseClick -= new MouseEventHandler(kalendar_MouseClick);
                if (components != null)
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaturitaKalendar));
            this.toolbarKalendar = new System.Windows.Forms.ToolBar();
            this.tlbPrev = new System.Windows.Forms.ToolBarButton();
            this.tlbNext = new System.Windows.Forms.ToolBarButton();
            this.tlbSep1 = new System.Windows.Forms.ToolBarButton();
            this.tlbTimeFiveMinutes = new System.Windows.Forms.ToolBarButton();
            this.tlbTimeTenMinutes = new System.Windows.Forms.ToolBarButton();
            this.tlbTimeFifteenMinutes = new System.Windows.Forms.ToolBarButton();
            this.tlbTimeHalfHour = new System.Windows.Forms.ToolBarButton();
            this.tlbSep2 = new System.Windows.Forms.ToolBarButton();
            this.tlbDay = new System.Windows.Forms.ToolBarButton();
            this.tlbWorkWeek = new System.Windows.Forms.ToolBarButton();
            this.tlbWeek = new System.Windows.Forms.ToolBarButton();
            this.tlbMonth = new System.Windows.Forms.ToolBarButton();
            this.tlbSep3 = new System.Windows.Forms.ToolBarButton();
            this.tlbCancel = new System.Windows.Forms.ToolBarButton();
            this.tlbSep4 = new System.Windows.Forms.ToolBarButton();
            this.tlbUcebne = new System.Windows.Forms.ToolBarButton();
            this.tlbKomisie = new System.Windows.Forms.ToolBarButton();
            this.tlbPoKopach = new System.Windows.Forms.ToolBarButton();
            this.tlbIbaSkratky = new System.Windows.Forms.ToolBarButton();
            this.tlbSep5 = new System.Windows.Forms.ToolBarButton();
            this.tlbPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tlbPrint = new System.Windows.Forms.ToolBarButton();
            this.tlbPageSetup = new System.Windows.Forms.ToolBarButton();
            this.imgMain = new System.Windows.Forms.ImageList(this.components);
            this.kalendarPrintDocument = new Janus.Windows.Schedule.SchedulePrintDocument();
            this.kalendar = new Janus.Windows.Schedule.Schedule();
            ((System.ComponentModel.ISupportInitialize)(this.kalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarKalendar
            // 
            this.toolbarKalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolbarKalendar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolbarKalendar.AutoSize = false;
            this.toolbarKalendar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbPrev,
            this.tlbNext,
            this.tlbSep1,
            this.tlbTimeFiveMinutes,
            this.tlbTimeTenMinutes,
            this.tlbTimeFifteenMinutes,
            this.tlbTimeHalfHour,
            this.tlbSep2,
            this.tlbDay,
            this.tlbWorkWeek,
            this.tlbWeek,
            this.tlbMonth,
            this.tlbSep3,
            this.tlbCancel,
            this.tlbSep4,
            this.tlbUcebne,
            this.tlbKomisie,
            this.tlbPoKopach,
            this.tlbIbaSkratky,
            this.tlbSep5,
            this.tlbPrintPreview,
            this.tlbPrint,
            this.tlbPageSetup});
            this.toolbarKalendar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbarKalendar.DropDownArrows = true;
            this.toolbarKalendar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.toolbarKalendar.ImageList = this.imgMain;
            this.toolbarKalendar.Location = new System.Drawing.Point(0, 0);
            this.toolbarKalendar.Name = "toolbarKalendar";
            this.toolbarKalendar.ShowToolTips = true;
            this.toolbarKalendar.Size = new System.Drawing.Size(1040, 32);
            this.toolbarKalendar.TabIndex = 22;
            this.toolbarKalendar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolbarKalendar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbarKalendar_ButtonClick);
            // 
            // tlbPrev
            // 
            this.tlbPrev.ImageIndex = 0;
            this.tlbPrev.Name = "tlbPrev";
            this.tlbPrev.Tag = "tlbPrev";
            this.tlbPrev.Text = "Pred.";
            this.tlbPrev.ToolTipText = "Predošlý dátum";
            // 
            // tlbNext
            // 
            this.tlbNext.ImageIndex = 1;
            this.tlbNext.Name = "tlbNext";
            this.tlbNext.Tag = "tlbNext";
            this.tlbNext.Text = "Nasl.";
            this.tlbNext.ToolTipText = "Nasledujúci dátum";
            // 
            // tlbSep1
            // 
            this.tlbSep1.Name = "tlbSep1";
            this.tlbSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbTimeFiveMinutes
            // 
            this.tlbTimeFiveMinutes.Name = "tlbTimeFiveMinutes";
            this.tlbTimeFiveMinutes.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbTimeFiveMinutes.Tag = "tlbTimeFiveMinutes";
            this.tlbTimeFiveMinutes.Text = "5";
            this.tlbTimeFiveMinutes.ToolTipText = "5 minútové dieliky";
            // 
            // tlbTimeTenMinutes
            // 
            this.tlbTimeTenMinutes.Name = "tlbTimeTenMinutes";
            this.tlbTimeTenMinutes.Tag = "tlbTimeTenMinutes";
            this.tlbTimeTenMinutes.Text = "10";
            this.tlbTimeTenMinutes.ToolTipText = "10 minútové dieliky";
            // 
            // tlbTimeFifteenMinutes
            // 
            this.tlbTimeFifteenMinutes.Name = "tlbTimeFifteenMinutes";
            this.tlbTimeFifteenMinutes.Tag = "tlbTimeFifteenMinutes";
            this.tlbTimeFifteenMinutes.Text = "15";
            this.tlbTimeFifteenMinutes.ToolTipText = "Štvrťhodinové dieliky";
            // 
            // tlbTimeHalfHour
            // 
            this.tlbTimeHalfHour.Name = "tlbTimeHalfHour";
            this.tlbTimeHalfHour.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbTimeHalfHour.Tag = "tlbTimeHalfHour";
            this.tlbTimeHalfHour.Text = "30";
            this.tlbTimeHalfHour.ToolTipText = "Polhodinové dieliky";
            // 
            // tlbSep2
            // 
            this.tlbSep2.Name = "tlbSep2";
            this.tlbSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbDay
            // 
            this.tlbDay.ImageIndex = 5;
            this.tlbDay.Name = "tlbDay";
            this.tlbDay.Pushed = true;
            this.tlbDay.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbDay.Tag = "tlbDay";
            this.tlbDay.Text = "Deň";
            this.tlbDay.ToolTipText = "Denný kalendár";
            // 
            // tlbWorkWeek
            // 
            this.tlbWorkWeek.ImageIndex = 6;
            this.tlbWorkWeek.Name = "tlbWorkWeek";
            this.tlbWorkWeek.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbWorkWeek.Tag = "tlbWorkWeek";
            this.tlbWorkWeek.Text = "Týždeň";
            this.tlbWorkWeek.ToolTipText = "Pracovný týždeň";
            // 
            // tlbWeek
            // 
            this.tlbWeek.ImageIndex = 7;
            this.tlbWeek.Name = "tlbWeek";
            this.tlbWeek.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbWeek.Tag = "tlbWeek";
            this.tlbWeek.Text = "Týždeň";
            this.tlbWeek.ToolTipText = "Týždeň";
            this.tlbWeek.Visible = false;
            // 
            // tlbMonth
            // 
            this.tlbMonth.ImageIndex = 8;
            this.tlbMonth.Name = "tlbMonth";
            this.tlbMonth.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbMonth.Tag = "tlbMonth";
            this.tlbMonth.Text = "Mesiac";
            this.tlbMonth.ToolTipText = "Mesiac";
            this.tlbMonth.Visible = false;
            // 
            // tlbSep3
            // 
            this.tlbSep3.Name = "tlbSep3";
            this.tlbSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbCancel
            // 
            this.tlbCancel.ImageIndex = 3;
            this.tlbCancel.Name = "tlbCancel";
            this.tlbCancel.Tag = "tlbCancel";
            this.tlbCancel.Text = "Zavrieť";
            this.tlbCancel.ToolTipText = "Zavrieť kalendár";
            // 
            // tlbSep4
            // 
            this.tlbSep4.Name = "tlbSep4";
            this.tlbSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbUcebne
            // 
            this.tlbUcebne.Name = "tlbUcebne";
            this.tlbUcebne.Tag = "tlbUcebne";
            this.tlbUcebne.Text = "Učebne";
            this.tlbUcebne.ToolTipText = "Stĺpce sú učebne";
            // 
            // tlbKomisie
            // 
            this.tlbKomisie.Name = "tlbKomisie";
            this.tlbKomisie.Tag = "tlbKomisie";
            this.tlbKomisie.Text = "Komisie";
            this.tlbKomisie.ToolTipText = "Stĺpce sú komisie";
            // 
            // tlbPoKopach
            // 
            this.tlbPoKopach.ImageIndex = 13;
            this.tlbPoKopach.Name = "tlbPoKopach";
            this.tlbPoKopach.Tag = "tlbPoKopach";
            this.tlbPoKopach.Text = "Združ.";
            this.tlbPoKopach.ToolTipText = "Združené bloky skupín žiakov alebo po jednotlivcoch";
            // 
            // tlbIbaSkratky
            // 
            this.tlbIbaSkratky.ImageIndex = 12;
            this.tlbIbaSkratky.Name = "tlbIbaSkratky";
            this.tlbIbaSkratky.Tag = "tlbIbaSkratky";
            this.tlbIbaSkratky.Text = "Skratky";
            this.tlbIbaSkratky.ToolTipText = "Vypisovať iba skratky";
            // 
            // tlbSep5
            // 
            this.tlbSep5.Name = "tlbSep5";
            this.tlbSep5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbPrintPreview
            // 
            this.tlbPrintPreview.ImageIndex = 9;
            this.tlbPrintPreview.Name = "tlbPrintPreview";
            this.tlbPrintPreview.Tag = "tlbPrintPreview";
            this.tlbPrintPreview.Text = "Ukážka";
            this.tlbPrintPreview.ToolTipText = "Náhľad tlače";
            // 
            // tlbPrint
            // 
            this.tlbPrint.ImageIndex = 10;
            this.tlbPrint.Name = "tlbPrint";
            this.tlbPrint.Tag = "tlbPrint";
            this.tlbPrint.ToolTipText = "Tlač";
            // 
            // tlbPageSetup
            // 
            this.tlbPageSetup.ImageIndex = 11;
            this.tlbPageSetup.Name = "tlbPageSetup";
            this.tlbPageSetup.Tag = "tlbPageSetup";
            this.tlbPageSetup.Text = "Str.";
            this.tlbPageSetup.ToolTipText = "Nastavenie stránky";
            // 
            // imgMain
            // 
            this.imgMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMain.ImageStream")));
            this.imgMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imgMain.Images.SetKeyName(0, "");
            this.imgMain.Images.SetKeyName(1, "");
            this.imgMain.Images.SetKeyName(2, "");
            this.imgMain.Images.SetKeyName(3, "");
            this.imgMain.Images.SetKeyName(4, "");
            this.imgMain.Images.SetKeyName(5, "");
            this.imgMain.Images.SetKeyName(6, "");
            this.imgMain.Images.SetKeyName(7, "");
            this.imgMain.Images.SetKeyName(8, "");
            this.imgMain.Images.SetKeyName(9, "");
            this.imgMain.Images.SetKeyName(10, "");
            this.imgMain.Images.SetKeyName(11, "");
            this.imgMain.Images.SetKeyName(12, "");
            this.imgMain.Images.SetKeyName(13, "");
            // 
            // kalendarPrintDocument
            // 
            this.kalendarPrintDocument.DayFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kalendarPrintDocument.DayViewPrintMode = Janus.Windows.Schedule.DayViewPrintMode.Half;
            this.kalendarPrintDocument.DocumentName = "Maturitný rozpis";
            this.kalendarPrintDocument.FooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.kalendarPrintDocument.FooterRight = "25.8.2004";
            this.kalendarPrintDocument.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.kalendarPrintDocument.MonthFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kalendarPrintDocument.Schedule = this.kalendar;
            this.kalendarPrintDocument.WeekFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // kalendar
            // 
            this.kalendar.AddNewMode = Janus.Windows.Schedule.AddNewMode.ContextMenu;
            this.kalendar.AllowAppointmentDrag = Janus.Windows.Schedule.AllowAppointmentDrag.OnSingleClick;
            this.kalendar.AllowDelete = false;
            this.kalendar.AllowEdit = false;
            this.kalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kalendar.Date = new System.DateTime(2004, 2, 16, 0, 0, 0, 0);
            this.kalendar.Dates.AddRange(new System.DateTime[] {
            new System.DateTime(2004, 2, 16, 0, 0, 0, 0),
            new System.DateTime(2004, 2, 17, 0, 0, 0, 0),
            new System.DateTime(2004, 2, 18, 0, 0, 0, 0),
            new System.DateTime(2004, 2, 19, 0, 0, 0, 0),
            new System.DateTime(2004, 2, 20, 0, 0, 0, 0)});
            this.kalendar.DayNavigationButtons = true;
            this.kalendar.FirstDayOfWeek = Janus.Windows.Schedule.ScheduleDayOfWeek.Monday;
            this.kalendar.Interval = Janus.Windows.Schedule.Interval.FiveMinutes;
            this.kalendar.Location = new System.Drawing.Point(0, 32);
            this.kalendar.MultiOwner = true;
            this.kalendar.Name = "kalendar";
            this.kalendar.ShowMinutesInTimeNavigator = true;
            this.kalendar.ShowTimeHintOnAppointments = Janus.Windows.Schedule.TimeHintOnAppointments.StartTime;
            this.kalendar.Size = new System.Drawing.Size(944, 528);
            this.kalendar.TabIndex = 21;
            this.kalendar.TimeFormat = Janus.Windows.Schedule.TimeFormat.FourDigits;
            this.kalendar.VerticalScrollPosition = 96;
            this.kalendar.View = Janus.Windows.Schedule.ScheduleView.WorkWeek;
            this.kalendar.MouseClick += new MouseEventHandler(kalendar_MouseClick);
            this.kalendar.IntervalChanged += new EventHandler(kalendar_IntervalChanged);
            this.kalendar.MouseMove += new MouseEventHandler(kalendar_MouseMove);
            // 
            // frmMaturitaKalendar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(944, 558);
            this.Controls.Add(this.toolbarKalendar);
            this.Controls.Add(this.kalendar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMaturitaKalendar";
            this.ShowInTaskbar = false;
            this.Text = "Kalendár maturít";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMaturitaKalendar_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.kalendar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region rozdeliKarticky
        /// <summary>
        /// vytvori zoznam kopii, ktore spolu "vratia" v datume/komisii/ucebni ale nie v urovni a konkretnom predmete
        /// </summary>
        private bool PatriaNaTuIstuKopu(Odpoved a, Odpoved b)
        {
            // Only committee, classroom and UrovenSimple are compared. Start times are not, so one
            // pile can hold entries on different days, which KopaDoKalendara later splits by time.
            return (a.komisiaID == b.komisiaID &&
                a.ucebnaID == b.ucebnaID &&
                a.UrovenSimple == b.UrovenSimple);
        }

        /// <summary>
        /// Puts each entry into the first pile whose first element matches, or starts a new pile.
        /// The match test is equality on three fields, so at most one pile can match and each entry
        /// ends up in exactly one pile, in input order.
        /// </summary>
        private void RozdelKarticky()
        {
            bool b;
            foreach (Odpoved o in Odpovede)
            {
                b = false;
                foreach (List<Odpoved> k in Kopy)
                    if (PatriaNaTuIstuKopu(o, k[0]))
                    {
                        k.Add(o);
                        b = true;
                    }
                if (!b)
                {
                    List<Odpoved> nk = new List<Odpoved>();
                    nk.Add(o);
                    Kopy.Add(nk);
                }
            }
        }
        #endregion

        #region pridaj do kalendara
        /// <summary>
        /// Replaces the {pocet} placeholder in the title with the count and adds the appointment.
        /// Examples: 5 entries with 2 voluntary give "5 (2D)", 3 entries with 3 voluntary give
        /// "3D", and no voluntary entries give just "5". Titles without the placeholder stay
        /// unchanged.
        /// </summary>
        private void PridajDoKalendara(ScheduleAppointment last, int pocetLast, int pocetLastDobrovolnych)
        {
            string previousAppointmentText = pocetLast.ToString();
            if (pocetLastDobrovolnych > 0)
            {
                if (pocetLastDobrovolnych == pocetLast)                    
                    previousAppointmentText += "D";
                else
                    previousAppointmentText += " (" + pocetLastDobrovolnych + "D)";
            }
            // Trim removes the trailing line break left by the last student line before the text
            // is shown.
            last.Text = last.Text.Trim().Replace("{pocet}", previousAppointmentText);
            kalendar.Appointments.Add(last);
            
            // ak su komisie, tak pridaj aj vsetky konflikty
            if ( !m_poUcebniach)
            {
                // The cast holds because in committee mode every appointment's Owner is set to
                // komisiaID.
                int komisiaID = (int)last.Owner;
                if (m_Konflikty.ContainsKey(komisiaID))
                {
                    MainDataSet.KomisiaRow komisia = m_Form.GetDataSet().Komisia.FindByKomisiaID(komisiaID);
                    string konfliktText = "Zasadá iná komisia";
                    if (komisia != null)
                        konfliktText = konfliktText + ": " + komisia["Nazov"].ToString().Trim();
                    if (m_ibaSkratky)
                        konfliktText = "K";

                    TimeInterval ti = new TimeInterval(last.StartTime, last.Duration);

                    foreach (int i in m_Konflikty[komisiaID])
                    {
                        bool skipDueToVynimky = false;

                        // A conflict copy is skipped when a break for all committees (-1) or for
                        // that conflicting committee covers the appointment. The test is that the
                        // union of the two intervals equals the break interval itself.
                        foreach (Vynimka vynimka in m_Vynimky)
                            if (vynimka.KomisiaID == -1 || vynimka.KomisiaID == i)
                            {
                                TimeInterval tVynimka = new TimeInterval(vynimka.Start, vynimka.End - vynimka.Start);
                                TimeInterval tUnion = TimeInterval.Union(tVynimka, ti);
                                if (tUnion.Begin == tVynimka.Begin && tUnion.End == tVynimka.End)
                                { skipDueToVynimky = true; break; }
                            }

                        if (!skipDueToVynimky)
                        {
                            ScheduleAppointment konflikt = new ScheduleAppointment(last.StartTime, last.EndTime);
                            konflikt.Text = konfliktText;
                            konflikt.Owner = i;
                            konflikt.BorderColor = Color.DarkRed;
                            konflikt.FormatStyle.BackColor = Color.LightGray;
                            kalendar.Appointments.Add(konflikt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// kopa je datovo/komisne/uceby rovnakych odpovedi
        /// </summary>
        private void KopaDoKalendara(List<Odpoved> kopa)
        {
            // Sorts the pile in place by Start, then sweeps it. Each entry either joins the open
            // block, when their intervals intersect, or closes it and opens a new one. Example:
            // 8:00–8:30, 8:20–8:50 and 9:00–9:30 give one block from 8:00 to 8:50 with count 2,
            // then a block from 9:00 to 9:30 with count 1.
            kopa.Sort(new cmp());
            ScheduleAppointment last = null; // vzdy tu bude aktualna 'body'
            int pocetLast = 0;
            int pocetLastDobrovolnych = 0;
            foreach (Odpoved o in kopa)
            {
                if ((last == null) || 
                 !TimeInterval.Intersect(new TimeInterval(last.StartTime, (last.EndTime - last.StartTime)), 
                                      new TimeInterval(o.Start, o.DlzkaOdpovede + o.DlzkaPripravy)))
                {
                    if (last != null)
                    {
                        // Closes the finished block, which fills in its count and adds any
                        // conflict copies, and then resets the counters for the next block.
                        PridajDoKalendara(last, pocetLast, pocetLastDobrovolnych);
                        pocetLast = 0;
                        pocetLastDobrovolnych = 0;
                    }
                    // vytvorime novy bod
                    DateTime startZac = o.Start;
                    DateTime endZac = o.EndOdpovede;
                    // The title is the subject name (or p_skratka in short mode) and the level
                    // string, followed by the {pocet} placeholder that PridajDoKalendara fills in.
                    // The placeholder is in parentheses only in full mode.
                    last = new ScheduleAppointment(startZac, endZac, (m_ibaSkratky ? o.GetPredmetRow()["p_skratka"].ToString() : o.GetPredmetRow()["p_meno"].ToString().Trim()) 
                        + " " + DataDef.UrovenString(o.Uroven, 2, m_Form.m_CurrentYear) + 
                        (m_ibaSkratky ? " {pocet}" : " ({pocet})") + "\r\n");
                    if (m_poUcebniach)
                        last.Owner = o.ucebnaID;
                    else
                        last.Owner = o.komisiaID;

                    // The tag is the whole pile, not the single entry, so every block from one
                    // pile points to the same list.
                    last.Tag = kopa;
                }
                else
                {
                    // predlzi
                    if (o.Start < last.StartTime)
                        last.StartTime = o.Start;
                    if (o.EndOdpovede > last.EndTime)
                        last.EndTime = o.EndOdpovede;
                }
                // The student's name and class, with " dobr." added for voluntary entries, make
                // one line. It is added to the title only in full mode, but the counters always
                // increase.
                string konkretnyText = o.GetStudentRow()["p_meno"].ToString() + " " + o.GetStudentRow()["p_priezvisko"].ToString();
                int triedaID = o.GetTriedaID();
                MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaID, m_Form.m_CurrentYear);
                if (triedaRow != null)
                {
                    string popisTriedy = triedaRow["Meno"].ToString();
                    if (popisTriedy != "")
                        konkretnyText += " (" + popisTriedy + ")";
                    if (o.GetDobrovolny())
                        konkretnyText += " dobr.";
                }
                konkretnyText += "\r\n";
                if (!m_ibaSkratky)
                    last.Text += konkretnyText;
                pocetLast++;
                if (o.GetDobrovolny()) pocetLastDobrovolnych++;
            }
            // Adds the last open block, which the loop itself never closes.
            if (last != null) PridajDoKalendara(last, pocetLast, pocetLastDobrovolnych);
        }

        /// <summary>
        /// Adds one entry on its own. In split mode it draws two appointments, preparation from
        /// Start to EndPripravy and answer from EndPripravy to EndOdpovede, labelled with initials
        /// such as "J.N. ". Otherwise it draws one appointment with the subject, level, student and
        /// class. Either way, PridajDoKalendara adds the conflict copies.
        /// </summary>
        private void OdpovedDoKalendara(Odpoved o)
        {
            if (m_rozdelOdpovedNaPripravuAOdpoved)
            {                
                string skratkaMena, skratkaPriezviska, konkretnyText;
                skratkaMena = o.GetStudentRow()["p_meno"].ToString();
                skratkaPriezviska = o.GetStudentRow()["p_priezvisko"].ToString();
                konkretnyText = "";
                // Initials are used only when both the first and last name are non-empty;
                // otherwise the label is just "príp." or "odp.".
                if (skratkaMena.Length > 0 && skratkaPriezviska.Length > 0)
                    konkretnyText = skratkaMena[0] + "." + skratkaPriezviska[0] + ". ";

                ScheduleAppointment last = new ScheduleAppointment(o.Start, o.EndPripravy, konkretnyText + "príp.");
                if (m_poUcebniach)
                    last.Owner = o.ucebnaID;
                else
                    last.Owner = o.komisiaID;
                PridajDoKalendara(last, 1, o.GetDobrovolny() ? 1 : 0);
                
                last = new ScheduleAppointment(o.EndPripravy, o.EndOdpovede, konkretnyText + "odp.");
                if (m_poUcebniach)
                    last.Owner = o.ucebnaID;
                else
                     last.Owner = o.komisiaID;
                // Only the answer part carries the entry as its Tag; the preparation part has
                // none.
                last.Tag = o;

                PridajDoKalendara(last, 1, o.GetDobrovolny() ? 1 : 0);
            }
            else
            {
                ScheduleAppointment last = new ScheduleAppointment(o.Start, o.EndOdpovede, o.GetPredmetRow()["p_meno"].ToString() + " " + DataDef.UrovenString(o.Uroven, 2, m_Form.m_CurrentYear) + "\r\n");
                if (m_poUcebniach)
                    last.Owner = o.ucebnaID;
                else
                    last.Owner = o.komisiaID;

                string konkretnyText = o.GetStudentRow()["p_meno"].ToString() + " " + o.GetStudentRow()["p_priezvisko"].ToString();
                int triedaID = o.GetTriedaID();
                MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaID, m_Form.m_CurrentYear);
                if (triedaRow != null)
                {
                    string popisTriedy = triedaRow["Meno"].ToString();
                    if (popisTriedy != "")
                        konkretnyText += " (" + popisTriedy + ")";
                    if (o.GetDobrovolny())
                        konkretnyText += " dobr.";
                }

                last.Text += konkretnyText;
                last.Tag = o;

                PridajDoKalendara(last, 1, o.GetDobrovolny() ? 1 : 0);
            }
        }
        #endregion

        #region read XML File
        /// <summary>
        /// Reads the two settings documents. The break document sets the date range and the work
        /// hours. The other supplies the breaks (vynimka), which are also drawn as gray
        /// appointments, and the committee conflict pairs. Any exception stops loading, is logged,
        /// and shows a message, leaving whatever had been loaded up to that point.
        /// </summary>
        private void LoadXML()
        {
            try
            {
                // nacitaj nastavenia zo suboru
                XmlDocument xml_document, xmlDocPrestavky;
                frmMaturitnyRozpis.LoadXMLs(m_Form, out xml_document, out xmlDocPrestavky, m_termin);

                // Only a root named MaturitnyRozpis is used. From morning and evening, only the
                // time of day is kept, as the work start and end times.
                if (xmlDocPrestavky.DocumentElement != null && xmlDocPrestavky.DocumentElement.Name == "MaturitnyRozpis")
                {
                    DateTime firstDay = XMLTools.DateTimeLoad("firstDay", xmlDocPrestavky);
                    DateTime lastDay = XMLTools.DateTimeLoad("lastDay", xmlDocPrestavky);
                    kalendar.MinDate = firstDay;
                    kalendar.MaxDate = lastDay;
                    if (kalendar.Date.CompareTo(firstDay) < 0)
                        kalendar.Date = firstDay;
                    if (kalendar.Date.CompareTo(lastDay) > 0)
                        kalendar.Date = firstDay;

                    DateTime morning = XMLTools.DateTimeLoad("morning", xmlDocPrestavky);
                    kalendar.WorkStartTime = new TimeSpan(morning.Hour, morning.Minute, morning.Second);
                    DateTime evening = XMLTools.DateTimeLoad("evening", xmlDocPrestavky);
                    kalendar.WorkEndTime = new TimeSpan(evening.Hour, evening.Minute, evening.Second);
                }

                if (xml_document.DocumentElement != null)
                {
                    m_Vynimky = new List<Vynimka>();

                    Dictionary<string, ScheduleAppointment> koordinacneKonflikty = new Dictionary<string, ScheduleAppointment>();
                    foreach (XmlNode uNode in xml_document.GetElementsByTagName("vynimka"))
                    {
                        // Attributes are read by position: start, end, then committee ID, where -1
                        // means all committees.
                        Vynimka v = new Vynimka(Tools.ParseDateTime(uNode.Attributes[0].Value), Tools.ParseDateTime(uNode.Attributes[1].Value), int.Parse(uNode.Attributes[2].Value));
                        m_Vynimky.Add(v);
                        // A break for all committees gets its own appointment in every current
                        // column, whether those columns are classrooms or committees.
                        if (v.KomisiaID == -1)
                        {
                            foreach (ScheduleAppointmentOwner sao in kalendar.Owners)
                            {                                
                                int kID = (int)sao.Value;
                                ScheduleAppointment konflikt = new ScheduleAppointment(v.Start, v.End, 
                                    m_ibaSkratky ? "P" : "Prestávka\r\nvšetky komisie");
                                konflikt.Owner = kID;
                                konflikt.BorderColor = Color.DarkGray;
                                konflikt.FormatStyle.BackColor = Color.LightGray;
                                kalendar.Appointments.Add(konflikt);
                            }                            
                        }
                        else if (!m_poUcebniach || MainForm.m_reg2011cached)
                        {
                            MainDataSet.KomisiaRow komisia = m_Form.GetDataSet().Komisia.FindByKomisiaID(v.KomisiaID);
                            if (komisia != null)
                            {
                                DateTime now = v.Start.Date;
                                string vynimkaPopis = "";
                                // A break spanning several days gets From/To lines, because each
                                // drawn piece below covers only one day.
                                if (v.Start.Date != v.End.Date)
                                {
                                    vynimkaPopis += "\r\nOd: " + v.Start.ToString("d.M. H:mm");
                                    vynimkaPopis += "\r\nDo: " + v.End.ToString("d.M. H:mm");
                                }
                                ArrayList owners = new ArrayList();
                                // Target columns are chosen as follows. In committee mode it is
                                // the committee itself. In classroom mode it is its UcebnaID, or,
                                // when that is null or 0, every classroom listed for the
                                // committee's subject.
                                if (!m_poUcebniach)
                                    owners.Add(v.KomisiaID);
                                else if (komisia.IsUcebnaIDNull() || komisia.UcebnaID == 0)
                                {
                                    if (!komisia.IsPredmetIDNull())
                                    {
                                        MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(komisia.PredmetID);
                                        if (!predmet.Isp_maturita_ucebneNull())
                                        {
                                            PredmetUcebna pu = new PredmetUcebna(m_Form);
                                            pu.InitFromString(predmet.p_maturita_ucebne);
                                            for(int i=0; i<pu.Count; i++)
                                                owners.Add(pu.Get(i));
                                        }
                                    }
                                }
                                else
                                    owners.Add(komisia.UcebnaID);

                                if (owners.Count > 0)
                                {
                                    int pok = 0;
                                    // Splits the break into one piece per day. Each piece starts
                                    // no earlier than midnight and ends no later than 23:00 of
                                    // that day. Example: 2 June 14:00 to 3 June 10:00 gives
                                    // 14:00–23:00 and then 0:00–10:00. At most 31 days are drawn.
                                    while (now.CompareTo(v.End.Date) <= 0)
                                    {
                                        DateTime nextDay = now + new TimeSpan(1, 0, 0, 0);
                                        DateTime begin = v.Start;
                                        if (begin.CompareTo(now) < 0) begin = now;
                                        DateTime end = v.End;
                                        if (end.CompareTo(nextDay) > 0) end = nextDay - new TimeSpan(0, 1, 0, 0);
                                        foreach(int vazneKomisiaID in owners)
                                        {
                                            ScheduleAppointment konflikt = null;

                                            bool konflikovyAppNovy = false;
                                            string skratkaKey = null;
                                            // With piles and classroom columns, one appointment is
                                            // shared per column and per begin/end pair. Several
                                            // committees breaking in the same room at the same
                                            // time then appear as one entry that lists their
                                            // names.
                                            if (m_poKopach && m_poUcebniach)
                                            {                                                
                                                skratkaKey = vazneKomisiaID + "-" + DataProp.GetDatumPropertyValue(begin, "datum_db") + "-" + DataProp.GetDatumPropertyValue(end, "datum_db");
                                                if (koordinacneKonflikty.ContainsKey(skratkaKey))
                                                    konflikt = koordinacneKonflikty[skratkaKey];
                                            }

                                            if (konflikt == null)
                                            {
                                                konflikt = new ScheduleAppointment(begin, end, m_ibaSkratky ? "P" : "Prestávka");
                                                konflikovyAppNovy = true;
                                                if (skratkaKey != null) koordinacneKonflikty[skratkaKey] = konflikt;
                                            }

                                            if (!m_ibaSkratky)
                                            {
                                                // The first committee name is appended under the
                                                // title line. For a shared entry, any later name is
                                                // inserted directly under the title, after the text
                                                // is first cut before its From/To lines.
                                                if (!konflikt.Text.Contains("\r\n"))
                                                    konflikt.Text = konflikt.Text + "\r\n" + komisia["Nazov"].ToString() + vynimkaPopis;
                                                else
                                                    if (skratkaKey != null)
                                                    {
                                                        // Example: "Prestávka\r\nA\r\nOd: …" with committee
                                                        // B added is first cut to "Prestávka\r\nA" and then
                                                        // becomes "Prestávka\r\nB\r\nA".
                                                        int pocKomHodnota = konflikt.Text.IndexOf("\r\n");
                                                        int endKomHodnota = konflikt.Text.IndexOf("\r\nOd: ", pocKomHodnota);
                                                        if (endKomHodnota > 0)
                                                            konflikt.Text = konflikt.Text.Substring(0, endKomHodnota);
                                                        konflikt.Text = konflikt.Text.Substring(0, pocKomHodnota) + "\r\n" + 
                                                            komisia["Nazov"].ToString() + konflikt.Text.Substring(pocKomHodnota);
                                                    }
                                            }
                                            // A reused appointment is already in Appointments, so
                                            // only its text changes, and only new ones get an
                                            // owner and are added.
                                            if (konflikovyAppNovy)
                                            {
                                                konflikt.Owner = vazneKomisiaID;
                                                konflikt.BorderColor = Color.DarkGray;
                                                konflikt.FormatStyle.BackColor = Color.LightGray;
                                                kalendar.Appointments.Add(konflikt);
                                            }
                                        }
                                        
                                        now = nextDay;
                                        pok++;
                                        if (pok > 30) break;
                                    }
                                }
                            }
                        }
                    }


                    // Rebuilt on every load. Duplicate pairs in the XML give duplicate IDs in the
                    // lists, and therefore repeated conflict copies.
                    m_Konflikty.Clear();
                    foreach (XmlNode iNode in xml_document.GetElementsByTagName("komisiaKonflikt"))
                    {
	                    KomisiaKonflikt k = new KomisiaKonflikt(int.Parse(iNode.Attributes[0].Value), int.Parse(iNode.Attributes[1].Value));
                        if (!m_Konflikty.ContainsKey(k.KomisiaID1))
                            m_Konflikty.Add(k.KomisiaID1, new List<int>());
                        m_Konflikty[k.KomisiaID1].Add(k.KomisiaID2);
                        if (!m_Konflikty.ContainsKey(k.KomisiaID2))
                            m_Konflikty.Add(k.KomisiaID2, new List<int>());
                        m_Konflikty[k.KomisiaID2].Add(k.KomisiaID1);
                    }
                }
            }
            catch (Exception e)
            {
                Tools.EvidujCrash(e, "Mauritny rozpis XML reader2");
                MessageBox.Show(m_Form, "Chyba pri načítaní nastavenia.", "Agenda - Chybové hlásenie");
            }
        }
        #endregion

        #region CalendarControl event handlers
		/// <summary>
		/// Dispatches on the button's Tag string. View buttons also resync the view toggles by
		/// hand. Mode buttons rebuild the calendar through InitKalendar. The print tags are tested
		/// in a second if chain after the first one.
		/// </summary>
		private void toolbarKalendar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(((string)e.Button.Tag) == "tlbDay")
			{
				kalendar.View = ScheduleView.Day;
				kalendar_ViewChanged();
			}
			else if(((string)e.Button.Tag) == "tlbWorkWeek")
			{
				kalendar.View = ScheduleView.WorkWeek;
				kalendar_ViewChanged();
			}
			else if(((string)e.Button.Tag) == "tlbWeek")
			{
				kalendar.View = ScheduleView.Week;
				kalendar_ViewChanged();
			}
			else if(((string)e.Button.Tag) == "tlbMonth")
			{
				kalendar.View = ScheduleView.Month;
				kalendar_ViewChanged();
			}
			else if((string) e.Button.Tag == "tlbPrev")
			{
				kalendar.MovePrevious();
            }
			else if((string) e.Button.Tag == "tlbNext")
			{
                kalendar.MoveNext();
			}
			else if((string) e.Button.Tag == "tlbTimeFiveMinutes")
			{
				kalendar.Interval = Interval.FiveMinutes;
			}
			else if((string) e.Button.Tag == "tlbTimeTenMinutes")
			{
				kalendar.Interval = Interval.TenMinutes;
			}
			else if((string) e.Button.Tag == "tlbTimeFifteenMinutes")
			{
				kalendar.Interval = Interval.QuarterHour;
			}
			else if((string) e.Button.Tag == "tlbTimeHalfHour")
			{
				kalendar.Interval = Interval.Half;
			}
			else if((string) e.Button.Tag == "tlbCancel")
			{
				Close();
			}
			else if((string) e.Button.Tag == "tlbUcebne")
			{                
                InitKalendar(true, m_poKopach, m_ibaSkratky);
			}
			else if((string) e.Button.Tag == "tlbKomisie")
			{
                InitKalendar(false, m_poKopach, m_ibaSkratky);
			}
			else if ((string) e.Button.Tag == "tlbPoKopach")
			{
                // This button cycles through three states: piles, then one appointment per entry,
                // then split preparation/answer, then back to piles. Example: from (piles, not
                // split), a click gives (one by one, not split); the next gives (one by one,
                // split), where poKopach is held false; the third gives (piles, not split).
                bool poKopach = !m_poKopach;
                if (!m_poKopach && !m_rozdelOdpovedNaPripravuAOdpoved)
                {
                    m_rozdelOdpovedNaPripravuAOdpoved = true;
                    poKopach = m_poKopach;
                }
                else
                    m_rozdelOdpovedNaPripravuAOdpoved = false;
                InitKalendar(m_poUcebniach, poKopach, m_ibaSkratky);
			}
			else if((string) e.Button.Tag == "tlbIbaSkratky")
			{
				InitKalendar(m_poUcebniach, m_poKopach, !m_ibaSkratky);
			}
			if ((string) e.Button.Tag == "tlbPageSetup")
			{
				kalendar_OpenPageSetup();
			}
			else if((string) e.Button.Tag == "tlbPrintPreview" || (string) e.Button.Tag == "tlbPrint")
			{
                try
                {
                    // The notice appears before every print or preview, and any failure in either
                    // is logged and shown.
                    evberaMessageBox.Show(this, "Tlač rozpisu maturít týmto spôsobom je iba prehľadová a môže pomôcť pri tvorbe rozpisu, pre prezentovateľnú tlač použite niektoré z množstva pripravených tlačových zostáv - menu Súbor/Tlačiť/Maturita, následne vyberte niektorý z rozpisov - študentov, učební, komisií, ...", "Agenda - Oznam", MessageBoxIcon.Information);
					if ((string) e.Button.Tag == "tlbPrint")
                        kalendarPrintDocument.Print();
                    else
                    {
                        MyPrintPreviewDialog ppd = new MyPrintPreviewDialog(m_Form, null);
                        ppd.Document = kalendarPrintDocument;
                        ppd.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    Tools.EvidujCrash(ex);
                    MessageBox.Show(ex.Message, "Agenda - Chybové hlásenie",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
		}
		
		/// <summary>
		/// Leaves exactly one view toggle pushed, matching kalendar.View. The toolbar calls this
		/// after each view change it makes itself.
		/// </summary>
		private void kalendar_ViewChanged()
		{
			tlbDay.Pushed = false;
			tlbWorkWeek.Pushed = false;
			tlbWeek.Pushed = false;
			tlbMonth.Pushed = false;
			switch (kalendar.View)
			{
				case ScheduleView.Day:
					tlbDay.Pushed = true;
					break;
				case ScheduleView.WorkWeek:
					tlbWorkWeek.Pushed = true;
					break;
				case ScheduleView.Week:
					tlbWeek.Pushed = true;
					break;
				case ScheduleView.Month:
					tlbMonth.Pushed = true;
					break;
			}
		}
        
		/// <summary>
		/// Passes the print document and the current view to the PageSetup dialog, with a wait
		/// cursor shown while it opens.
		/// </summary>
		private void kalendar_OpenPageSetup()
		{
			this.Cursor = Cursors.WaitCursor;
			PageSetup pageSetup = new PageSetup();
			pageSetup.schedulePrintDocument = kalendarPrintDocument;
			pageSetup.currentView = kalendar.View;
			pageSetup.ShowDialog();
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Raised by the control, so the interval toggles also follow interval changes made inside
		/// the control, not only toolbar clicks.
		/// </summary>
		private void kalendar_IntervalChanged(object sender, System.EventArgs e)
		{
			tlbTimeFiveMinutes.Pushed = false;
			tlbTimeTenMinutes.Pushed = false;
			tlbTimeFifteenMinutes.Pushed = false;
			tlbTimeHalfHour.Pushed = false;
			switch (kalendar.Interval)
			{
				case Interval.FiveMinutes:
					tlbTimeFiveMinutes.Pushed = true;
					break;
				case Interval.TenMinutes:
					tlbTimeTenMinutes.Pushed = true;
					break;
				case Interval.QuarterHour:
					tlbTimeFifteenMinutes.Pushed = true;
					break;
				case Interval.Half:
					tlbTimeHalfHour.Pushed = true;
					break;
			}
        }
        #endregion

        #region zapis do databazy
        /// <summary>
        /// Each entry first writes its values into the dataset. Then the Maturita, MaturitaOpravna
        /// and StudentProperty tables are sent to the database, in that order.
        /// </summary>
        public void WriteToDatabase()
        {
            foreach(Odpoved o in Odpovede)
            {
                o.SaveToDatabase();
            }
            this.m_Form.m_DataManag.Update("Maturita");
            this.m_Form.m_DataManag.Update("MaturitaOpravna");
            this.m_Form.m_DataManag.Update("StudentProperty");
        }

		/// <summary>
		/// Only a schedule not loaded from the database asks to be saved. Cancel, which is the
		/// default button, or any other result keeps the form open.
		/// </summary>
		private void frmMaturitaKalendar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!m_loadFromDatabase)
			{
				System.Windows.Forms.DialogResult result = evberaMessageBox.Show(this, "Chcete tento rozvrh uložiť do databázy", "Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
				switch(result)
				{
					case DialogResult.Yes:
                        WriteToDatabase();
						break;
					case DialogResult.No:
						break;
					case DialogResult.Cancel:
					default:
						e.Cancel = true;
						break;
				}
			}
        }
		#endregion

        private void kalendar_MouseMove(object sender, MouseEventArgs e)
        {            
            if (!m_useTooltip || !m_started || kalendar == null) return;
            try
            {
                // The tooltip shows the full text of the appointment under the cursor. Anywhere
                // else it is set to an empty string.
                HitTest ht = kalendar.HitTest(e.X, e.Y);
                string tooltipText = "";
                switch (ht)
                {
                    case HitTest.Appointment:
                        ScheduleAppointment a = kalendar.GetAppointmentAt(e.X, e.Y);
                        if (a != null) tooltipText = a.Text;
                        break;
                }
                m_Form.mainTooltip.SetToolTip(kalendar, tooltipText);
            }
            catch (Exception ex)
            {
                // Errors during hit testing are only logged, so mouse movement never raises a
                // message.
                Tools.EvidujRunLog("kalendar_MouseMove: " + ex.ToString());
            }
        }

        private void kalendar_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// For the "bOdpovedPosunut" item, moves each entry in m_popupOdpovede one hour later
        /// (TimeSpan(1, 0, 0)) and rebuilds the whole calendar.
        /// </summary>
        private void itemUdalostMenu_Click(object sender, System.EventArgs e)
        {
            if (sender != null && sender is ButtonItem && m_popupOdpovede != null)
            {
                string item = ((ButtonItem)sender).Name;
                if (item == "bOdpovedPosunut")
                {
                    foreach (Odpoved o in m_popupOdpovede)
                    {
                        o.Start = o.Start.Add(new TimeSpan(1, 0, 0));
                    }
                    InitKalendar();
                }
            }
        }
    }
}

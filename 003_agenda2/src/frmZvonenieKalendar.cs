/*
 * Shows the stored Zvonenie rows as one-minute appointments on a Janus Schedule control, counts
 * down to the next one, and writes CSV files for export. InitKalendar rebuilds the calendar from
 * the dataset after every change. It then calls UpdateNajblizsie, which picks the next occurrence,
 * sets the labels and starts or stops the one-second timer. Each tick refreshes the countdown,
 * moves on to the next entry once the current one has passed, and rescans feedback files in the
 * export directory. The add, copy and edit handlers write to the dataset, save through the data
 * manager and call InitKalendar again. Exportuj writes one filtered file per Ucebna ID plus the
 * ucebne and zvuky lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using MainTools;
using Janus.Windows.Schedule;
using System.Text;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmZvonenieKalendar.
	/// </summary>
	public class frmZvonenieKalendar : System.Windows.Forms.Form
	{
        /// <summary>
        /// Each appointment on this control carries its MainDataSet.ZvonenieRow in Tag, and the
        /// copy, edit and countdown code casts it back. All appointments are discarded and
        /// recreated by InitKalendar.
        /// </summary>
        private Janus.Windows.Schedule.Schedule kalendar;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolBar toolbarKalendar;
        private System.Windows.Forms.ToolBarButton tlbDay;
        private System.Windows.Forms.ToolBarButton tlbWorkWeek;
        private System.Windows.Forms.ToolBarButton tlbWeek;
        private System.Windows.Forms.ToolBarButton tlbMonth;
        private System.Windows.Forms.ToolBarButton tlbSep3;
        private System.Windows.Forms.ToolBarButton tlbSep4;
        private System.Windows.Forms.ImageList imgMain;
	    private System.Windows.Forms.ToolBarButton tlbTimeFiveMinutes;
	    private System.Windows.Forms.ToolBarButton tlbTimeHalfHour;
	    private System.Windows.Forms.ToolBarButton tlbSep2;
	    private System.Windows.Forms.ToolBarButton tlbTimeFifteenMinutes;
	    private System.Windows.Forms.ToolBarButton tlbTimeTenMinutes;
        private System.Windows.Forms.ToolBarButton tlbCancel;

        private MainForm m_Form;
        /// <summary>
        /// Stays false while InitKalendar rebuilds the appointments, so kalendar_MouseMove does
        /// nothing on a half-built calendar.
        /// </summary>
        private bool m_started;

        /// <summary>
        /// The three Fill calls must run before InitKalendar, because it reads the Zvonenie,
        /// ZvonenieZvuk and Ucebna tables. The list columns are added before UpdateZvoniceInfo
        /// fills rows into them.
        /// </summary>
        public frmZvonenieKalendar(MainForm m_Form)
		{
			InitializeComponent();

			this.m_Form = m_Form;
            // Replaces the fixed date set by the designer, so the view opens on the current week.
            kalendar.Date = DateTime.Now;
			this.WindowState = FormWindowState.Maximized;

            m_Form.m_DataManag.FillSimple("Zvonenie");
            m_Form.m_DataManag.FillSimple("ZvonenieZvuk");
            m_Form.m_DataManag.FillUcebna();

            InitKalendar();

            listZvonice.Clear();
            listZvonice.Columns.Add("Učebňa", 60, HorizontalAlignment.Left);
            listZvonice.Columns.Add("Čas", 60, HorizontalAlignment.Left);            
            UpdateZvoniceInfo();
        }

        /// <summary>
        /// Every row is shown in the current Monday-based week. Only the weekday and time of p_cas
        /// are used, so a row repeats every week whatever date it stores. Each row's title is built
        /// from its description, its sound and its Ucebna list. The last added or edited row is
        /// selected again, and UpdateNajblizsie runs only after all appointments exist.
        /// </summary>
        protected void InitKalendar()
        {
            m_started = false;

            kalendar.Appointments.Clear();
            kalendar.Owners.Clear();

            TimeSpan oneDay = new TimeSpan(1, 0, 0, 0, 0);
            TimeSpan oneMinute = new TimeSpan(0, 0, 1, 0, 0);
            // The loop steps back one day at a time to Monday. For example, on a Thursday it goes
            // back three days; on a Monday it does not move.
            DateTime now = DateTime.Now.Date;

            // nastavenie datumu na zaciatok tohto tyzdna
            while (now.DayOfWeek != DayOfWeek.Monday)
                now -= oneDay;

            foreach (MainDataSet.ZvonenieRow row in m_Form.GetDataSet().Zvonenie)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;

                // p_cas is used only for its DayOfWeek and TimeOfDay. For example, a row stored
                // for a Tuesday at 08:00, viewed on a Thursday, lands on this week's Monday plus
                // one day at 08:00.
                DateTime casZvonenia = row.p_cas;
                DayOfWeek dayOfWeek = casZvonenia.DayOfWeek;

                // index dna v tomto tyzdni v ktorom sa zvonenie nachadza
                DateTime zvonenieDay = now;
                // Starting from Monday, this walks forward at most six days to reach the row's
                // weekday.
                while (zvonenieDay.DayOfWeek != dayOfWeek)
                    zvonenieDay += oneDay;

                // cas a datum zvonenia v tomto tyzdni
                DateTime zvonenieDateTime = zvonenieDay + casZvonenia.TimeOfDay;

                // The title starts as "Zvonenie" and is replaced by the trimmed p_popis if that is
                // not blank. A sound description replaces the default title or is appended after "
                // - ". For example, description "A" with sound "Gong" gives "A - Gong"; an empty
                // description with sound "Gong" gives "Gong".
                string nazov = "Zvonenie";
                if (!row.Isp_popisNull() && row.p_popis.Trim().Length > 0)
                    nazov = row.p_popis.Trim();
                if (!row.IsZvonenieZvukIDNull())
                {
                    MainDataSet.ZvonenieZvukRow rowZvuk = m_Form.GetDataSet().ZvonenieZvuk.FindByZvonenieZvukID(row.ZvonenieZvukID);
                    if (rowZvuk != null)
                    {
                        string sZvuk = rowZvuk["p_popis"].ToString().Trim();
                        if (sZvuk != "")
                            nazov = nazov == "Zvonenie" ? sZvuk : nazov + " - " + sZvuk;
                    }
                }

                // The suffix is added only when both p_typ and p_ucebneIDs are set. IDs that fail
                // to parse, IDs with no matching Ucebna row, and rows with an empty p_skratka are
                // skipped; the rest are joined with commas.
                if (!row.Isp_typNull() && !row.Isp_ucebneIDsNull())
                {
                    string[] ucebneIDsString = row.p_ucebneIDs.Split(';');
                    StringBuilder ucebneStr = new StringBuilder();
                    foreach (string ucebnaStr in ucebneIDsString)
                    {
                        int UcebnaID = Tools.StrToInt(ucebnaStr, -1);
                        if (UcebnaID == -1)
                            continue;

                        MainDataSet.UcebnaRow rowUcebna = (MainDataSet.UcebnaRow)m_Form.GetDataSet().Ucebna.FindByUcebnaID(UcebnaID);
                        string ucebna = rowUcebna == null ? "" : rowUcebna["p_skratka"].ToString().Trim();
                        if (ucebna != "")
                        {
                            if (ucebneStr.Length > 0)
                                ucebneStr.Append(",");
                            ucebneStr.Append(ucebna);
                        }
                    }
                    if (ucebneStr.Length > 0)
                    {
                        if (row.p_typ == (int)Zvonenie.ZvonenieUcebneTyp.IBA_VYBRANE)
                            nazov += " (iba ";
                        if (row.p_typ == (int)Zvonenie.ZvonenieUcebneTyp.VSETKY_OKREM)
                            nazov += " (okrem ";
                        nazov += ucebneStr.ToString();
                        nazov += ")";
                    }
                }

                // Every appointment lasts one minute and starts at the computed time in this week.
                ScheduleAppointment scheduleAppointment = new ScheduleAppointment(zvonenieDateTime, zvonenieDateTime + oneMinute, nazov);
                scheduleAppointment.Tag = row;
                this.kalendar.Appointments.Add(scheduleAppointment);

                // The comparison is by reference, because the appointments are rebuilt. This keeps
                // the row last added or edited visibly selected.
                if ((object)row == (object)m_lastZvonenieRow)
                    scheduleAppointment.Selected = true;
            }

            // Must come after the loop, because UpdateNajblizsie scans kalendar.Appointments.
            UpdateNajblizsie();

            m_started = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the MouseMove handler attached in InitializeComponent before the
                // components are disposed.
                kalendar.MouseMove -= new System.Windows.Forms.MouseEventHandler(kalendar_MouseMove);

                if (components != null) 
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
        /// 
        Hodinky hodinky;
        private Label labelNajblizsie;
        private ToolBarButton tlbPridat;
        private ToolBarButton tlbZmazat;
        private bool m_useTooltip;
        /// <summary>
        /// The next occurrence that the countdown targets. DateTime.MinValue means there is none
        /// and blanks the countdown label.
        /// </summary>
        private DateTime m_najblizsieZvonenie = DateTime.MinValue;
        /// <summary>
        /// The row to reselect after InitKalendar rebuilds the calendar; set by Pridat and by a
        /// non-delete edit.
        /// </summary>
        private MainDataSet.ZvonenieRow m_lastZvonenieRow;
        private Label labelZostavaDoZvonenia;
        private System.Windows.Forms.Timer timerNasledujuce;
        private ToolBarButton tlbExport;
        private ToolBarButton tlbSep5;
        private ListView listZvonice;
        /// <summary>
        /// When the feedback directory was last scanned. MinValue forces the first call of
        /// UpdateZvoniceInfo to scan.
        /// </summary>
        private DateTime m_lastZvoniceInfo = DateTime.MinValue;
        private ToolBarButton tlbKopirovat;
        private ToolBarButton tlbNezvonit;
        /// <summary>
        /// Trimmed p_popis of the next occurrence, shown in the countdown text; null when nothing
        /// is scheduled.
        /// </summary>
        private string m_najblizsieZvoneniePopis;

		/// <summary>
		/// The toolbar buttons are told apart only by their Tag strings, which
		/// toolbarKalendar_ButtonClick matches. The timer is created here but not started;
		/// UpdateNajblizsie starts it.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmZvonenieKalendar));
            this.kalendar = new Janus.Windows.Schedule.Schedule();
            this.toolbarKalendar = new System.Windows.Forms.ToolBar();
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
            this.tlbPridat = new System.Windows.Forms.ToolBarButton();
            this.tlbKopirovat = new System.Windows.Forms.ToolBarButton();
            this.tlbZmazat = new System.Windows.Forms.ToolBarButton();
            this.tlbSep5 = new System.Windows.Forms.ToolBarButton();
            this.tlbExport = new System.Windows.Forms.ToolBarButton();
            this.imgMain = new System.Windows.Forms.ImageList(this.components);
            this.hodinky = new Hodinky();
            this.labelNajblizsie = new System.Windows.Forms.Label();
            this.labelZostavaDoZvonenia = new System.Windows.Forms.Label();
            this.timerNasledujuce = new System.Windows.Forms.Timer(this.components);
            this.listZvonice = new System.Windows.Forms.ListView();
            this.tlbNezvonit = new System.Windows.Forms.ToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.kalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // kalendar
            // 
            this.kalendar.AddNewMode = Janus.Windows.Schedule.AddNewMode.Default;
            this.kalendar.AllowAppointmentDrag = Janus.Windows.Schedule.AllowAppointmentDrag.None;
            this.kalendar.AllowDelete = false;
            this.kalendar.AllowEdit = false;
            this.kalendar.AlternatingHourBackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.kalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left)) 
                | System.Windows.Forms.AnchorStyles.Right;
            this.kalendar.CustomDateFormat = "m";
            this.kalendar.Date = new System.DateTime(2004, 2, 16, 0, 0, 0, 0);
            this.kalendar.Dates.Add(new System.DateTime(2004, 2, 16, 0, 0, 0, 0));
            this.kalendar.Dates.Add(new System.DateTime(2004, 2, 17, 0, 0, 0, 0));
            this.kalendar.Dates.Add(new System.DateTime(2004, 2, 18, 0, 0, 0, 0));
            this.kalendar.Dates.Add(new System.DateTime(2004, 2, 19, 0, 0, 0, 0));
            this.kalendar.Dates.Add(new System.DateTime(2004, 2, 20, 0, 0, 0, 0));
            this.kalendar.Dates.Add(new System.DateTime(2004, 2, 21, 0, 0, 0, 0));
            this.kalendar.Dates.Add(new System.DateTime(2004, 2, 22, 0, 0, 0, 0));
            this.kalendar.FirstDayOfWeek = Janus.Windows.Schedule.ScheduleDayOfWeek.Monday;
            this.kalendar.Interval = Janus.Windows.Schedule.Interval.Minutes_5;
            this.kalendar.Location = new System.Drawing.Point(0, 96);
            this.kalendar.Name = "kalendar";
            this.kalendar.ShowMinutesInTimeNavigator = true;
            this.kalendar.ShowTimeHintOnAppointments = Janus.Windows.Schedule.TimeHintOnAppointments.StartTimeOnly;
            this.kalendar.Size = new System.Drawing.Size(880, 368);
            this.kalendar.TabIndex = 21;
            this.kalendar.TimeFormat = Janus.Windows.Schedule.TimeFormat.Time24;
            this.kalendar.View = Janus.Windows.Schedule.ScheduleView.Week;
            this.kalendar.WorkWeek = Janus.Windows.Schedule.ScheduleDayOfWeek.Default;
            this.kalendar.ViewChanged += new System.EventHandler(this.kalendar_ViewChanged);
            this.kalendar.IntervalChanged += new System.EventHandler(this.kalendar_IntervalChanged);
            this.kalendar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kalendar_MouseMove);
            this.kalendar.DoubleClick += new System.EventHandler(this.kalendar_DoubleClick);
            this.kalendar.SelectedAppointmentsChanged += new System.EventHandler(this.kalendar_SelectedAppointmentsChanged);
            this.kalendar.AppointmentDoubleClick += new Janus.Windows.Schedule.AppointmentEventHandler(this.kalendar_AppointmentDoubleClick);
            // 
            // toolbarKalendar
            // 
            this.toolbarKalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.toolbarKalendar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolbarKalendar.AutoSize = false;
            this.toolbarKalendar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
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
            this.tlbPridat,
            this.tlbKopirovat,
            this.tlbZmazat,
            this.tlbSep5,
            this.tlbExport,
            this.tlbNezvonit});
            this.toolbarKalendar.Divider = false;
            this.toolbarKalendar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbarKalendar.DropDownArrows = true;
            this.toolbarKalendar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.toolbarKalendar.ImageList = this.imgMain;
            this.toolbarKalendar.Location = new System.Drawing.Point(0, 72);
            this.toolbarKalendar.Name = "toolbarKalendar";
            this.toolbarKalendar.ShowToolTips = true;
            this.toolbarKalendar.Size = new System.Drawing.Size(776, 24);
            this.toolbarKalendar.TabIndex = 22;
            this.toolbarKalendar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolbarKalendar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbarKalendar_ButtonClick);
            // 
            // tlbTimeFiveMinutes
            // 
            this.tlbTimeFiveMinutes.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbTimeFiveMinutes.Tag = "tlbTimeFiveMinutes";
            this.tlbTimeFiveMinutes.Text = "5";
            this.tlbTimeFiveMinutes.ToolTipText = "5 minútové dieliky";
            // 
            // tlbTimeTenMinutes
            // 
            this.tlbTimeTenMinutes.Tag = "tlbTimeTenMinutes";
            this.tlbTimeTenMinutes.Text = "10";
            this.tlbTimeTenMinutes.ToolTipText = "10 minútové dieliky";
            // 
            // tlbTimeFifteenMinutes
            // 
            this.tlbTimeFifteenMinutes.Tag = "tlbTimeFifteenMinutes";
            this.tlbTimeFifteenMinutes.Text = "15";
            this.tlbTimeFifteenMinutes.ToolTipText = "Štvrťhodinové dieliky";
            // 
            // tlbTimeHalfHour
            // 
            this.tlbTimeHalfHour.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbTimeHalfHour.Tag = "tlbTimeHalfHour";
            this.tlbTimeHalfHour.Text = "30";
            this.tlbTimeHalfHour.ToolTipText = "Polhodinové dieliky";
            // 
            // tlbSep2
            // 
            this.tlbSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbDay
            // 
            this.tlbDay.ImageIndex = 5;
            this.tlbDay.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbDay.Tag = "tlbDay";
            this.tlbDay.Text = "Deň";
            this.tlbDay.ToolTipText = "Denný kalendár";
            // 
            // tlbWorkWeek
            // 
            this.tlbWorkWeek.ImageIndex = 7;
            this.tlbWorkWeek.Pushed = true;
            this.tlbWorkWeek.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbWorkWeek.Tag = "tlbWorkWeek";
            this.tlbWorkWeek.Text = "Týždeň";
            this.tlbWorkWeek.ToolTipText = "Pracovný týždeň";
            // 
            // tlbWeek
            // 
            this.tlbWeek.ImageIndex = 7;
            this.tlbWeek.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbWeek.Tag = "tlbWeek";
            this.tlbWeek.Text = "Týždeň";
            this.tlbWeek.ToolTipText = "Týždeň";
            this.tlbWeek.Visible = false;
            // 
            // tlbMonth
            // 
            this.tlbMonth.ImageIndex = 8;
            this.tlbMonth.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbMonth.Tag = "tlbMonth";
            this.tlbMonth.Text = "Mesiac";
            this.tlbMonth.ToolTipText = "Mesiac";
            this.tlbMonth.Visible = false;
            // 
            // tlbSep3
            // 
            this.tlbSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbCancel
            // 
            this.tlbCancel.ImageIndex = 12;
            this.tlbCancel.Tag = "tlbCancel";
            this.tlbCancel.Text = "Zavrieť";
            this.tlbCancel.ToolTipText = "Zavrieť kalendár";
            // 
            // tlbSep4
            // 
            this.tlbSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbPridat
            // 
            this.tlbPridat.ImageIndex = 2;
            this.tlbPridat.Tag = "tlbPridat";
            this.tlbPridat.Text = "Pridať";
            this.tlbPridat.ToolTipText = "Pridať zvonenie...";
            // 
            // tlbKopirovat
            // 
            this.tlbKopirovat.ImageIndex = 13;
            this.tlbKopirovat.Tag = "tlbKopirovat";
            this.tlbKopirovat.Text = "Kopírovať";
            this.tlbKopirovat.ToolTipText = "Kopírovať zvonenie";
            // 
            // tlbZmazat
            // 
            this.tlbZmazat.ImageIndex = 3;
            this.tlbZmazat.Tag = "tlbZmazat";
            this.tlbZmazat.Text = "Zmazať";
            this.tlbZmazat.Visible = false;
            // 
            // tlbSep5
            // 
            this.tlbSep5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbExport
            // 
            this.tlbExport.ImageIndex = 4;
            this.tlbExport.Tag = "tlbExport";
            this.tlbExport.Text = "Exportovať";
            this.tlbExport.ToolTipText = "Exportovať pre zvoniace počítače";
            // 
            // imgMain
            // 
            this.imgMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imgMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMain.ImageStream")));
            this.imgMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // hodinky
            // 
            this.hodinky.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.hodinky.Location = new System.Drawing.Point(784, 8);
            this.hodinky.Name = "hodinky";
            this.hodinky.Size = new System.Drawing.Size(88, 80);
            this.hodinky.TabIndex = 23;
            // 
            // labelNajblizsie
            // 
            this.labelNajblizsie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNajblizsie.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.labelNajblizsie.Location = new System.Drawing.Point(24, 16);
            this.labelNajblizsie.Name = "labelNajblizsie";
            this.labelNajblizsie.Size = new System.Drawing.Size(608, 24);
            this.labelNajblizsie.TabIndex = 24;
            this.labelNajblizsie.Text = "Nasledujúce zvonenie:";
            // 
            // labelZostavaDoZvonenia
            // 
            this.labelZostavaDoZvonenia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZostavaDoZvonenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.labelZostavaDoZvonenia.Location = new System.Drawing.Point(24, 40);
            this.labelZostavaDoZvonenia.Name = "labelZostavaDoZvonenia";
            this.labelZostavaDoZvonenia.Size = new System.Drawing.Size(608, 24);
            this.labelZostavaDoZvonenia.TabIndex = 25;
            this.labelZostavaDoZvonenia.Text = "Zazvoní ...";
            // 
            // timerNasledujuce
            // 
            this.timerNasledujuce.Interval = 1000;
            this.timerNasledujuce.Tick += new System.EventHandler(this.timerNasledujuce_Tick);
            // 
            // listZvonice
            // 
            this.listZvonice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listZvonice.FullRowSelect = true;
            this.listZvonice.Location = new System.Drawing.Point(640, 0);
            this.listZvonice.MultiSelect = false;
            this.listZvonice.Name = "listZvonice";
            this.listZvonice.Size = new System.Drawing.Size(136, 96);
            this.listZvonice.TabIndex = 26;
            this.listZvonice.View = System.Windows.Forms.View.Details;
            this.listZvonice.Visible = false;
            // 
            // tlbNezvonit
            // 
            this.tlbNezvonit.ImageIndex = 14;
            this.tlbNezvonit.Tag = "tlbNezvonit";
            this.tlbNezvonit.Text = "Prázdniny";
            this.tlbNezvonit.ToolTipText = "Zastaviť všetky zvonenia";
            // 
            // frmZvonenieKalendar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(880, 462);
            this.Controls.Add(this.listZvonice);
            this.Controls.Add(this.labelZostavaDoZvonenia);
            this.Controls.Add(this.labelNajblizsie);
            this.Controls.Add(this.hodinky);
            this.Controls.Add(this.toolbarKalendar);
            this.Controls.Add(this.kalendar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmZvonenieKalendar";
            this.ShowInTaskbar = false;
            this.Text = "Rozpis zvonení";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMaturitaKalendar_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.kalendar)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Dispatches on the clicked button's Tag, so renaming a Tag here also needs the matching
        /// designer change. New entries start at the first selected day. Both export buttons share
        /// Exportuj, with the flag choosing normal or empty schedule files.
        /// </summary>
        private void toolbarKalendar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch((string)e.Button.Tag)
            {
                case "tlbDay":      kalendar.View = Janus.Windows.Schedule.ScheduleView.Day;  break;
                case "tlbWorkWeek": kalendar.View = Janus.Windows.Schedule.ScheduleView.Week; break;
                case "tlbWeek":     kalendar.View = Janus.Windows.Schedule.ScheduleView.WorkWeek; break;
                case "tlbMonth":    kalendar.View = Janus.Windows.Schedule.ScheduleView.Month;  break;

                case "tlbTimeFiveMinutes":     kalendar.Interval = Janus.Windows.Schedule.Interval.Minutes_5; break;
                case "tlbTimeTenMinutes":      kalendar.Interval = Janus.Windows.Schedule.Interval.Minutes_10; break;
                case "tlbTimeFifteenMinutes":  kalendar.Interval = Janus.Windows.Schedule.Interval.Minutes_15; break;
                case "tlbTimeHalfHour":        kalendar.Interval = Janus.Windows.Schedule.Interval.Minutes_30; break;

                case "tlbCancel":  this.Close();  break;

                case "tlbPridat":  Pridat(kalendar.SelectedDays.Start); break;
                case "tlbKopirovat":  Kopirovat(); break;
                case "tlbExport":  Exportuj(true);  break;
                case "tlbNezvonit": Exportuj(false);  break;
            }
        }

        /// <summary>
        /// Copies every selected appointment's row, shifted by the offset from the dialog. The new
        /// rows are saved with one Update of the whole Zvonenie table, and then the calendar is
        /// rebuilt.
        /// </summary>
        private void Kopirovat()
        {
            if (kalendar.SelectedAppointments.Count <= 0)
            {
                evberaMessageBox.Show(this, "Označte najskôr zvonenie (alebo aj viac zvonení), ktoré chcete kopírovať.", "evbeRa Agenda - Oznam");
                return;
            }

            frmZvonenieKopirovat frm = new frmZvonenieKopirovat(kalendar.SelectedAppointments.Count);
            DialogResult dr = frm.ShowDialog(this);
            // Posun is read before Dispose, so the dialog's value is captured while the form is
            // still valid.
            TimeSpan posun = frm.Posun;
            frm.Dispose();

            if (dr == DialogResult.Cancel)
                return;

            if (posun.TotalMinutes == 0)
            {
                evberaMessageBox.Show(this, "Nemožno kopírovať na ten istý čas.", "evbeRa Agenda - Oznam");
                return;
            }

            foreach (ScheduleAppointment appointment in kalendar.SelectedAppointments)
            {
                MainDataSet.ZvonenieRow row = (MainDataSet.ZvonenieRow)appointment.Tag;
                MainDataSet.ZvonenieRow newRow = m_Form.GetDataSet().Zvonenie.NewZvonenieRow();
                // ItemArray copies every column, including the source ID. The ID is overwritten
                // with a fresh one before the row is added to the table.
                newRow.ItemArray = row.ItemArray;
                // For example, 08:00 plus an offset of 0:45 becomes 08:45 on the same weekday.
                newRow.p_cas = row.p_cas.Add(posun);
                newRow.ZvonenieID = m_Form.m_DataManag.GetNewID();
                m_Form.GetDataSet().Zvonenie.AddZvonenieRow(newRow);
            }

            m_Form.m_DataManag.Update("Zvonenie");

            InitKalendar();
        }

        /// <summary>
        /// Writes ucebna{UcebnaID}.csv, where ID 0 is the general file. Rows with null or VSETKY
        /// type go into every file. IBA_VYBRANE rows go only into the files of the IDs they list,
        /// and VSETKY_OKREM rows go everywhere except those IDs. For example, IBA_VYBRANE with
        /// "3;5" appears only in ucebna3 and ucebna5; VSETKY_OKREM with "3" appears in ucebna0 and
        /// every file except ucebna3. When zvonit is false, the file is written empty.
        /// </summary>
        private void ExportujUcebnu(string zvonenieDir, int UcebnaID, bool zvonit)
        {
            StringBuilder sb = new StringBuilder();
            if (zvonit)
            {
                foreach (MainDataSet.ZvonenieRow row in m_Form.GetDataSet().Zvonenie)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;

                    if (!row.Isp_typNull() && row.p_typ != (int)Zvonenie.ZvonenieUcebneTyp.VSETKY)
                    {
                        Zvonenie.ZvonenieUcebneTyp typ = (Zvonenie.ZvonenieUcebneTyp)row.p_typ;
                        // The general file excludes rows limited to selected IDs, but keeps
                        // VSETKY_OKREM rows, because the ID check below is skipped for 0.
                        if (UcebnaID == 0 && typ == Zvonenie.ZvonenieUcebneTyp.IBA_VYBRANE)
                            continue;
                        if (UcebnaID != 0)
                        {
                            string[] ucebneIDsString = row["p_ucebneIDs"].ToString().Split(';');
                            bool contains = false;
                            foreach (string ucebnaStr in ucebneIDsString)
                            {
                                int id = Tools.StrToInt(ucebnaStr, -1);
                                if (id == UcebnaID)
                                {
                                    contains = true;
                                    break;
                                }
                            }
                            if ((contains && typ == Zvonenie.ZvonenieUcebneTyp.VSETKY_OKREM) ||
                                (!contains && typ == Zvonenie.ZvonenieUcebneTyp.IBA_VYBRANE))
                            {
                                continue;
                            }
                        }
                    }

                    // Each record is formatted date, sound ID (0 when none), and description. Each
                    // field ends with ';' and the record ends with "\n".
                    sb.Append(DataProp.GetDatumPropertyValue(row.p_cas, "datum_db"));
                    sb.Append(";");
                    sb.Append(row.IsZvonenieZvukIDNull() ? 0 : row.ZvonenieZvukID);
                    sb.Append(";");
                    // Semicolons inside the description become commas, so the field separator
                    // stays unambiguous.
                    sb.Append(row["p_popis"].ToString().Trim().Replace(';', ','));
                    sb.Append(";");
                    sb.Append("\n");
                }
            }

            // The file name is added straight to zvonenieDir with no separator, and the text is
            // written as UTF-8.
            Tools.WriteFile(zvonenieDir + "ucebna" + UcebnaID + ".csv", UTF8Encoding.UTF8.GetBytes(sb.ToString()));
        }

        /// <summary>
        /// Ensures the export directory exists and removes old per-ID files. It then writes the
        /// general file, a file for each referenced ID present in the Ucebna table, ucebne.csv with
        /// every Ucebna row, and zvuky.csv with the sounds whose files exist. Any exception is
        /// logged through Tools.EvidujCrash, and the user sees the failure message.
        /// </summary>
        private void Exportuj(bool zvonit)
        {
            bool chyba = false;
            try
            {                
                string zvonenieDir = Tools.GetZvonenieDir();
                if (!Directory.Exists(zvonenieDir))
                {
                    DirectoryInfo info = Directory.CreateDirectory(zvonenieDir);
                    if (info == null)
                        chyba = true;
                }

                // najdenie ucebni, ktore sa zucastnia zvonenia
                Hashtable uceb = new Hashtable();
                foreach (MainDataSet.ZvonenieRow row in m_Form.GetDataSet().Zvonenie)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    if (row.Isp_typNull() || row.p_typ == (int)Zvonenie.ZvonenieUcebneTyp.VSETKY)
                        continue;
                    string[] ucebneIDsString = row["p_ucebneIDs"].ToString().Split(';');
                    foreach (string ucebnaStr in ucebneIDsString)
                    {
                        int id = Tools.StrToInt(ucebnaStr, -1);
                        if (id <= 0)
                            continue;
                        if (uceb.ContainsKey(id))
                            continue;
                        uceb.Add(id, 1);
                    }
                }

                // Old per-ID files are deleted first, so an ID no longer referenced keeps no stale
                // schedule. A file that cannot be deleted is ignored.
                string[] files = Directory.GetFiles(zvonenieDir, "ucebna*.csv");
                for(int i = 0;i<files.Length;i++)
                    try {
                        File.Delete(files[i]);
                    } catch {}

                ExportujUcebnu(zvonenieDir, 0, zvonit);

                StringBuilder sb = new StringBuilder();
                // A per-ID file is written only for referenced IDs that also have an Ucebna row.
                // ucebne.csv still lists every Ucebna row.
                foreach (MainDataSet.UcebnaRow row in m_Form.GetDataSet().Ucebna)
                {
                    if (uceb.ContainsKey(row.UcebnaID))
                    {
                        ExportujUcebnu(zvonenieDir, row.UcebnaID, zvonit);
                    }

                    sb.Append(row.UcebnaID);
                    sb.Append(";");
                    sb.Append(row["p_nazov"].ToString().Replace(';', ','));
                    sb.Append(";");
                    sb.Append(row["p_skratka"].ToString().Replace(';', ','));
                    sb.Append(";");
                    sb.Append("\n");
                }
                Tools.WriteFile(zvonenieDir + "ucebne.csv", UTF8Encoding.UTF8.GetBytes(sb.ToString()));

                sb = new StringBuilder();
                foreach (MainDataSet.ZvonenieZvukRow row in m_Form.GetDataSet().ZvonenieZvuk)
                {
                    string file = row["p_subor"].ToString().Replace(';', ',');
                    // A sound whose file is missing from the export directory is reported and left
                    // out of zvuky.csv, but the export goes on and can still report success.
                    if (!File.Exists(zvonenieDir + file))
                    {
                        evberaMessageBox.Show(this, "Chýba súbor zvuku zvonenia: " + file + ".", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
                        continue;
                    }
                    sb.Append(row.ZvonenieZvukID);
                    sb.Append(";");
                    sb.Append(file);
                    sb.Append(";");
                    sb.Append(row["p_popis"].ToString().Replace(';', ','));
                    sb.Append(";");
                    // The record's last field is the sound file's creation time, in the same date
                    // format as the schedule files.
                    sb.Append(DataProp.GetDatumPropertyValue(File.GetCreationTime(zvonenieDir + file), "datum_db"));
                    sb.Append(";");
                    sb.Append("\n");
                }
                Tools.WriteFile(zvonenieDir + "zvuky.csv", UTF8Encoding.UTF8.GetBytes(sb.ToString()));
            }
            catch(Exception ex)
            {
                Tools.EvidujCrash(ex, "Zvonenie Export");
                chyba = true;
            }
            if (chyba)
                evberaMessageBox.Show(this, "Nepodarilo sa vykonať export údajov na zvonenie.", "evbeRa Agenda - Chybové hlásenie");
            else
                evberaMessageBox.Show(this, zvonit ? "Export údajov sa podaril." : "Prázdninový mód aktivovaný, zvonenie pozastavené.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
        }
        
        /// <summary>
        /// Opens the editor with a default entry at dt: type VSETKY, no ID list, empty description
        /// and sound 0. The result is read before Dispose. Only after OK is a new row with a fresh
        /// ID filled, added and saved on its own. The calendar is then rebuilt with that row
        /// selected.
        /// </summary>
        private void Pridat(DateTime dt)
        {
            frmZvonenie frm = new frmZvonenie(m_Form);
            frm.Zvonenie = new Zvonenie(dt, Zvonenie.ZvonenieUcebneTyp.VSETKY, null, "", 0);
            DialogResult dr = frm.ShowDialog();
            Zvonenie zvonenie = frm.Zvonenie;
            frm.Dispose();
            if (dr != DialogResult.OK)
                return;

            MainDataSet.ZvonenieRow newRow = m_Form.GetDataSet().Zvonenie.NewZvonenieRow();
            newRow.ZvonenieID = m_Form.m_DataManag.GetNewID();
            zvonenie.SaveTo(newRow);
            m_Form.GetDataSet().Zvonenie.AddZvonenieRow(newRow);

            m_Form.m_DataManag.UpdateDataRowSimple(newRow, "Zvonenie");

            m_lastZvonenieRow = newRow;
            
            InitKalendar();
        }

        /// <summary>
        /// Keeps exactly one view button pushed. It uses the same Tag-to-view pairing as
        /// toolbarKalendar_ButtonClick: Week pushes tlbWorkWeek and WorkWeek pushes tlbWeek.
        /// </summary>
        private void kalendar_ViewChanged(object sender, System.EventArgs e)
        {
            tlbDay.Pushed      = false;
            tlbWorkWeek.Pushed = false;
            tlbWeek.Pushed     = false;
            tlbMonth.Pushed    = false;

            switch (kalendar.View)
            {
                case Janus.Windows.Schedule.ScheduleView.Day: tlbDay.Pushed = true; break;
                case Janus.Windows.Schedule.ScheduleView.Week: tlbWorkWeek.Pushed = true; break;
                case Janus.Windows.Schedule.ScheduleView.WorkWeek: tlbWeek.Pushed = true; break;
                case Janus.Windows.Schedule.ScheduleView.Month: tlbMonth.Pushed = true; break;
            }
        }
      
        /// <summary>
        /// Pushes only the button that matches the current interval; any other interval leaves all
        /// four released.
        /// </summary>
        private void kalendar_IntervalChanged(object sender, System.EventArgs e)
        {
            tlbTimeFiveMinutes.Pushed = false;
            tlbTimeTenMinutes.Pushed = false;
            tlbTimeFifteenMinutes.Pushed= false;
            tlbTimeHalfHour.Pushed = false;
            switch(kalendar.Interval)
            {
                case Janus.Windows.Schedule.Interval.Minutes_5: tlbTimeFiveMinutes.Pushed = true; break;
                case Janus.Windows.Schedule.Interval.Minutes_10: tlbTimeTenMinutes.Pushed = true; break;
                case Janus.Windows.Schedule.Interval.Minutes_15: tlbTimeFifteenMinutes.Pushed = true; break;
                case Janus.Windows.Schedule.Interval.Minutes_30: tlbTimeHalfHour.Pushed = true; break;
            }
        }

        private void frmMaturitaKalendar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Sets the shared tooltip to the text of the appointment under the pointer, or clears it
        /// elsewhere. Any exception from the hit test is swallowed.
        /// </summary>
        private void kalendar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!m_useTooltip)
                return;

            if (!m_started || kalendar == null)
                return;

            try
            {
                HitTest hit = kalendar.HitTest(e.X, e.Y);
                string hint = "";
                switch (hit)
                {
                    case HitTest.Appointment:
                        ScheduleAppointment appointmentCollection = kalendar.GetAppointmentAt(e.X, e.Y);
                        hint = appointmentCollection.Text;
                        break;
                    default:
                        break;
                }
                m_Form.mainTooltip.SetToolTip(kalendar, hint);
            }
            catch
            {}
        }
        
        /// <summary>
        /// A double-click on empty background adds an entry at that date and time. Seconds and
        /// milliseconds are stripped, so for example 08:17:42.5 becomes 08:17:00.
        /// </summary>
        private void kalendar_DoubleClick(object sender, System.EventArgs e)
        {            
            Point pt = Control.MousePosition;
            pt = kalendar.PointToClient(pt);
            HitTest hit = kalendar.HitTest(pt);
            switch (hit)
            {
                case HitTest.Background:
                    DateTime date = kalendar.GetDateAt(pt);
                    TimeSpan time = kalendar.GetTimeAt(pt);
                    time -= new TimeSpan(0, 0, 0, time.Seconds, time.Milliseconds);
                    Pridat(date + time);
                    break;
                case HitTest.TimeSlot:
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds a Zvonenie object from the row for the editor. A null type becomes enum value
        /// 0, a null ID list becomes null, and unparsable IDs become -1. On OK the row is either
        /// deleted or overwritten, then saved through UpdateDataRowSimple in both cases, and the
        /// calendar is rebuilt. Only an edit, not a delete, marks the row for reselection.
        /// </summary>
        private void kalendar_AppointmentDoubleClick(object sender, Janus.Windows.Schedule.AppointmentEventArgs e)
        {
            ScheduleAppointment appointment = e.Appointment;
            MainDataSet.ZvonenieRow row = (MainDataSet.ZvonenieRow)appointment.Tag;            
            
            frmZvonenie frm = new frmZvonenie(m_Form);
            frm.AllowsDelete = true;

            int typ = row.Isp_typNull() ? 0 : row.p_typ;
            ArrayList ucebneIDs = null;
            if (!row.Isp_ucebneIDsNull())
            {
                string[] ucebneIDsString = row.p_ucebneIDs.Split(';');
                ucebneIDs = new ArrayList();
                foreach (string ucebnaStr in ucebneIDsString)
                    ucebneIDs.Add(Tools.StrToInt(ucebnaStr, -1));
            }
            frm.Zvonenie = new Zvonenie(row.p_cas, (Zvonenie.ZvonenieUcebneTyp)typ, ucebneIDs, row["p_popis"].ToString(), row.IsZvonenieZvukIDNull() ? 0 : row.ZvonenieZvukID);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                if (frm.Deleted)
                {
                    row.Delete();
                }
                else
                {
                    frm.Zvonenie.SaveTo(row);
                    m_lastZvonenieRow = row;
                }
                m_Form.m_DataManag.UpdateDataRowSimple(row, "Zvonenie");

                InitKalendar();                
            }
        }

        /// <summary>
        /// Passes the time of day of the first selected appointment to hodinky.ExtraCas. With
        /// nothing selected, it sets ShowExtraCas to false instead.
        /// </summary>
        private void kalendar_SelectedAppointmentsChanged(object sender, System.EventArgs e)
        {
            if (kalendar.SelectedAppointments.Count == 0)
            {
                hodinky.ShowExtraCas = false;
                return;
            }

            hodinky.ExtraCas = kalendar.SelectedAppointments[0].StartTime.TimeOfDay;
        }

        /// <summary>
        /// Finds the appointment that occurs next. A start time already past this week is moved one
        /// week ahead, and the smallest remaining gap in minutes wins. On a tie, the earlier
        /// appointment in the collection is kept. For example, at Friday 10:00 a Monday 08:00 entry
        /// counts as next Monday, 4200 minutes away. It then sets the label, starts or stops the
        /// timer, and refreshes the countdown.
        /// </summary>
        private void UpdateNajblizsie()
        {
            // najdenie appointmentu ktory prepukne nasledujuci
            TimeSpan week = new TimeSpan(7, 0, 0, 0, 0);
            DateTime now = DateTime.Now;
            double najblizsie = 60 * 60 * 24 * 30; // maximalna odchylka je mesiac
            ScheduleAppointment najblizsiApp = null;
            foreach (ScheduleAppointment app in kalendar.Appointments)
            {
                DateTime startTime = app.StartTime;
                if (startTime.CompareTo(now) < 0)
                    startTime += week;
                TimeSpan diff = startTime - now;
                double minuty = diff.TotalMinutes;
                if (najblizsie > minuty)
                {
                    najblizsie = minuty;
                    najblizsiApp = app;
                }
            }
            if (najblizsiApp != null)
            {
                MainDataSet.ZvonenieRow row = (MainDataSet.ZvonenieRow)najblizsiApp.Tag;
                this.m_najblizsieZvonenie = najblizsiApp.StartTime;
                // The loop does not keep its adjusted start time, so the one-week shift is applied
                // again to the chosen appointment.
                if (this.m_najblizsieZvonenie.CompareTo(now) < 0)
                    this.m_najblizsieZvonenie += week;
                this.m_najblizsieZvoneniePopis = row["p_popis"].ToString().Trim();
                labelNajblizsie.Text = "Najbližšie zvonenie: " + this.m_najblizsieZvonenie.ToString();
                if (!this.timerNasledujuce.Enabled)
                    this.timerNasledujuce.Start();
            }
            else
            {
                labelNajblizsie.Text = "Nie je zatiaľ zadané žiadne zvonenie.";
                this.m_najblizsieZvonenie = DateTime.MinValue;
                this.m_najblizsieZvoneniePopis = null;
                if (this.timerNasledujuce.Enabled)
                    this.timerNasledujuce.Stop();
            }
            // Passes false, so a target that has already passed does not call back into this
            // method.
            UpdateZostavaDoZvonenia(false);
        }

        /// <summary>
        /// Fills the countdown from the remaining days, hours, minutes and seconds, leaving out
        /// zero parts. The word form is chosen by count: 1, 2 to 4, or any other. For example, 1
        /// day 2 hours 0 minutes 5 seconds gives "Zazvoní o 1 deň 2 hodiny 5 sekúnd." with the
        /// description appended. Under one second, every part is zero, and "Zvoní !!!" is shown
        /// instead.
        /// </summary>
        private void UpdateZostavaDoZvonenia(bool volaneZTimera)
        {
            if (m_najblizsieZvonenie == DateTime.MinValue)
            {
                labelZostavaDoZvonenia.Text = "";
                return;
            }
            DateTime now = DateTime.Now;
            // Once the target has passed, only a timer call moves on to the next occurrence. A
            // call from UpdateNajblizsie returns, which prevents mutual recursion.
            if (m_najblizsieZvonenie.CompareTo(now) < 0)
            {
                if (volaneZTimera)
                    UpdateNajblizsie();
                return;
            }

            TimeSpan diff = m_najblizsieZvonenie.Subtract(now);
            string str = "";
            int dni = diff.Days;
            if (dni > 0)
            {
                if (dni == 1)
                    str += " " + diff.Days.ToString() + " deň";
                else if (dni >= 2 && dni <= 4)
                    str += " " + diff.Days.ToString() + " dni";
                else
                    str += " " + diff.Days.ToString() + " dní";
            }
            int hodiny = diff.Hours;
            if (hodiny > 0)
            {
                if (hodiny == 1)
                    str += " " + hodiny + " hodinu";
                else if (hodiny >= 2 && hodiny <= 4)
                    str += " " + hodiny + " hodiny";
                else 
                    str += " " + hodiny + " hodín";
            }
            int minuty = diff.Minutes;
            if (minuty > 0)
            {
                if (minuty == 1)
                    str += " " + minuty + " minútu";
                else if (minuty >= 2 && minuty <= 4)
                    str += " " + minuty + " minúty";
                else
                    str += " " + minuty + " minút";
            }
            int sekundy = diff.Seconds;
            if (sekundy > 0)
            {
                if (sekundy == 1)
                    str += " " + sekundy + " sekundu";
                else if (sekundy >= 2 && sekundy <= 4)
                    str += " " + sekundy + " sekundy";
                else
                    str += " " + sekundy + " sekúnd";
            }

            if (str == "")
            {
                str = "Zvoní !!!";
                if (this.m_najblizsieZvoneniePopis != null && this.m_najblizsieZvoneniePopis != "")
                    str += " " + this.m_najblizsieZvoneniePopis + " !!!";
            }
            else
            {
                str = "Zazvoní o" + str;
                if (this.m_najblizsieZvoneniePopis != null && this.m_najblizsieZvoneniePopis != "")
                    str += ": " + this.m_najblizsieZvoneniePopis;
                str += ".";
            }

            labelZostavaDoZvonenia.Text = str;
        }

        /// <summary>
        /// Runs at most once every five seconds after a successful scan. It lists the feedback*.txt
        /// files written in the last five minutes, naming each Ucebna by the ID in the file name.
        /// If the directory is missing, the list is cleared and hidden, and the throttle time is
        /// not updated, so the next call scans again.
        /// </summary>
        private void UpdateZvoniceInfo()
        {
            DateTime now = DateTime.Now;
            if (m_lastZvoniceInfo != DateTime.MinValue)
            {
                TimeSpan diff = now.Subtract(m_lastZvoniceInfo);
                if (diff.TotalSeconds <= 5)
                    return;
            }

            string zvonenieDir = Tools.GetZvonenieDir();
            listZvonice.Items.Clear();
            if (Directory.Exists(zvonenieDir))
            {
                string[] files = Directory.GetFiles(zvonenieDir, "feedback*.txt");
                foreach (string file in files)
                {
                    DateTime lastWrite = File.GetLastWriteTime(file);
                    if (now.Subtract(lastWrite).TotalMinutes > 5)
                        continue;
                    // GetFiles returns paths that begin with zvonenieDir as passed, so cutting
                    // that prefix and everything from the first dot leaves, for example,
                    // "feedback12", and therefore ID 12.
                    string name = file.Substring(zvonenieDir.Length);
                    name = name.Substring(0, name.IndexOf('.'));
                    int UcebnaID = Tools.StrToInt(name.Substring("feedback".Length));
                    MainDataSet.UcebnaRow rowUcebna = (MainDataSet.UcebnaRow)m_Form.GetDataSet().Ucebna.FindByUcebnaID(UcebnaID);
                    // An ID with no Ucebna row is shown as "Neznáma"; the second column is the
                    // file's last write time as hours:minutes:seconds.
                    string ucebna = rowUcebna == null ? "Neznáma" : rowUcebna["p_nazov"].ToString().Trim();
                    ListViewItem item = new ListViewItem(ucebna);
                    item.SubItems.Add(DataProp.GetDatumPropertyValue(lastWrite, "hodina") + ":" +
                                      DataProp.GetDatumPropertyValue(lastWrite, "minuta") + ":" +
                                      DataProp.GetDatumPropertyValue(lastWrite, "sekunda"));
                    listZvonice.Items.Add(item);
                }
                m_lastZvoniceInfo = now;
            }

            
            listZvonice.Visible = listZvonice.Items.Count > 0;            
        }

        /// <summary>
        /// Fires every 1000 ms while an entry exists. It advances the countdown and may move on to
        /// the next entry, and it also calls the feedback scan, which limits itself to one scan
        /// every five seconds.
        /// </summary>
        private void timerNasledujuce_Tick(object sender, System.EventArgs e)
        {
            UpdateZostavaDoZvonenia(true);
            UpdateZvoniceInfo();
        }
	}
}

/*
 * Provides a strip where the user picks an attendance period (day, week, month or year), steps it
 * backwards and forwards, ticks terminals in a checked list and sets a time for a line. It then
 * tells registered listeners about each change. m_dateActual holds the date the user has moved to.
 * m_dateStart is recomputed from it and m_period by GetDateStartByActualDate before the label is
 * refreshed and listeners are called. Listeners read the outcome back through GetPeriodType,
 * GetDateStart, GetFilterChecked and GetTimeCiara.
 */
#region Using 

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

#endregion

namespace agenda2 {
	public class DochPrehladControl : System.Windows.Forms.UserControl {
		public const int PERIOD_DAY = 1;
		public const int PERIOD_WEEK = 2;
		public const int PERIOD_MONTH = 3;
		public const int PERIOD_YEAR = 4;

		public const int SHOWTYPE_PREZENTATION = 1;
		public const int SHOWTYPE_HOURS = 2;

		#region Controls 
		private System.Windows.Forms.Label labelPopis;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.ToolBarButton tlbWeek;
		private System.Windows.Forms.ToolBarButton tlbMonth;
		private System.Windows.Forms.ToolBar toolbarObdobie;
		private System.Windows.Forms.ToolBarButton tlbYear;
		private LinkLabel linkPopis;
		#endregion

		#region Protected fields
		/// <summary>
		/// Holds the toolbar button that last caused a period change. It starts null, so the first
		/// click on any button, even the already pushed Week, still recomputes the start and fires
		/// PeriodChanged.
		/// </summary>
		protected ToolBarButton m_SelBtnPeriod;
		/// <summary>
		/// AddListener skips duplicates, so each listener is notified at most once per event, in
		/// registration order.
		/// </summary>
		protected ArrayList m_ChangeListeners;
		#endregion
		#region Private fields
		private int m_period;
		private int m_showtype;
		private DateTime m_dateStart;
		/// <summary>
		/// Stays null until SetFilter first runs, so GetFilterChecked can return null before then.
		/// </summary>
		private string[] m_SelTermFilter;
		/// <summary>
		/// Set while SetFilter refills the list so the ItemCheck handler does not rebuild the
		/// filter and notify listeners for every added row.
		/// </summary>
		private bool m_IsListTermUpdating;
		protected MainForm m_Form;
		#endregion
		#region Public events
		#endregion
		private System.Windows.Forms.Button btnUcitelTyzden;
        private ToolBarButton tlbDay;
        private ImageList imgMain;
		private System.Windows.Forms.ListView listTerminal;
		private System.Windows.Forms.ColumnHeader colNazov;
		private System.Windows.Forms.ColumnHeader colTyp;
		private System.Windows.Forms.ColumnHeader colCheck;
		private System.Windows.Forms.Button btnCiara;
		private System.Windows.Forms.DateTimePicker timeCiara;

		#region Constructor

		/// <summary>
		/// m_period must be assigned before GetDateStartByActualDate is called, because that method
		/// reads it. With week set, a Thursday yields the preceding Monday at midnight.
		/// </summary>
		public DochPrehladControl(MainForm aForm) {
			this.m_Form = aForm;
			this.InitializeComponent();
			this.m_ChangeListeners = new ArrayList();
			this.m_period = DochPrehladControl.PERIOD_WEEK;
			this.m_showtype = DochPrehladControl.SHOWTYPE_PREZENTATION;
			this.m_dateActual = DateTime.Now;
			this.m_dateStart = this.GetDateStartByActualDate(this.m_dateActual);
			this.ActualizeShownDate();
			this.timeCiara.Value = DateTime.Now;
		}

		#endregion 

		#region Dispose 
		protected override void Dispose(bool disposing) {
			if(disposing && this.components != null) {
                this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code 
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DochPrehladControl));
            this.labelPopis = new System.Windows.Forms.Label();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.imgMain = new System.Windows.Forms.ImageList(this.components);
            this.btnNext = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.toolbarObdobie = new System.Windows.Forms.ToolBar();
            this.tlbDay = new System.Windows.Forms.ToolBarButton();
            this.tlbWeek = new System.Windows.Forms.ToolBarButton();
            this.tlbMonth = new System.Windows.Forms.ToolBarButton();
            this.tlbYear = new System.Windows.Forms.ToolBarButton();
            this.btnUcitelTyzden = new System.Windows.Forms.Button();
            this.listTerminal = new System.Windows.Forms.ListView();
            this.colCheck = new System.Windows.Forms.ColumnHeader();
            this.colNazov = new System.Windows.Forms.ColumnHeader();
            this.colTyp = new System.Windows.Forms.ColumnHeader();
            this.timeCiara = new System.Windows.Forms.DateTimePicker();
            this.btnCiara = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPopis
            // 
            this.labelPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPopis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPopis.Location = new System.Drawing.Point(8, 8);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(272, 23);
            this.labelPopis.TabIndex = 4;
            this.labelPopis.Text = "Prehľad dochádzky za vybrané obdobie";
            this.labelPopis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(288, 8);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 45;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // btnPrev
            // 
            this.btnPrev.ImageIndex = 0;
            this.btnPrev.ImageList = this.imgMain;
            this.btnPrev.Location = new System.Drawing.Point(8, 48);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(32, 22);
            this.btnPrev.TabIndex = 50;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // imgMain
            // 
            this.imgMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imgMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMain.ImageStream")));
            this.imgMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnNext
            // 
            this.btnNext.ImageIndex = 1;
            this.btnNext.ImageList = this.imgMain;
            this.btnNext.Location = new System.Drawing.Point(152, 48);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(32, 22);
            this.btnNext.TabIndex = 51;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDate.Location = new System.Drawing.Point(48, 52);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(96, 16);
            this.lblDate.TabIndex = 52;
            this.lblDate.Text = "32.týždeň";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolbarObdobie
            // 
            this.toolbarObdobie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolbarObdobie.AutoSize = false;
            this.toolbarObdobie.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbDay,
            this.tlbWeek,
            this.tlbMonth,
            this.tlbYear});
            this.toolbarObdobie.ButtonSize = new System.Drawing.Size(64, 22);
            this.toolbarObdobie.Divider = false;
            this.toolbarObdobie.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbarObdobie.DropDownArrows = true;
            this.toolbarObdobie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbarObdobie.ImageList = this.imgMain;
            this.toolbarObdobie.Location = new System.Drawing.Point(216, 46);
            this.toolbarObdobie.Name = "toolbarObdobie";
            this.toolbarObdobie.ShowToolTips = true;
            this.toolbarObdobie.Size = new System.Drawing.Size(288, 28);
            this.toolbarObdobie.TabIndex = 56;
            this.toolbarObdobie.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolbarObdobie.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.obdobieClick);
            // 
            // tlbDay
            // 
            this.tlbDay.ImageIndex = 5;
            this.tlbDay.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbDay.Tag = "tlbDay";
            this.tlbDay.Text = "Deň";
            this.tlbDay.ToolTipText = "Deň";
            // 
            // tlbWeek
            // 
            this.tlbWeek.ImageIndex = 7;
            this.tlbWeek.Pushed = true;
            this.tlbWeek.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbWeek.Tag = "tlbWeek";
            this.tlbWeek.Text = "Týždeň";
            this.tlbWeek.ToolTipText = "Týždeň";
            // 
            // tlbMonth
            // 
            this.tlbMonth.ImageIndex = 8;
            this.tlbMonth.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbMonth.Tag = "tlbMonth";
            this.tlbMonth.Text = "Mesiac";
            this.tlbMonth.ToolTipText = "Mesiac";
            // 
            // tlbYear
            // 
            this.tlbYear.ImageIndex = 2;
            this.tlbYear.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbYear.Tag = "tlbYear";
            this.tlbYear.Text = "Rok";
            this.tlbYear.ToolTipText = "Rok";
            // 
            // btnUcitelTyzden
            // 
            this.btnUcitelTyzden.Location = new System.Drawing.Point(704, 48);
            this.btnUcitelTyzden.Name = "btnUcitelTyzden";
            this.btnUcitelTyzden.Size = new System.Drawing.Size(80, 23);
            this.btnUcitelTyzden.TabIndex = 59;
            this.btnUcitelTyzden.Text = "Ucitel tyzden";
            this.btnUcitelTyzden.Visible = false;
            this.btnUcitelTyzden.Click += new System.EventHandler(this.btnUcitelTyzden_Click);
            // 
            // listTerminal
            // 
            this.listTerminal.AllowColumnReorder = true;
            this.listTerminal.CheckBoxes = true;
            this.listTerminal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCheck,
            this.colNazov,
            this.colTyp});
            this.listTerminal.Location = new System.Drawing.Point(496, 0);
            this.listTerminal.Name = "listTerminal";
            this.listTerminal.Size = new System.Drawing.Size(200, 72);
            this.listTerminal.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listTerminal.TabIndex = 60;
            this.listTerminal.View = System.Windows.Forms.View.Details;
            this.listTerminal.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.FilterTerminalChecked);
            // 
            // colCheck
            // 
            this.colCheck.Text = "";
            this.colCheck.Width = 20;
            // 
            // colNazov
            // 
            this.colNazov.Text = "Terminal";
            this.colNazov.Width = 89;
            // 
            // colTyp
            // 
            this.colTyp.Text = "Typ";
            this.colTyp.Width = 67;
            // 
            // timeCiara
            // 
            this.timeCiara.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeCiara.Location = new System.Drawing.Point(344, 0);
            this.timeCiara.Name = "timeCiara";
            this.timeCiara.Size = new System.Drawing.Size(72, 20);
            this.timeCiara.TabIndex = 61;
            // 
            // btnCiara
            // 
            this.btnCiara.Location = new System.Drawing.Point(424, 0);
            this.btnCiara.Name = "btnCiara";
            this.btnCiara.Size = new System.Drawing.Size(56, 20);
            this.btnCiara.TabIndex = 62;
            this.btnCiara.Text = "Čiara";
            this.btnCiara.Click += new System.EventHandler(this.btnCiara_Click);
            // 
            // DochPrehladControl
            // 
            this.Controls.Add(this.btnCiara);
            this.Controls.Add(this.timeCiara);
            this.Controls.Add(this.listTerminal);
            this.Controls.Add(this.btnUcitelTyzden);
            this.Controls.Add(this.toolbarObdobie);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.labelPopis);
            this.Name = "DochPrehladControl";
            this.Size = new System.Drawing.Size(752, 80);
            this.ResumeLayout(false);

		}
		#endregion 

		#region Public 
		#region Events 

		private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			MainTools.Tools.UkazStrankuPomocNorreVo(903);
		}

        #region Listener

		public void AddListener(DochControlListener l) {
			if (!this.m_ChangeListeners.Contains(l))
				this.m_ChangeListeners.Add(l);
		}

		public void RemoveListener(DochControlListener l) {
			this.m_ChangeListeners.Remove(l);
		}

		/// <summary>
		/// Notification is synchronous over an ArrayList enumerator, so a listener that adds or
		/// removes listeners while being notified makes the loop throw InvalidOperationException.
		/// </summary>
		protected void FirePeriodChanged() {
			foreach(DochControlListener l in this.m_ChangeListeners)
				l.PeriodChanged();
		}

		protected void FirePeriodMoved() {
			foreach(DochControlListener l in this.m_ChangeListeners)
				l.PeriodMoved();
		}

		protected void FireFilterChecked() {
			foreach(DochControlListener l in this.m_ChangeListeners)
				l.FilterChecked();
		}

        #endregion

		#endregion
		#region Methods 

		public void SetShownPeriods(bool show_day, bool show_week, bool show_month, bool show_year) {
			tlbDay.Visible = show_day;
			tlbWeek.Visible = show_week;
			tlbMonth.Visible = show_month;
			tlbYear.Visible = show_year;
		}

		#endregion
		#region Methods - events 

		/// <summary>
		/// Pushes only the clicked button, so the toggle buttons behave as a single-choice group.
		/// Clicking the current button again re-pushes it and returns without firing.
		/// </summary>
		private void obdobieClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			tlbDay.Pushed = (e.Button == this.tlbDay);
			tlbWeek.Pushed = (e.Button == this.tlbWeek);
			tlbMonth.Pushed = (e.Button == this.tlbMonth);
			tlbYear.Pushed = (e.Button == this.tlbYear);

			if (e.Button == m_SelBtnPeriod)
				return;

			this.m_SelBtnPeriod = e.Button;
			if (this.tlbDay.Pushed)
				this.m_period = PERIOD_DAY;
			if (this.tlbWeek.Pushed)
				this.m_period = PERIOD_WEEK;
			if (this.tlbMonth.Pushed)
				this.m_period = PERIOD_MONTH;
			if (this.tlbYear.Pushed)
				this.m_period = PERIOD_YEAR;
			// The start is recomputed from the unchanged m_dateActual. For example, switching from
			// week to month on Wednesday 15 March gives 1 March.
			m_dateStart = GetDateStartByActualDate(m_dateActual);
			this.ActualizeShownDate();
			this.FirePeriodChanged();
		}

		public int GetPeriodType() {
			return this.m_period;
		}

		public int GetShowType() {
			return this.m_showtype;
		}

		public DateTime GetDateStart() {
			return this.m_dateStart;
		}

		/// <summary>
		/// For weeks it walks back at most six days to find Monday; for example, Sunday the 10th
		/// reaches Monday the 4th at i = 6. Month and year give their first day. Day and any
		/// unknown period give the same date with the time stripped.
		/// </summary>
		private DateTime GetDateStartByActualDate(DateTime actual) {
			if(this.m_period == PERIOD_WEEK) {
				for(int i = 0; i < 7; i++) {
					DateTime dt = actual.AddDays(-i);
					if(dt.DayOfWeek == DayOfWeek.Monday) {
						return dt.Date;
					}
				}
			}
			if(this.m_period == PERIOD_MONTH) {
				return new DateTime(actual.Year, actual.Month, 1);
			}
			if(this.m_period == PERIOD_YEAR) {
				return new DateTime(actual.Year, 1, 1);
			}
			return new DateTime(actual.Year, actual.Month, actual.Day);
		}

		#endregion

		#endregion 

		#region Handlers for testing new things
        private void btnUcitelTyzden_Click(object sender, System.EventArgs e) {
			agenda2.Dochadzka.frmDochUcitelTyzden frm = new agenda2.Dochadzka.frmDochUcitelTyzden();
			frm.ShowDialog();
		}
        #endregion

		#region Moving	
		private DateTime m_dateActual;
		protected void ActualizeShownDate() {
			switch(m_period) {
				case PERIOD_DAY:
					this.lblDate.Text = m_dateStart.Day+"."+m_dateStart.Month+"."+m_dateStart.Year;
					break;
				case PERIOD_WEEK:
					GregorianCalendar dfi = new GregorianCalendar();
					// Week 1 is the week containing 1 January, even when it is partial. In a year
					// where 1 January is a Sunday, Monday 2 January is week 2.
					int week = dfi.GetWeekOfYear(this.m_dateStart, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
					this.lblDate.Text = week+". týždeň ("+this.m_dateStart.Year+")";
					break;
				case PERIOD_MONTH:
					this.lblDate.Text = GetMesiac(this.m_dateStart.Month)+" "+this.m_dateStart.Year;
					break;
				case PERIOD_YEAR:
					this.lblDate.Text = ""+this.m_dateStart.Year;
					break;
				default:
					this.lblDate.Text = "???";
					break;
			}
		}

		/// <summary>
		/// Takes a 1-based month. Out-of-range values such as 0 or 13 return a message containing
		/// the original number instead of throwing.
		/// </summary>
		protected static String GetMesiac(int i) {
			string[] mesiace = {"Január","Február","Marec","Apríl","Máj",
				"Jún","Júl","August","September","Oktober","November","December"};
			i--;
			if(i < 0 || i >= mesiace.Length) {
				return "Neplatný mesiac "+(i+1);
			} else {
				return mesiace[i];
			}
		}
		private void btnPrev_Click(object sender, System.EventArgs e) {
			MoveDate(-1);
		}

		private void btnNext_Click(object sender, System.EventArgs e) {
			MoveDate(1);
		}

		/// <summary>
		/// Moves m_dateActual rather than m_dateStart, so the position inside the period is kept.
		/// From 31 January, one month forward gives 28 or 29 February through AddMonths, and the
		/// start becomes 1 February. An unknown period leaves the date unchanged but still notifies
		/// listeners.
		/// </summary>
		protected void MoveDate(int count) {
			switch(m_period) {
				case PERIOD_DAY:
					m_dateActual = m_dateActual.AddDays(count);
					break;
				case PERIOD_WEEK:
					m_dateActual = m_dateActual.AddDays(7*count);
					break;
				case PERIOD_MONTH:
					m_dateActual = m_dateActual.AddMonths(count);
					break;
				case PERIOD_YEAR:
					m_dateActual = m_dateActual.AddYears(count);
					break;
			}
			m_dateStart = GetDateStartByActualDate(m_dateActual);
			this.ActualizeShownDate();
            this.FirePeriodMoved();
		}

		#endregion
		#region Filter

		/// <summary>
		/// Each row is read as {id, name, type}. The id goes into a fourth subitem that has no
		/// column, and every row starts checked. The filter is then rebuilt once and listeners are
		/// notified. A row with fewer than three elements throws IndexOutOfRangeException.
		/// </summary>
		public void SetFilter(string[][] items) {
			this.m_IsListTermUpdating = true;
			this.listTerminal.BeginUpdate();
			this.listTerminal.Items.Clear();
			for (int i = 0; i < items.Length; i++) {
				ListViewItem it = new ListViewItem(new String[] { "", items[i][1], items[i][2], items[i][0] });
				it.Checked = true;
				this.listTerminal.Items.Add(it);
			}
			this.listTerminal.EndUpdate();
			this.m_IsListTermUpdating = false;
			FilterTerminalChecked(null, null);
		}

		public string[] GetFilterChecked() {
			return this.m_SelTermFilter;
		}

		/// <summary>
		/// ItemCheck is raised before the item's Checked state changes, so the item named by e is
		/// judged by its coming state. A currently unchecked item is added because it is about to
		/// become checked, and a checked one is skipped. The following check then stops it from
		/// being added twice.
		/// </summary>
		private void FilterTerminalChecked(object sender, ItemCheckEventArgs e) {
			if (this.m_IsListTermUpdating) return;
			ArrayList selected = new ArrayList();
			for (int i = 0; i < this.listTerminal.Items.Count; i++) {
				ListViewItem item = this.listTerminal.Items[i];
				if (e != null && e.Index == i) {
					if (item.Checked) continue;
					selected.Add(item.SubItems[3].Text);
				}
				if (!item.Checked) continue;
				selected.Add(item.SubItems[3].Text);
			}
			string[] t = new string[selected.Count];
			for (int i = 0; i < t.Length; i++) {
				t[i] = ((string)selected[i]);
			}
			this.m_SelTermFilter = t;
			this.FireFilterChecked();
		}
		#endregion

		/// <summary>
		/// Reuses the filter notification. Listeners can read the picked time through GetTimeCiara.
		/// </summary>
		private void btnCiara_Click(object sender, System.EventArgs e) {
			this.FireFilterChecked();
		}

		public DateTime GetTimeCiara() {
			return timeCiara.Value;
		}

		/// <summary>
		/// Only hides or shows the list. The stored m_SelTermFilter is kept and is still returned
		/// by GetFilterChecked.
		/// </summary>
		public bool FilterVisible {
			get {
				return this.listTerminal.Visible;
			}
			set {
				listTerminal.Visible = value;
			}
		}

	}
}

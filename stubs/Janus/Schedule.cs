// Stand-in for the Janus Schedule control: a day/week/month calendar that draws its
// appointments (given one by one or bound to DataSource/DataMember) with System.Drawing,
// lets the user select them and raises the events the program handles; SchedulePrintDocument
// prints the same view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Janus.Windows.Schedule
{
	public enum ScheduleView { Day, WorkWeek, Week, Month, DayView, WorkWeekView, WeekView, MonthView }
	public enum Interval { Minutes, FiveMinutes, TenMinutes, QuarterHour, Half, Hour, Minutes_5, Minutes_6, Minutes_10, Minutes_15, Minutes_30, Minutes_60 }
	public enum ScheduleDayOfWeek { Default = 0, Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, WorkDays = 62, AllDays = 127 }
	public enum TimeFormat { Default, Time, FourDigits, TwentyFourHour, Time24, TwelveHour }
	public enum TimeHintOnAppointments { None, StartTime, StartTimeOnly, StartAndEndTime }
	public enum AllowAppointmentDrag { None, OnSingleClick, Always }
	public enum AddNewMode { Default, ContextMenu, None }
	public enum DayViewPrintMode { Full, Half, Preview }
	public enum HitTest { None, Background, Appointment, DayHeader, TimeNavigator, Day, TimeSlot, AllDayArea }
	public enum LayoutPages { OnePage, TwoPages }

	public class ScheduleFormatStyle
	{
		public Color BackColor { get; set; } = Color.Empty;
		public Color BackColorGradient { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Janus.Windows.GridEX.TriState FontBold { get; set; }
		public Font Font { get; set; }
	}

	public class ScheduleAppointmentOwner
	{
		public ScheduleAppointmentOwner() { }
		public ScheduleAppointmentOwner(object value, string text)
		{
			Value = value;
			Text = text;
		}
		public object Value { get; set; }
		public string Text { get; set; } = "";
		public object Tag { get; set; }
		public override string ToString()
		{
			return Text;
		}
	}

	public class ScheduleAppointment
	{
		internal Schedule owner;
		private bool selected;

		public ScheduleAppointment() { }
		public ScheduleAppointment(DateTime startTime, DateTime endTime)
		{
			StartTime = startTime;
			EndTime = endTime;
		}
		public ScheduleAppointment(DateTime startTime, DateTime endTime, string text) : this(startTime, endTime)
		{
			Text = text ?? "";
		}
		public ScheduleAppointment(DateTime startTime, TimeSpan duration, string text) : this(startTime, startTime + duration, text) { }

		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public TimeSpan Duration
		{
			get { return EndTime - StartTime; }
			set { EndTime = StartTime + value; }
		}
		public string Text { get; set; } = "";
		public string Description { get; set; } = "";
		public object Tag { get; set; }
		public object Owner { get; set; }
		public object DataRow { get; internal set; }
		/// <summary>
		/// AllDayEvent is only stored in this stub: such an appointment is drawn like any other at
		/// its start time, whereas Janus shows all-day appointments in a separate all-day area;
		/// ShowAllDayArea is likewise unused here.
		/// </summary>
		public bool AllDayEvent { get; set; }
		public int ImageIndex { get; set; } = -1;
		public int ImageIndex1 { get; set; } = -1;
		public int ImageIndex2 { get; set; } = -1;
		public Color BorderColor { get; set; } = Color.Empty;
		public ScheduleFormatStyle FormatStyle { get; set; } = new ScheduleFormatStyle();
		public bool Selected
		{
			get { return selected; }
			set
			{
				if (selected == value)
					return;
				selected = value;
				if (owner != null)
					owner.OnSelectionChanged();
			}
		}
		internal bool SelectedRaw
		{
			set { selected = value; }
		}
	}

	public class ScheduleAppointmentCollection : IEnumerable
	{
		private readonly List<ScheduleAppointment> list = new List<ScheduleAppointment>();
		private readonly Schedule schedule;

		internal ScheduleAppointmentCollection(Schedule schedule)
		{
			this.schedule = schedule;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public ScheduleAppointment this[int index]
		{
			get { return list[index]; }
		}

		public ScheduleAppointment Add(ScheduleAppointment a)
		{
			a.owner = schedule;
			list.Add(a);
			schedule.Invalidate();
			return a;
		}

		public ScheduleAppointment Add(DateTime start, DateTime end, string text)
		{
			return Add(new ScheduleAppointment(start, end, text));
		}

		// pri naviazani na data sa zmaze aj riadok udalosti
		public void Remove(ScheduleAppointment a)
		{
			if (list.Remove(a))
			{
				a.owner = null;
				System.Data.DataRowView drv = a.DataRow as System.Data.DataRowView;
				if (drv != null && drv.Row.RowState != System.Data.DataRowState.Deleted && drv.Row.RowState != System.Data.DataRowState.Detached)
					drv.Row.Delete();
				schedule.Invalidate();
				if (a.Selected)
					schedule.OnSelectionChanged();
			}
		}

		public void RemoveAt(int index)
		{
			Remove(list[index]);
		}

		public bool Contains(ScheduleAppointment a)
		{
			return list.Contains(a);
		}

		public void Clear()
		{
			list.Clear();
			schedule.Invalidate();
		}

		internal List<ScheduleAppointment> Zoznam
		{
			get { return list; }
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}

	public class ScheduleAppointmentOwnerCollection : IEnumerable
	{
		private readonly List<ScheduleAppointmentOwner> list = new List<ScheduleAppointmentOwner>();

		public int Count
		{
			get { return list.Count; }
		}

		public ScheduleAppointmentOwner this[int index]
		{
			get { return list[index]; }
		}

		public ScheduleAppointmentOwner Add(ScheduleAppointmentOwner o)
		{
			list.Add(o);
			return o;
		}

		public ScheduleAppointmentOwner Add(object value, string text)
		{
			return Add(new ScheduleAppointmentOwner(value, text));
		}

		public void Clear()
		{
			list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public class DateRange
	{
		public DateRange(DateTime start, DateTime end)
		{
			Start = start;
			End = end;
		}
		public DateTime Start { get; private set; }
		public DateTime End { get; private set; }
	}

	// zobrazene dni; pridanie dna zobrazi jeho tyzden
	public class DateCollection : IEnumerable
	{
		private readonly Schedule schedule;
		private readonly DateTime[] dni;

		internal DateCollection(Schedule schedule, DateTime[] dni)
		{
			this.schedule = schedule;
			this.dni = dni;
		}

		public int Count
		{
			get { return dni.Length; }
		}

		public DateTime this[int index]
		{
			get { return dni[index]; }
		}

		public void Add(DateTime d)
		{
			if (Array.IndexOf(dni, d.Date) < 0)
				schedule.Date = d;
		}

		/// <summary>
		/// Dates are not collected one by one in this stub: AddRange moves Date to its first
		/// element only and drops the rest, and Clear leaves the shown days as they are, so the
		/// collection always mirrors the current view, while the Janus Dates collection keeps each
		/// date given and can show days that are not adjacent.
		/// </summary>
		public void AddRange(DateTime[] d)
		{
			if (d != null && d.Length > 0)
				Add(d[0]);
		}

		public void Clear()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return dni.GetEnumerator();
		}
	}

	public class SelectedAppointmentCollection : IEnumerable
	{
		private readonly ScheduleAppointment[] list;

		internal SelectedAppointmentCollection(ScheduleAppointment[] list)
		{
			this.list = list;
		}

		public int Count
		{
			get { return list.Length; }
		}

		public ScheduleAppointment this[int index]
		{
			get { return list[index]; }
		}

		public bool Contains(ScheduleAppointment a)
		{
			return Array.IndexOf(list, a) >= 0;
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);
	public class AppointmentEventArgs : EventArgs
	{
		public AppointmentEventArgs(ScheduleAppointment appointment)
		{
			Appointment = appointment;
		}
		public ScheduleAppointment Appointment { get; private set; }
	}

	public class Schedule : Control, ISupportInitialize
	{
		private ScheduleView view = ScheduleView.WorkWeek;
		private DateTime date = DateTime.Today;
		private Interval interval = Interval.Half;
		private object dataSource;
		private string dataMember = "";
		private readonly List<KeyValuePair<RectangleF, ScheduleAppointment>> kreslene = new List<KeyValuePair<RectangleF, ScheduleAppointment>>();
		private RectangleF oblast;
		private int zaciatokMin;
		private int koniecMin;
		private const int Hlavicka = 22;
		private const int CasSirka = 48;

		public Schedule()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Appointments = new ScheduleAppointmentCollection(this);
			Size = new Size(400, 300);
		}

		public event EventHandler SelectedAppointmentsChanged;
		public event AppointmentEventHandler AppointmentDoubleClick;
		public event EventHandler ViewChanged;
		public event EventHandler IntervalChanged;
		public event EventHandler DatesChanged;

		public ScheduleAppointmentCollection Appointments { get; private set; }
		/// <summary>
		/// Owners, MultiOwner, AllowAppointmentDrag, TimeFormat, ShowMinutesInTimeNavigator,
		/// DayNavigationButtons, VerticalScrollPosition, MinDate, MaxDate and
		/// AlternatingHourBackgroundStyle are only stored and used nowhere in drawing, input or
		/// navigation here; times are always written as H:mm. The Janus control groups appointments
		/// by owner, lets them be dragged, scrolls, formats times and keeps navigation within
		/// MinDate and MaxDate.
		/// </summary>
		public ScheduleAppointmentOwnerCollection Owners { get; } = new ScheduleAppointmentOwnerCollection();
		public ScheduleDayOfWeek FirstDayOfWeek { get; set; } = ScheduleDayOfWeek.Monday;
		/// <summary>
		/// WorkWeek is ignored in this stub: the work-week view in Dni always keeps Monday to
		/// Friday and KresliDni shades every day but Saturday and Sunday, while Janus takes the
		/// work days from these flags.
		/// </summary>
		public ScheduleDayOfWeek WorkWeek { get; set; } = ScheduleDayOfWeek.Default;
		public TimeFormat TimeFormat { get; set; }
		public TimeHintOnAppointments ShowTimeHintOnAppointments { get; set; }
		public AllowAppointmentDrag AllowAppointmentDrag { get; set; }
		public AddNewMode AddNewMode { get; set; }
		public bool AllowEdit { get; set; }
		public bool AllowDelete { get; set; }
		public bool MultiOwner { get; set; }
		public bool ShowAllDayArea { get; set; }
		public bool ShowMinutesInTimeNavigator { get; set; }
		public bool DayNavigationButtons { get; set; }
		public string CustomDateFormat { get; set; } = "";
		public int VerticalScrollPosition { get; set; }
		public TimeSpan WorkStartTime { get; set; } = new TimeSpan(7, 0, 0);
		public TimeSpan WorkEndTime { get; set; } = new TimeSpan(17, 0, 0);
		public DateTime MinDate { get; set; } = DateTime.MinValue;
		public DateTime MaxDate { get; set; } = DateTime.MaxValue;
		public ImageList ImageList { get; set; }
		public ScheduleFormatStyle AlternatingHourBackgroundStyle { get; } = new ScheduleFormatStyle();
		private string textMember = "", startTimeMember = "", endTimeMember = "", descriptionMember = "";
		private IBindingList sledovany;

		public string TextMember
		{
			get { return textMember; }
			set { textMember = value ?? ""; NacitajData(); }
		}
		public string StartTimeMember
		{
			get { return startTimeMember; }
			set { startTimeMember = value ?? ""; NacitajData(); }
		}
		public string EndTimeMember
		{
			get { return endTimeMember; }
			set { endTimeMember = value ?? ""; NacitajData(); }
		}
		public string DescriptionMember
		{
			get { return descriptionMember; }
			set { descriptionMember = value ?? ""; NacitajData(); }
		}

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				NacitajData();
			}
		}

		public string DataMember
		{
			get { return dataMember; }
			set
			{
				dataMember = value ?? "";
				NacitajData();
			}
		}

		public ScheduleView View
		{
			get { return view; }
			set
			{
				view = value;
				Invalidate();
				ViewChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public Interval Interval
		{
			get { return interval; }
			set
			{
				interval = value;
				Invalidate();
				IntervalChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public DateTime Date
		{
			get { return date; }
			set
			{
				date = value.Date;
				Invalidate();
				DatesChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		// zobrazene dni
		public DateCollection Dates
		{
			get { return new DateCollection(this, Dni()); }
		}

		public DateRange SelectedDays
		{
			get
			{
				DateTime[] d = Dni();
				if (Normal(view) == ScheduleView.Day || d.Length == 0)
					return new DateRange(date, date.AddDays(1));
				return new DateRange(d[0], d[d.Length - 1].AddDays(1));
			}
		}

		public ScheduleAppointment[] SelectedAppointmentsArray
		{
			get { return Appointments.Zoznam.FindAll(a => a.Selected).ToArray(); }
		}

		public SelectedAppointmentCollection SelectedAppointments
		{
			get { return new SelectedAppointmentCollection(SelectedAppointmentsArray); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void OnSelectionChanged()
		{
			Invalidate();
			SelectedAppointmentsChanged?.Invoke(this, EventArgs.Empty);
		}

		private void NacitajData()
		{
			IList list = null;
			if (dataSource != null)
			{
				list = Janus.Windows.GridEX.Hodnoty.ZoznamZdroja(dataSource, dataMember);
			}
			if (sledovany != null)
				sledovany.ListChanged -= Zoznam_ListChanged;
			sledovany = list as IBindingList;
			if (sledovany != null)
				sledovany.ListChanged += Zoznam_ListChanged;
			if (list == null || StartTimeMember == "")
				return;
			// vybrane udalosti zostanu vybrane aj po nacitani
			List<object> vybrane = new List<object>();
			foreach (ScheduleAppointment x in Appointments.Zoznam)
				if (x.Selected && x.DataRow != null)
					vybrane.Add(x.DataRow is System.Data.DataRowView ? ((System.Data.DataRowView)x.DataRow).Row : x.DataRow);
			Appointments.Zoznam.Clear();
			Invalidate();
			foreach (object o in list)
			{
				ScheduleAppointment a = Udalost(o);
				if (a == null)
					continue;
				a.SelectedRaw = vybrane.Contains(Riadok(o));
				Appointments.Zoznam.Add(a);
			}
		}

		// udalost datoveho riadku (null, ak nema zaciatok)
		private ScheduleAppointment Udalost(object o)
		{
			object s = Citaj(o, StartTimeMember);
			object k = Citaj(o, EndTimeMember);
			if (!(s is DateTime))
				return null;
			DateTime start = (DateTime)s;
			DateTime end = k is DateTime ? (DateTime)k : start.AddMinutes(30);
			ScheduleAppointment a = new ScheduleAppointment(start, end, Convert.ToString(Citaj(o, TextMember)));
			a.Description = Convert.ToString(Citaj(o, DescriptionMember));
			a.DataRow = o;
			a.owner = this;
			return a;
		}

		private static object Riadok(object o)
		{
			return o is System.Data.DataRowView ? ((System.Data.DataRowView)o).Row : o;
		}

		// zmena jedneho riadku zmeni len jeho udalost; popis, kategoria a vyber ostatnych ostanu
		private void ZmenaRiadku(IList list, ListChangedEventArgs e)
		{
			if (StartTimeMember == "")
				return;
			HashSet<object> riadky = new HashSet<object>();
			foreach (object o in list)
				riadky.Add(Riadok(o));
			Appointments.Zoznam.RemoveAll(x => x.DataRow != null && !riadky.Contains(Riadok(x.DataRow)));
			if (e.ListChangedType != ListChangedType.ItemDeleted && e.NewIndex >= 0 && e.NewIndex < list.Count)
			{
				object o = list[e.NewIndex];
				ScheduleAppointment nova = Udalost(o);
				ScheduleAppointment a = Appointments.Zoznam.Find(x => x.DataRow != null && Riadok(x.DataRow) == Riadok(o));
				if (a == null && nova != null)
					Appointments.Zoznam.Add(nova);
				else if (a != null && nova == null)
					Appointments.Zoznam.Remove(a);
				else if (a != null)
				{
					a.StartTime = nova.StartTime;
					a.EndTime = nova.EndTime;
					a.Text = nova.Text;
					if (DescriptionMember != "")
						a.Description = nova.Description;
					a.DataRow = o;
				}
			}
			Invalidate();
		}

		private bool nacitavam;

		protected override void Dispose(bool disposing)
		{
			if (disposing && sledovany != null)
			{
				sledovany.ListChanged -= Zoznam_ListChanged;
				sledovany = null;
			}
			base.Dispose(disposing);
		}

		private void Zoznam_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (nacitavam)
				return;
			nacitavam = true;
			try
			{
				if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged
					|| e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemMoved)
					ZmenaRiadku((IList)sender, e);
				else
					NacitajData();
			}
			finally
			{
				nacitavam = false;
			}
		}

		private static object Citaj(object o, string member)
		{
			if (string.IsNullOrEmpty(member))
				return null;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(o).Find(member, true);
			return pd != null ? pd.GetValue(o) : null;
		}

		public void MoveNext()
		{
			Date = date.AddDays(Krok());
		}

		public void MovePrevious()
		{
			Date = date.AddDays(-Krok());
		}

		private int Krok()
		{
			switch (Normal(view))
			{
				case ScheduleView.Day:
					return 1;
				case ScheduleView.Month:
					// Month steps are a fixed 28 days here, so MoveNext from 1 January sets 29
					// January and shows January again, rather than moving to the next month as the
					// Janus control does.
					return 28;
			}
			return 7;
		}

		private static ScheduleView Normal(ScheduleView v)
		{
			switch (v)
			{
				case ScheduleView.DayView:
					return ScheduleView.Day;
				case ScheduleView.WorkWeekView:
					return ScheduleView.WorkWeek;
				case ScheduleView.WeekView:
					return ScheduleView.Week;
				case ScheduleView.MonthView:
					return ScheduleView.Month;
			}
			return v;
		}

		private int Minut()
		{
			switch (interval)
			{
				case Interval.Minutes:
					return 1;
				case Interval.FiveMinutes:
				case Interval.Minutes_5:
					return 5;
				case Interval.Minutes_6:
					return 6;
				case Interval.TenMinutes:
				case Interval.Minutes_10:
					return 10;
				case Interval.QuarterHour:
				case Interval.Minutes_15:
					return 15;
				case Interval.Hour:
				case Interval.Minutes_60:
					return 60;
			}
			return 30;
		}

		private DateTime ZaciatokTyzdna(DateTime d)
		{
			// Any FirstDayOfWeek other than Sunday starts the week on Monday in this stub, e.g.
			// Saturday also gives Monday, while Janus can start the week on any day. With Monday
			// first, a Sunday date has diff (0 - 1 + 7) % 7 = 6 and goes back to the Monday
			// before.
			DayOfWeek prvy = FirstDayOfWeek == ScheduleDayOfWeek.Sunday ? DayOfWeek.Sunday : DayOfWeek.Monday;
			int diff = ((int)d.DayOfWeek - (int)prvy + 7) % 7;
			return d.AddDays(-diff);
		}

		private DateTime[] Dni()
		{
			List<DateTime> l = new List<DateTime>();
			switch (Normal(view))
			{
				case ScheduleView.Day:
					l.Add(date);
					break;
				case ScheduleView.WorkWeek:
					DateTime z = ZaciatokTyzdna(date);
					for (int i = 0; i < 7; i++)
					{
						DateTime d = z.AddDays(i);
						if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
							l.Add(d);
					}
					break;
				case ScheduleView.Week:
					DateTime w = ZaciatokTyzdna(date);
					for (int i = 0; i < 7; i++)
						l.Add(w.AddDays(i));
					break;
				default:
					DateTime m = ZaciatokTyzdna(new DateTime(date.Year, date.Month, 1));
					// The month grid always has five weeks, 35 days, so a sixth week is cut off: a
					// 31-day month whose 1st falls on a Saturday, with Monday first, starts 5
					// cells in, puts day 31 at index 35 and leaves it out, while the Janus month
					// view shows every day of the month.
					for (int i = 0; i < 35; i++)
						l.Add(m.AddDays(i));
					break;
			}
			return l.ToArray();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Kresli(e.Graphics, ClientRectangle, Font);
		}

		// nakresli aktualny pohlad do obdlznika (obrazovka aj tlac)
		internal void Kresli(Graphics g, Rectangle r, Font font)
		{
			kreslene.Clear();
			g.FillRectangle(SystemBrushes.Window, r);
			DateTime[] dni = Dni();
			if (Normal(view) == ScheduleView.Month)
				KresliMesiac(g, r, font, dni);
			else
				KresliDni(g, r, font, dni);
		}

		private string Cas(DateTime t)
		{
			return t.ToString("H:mm");
		}

		private void KresliDni(Graphics g, Rectangle r, Font font, DateTime[] dni)
		{
			int krok = Minut();
			// rozsah hodin: pracovny cas rozsireny o zobrazene udalosti
			int od = (int)WorkStartTime.TotalMinutes, po = (int)WorkEndTime.TotalMinutes;
			foreach (ScheduleAppointment a in Appointments.Zoznam)
			{
				if (Array.IndexOf(dni, a.StartTime.Date) < 0)
					continue;
				od = Math.Min(od, (int)a.StartTime.TimeOfDay.TotalMinutes);
				int k = a.EndTime.Date > a.StartTime.Date ? 24 * 60 : (int)a.EndTime.TimeOfDay.TotalMinutes;
				po = Math.Max(po, k);
			}
			od = od / 60 * 60;
			po = Math.Min(24 * 60, (po + 59) / 60 * 60);
			zaciatokMin = od;
			koniecMin = po;
			int sloty = Math.Max(1, (po - od) / krok);
			float vyska = Math.Max(1f, (r.Height - Hlavicka) / (float)sloty);
			float sirka = (r.Width - CasSirka) / (float)Math.Max(1, dni.Length);
			oblast = new RectangleF(r.X + CasSirka, r.Y + Hlavicka, sirka * dni.Length, vyska * sloty);
			using (Pen ciara = new Pen(Color.FromArgb(220, 220, 220)))
			using (Brush praca = new SolidBrush(Color.FromArgb(255, 255, 225)))
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
			{
				for (int i = 0; i < dni.Length; i++)
				{
					RectangleF h = new RectangleF(oblast.X + i * sirka, r.Y, sirka, Hlavicka);
					g.FillRectangle(SystemBrushes.Control, h);
					g.DrawRectangle(SystemPens.ControlDark, h.X, h.Y, h.Width, h.Height);
					string txt = dni[i].ToString(CustomDateFormat != "" ? CustomDateFormat : "ddd d.M.");
					g.DrawString(txt, font, SystemBrushes.ControlText, h, sf);
					float ys = oblast.Y + ((int)WorkStartTime.TotalMinutes - od) / (float)krok * vyska;
					float ye = oblast.Y + ((int)WorkEndTime.TotalMinutes - od) / (float)krok * vyska;
					if (dni[i].DayOfWeek != DayOfWeek.Saturday && dni[i].DayOfWeek != DayOfWeek.Sunday)
						g.FillRectangle(praca, h.X, Math.Max(ys, oblast.Y), sirka, Math.Max(0, Math.Min(ye, oblast.Bottom) - Math.Max(ys, oblast.Y)));
					g.DrawLine(ciara, h.X, oblast.Y, h.X, oblast.Bottom);
				}
				for (int s = 0; s <= sloty; s++)
				{
					int min = od + s * krok;
					float y = oblast.Y + s * vyska;
					if (min % 60 == 0)
					{
						g.DrawLine(SystemPens.ControlDark, r.X, y, oblast.Right, y);
						if (s < sloty)
							g.DrawString((min / 60) + ":00", font, SystemBrushes.ControlText, r.X + 2, y + 1);
					}
					else if (vyska >= 3)
						g.DrawLine(ciara, oblast.X, y, oblast.Right, y);
				}
			}
			for (int i = 0; i < dni.Length; i++)
			{
				List<ScheduleAppointment> den = Appointments.Zoznam.FindAll(a => a.StartTime.Date == dni[i]);
				den.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
				// prekryvajuce sa udalosti idu do stlpcov vedla seba
				List<DateTime> konce = new List<DateTime>();
				Dictionary<ScheduleAppointment, int> stlpec = new Dictionary<ScheduleAppointment, int>();
				foreach (ScheduleAppointment a in den)
				{
					int c = konce.FindIndex(k => k <= a.StartTime);
					if (c < 0)
					{
						konce.Add(a.EndTime);
						c = konce.Count - 1;
					}
					else
						konce[c] = a.EndTime;
					stlpec[a] = c;
				}
				float w = sirka / Math.Max(1, konce.Count);
				foreach (ScheduleAppointment a in den)
				{
					float y1 = oblast.Y + ((float)a.StartTime.TimeOfDay.TotalMinutes - od) / krok * vyska;
					float endMin = a.EndTime.Date > a.StartTime.Date ? 24 * 60 : (float)a.EndTime.TimeOfDay.TotalMinutes;
					float y2 = oblast.Y + (endMin - od) / krok * vyska;
					RectangleF ar = new RectangleF(oblast.X + i * sirka + stlpec[a] * w + 2, y1, w - 4, Math.Max(font.Height, y2 - y1));
					KresliUdalost(g, ar, font, a, true);
				}
			}
		}

		private void KresliMesiac(Graphics g, Rectangle r, Font font, DateTime[] dni)
		{
			float sirka = r.Width / 7f;
			float vyska = (r.Height - Hlavicka) / 5f;
			oblast = new RectangleF(r.X, r.Y + Hlavicka, r.Width, vyska * 5);
			for (int i = 0; i < 7; i++)
			{
				RectangleF h = new RectangleF(r.X + i * sirka, r.Y, sirka, Hlavicka);
				g.FillRectangle(SystemBrushes.Control, h);
				g.DrawString(dni[i].ToString("dddd"), font, SystemBrushes.ControlText, h.X + 2, h.Y + 3);
			}
			for (int i = 0; i < dni.Length; i++)
			{
				RectangleF c = new RectangleF(r.X + (i % 7) * sirka, oblast.Y + (i / 7) * vyska, sirka, vyska);
				if (dni[i].Month != date.Month)
					g.FillRectangle(SystemBrushes.ControlLight, c);
				g.DrawRectangle(SystemPens.ControlDark, c.X, c.Y, c.Width, c.Height);
				g.DrawString(dni[i].Day.ToString(), font, SystemBrushes.ControlText, c.X + 2, c.Y + 1);
				float y = c.Y + font.Height + 2;
				List<ScheduleAppointment> den = Appointments.Zoznam.FindAll(a => a.StartTime.Date == dni[i]);
				den.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
				foreach (ScheduleAppointment a in den)
				{
					if (y + font.Height > c.Bottom)
						break;
					KresliUdalost(g, new RectangleF(c.X + 2, y, c.Width - 4, font.Height + 1), font, a, false);
					y += font.Height + 2;
				}
			}
		}

		private void KresliUdalost(Graphics g, RectangleF ar, Font font, ScheduleAppointment a, bool cas)
		{
			Color back = a.FormatStyle != null && !a.FormatStyle.BackColor.IsEmpty ? a.FormatStyle.BackColor : Color.FromArgb(210, 225, 250);
			Color fore = a.FormatStyle != null && !a.FormatStyle.ForeColor.IsEmpty ? a.FormatStyle.ForeColor : Color.Black;
			using (Brush b = new SolidBrush(back))
				g.FillRectangle(b, ar);
			Color border = a.Selected ? SystemColors.Highlight : (a.BorderColor.IsEmpty ? Color.SteelBlue : a.BorderColor);
			using (Pen p = new Pen(border, a.Selected ? 2 : 1))
				g.DrawRectangle(p, ar.X, ar.Y, ar.Width, ar.Height);
			RectangleF cela = ar;
			int ikona = a.ImageIndex2 >= 0 ? a.ImageIndex2 : (a.ImageIndex1 >= 0 ? a.ImageIndex1 : a.ImageIndex);
			if (ImageList != null && ikona >= 0 && ikona < ImageList.Images.Count && ar.Height >= 12)
			{
				g.DrawImage(ImageList.Images[ikona], ar.X + 2, ar.Y + 2, 12, 12);
				ar = new RectangleF(ar.X + 15, ar.Y, Math.Max(0, ar.Width - 15), ar.Height);
			}
			string txt = a.Text;
			if (ShowTimeHintOnAppointments == TimeHintOnAppointments.StartTime || ShowTimeHintOnAppointments == TimeHintOnAppointments.StartAndEndTime || !cas)
				txt = Cas(a.StartTime) + (ShowTimeHintOnAppointments == TimeHintOnAppointments.StartAndEndTime ? "-" + Cas(a.EndTime) : "") + " " + txt;
			else if (ShowTimeHintOnAppointments == TimeHintOnAppointments.StartTimeOnly)
				txt = Cas(a.StartTime) + " " + txt;
			using (Brush fb = new SolidBrush(fore))
			using (StringFormat sf = new StringFormat { Trimming = StringTrimming.EllipsisCharacter })
				g.DrawString(txt, font, fb, ar, sf);
			kreslene.Add(new KeyValuePair<RectangleF, ScheduleAppointment>(cela, a));
		}

		public ScheduleAppointment GetAppointmentAt(int x, int y)
		{
			for (int i = kreslene.Count - 1; i >= 0; i--)
				if (kreslene[i].Key.Contains(x, y))
					return kreslene[i].Value;
			return null;
		}

		public ScheduleAppointment GetAppointmentAt(Point p)
		{
			return GetAppointmentAt(p.X, p.Y);
		}

		public HitTest HitTest(Point p)
		{
			return HitTest(p.X, p.Y);
		}

		public DateTime GetDateAt(Point p)
		{
			return GetDateAt(p.X, p.Y);
		}

		public TimeSpan GetTimeAt(Point p)
		{
			return GetTimeAt(p.X, p.Y).TimeOfDay;
		}

		/// <summary>
		/// Only Appointment, DayHeader, TimeNavigator and Background come back from this stub, the
		/// last also for any day cell or time slot; Janus also reports Day, TimeSlot and
		/// AllDayArea.
		/// </summary>
		public HitTest HitTest(int x, int y)
		{
			if (GetAppointmentAt(x, y) != null)
				return Janus.Windows.Schedule.HitTest.Appointment;
			if (y < Hlavicka)
				return Janus.Windows.Schedule.HitTest.DayHeader;
			if (Normal(view) != ScheduleView.Month && x < CasSirka)
				return Janus.Windows.Schedule.HitTest.TimeNavigator;
			return Janus.Windows.Schedule.HitTest.Background;
		}

		public DateTime GetDateAt(int x, int y)
		{
			DateTime[] dni = Dni();
			if (Normal(view) == ScheduleView.Month)
			{
				int c = (int)((x - oblast.X) / Math.Max(1f, oblast.Width / 7f));
				int r = (int)((y - oblast.Y) / Math.Max(1f, oblast.Height / 5f));
				int i = Math.Max(0, Math.Min(dni.Length - 1, r * 7 + c));
				return dni[i];
			}
			int d = (int)((x - oblast.X) / Math.Max(1f, oblast.Width / dni.Length));
			return dni[Math.Max(0, Math.Min(dni.Length - 1, d))];
		}

		public DateTime GetTimeAt(int x, int y)
		{
			DateTime d = GetDateAt(x, y);
			if (Normal(view) == ScheduleView.Month || oblast.Height <= 0)
				return d;
			int krok = Minut();
			float min = zaciatokMin + (y - oblast.Y) / oblast.Height * (koniecMin - zaciatokMin);
			int m = Math.Max(0, Math.Min(24 * 60 - krok, (int)min / krok * krok));
			return d.AddMinutes(m);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button != MouseButtons.Left)
				return;
			ScheduleAppointment a = GetAppointmentAt(e.X, e.Y);
			bool zmena = false;
			foreach (ScheduleAppointment x in Appointments.Zoznam)
			{
				bool sel = x == a || (x.Selected && (ModifierKeys & Keys.Control) != 0);
				if (x.Selected != sel)
				{
					x.SelectedRaw = sel;
					zmena = true;
				}
			}
			if (a == null && Normal(view) != ScheduleView.Month)
				date = GetDateAt(e.X, e.Y);
			if (zmena)
				OnSelectionChanged();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			ScheduleAppointment a = GetAppointmentAt(e.X, e.Y);
			if (a != null)
				AppointmentDoubleClick?.Invoke(this, new AppointmentEventArgs(a));
			else if (AddNewMode == AddNewMode.Default && AllowEdit)
			{
				DateTime t = GetTimeAt(e.X, e.Y);
				AppointmentDoubleClick?.Invoke(this, new AppointmentEventArgs(new ScheduleAppointment(t, t.AddMinutes(Minut()))));
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Delete && AllowDelete)
			{
				foreach (ScheduleAppointment a in SelectedAppointmentsArray)
					Appointments.Remove(a);
				e.Handled = true;
			}
		}
	}

	public class SchedulePrintDocument : PrintDocument
	{
		public Schedule Schedule { get; set; }
		public DayViewPrintMode DayViewPrintMode { get; set; }
		public Font HeaderFont { get; set; } = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
		public Font FooterFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
		public Font DayFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
		public Font WeekFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
		public Font MonthFont { get; set; } = new Font(FontFamily.GenericSansSerif, 7f);
		public Font DateHeadingsFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
		public string HeaderLeft { get; set; } = "";
		public string HeaderCenter { get; set; } = "";
		public string HeaderRight { get; set; } = "";
		public string FooterLeft { get; set; } = "";
		public string FooterCenter { get; set; } = "";
		public string FooterRight { get; set; } = "";
		public bool GrayShading { get; set; }
		public bool CompressWeekEnds { get; set; }
		public LayoutPages LayoutPages { get; set; } = LayoutPages.OnePage;
		public TimeSpan StartTime { get; set; } = new TimeSpan(7, 0, 0);
		public TimeSpan EndTime { get; set; } = new TimeSpan(17, 0, 0);

		/// <summary>
		/// Printing here always fits on one page and draws the current view with DayFont;
		/// DayViewPrintMode, LayoutPages, StartTime, EndTime, GrayShading, CompressWeekEnds,
		/// WeekFont, MonthFont and DateHeadingsFont are not used, while the Janus document lays out
		/// its pages and hours from them.
		/// </summary>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Rectangle m = e.MarginBounds;
			Graphics g = e.Graphics;
			int hh = HeaderFont.Height + 4, fh = FooterFont.Height + 4;
			Hlavicka(g, HeaderFont, new Rectangle(m.X, m.Y, m.Width, hh), HeaderLeft, HeaderCenter, HeaderRight);
			Hlavicka(g, FooterFont, new Rectangle(m.X, m.Bottom - fh, m.Width, fh), FooterLeft, FooterCenter, FooterRight);
			if (Schedule != null)
			{
				Font f = DayFont;
				Schedule.Kresli(g, new Rectangle(m.X, m.Y + hh, m.Width, m.Height - hh - fh), f);
				Schedule.Invalidate();
			}
			e.HasMorePages = false;
		}

		private static void Hlavicka(Graphics g, Font f, Rectangle r, string l, string c, string p)
		{
			using (StringFormat sf = new StringFormat())
			{
				sf.Alignment = StringAlignment.Near;
				g.DrawString(l ?? "", f, Brushes.Black, r, sf);
				sf.Alignment = StringAlignment.Center;
				g.DrawString(c ?? "", f, Brushes.Black, r, sf);
				sf.Alignment = StringAlignment.Far;
				g.DrawString(p ?? "", f, Brushes.Black, r, sf);
			}
		}
	}
}

namespace Janus.Windows.Schedule.Calendar
{
	// menny priestor kalendara (program ho iba importuje)
	internal static class CalendarInfo
	{
	}
}

// Stand-in for the Janus CalendarCombo control: a date (or time) picker that can also hold no
// date, built on the Windows Forms DateTimePicker.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public enum DateFormat { Short, Long, Time, ShortTime, Custom, DateTime }

	[DefaultEvent("ValueChanged")]
	[DefaultBindingProperty("BindableValue")]
	public class CalendarCombo : UserControl, ISupportInitialize
	{
		private readonly DateTimePicker picker = new DateTimePicker();
		private bool isNull;
		private DateFormat dateFormat = DateFormat.Short;
		private string customFormat = "";
		private bool readOnly;
		private int tichy;

		public CalendarCombo()
		{
			picker.Dock = DockStyle.Fill;
			picker.Format = DateTimePickerFormat.Short;
			picker.ValueChanged += Picker_ValueChanged;
			picker.KeyDown += Picker_KeyDown;
			picker.DropDown += (s, e) => { if (readOnly) SendKeys.Send("{ESC}"); };
			picker.TextChanged += (s, e) => OnTextChanged(e);
			Controls.Add(picker);
			Size = new Size(120, 20);
		}

		public event EventHandler ValueChanged;
		public event EventHandler BindableValueChanged;
		public event EventHandler TodayButtonClick;
		public event EventHandler NoneButtonClick;

		/// <summary>
		/// This MonthCalendar is never shown or linked to the picker, so settings made on it do not
		/// reach the drop-down, unlike Janus, where it is the calendar that drops down.
		/// </summary>
		public MonthCalendar DropDownCalendar { get; } = new MonthCalendar();
		public MonthCalendar MonthCalendar
		{
			get { return DropDownCalendar; }
		}
		/// <summary>
		/// This stub has no Today or None buttons, so these texts and ShowNullButton are never
		/// shown; F2 and Delete or Backspace stand in for the buttons in Picker_KeyDown and raise
		/// their events, whereas the Janus drop-down shows the buttons.
		/// </summary>
		public string TodayButtonText { get; set; } = "Dnes";
		public string NullButtonText { get; set; } = "Žiaden";
		public bool ShowNullButton { get; set; }
		public bool ShowTodayButton { get; set; } = true;
		public bool ShowDropDown { get; set; } = true;
		public int MinuteIncrement { get; set; } = 1;
		public bool ShowUpDown
		{
			get { return picker.ShowUpDown; }
			set { picker.ShowUpDown = value; }
		}
		public bool Nullable { get; set; } = true;
		public int DropDownColumns { get; set; } = 1;
		public int DropDownRows { get; set; } = 1;
		public object BackgroundStyle { get; set; }
		public object Style { get; set; }
		public Janus.Windows.GridEX.ButtonAppearance ButtonAppearance { get; set; }
		public Janus.Windows.GridEX.GridEXControlStyle ControlStyle { get; } = new Janus.Windows.GridEX.GridEXControlStyle();
		public Janus.Windows.GridEX.GridEXControlStyle VisualStyle { get; } = new Janus.Windows.GridEX.GridEXControlStyle();
		public Button ButtonDropDown { get; } = new Button();

		public bool IsPopupCalendarOpen
		{
			// Always false in this stub, even while the picker's calendar is dropped down, unlike
			// Janus, which reports the open popup.
			get { return false; }
		}

		public DateTime MinDate
		{
			get { return picker.MinDate; }
			set { picker.MinDate = value; }
		}

		public DateTime MaxDate
		{
			get { return picker.MaxDate; }
			set { picker.MaxDate = value; }
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				picker.Enabled = !value && Enabled;
			}
		}

		public DateFormat DateFormat
		{
			get { return dateFormat; }
			set
			{
				dateFormat = value;
				Zobraz();
			}
		}

		public string CustomFormat
		{
			get { return customFormat; }
			set
			{
				customFormat = value ?? "";
				Zobraz();
			}
		}

		[Browsable(false)]
		public bool IsNullDate
		{
			get { return isNull; }
			set
			{
				if (isNull == value)
					return;
				isNull = value;
				Zobraz();
				OnValueChanged(EventArgs.Empty);
			}
		}

		public DateTime Value
		{
			get { return picker.Value; }
			set
			{
				bool zmena = isNull || picker.Value != value;
				isNull = false;
				tichy++;
				try
				{
					if (value < picker.MinDate)
						value = picker.MinDate;
					if (value > picker.MaxDate)
						value = picker.MaxDate;
					picker.Value = value;
				}
				finally
				{
					tichy--;
				}
				Zobraz();
				if (zmena)
					OnValueChanged(EventArgs.Empty);
			}
		}

		// hodnota pre naviazanie na data: DBNull alebo null znamena ziaden datum
		[Bindable(true)]
		public object BindableValue
		{
			get
			{
				if (isNull)
					return DBNull.Value;
				return picker.Value;
			}
			set
			{
				if (value == null || value is DBNull)
					IsNullDate = true;
				else
					Value = Convert.ToDateTime(value);
			}
		}

		public override string Text
		{
			get { return isNull ? "" : picker.Text; }
			set
			{
				DateTime d;
				if (string.IsNullOrEmpty(value))
					IsNullDate = true;
				else if (DateTime.TryParse(value, out d))
					Value = d;
			}
		}

		public void ResetValue()
		{
			IsNullDate = true;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			ValueChanged?.Invoke(this, e);
			BindableValueChanged?.Invoke(this, e);
		}

		private void Zobraz()
		{
			if (isNull)
			{
				picker.Format = DateTimePickerFormat.Custom;
				picker.CustomFormat = " ";
				return;
			}
			switch (dateFormat)
			{
				case DateFormat.Long:
					picker.Format = DateTimePickerFormat.Long;
					break;
				case DateFormat.Time:
					picker.Format = DateTimePickerFormat.Time;
					break;
				case DateFormat.ShortTime:
					picker.Format = DateTimePickerFormat.Custom;
					picker.CustomFormat = "HH:mm";
					break;
				case DateFormat.DateTime:
					picker.Format = DateTimePickerFormat.Custom;
					picker.CustomFormat = "d.M.yyyy HH:mm";
					break;
				case DateFormat.Custom:
					picker.Format = DateTimePickerFormat.Custom;
					picker.CustomFormat = customFormat == "" ? "d.M.yyyy" : customFormat;
					break;
				default:
					picker.Format = DateTimePickerFormat.Short;
					break;
			}
			if (dateFormat == DateFormat.Time || dateFormat == DateFormat.ShortTime)
				picker.ShowUpDown = true;
		}

		private void Picker_ValueChanged(object sender, EventArgs e)
		{
			if (tichy > 0)
				return;
			if (isNull)
			{
				isNull = false;
				Zobraz();
			}
			OnValueChanged(EventArgs.Empty);
		}

		private void Picker_KeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
			if (e.Handled || readOnly)
				return;
			if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && Nullable)
			{
				IsNullDate = true;
				NoneButtonClick?.Invoke(this, EventArgs.Empty);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.F2 && ShowTodayButton)
			{
				Value = DateTime.Today;
				TodayButtonClick?.Invoke(this, EventArgs.Empty);
				e.Handled = true;
			}
			// zmena formatu (Zobraz) pod Mono znovu vytvori okno vyberu, ktore tak strati klavesnicu: vrati sa mu aj s prvou castou datumu
			if (e.Handled && !picker.Focused && picker.Focus())
				typeof(DateTimePicker).GetMethod("SelectNextPart", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.Invoke(picker, null);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			picker.Enabled = Enabled && !readOnly;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			picker.Focus();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			picker.Font = Font;
		}
	}
}

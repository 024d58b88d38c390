/*
 * Lets the user pick a start and end date and a start and end time, each of which may be left
 * empty, in one step of a wizard. The four Janus calendar combos are the working state, and four
 * static fields keep the last saved range between instances of the control. DateTime.MinValue in a
 * static field means no bound. The constructor loads the combos from the statics, and
 * SaveCheckBoxes writes them back. GetRozsahPopis builds a readable range text straight from the
 * combos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;

namespace agenda2
{
	/// <summary>
	/// ovládací element, ktorý realizuje první krok průvodce,
	/// v provodci výkazu prítomnosti.
	/// </summary>
	public class controlWizardPrichod : System.Windows.Forms.UserControl {

		private System.ComponentModel.Container components;
		private MainForm m_Form;

		/// <summary>
		/// Static, so a range saved by one instance is shown again by the next one; MinValue means
		/// the bound was left empty.
		/// </summary>
		public static DateTime datumOd = DateTime.MinValue;
		public static DateTime datumDo = DateTime.MinValue;
		public static DateTime casOd =   DateTime.MinValue;
		public static DateTime casDo =   DateTime.MinValue;

		private System.Windows.Forms.GroupBox groupDatum;
		private Janus.Windows.CalendarCombo.CalendarCombo calCasDo;
		private Janus.Windows.CalendarCombo.CalendarCombo calDatumDo;
		private System.Windows.Forms.Label labelDo;
		private System.Windows.Forms.Label labelOd;
		private Janus.Windows.CalendarCombo.CalendarCombo calCasOd;
		private Janus.Windows.CalendarCombo.CalendarCombo calDatumOd;


		/// <summary>
		/// Each combo gets a default value (today, or today at 8:00 for times) but starts in its
		/// null state, so the default only shows once the user leaves null. Saved static values
		/// then override this.
		/// </summary>
		public controlWizardPrichod(MainForm m_Form) {
			this.m_Form = m_Form;

			InitializeComponent();
			
			// datum od
			calDatumOd.Value = DateTime.Now.Date;
			calDatumOd.Nullable = true;
			calDatumOd.IsNullDate = true;
			calDatumOd.NullButtonText = "Bez začiatku";
			calDatumOd.TodayButtonText = "Odo dnes";
			calDatumOd.ShowNullButton = true;

			// datum do
			calDatumDo.Value = DateTime.Now.Date;
			calDatumDo.Nullable = true;
			calDatumDo.IsNullDate = true;
			calDatumDo.NullButtonText = "Bez konca";
			calDatumDo.TodayButtonText = "Do dnes";
			calDatumDo.ShowNullButton = true;

			// cas od
			calCasOd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);
			calCasOd.Nullable = true;
			calCasOd.IsNullDate = true;
			calCasOd.NullButtonText = "Bez začiatku";
			calCasOd.TodayButtonText = "Od teraz";
			calCasOd.ShowNullButton = true;

			// cas do
			calCasDo.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);
			calCasDo.Nullable = true;
			calCasDo.IsNullDate = true;
			calCasDo.NullButtonText = "Bez konca";
			calCasDo.TodayButtonText = "Do teraz";
			calCasDo.ShowNullButton = true;

			// A saved bound turns null off and puts the stored value into the combo.
			if (datumOd != DateTime.MinValue)
			{
				calDatumOd.IsNullDate = false;
				calDatumOd.Value = datumOd;
			}
			if (datumDo != DateTime.MinValue)
			{
				calDatumDo.IsNullDate = false;
				calDatumDo.Value = datumDo;
			}
			if (casOd != DateTime.MinValue)
			{
				calCasOd.IsNullDate = false;
				calCasOd.Value = casOd;
			}
			if (casDo != DateTime.MinValue)
			{
				calCasDo.IsNullDate = false;
				calCasDo.Value = casDo;
			}
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupDatum = new System.Windows.Forms.GroupBox();
			this.calCasDo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calDatumDo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelDo = new System.Windows.Forms.Label();
			this.labelOd = new System.Windows.Forms.Label();
			this.calCasOd = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calDatumOd = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.groupDatum.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupDatum
			// 
			this.groupDatum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupDatum.Controls.Add(this.calCasDo);
			this.groupDatum.Controls.Add(this.calDatumDo);
			this.groupDatum.Controls.Add(this.labelDo);
			this.groupDatum.Controls.Add(this.labelOd);
			this.groupDatum.Controls.Add(this.calCasOd);
			this.groupDatum.Controls.Add(this.calDatumOd);
			this.groupDatum.Location = new System.Drawing.Point(8, 8);
			this.groupDatum.Name = "groupDatum";
			this.groupDatum.Size = new System.Drawing.Size(487, 83);
			this.groupDatum.TabIndex = 4;
			this.groupDatum.TabStop = false;
			this.groupDatum.Text = "Časové ohraničenie";
			// 
			// calCasDo
			// 
			this.calCasDo.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;
			this.calCasDo.IsNullDate = true;
			this.calCasDo.Location = new System.Drawing.Point(196, 51);
			this.calCasDo.Name = "calCasDo";
			this.calCasDo.Nullable = true;
			this.calCasDo.NullButtonText = "Bez začiatku";
			this.calCasDo.ShowDropDown = false;
			this.calCasDo.Size = new System.Drawing.Size(84, 20);
			this.calCasDo.TabIndex = 8;
			this.calCasDo.TodayButtonText = "Dnes";
			// 
			// calDatumDo
			// 
			this.calDatumDo.Location = new System.Drawing.Point(66, 51);
			this.calDatumDo.Name = "calDatumDo";
			this.calDatumDo.Size = new System.Drawing.Size(109, 20);
			this.calDatumDo.TabIndex = 6;
			this.calDatumDo.TodayButtonText = "Dnes";
			this.calDatumDo.Value = new System.DateTime(2003, 6, 17, 0, 0, 0, 0);
			// 
			// labelDo
			// 
			this.labelDo.AutoSize = true;
			this.labelDo.Location = new System.Drawing.Point(26, 55);
			this.labelDo.Name = "labelDo";
			this.labelDo.Size = new System.Drawing.Size(24, 13);
			this.labelDo.TabIndex = 5;
			this.labelDo.Text = "Do:";
			// 
			// labelOd
			// 
			this.labelOd.AutoSize = true;
			this.labelOd.Location = new System.Drawing.Point(26, 27);
			this.labelOd.Name = "labelOd";
			this.labelOd.Size = new System.Drawing.Size(24, 13);
			this.labelOd.TabIndex = 4;
			this.labelOd.Text = "Od:";
			// 
			// calCasOd
			// 
			this.calCasOd.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;
			this.calCasOd.IsNullDate = true;
			this.calCasOd.Location = new System.Drawing.Point(196, 23);
			this.calCasOd.Name = "calCasOd";
			this.calCasOd.Nullable = true;
			this.calCasOd.NullButtonText = "Bez začiatku";
			this.calCasOd.ShowDropDown = false;
			this.calCasOd.Size = new System.Drawing.Size(84, 20);
			this.calCasOd.TabIndex = 4;
			this.calCasOd.TodayButtonText = "Dnes";
			// 
			// calDatumOd
			// 
			this.calDatumOd.Location = new System.Drawing.Point(66, 23);
			this.calDatumOd.Name = "calDatumOd";
			this.calDatumOd.Size = new System.Drawing.Size(109, 20);
			this.calDatumOd.TabIndex = 2;
			this.calDatumOd.TodayButtonText = "Dnes";
			this.calDatumOd.Value = new System.DateTime(2003, 6, 17, 0, 0, 0, 0);
			// 
			// controlWizardPrichod
			// 
			this.Controls.Add(this.groupDatum);
			this.Name = "controlWizardPrichod";
			this.Size = new System.Drawing.Size(504, 104);
			this.groupDatum.ResumeLayout(false);
			this.groupDatum.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Zobrazuje aj časové rozmedzie? To je dôležité, iba pre výkazy prítomnosti
		/// </summary>
		/// <param name="naozaj"></param>
		public void ZobrazovatAjCasy(bool naozaj) {
			// Only visibility changes; a hidden time combo that is not null still counts in
			// SaveCheckBoxes and GetRozsahPopis.
			calCasOd.Visible = naozaj;
			calCasDo.Visible = naozaj;
		}


		/// <summary>
		/// Copies the combos into the statics, null becoming MinValue. Time values are stored as
		/// full DateTime, with the date part the combo carries.
		/// </summary>
		public void SaveCheckBoxes() {

			// filter datumov
			if (calDatumOd.IsNullDate)
				datumOd = DateTime.MinValue;
			else
				datumOd = calDatumOd.Value;

			if (calDatumDo.IsNullDate)
				datumDo = DateTime.MinValue;
			else
				datumDo = calDatumDo.Value;

			// filter casov
			if (calCasOd.IsNullDate)
				casOd = DateTime.MinValue;
			else
				casOd = calCasOd.Value;
		
			if (calCasDo.IsNullDate)
				casDo = DateTime.MinValue;
			else
				casDo = calCasDo.Value;

		}

		/// <summary>
		/// Vráti slovný popis, ktorý popisuje rozsah dni pre výkaz. Používa sa na záhlavnom paneli výkazu.
		/// </summary>
		public string GetRozsahPopis() {
			// Example: from-date and from-time set, to-date null, to-time set gives " od <date>
			// <time> do <time>". A time without its date still gets its own od/do word.
			string rozsah="";
			if (!calDatumOd.IsNullDate) {
				rozsah += " od " + DataProp.GetDatumPropertyValue(calDatumOd.Value, "datum");
				if (!calCasOd.IsNullDate)
					rozsah += " " + DataProp.GetDatumPropertyValue(calCasOd.Value, "cas");
			} else {
				if (!calCasOd.IsNullDate)
					rozsah += " od " + DataProp.GetDatumPropertyValue(calCasOd.Value, "cas");
			}
			if (!calDatumDo.IsNullDate) {
				rozsah += " do " + DataProp.GetDatumPropertyValue(calDatumDo.Value, "datum");
				if (!calCasDo.IsNullDate)
					rozsah += " " + DataProp.GetDatumPropertyValue(calCasDo.Value, "cas");
			} else {
				if (!calCasDo.IsNullDate)
					rozsah += " do " + DataProp.GetDatumPropertyValue(calCasDo.Value, "cas");
			}
			// Trim drops the leading space of the first part; with all four combos null the result
			// is an empty string.
			return rozsah.Trim();
		}

	}
}

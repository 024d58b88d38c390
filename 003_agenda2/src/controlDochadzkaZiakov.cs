/*
 * Wraps a date-and-subject selector (ctrlDoch) for pupil attendance and adds a choice of entry
 * mode, an overview panel with a from/to date range, previous/next stepping and an arrivals
 * toggle. Changes from the inner selector, the checkboxes and the calendars all end in
 * NiecoSaZmenilo. In new mode it refreshes the overview panel and asks the main form to refill its
 * grid; in old mode it updates the form's class filter. Calendar values are clamped to the school
 * year that starts on 1 September of the form's current year.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class controlDochadzkaZiakov : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private MainForm m_Form;
		private System.Windows.Forms.GroupBox groupZadavanie;
		private System.Windows.Forms.RadioButton radioSposobNovy;
		private System.Windows.Forms.RadioButton radioSposobStary;
		private System.Windows.Forms.LinkLabel linkPopis;
		private controlDochadzkaDatumPredmet ctrlDoch;
		private System.Windows.Forms.CheckBox chkPrehlad;
		private System.Windows.Forms.CheckBox checkRozbitStlpce;
		private System.Windows.Forms.GroupBox groupPrehlad;
		private Janus.Windows.CalendarCombo.CalendarCombo calPrehladOd;
		private Janus.Windows.CalendarCombo.CalendarCombo calPrehladDo;
		private System.Windows.Forms.Label labelPrehladOd;
		private System.Windows.Forms.Label labelPrehladDo;
		private DevComponents.DotNetBar.ButtonX btnPrev;
		private DevComponents.DotNetBar.ButtonX btnNext;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkPrichody;
		private bool m_bInitialized = false;

		/// <summary>
		/// Reset to 0 by the PrehladOd and PrehladDo setters, so a range set from code never counts
		/// as the user's.
		/// </summary>
		private int m_userPrehladOdDoPreTyp = 0; // aby to nanovo nenastavoval, ked to sam sebe nastavil navyse 0..nemy User; 1..denne; 7..tyzdenny

		/// <summary>
		/// Re-entry counter: while it is above zero, both calendar ValueChanged handlers return at
		/// once, so assignments made here neither recurse nor count as user edits.
		/// </summary>
		private int m_calMyChange = 0;

		public controlDochadzkaZiakov(MainForm aForm)
		{
			m_Form = aForm;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The inner selector is initialised before the handler is attached, so nothing it
			// raises during Init reaches NiecoSaZmenilo.
			ctrlDoch.Init(m_Form, false, false);

			ctrlDoch.NiecoSaZmeniloEvent += new controlDochadzkaDatumPredmet.NiecoSaZmeniloHandler (this.NiecoSaZmenilo);

			// Set last, so any NiecoSaZmenilo call before the constructor finishes returns without
			// touching the form.
			m_bInitialized = true;
		}

		public void UpdateTriedaRights() 
		{
			ctrlDoch.UpdateDatumRok(m_Form.m_CurrentYear);
			int iTriedaID = m_Form.GetSelectedTrieda();
			ctrlDoch.UpdateTriedaRights(iTriedaID);
			UpdatePrehladButton();
		}

		/// <summary>
		/// The overview group is shown only when a class is selected (not -1), new mode is active,
		/// and either the preference allows subject 0 or a subject is chosen.
		/// </summary>
		public void UpdatePrehladButton() 
		{
			int iTriedaID = m_Form.GetSelectedTrieda();
			bool bShowButton = false;
			if ( iTriedaID != -1 ) 
			{
				if ( Nova )
				{
					if (DataFormat.pref_dochadzka_predmet_0 || ctrlDoch.PredmetID != 0)
					{
						bShowButton = true;
					}
				}
			}
			// Unchecking here raises chkPrehlad_CheckedChanged, which hides the range controls and
			// calls NiecoSaZmenilo again.
			if ( !bShowButton && chkPrehlad.Checked )
				chkPrehlad.Checked = false;

			groupPrehlad.Visible = bShowButton;

			if ( chkPrehlad.Checked )
				chkPrehlad.Text = "Vypnúť prehľad";
			else
				chkPrehlad.Text = "Prehľad";

			// Arrivals are cleared for the monthly (30) and weekly (7) types; unchecking runs
			// checkPrichody_CheckedChanged, which calls NiecoSaZmenilo.
			if (checkPrichody.Checked)
			{
				if ((Typ == 30) || (Typ == 7))
					checkPrichody.Checked = false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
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
		private void InitializeComponent()
		{
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.groupZadavanie = new System.Windows.Forms.GroupBox();
			this.radioSposobStary = new System.Windows.Forms.RadioButton();
			this.radioSposobNovy = new System.Windows.Forms.RadioButton();
			this.chkPrehlad = new System.Windows.Forms.CheckBox();
			this.checkRozbitStlpce = new System.Windows.Forms.CheckBox();
			this.groupPrehlad = new System.Windows.Forms.GroupBox();
			this.calPrehladDo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calPrehladOd = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelPrehladOd = new System.Windows.Forms.Label();
			this.labelPrehladDo = new System.Windows.Forms.Label();
			this.btnPrev = new DevComponents.DotNetBar.ButtonX();
			this.btnNext = new DevComponents.DotNetBar.ButtonX();
			this.checkPrichody = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.ctrlDoch = new agenda2.controlDochadzkaDatumPredmet();
			this.groupZadavanie.SuspendLayout();
			this.groupPrehlad.SuspendLayout();
			this.SuspendLayout();
			// 
			// linkPopis
			// 
			this.linkPopis.Location = new System.Drawing.Point(600, 8);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 45;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// groupZadavanie
			// 
			this.groupZadavanie.Controls.Add(this.radioSposobStary);
			this.groupZadavanie.Controls.Add(this.radioSposobNovy);
			this.groupZadavanie.Location = new System.Drawing.Point(16, 0);
			this.groupZadavanie.Name = "groupZadavanie";
			this.groupZadavanie.Size = new System.Drawing.Size(488, 38);
			this.groupZadavanie.TabIndex = 49;
			this.groupZadavanie.TabStop = false;
			this.groupZadavanie.Text = "Spôsob zadávania";
			// 
			// radioSposobStary
			// 
			this.radioSposobStary.Location = new System.Drawing.Point(272, 16);
			this.radioSposobStary.Name = "radioSposobStary";
			this.radioSposobStary.Size = new System.Drawing.Size(200, 16);
			this.radioSposobStary.TabIndex = 1;
			this.radioSposobStary.Text = "Starý spôsob - zadávanie v okne";
			this.radioSposobStary.CheckedChanged += new System.EventHandler(this.radioSposob_CheckedChanged);
			// 
			// radioSposobNovy
			// 
			this.radioSposobNovy.Checked = true;
			this.radioSposobNovy.Location = new System.Drawing.Point(24, 16);
			this.radioSposobNovy.Name = "radioSposobNovy";
			this.radioSposobNovy.Size = new System.Drawing.Size(240, 16);
			this.radioSposobNovy.TabIndex = 0;
			this.radioSposobNovy.TabStop = true;
			this.radioSposobNovy.Text = "Nový spôsob - zadávanie priamo";
			this.radioSposobNovy.CheckedChanged += new System.EventHandler(this.radioSposob_CheckedChanged);
			// 
			// chkPrehlad
			// 
			this.chkPrehlad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkPrehlad.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkPrehlad.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.chkPrehlad.Location = new System.Drawing.Point(8, 64);
			this.chkPrehlad.Name = "chkPrehlad";
			this.chkPrehlad.Size = new System.Drawing.Size(128, 24);
			this.chkPrehlad.TabIndex = 52;
			this.chkPrehlad.Text = "Prehľad";
			this.chkPrehlad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkPrehlad.UseVisualStyleBackColor = false;
			this.chkPrehlad.CheckedChanged += new System.EventHandler(this.chkPrehlad_CheckedChanged);
			// 
			// checkRozbitStlpce
			// 
			this.checkRozbitStlpce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkRozbitStlpce.Location = new System.Drawing.Point(8, 92);
			this.checkRozbitStlpce.Name = "checkRozbitStlpce";
			this.checkRozbitStlpce.Size = new System.Drawing.Size(128, 20);
			this.checkRozbitStlpce.TabIndex = 53;
			this.checkRozbitStlpce.Text = "Rozbiť stĺpce";
			this.checkRozbitStlpce.Visible = false;
			this.checkRozbitStlpce.CheckedChanged += new System.EventHandler(this.checkRozbitStlpce_CheckedChanged);
			// 
			// groupPrehlad
			// 
			this.groupPrehlad.Controls.Add(this.calPrehladDo);
			this.groupPrehlad.Controls.Add(this.calPrehladOd);
			this.groupPrehlad.Controls.Add(this.chkPrehlad);
			this.groupPrehlad.Controls.Add(this.checkRozbitStlpce);
			this.groupPrehlad.Controls.Add(this.labelPrehladOd);
			this.groupPrehlad.Controls.Add(this.labelPrehladDo);
			this.groupPrehlad.Location = new System.Drawing.Point(512, 24);
			this.groupPrehlad.Name = "groupPrehlad";
			this.groupPrehlad.Size = new System.Drawing.Size(144, 115);
			this.groupPrehlad.TabIndex = 54;
			this.groupPrehlad.TabStop = false;
			this.groupPrehlad.Text = "Prehľad";
			// 
			// calPrehladDo
			// 
			this.calPrehladDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.calPrehladDo.Location = new System.Drawing.Point(32, 40);
			this.calPrehladDo.Name = "calPrehladDo";
			this.calPrehladDo.Size = new System.Drawing.Size(104, 20);
			this.calPrehladDo.TabIndex = 55;
			this.calPrehladDo.TodayButtonText = "Dnes";
			this.calPrehladDo.Value = new System.DateTime(2003, 6, 17, 0, 0, 0, 0);
			this.calPrehladDo.Visible = false;
			this.calPrehladDo.ValueChanged += new System.EventHandler(this.calPrehladDo_ValueChanged);
			// 
			// calPrehladOd
			// 
			this.calPrehladOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.calPrehladOd.Location = new System.Drawing.Point(32, 16);
			this.calPrehladOd.Name = "calPrehladOd";
			this.calPrehladOd.Size = new System.Drawing.Size(104, 20);
			this.calPrehladOd.TabIndex = 54;
			this.calPrehladOd.TodayButtonText = "Dnes";
			this.calPrehladOd.Value = new System.DateTime(2003, 6, 17, 0, 0, 0, 0);
			this.calPrehladOd.Visible = false;
			this.calPrehladOd.ValueChanged += new System.EventHandler(this.calPrehladOd_ValueChanged);
			// 
			// labelPrehladOd
			// 
			this.labelPrehladOd.AutoSize = true;
			this.labelPrehladOd.Location = new System.Drawing.Point(8, 19);
			this.labelPrehladOd.Name = "labelPrehladOd";
			this.labelPrehladOd.Size = new System.Drawing.Size(24, 13);
			this.labelPrehladOd.TabIndex = 56;
			this.labelPrehladOd.Text = "Od:";
			this.labelPrehladOd.Visible = false;
			// 
			// labelPrehladDo
			// 
			this.labelPrehladDo.AutoSize = true;
			this.labelPrehladDo.Location = new System.Drawing.Point(8, 43);
			this.labelPrehladDo.Name = "labelPrehladDo";
			this.labelPrehladDo.Size = new System.Drawing.Size(24, 13);
			this.labelPrehladDo.TabIndex = 57;
			this.labelPrehladDo.Text = "Do:";
			this.labelPrehladDo.Visible = false;
			// 
			// btnPrev
			// 
			this.btnPrev.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnPrev.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnPrev.Location = new System.Drawing.Point(28, 159);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(33, 23);
			this.btnPrev.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnPrev.TabIndex = 55;
			this.btnPrev.Text = "<<";
			this.btnPrev.Click += new System.EventHandler(this.btnPrevNext_Click);
			// 
			// btnNext
			// 
			this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnNext.Location = new System.Drawing.Point(76, 159);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(33, 23);
			this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnNext.TabIndex = 56;
			this.btnNext.Text = ">>";
			this.btnNext.Click += new System.EventHandler(this.btnPrevNext_Click);
			// 
			// checkPrichody
			// 
			this.checkPrichody.BackgroundStyle.Class = "";
			this.checkPrichody.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkPrichody.Location = new System.Drawing.Point(288, 159);
			this.checkPrichody.Name = "checkPrichody";
			this.checkPrichody.Size = new System.Drawing.Size(147, 23);
			this.checkPrichody.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.checkPrichody.TabIndex = 57;
			this.checkPrichody.Text = "Príchody a odchody";
			this.checkPrichody.CheckedChanged += new System.EventHandler(this.checkPrichody_CheckedChanged);
			// 
			// ctrlDoch
			// 
			this.ctrlDoch.Datum = new System.DateTime(2003, 6, 17, 0, 0, 0, 0);
			this.ctrlDoch.Location = new System.Drawing.Point(16, 40);
			this.ctrlDoch.Name = "ctrlDoch";
			this.ctrlDoch.PredmetID = 0;
			this.ctrlDoch.Size = new System.Drawing.Size(488, 115);
			this.ctrlDoch.TabIndex = 50;
			this.ctrlDoch.Typ = 1;
			// 
			// controlDochadzkaZiakov
			// 
			this.Controls.Add(this.checkPrichody);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.groupPrehlad);
			this.Controls.Add(this.ctrlDoch);
			this.Controls.Add(this.groupZadavanie);
			this.Controls.Add(this.linkPopis);
			this.Name = "controlDochadzkaZiakov";
			this.Size = new System.Drawing.Size(664, 189);
			this.groupZadavanie.ResumeLayout(false);
			this.groupPrehlad.ResumeLayout(false);
			this.groupPrehlad.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(955);
		}

		private void radioSposob_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( sender == null ) return;
			if ( ! (sender is RadioButton) ) return;
			// Both radios share this handler and CheckedChanged also fires on the one being
			// cleared; this return lets only the newly checked radio act, once.
			if ( ! ((RadioButton)sender).Checked ) return;
			if ( sender == radioSposobNovy ) 
			{
				ctrlDoch.SetSposob(true);
				m_Form.ShowDochadzka(true);
			} 
			else if ( sender == radioSposobStary ) 
			{
				ctrlDoch.SetSposob(false);
				m_Form.ShowDochadzka(false);
			}
		}

		public void NiecoSaZmenilo() 
		{
			if ( !m_bInitialized ) return;
			if ( Nova ) 
			{
				UpdatePrehladButton();
				// The grid is refilled only when the form's counter is zero.
				if ( m_Form.m_DoFillDataGridDochadzkaZiakov_Counter == 0 )
					m_Form.m_DochadzkaZiakov.FillDataGrid( false );
			}
			else
			{
				m_Form.HT.UpdateTriedyFilter(); 
			}
		}

		public bool Nova 
		{
			get 
			{
				return radioSposobNovy.Checked;
			}
		}

		public int Typ 
		{
			get 
			{
				return ctrlDoch.Typ;
			}
			set 
			{
				ctrlDoch.Typ = value;
			}
		}

		public System.DateTime Datum 
		{
			get 
			{
				return ctrlDoch.Datum;
			}
			set 
			{
				ctrlDoch.Datum = value;
			}
		}

		public int PredmetID 
		{
			get 
			{
				return ctrlDoch.PredmetID;
			}
			set 
			{
				ctrlDoch.PredmetID = value;
			}
		}

		public System.DateTime DatumDo 
		{
			get 
			{
				return ctrlDoch.DatumDo;
			}
		}

		/// <summary>
		/// Hides the whole entry-mode group rather than disabling it; groupPrehlad itself stays as
		/// it is, only its toggle button is disabled.
		/// </summary>
		public void MyEnable(bool really) 
		{
			groupZadavanie.Visible = really;
			ctrlDoch.Enabled = really;
			chkPrehlad.Enabled = really;
			btnPrev.Enabled = really;
			btnNext.Enabled = really;
			checkPrichody.Enabled = really;
		}

		private void chkPrehlad_CheckedChanged(object sender, System.EventArgs e)
		{
			checkRozbitStlpce.Visible = chkPrehlad.Checked;
			this.labelPrehladOd.Visible = chkPrehlad.Checked;
			this.calPrehladOd.Visible = chkPrehlad.Checked;
			this.labelPrehladDo.Visible = chkPrehlad.Checked;
			this.calPrehladDo.Visible = chkPrehlad.Checked;
			// The arrivals checkbox and the range controls are never visible together.
			this.checkPrichody.Visible = !chkPrehlad.Checked;
			NiecoSaZmenilo();
		}

		private void checkRozbitStlpce_CheckedChanged(object sender, System.EventArgs e)
		{
			NiecoSaZmenilo();
		}

		private void calPrehladOd_ValueChanged(object sender, System.EventArgs e)
		{
			if ( m_calMyChange > 0 ) return;
			// Remembers the Typ under which the user picked a range, for JeUserPrehladOdDo.
			// Example: the start is moved to 20 Mar while the end is 10 Mar, so the start is
			// pulled back to 10 Mar before clamping.
			m_userPrehladOdDoPreTyp = Typ;
			m_calMyChange++;
			if ( calPrehladOd.Value.CompareTo( calPrehladDo.Value ) > 0 ) 
			{
				calPrehladOd.Value = calPrehladDo.Value;
			}
			fixCalPrehlad();
			m_calMyChange--;

			NiecoSaZmenilo();
		}
		
		private void calPrehladDo_ValueChanged(object sender, System.EventArgs e)
		{
			if ( m_calMyChange > 0 ) return;
			m_userPrehladOdDoPreTyp = Typ;
			m_calMyChange++;
			// The end may not precede the start; it is raised to the start date, then clamped to
			// the school year.
			if ( calPrehladDo.Value.CompareTo( calPrehladOd.Value ) < 0 ) 
			{
				calPrehladDo.Value = calPrehladOd.Value;
			}
			fixCalPrehlad();
			m_calMyChange--;

			NiecoSaZmenilo();
		}

		/// <summary>
		/// Clamps both calendars into [1 Sep Y, 1 Sep Y+1], where Y is m_CurrentYear. Example with
		/// Y=2010: an end of 1 Aug 2010 becomes 1 Sep 2010, and a start of 5 Oct 2011 becomes 1 Sep
		/// 2011. The counter keeps these assignments from re-entering the handlers.
		/// </summary>
		private void fixCalPrehlad()
		{
			m_calMyChange++;
			DateTime dtOd = new DateTime( m_Form.m_CurrentYear, 9, 1 );
			DateTime dtDo = new DateTime( m_Form.m_CurrentYear+1, 9, 1 );
			DateTime aDo = calPrehladDo.Value;
			if ( aDo.CompareTo( dtOd ) < 0 ) 
			{
				calPrehladDo.Value = dtOd;
			}
			DateTime aOd = calPrehladOd.Value;
			if ( aOd.CompareTo( dtDo ) > 0 ) 
			{
				calPrehladOd.Value = dtDo;
			}
			aOd = calPrehladOd.Value;
			if ( aOd.CompareTo( dtOd ) < 0 )
			{
				calPrehladOd.Value = dtOd;
			}
			if ( calPrehladDo.Value.CompareTo( dtDo ) > 0 ) 
			{
				calPrehladDo.Value = dtDo;
			}
			m_calMyChange--;
		}

		public bool Prehlad 
		{ 
			get 
			{
				return chkPrehlad.Checked;
			}
		}

		public bool JeUserPrehladOdDo()
		{
			// True only when the user edited a calendar and the type is still the one in force at
			// that edit.
			if ( m_userPrehladOdDoPreTyp == 0 ) return false;
			return ( m_userPrehladOdDoPreTyp == Typ );
		}

		public DateTime PrehladOd
		{
			get
			{
				return calPrehladOd.Value.Date;
			}
			set
			{
				m_userPrehladOdDoPreTyp = 0;
				m_calMyChange++;
				// The counter keeps this assignment from clamping, recording a user edit or
				// calling NiecoSaZmenilo.
				calPrehladOd.Value = value.Date;
				m_calMyChange--;
			}
		}

		public DateTime PrehladDo
		{
			get
			{
				DateTime dt = calPrehladDo.Value;
				// Returns the day after the shown date, making the end exclusive. Example: a shown
				// date of 10 Mar gives 11 Mar 00:00; the setter subtracts a day, so assigning 11
				// Mar shows 10 Mar and the value round-trips.
				return dt.Date.AddDays(1);
			}
			set
			{
				m_userPrehladOdDoPreTyp = 0;
				m_calMyChange++;
				calPrehladDo.Value = value.Date.Subtract( new TimeSpan(1,0,0,0) ) ;
				m_calMyChange--;
			}
		}

		public bool RozbitStlpce
		{ 
			get 
			{
				return checkRozbitStlpce.Checked;
			}
		}

		public bool AjPrichody
		{ 
			get 
			{
				return checkPrichody.Checked;
			}
		}
	
		private void btnPrevNext_Click(object sender, System.EventArgs e)
		{
			// Any sender other than btnNext steps backward.
			int nSmer = ( sender == btnNext ? 1 : -1 );
			// Typ 1 steps a day, 7 a week and 30 a month. For 150, back moves to 1 Sep Y only when
			// the date is later, and forward moves to 1 Feb Y+1 only when the date is before 1 Jan
			// Y+1. Example with Y=2010: 15 Nov 2010 forward becomes 1 Feb 2011. Other types do
			// nothing.
			if ( ctrlDoch.Typ == 1 ) 
			{
				ctrlDoch.Datum = ctrlDoch.Datum.AddDays( (double)nSmer );
				return;
			}
			if ( ctrlDoch.Typ == 7 ) 
			{
				ctrlDoch.Datum = ctrlDoch.Datum.AddDays( (double)(7*nSmer) );
				return;
			}
			if ( ctrlDoch.Typ == 30 ) 
			{
				ctrlDoch.Datum = ctrlDoch.Datum.AddMonths( nSmer );
				return;
			}
			if ( ctrlDoch.Typ == 150 ) 
			{
				if ( nSmer == -1 )
				{
					DateTime dt1 = new DateTime( m_Form.m_CurrentYear, 9, 1 );
					if ( ctrlDoch.Datum.CompareTo( dt1 ) > 0 )
						ctrlDoch.Datum = dt1;
				}
				else
				{
					DateTime dt2 = new DateTime( m_Form.m_CurrentYear+1, 1, 1 );
					if ( ctrlDoch.Datum.CompareTo( dt2 ) < 0 )
						ctrlDoch.Datum = new DateTime( m_Form.m_CurrentYear+1, 2, 1 );
				}
			}
		}

		private void checkPrichody_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each failed requirement shows a message and unchecks; unchecking re-enters this
			// handler, which then calls NiecoSaZmenilo.
			if (checkPrichody.Checked)
			{
				if ( Typ != 1 )
				{
					MsgHelp.Show( m_Form, "Na to, aby ste zobrazili príchody a odchody, treba mať zobrazenú dennú dochádzku.", 1429 );
					checkPrichody.Checked = false;
					return;
				}
				if ( !m_Form.m_DataManag.MajuCymeZa() )
				{
					MsgHelp.Show( m_Form, "Na to, aby ste do programu welnoZo preberali príchody Vašich žiakov, treba mať aktívnu školskú CymeZa www stránku.", 1429 );
					checkPrichody.Checked = false;
					return;
				}
				if ( !m_Form.CheckRegistration2011(this.TopLevelControl) )
				{
					checkPrichody.Checked = false;
					return;
				}

				bool bDowload = false;
				// Downloads when nothing has been committed yet (MinValue), or when the shown day
				// is today and the last commit is more than 15 minutes old.
				if ( agenda2.Prichod.PrichodDownloadCommitted == DateTime.MinValue )
				{
					bDowload = true;
				}
				else if ( Typ == 1 )
				{
					if ( Datum == DateTime.Now.Date )
					{
						if ( DateTime.Now.Subtract( Prichod.PrichodDownloadCommitted ).TotalMinutes > 15 )
						{
							bDowload = true;
						}
					}
				}

				if ( bDowload ) 
				{
					agenda2.Prichod.DownloadPrichod( m_Form );
				}

				NiecoSaZmenilo();
				return;
			}
			NiecoSaZmenilo();
		}
	}
}

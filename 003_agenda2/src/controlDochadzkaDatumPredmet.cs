/*
 * Lets the user choose a period kind (one of the four radioTyp buttons) with its start date, and
 * either the general option radioPredmet0 or one subject from comboPredmet. The owner reads the
 * choice through Typ, Datum, DatumDo and PredmetID. Init must run first: it stores the MainForm,
 * fills the week, month and half-year combos and gives each selector a starting value.
 * UpdateTriedaRights then works out from user rights and DataFormat preferences which radios are
 * enabled and what comboPredmet lists. Every change handler ends in NiecoSaZmenilo, which raises
 * NiecoSaZmeniloEvent only after Init has finished and only when the control is not read-only.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	public class controlDochadzkaDatumPredmet : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupPredmet;
		private System.Windows.Forms.RadioButton radioPredmetID;
		private System.Windows.Forms.RadioButton radioPredmet0;
		private System.Windows.Forms.ComboBox comboPredmet;
		private System.Windows.Forms.GroupBox groupTyp;
		private System.Windows.Forms.ComboBox comboTyzden;
		private System.Windows.Forms.ComboBox comboMesiac;


		private System.Windows.Forms.RadioButton radioTypDen;
		private System.Windows.Forms.RadioButton radioTypTyzden;
		private System.Windows.Forms.RadioButton radioTypMesiac;
		private Janus.Windows.CalendarCombo.CalendarCombo calDatum;
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;
		/// <summary>
		/// Stays false until the end of Init, so the change events fired while Init sets Typ and
		/// Datum never reach NiecoSaZmeniloEvent.
		/// </summary>
		private bool m_bInitialized;
		/// <summary>
		/// When true, Init disables both group boxes and NiecoSaZmenilo never raises the event.
		/// </summary>
		private bool m_bReadOnly;
		private System.Windows.Forms.ComboBox comboPolrok;
		private System.Windows.Forms.RadioButton radioTypPolrok;
		/// <summary>
		/// Set by Init. When true, the half-year pass in Init is skipped and comboPolrok is
		/// disabled. UpdateTriedaRights then turns subject mode off for TriedaID -1, sets no
		/// tooltip and keeps radioTypPolrok disabled.
		/// </summary>
		private bool m_voFrmDochadzka = false;

		public controlDochadzkaDatumPredmet()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each Typ assignment checks one radio, and the following Datum assignment goes through
		/// the setter branch for that type, so every selector is positioned near today. The last
		/// pair leaves radioTypDen checked. The half-year pass runs only when voFrmDochadzka is
		/// false.
		/// </summary>
		public void Init(MainForm aForm, bool bReadOnly, bool voFrmDochadzka)
		{
			m_Form = aForm;
			m_bReadOnly = bReadOnly;
			m_voFrmDochadzka = voFrmDochadzka;
			// Loads the DataFormat preferences that UpdateTriedaRights reads later.
			DataFormat.InitPreferencie(m_Form);

			m_Form.m_DataDef.FillDochadzkaTyzdenCombo(comboTyzden);
			m_Form.m_DataDef.FillDochadzkaMesiacCombo(comboMesiac);
			m_Form.m_DataDef.FillDochadzkaPolrokCombo(comboPolrok);

			if (!voFrmDochadzka)
			{
				this.Typ = 150; //DataDef.CB
				this.Datum  = System.DateTime.Now;
			}
			
			this.Typ = 30; //DataDef.CB
			this.Datum  = System.DateTime.Now;

			this.Typ = 7; //DataDef.CB
			this.Datum  = System.DateTime.Now;

			this.Typ = 1; //DataDef.CB
			this.Datum  = System.DateTime.Now;
			
			if (!MainForm.m_reg2011cached || voFrmDochadzka)
				comboPolrok.Enabled = false;

			if (m_bReadOnly)
			{
				groupPredmet.Enabled = false;
				groupTyp.Enabled = false;
			}
			m_bInitialized = true;
		}

		/// <summary>
		/// Raised with no arguments; handlers read the current selection back through the public
		/// properties.
		/// </summary>
		public delegate void NiecoSaZmeniloHandler();
		public event NiecoSaZmeniloHandler NiecoSaZmeniloEvent;

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// The calendar is released through AgendaDialog.DisposeCalendar before the
				// designer container is disposed.
				AgendaDialog.DisposeCalendar(calDatum);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupPredmet = new System.Windows.Forms.GroupBox();
			this.radioPredmetID = new System.Windows.Forms.RadioButton();
			this.radioPredmet0 = new System.Windows.Forms.RadioButton();
			this.comboPredmet = new System.Windows.Forms.ComboBox();
			this.groupTyp = new System.Windows.Forms.GroupBox();
			this.comboPolrok = new System.Windows.Forms.ComboBox();
			this.radioTypPolrok = new System.Windows.Forms.RadioButton();
			this.comboTyzden = new System.Windows.Forms.ComboBox();
			this.comboMesiac = new System.Windows.Forms.ComboBox();
			this.radioTypDen = new System.Windows.Forms.RadioButton();
			this.radioTypTyzden = new System.Windows.Forms.RadioButton();
			this.radioTypMesiac = new System.Windows.Forms.RadioButton();
			this.calDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.groupPredmet.SuspendLayout();
			this.groupTyp.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupPredmet
			// 
			this.groupPredmet.Controls.Add(this.radioPredmetID);
			this.groupPredmet.Controls.Add(this.radioPredmet0);
			this.groupPredmet.Controls.Add(this.comboPredmet);
			this.groupPredmet.Location = new System.Drawing.Point(272, 0);
			this.groupPredmet.Name = "groupPredmet";
			this.groupPredmet.Size = new System.Drawing.Size(216, 99);
			this.groupPredmet.TabIndex = 50;
			this.groupPredmet.TabStop = false;
			this.groupPredmet.Text = "Bližšie určenie";
			// 
			// radioPredmetID
			// 
			this.radioPredmetID.Location = new System.Drawing.Point(16, 48);
			this.radioPredmetID.Name = "radioPredmetID";
			this.radioPredmetID.Size = new System.Drawing.Size(168, 16);
			this.radioPredmetID.TabIndex = 1;
			this.radioPredmetID.Text = "Dochádzka z predmetu:";
			this.radioPredmetID.CheckedChanged += new System.EventHandler(this.radioPredmet_CheckedChanged);
			// 
			// radioPredmet0
			// 
			this.radioPredmet0.Checked = true;
			this.radioPredmet0.Location = new System.Drawing.Point(16, 24);
			this.radioPredmet0.Name = "radioPredmet0";
			this.radioPredmet0.Size = new System.Drawing.Size(168, 16);
			this.radioPredmet0.TabIndex = 0;
			this.radioPredmet0.TabStop = true;
			this.radioPredmet0.Text = "Dochádzka";
			this.radioPredmet0.CheckedChanged += new System.EventHandler(this.radioPredmet_CheckedChanged);
			// 
			// comboPredmet
			// 
			this.comboPredmet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPredmet.DropDownWidth = 200;
			this.comboPredmet.Enabled = false;
			this.comboPredmet.Location = new System.Drawing.Point(40, 69);
			this.comboPredmet.MaxDropDownItems = 16;
			this.comboPredmet.Name = "comboPredmet";
			this.comboPredmet.Size = new System.Drawing.Size(160, 21);
			this.comboPredmet.TabIndex = 47;
			this.comboPredmet.SelectedIndexChanged += new System.EventHandler(this.comboPredmet_SelectedIndexChanged);
			// 
			// groupTyp
			// 
			this.groupTyp.Controls.Add(this.comboPolrok);
			this.groupTyp.Controls.Add(this.radioTypPolrok);
			this.groupTyp.Controls.Add(this.comboTyzden);
			this.groupTyp.Controls.Add(this.comboMesiac);
			this.groupTyp.Controls.Add(this.radioTypDen);
			this.groupTyp.Controls.Add(this.radioTypTyzden);
			this.groupTyp.Controls.Add(this.radioTypMesiac);
			this.groupTyp.Controls.Add(this.calDatum);
			this.groupTyp.Location = new System.Drawing.Point(0, 0);
			this.groupTyp.Name = "groupTyp";
			this.groupTyp.Size = new System.Drawing.Size(256, 114);
			this.groupTyp.TabIndex = 49;
			this.groupTyp.TabStop = false;
			this.groupTyp.Text = "Obdobie";
			// 
			// comboPolrok
			// 
			this.comboPolrok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPolrok.Enabled = false;
			this.comboPolrok.Location = new System.Drawing.Point(120, 86);
			this.comboPolrok.MaxDropDownItems = 16;
			this.comboPolrok.Name = "comboPolrok";
			this.comboPolrok.Size = new System.Drawing.Size(121, 21);
			this.comboPolrok.TabIndex = 48;
			this.comboPolrok.SelectedIndexChanged += new System.EventHandler(this.comboPolrok_SelectedIndexChanged);
			// 
			// radioTypPolrok
			// 
			this.radioTypPolrok.Location = new System.Drawing.Point(24, 87);
			this.radioTypPolrok.Name = "radioTypPolrok";
			this.radioTypPolrok.Size = new System.Drawing.Size(96, 16);
			this.radioTypPolrok.TabIndex = 47;
			this.radioTypPolrok.Text = "Polrok";
			this.radioTypPolrok.CheckedChanged += new System.EventHandler(this.radioTyp_CheckChanged);
			// 
			// comboTyzden
			// 
			this.comboTyzden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTyzden.DropDownWidth = 200;
			this.comboTyzden.Enabled = false;
			this.comboTyzden.Location = new System.Drawing.Point(120, 38);
			this.comboTyzden.MaxDropDownItems = 16;
			this.comboTyzden.Name = "comboTyzden";
			this.comboTyzden.Size = new System.Drawing.Size(121, 21);
			this.comboTyzden.TabIndex = 46;
			this.comboTyzden.SelectedIndexChanged += new System.EventHandler(this.comboTyzden_SelectedIndexChanged);
			// 
			// comboMesiac
			// 
			this.comboMesiac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMesiac.Enabled = false;
			this.comboMesiac.Location = new System.Drawing.Point(120, 62);
			this.comboMesiac.MaxDropDownItems = 16;
			this.comboMesiac.Name = "comboMesiac";
			this.comboMesiac.Size = new System.Drawing.Size(121, 21);
			this.comboMesiac.TabIndex = 45;
			this.comboMesiac.SelectedIndexChanged += new System.EventHandler(this.comboMesiac_SelectedIndexChanged);
			// 
			// radioTypDen
			// 
			this.radioTypDen.Checked = true;
			this.radioTypDen.Location = new System.Drawing.Point(24, 18);
			this.radioTypDen.Name = "radioTypDen";
			this.radioTypDen.Size = new System.Drawing.Size(96, 16);
			this.radioTypDen.TabIndex = 42;
			this.radioTypDen.TabStop = true;
			this.radioTypDen.Text = "Deň";
			this.radioTypDen.CheckedChanged += new System.EventHandler(this.radioTyp_CheckChanged);
			// 
			// radioTypTyzden
			// 
			this.radioTypTyzden.Location = new System.Drawing.Point(24, 41);
			this.radioTypTyzden.Name = "radioTypTyzden";
			this.radioTypTyzden.Size = new System.Drawing.Size(96, 16);
			this.radioTypTyzden.TabIndex = 43;
			this.radioTypTyzden.Text = "Týždeň";
			this.radioTypTyzden.CheckedChanged += new System.EventHandler(this.radioTyp_CheckChanged);
			// 
			// radioTypMesiac
			// 
			this.radioTypMesiac.Location = new System.Drawing.Point(24, 64);
			this.radioTypMesiac.Name = "radioTypMesiac";
			this.radioTypMesiac.Size = new System.Drawing.Size(96, 16);
			this.radioTypMesiac.TabIndex = 44;
			this.radioTypMesiac.Text = "Mesiac";
			this.radioTypMesiac.CheckedChanged += new System.EventHandler(this.radioTyp_CheckChanged);
			// 
			// calDatum
			// 
			this.calDatum.Location = new System.Drawing.Point(120, 15);
			this.calDatum.Name = "calDatum";
			this.calDatum.Size = new System.Drawing.Size(120, 20);
			this.calDatum.TabIndex = 1;
			this.calDatum.TodayButtonText = "Dnes";
			this.calDatum.Value = new System.DateTime(2003, 6, 17, 0, 0, 0, 0);
			this.calDatum.ValueChanged += new System.EventHandler(this.calDatum_ValueChanged);
			// 
			// controlDochadzkaDatumPredmet
			// 
			this.Controls.Add(this.groupPredmet);
			this.Controls.Add(this.groupTyp);
			this.Name = "controlDochadzkaDatumPredmet";
			this.Size = new System.Drawing.Size(488, 116);
			this.groupPredmet.ResumeLayout(false);
			this.groupTyp.ResumeLayout(false);
			this.groupTyp.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// TriedaID -1 means no single class: every subject is listed, sorted by name. Any other
		/// value lists only the subjects of that class row that the user may read. The method
		/// refills comboPredmet and keeps the previously chosen subject when it is still listed. It
		/// then enables the radios and moves any checked but disabled radio to an enabled one.
		/// </summary>
		public void UpdateTriedaRights(int TriedaID)
		{
			bool allow_predmet0 = false;
			bool allow_predmet_id = true;

			if (TriedaID != -1)
			{
				//pokial mam viditelny aspon jeden predmet v triede -> moje POVOLENIE bude TAKE
				if (UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaDochadzka(TriedaID)))
				{
					allow_predmet0 = true;
				}
			}
			else
			{
				//pri vsetkych predmetoch (okrem frmDochadzka) povolujem moznost zadat "Dochadzka" INAK neviem zadavat dochadzku v danom case, hoci ja mam pravo ju zadat v ramci predmetov
				if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.DOCHADZKA))
				{
					allow_predmet0 = true;
				}
				if (m_voFrmDochadzka)
					allow_predmet_id = false; //je to frmDochadzka -> nepovolujem robit po predmetoch, lebo vsetky budu enabled, hoci niekde podla prav viditelne nie su
			}

			string sTooltip = "";
			// School preferences override rights. If both preferences are off, sTooltip keeps the
			// second message because it is assigned last.
			if (!DataFormat.pref_dochadzka_predmet_0)
			{
				allow_predmet0 = false;
				sTooltip = "Naša škola nepovolila zadávanie dochádzky celkovo\nAk to chcete povoliť, zvoľte menu Nastavenie - Preferencie - Dochádzka - Umožniť...";
			}
			if (!DataFormat.pref_dochadzka_predmet_id)
			{
				allow_predmet_id = false;
				sTooltip = "Naša škola nepovolila zadávanie dochádzky po predmetoch\nAk to chcete povoliť, zvoľte menu Nastavenie - Preferencie - Dochádzka - Umožniť...";
			}

			//tooltivy nastav v hlavnom okne (zvoli si podla seba podla TriedaID)
			if (!m_voFrmDochadzka)
				m_Form.mainTooltip.SetToolTip(this.groupPredmet, sTooltip);


			//POVOLENIE POCITAJ ZVLAST
			//-------------------------------
			if (allow_predmet_id)
			{
				comboPredmet.BeginUpdate();
				// Remembers the previous subject id, or 0 when nothing is selected, so the same
				// subject can be reselected after the refill.
				int oldPredmetID = comboPredmet.SelectedIndex < 0 ? 0 : ((MainTools.ComboItem)comboPredmet.SelectedItem).mValue;
				int newSelectIndex = -1;
				comboPredmet.Items.Clear();
				if (TriedaID == -1)
				{
					foreach (DataRow aPredmetRow in m_Form.GetDataSet().Predmet.Select(null, "p_meno"))
					{
						MainDataSet.PredmetRow rowPredmet = (MainDataSet.PredmetRow)aPredmetRow;
						if (rowPredmet.PredmetID == oldPredmetID)
							newSelectIndex = comboPredmet.Items.Count;
						comboPredmet.Items.Add(new MainTools.ComboItem(rowPredmet.PredmetID, rowPredmet["p_skratka"].ToString() + " " + rowPredmet["p_meno"].ToString()));
					}
				}
				else
				{
					MainDataSet.TriedaRow rowTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(TriedaID, m_Form.m_CurrentYear);
					if (rowTrieda != null)
					{
						string aPredmety = rowTrieda["p_Predmety"].ToString();
						TriedaPredmet predmety = new TriedaPredmet(m_Form);
						predmety.InitFromString(aPredmety);
						for (int i = 0; i < predmety.GetCount(); i++)
						{
							xTrPr aTrPr = predmety.Get(i);

							// A subject is listed only when the user can read marks for it in this
							// class and its TypID equals the type GetPredmetTyp reports for that
							// subject. Ids missing from the Predmet table are skipped.
							if (UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(TriedaID, aTrPr.PredmetID)) &&
								predmety.GetPredmetTyp(aTrPr.PredmetID) == aTrPr.TypID)
							{
								MainDataSet.PredmetRow rowPredmet = m_Form.GetDataSet().Predmet.FindByPredmetID(aTrPr.PredmetID);
								if (rowPredmet != null)
								{
									if (aTrPr.PredmetID == oldPredmetID)
										newSelectIndex = comboPredmet.Items.Count;
									comboPredmet.Items.Add(new MainTools.ComboItem(aTrPr.PredmetID, rowPredmet["p_skratka"].ToString() + " " + rowPredmet["p_meno"].ToString()));
								}
							}
						}
					}
				}
				comboPredmet.EndUpdate();
				// An empty list turns subject mode off, which later disables radioPredmetID and
				// clears the combo.
				if (comboPredmet.Items.Count == 0)
				{
					//nemozem umoznit pravo, lebo sa mi potom zaslepi combo predmet ale by som chcel vidiet
					//(ja potrebujem umoznit pravo pokial NIE som v preference DOCHADZKA pravo umoznene)
					//(zaroven nemam prava k ziadnemu predmetu v triede lebo nemam prava k vsetkym)
					//pokial by bolo umoznene pravo, tak NEPOVOLIT cely formular
					allow_predmet_id = false;
				}
				else
				{
					//AK som si na predchadzajucom predmete vybral predmet, teraz si vyber zase rovnaky
					comboPredmet.SelectedIndex = (newSelectIndex >= 0) ? newSelectIndex : 0;
				}
			}

			// When the general option is not allowed, radioPredmet0 still stays enabled if
			// MainForm.m_reg2010cached is set.
			if (allow_predmet0)
			{
				radioPredmet0.Enabled = true;
				//pokial je pravo dane na VSEOBECNU DOCHADZKU, a je zaroven aj na PO PREDMETOCH
				//ak je zaciarknutie PREDMET0 aj ID, a teda ani jeden sa mi neda povolit tak nastav na PREDMET0 (defaultny)
				if (!allow_predmet_id && !radioPredmet0.Checked)
					radioPredmet0.Checked = true;
			}
			else
			{
				if (MainForm.m_reg2010cached)
				{
					radioPredmet0.Enabled = true;
				}
				else
				{
					radioPredmet0.Enabled = false;
				}
			}

			//POVOLENIE POCITAJ ZVLAST
			//-------------------------------
			if (allow_predmet_id)
			{
				radioPredmetID.Enabled = true;
				// Without the general option, the subject radio is forced on and the first subject
				// is selected when none is.
				if (!allow_predmet0 && !radioPredmetID.Checked)
				{
					radioPredmetID.Checked = true;
					if (comboPredmet.SelectedIndex < 0) comboPredmet.SelectedIndex = 0;
				}
			}
			else
			{
				radioPredmetID.Enabled = false;
				comboPredmet.Items.Clear();
			}

			//radio typy pre TRIEDNU DOCHADZKU
			//KED MAM REGISTER
			if (MainForm.m_reg2010cached && !m_voFrmDochadzka)
			{
				radioTypDen.Enabled = DataFormat.pref_dochadzka_typ_1;
				radioTypTyzden.Enabled = DataFormat.pref_dochadzka_typ_7 || DataFormat.pref_dochadzka_typ_1;
				radioTypMesiac.Enabled = DataFormat.pref_dochadzka_typ_30 || DataFormat.pref_dochadzka_typ_7 || DataFormat.pref_dochadzka_typ_1;
				//7.2.2012
				radioTypPolrok.Enabled = MainForm.m_reg2011cached;
			}
			else
			{
				radioTypDen.Enabled = DataFormat.pref_dochadzka_typ_1;
				radioTypTyzden.Enabled = DataFormat.pref_dochadzka_typ_7;
				radioTypMesiac.Enabled = DataFormat.pref_dochadzka_typ_30;
				radioTypPolrok.Enabled = false;
			}

			//ak nieco povolujem, a je to oznacene- tak to zrus
			if (radioTypDen.Checked && !radioTypDen.Enabled)
			{
				if (radioTypTyzden.Enabled) radioTypTyzden.Checked = true;
				else
					if (radioTypMesiac.Enabled) radioTypMesiac.Checked = true;
			}
			if (radioTypTyzden.Checked && !radioTypTyzden.Enabled)
			{
				if (radioTypDen.Enabled) radioTypDen.Checked = true;
				else
					if (radioTypMesiac.Enabled) radioTypMesiac.Checked = true;
			}
			if (radioTypMesiac.Checked && !radioTypMesiac.Enabled)
			{
				if (radioTypDen.Enabled) radioTypDen.Checked = true;
				else
					if (radioTypTyzden.Enabled) radioTypTyzden.Checked = true;
			}

			//7.2.2012: pridane polrok
			if (radioTypPolrok.Checked && !radioTypPolrok.Enabled)
			{
				if (radioTypDen.Enabled) radioTypDen.Checked = true;
				else
					if (radioTypTyzden.Enabled) radioTypTyzden.Checked = true;
				else
					if (radioTypMesiac.Enabled) radioTypMesiac.Checked = true;
			}
		}

		//pri zmene roka ak mesiace nie su v rozsahu tak ich zmeni na 1.9 a max
		public void UpdateDatumRok(int YearID)
		{
			DateTime dfrom = ((DataDef.CBMesiac)comboMesiac.Items[0]).Prveho;
			if (dfrom.Year != YearID)
			{
				DateTime maxZac = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V1", m_Form.m_CurrentYear);
				DateTime maxKon;
				DateTime dnes = calDatum.Value;
				if (dnes.CompareTo(maxZac) < 0)
				{
					calDatum.Value = maxZac;
				}
				maxKon = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V2", m_Form.m_CurrentYear, false, false, false);
				if (calDatum.Value.CompareTo(maxKon) > 0)
				{
					calDatum.Value = maxZac;
				}

				m_Form.m_DataDef.FillDochadzkaTyzdenCombo(comboTyzden);
				m_Form.m_DataDef.FillDochadzkaMesiacCombo(comboMesiac);
			}
		}


		/// <summary>
		/// Maps the checked radio to 1 (day), 7 (week), 30 (month) or 150 (half-year), and returns
		/// 0 when none is checked. The setter ignores any other value.
		/// </summary>
		public int Typ
		{
			get
			{
				if(radioTypDen.Checked)
				{
					return 1;
				}
				if(radioTypTyzden.Checked)
				{
					return 7;
				}
				if(radioTypMesiac.Checked)
				{
					return 30;
				}
				if (radioTypPolrok.Checked)
				{
					return 150;
				}

				return 0;
			}
			set
			{
				switch(value)
				{
					case 1:
					{
						radioTypDen.Checked = true;
						break;
					}
					case 7:
					{
						radioTypTyzden.Checked = true;
						break;
					}
					case 30:
					{
						radioTypMesiac.Checked = true;
						break;
					}
					case 150:
					{
						radioTypPolrok.Checked = true;
						break;
					}

				}
			}
		}
		public DateTime Datum
		{
			get
			{
				// Week and month return the DateTime SelectedValue of their combo, or
				// DateTime.MinValue when nothing is selected. Half-year 1 starts on 1 September of
				// m_CurrentYear; half-year 2 starts at the V2 period start.
				switch(Typ)
				{
					case 1:
					{
						return calDatum.Value;
					}
					case 7:
					{
						if (comboTyzden.SelectedValue == null) return DateTime.MinValue;
						return (DateTime)comboTyzden.SelectedValue;
					}
					case 30:
					{
						if (comboMesiac.SelectedValue == null) return DateTime.MinValue;
						return (DateTime)comboMesiac.SelectedValue;
					}
					case 150:
					{
						if (comboPolrok.SelectedValue == null) return DateTime.MinValue;

						int polrok = (int)comboPolrok.SelectedValue;
						if (polrok == 1)
							return new DateTime(m_Form.m_CurrentYear, 9, 1);
						else if (polrok == 2)
							return ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V2", m_Form.m_CurrentYear);
					
						return DateTime.MinValue; //shouldnt happen
					}
				}
				return DateTime.MinValue;
			}
			set
			{
				// A week value steps back to its Monday; for example, a Wednesday moves back two
				// days. It is then clamped between the first and last Monday in comboTyzden, so a
				// date outside the loaded weeks selects the nearest end week.
				switch(Typ)
				{
					case 1:
					{
						calDatum.Value = value.Date;
						break;
					}
					case 7:
					{
						DateTime aPrve = value.Date;
						while (aPrve.DayOfWeek != DayOfWeek.Monday)
							aPrve = aPrve.AddDays(-1);
						if (comboTyzden.Items.Count > 0)
						{
							DateTime ma0 = ((DataDef.CBTyzden)comboTyzden.Items[0]).Pondelok;
							if (ma0.CompareTo(aPrve) > 0)
								aPrve = ma0;
							DateTime maPoslednyPondelok = ((DataDef.CBTyzden)comboTyzden.Items[comboTyzden.Items.Count-1]).Pondelok;
							if (maPoslednyPondelok.CompareTo(aPrve) < 0)
								aPrve = maPoslednyPondelok;							
						}
						comboTyzden.SelectedValue = aPrve;
						break;
					}
					case 30:
					{
						// The value is moved to the first day of its month, then clamped to the
						// first and last month in comboMesiac in the same way.
						DateTime aPrve = value.Date;
						if (aPrve.Day != 1)
						{
							aPrve = new DateTime(aPrve.Year,aPrve.Month,1);
						}
						if (comboMesiac.Items.Count > 0)
						{
							DateTime ma0 = ((DataDef.CBMesiac)comboMesiac.Items[0]).Prveho;
							if (ma0.CompareTo(aPrve) > 0)
								aPrve = ma0;
							DateTime maPoslednyPrvyMesiac = ((DataDef.CBMesiac)comboMesiac.Items[comboMesiac.Items.Count-1]).Prveho;
							if (maPoslednyPrvyMesiac.CompareTo(aPrve) < 0)
								aPrve = maPoslednyPrvyMesiac;							
						}
						comboMesiac.SelectedValue = aPrve;
						break;
					}
					case 150:
					{
						// A date before the V1 end selects index 0, otherwise index 1, so
						// comboPolrok must list the first half-year before the second.
						DateTime aPrve = value;
						DateTime prvyPolrok = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V1", m_Form.m_CurrentYear);
						int polrok = aPrve.CompareTo(prvyPolrok) < 0 ? 1 : 2;

						comboPolrok.SelectedIndex = polrok - 1;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns the end of the selected period, one step past its last day. A day adds 1 and a
		/// week adds 7. A month yields the first of the next month, and December rolls over: month
		/// 12 of year Y gives 1 January of Y+1. Half-year 1 ends at the V1 end and half-year 2 at 1
		/// July of the next year. For an unknown Typ, Datum is returned unchanged.
		/// </summary>
		public DateTime DatumDo
		{
			get
			{
				DateTime datum = Datum;
				switch(Typ)
				{
					case 1:
					{
						return datum.AddDays(1);
					}
					case 7:
					{
						return datum.AddDays(7);
					}
					case 30:
					{
						return new DateTime(datum.Year + (datum.Month == 12 ? 1: 0), datum.Month == 12 ? 1: datum.Month + 1, 1);
					}
					case 150:
					{
						if (comboPolrok.SelectedValue == null) return DateTime.MinValue;

						int polrok = (int)comboPolrok.SelectedValue;
						if (polrok == 1)
							return ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V1", m_Form.m_CurrentYear);
						else if (polrok == 2)
							return new DateTime(m_Form.m_CurrentYear + 1, 7, 1);

						return DateTime.MinValue; //shouldnt happen
					}
				}
				return datum;
			}
		}

		/// <summary>
		/// 0 means the general option is chosen or no subject is usable. The setter checks
		/// radioPredmetID for any non-zero id; if that id is not in comboPredmet, the current
		/// selection is left as it was.
		/// </summary>
		public int PredmetID
		{
			get
			{
				if (radioPredmet0.Checked) 
					return 0;
				if (!radioPredmetID.Checked) 
					return 0;
				if (comboPredmet.SelectedIndex < 0) 
					return 0;
				MainTools.ComboItem aItem = (MainTools.ComboItem)comboPredmet.SelectedItem;
				if (aItem == null)
					return 0;
				return aItem.mValue;
			}
			set
			{
				int newValue = value;
				if (newValue == 0)
				{
					radioPredmet0.Checked = true;
				}
				else
				{
					radioPredmetID.Checked = true;				
					foreach(MainTools.ComboItem aItem in comboPredmet.Items)
					{
						if (aItem.mValue == newValue)
						{
							comboPredmet.SelectedItem = aItem;
							break;
						}
					}
				}
			}
		}


		/// <summary>
		/// Both subject radios share this handler. Unchecking also raises CheckedChanged, so only
		/// the newly checked radio acts, and one switch gives one notification.
		/// </summary>
		private void radioPredmet_CheckedChanged(object sender, System.EventArgs e)
		{
			if (sender == null || !(sender is RadioButton)) return;
			RadioButton aRadio = (RadioButton)sender;
			if (!aRadio.Checked) return;
			comboPredmet.Enabled = this.radioPredmetID.Checked;
			NiecoSaZmenilo();
		}

		private void comboPredmet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NiecoSaZmenilo();
		}

		/// <summary>
		/// Enables only the date selector that belongs to the newly checked period type.
		/// </summary>
		private void radioTyp_CheckChanged(object sender, System.EventArgs e)
		{
			if (sender == null || !(sender is RadioButton)) return;
			RadioButton aRadio = (RadioButton)sender;
			if (!aRadio.Checked) return;
			calDatum.Enabled = this.radioTypDen.Checked;
			comboTyzden.Enabled = this.radioTypTyzden.Checked;
			comboMesiac.Enabled = this.radioTypMesiac.Checked;
			comboPolrok.Enabled = this.radioTypPolrok.Checked;

			NiecoSaZmenilo();
		}

		//obmedzi len na roky zaciatok a koniec do 2014/2015 napriklad
		private void calDatum_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the chosen day between the V1 start of m_CurrentYear and an upper bound. The
			// bound is the V2 end, or 1 July of the following year when that is later. A value at
			// or past the bound becomes the day before it.
			DateTime minZac = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V1", m_Form.m_CurrentYear);
			DateTime dnes = calDatum.Value;
			if (dnes.CompareTo(minZac) < 0)
			{
				calDatum.Value = minZac;
			}
			DateTime maxKon = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V2", m_Form.m_CurrentYear, false, false, false);
			DateTime dohokonca = new DateTime(m_Form.m_CurrentYear + 1, 7, 1);
			if (maxKon.CompareTo(dohokonca) < 0)
				maxKon = dohokonca;
			if (calDatum.Value.CompareTo(maxKon) >= 0)
			{
				calDatum.Value = maxKon.AddDays(-1);
			}


			NiecoSaZmenilo();
		}

		private void comboTyzden_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NiecoSaZmenilo();
		}

		private void comboMesiac_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NiecoSaZmenilo();
		}

		/// <summary>
		/// Public, so the owner can also call it to force a notification under the same guard.
		/// </summary>
		public void NiecoSaZmenilo()
		{
			if (!m_bInitialized || m_bReadOnly)
				return;
			if (NiecoSaZmeniloEvent != null)
			{
				NiecoSaZmeniloEvent();
			}
		}

		/// <summary>
		/// Passing false relabels the three radios and hides the day, week and month selectors, so
		/// only the period kind can be chosen. comboPolrok and radioTypPolrok are not touched.
		/// </summary>
		public void SetSposob(bool novy)
		{
			if (novy)
			{
				radioTypDen.Text = "Deň";
				radioTypTyzden.Text = "Týždeň";
				radioTypMesiac.Text = "Mesiac";

				calDatum.Visible = true;
				comboTyzden.Visible = true;
				comboMesiac.Visible = true;
			}
			else
			{
				radioTypDen.Text = "Po dňoch";
				radioTypTyzden.Text = "Po týždňoch";
				radioTypMesiac.Text = "Po mesiacoch";

				calDatum.Visible = false;
				comboTyzden.Visible = false;
				comboMesiac.Visible = false;
			}
		}

		private void comboPolrok_SelectedIndexChanged(object sender, System.EventArgs e)
		{		
			NiecoSaZmenilo();
		}
	}
	

}

/*
 * Shows which card-holding teachers are present or missing at the current time, which can be
 * shifted, and rechecks every ten seconds. timerKontrola_Tick adds the offset m_CasPosuv to the
 * clock and calls ActualizujZoznam. That method reads each teacher's terminal arrivals and
 * departures for the day, combines them with the teacher's timetable, sorts the teachers into
 * groups and fills the two lists. The offset is set by btnCasCustom, cleared by btnCasSpravny and
 * also read by the half-second clock timer.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2.Dochadzka
{
	/// <summary>
	/// Summary description for FormStavUcitelovMaly.
	/// </summary>
	public class FormStavUcitelovMaly : System.Windows.Forms.Form
	{
		#region members

		private Hodinky hodinky1;
		private System.Windows.Forms.ListView listChyba;
		private System.Windows.Forms.ColumnHeader colUcitel;
		private System.Windows.Forms.ColumnHeader colMin;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblCasAktualny;
		private System.Windows.Forms.Label lblCasKontroly;
		/// <summary>
		/// Supplies the data manager, the dataset, attendance management and timetable management
		/// used by each check.
		/// </summary>
		protected MainForm m_Form; // hlavne okno programu
		/// <summary>
		/// Cache of terminal codes, filled on the first GetTerminalKods call and kept for the
		/// form's lifetime.
		/// </summary>
		protected string[] m_Terminals = null; // vsetky terminaly z DB
		private System.Windows.Forms.Timer timerDigit;
		private System.Windows.Forms.ColumnHeader colTel;
		private System.Windows.Forms.ListView listPritomny;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker pickerInyCas;
		private System.Windows.Forms.Button btnCasCustom;
		private System.Windows.Forms.Button btnCasSpravny;
		private System.Windows.Forms.Timer timerKontrola;
		private System.Windows.Forms.Label lblDen;

		/// <summary>
		/// Look-ahead window in minutes: an absent teacher whose required presence starts within it
		/// is listed as missing, with the minutes left.
		/// </summary>
		protected int m_MaxPocetMinutDoPrichodu = 15; // max minut do pritomnosti
		/// <summary>
		/// Offset added to DateTime.Now for the clock label and for every check, so checks can be
		/// run as if at another time of day.
		/// </summary>
		protected TimeSpan m_CasPosuv = new TimeSpan(0);

		private System.ComponentModel.IContainer components;

		#endregion members

		public FormStavUcitelovMaly(MainForm mForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.lblCasAktualny.Text = DateTime.Now.ToString("HH:mm:ss");
			DateTime cas = DateTime.Now;
			this.lblDen.Text = cas.Day + ". " + getMesiac(cas.Month) + " " + cas.Year + " (" + getDenTyzden(cas.DayOfWeek) + ")";
			this.timerDigit.Start();
			m_Form = mForm;
			// Removes the sample rows the designer puts into both lists.
			listChyba.Items.Clear();
			listPritomny.Items.Clear();
			// Calling the tick handler runs the first check at once, and its final Start is what
			// starts the ten-second check timer.
			this.timerKontrola_Tick(null,null);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timers are stopped first so that no further Tick fires while the controls are
			// being disposed.
			if( disposing )
			{
				if (timerDigit != null)
					timerDigit.Stop();
				if (timerKontrola  != null)
					timerKontrola.Stop();

				if (hodinky1 != null)
					hodinky1.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.hodinky1 = new agenda2.Hodinky();
			this.listChyba = new System.Windows.Forms.ListView();
			this.colUcitel = new System.Windows.Forms.ColumnHeader();
			this.colTel = new System.Windows.Forms.ColumnHeader();
			this.colMin = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblCasAktualny = new System.Windows.Forms.Label();
			this.lblCasKontroly = new System.Windows.Forms.Label();
			this.timerDigit = new System.Windows.Forms.Timer(this.components);
			this.listPritomny = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pickerInyCas = new System.Windows.Forms.DateTimePicker();
			this.btnCasCustom = new System.Windows.Forms.Button();
			this.btnCasSpravny = new System.Windows.Forms.Button();
			this.timerKontrola = new System.Windows.Forms.Timer(this.components);
			this.lblDen = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// hodinky1
			// 
			this.hodinky1.Location = new System.Drawing.Point(8, 16);
			this.hodinky1.Name = "hodinky1";
			this.hodinky1.Size = new System.Drawing.Size(96, 80);
			this.hodinky1.TabIndex = 0;
			// 
			// listChyba
			// 
			this.listChyba.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colUcitel,
																						this.colTel,
																						this.colMin});
			this.listChyba.FullRowSelect = true;
			this.listChyba.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  new System.Windows.Forms.ListViewItem(new string[] {
																																			  "ucitel1",
																																			  "0900 000001",
																																			  "5"}, -1),
																					  new System.Windows.Forms.ListViewItem(new string[] {
																																			  "ucitel2",
																																			  "",
																																			  "2"}, -1),
																					  new System.Windows.Forms.ListViewItem(new string[] {
																																			  "ucitel3",
																																			  "0900 000003",
																																			  "3"}, -1)});
			this.listChyba.Location = new System.Drawing.Point(8, 136);
			this.listChyba.Name = "listChyba";
			this.listChyba.Size = new System.Drawing.Size(304, 232);
			this.listChyba.TabIndex = 1;
			this.listChyba.View = System.Windows.Forms.View.Details;
			// 
			// colUcitel
			// 
			this.colUcitel.Text = "Učiteľ";
			this.colUcitel.Width = 131;
			// 
			// colTel
			// 
			this.colTel.Text = "Telefon";
			this.colTel.Width = 95;
			// 
			// colMin
			// 
			this.colMin.Text = "Minut";
			this.colMin.Width = 54;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(560, 384);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Zatvoriť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblCasAktualny
			// 
			this.lblCasAktualny.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblCasAktualny.Location = new System.Drawing.Point(120, 32);
			this.lblCasAktualny.Name = "lblCasAktualny";
			this.lblCasAktualny.Size = new System.Drawing.Size(208, 32);
			this.lblCasAktualny.TabIndex = 3;
			this.lblCasAktualny.Text = "16:32:12";
			// 
			// lblCasKontroly
			// 
			this.lblCasKontroly.Location = new System.Drawing.Point(128, 80);
			this.lblCasKontroly.Name = "lblCasKontroly";
			this.lblCasKontroly.Size = new System.Drawing.Size(200, 16);
			this.lblCasKontroly.TabIndex = 4;
			this.lblCasKontroly.Text = "Čas poslednej kontroly:  16:12:55";
			// 
			// timerDigit
			// 
			this.timerDigit.Interval = 500;
			this.timerDigit.Tick += new System.EventHandler(this.timerDigit_Tick);
			// 
			// listPritomny
			// 
			this.listPritomny.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader1,
																						   this.columnHeader2,
																						   this.columnHeader3});
			this.listPritomny.FullRowSelect = true;
			this.listPritomny.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						 new System.Windows.Forms.ListViewItem(new string[] {
																																				"ucitel1",
																																				"0900 000001",
																																				"5"}, -1),
																						 new System.Windows.Forms.ListViewItem(new string[] {
																																				"ucitel2",
																																				"",
																																				"2"}, -1),
																						 new System.Windows.Forms.ListViewItem(new string[] {
																																				"ucitel3",
																																				"0900 000003",
																																				"3"}, -1)});
			this.listPritomny.Location = new System.Drawing.Point(328, 136);
			this.listPritomny.Name = "listPritomny";
			this.listPritomny.Size = new System.Drawing.Size(304, 232);
			this.listPritomny.TabIndex = 5;
			this.listPritomny.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Učiteľ";
			this.columnHeader1.Width = 131;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Telefon";
			this.columnHeader2.Width = 95;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Vyučuje";
			this.columnHeader3.Width = 54;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(8, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Neprítomní učitelia (minúty do požad. príchodu):";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(328, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(304, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Prítomní učitelia:";
			// 
			// pickerInyCas
			// 
			this.pickerInyCas.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.pickerInyCas.Location = new System.Drawing.Point(552, 8);
			this.pickerInyCas.Name = "pickerInyCas";
			this.pickerInyCas.Size = new System.Drawing.Size(75, 20);
			this.pickerInyCas.TabIndex = 8;
			// 
			// btnCasCustom
			// 
			this.btnCasCustom.Location = new System.Drawing.Point(552, 32);
			this.btnCasCustom.Name = "btnCasCustom";
			this.btnCasCustom.Size = new System.Drawing.Size(75, 20);
			this.btnCasCustom.TabIndex = 9;
			this.btnCasCustom.Text = "Nastav čas";
			this.btnCasCustom.Click += new System.EventHandler(this.btnCasCustom_Click);
			// 
			// btnCasSpravny
			// 
			this.btnCasSpravny.Location = new System.Drawing.Point(552, 56);
			this.btnCasSpravny.Name = "btnCasSpravny";
			this.btnCasSpravny.Size = new System.Drawing.Size(75, 20);
			this.btnCasSpravny.TabIndex = 10;
			this.btnCasSpravny.Text = "Správny čas";
			this.btnCasSpravny.Click += new System.EventHandler(this.btnCasSpravny_Click);
			// 
			// timerKontrola
			// 
			this.timerKontrola.Interval = 10000;
			this.timerKontrola.Tick += new System.EventHandler(this.timerKontrola_Tick);
			// 
			// lblDen
			// 
			this.lblDen.Location = new System.Drawing.Point(128, 8);
			this.lblDen.Name = "lblDen";
			this.lblDen.Size = new System.Drawing.Size(200, 16);
			this.lblDen.TabIndex = 11;
			this.lblDen.Text = "1. február 2007 (piatok)";
			// 
			// FormStavUcitelovMaly
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(642, 415);
			this.Controls.Add(this.lblDen);
			this.Controls.Add(this.btnCasSpravny);
			this.Controls.Add(this.btnCasCustom);
			this.Controls.Add(this.pickerInyCas);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listPritomny);
			this.Controls.Add(this.lblCasKontroly);
			this.Controls.Add(this.lblCasAktualny);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listChyba);
			this.Controls.Add(this.hodinky1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormStavUcitelovMaly";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Chýbajúci učitelia";
			this.ResumeLayout(false);

		}

		// handlers

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void timerDigit_Tick(object sender, System.EventArgs e)
		{
			// Stopping and restarting the timer makes the next 500 ms interval count from the end
			// of this update. Only the time label uses the offset; the date line uses the
			// unshifted date.
			timerDigit.Stop();
			this.lblCasAktualny.Text = DateTime.Now.Add(m_CasPosuv).ToString("HH:mm:ss");
			DateTime cas = DateTime.Now;
			this.lblDen.Text = cas.Day + ". " + getMesiac(cas.Month) + " " + cas.Year + " (" + getDenTyzden(cas.DayOfWeek) + ")";
			timerDigit.Start();
		}

		protected void NajdiChyba()
		{

			listChyba.BeginUpdate();
			listChyba.Items.Clear();

			listChyba.Items.Add(new ListViewItem(new string[] {"ucitel5", "4", "hehe"}));
			listChyba.Items.Add(new ListViewItem(new string[] {"ucitel2", "1", "hehe"}));
			listChyba.Items.Add(new ListViewItem(new string[] {"ucitel4", "0", "juju"}));
			listChyba.Items.Add(new ListViewItem(new string[] {"posledny", "7", "juju"}));

			listChyba.Sorting = SortOrder.Ascending;
			listChyba.AllowColumnReorder = true;
			listChyba.ListViewItemSorter = new ListViewItemComparer(1);
			listChyba.Sort();

			listChyba.EndUpdate();
		}

		/// <summary>
		/// Rebuilds both lists for time cas. Only the events from midnight of cas up to cas are
		/// read. Teachers present, whether required or not, go to listPritomny. Teachers absent but
		/// required go to listChyba with "0". Teachers with no timetable go to listChyba with "??".
		/// Each row also carries the teacher id as a fourth sub-item, beyond the three columns.
		/// </summary>
		protected void ActualizujZoznam(DateTime cas, int min_dopredu)
		{
			DateTime zaciatok = new DateTime(cas.Year, cas.Month, cas.Day, 0, 0, 0);

			IDochManagement man = m_Form.GetDochManagement();
			DochDataProvider provider = man.GetDochDataProvider();

			ArrayList pritomny_musi = new ArrayList();
			ArrayList nepritomny_musi_vcas = new ArrayList();
			ArrayList nepritomny_musi_nevcas = new ArrayList();
			ArrayList nepritomny_nemusi = new ArrayList();
			ArrayList inaktivni = new ArrayList();
			m_Form.m_DataManag.FillUcitelia();
			MainDataSet.UcitelRow[] riad = (MainDataSet.UcitelRow[]) m_Form.GetDataSet().Ucitel.Select();
			for (int i=0; i < riad.Length; i++)
			{
				// Teachers without a card number, or with one shorter than five characters, are
				// skipped entirely.
				if (!riad[i].Isp_cislo_kartyNull() && riad[i].p_cislo_karty.Length >= 5)
				{
					DochDenCiaraGrafika ciara = new DochDenCiaraGrafika();
					ArrayList prich_odch = provider.GetDataDevices(zaciatok, cas, GetTerminalKods(), riad[i].p_cislo_karty);
					// With null or no events the line is still built, so presence is judged from
					// the timetable alone.
					if (prich_odch != null)
					{
						if (prich_odch.Count > 0)
						{
							for(int j=0; j<prich_odch.Count; j++)
							{
								DochItem item = (DochItem) prich_odch[j];
								int typ = man.GetTerminalTyp(item.device_id);
								// Terminal type 0 records an arrival and type 1 a departure;
								// events from a terminal of any other type are ignored.
								switch (typ)
								{
									case 0: // prichod
										ciara.addPrichod(item.time);
										continue;
									case 1: // odchod
										ciara.addOdchod(item.time);
										continue;
									default:
										continue; // nenalezen typ, chyba
								}
							} // for
						}
					} // if pocet > 0

					DateTime[][] datumy = m_Form.GetRozvrhManagement().GetRozvrhUcitel(riad[i].UcitelID, cas);

					ciara.setRozvrh(datumy);
					// Must be set before GetPritomnost, which computes indexes from this time.
					ciara.CasCiary = cas; // aktualny cas pre vypocet indexov
					string meno, tel, ucitelid;
					meno = m_Form.m_DataFormat.GetUcitelNameTitulyFull(riad[i]);
					tel = riad[i].Isp_mobilNull() ? "" : riad[i].p_mobil;
					ucitelid = ""+riad[i].UcitelID;

					string result = ciara.GetPritomnost(cas);

					if (result.Equals(DochDenCiaraGrafika.PRITOMNOST_PRITOMNY_MUSI))
						pritomny_musi.Add(new ListViewItem(new string[] {meno, tel, "Ano", ucitelid} ));
					if (result.Equals(DochDenCiaraGrafika.PRITOMNOST_PRITOMNY_NEMUSI))
						pritomny_musi.Add(new ListViewItem(new string[] {meno, tel, (datumy==null) ? "??" : "Nie", ucitelid} ));
					if (result.Equals(DochDenCiaraGrafika.PRITOMNOST_NEPRITOMNY_MUSI_CHYBA))
						nepritomny_musi_vcas.Add(new ListViewItem(new string[] {meno, tel, "0", ucitelid} ));
					if (result.Equals(DochDenCiaraGrafika.PRITOMNOST_NEPRITOMNY_NEMUSI))
					{
						if (datumy == null)
							inaktivni.Add(new ListViewItem(new string[] {meno, tel, "??", ucitelid} ));
						else
						{
							bool neskor = false;
							// Probes minutes 1 to min_dopredu-1 ahead. With 15, at most 14 minutes
							// are checked. For example, if the check at cas+10 is the first to
							// report absent-but-required, the row shows "10". If no probe reports
							// it, the teacher is listed nowhere.
							for(int j=1; j<min_dopredu; j++)
							{
								if (ciara.GetPritomnost(cas.AddMinutes(j)).Equals(DochDenCiaraGrafika.PRITOMNOST_NEPRITOMNY_MUSI_CHYBA))
								{
									nepritomny_musi_nevcas.Add(new ListViewItem(new string[] {meno, tel, ""+j, ucitelid}));
									neskor = true;
									break;	
								}
							} // for uhol
							if (!neskor)
								nepritomny_nemusi.Add(new ListViewItem(new string[] {meno, tel, "Nie", ucitelid} ));
						} // else datumy
					} // if nepritomny nemusi
				}
			} // for fill

			// list chyba
			listChyba.BeginUpdate();
			listChyba.Items.Clear();
			PridajDoListu(this.listChyba, nepritomny_musi_vcas);
			PridajDoListu(this.listChyba, nepritomny_musi_nevcas);
			PridajDoListu(this.listChyba, inaktivni);
			listChyba.Sorting = SortOrder.Ascending;
			listChyba.AllowColumnReorder = true;
			// Sorting uses the third column, which holds minutes, "0" or "??" here and
			// "Ano"/"Nie"/"??" in the present list.
			listChyba.ListViewItemSorter = new ListViewItemComparer(2);
			listChyba.Sort();
			System.Drawing.Color clr = System.Drawing.Color.FromArgb(255,150,150);
			// Rows already due (minutes "0") are highlighted pink after sorting.
			foreach (ListViewItem sub in listChyba.Items)
				if (sub.SubItems[2].Text.Equals("0"))
					sub.BackColor = clr;
			listChyba.EndUpdate();

			// list realne pritomny
			listPritomny.BeginUpdate();
			listPritomny.Items.Clear();
			PridajDoListu(this.listPritomny, pritomny_musi);
			listPritomny.Sorting = SortOrder.Ascending;
			listPritomny.AllowColumnReorder = true;
			listPritomny.ListViewItemSorter = new ListViewItemComparer(2);
			listPritomny.Sort();
			listPritomny.EndUpdate();
		}

		/// <summary>
		/// Appends the items in their order. The callers then re-sort the list.
		/// </summary>
		protected static void PridajDoListu(ListView list, ArrayList subItems)
		{
			for (int i=0; i<subItems.Count; i++)
				list.Items.Add((ListViewItem) subItems[i]);
		}

		/// <summary>
		/// Loads the codes of terminals of type 0 or 1, using the filter "p_typ=0 OR p_typ=1". A
		/// missing code becomes an empty string.
		/// </summary>
		protected string[] GetTerminalKods()
		{
			if (m_Terminals == null)
			{
				m_Form.m_DataManag.Fill("Terminal");
				string stlpce = "p_typ=" + 0 + " OR p_typ=" + 1;
				MainDataSet.TerminalRow[] riady = (MainDataSet.TerminalRow[]) m_Form.GetDataSet().Terminal.Select(stlpce);
				String[] rtrn = new String[riady.Length];
				for(int i=0; i<riady.Length; i++)
					rtrn[i] = riady[i].Isp_kodNull() ? "" : riady[i].p_kod;
				m_Terminals = rtrn;
			}
			return m_Terminals;
		}

		/// <summary>
		/// Sets the offset to the picker's time of day minus the current time of day, in seconds;
		/// the picker's date is ignored. For example, now 10:00:00 (36000 s) and picker 08:30:00
		/// (30600 s) give -5400 s, so the clock and checks run 1.5 hours behind from then on.
		/// </summary>
		private void btnCasCustom_Click(object sender, System.EventArgs e)
		{
			DateTime now = DateTime.Now;
			DateTime iny = this.pickerInyCas.Value;
			int a = now.Second + now.Minute * 60 + now.Hour * 3600;
			int b = iny.Second + iny.Minute * 60 + iny.Hour * 3600;
			m_CasPosuv = TimeSpan.FromSeconds(b - a);
		}

		private void btnCasSpravny_Click(object sender, System.EventArgs e)
		{
			m_CasPosuv = new TimeSpan(0);
		}

		private void timerKontrola_Tick(object sender, System.EventArgs e)
		{
			this.timerKontrola.Stop();
			// Both the check and the "last check" label use the shifted time.
			DateTime n = DateTime.Now.Add(m_CasPosuv);
			this.ActualizujZoznam(n, this.m_MaxPocetMinutDoPrichodu);
			this.lblCasKontroly.Text = "Čas poslednej kontroly: " + n.ToString("HH:mm:ss");
			this.timerKontrola.Start();
		}

		/// <summary>
		/// Maps a 1-based month number to its Slovak name.
		/// </summary>
		private static string getMesiac(int i)
		{
			string[] CZSK = {
								"Január",
								"Február",
								"Marec",
								"Apríl",
								"Máj",
								"Jún",
								"Júl",
								"August",
								"September",
								"Oktober",
								"November",
								"December"
							};
			i--;
			if (i < 0 || i > CZSK.Length)
				return "Neplatný mesiac " + (i+1);
			return CZSK[i];
		}
		/// <summary>
		/// Maps a day of week to its Slovak name, with a fallback string for any other value.
		/// </summary>
		private static string getDenTyzden(DayOfWeek den)
		{
			if (den == DayOfWeek.Monday) return "Pondelok";
			if (den == DayOfWeek.Tuesday) return "Utorok";
			if (den == DayOfWeek.Wednesday) return "Streda";
			if (den == DayOfWeek.Thursday) return "Štvrtok";
			if (den == DayOfWeek.Friday) return "Piatok";
			if (den == DayOfWeek.Saturday) return "Sobota";
			if (den == DayOfWeek.Sunday) return "Nedela";
			return "Haluz";
		}
	}
}

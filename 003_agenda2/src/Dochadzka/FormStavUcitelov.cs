/*
 * Shows which teachers are present, missing or due soon, compared with their timetable, and
 * rebuilds that view on a repeating timer. The constructor calls timerKontrola_Tick once, which
 * runs ActualizujZoznam and starts the 10-second check timer; each later tick does the same.
 * ActualizujZoznam replays each card holder's arrival and departure records for the day into a
 * DochDenCiaraGrafika, asks it for a presence state, and sorts the teacher into one of four lists.
 * The time offset m_CasPosuv, set by the two time buttons, shifts both the clock label and the
 * checked time. That lets the view be tested at another time of day.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2.Dochadzka {
	public class FormStavUcitelov : System.Windows.Forms.Form
	{	private Hodinky hodinky1;
		private System.Windows.Forms.ListView listChyba;
		private System.Windows.Forms.ColumnHeader colUcitel;
		private System.Windows.Forms.ColumnHeader colMin;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblCasAktualny;
		private System.Windows.Forms.Label lblCasKontroly;
		protected MainForm m_Form;
		/// <summary>
		/// Cached terminal codes, filled on the first GetTerminalKods call and reused for the life
		/// of the form.
		/// </summary>
		protected string[] m_Terminals;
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
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListView listChybaNevieme;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListView listChybaBude;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Kolko minut do prichodu je este prijatelne a kolko minut od prichodu
		/// je este prijatelne
		/// </summary>
		protected int m_MaxPocetMinutDoPrichodu = 15;
		/// <summary>
		/// O kolko sa presuva cas v tomto form..
		/// </summary>
		protected System.TimeSpan m_CasPosuv = new TimeSpan(0);
		
		/// <summary>
		/// Every list sorts on its third column, the minutes or yes/no value, using the
		/// numeric-first comparer. The sample rows placed by the designer are cleared before the
		/// first real check.
		/// </summary>
		public FormStavUcitelov(MainForm mForm) {
			InitializeComponent();
			// vytvorenie compatora
			this.listChyba.ListViewItemSorter = new ListViewItemComparer(2);
			this.listChybaNevieme.ListViewItemSorter = new ListViewItemComparer(2);
			this.listChybaBude.ListViewItemSorter = new ListViewItemComparer(2);
			this.listPritomny.ListViewItemSorter = new ListViewItemComparer(2);
			this.listChyba.Items.Clear();
			this.listChybaNevieme.Items.Clear();
			this.listChybaBude.Items.Clear();
			this.listPritomny.Items.Clear();
			this.lblCasAktualny.Text = DateTime.Now.ToString("HH:mm:ss");
			DateTime aktualny = System.DateTime.Now;
			this.lblDen.Text = aktualny.Day + ". "+ getMesiac(aktualny.Month) +
				" " +aktualny.Year + " (" + getDenTyzden(aktualny.DayOfWeek) + ")";
			this.timerDigit.Start();
			// m_Form must be set before the first check runs, because ActualizujZoznam and
			// GetTerminalKods reach all their data through it.
			this.m_Form = mForm;
			// Runs the first check right away instead of waiting 10 seconds, and starts
			// timerKontrola, since the tick handler ends with Start().
			this.timerKontrola_Tick(null, null);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Timers are stopped before the components are disposed, so no further tick
				// updates controls that are being torn down.
				if (this.timerDigit != null) {
					this.timerDigit.Stop();
				}
				if (this.timerKontrola != null) {
					this.timerKontrola.Stop();
				}
				if (this.hodinky1 != null) {
					this.hodinky1.Dispose();
				}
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "anton",
																													  "",
																													  "2"}, -1);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "juro",
																													  "0900 100200",
																													  "5"}, -1);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "miso",
																													  "0900 300400",
																													  "3"}, -1);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "anton",
																													  "",
																													  "2"}, -1);
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "juro",
																													  "0900 100200",
																													  "5"}, -1);
			System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "miso",
																													  "0900 300400",
																													  "3"}, -1);
			System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "anton",
																													  "",
																													  "2"}, -1);
			System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "juro",
																													  "0900 100200",
																													  "5"}, -1);
			System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "miso",
																													  "0900 300400",
																													  "3"}, -1);
			System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
																														"anton",
																														"",
																														"2"}, -1);
			System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
																														"juro",
																														"0900 100200",
																														"5"}, -1);
			System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
																														"miso",
																														"0900 300400",
																														"3"}, -1);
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
			this.label4 = new System.Windows.Forms.Label();
			this.listChybaNevieme = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.label3 = new System.Windows.Forms.Label();
			this.listChybaBude = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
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
			this.listChyba.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.listChyba.FullRowSelect = true;
			this.listChyba.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  listViewItem1,
																					  listViewItem2,
																					  listViewItem3});
			this.listChyba.Location = new System.Drawing.Point(8, 128);
			this.listChyba.Name = "listChyba";
			this.listChyba.Size = new System.Drawing.Size(304, 232);
			this.listChyba.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listChyba.TabIndex = 1;
			this.listChyba.View = System.Windows.Forms.View.Details;
			// 
			// colUcitel
			// 
			this.colUcitel.Text = "Učiteľ";
			this.colUcitel.Width = 140;
			// 
			// colTel
			// 
			this.colTel.Text = "Telefon";
			this.colTel.Width = 103;
			// 
			// colMin
			// 
			this.colMin.Text = "Minut";
			this.colMin.Width = 49;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(560, 640);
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
																						 listViewItem4,
																						 listViewItem5,
																						 listViewItem6});
			this.listPritomny.Location = new System.Drawing.Point(328, 392);
			this.listPritomny.Name = "listPritomny";
			this.listPritomny.Size = new System.Drawing.Size(304, 232);
			this.listPritomny.Sorting = System.Windows.Forms.SortOrder.Ascending;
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
			this.label1.Text = "Neprítomní učitelia a majú tu byť:";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(328, 376);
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
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.label4.Location = new System.Drawing.Point(8, 376);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(304, 16);
			this.label4.TabIndex = 14;
			this.label4.Text = "Ostatní neprítomní učitelia:";
			// 
			// listChybaNevieme
			// 
			this.listChybaNevieme.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader7,
																							   this.columnHeader8,
																							   this.columnHeader9});
			this.listChybaNevieme.FullRowSelect = true;
			this.listChybaNevieme.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																							 listViewItem7,
																							 listViewItem8,
																							 listViewItem9});
			this.listChybaNevieme.Location = new System.Drawing.Point(8, 392);
			this.listChybaNevieme.Name = "listChybaNevieme";
			this.listChybaNevieme.Size = new System.Drawing.Size(304, 232);
			this.listChybaNevieme.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listChybaNevieme.TabIndex = 12;
			this.listChybaNevieme.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Učiteľ";
			this.columnHeader7.Width = 131;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Telefon";
			this.columnHeader8.Width = 95;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Minut";
			this.columnHeader9.Width = 54;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.label3.Location = new System.Drawing.Point(328, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(304, 16);
			this.label3.TabIndex = 16;
			this.label3.Text = "Neprítomní učitelia a maju tu byť o pár minút:";
			// 
			// listChybaBude
			// 
			this.listChybaBude.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader4,
																							this.columnHeader5,
																							this.columnHeader6});
			this.listChybaBude.FullRowSelect = true;
			this.listChybaBude.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						  listViewItem10,
																						  listViewItem11,
																						  listViewItem12});
			this.listChybaBude.Location = new System.Drawing.Point(328, 128);
			this.listChybaBude.Name = "listChybaBude";
			this.listChybaBude.Size = new System.Drawing.Size(304, 232);
			this.listChybaBude.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listChybaBude.TabIndex = 15;
			this.listChybaBude.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Učiteľ";
			this.columnHeader4.Width = 131;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Telefon";
			this.columnHeader5.Width = 95;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Minut";
			this.columnHeader6.Width = 54;
			// 
			// FormStavUcitelov
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(642, 671);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.listChybaBude);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.listChybaNevieme);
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
			this.Name = "FormStavUcitelov";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Chýbajúci učitelia";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Fires every 500 ms. The clock shows shifted time, but the date label is built from the
		/// real, unshifted DateTime.Now.
		/// </summary>
		private void timerDigit_Tick(object sender, System.EventArgs e) {
			this.timerDigit.Stop();
			this.lblCasAktualny.Text = System.DateTime.Now.Add(m_CasPosuv).ToString("HH:mm:ss");
			DateTime aktualny = System.DateTime.Now;
			this.lblDen.Text = aktualny.Day + ". "+ getMesiac(aktualny.Month) +
				" " +aktualny.Year + " (" + getDenTyzden(aktualny.DayOfWeek) + ")";
			this.timerDigit.Start();
		}
		
		/// <summary>
		/// Replaces listChyba with four fixed rows and sorts them numerically by the second column.
		/// The result is "juraj"(0), "anton"(1), "betar"(4), "posledny"(7).
		/// </summary>
		protected void NajdiChyba() {
			this.listChyba.BeginUpdate();
			this.listChyba.Items.Clear();
			this.listChyba.Items.Add(new ListViewItem(new string[] { "betar", "4", "hehe"}));
			this.listChyba.Items.Add(new ListViewItem(new string[] { "anton", "1", "hehe"}));
			this.listChyba.Items.Add(new ListViewItem(new string[] { "juraj", "0", "juju"}));
			this.listChyba.Items.Add(new ListViewItem(new string[] { "posledny", "7", "juju"}));
			this.listChyba.Sorting = SortOrder.Ascending;
			this.listChyba.AllowColumnReorder = true;
			this.listChyba.ListViewItemSorter = new ListViewItemComparer(1);
			this.listChyba.Sort();
			this.listChyba.EndUpdate();;
		}
		
		/// <summary>
		/// Najde ucitelov, ktori maju podla rozvrhu byt v skole a nie su,
		/// ktori maju prist o par minut, ostatnych nepritomnych a pritomnych
		/// </summary>
		/// <param name="cas">cas, ku ktoremu sa to kontroluje</param>
		/// <param name="min_dopredu">kolko minut dopredu sa hlada povinna pritomnost</param>
		protected void ActualizujZoznam(DateTime cas, int min_dopredu) {
			// Midnight of the checked day. Device records are read from here up to cas, so only
			// the current day counts.
			DateTime datum = new DateTime(cas.Year, cas.Month, cas.Day, 0, 0, 0);
			DochDataProvider ddp = m_Form.GetDochManagement().GetDochDataProvider();
			ArrayList zoznamUcitelov = new ArrayList();
			ArrayList zoznamUcitelovMozno1 = new ArrayList();
			ArrayList zoznamUcitelovMozno2 = new ArrayList();
			ArrayList zoznamUcitelovNeviemeOd = new ArrayList();
			ArrayList zoznamUcitelovPritomni = new ArrayList();
			
			this.m_Form.m_DataManag.FillUcitelia();
			MainDataSet.UcitelRow[] rows
				= (MainDataSet.UcitelRow[]) this.m_Form.GetDataSet().Ucitel.Select();
			for (int i=0; i<rows.Length; i++) {
				// ak nema kartu, tak preskoc
				if (!rows[i].Isp_cislo_kartyNull() &&
					rows[i].p_cislo_karty.Length>=5)
				{
					DochDenCiaraGrafika cmg
						= new DochDenCiaraGrafika();
					// dohladaj vsetky zaznamy od zaciatku dna a porovnaj
					// ak bol zaznamenany do dochadzkovych zariadeni v aktualny den
					ArrayList rec = ddp.GetDataDevices(
						datum,
						cas,
						GetTerminalKods(),
						rows[i].p_cislo_karty);
					if (rec != null && rec.Count>0) {
						for (int j=0; j<rec.Count; j++) {
							DochItem item = (DochItem) rec[j];
							// vypocitame indikatory ci cloviek je/nie je v skole
							switch(m_Form.GetDochManagement().GetTerminalTyp(
								item.device_id)) {
							// Records from terminals that are neither arrival nor departure type
							// are ignored.
							case DochManagement.TERMINAL_PRICHOD: cmg.addPrichod(item.time);
								break;
							case DochManagement.TERMINAL_ODCHOD: cmg.addOdchod(item.time);
								break;
							}
						}
					}
					// rozvrh
					DateTime[][] rozvrh = m_Form.GetRozvrhManagement()
						.GetRozvrhUcitel(rows[i].UcitelID, cas);
					cmg.setRozvrh(rozvrh);
					cmg.CasCiary = cas;
					// retazec o konkretnom chlapovi
					String txt = m_Form.m_DataFormat.GetUcitelNameTitulyFull(rows[i]);
					String telefon = rows[i].Isp_mobilNull()?"":rows[i].p_mobil;
					// A fourth subitem carries the teacher ID. The lists have only three columns,
					// so it is stored but not shown.
					String idUcitel =""+rows[i].UcitelID;
					int tp = m_Form.GetDochManagement().m_TypVyhodnoteniaPritomnosti;
					String stav = cmg.GetPritomnost(cas, tp);
					if (stav.Equals("pritomny-musi")) {
						zoznamUcitelovPritomni.Add(
							new ListViewItem(new string[] {txt, telefon, "Ano", idUcitel}));
					}
					if (stav.Equals("pritomny-nemusi")) {
						zoznamUcitelovPritomni.Add(
							new ListViewItem(new string[] {txt, telefon,
							(rozvrh == null ? "??" : "Nie")
							, idUcitel}));
					}
					if (stav.Equals("nepritomny-musi-chyba")) {
						zoznamUcitelov.Add(
							new ListViewItem(new string[] {txt, telefon, "0", idUcitel}));
					}
					// An absent teacher who is not required right now is looked at more closely.
					// With no timetable, the row goes to the "unknown" list with "??". Otherwise
					// the next minutes are probed to see if the teacher will soon be required.
					if (stav.Equals("nepritomny-nemusi")) {
						if (rozvrh == null) {
							zoznamUcitelovNeviemeOd.Add(
								new ListViewItem(new string[] {txt, telefon,
								"??", idUcitel}));

						} else {
							// kontrola, ci niekde dakde o par minut nema byt
							bool pridany=false;
							// Probes minutes 1 to min_dopredu-1. With the default 15, that is 1 to
							// 14. The first minute whose state is required-but-absent goes into
							// listChybaBude, so "3" means due in 3 minutes.
							for (int iMin=1; iMin<min_dopredu; iMin++) {
								if (cmg.GetPritomnost(
									cas.AddMinutes(iMin))
									.Equals("nepritomny-musi-chyba"))
								{
									zoznamUcitelovMozno1.Add(
										new ListViewItem(new string[] {txt, telefon,
										""+iMin, idUcitel}));
									pridany=true;
									break;
								}
							}
							// No required minute in the window, so the teacher lands with the
							// other absentees, marked "Nie".
							if (!pridany) {
								zoznamUcitelovMozno2.Add(
									new ListViewItem(new string[] {txt, telefon,
									(rozvrh == null ? "??" : "Nie")
									, idUcitel}));
							}
						}
					}

				}
			}
			listChyba.BeginUpdate();
			listChyba.Items.Clear();
			PridajDoListu(listChyba, zoznamUcitelov);
			listChyba.EndUpdate();
			listChybaNevieme.BeginUpdate();
			listChybaNevieme.Items.Clear();
			PridajDoListu(listChybaNevieme, zoznamUcitelovNeviemeOd);
			// The no-timetable rows are added before the not-due-soon rows. The list sorter orders
			// them by the third column anyway.
			PridajDoListu(listChybaNevieme, zoznamUcitelovMozno2);
			listChybaNevieme.EndUpdate();
			listChybaBude.BeginUpdate();
			listChybaBude.Items.Clear();
			PridajDoListu(listChybaBude, zoznamUcitelovMozno1);
			listChybaBude.EndUpdate();
			listPritomny.BeginUpdate();
			listPritomny.Items.Clear();
			PridajDoListu(listPritomny, zoznamUcitelovPritomni);
			// Sort() is called explicitly here, so the "Ano"/"Nie"/"??" column is ordered by the
			// comparer's string fallback.
			listPritomny.Sort(); // dalo by sa sortovat zoradovacim algoritmom, co sme vymysleli, ale taka vymena by stala rovnako casu; je zdravsie sortovat rychlo
			listPritomny.EndUpdate();
		}
		/**
		 * Prida arraylist do listu
		 */
		protected static void PridajDoListu(ListView list, ArrayList subItems) {
			for (int i=0; i<subItems.Count; i++) {
				list.Items.Add((ListViewItem) subItems[i]);
			}
		}
		/// <summary>
		/// The filter keeps only arrival and departure terminals. A null code becomes an empty
		/// string, so the array length always equals the number of matching rows.
		/// </summary>
		protected String[] GetTerminalKods() {
			if (m_Terminals==null) {
				m_Form.m_DataManag.Fill("Terminal");
				// metody pre fond, ktore v DataManagement chyboaju
				String components = "p_typ=" + DochManagement.TERMINAL_PRICHOD
					+ " OR p_typ=" + DochManagement.TERMINAL_ODCHOD;
				MainDataSet.TerminalRow[] rows
					= (MainDataSet.TerminalRow[])
					this.m_Form.GetDataSet().Terminal
						.Select(components);
				String[] result = new String[rows.Length];
				for (int i=0; i<rows.Length; i++) {
					result[i]= (rows[i].Isp_kodNull() ? "" : rows[i].p_kod);
				}
				m_Terminals = result;
			}
			return m_Terminals;
		}

		private void btnCasCustom_Click(object sender, System.EventArgs e)
		{
			DateTime skutocny = System.DateTime.Now;
			DateTime picker = this.pickerInyCas.Value;
			// Only the time of day is compared; the picker's date is ignored. Example: real
			// 10:00:00 gives 36000 s and the picker at 08:30:00 gives 30600 s, so the offset is
			// -5400 s, or 1.5 hours back.
			int skutSekundyDna = skutocny.Second + skutocny.Minute * 60 +
				skutocny.Hour * 3600;
			int pickerSekundyDna = picker.Second + picker.Minute * 60 +
				picker.Hour * 3600;
			// The new offset takes effect on the next ticks: within 500 ms on the clock and within
			// 10 s for the check.
			this.m_CasPosuv = TimeSpan.FromSeconds(pickerSekundyDna - skutSekundyDna);
		}

		private void btnCasSpravny_Click(object sender, System.EventArgs e)
		{
			// A zero offset returns both the clock and the checks to real time.
			this.m_CasPosuv = new TimeSpan(0);
		}

		/// <summary>
		/// The timer is stopped during the check and restarted after it. This way the next check
		/// comes a full interval after the previous one ends.
		/// </summary>
		private void timerKontrola_Tick(object sender, System.EventArgs e) {
			timerKontrola.Stop();
			DateTime cas =System.DateTime.Now.Add(m_CasPosuv);
			this.ActualizujZoznam(cas, m_MaxPocetMinutDoPrichodu);
			this.lblCasKontroly.Text = "Čas poslednej kontroly: " +
				cas.ToString("HH:mm:ss");

			timerKontrola.Start();
		}

		/// <summary>
		/// Maps a month number 1–12 to its Slovak name by shifting it to a zero-based index.
		/// </summary>
		private static String getMesiac(int i) {
			String[] dni = {"Január", "Február", "Marec", "Apríl", "Máj", "Jún", "Júl"
							   , "August", "September", "Oktober", "November", "December"};
			i -= 1;
			if (i<0 || i>dni.Length) {
				return "Neplatný mesiac " +(i+1);
			}
			return dni[i];
		}
		/// <summary>
		/// Returns the Slovak weekday name. Any value outside the seven enum members falls through
		/// to the final string.
		/// </summary>
		private static String getDenTyzden(DayOfWeek den) {
			if (den==DayOfWeek.Monday) {
				return "Pondelok";
			}
			if (den==DayOfWeek.Tuesday) {
				return "Utorok";
			}
			if (den==DayOfWeek.Wednesday) {
				return "Streda";
			}
			if (den==DayOfWeek.Thursday) {
				return "Štvrtok";
			}
			if (den==DayOfWeek.Friday) {
				return "Piatok";
			}
			if (den==DayOfWeek.Saturday) {
				return "Sobota";
			}
			if (den==DayOfWeek.Sunday) {
				return "Nedela";
			}
			return "Haluz";
		}


	}

	/// <summary>
	/// Porovnava integery v listview listsi
	/// </summary>
	internal class ListViewItemComparer : IComparer {
		/// <summary>
		/// Index of the subitem to compare. The form passes 2 for the minutes/status column, and
		/// the parameterless constructor uses 0.
		/// </summary>
		private int col;
		public ListViewItemComparer() {
			col = 0;
		}
		public ListViewItemComparer(int column) {
			col = column;
		}
		/// <summary>
		/// Orders integers numerically and puts them before any non-integer text. Two non-integers
		/// are compared as strings. Example: "5" vs "12" gives -1, although "12" comes first as
		/// plain text, and "3" vs "??" gives -1.
		/// </summary>
		public int Compare(Object x, Object y) {
			ListViewItem ix = (ListViewItem) x;
			ListViewItem iy = (ListViewItem) y;
			String s1 = ix.SubItems[col].Text;
			String s2 = iy.SubItems[col].Text;

			// parsuj
			bool x1 = false;
			bool x2 = false;
			int k1=0;
			int k2=0;
			// A failed parse leaves the flag false, so that side counts as text instead of
			// throwing out of the sort.
			try {
				k1 = Int32.Parse(s1);
				x1=true;
			} catch {}
			try {
				k2 = Int32.Parse(s2);
				x2=true;
			} catch {}
			if (x1 && x2) {
				if (k1>k2) {
					return 1;
				} else if (k1<k2) {
					return -1;
				} else {
					return 0;
				}
			}
			if (x1 && !x2) {
				return -1;
			} else if (!x1 && x2) {
				return 1;
			}
			// Culture-aware string comparison, reached only when neither value parses as an
			// integer.
			return String.Compare(s1, s2);
			
		}
	}

}

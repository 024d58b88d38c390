/*
 * Settings dialog for the maturita schedule generator of one term. On opening it loads committees,
 * sets default days and times, then overrides them from the term's saved XML files if they exist.
 * Breaks are kept as Vynimka objects in the Tag of list items. Save validates the settings and
 * writes both XML files; Generate validates, saves and hands every setting to frmMaturitaProgress
 * in one MaturitaParams. In overview mode the generate button is hidden and a tab lists, per
 * subject, answer counts, committees valid on the first day and rooms; the static VymazRozpis
 * clears the scheduled times and rooms of a term's students.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace agenda2
{
	/// <summary>
	/// Nastavenie generovania maturitneho rozpisu pre jeden termin (obdobie, casy, prestavky,
	/// obmedzenia) a spustenie generatora. V rezime prehladu ukazuje aj podklady rozpisu (predmety,
	/// pocty odpovedi, platne komisie a ucebne). Nastavenie a prestavky sa ukladaju pre skolsky rok
	/// a termin do dvoch XML suborov v adresari databazy.
	/// </summary>
	public class frmMaturitnyRozpis : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private bool m_prehlad;
		/// <summary>
		/// Term number used in the file names, in the student filter and in MaturitaParams.
		/// </summary>
		private int m_termin;

		private TabControl tabControl;
		private TabPage tabNastavenie;
		private TabPage tabPrestavky;
		private TabPage tabPodklady;
		private GroupBox groupObdobie;
		private Label labelFirstDay;
		private Label labelLastDay;
		private Label labelMorning;
		private Label labelEvening;
		public Janus.Windows.CalendarCombo.CalendarCombo calendarFirstDay;
		public Janus.Windows.CalendarCombo.CalendarCombo calendarLastDay;
		public Janus.Windows.CalendarCombo.CalendarCombo calendarMorning;
		public Janus.Windows.CalendarCombo.CalendarCombo calendarEvening;
		private GroupBox groupObmedzenia;
		private Label labelKomisiaChangeTime;
		private Label labelStudentChangeTime;
		private Label labelMinStudentsBeforeEvening;
		private Label labelMaxHodinStudenta;
		private Label labelMaxDniStudenta;
		private Label labelMaxPredmetovStudentaZaDen;
		private Label labelCasNaVyhodnotenie;
		private Label labelVyhodnoteniePo;
		private Label labelPrestavokPredObedom;
		private Label labelPrestavokPoObede;
		public NumericUpDown numericKomisiaChangeTime;
		public NumericUpDown numericStudentChangeTime;
		public NumericUpDown numericMinStudentsBeforeEvening;
		public NumericUpDown numericMaxHodinStudenta;
		public NumericUpDown numericMaxDniStudenta;
		public NumericUpDown numericMaxPredmetovStudentaZaDen;
		public NumericUpDown numericCasNaVyhodnotenie;
		public NumericUpDown numericVyhodnoteniePo;
		public NumericUpDown numericPrestavokPredObedom;
		public NumericUpDown numericPredObedomCas;
		public NumericUpDown numericPrestavokPoObede;
		public NumericUpDown numericPoObedeCas;
		public CheckBox checkUprednostniRovnakeTriedyVKomisiiZaDen;
		public CheckBox checkPripravaDvajaNaraz;
		public RadioButton radioKomisieRespect;
		public RadioButton radioKomisieVolne;
		/// <summary>
		/// Each item's Tag holds the Vynimka it shows; GetVynimky reads the breaks back from there,
		/// so the list is their only store.
		/// </summary>
		public ListView listViewPrestavky;
		private ColumnHeader columnOd;
		private ColumnHeader columnDo;
		private ColumnHeader columnKomisia;
		private Button btnPridajPrestavku;
		private Button btnOdoberPrestavku;
		private ListView listViewPodklady;
		private ColumnHeader columnPredmet;
		private ColumnHeader columnPocet;
		private ColumnHeader columnKomisie;
		private ColumnHeader columnUcebne;
		private Button btnGeneruj;
		private Button btnUloz;
		private Button btnCancel;

		public frmMaturitnyRozpis(MainForm aForm, bool prehlad, int termin)
		{
			m_Form = aForm;
			m_prehlad = prehlad;
			m_termin = termin;

			InitializeComponent();
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnGeneruj.BackColor = AgendaDialog.FarbaDialogButton;
			btnUloz.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;

			// Committees are loaded because break descriptions and the overview list look them up.
			bool open = m_Form.m_DataManag.SafeOpenConnection();
			m_Form.m_DataManag.FillKomisia();
			m_Form.m_DataManag.SafeCloseConnection(open);

			// implicitne hodnoty - maturity v druhej polovici maja nasledujuceho kalendarneho roka
			DateTime zaciatok = new DateTime(m_Form.m_CurrentYear + 1, 5, 15);
			// Defaults run from the 15th to the 26th of May of the following year, 7:30 to 16:00;
			// they stay in place when no saved settings exist.
			calendarFirstDay.Value = zaciatok;
			calendarLastDay.Value = zaciatok.AddDays(11);
			calendarMorning.Value = zaciatok.Date.AddHours(7).AddMinutes(30);
			calendarEvening.Value = zaciatok.Date.AddHours(16);

			// Must run after the defaults so that saved values replace them; a missing or
			// unreadable file leaves the defaults.
			NacitajNastavenie();

			// The term is appended before the overview branch, which replaces the whole title.
			this.Text += " (" + m_termin + ". termín)";
			if (m_prehlad)
			{
				this.Text = "Prehľad podkladov maturitného rozpisu (" + m_termin + ". termín)";
				btnGeneruj.Visible = false;
				NaplnPodklady();
				tabControl.SelectedTab = tabPodklady;
			}
			else
			{
				// Outside overview mode the Podklady tab is removed rather than hidden.
				tabControl.TabPages.Remove(tabPodklady);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl = new TabControl();
			this.tabNastavenie = new TabPage();
			this.tabPrestavky = new TabPage();
			this.tabPodklady = new TabPage();
			this.groupObdobie = new GroupBox();
			this.labelFirstDay = new Label();
			this.labelLastDay = new Label();
			this.labelMorning = new Label();
			this.labelEvening = new Label();
			this.calendarFirstDay = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calendarLastDay = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calendarMorning = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calendarEvening = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.groupObmedzenia = new GroupBox();
			this.labelKomisiaChangeTime = new Label();
			this.labelStudentChangeTime = new Label();
			this.labelMinStudentsBeforeEvening = new Label();
			this.labelMaxHodinStudenta = new Label();
			this.labelMaxDniStudenta = new Label();
			this.labelMaxPredmetovStudentaZaDen = new Label();
			this.labelCasNaVyhodnotenie = new Label();
			this.labelVyhodnoteniePo = new Label();
			this.labelPrestavokPredObedom = new Label();
			this.labelPrestavokPoObede = new Label();
			this.numericKomisiaChangeTime = new NumericUpDown();
			this.numericStudentChangeTime = new NumericUpDown();
			this.numericMinStudentsBeforeEvening = new NumericUpDown();
			this.numericMaxHodinStudenta = new NumericUpDown();
			this.numericMaxDniStudenta = new NumericUpDown();
			this.numericMaxPredmetovStudentaZaDen = new NumericUpDown();
			this.numericCasNaVyhodnotenie = new NumericUpDown();
			this.numericVyhodnoteniePo = new NumericUpDown();
			this.numericPrestavokPredObedom = new NumericUpDown();
			this.numericPredObedomCas = new NumericUpDown();
			this.numericPrestavokPoObede = new NumericUpDown();
			this.numericPoObedeCas = new NumericUpDown();
			this.checkUprednostniRovnakeTriedyVKomisiiZaDen = new CheckBox();
			this.checkPripravaDvajaNaraz = new CheckBox();
			this.radioKomisieRespect = new RadioButton();
			this.radioKomisieVolne = new RadioButton();
			this.listViewPrestavky = new ListView();
			this.columnOd = new ColumnHeader();
			this.columnDo = new ColumnHeader();
			this.columnKomisia = new ColumnHeader();
			this.btnPridajPrestavku = new Button();
			this.btnOdoberPrestavku = new Button();
			this.listViewPodklady = new ListView();
			this.columnPredmet = new ColumnHeader();
			this.columnPocet = new ColumnHeader();
			this.columnKomisie = new ColumnHeader();
			this.columnUcebne = new ColumnHeader();
			this.btnGeneruj = new Button();
			this.btnUloz = new Button();
			this.btnCancel = new Button();
			this.tabControl.SuspendLayout();
			this.tabNastavenie.SuspendLayout();
			this.tabPrestavky.SuspendLayout();
			this.tabPodklady.SuspendLayout();
			this.groupObdobie.SuspendLayout();
			this.groupObmedzenia.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl.Controls.Add(this.tabNastavenie);
			this.tabControl.Controls.Add(this.tabPrestavky);
			this.tabControl.Controls.Add(this.tabPodklady);
			this.tabControl.Location = new Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new Size(504, 424);
			this.tabControl.TabIndex = 0;
			// 
			// tabNastavenie
			// 
			this.tabNastavenie.Controls.Add(this.groupObdobie);
			this.tabNastavenie.Controls.Add(this.groupObmedzenia);
			this.tabNastavenie.Name = "tabNastavenie";
			this.tabNastavenie.Text = "Nastavenie";
			// 
			// groupObdobie
			// 
			this.groupObdobie.Controls.Add(this.labelFirstDay);
			this.groupObdobie.Controls.Add(this.calendarFirstDay);
			this.groupObdobie.Controls.Add(this.labelLastDay);
			this.groupObdobie.Controls.Add(this.calendarLastDay);
			this.groupObdobie.Controls.Add(this.labelMorning);
			this.groupObdobie.Controls.Add(this.calendarMorning);
			this.groupObdobie.Controls.Add(this.labelEvening);
			this.groupObdobie.Controls.Add(this.calendarEvening);
			this.groupObdobie.Location = new Point(8, 8);
			this.groupObdobie.Name = "groupObdobie";
			this.groupObdobie.Size = new Size(480, 76);
			this.groupObdobie.TabIndex = 0;
			this.groupObdobie.TabStop = false;
			this.groupObdobie.Text = "Obdobie maturít";
			// 
			// labelFirstDay
			// 
			this.labelFirstDay.Location = new Point(8, 22);
			this.labelFirstDay.Name = "labelFirstDay";
			this.labelFirstDay.Size = new Size(100, 16);
			this.labelFirstDay.Text = "Prvý deň:";
			// 
			// calendarFirstDay
			// 
			this.calendarFirstDay.Location = new Point(112, 20);
			this.calendarFirstDay.Name = "calendarFirstDay";
			this.calendarFirstDay.Size = new Size(110, 20);
			this.calendarFirstDay.TabIndex = 0;
			// 
			// labelLastDay
			// 
			this.labelLastDay.Location = new Point(8, 48);
			this.labelLastDay.Name = "labelLastDay";
			this.labelLastDay.Size = new Size(100, 16);
			this.labelLastDay.Text = "Posledný deň:";
			// 
			// calendarLastDay
			// 
			this.calendarLastDay.Location = new Point(112, 46);
			this.calendarLastDay.Name = "calendarLastDay";
			this.calendarLastDay.Size = new Size(110, 20);
			this.calendarLastDay.TabIndex = 1;
			// 
			// labelMorning
			// 
			this.labelMorning.Location = new Point(240, 22);
			this.labelMorning.Name = "labelMorning";
			this.labelMorning.Size = new Size(130, 16);
			this.labelMorning.Text = "Začiatok maturít v deň:";
			// 
			// calendarMorning
			// 
			this.calendarMorning.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			this.calendarMorning.CustomFormat = "HH:mm";
			this.calendarMorning.ShowUpDown = true;
			this.calendarMorning.Location = new Point(376, 20);
			this.calendarMorning.Name = "calendarMorning";
			this.calendarMorning.Size = new Size(90, 20);
			this.calendarMorning.TabIndex = 2;
			// 
			// labelEvening
			// 
			this.labelEvening.Location = new Point(240, 48);
			this.labelEvening.Name = "labelEvening";
			this.labelEvening.Size = new Size(130, 16);
			this.labelEvening.Text = "Koniec maturít v deň:";
			// 
			// calendarEvening
			// 
			this.calendarEvening.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			this.calendarEvening.CustomFormat = "HH:mm";
			this.calendarEvening.ShowUpDown = true;
			this.calendarEvening.Location = new Point(376, 46);
			this.calendarEvening.Name = "calendarEvening";
			this.calendarEvening.Size = new Size(90, 20);
			this.calendarEvening.TabIndex = 3;
			// 
			// groupObmedzenia
			// 
			this.groupObmedzenia.Controls.Add(this.labelKomisiaChangeTime);
			this.groupObmedzenia.Controls.Add(this.numericKomisiaChangeTime);
			this.groupObmedzenia.Controls.Add(this.labelStudentChangeTime);
			this.groupObmedzenia.Controls.Add(this.numericStudentChangeTime);
			this.groupObmedzenia.Controls.Add(this.labelMinStudentsBeforeEvening);
			this.groupObmedzenia.Controls.Add(this.numericMinStudentsBeforeEvening);
			this.groupObmedzenia.Controls.Add(this.labelMaxHodinStudenta);
			this.groupObmedzenia.Controls.Add(this.numericMaxHodinStudenta);
			this.groupObmedzenia.Controls.Add(this.labelMaxDniStudenta);
			this.groupObmedzenia.Controls.Add(this.numericMaxDniStudenta);
			this.groupObmedzenia.Controls.Add(this.labelMaxPredmetovStudentaZaDen);
			this.groupObmedzenia.Controls.Add(this.numericMaxPredmetovStudentaZaDen);
			this.groupObmedzenia.Controls.Add(this.labelCasNaVyhodnotenie);
			this.groupObmedzenia.Controls.Add(this.numericCasNaVyhodnotenie);
			this.groupObmedzenia.Controls.Add(this.labelVyhodnoteniePo);
			this.groupObmedzenia.Controls.Add(this.numericVyhodnoteniePo);
			this.groupObmedzenia.Controls.Add(this.labelPrestavokPredObedom);
			this.groupObmedzenia.Controls.Add(this.numericPrestavokPredObedom);
			this.groupObmedzenia.Controls.Add(this.numericPredObedomCas);
			this.groupObmedzenia.Controls.Add(this.labelPrestavokPoObede);
			this.groupObmedzenia.Controls.Add(this.numericPrestavokPoObede);
			this.groupObmedzenia.Controls.Add(this.numericPoObedeCas);
			this.groupObmedzenia.Controls.Add(this.checkUprednostniRovnakeTriedyVKomisiiZaDen);
			this.groupObmedzenia.Controls.Add(this.checkPripravaDvajaNaraz);
			this.groupObmedzenia.Controls.Add(this.radioKomisieRespect);
			this.groupObmedzenia.Controls.Add(this.radioKomisieVolne);
			this.groupObmedzenia.Location = new Point(8, 90);
			this.groupObmedzenia.Name = "groupObmedzenia";
			this.groupObmedzenia.Size = new Size(480, 300);
			this.groupObmedzenia.TabIndex = 1;
			this.groupObmedzenia.TabStop = false;
			this.groupObmedzenia.Text = "Obmedzenia rozpisu";
			// 
			// labelKomisiaChangeTime
			// 
			this.labelKomisiaChangeTime.Location = new Point(8, 22);
			this.labelKomisiaChangeTime.Name = "labelKomisiaChangeTime";
			this.labelKomisiaChangeTime.Size = new Size(380, 16);
			this.labelKomisiaChangeTime.Text = "Čas na výmenu komisií v učebni (minúty):";
			// 
			// numericKomisiaChangeTime
			// 
			this.numericKomisiaChangeTime.Location = new Point(400, 20);
			this.numericKomisiaChangeTime.Maximum = new decimal(120);
			this.numericKomisiaChangeTime.Name = "numericKomisiaChangeTime";
			this.numericKomisiaChangeTime.Size = new Size(64, 20);
			this.numericKomisiaChangeTime.TabIndex = 0;
			this.numericKomisiaChangeTime.Value = new decimal(10);
			// 
			// labelStudentChangeTime
			// 
			this.labelStudentChangeTime.Location = new Point(8, 44);
			this.labelStudentChangeTime.Name = "labelStudentChangeTime";
			this.labelStudentChangeTime.Size = new Size(380, 16);
			this.labelStudentChangeTime.Text = "Najkratšia prestávka žiaka medzi dvoma odpoveďami (minúty):";
			// 
			// numericStudentChangeTime
			// 
			this.numericStudentChangeTime.Location = new Point(400, 42);
			this.numericStudentChangeTime.Maximum = new decimal(600);
			this.numericStudentChangeTime.Name = "numericStudentChangeTime";
			this.numericStudentChangeTime.Size = new Size(64, 20);
			this.numericStudentChangeTime.TabIndex = 1;
			this.numericStudentChangeTime.Value = new decimal(30);
			// 
			// labelMinStudentsBeforeEvening
			// 
			this.labelMinStudentsBeforeEvening.Location = new Point(8, 66);
			this.labelMinStudentsBeforeEvening.Name = "labelMinStudentsBeforeEvening";
			this.labelMinStudentsBeforeEvening.Size = new Size(380, 16);
			this.labelMinStudentsBeforeEvening.Text = "Komisia začne ďalší blok, ak do konca dňa stihne aspoň žiakov:";
			// 
			// numericMinStudentsBeforeEvening
			// 
			this.numericMinStudentsBeforeEvening.Location = new Point(400, 64);
			this.numericMinStudentsBeforeEvening.Maximum = new decimal(30);
			this.numericMinStudentsBeforeEvening.Name = "numericMinStudentsBeforeEvening";
			this.numericMinStudentsBeforeEvening.Size = new Size(64, 20);
			this.numericMinStudentsBeforeEvening.TabIndex = 2;
			this.numericMinStudentsBeforeEvening.Value = new decimal(1);
			// 
			// labelMaxHodinStudenta
			// 
			this.labelMaxHodinStudenta.Location = new Point(8, 88);
			this.labelMaxHodinStudenta.Name = "labelMaxHodinStudenta";
			this.labelMaxHodinStudenta.Size = new Size(380, 16);
			this.labelMaxHodinStudenta.Text = "Najväčší rozptyl odpovedí žiaka v jeden deň (hodiny):";
			// 
			// numericMaxHodinStudenta
			// 
			this.numericMaxHodinStudenta.Location = new Point(400, 86);
			this.numericMaxHodinStudenta.Maximum = new decimal(24);
			this.numericMaxHodinStudenta.Minimum = new decimal(1);
			this.numericMaxHodinStudenta.Name = "numericMaxHodinStudenta";
			this.numericMaxHodinStudenta.Size = new Size(64, 20);
			this.numericMaxHodinStudenta.TabIndex = 3;
			this.numericMaxHodinStudenta.Value = new decimal(8);
			// 
			// labelMaxDniStudenta
			// 
			this.labelMaxDniStudenta.Location = new Point(8, 110);
			this.labelMaxDniStudenta.Name = "labelMaxDniStudenta";
			this.labelMaxDniStudenta.Size = new Size(380, 16);
			this.labelMaxDniStudenta.Text = "Najviac maturitných dní žiaka:";
			// 
			// numericMaxDniStudenta
			// 
			this.numericMaxDniStudenta.Location = new Point(400, 108);
			this.numericMaxDniStudenta.Maximum = new decimal(10);
			this.numericMaxDniStudenta.Minimum = new decimal(1);
			this.numericMaxDniStudenta.Name = "numericMaxDniStudenta";
			this.numericMaxDniStudenta.Size = new Size(64, 20);
			this.numericMaxDniStudenta.TabIndex = 4;
			this.numericMaxDniStudenta.Value = new decimal(3);
			// 
			// labelMaxPredmetovStudentaZaDen
			// 
			this.labelMaxPredmetovStudentaZaDen.Location = new Point(8, 132);
			this.labelMaxPredmetovStudentaZaDen.Name = "labelMaxPredmetovStudentaZaDen";
			this.labelMaxPredmetovStudentaZaDen.Size = new Size(380, 16);
			this.labelMaxPredmetovStudentaZaDen.Text = "Najviac predmetov žiaka v jeden deň:";
			// 
			// numericMaxPredmetovStudentaZaDen
			// 
			this.numericMaxPredmetovStudentaZaDen.Location = new Point(400, 130);
			this.numericMaxPredmetovStudentaZaDen.Maximum = new decimal(10);
			this.numericMaxPredmetovStudentaZaDen.Minimum = new decimal(1);
			this.numericMaxPredmetovStudentaZaDen.Name = "numericMaxPredmetovStudentaZaDen";
			this.numericMaxPredmetovStudentaZaDen.Size = new Size(64, 20);
			this.numericMaxPredmetovStudentaZaDen.TabIndex = 5;
			this.numericMaxPredmetovStudentaZaDen.Value = new decimal(2);
			// 
			// labelCasNaVyhodnotenie
			// 
			this.labelCasNaVyhodnotenie.Location = new Point(8, 154);
			this.labelCasNaVyhodnotenie.Name = "labelCasNaVyhodnotenie";
			this.labelCasNaVyhodnotenie.Size = new Size(380, 16);
			this.labelCasNaVyhodnotenie.Text = "Čas komisie na vyhodnotenie bloku (minúty):";
			// 
			// numericCasNaVyhodnotenie
			// 
			this.numericCasNaVyhodnotenie.Location = new Point(400, 152);
			this.numericCasNaVyhodnotenie.Maximum = new decimal(120);
			this.numericCasNaVyhodnotenie.Name = "numericCasNaVyhodnotenie";
			this.numericCasNaVyhodnotenie.Size = new Size(64, 20);
			this.numericCasNaVyhodnotenie.TabIndex = 6;
			this.numericCasNaVyhodnotenie.Value = new decimal(15);
			// 
			// labelVyhodnoteniePo
			// 
			this.labelVyhodnoteniePo.Location = new Point(8, 176);
			this.labelVyhodnoteniePo.Name = "labelVyhodnoteniePo";
			this.labelVyhodnoteniePo.Size = new Size(380, 16);
			this.labelVyhodnoteniePo.Text = "Vyhodnotenie po počte žiakov (ak ho komisia nemá zadané):";
			// 
			// numericVyhodnoteniePo
			// 
			this.numericVyhodnoteniePo.Location = new Point(400, 174);
			this.numericVyhodnoteniePo.Maximum = new decimal(30);
			this.numericVyhodnoteniePo.Minimum = new decimal(1);
			this.numericVyhodnoteniePo.Name = "numericVyhodnoteniePo";
			this.numericVyhodnoteniePo.Size = new Size(64, 20);
			this.numericVyhodnoteniePo.TabIndex = 7;
			this.numericVyhodnoteniePo.Value = new decimal(4);
			// 
			// labelPrestavokPredObedom
			// 
			this.labelPrestavokPredObedom.Location = new Point(8, 198);
			this.labelPrestavokPredObedom.Name = "labelPrestavokPredObedom";
			this.labelPrestavokPredObedom.Size = new Size(312, 16);
			this.labelPrestavokPredObedom.Text = "Najviac prestávok komisie dopoludnia (počet, do hodiny):";
			// 
			// numericPrestavokPredObedom
			// 
			this.numericPrestavokPredObedom.Location = new Point(328, 196);
			this.numericPrestavokPredObedom.Maximum = new decimal(20);
			this.numericPrestavokPredObedom.Name = "numericPrestavokPredObedom";
			this.numericPrestavokPredObedom.Size = new Size(64, 20);
			this.numericPrestavokPredObedom.TabIndex = 8;
			this.numericPrestavokPredObedom.Value = new decimal(2);
			// 
			// numericPredObedomCas
			// 
			this.numericPredObedomCas.Location = new Point(400, 196);
			this.numericPredObedomCas.Maximum = new decimal(24);
			this.numericPredObedomCas.Name = "numericPredObedomCas";
			this.numericPredObedomCas.Size = new Size(64, 20);
			this.numericPredObedomCas.TabIndex = 9;
			this.numericPredObedomCas.Value = new decimal(12);
			// 
			// labelPrestavokPoObede
			// 
			this.labelPrestavokPoObede.Location = new Point(8, 220);
			this.labelPrestavokPoObede.Name = "labelPrestavokPoObede";
			this.labelPrestavokPoObede.Size = new Size(312, 16);
			this.labelPrestavokPoObede.Text = "Najviac prestávok komisie popoludní (počet, od hodiny):";
			// 
			// numericPrestavokPoObede
			// 
			this.numericPrestavokPoObede.Location = new Point(328, 218);
			this.numericPrestavokPoObede.Maximum = new decimal(20);
			this.numericPrestavokPoObede.Name = "numericPrestavokPoObede";
			this.numericPrestavokPoObede.Size = new Size(64, 20);
			this.numericPrestavokPoObede.TabIndex = 10;
			this.numericPrestavokPoObede.Value = new decimal(2);
			// 
			// numericPoObedeCas
			// 
			this.numericPoObedeCas.Location = new Point(400, 218);
			this.numericPoObedeCas.Maximum = new decimal(24);
			this.numericPoObedeCas.Name = "numericPoObedeCas";
			this.numericPoObedeCas.Size = new Size(64, 20);
			this.numericPoObedeCas.TabIndex = 11;
			this.numericPoObedeCas.Value = new decimal(12);
			// 
			// checkUprednostniRovnakeTriedyVKomisiiZaDen
			// 
			this.checkUprednostniRovnakeTriedyVKomisiiZaDen.Location = new Point(8, 242);
			this.checkUprednostniRovnakeTriedyVKomisiiZaDen.Name = "checkUprednostniRovnakeTriedyVKomisiiZaDen";
			this.checkUprednostniRovnakeTriedyVKomisiiZaDen.Size = new Size(460, 18);
			this.checkUprednostniRovnakeTriedyVKomisiiZaDen.TabIndex = 12;
			this.checkUprednostniRovnakeTriedyVKomisiiZaDen.Text = "Uprednostniť žiakov tej istej triedy v komisii v jeden deň";
			// 
			// checkPripravaDvajaNaraz
			// 
			this.checkPripravaDvajaNaraz.Location = new Point(8, 260);
			this.checkPripravaDvajaNaraz.Name = "checkPripravaDvajaNaraz";
			this.checkPripravaDvajaNaraz.Size = new Size(200, 18);
			this.checkPripravaDvajaNaraz.TabIndex = 13;
			this.checkPripravaDvajaNaraz.Text = "Príprava dvoch žiakov naraz";
			// 
			// radioKomisieRespect
			// 
			this.radioKomisieRespect.Checked = true;
			this.radioKomisieRespect.Location = new Point(8, 278);
			this.radioKomisieRespect.Name = "radioKomisieRespect";
			this.radioKomisieRespect.Size = new Size(220, 18);
			this.radioKomisieRespect.TabIndex = 14;
			this.radioKomisieRespect.TabStop = true;
			this.radioKomisieRespect.Text = "Rešpektovať zadané komisie žiakov";
			// 
			// radioKomisieVolne
			// 
			this.radioKomisieVolne.Location = new Point(236, 278);
			this.radioKomisieVolne.Name = "radioKomisieVolne";
			this.radioKomisieVolne.Size = new Size(232, 18);
			this.radioKomisieVolne.TabIndex = 15;
			this.radioKomisieVolne.Text = "Komisie môže prideliť generátor";
			// 
			// tabPrestavky
			// 
			this.tabPrestavky.Controls.Add(this.listViewPrestavky);
			this.tabPrestavky.Controls.Add(this.btnPridajPrestavku);
			this.tabPrestavky.Controls.Add(this.btnOdoberPrestavku);
			this.tabPrestavky.Name = "tabPrestavky";
			this.tabPrestavky.Text = "Prestávky";
			// 
			// listViewPrestavky
			// 
			this.listViewPrestavky.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewPrestavky.Columns.AddRange(new ColumnHeader[] { this.columnOd, this.columnDo, this.columnKomisia });
			this.listViewPrestavky.FullRowSelect = true;
			this.listViewPrestavky.HideSelection = false;
			this.listViewPrestavky.Location = new Point(8, 8);
			this.listViewPrestavky.Name = "listViewPrestavky";
			this.listViewPrestavky.Size = new Size(480, 344);
			this.listViewPrestavky.TabIndex = 0;
			this.listViewPrestavky.View = View.Details;
			// 
			// columnOd
			// 
			this.columnOd.Text = "Od";
			this.columnOd.Width = 130;
			// 
			// columnDo
			// 
			this.columnDo.Text = "Do";
			this.columnDo.Width = 130;
			// 
			// columnKomisia
			// 
			this.columnKomisia.Text = "Komisia";
			this.columnKomisia.Width = 200;
			// 
			// btnPridajPrestavku
			// 
			this.btnPridajPrestavku.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnPridajPrestavku.Location = new Point(8, 360);
			this.btnPridajPrestavku.Name = "btnPridajPrestavku";
			this.btnPridajPrestavku.Size = new Size(110, 24);
			this.btnPridajPrestavku.TabIndex = 1;
			this.btnPridajPrestavku.Text = "Pridať prestávku";
			this.btnPridajPrestavku.Click += new EventHandler(this.btnPridajPrestavku_Click);
			// 
			// btnOdoberPrestavku
			// 
			this.btnOdoberPrestavku.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnOdoberPrestavku.Location = new Point(124, 360);
			this.btnOdoberPrestavku.Name = "btnOdoberPrestavku";
			this.btnOdoberPrestavku.Size = new Size(110, 24);
			this.btnOdoberPrestavku.TabIndex = 2;
			this.btnOdoberPrestavku.Text = "Odobrať prestávku";
			this.btnOdoberPrestavku.Click += new EventHandler(this.btnOdoberPrestavku_Click);
			// 
			// tabPodklady
			// 
			this.tabPodklady.Controls.Add(this.listViewPodklady);
			this.tabPodklady.Name = "tabPodklady";
			this.tabPodklady.Text = "Podklady";
			// 
			// listViewPodklady
			// 
			this.listViewPodklady.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewPodklady.Columns.AddRange(new ColumnHeader[] { this.columnPredmet, this.columnPocet, this.columnKomisie, this.columnUcebne });
			this.listViewPodklady.FullRowSelect = true;
			this.listViewPodklady.Location = new Point(8, 8);
			this.listViewPodklady.Name = "listViewPodklady";
			this.listViewPodklady.Size = new Size(480, 376);
			this.listViewPodklady.TabIndex = 0;
			this.listViewPodklady.View = View.Details;
			// 
			// columnPredmet
			// 
			this.columnPredmet.Text = "Predmet";
			this.columnPredmet.Width = 130;
			// 
			// columnPocet
			// 
			this.columnPocet.Text = "Odpovedí";
			this.columnPocet.Width = 60;
			// 
			// columnKomisie
			// 
			this.columnKomisie.Text = "Platné komisie";
			this.columnKomisie.Width = 160;
			// 
			// columnUcebne
			// 
			this.columnUcebne.Text = "Učebne";
			this.columnUcebne.Width = 120;
			// 
			// btnGeneruj
			// 
			this.btnGeneruj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnGeneruj.Location = new Point(240, 440);
			this.btnGeneruj.Name = "btnGeneruj";
			this.btnGeneruj.Size = new Size(88, 24);
			this.btnGeneruj.TabIndex = 1;
			this.btnGeneruj.Text = "Generovať";
			this.btnGeneruj.Click += new EventHandler(this.btnGeneruj_Click);
			// 
			// btnUloz
			// 
			this.btnUloz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnUloz.Location = new Point(332, 440);
			this.btnUloz.Name = "btnUloz";
			this.btnUloz.Size = new Size(88, 24);
			this.btnUloz.TabIndex = 2;
			this.btnUloz.Text = "Uložiť";
			this.btnUloz.Click += new EventHandler(this.btnUloz_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(424, 440);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(88, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zavrieť";
			// 
			// frmMaturitnyRozpis
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(520, 472);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnGeneruj);
			this.Controls.Add(this.btnUloz);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitnyRozpis";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Generovanie maturitného rozpisu";
			this.groupObmedzenia.ResumeLayout(false);
			this.groupObdobie.ResumeLayout(false);
			this.tabPodklady.ResumeLayout(false);
			this.tabPrestavky.ResumeLayout(false);
			this.tabNastavenie.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region XML nastavenia
		/// <summary>
		/// One settings file per school year and term; for year value N and term 2 the name is
		/// maturitny_rozpis_N_2.xml, appended to GetDBDirectoryMU without adding a separator.
		/// </summary>
		private static string SuborNastavenia(MainForm aForm, int termin)
		{
			return MainTools.Tools.GetDBDirectoryMU() + "maturitny_rozpis_" + aForm.m_CurrentYear + "_" + termin + ".xml";
		}

		private static string SuborVynimiek(MainForm aForm, int termin)
		{
			return MainTools.Tools.GetDBDirectoryMU() + "maturitny_rozpis_vynimky_" + aForm.m_CurrentYear + "_" + termin + ".xml";
		}

		/// <summary>
		/// A missing file gives an empty document, and a load error is logged and also gives one,
		/// so every caller must check DocumentElement for null before reading.
		/// </summary>
		private static XmlDocument NacitajSubor(string subor)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				if (System.IO.File.Exists(subor))
					doc.Load(subor);
			}
			catch (Exception ex)
			{
				// poskodeny subor sa spravava ako chybajuci
				MainTools.Tools.EvidujCrash(ex, "frmMaturitnyRozpis.NacitajSubor");
				doc = new XmlDocument();
			}
			return doc;
		}

		/// <summary>
		/// Nacita ulozene prestavky (elementy "vynimka" s atributmi od, do, komisia) a nastavenie
		/// rozpisu (koren "MaturitnyRozpis") pre aktualny rok a termin. Chybajuci subor da prazdny
		/// dokument (DocumentElement je null).
		/// </summary>
		public static void LoadXMLs(MainForm aForm, out XmlDocument xmlVynimky, out XmlDocument xmlNastavenie, int termin)
		{
			xmlVynimky = NacitajSubor(SuborVynimiek(aForm, termin));
			xmlNastavenie = NacitajSubor(SuborNastavenia(aForm, termin));
		}

		/// <summary>
		/// A fixed invariant format means the saved files read back the same under any regional
		/// setting.
		/// </summary>
		private static string DatumDoXml(DateTime d)
		{
			return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		private void NacitajNastavenie()
		{
			XmlDocument xmlVynimky, xmlNastavenie;
			LoadXMLs(m_Form, out xmlVynimky, out xmlNastavenie, m_termin);

			// Settings are taken only when the root element is MaturitnyRozpis; any other document
			// leaves the defaults.
			if (xmlNastavenie.DocumentElement != null && xmlNastavenie.DocumentElement.Name == "MaturitnyRozpis")
			{
				XMLTools.CalendarComboLoadHelper("firstDay", calendarFirstDay, xmlNastavenie);
				XMLTools.CalendarComboLoadHelper("lastDay", calendarLastDay, xmlNastavenie);
				XMLTools.CalendarComboLoadHelper("morning", calendarMorning, xmlNastavenie);
				XMLTools.CalendarComboLoadHelper("evening", calendarEvening, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("komisiaChangeTime", numericKomisiaChangeTime, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("studentChangeTime", numericStudentChangeTime, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("minStudentsBeforeEvening", numericMinStudentsBeforeEvening, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("maxHodinStudenta", numericMaxHodinStudenta, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("maxDniStudenta", numericMaxDniStudenta, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("maxPredmetovStudentaZaDen", numericMaxPredmetovStudentaZaDen, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("casNaVyhodnotenie", numericCasNaVyhodnotenie, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("vyhodnoteniePo", numericVyhodnoteniePo, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("prestavokPredObedom", numericPrestavokPredObedom, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("predObedomCas", numericPredObedomCas, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("prestavokPoObede", numericPrestavokPoObede, xmlNastavenie);
				XMLTools.NumericUpDownLoadHelper("poObedeCas", numericPoObedeCas, xmlNastavenie);
				XMLTools.CheckBoxLoadHelper("uprednostniRovnakeTriedy", checkUprednostniRovnakeTriedyVKomisiiZaDen, xmlNastavenie);
				XMLTools.CheckBoxLoadHelper("pripravaDvajaNaraz", checkPripravaDvajaNaraz, xmlNastavenie);
				XMLTools.RadioLoadHelper("komisieRespect", radioKomisieRespect, xmlNastavenie);
				// Only komisieRespect is stored, so the other radio button is set as its
				// complement; unchecking one RadioButton in code does not check the other.
				radioKomisieVolne.Checked = !radioKomisieRespect.Checked;
			}

			// Breaks are cleared first so the list holds only the saved ones.
			listViewPrestavky.Items.Clear();
			if (xmlVynimky.DocumentElement != null)
			{
				foreach (XmlNode uNode in xmlVynimky.GetElementsByTagName("vynimka"))
				{
					// Attributes are read by position, which relies on the od, do, komisia order
					// that UlozNastavenie writes.
					Vynimka v = new Vynimka(MainTools.Tools.ParseDateTime(uNode.Attributes[0].Value),
						MainTools.Tools.ParseDateTime(uNode.Attributes[1].Value), int.Parse(uNode.Attributes[2].Value));
					PridajPrestavku(v);
				}
			}
		}

		/// <summary>
		/// Rebuilds both documents from the controls and overwrites the two files of the current
		/// year and term. A write error is logged and reported, and nothing is returned to the
		/// caller.
		/// </summary>
		private void UlozNastavenie()
		{
			XmlDocument doc = new XmlDocument();
			XmlNode root = doc.CreateElement("MaturitnyRozpis");
			doc.AppendChild(root);
			// The first and last day are stored as dates at midnight, and the morning and evening
			// values with their full date and time. Check boxes and the radio choice are stored as
			// a or n.
			XMLTools.ControlsHelper(DatumDoXml(calendarFirstDay.Value.Date), "firstDay", root, doc);
			XMLTools.ControlsHelper(DatumDoXml(calendarLastDay.Value.Date), "lastDay", root, doc);
			XMLTools.ControlsHelper(DatumDoXml(calendarMorning.Value), "morning", root, doc);
			XMLTools.ControlsHelper(DatumDoXml(calendarEvening.Value), "evening", root, doc);
			XMLTools.ControlsHelper(numericKomisiaChangeTime.Value.ToString(CultureInfo.InvariantCulture), "komisiaChangeTime", root, doc);
			XMLTools.ControlsHelper(numericStudentChangeTime.Value.ToString(CultureInfo.InvariantCulture), "studentChangeTime", root, doc);
			XMLTools.ControlsHelper(numericMinStudentsBeforeEvening.Value.ToString(CultureInfo.InvariantCulture), "minStudentsBeforeEvening", root, doc);
			XMLTools.ControlsHelper(numericMaxHodinStudenta.Value.ToString(CultureInfo.InvariantCulture), "maxHodinStudenta", root, doc);
			XMLTools.ControlsHelper(numericMaxDniStudenta.Value.ToString(CultureInfo.InvariantCulture), "maxDniStudenta", root, doc);
			XMLTools.ControlsHelper(numericMaxPredmetovStudentaZaDen.Value.ToString(CultureInfo.InvariantCulture), "maxPredmetovStudentaZaDen", root, doc);
			XMLTools.ControlsHelper(numericCasNaVyhodnotenie.Value.ToString(CultureInfo.InvariantCulture), "casNaVyhodnotenie", root, doc);
			XMLTools.ControlsHelper(numericVyhodnoteniePo.Value.ToString(CultureInfo.InvariantCulture), "vyhodnoteniePo", root, doc);
			XMLTools.ControlsHelper(numericPrestavokPredObedom.Value.ToString(CultureInfo.InvariantCulture), "prestavokPredObedom", root, doc);
			XMLTools.ControlsHelper(numericPredObedomCas.Value.ToString(CultureInfo.InvariantCulture), "predObedomCas", root, doc);
			XMLTools.ControlsHelper(numericPrestavokPoObede.Value.ToString(CultureInfo.InvariantCulture), "prestavokPoObede", root, doc);
			XMLTools.ControlsHelper(numericPoObedeCas.Value.ToString(CultureInfo.InvariantCulture), "poObedeCas", root, doc);
			XMLTools.ControlsHelper(checkUprednostniRovnakeTriedyVKomisiiZaDen.Checked ? "a" : "n", "uprednostniRovnakeTriedy", root, doc);
			XMLTools.ControlsHelper(checkPripravaDvajaNaraz.Checked ? "a" : "n", "pripravaDvajaNaraz", root, doc);
			XMLTools.ControlsHelper(radioKomisieRespect.Checked ? "a" : "n", "komisieRespect", root, doc);

			XmlDocument docV = new XmlDocument();
			XmlNode rootV = docV.CreateElement("MaturitnyRozpisVynimky");
			docV.AppendChild(rootV);
			// Breaks are taken from the list items, in list order.
			foreach (Vynimka v in GetVynimky())
			{
				XmlElement el = docV.CreateElement("vynimka");
				el.SetAttribute("od", DatumDoXml(v.Start));
				el.SetAttribute("do", DatumDoXml(v.End));
				el.SetAttribute("komisia", v.KomisiaID.ToString());
				rootV.AppendChild(el);
			}

			try
			{
				doc.Save(SuborNastavenia(m_Form, m_termin));
				docV.Save(SuborVynimiek(m_Form, m_termin));
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex, "frmMaturitnyRozpis.UlozNastavenie");
				evberaMessageBox.Show(this, "Chyba pri zapísaní nastavenia maturitného rozpisu.", "evbeRa Agenda - Chybové hlásenie");
			}
		}
		#endregion

		/// <summary>
		/// Every item is added by PridajPrestavku, so each Tag is a Vynimka.
		/// </summary>
		private List<Vynimka> GetVynimky()
		{
			List<Vynimka> vynimky = new List<Vynimka>();
			foreach (ListViewItem item in listViewPrestavky.Items)
				vynimky.Add((Vynimka)item.Tag);
			return vynimky;
		}

		private void PridajPrestavku(Vynimka v)
		{
			// Display text only; the values that are saved and generated come from the Vynimka in
			// the Tag.
			ListViewItem item = new ListViewItem(new string[] {
				v.Start.ToString("d.M.yyyy H:mm"),
				v.End.ToString("d.M.yyyy H:mm"),
				frmVynimka.KomisiaPopis(m_Form, v.KomisiaID) });
			item.Tag = v;
			listViewPrestavky.Items.Add(item);
		}

		private void btnPridajPrestavku_Click(object sender, EventArgs e)
		{
			// The break dialog opens on the first maturita day; only OK with a non-null Vynimka
			// adds a row.
			frmVynimka dlg = new frmVynimka(m_Form, calendarFirstDay.Value.Date);
			if (dlg.ShowDialog(this) == DialogResult.OK && dlg.Vynimka != null)
			{
				PridajPrestavku(dlg.Vynimka);
			}
			dlg.Dispose();
		}

		private void btnOdoberPrestavku_Click(object sender, EventArgs e)
		{
			// odoberame od konca, aby sa indexy neposuvali
			for (int i = listViewPrestavky.SelectedIndices.Count - 1; i >= 0; i--)
				listViewPrestavky.Items.RemoveAt(listViewPrestavky.SelectedIndices[i]);
		}

		/// <summary>
		/// A period whose first and last day are the same passes, because only dates are compared.
		/// Start and end are compared as times of day, so 7:30 against 16:00 passes and equal times
		/// fail.
		/// </summary>
		private bool SkontrolujNastavenie()
		{
			if (calendarFirstDay.Value.Date > calendarLastDay.Value.Date)
			{
				evberaMessageBox.Show(this, "Prvý deň maturít nesmie byť neskôr ako posledný deň.", "evbeRa Agenda - Oznam");
				return false;
			}
			if (calendarMorning.Value.TimeOfDay >= calendarEvening.Value.TimeOfDay)
			{
				evberaMessageBox.Show(this, "Začiatok maturít v deň musí byť skôr ako ich koniec.", "evbeRa Agenda - Oznam");
				return false;
			}
			return true;
		}

		private void btnUloz_Click(object sender, EventArgs e)
		{
			if (!SkontrolujNastavenie())
				return;
			UlozNastavenie();
		}

		private void btnGeneruj_Click(object sender, EventArgs e)
		{
			if (!SkontrolujNastavenie())
				return;
			// nastavenie sa ulozi, aby ho kalendar a kontrola rozpisu pouzili tiez
			UlozNastavenie();

			// Minute settings become TimeSpans, and committee conflicts and student exceptions are
			// passed as empty lists. The arguments are positional, so their order must match the
			// MaturitaParams constructor.
			MaturitaParams mp = new MaturitaParams(
				calendarFirstDay.Value.Date, calendarLastDay.Value.Date,
				calendarMorning.Value, calendarEvening.Value, GetVynimky(),
				new TimeSpan(0, (int)numericKomisiaChangeTime.Value, 0),
				new TimeSpan(0, (int)numericStudentChangeTime.Value, 0),
				(int)numericMinStudentsBeforeEvening.Value,
				(int)numericVyhodnoteniePo.Value,
				new TimeSpan(0, (int)numericCasNaVyhodnotenie.Value, 0),
				radioKomisieRespect.Checked,
				new List<KomisiaKonflikt>(), new List<ZiakVynimka>(),
				(int)numericPrestavokPredObedom.Value, (int)numericPredObedomCas.Value,
				(int)numericPrestavokPoObede.Value, (int)numericPoObedeCas.Value,
				(int)numericMaxHodinStudenta.Value, (int)numericMaxDniStudenta.Value, m_termin,
				(int)numericMaxPredmetovStudentaZaDen.Value,
				checkUprednostniRovnakeTriedyVKomisiiZaDen.Checked, checkPripravaDvajaNaraz.Checked);

			// The progress dialog is modal and is disposed once it closes.
			frmMaturitaProgress progress = new frmMaturitaProgress(m_Form);
			progress.SetParams(mp);
			progress.ShowDialog(this);
			progress.Dispose();
		}

		/// <summary>
		/// Podklady rozpisu: pre kazdy predmet terminu pocet odpovedi, platne komisie v prvy den
		/// maturit a ucebne predmetu.
		/// </summary>
		private void NaplnPodklady()
		{
			// The tables read below are filled inside one connection open/close pair.
			bool open = m_Form.m_DataManag.SafeOpenConnection();
			m_Form.m_DataManag.FillMaturita();
			m_Form.m_DataManag.FillPredmetAjVyprsane();
			m_Form.m_DataManag.FillUcebna();
			m_Form.m_DataManag.FillStudentProperty();
			m_Form.m_DataManag.SafeCloseConnection(open);

			// Counts are keyed by subject name and kept sorted by it, so the list is alphabetical.
			// Two subjects with the same name share one row and keep the ID of the first one seen.
			SortedDictionary<string, int> pocty = new SortedDictionary<string, int>();
			Dictionary<string, int> predmetIDs = new Dictionary<string, int>();
			foreach (MainDataSet.MaturitaRow mr in VyberMaturity(m_Form, m_termin))
			{
				MaturitaFullRow full = new MaturitaFullRow(m_Form, mr);
				for (int i = 1; i <= 10; i++)
				{
					// There are ten answer slots: slots 1 to 7 use suffixes 1 to 7, and slots 8 to
					// 10 use d1 to d3. For example, i = 9 reads p_maturita_pd2.
					string koncovka = i <= 7 ? ("" + i) : ("d" + (i - 7));
					object o = full.GetProp("p_maturita_p" + koncovka);
					if (o == DBNull.Value || o == null)
						continue;
					MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID((int)o);
					// A subject missing from the table is shown by its ID text.
					string meno = predmet == null ? o.ToString() : predmet["p_meno"].ToString();
					if (!pocty.ContainsKey(meno))
					{
						pocty[meno] = 0;
						predmetIDs[meno] = (int)o;
					}
					pocty[meno]++;
				}
			}

			listViewPodklady.BeginUpdate();
			listViewPodklady.Items.Clear();
			foreach (string meno in pocty.Keys)
			{
				int predmetID = predmetIDs[meno];
				List<string> komisie = new List<string>();
				foreach (MainDataSet.KomisiaRow kom in m_Form.GetDataSet().Komisia.Select("PredmetID=" + predmetID))
				{
					// A committee is listed only if KomisiaJePlatna accepts it for the first
					// maturita day currently set in the dialog.
					if (frmVynimka.KomisiaJePlatna(kom, calendarFirstDay.Value.Date))
						komisie.Add(kom["Nazov"].ToString());
				}
				List<string> ucebne = new List<string>();
				MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
				if (predmet != null)
				{
					PredmetUcebna pu = new PredmetUcebna(m_Form);
					// Room IDs are parsed from the subject's p_maturita_ucebne text; IDs without a
					// room row are left out.
					pu.InitFromString(predmet["p_maturita_ucebne"].ToString());
					for (int i = 0; i < pu.Count; i++)
					{
						MainDataSet.UcebnaRow ucebna = m_Form.GetDataSet().Ucebna.FindByUcebnaID(pu.Get(i));
						if (ucebna != null)
							ucebne.Add(ucebna["p_nazov"].ToString());
					}
				}
				// When no committee is valid the column shows žiadna; when there are no rooms the
				// column stays empty.
				listViewPodklady.Items.Add(new ListViewItem(new string[] {
					meno, pocty[meno].ToString(),
					komisie.Count == 0 ? "žiadna" : string.Join(", ", komisie.ToArray()),
					string.Join(", ", ucebne.ToArray()) }));
			}
			listViewPodklady.EndUpdate();
		}

		/// <summary>
		/// Maturity aktualneho roka v danom termine; 1. termin su aj ziaci bez nastaveneho terminu.
		/// </summary>
		private static MainDataSet.MaturitaRow[] VyberMaturity(MainForm aForm, int termin)
		{
			// For term 2 the filter is YearID=N AND (p_skupina=2). For term 1 it adds OR p_skupina
			// IS NULL, matching the rule that an unset term means term 1.
			string filter = "YearID=" + aForm.m_CurrentYear + " AND (p_skupina=" + termin;
			if (termin == 1)
				filter += " OR p_skupina IS NULL";
			filter += ")";
			return (MainDataSet.MaturitaRow[])aForm.GetDataSet().Maturita.Select(filter);
		}

		/// <summary>
		/// Vymaze maturantom terminu casy odpovedi a pridelene ucebne (aj v opravnych). Bez
		/// vsetkyRoky len tie, ktore padnu do maturit aktualneho skolskeho roka.
		/// </summary>
		public static void VymazRozpis(MainForm aForm, int termin, bool vsetkyRoky)
		{
			// Opens a connection and loads the maturita, resit and student-property tables that
			// the loop edits.
			bool open = aForm.m_DataManag.SafeOpenConnection();
			aForm.m_DataManag.FillMaturita();
			aForm.m_DataManag.FillMaturitaOpravna();
			aForm.m_DataManag.FillStudentProperty();

			// Times count as this term's when they fall in the calendar year after the school-year
			// value, the year the default period also uses. With vsetkyRoky unset, times in other
			// years are left untouched.
			int rokMaturit = aForm.m_CurrentYear + 1;
			int pocet = 0;
			foreach (MainDataSet.MaturitaRow mr in VyberMaturity(aForm, termin))
			{
				MaturitaFullRow full = new MaturitaFullRow(aForm, mr);
				bool extra = false;
				// Uses the same ten-slot suffix scheme as NaplnPodklady; each cleared slot loses
				// both its time and its room.
				for (int i = 1; i <= 10; i++)
				{
					string koncovka = i <= 7 ? ("" + i) : ("d" + (i - 7));
					object cas = full.GetProp("p_cas_" + koncovka);
					if (cas == null || cas == DBNull.Value)
						continue;
					if (!vsetkyRoky && ((DateTime)cas).Year != rokMaturit)
						continue;
					full.SetProp("p_cas_" + koncovka, DBNull.Value);
					full.SetProp("p_ucebna_" + koncovka, DBNull.Value);
					pocet++;
					// 6., 7. povinny a 3. dobrovolny su v StudentProperty
					if (!mr.Table.Columns.Contains("p_cas_" + koncovka))
						extra = true;
				}
				// Slots kept outside the Maturita table are written back through
				// SaveStringExtraItems, and only when at least one such slot was cleared.
				if (extra)
					full.SaveStringExtraItems();

				// Resit rows of the same student and attempt are cleared under the same year rule
				// and are counted too.
				foreach (MainDataSet.MaturitaOpravnaRow mor in aForm.GetDataSet().MaturitaOpravna.Select("StudentID=" + mr.StudentID + " AND Opakovanie=" + mr.Opakovanie))
				{
					if (mor.Isp_casNull())
						continue;
					if (!vsetkyRoky && mor.p_cas.Year != rokMaturit)
						continue;
					mor["p_cas"] = DBNull.Value;
					mor["p_ucebna"] = DBNull.Value;
					pocet++;
				}
			}

			// All three tables are written before the connection pair is closed and the count of
			// cleared answers is shown.
			aForm.m_DataManag.Update("Maturita");
			aForm.m_DataManag.Update("StudentProperty");
			aForm.m_DataManag.Update("MaturitaOpravna");
			aForm.m_DataManag.SafeCloseConnection(open);

			evberaMessageBox.Show(aForm, "Maturitný rozpis sa vymazal (" + pocet + " odpovedí).", "evbeRa Agenda - Oznam");
		}
	}
}

/*
 * Edits one student's final exam record in the shared data set. The constructor loads the row
 * found by StudentID into the controls, or sets defaults when there is none. ValidateControlsEx
 * copies every control back into the row, creating the row if needed, and writes it with
 * UpdateDataRowSimple. The three exam parts share one control layout, which VytvorCast builds into
 * parallel arrays indexed like CASTI, and those names also form the column prefixes. When the main
 * grid shows the final exam list, Back and Next save the record, find the neighbouring record row,
 * store it in NextPosition and close with OK for the caller to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;

namespace agenda2
{
	/// <summary>
	/// Zaverecna skuska ziaka (tabulka ZaverecnaSkuska): rok a komisia, cislo protokolu, dlzka
	/// studia, pisomna, prakticka a ustna cast (tema, zhodnotenie, zaciatok, koniec, prospech,
	/// klasifikoval), celkove hodnotenie a datum vysvedcenia. V zozname zaverecnych skusok sa da
	/// posuvat na predchadzajuceho/dalsieho ziaka (NextPosition).
	/// </summary>
	public class frmZaverecneSkusky : System.Windows.Forms.Form
	{
		// zoznam ziakov (m_currentlyShowing) a v nom zoznam zaverecnych skusok (m_currentGrid)
		private const int ZOBRAZENIE_ZIACI = 2;
		private const int GRID_ZAVERECNE_SKUSKY = 46;
		/// <summary>
		/// The order matches indexes 0, 1 and 2 passed to VytvorCast and used by the control
		/// arrays; each name builds columns such as p_pisomna_tema.
		/// </summary>
		private static readonly string[] CASTI = { "pisomna", "prakticka", "ustna" };

		private MainForm m_Form;
		private int m_StudentID;
		private MainDataSet.ZaverecnaSkuskaRow m_ZaverecnaSkuskaRow;

		private Label labelRok;
		private ComboBox comboRokUkoncenia;
		private Label labelKomisia;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboKomisia;
		private Label labelCisloProtokolu;
		private TextBox editCisloProtokolu;
		private Label labelDlzkaStudia;
		private NumericUpDown numDlzkaStudia;
		private Label labelRokov;
		private GroupBox groupPisomna;
		private GroupBox groupPrakticka;
		private GroupBox groupUstna;
		/// <summary>
		/// These arrays are filled by VytvorCast inside InitializeComponent, and index i belongs to
		/// CASTI[i].
		/// </summary>
		private TextBox[] textTema = new TextBox[3];
		private TextBox[] textZhodnotenie = new TextBox[3];
		private Janus.Windows.CalendarCombo.CalendarCombo[] calZaciatok = new Janus.Windows.CalendarCombo.CalendarCombo[3];
		private Janus.Windows.CalendarCombo.CalendarCombo[] calKoniec = new Janus.Windows.CalendarCombo.CalendarCombo[3];
		private TextBox[] textProspech = new TextBox[3];
		private TextBox[] textKlasifikoval = new TextBox[3];
		private Label labelCelkoveHodnotenie;
		private TextBox editCelkoveHodnotenie;
		private Label labelCelkoveHodnotenieALT;
		private TextBox editCelkoveHodnotenieALT;
		private Label labelDatum;
		private Janus.Windows.CalendarCombo.CalendarCombo vysvedcenieDatum;
		private LinkLabel linkPomoc;
		private Button btnPrev;
		private Button btnDalsi;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// These are grid row positions used by Back and Next, and -1 means unknown, which makes
		/// AllowsNext return false.
		/// </summary>
		public int m_iCurrentPosition = -1;
		public int m_iNextPosition = -1;
		public int m_iMinPosition = -1;
		public int m_iMaxPosition = -1;

		public frmZaverecneSkusky(MainForm aForm, int StudentID)
		{
			m_Form = aForm;
			m_StudentID = StudentID;
			InitializeComponent();
			this.BackColor = AgendaDialog.FarbaDialogBackground;

			MainDataSet.StudentRow studRow = m_Form.m_DataManag.FindStudentFromIDs(StudentID, m_Form.m_CurrentYear);
			if (studRow != null)
			{
				// The student's name and class are appended to the title only when the student is
				// found for the current year.
				this.Text = this.Text + " " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(studRow);
			}

			m_Form.m_DataManag.FillComboYear(comboRokUkoncenia);
			// filter komisii pre zaverecne skusky
			comboKomisia.Tag = "p_zaverecna=1";
			m_Form.m_DataManag.FillCombo("KomisiaID", "cbKomisiaZaverAbsol", comboKomisia, true);
			if (!MainForm.m_reg2008cached)
			{
				// Without the cached registration flag the committee is shown but cannot be
				// changed.
				comboKomisia.Enabled = false;
			}

			// ak tabulka uz je v hlavnom zozname, neplnime ju znova (posuvanie ide po jej riadkoch)
			if (!JeZoznamZaverecnychSkusok())
			{
				m_Form.m_DataManag.FillZaverecnaSkuska();
			}
			// The row is null when the student has no final exam yet; it is then created only on
			// save.
			m_ZaverecnaSkuskaRow = m_Form.GetDataSet().ZaverecnaSkuska.FindByStudentID(StudentID);
			if (m_ZaverecnaSkuskaRow != null)
			{
				if (!m_ZaverecnaSkuskaRow.IsYearIDNull())
				{
					comboRokUkoncenia.SelectedValue = m_ZaverecnaSkuskaRow.YearID;
				}
				else
				{
					// Both are cleared so the combo shows no year when YearID is null.
					comboRokUkoncenia.SelectedIndex = -1;
					comboRokUkoncenia.SelectedItem = null;
				}
				editCisloProtokolu.Text = m_ZaverecnaSkuskaRow["p_cislo_protokolu"].ToString();
				if (m_ZaverecnaSkuskaRow["p_dlzka_studia"] != DBNull.Value)
				{
					// The stored length is clamped into the control's range 0..20, because setting
					// Value outside that range would throw; e.g. 25 becomes 20.
					numDlzkaStudia.Value = Math.Max(numDlzkaStudia.Minimum, Math.Min(numDlzkaStudia.Maximum, (decimal)(int)m_ZaverecnaSkuskaRow["p_dlzka_studia"]));
				}
				comboKomisia.Value = m_ZaverecnaSkuskaRow["KomisiaID"];
				for (int i = 0; i < CASTI.Length; i++)
				{
					string c = "p_" + CASTI[i] + "_";
					textTema[i].Text = m_ZaverecnaSkuskaRow[c + "tema"].ToString();
					textZhodnotenie[i].Text = m_ZaverecnaSkuskaRow[c + "zhodnotenie"].ToString();
					NacitajDatum(calZaciatok[i], m_ZaverecnaSkuskaRow[c + "zaciatok"]);
					NacitajDatum(calKoniec[i], m_ZaverecnaSkuskaRow[c + "koniec"]);
					textProspech[i].Text = m_ZaverecnaSkuskaRow[c + "prospech"].ToString();
					textKlasifikoval[i].Text = m_ZaverecnaSkuskaRow[c + "klasifikoval"].ToString();
				}
				editCelkoveHodnotenie.Text = m_ZaverecnaSkuskaRow["p_celkove_hodnotenie"].ToString();
				editCelkoveHodnotenieALT.Text = m_ZaverecnaSkuskaRow["p_celkove_hodnotenieALT"].ToString();
				NacitajDatum(vysvedcenieDatum, m_ZaverecnaSkuskaRow["p_datum_vysvedcenie"]);
			}
			else
			{
				// novy zaznam - implicitne aktualny rok
				comboRokUkoncenia.SelectedValue = m_Form.m_CurrentYear;
				for (int i = 0; i < CASTI.Length; i++)
				{
					calZaciatok[i].IsNullDate = true;
					calKoniec[i].IsNullDate = true;
				}
				vysvedcenieDatum.IsNullDate = true;
			}

			// posuvanie na dalsi/predchadzajuci zaznam
			if (JeZoznamZaverecnychSkusok())
			{
				btnDalsi.Visible = true;
				btnPrev.Visible = true;
				// Positions are read only when a grid row is selected; otherwise they stay -1 and
				// both buttons end up disabled.
				if (m_Form.GetMainGrid().SelectedItems.Count > 0)
				{
					try
					{
						m_iCurrentPosition = m_Form.GetMainGrid().GetRow().Position;
						GridEXRow[] rows = m_Form.GetMainGrid().GetRows();
						m_iMinPosition = AgendaDialog.CountMinMaxPosition(rows, true);
						m_iMaxPosition = AgendaDialog.CountMinMaxPosition(rows, false);
					}
					catch (Exception ex)
					{
						MainTools.Tools.EvidujCrash(ex, "GetRow...");
					}
				}
				btnDalsi.Enabled = AllowsNext(true);
				btnPrev.Enabled = AllowsNext(false);
			}
		}

		/// <summary>
		/// The part calendars, the certificate date and the committee combo are handed to
		/// AgendaDialog helpers before the base class disposes the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				for (int i = 0; i < CASTI.Length; i++)
				{
					AgendaDialog.DisposeCalendar(calZaciatok[i]);
					AgendaDialog.DisposeCalendar(calKoniec[i]);
				}
				AgendaDialog.DisposeCalendar(vysvedcenieDatum);
				AgendaDialog.DisposeCombo(comboKomisia);
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelRok = new Label();
			this.comboRokUkoncenia = new ComboBox();
			this.labelKomisia = new Label();
			this.comboKomisia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelCisloProtokolu = new Label();
			this.editCisloProtokolu = new TextBox();
			this.labelDlzkaStudia = new Label();
			this.numDlzkaStudia = new NumericUpDown();
			this.labelRokov = new Label();
			this.groupPisomna = new GroupBox();
			this.groupPrakticka = new GroupBox();
			this.groupUstna = new GroupBox();
			this.labelCelkoveHodnotenie = new Label();
			this.editCelkoveHodnotenie = new TextBox();
			this.labelCelkoveHodnotenieALT = new Label();
			this.editCelkoveHodnotenieALT = new TextBox();
			this.labelDatum = new Label();
			this.vysvedcenieDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.linkPomoc = new LinkLabel();
			this.btnPrev = new Button();
			this.btnDalsi = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numDlzkaStudia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).BeginInit();
			this.SuspendLayout();
			// 
			// labelRok
			// 
			this.labelRok.Location = new Point(8, 12);
			this.labelRok.Name = "labelRok";
			this.labelRok.Size = new Size(104, 16);
			this.labelRok.Text = "Rok konania:";
			// 
			// comboRokUkoncenia
			// 
			this.comboRokUkoncenia.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboRokUkoncenia.Location = new Point(120, 8);
			this.comboRokUkoncenia.Name = "comboRokUkoncenia";
			this.comboRokUkoncenia.Size = new Size(104, 21);
			this.comboRokUkoncenia.TabIndex = 0;
			this.comboRokUkoncenia.KeyDown += new KeyEventHandler(this.comboRokUkoncenia_KeyDown);
			// 
			// labelKomisia
			// 
			this.labelKomisia.Location = new Point(248, 12);
			this.labelKomisia.Name = "labelKomisia";
			this.labelKomisia.Size = new Size(64, 16);
			this.labelKomisia.Text = "Komisia:";
			// 
			// comboKomisia
			// 
			this.comboKomisia.Location = new Point(320, 8);
			this.comboKomisia.Name = "comboKomisia";
			this.comboKomisia.Size = new Size(180, 20);
			this.comboKomisia.TabIndex = 1;
			this.comboKomisia.KeyDown += new KeyEventHandler(this.comboKomisia_KeyDown);
			// 
			// labelCisloProtokolu
			// 
			this.labelCisloProtokolu.Location = new Point(8, 40);
			this.labelCisloProtokolu.Name = "labelCisloProtokolu";
			this.labelCisloProtokolu.Size = new Size(104, 16);
			this.labelCisloProtokolu.Text = "Číslo protokolu:";
			// 
			// editCisloProtokolu
			// 
			this.editCisloProtokolu.Location = new Point(120, 36);
			this.editCisloProtokolu.MaxLength = 10;
			this.editCisloProtokolu.Name = "editCisloProtokolu";
			this.editCisloProtokolu.Size = new Size(104, 20);
			this.editCisloProtokolu.TabIndex = 2;
			// 
			// labelDlzkaStudia
			// 
			this.labelDlzkaStudia.Location = new Point(248, 40);
			this.labelDlzkaStudia.Name = "labelDlzkaStudia";
			this.labelDlzkaStudia.Size = new Size(72, 16);
			this.labelDlzkaStudia.Text = "Dĺžka štúdia:";
			// 
			// numDlzkaStudia
			// 
			this.numDlzkaStudia.Location = new Point(320, 36);
			this.numDlzkaStudia.Maximum = new decimal(20);
			this.numDlzkaStudia.Name = "numDlzkaStudia";
			this.numDlzkaStudia.Size = new Size(48, 20);
			this.numDlzkaStudia.TabIndex = 3;
			this.numDlzkaStudia.ValueChanged += new EventHandler(this.numDlzkaStudia_ValueChanged);
			// 
			// labelRokov
			// 
			this.labelRokov.Location = new Point(376, 40);
			this.labelRokov.Name = "labelRokov";
			this.labelRokov.Size = new Size(48, 16);
			this.labelRokov.Text = "rokov";
			// 
			// groupPisomna
			// 
			this.groupPisomna.Location = new Point(8, 64);
			this.groupPisomna.Name = "groupPisomna";
			this.groupPisomna.Size = new Size(496, 124);
			this.groupPisomna.TabIndex = 4;
			this.groupPisomna.TabStop = false;
			this.groupPisomna.Text = "Písomná časť";
			VytvorCast(this.groupPisomna, 0);
			// 
			// groupPrakticka
			// 
			this.groupPrakticka.Location = new Point(8, 192);
			this.groupPrakticka.Name = "groupPrakticka";
			this.groupPrakticka.Size = new Size(496, 124);
			this.groupPrakticka.TabIndex = 5;
			this.groupPrakticka.TabStop = false;
			this.groupPrakticka.Text = "Praktická časť";
			VytvorCast(this.groupPrakticka, 1);
			// 
			// groupUstna
			// 
			this.groupUstna.Location = new Point(8, 320);
			this.groupUstna.Name = "groupUstna";
			this.groupUstna.Size = new Size(496, 124);
			this.groupUstna.TabIndex = 6;
			this.groupUstna.TabStop = false;
			this.groupUstna.Text = "Ústna časť";
			VytvorCast(this.groupUstna, 2);
			// 
			// labelCelkoveHodnotenie
			// 
			this.labelCelkoveHodnotenie.Location = new Point(8, 456);
			this.labelCelkoveHodnotenie.Name = "labelCelkoveHodnotenie";
			this.labelCelkoveHodnotenie.Size = new Size(128, 16);
			this.labelCelkoveHodnotenie.Text = "Celkové hodnotenie:";
			// 
			// editCelkoveHodnotenie
			// 
			this.editCelkoveHodnotenie.Location = new Point(144, 452);
			this.editCelkoveHodnotenie.MaxLength = 50;
			this.editCelkoveHodnotenie.Name = "editCelkoveHodnotenie";
			this.editCelkoveHodnotenie.Size = new Size(120, 20);
			this.editCelkoveHodnotenie.TabIndex = 7;
			// 
			// labelCelkoveHodnotenieALT
			// 
			this.labelCelkoveHodnotenieALT.Location = new Point(272, 456);
			this.labelCelkoveHodnotenieALT.Name = "labelCelkoveHodnotenieALT";
			this.labelCelkoveHodnotenieALT.Size = new Size(104, 16);
			this.labelCelkoveHodnotenieALT.Text = "Iný text hodnotenia:";
			// 
			// editCelkoveHodnotenieALT
			// 
			this.editCelkoveHodnotenieALT.Location = new Point(384, 452);
			this.editCelkoveHodnotenieALT.MaxLength = 50;
			this.editCelkoveHodnotenieALT.Name = "editCelkoveHodnotenieALT";
			this.editCelkoveHodnotenieALT.Size = new Size(120, 20);
			this.editCelkoveHodnotenieALT.TabIndex = 8;
			// 
			// labelDatum
			// 
			this.labelDatum.Location = new Point(8, 484);
			this.labelDatum.Name = "labelDatum";
			this.labelDatum.Size = new Size(176, 16);
			this.labelDatum.Text = "Dátum vydania vysvedčenia:";
			// 
			// vysvedcenieDatum
			// 
			this.vysvedcenieDatum.Location = new Point(184, 480);
			this.vysvedcenieDatum.Name = "vysvedcenieDatum";
			this.vysvedcenieDatum.Nullable = true;
			this.vysvedcenieDatum.ShowNullButton = true;
			this.vysvedcenieDatum.Size = new Size(112, 20);
			this.vysvedcenieDatum.TabIndex = 9;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Location = new Point(440, 484);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new Size(64, 16);
			this.linkPomoc.TabIndex = 10;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// btnPrev
			// 
			this.btnPrev.Location = new Point(8, 512);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new Size(80, 23);
			this.btnPrev.TabIndex = 11;
			this.btnPrev.Text = "<< &Späť";
			this.btnPrev.Visible = false;
			this.btnPrev.Click += new EventHandler(this.btnDalsi_Click);
			// 
			// btnDalsi
			// 
			this.btnDalsi.Location = new Point(96, 512);
			this.btnDalsi.Name = "btnDalsi";
			this.btnDalsi.Size = new Size(80, 23);
			this.btnDalsi.TabIndex = 12;
			this.btnDalsi.Text = "Ď&alší >>";
			this.btnDalsi.Visible = false;
			this.btnDalsi.Click += new EventHandler(this.btnDalsi_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(336, 512);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 23);
			this.btnOK.TabIndex = 13;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(424, 512);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// frmZaverecneSkusky
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(512, 544);
			this.Controls.Add(this.labelRok);
			this.Controls.Add(this.comboRokUkoncenia);
			this.Controls.Add(this.labelKomisia);
			this.Controls.Add(this.comboKomisia);
			this.Controls.Add(this.labelCisloProtokolu);
			this.Controls.Add(this.editCisloProtokolu);
			this.Controls.Add(this.labelDlzkaStudia);
			this.Controls.Add(this.numDlzkaStudia);
			this.Controls.Add(this.labelRokov);
			this.Controls.Add(this.groupPisomna);
			this.Controls.Add(this.groupPrakticka);
			this.Controls.Add(this.groupUstna);
			this.Controls.Add(this.labelCelkoveHodnotenie);
			this.Controls.Add(this.editCelkoveHodnotenie);
			this.Controls.Add(this.labelCelkoveHodnotenieALT);
			this.Controls.Add(this.editCelkoveHodnotenieALT);
			this.Controls.Add(this.labelDatum);
			this.Controls.Add(this.vysvedcenieDatum);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnDalsi);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZaverecneSkusky";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Záverečná skúška -";
			((System.ComponentModel.ISupportInitialize)(this.numDlzkaStudia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Ovladacie prvky jednej casti skusky (rovnake pre pisomnu, prakticku a ustnu).
		/// </summary>
		private void VytvorCast(GroupBox group, int i)
		{
			Label labelTema = new Label();
			labelTema.Location = new Point(8, 20);
			labelTema.Size = new Size(80, 16);
			labelTema.Text = "Téma:";
			textTema[i] = new TextBox();
			textTema[i].Location = new Point(96, 16);
			textTema[i].Size = new Size(392, 20);
			textTema[i].MaxLength = 2000;

			Label labelZhodnotenie = new Label();
			labelZhodnotenie.Location = new Point(8, 44);
			labelZhodnotenie.Size = new Size(80, 16);
			labelZhodnotenie.Text = "Zhodnotenie:";
			textZhodnotenie[i] = new TextBox();
			textZhodnotenie[i].Location = new Point(96, 40);
			textZhodnotenie[i].Size = new Size(392, 20);
			textZhodnotenie[i].MaxLength = 2000;

			Label labelZaciatok = new Label();
			labelZaciatok.Location = new Point(8, 70);
			labelZaciatok.Size = new Size(80, 16);
			labelZaciatok.Text = "Začiatok:";
			calZaciatok[i] = new Janus.Windows.CalendarCombo.CalendarCombo();
			calZaciatok[i].DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			// Start and end keep a time of day as well as the date, and the null button lets a
			// part stay without a date.
			calZaciatok[i].CustomFormat = "d.M.yyyy H:mm";
			calZaciatok[i].Nullable = true;
			calZaciatok[i].ShowNullButton = true;
			calZaciatok[i].Location = new Point(96, 66);
			calZaciatok[i].Size = new Size(136, 20);

			Label labelKoniec = new Label();
			labelKoniec.Location = new Point(248, 70);
			labelKoniec.Size = new Size(80, 16);
			labelKoniec.Text = "Koniec:";
			calKoniec[i] = new Janus.Windows.CalendarCombo.CalendarCombo();
			calKoniec[i].DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			calKoniec[i].CustomFormat = "d.M.yyyy H:mm";
			calKoniec[i].Nullable = true;
			calKoniec[i].ShowNullButton = true;
			calKoniec[i].Location = new Point(336, 66);
			calKoniec[i].Size = new Size(136, 20);

			Label labelProspech = new Label();
			labelProspech.Location = new Point(8, 96);
			labelProspech.Size = new Size(80, 16);
			labelProspech.Text = "Prospech:";
			textProspech[i] = new TextBox();
			textProspech[i].Location = new Point(96, 92);
			textProspech[i].Size = new Size(32, 20);
			// The grade is a single character.
			textProspech[i].MaxLength = 1;

			Label labelKlasifikoval = new Label();
			labelKlasifikoval.Location = new Point(248, 96);
			labelKlasifikoval.Size = new Size(80, 16);
			labelKlasifikoval.Text = "Klasifikoval:";
			textKlasifikoval[i] = new TextBox();
			textKlasifikoval[i].Location = new Point(336, 92);
			textKlasifikoval[i].Size = new Size(152, 20);
			textKlasifikoval[i].MaxLength = 100;

			group.Controls.AddRange(new Control[] { labelTema, textTema[i], labelZhodnotenie, textZhodnotenie[i],
				labelZaciatok, calZaciatok[i], labelKoniec, calKoniec[i], labelProspech, textProspech[i],
				labelKlasifikoval, textKlasifikoval[i] });
		}
		#endregion

		private bool JeZoznamZaverecnychSkusok()
		{
			// Both the constructor and OnNext depend on this check: row navigation and skipping
			// the table refill happen only in this grid state.
			return m_Form.m_currentlyShowing == ZOBRAZENIE_ZIACI && m_Form.m_currentGrid == GRID_ZAVERECNE_SKUSKY;
		}

		private static void NacitajDatum(Janus.Windows.CalendarCombo.CalendarCombo cal, object hodnota)
		{
			// A null or DBNull column shows as an empty date, so the DateTime cast is reached only
			// for real values.
			if (hodnota == null || hodnota == DBNull.Value)
				cal.IsNullDate = true;
			else
				cal.Value = (DateTime)hodnota;
		}

		private static object DatumHodnota(Janus.Windows.CalendarCombo.CalendarCombo cal)
		{
			// This is the inverse of NacitajDatum: an empty calendar becomes DBNull, so the column
			// is stored as null.
			return cal.IsNullDate ? DBNull.Value : (object)cal.Value;
		}

		private bool ValidateControlsEx()
		{
			if (m_ZaverecnaSkuskaRow == null)
			{
				// A new row is created and added to the table only on save, so cancelling a new
				// record leaves the table unchanged.
				m_ZaverecnaSkuskaRow = m_Form.GetDataSet().ZaverecnaSkuska.NewZaverecnaSkuskaRow();
				m_ZaverecnaSkuskaRow.StudentID = m_StudentID;
				m_Form.GetDataSet().ZaverecnaSkuska.AddZaverecnaSkuskaRow(m_ZaverecnaSkuskaRow);
			}
			// A negative index, e.g. after Delete cleared the combo, stores a null year.
			if (comboRokUkoncenia.SelectedIndex < 0)
				m_ZaverecnaSkuskaRow["YearID"] = DBNull.Value;
			else
				m_ZaverecnaSkuskaRow["YearID"] = (int)comboRokUkoncenia.SelectedValue;
			m_ZaverecnaSkuskaRow["KomisiaID"] = (comboKomisia.Value == null) ? DBNull.Value : comboKomisia.Value;
			m_ZaverecnaSkuskaRow["p_cislo_protokolu"] = editCisloProtokolu.Text;
			// The length is written on every save, as 0 when left at the minimum.
			m_ZaverecnaSkuskaRow["p_dlzka_studia"] = (int)numDlzkaStudia.Value;
			for (int i = 0; i < CASTI.Length; i++)
			{
				string c = "p_" + CASTI[i] + "_";
				m_ZaverecnaSkuskaRow[c + "tema"] = textTema[i].Text;
				m_ZaverecnaSkuskaRow[c + "zhodnotenie"] = textZhodnotenie[i].Text;
				m_ZaverecnaSkuskaRow[c + "zaciatok"] = DatumHodnota(calZaciatok[i]);
				m_ZaverecnaSkuskaRow[c + "koniec"] = DatumHodnota(calKoniec[i]);
				m_ZaverecnaSkuskaRow[c + "prospech"] = textProspech[i].Text;
				m_ZaverecnaSkuskaRow[c + "klasifikoval"] = textKlasifikoval[i].Text;
			}
			m_ZaverecnaSkuskaRow["p_celkove_hodnotenie"] = editCelkoveHodnotenie.Text;
			m_ZaverecnaSkuskaRow["p_celkove_hodnotenieALT"] = editCelkoveHodnotenieALT.Text;
			m_ZaverecnaSkuskaRow["p_datum_vysvedcenie"] = DatumHodnota(vysvedcenieDatum);

			// The row is written back here, and both OK and Back/Next reach this write.
			m_Form.m_DataManag.UpdateDataRowSimple(m_ZaverecnaSkuskaRow, "ZaverecnaSkuska");
			return true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ValidateControlsEx();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1030);
		}

		private void numDlzkaStudia_ValueChanged(object sender, EventArgs e)
		{
			// 1 rok, 2-4 roky, 0 a 5+ rokov
			if (numDlzkaStudia.Value <= 0 || numDlzkaStudia.Value >= 5)
				labelRokov.Text = "rokov";
			else if (numDlzkaStudia.Value == 1)
				labelRokov.Text = "rok";
			else
				labelRokov.Text = "roky";
		}

		private void comboRokUkoncenia_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				comboRokUkoncenia.SelectedIndex = -1;
				comboRokUkoncenia.SelectedItem = null;
				e.Handled = true;
			}
		}

		private void comboKomisia_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// Delete clears the committee; on save the DBNull value goes into KomisiaID
				// unchanged.
				comboKomisia.Value = DBNull.Value;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Ulozi a zavrie okno s nasledujucim/predchadzajucim riadkom zoznamu v NextPosition.
		/// </summary>
		public void OnNext(bool dopredu)
		{
			// Saving comes first, so the current record is stored even when no neighbouring row is
			// found.
			if (!ValidateControlsEx())
				return;
			if (!JeZoznamZaverecnychSkusok() || m_iCurrentPosition < 0)
				return;
			// preskakujeme riadky, ktore nie su zaznamy (napr. skupiny), najviac 20
			for (int i = 0; i < 20; i++)
			{
				// Example: moving forward from 5 with a group header at 6, the loop tries 6,
				// rejects it as not a Record row, then accepts 7 and sets NextPosition to 7.
				m_iCurrentPosition += dopredu ? 1 : -1;
				if (m_iCurrentPosition < 0)
				{
					// Stepping back past the first row stops without closing, and NextPosition
					// stays -1.
					m_iCurrentPosition = 0;
					return;
				}
				if (m_iCurrentPosition >= m_Form.GetMainGrid().RowCount)
				{
					// Past the end the position is clamped to the last row, and that row is tried.
					m_iCurrentPosition = m_Form.GetMainGrid().RowCount - 1;
				}
				GridEXRow tmpRow = null;
				try
				{
					tmpRow = m_Form.GetMainGrid().GetRow(m_iCurrentPosition);
				}
				catch (ArgumentOutOfRangeException ex)
				{
					// An out-of-range index is logged and treated like a non-record row, so the
					// loop moves on.
					MainTools.Tools.EvidujCrash(ex, "OnNext:" + dopredu);
				}
				if (tmpRow != null && tmpRow.RowType == RowType.Record)
				{
					m_iNextPosition = m_iCurrentPosition;
					DialogResult = DialogResult.OK;
					Close();
					break;
				}
			}
		}

		public int NextPosition
		{
			get { return m_iNextPosition; }
		}

		private void btnDalsi_Click(object sender, EventArgs e)
		{
			// Back and Next share this handler and the sender picks the direction; nothing happens
			// when the registration check fails.
			if (!m_Form.CheckRegistration2012(this))
				return;
			OnNext(sender == btnDalsi);
		}

		/// <summary>
		/// Example: with min 2, max 9 and current 9, forward returns false and back returns true.
		/// </summary>
		public bool AllowsNext(bool dopredu)
		{
			if (dopredu)
				return m_iMaxPosition != -1 && m_iCurrentPosition < m_iMaxPosition;
			return m_iMinPosition != -1 && m_iCurrentPosition > m_iMinPosition;
		}
	}
}

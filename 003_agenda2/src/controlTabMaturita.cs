/*
 * Shows and edits one student's Maturita row through a MaturitaFullRow wrapper. The constructor
 * only builds the designer layout; ShowTabMaturita calls InitOnce to clone each row-1 template
 * into ten subject rows, and on its first call it loads lookups and copies the row's values into
 * the controls. Row i maps to database fields through the suffix m_ends[i], so names such as
 * "p_ustna_" plus that suffix link controls to data. ValidateControlsEx writes edits back and
 * saves the per-subject MaturitaPredmetStudent records at once, while EnableControls,
 * updateBtnVypocetTexts and AdjustVerticalSize recompute enabling, colours, captions and layout
 * from rights, subject type and the row's year. Static fields keep the last chosen tab and warning
 * counters across instances.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
	/// <summary>
	/// Each subject row i, 0 to 9, is a set of controls cloned from the designer's row-1 templates
	/// and spread over the control and its tab panels. One index links every per-row array below,
	/// the list for i in m_zavislyControlOdPredmetu, and the field suffix m_ends[i].
	/// </summary>
	public class controlTabMaturita : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owner form; its m_DataManag and data set supply every table this control reads and
		/// writes.
		/// </summary>
		MainForm m_Form;
		public frmStudent m_frmStudent;
		/// <summary>
		/// Set at the end of the first full fill in ShowTabMaturita, and later calls skip the fill.
		/// While it is false, CheckRozpisovat_CheckedChanged ignores its events and
		/// ComboMat_ValueChanged skips AdjustVerticalSize.
		/// </summary>
		bool m_bMaturitaFilled = false;
		/// <summary>
		/// Wrapper over the chosen Maturita row, created in the first fill. Every GetProp and
		/// SetProp with a field name built from m_ends goes through it, so it stays null until
		/// ShowTabMaturita has filled the card.
		/// </summary>
		MaturitaFullRow m_mfr;
		private System.Windows.Forms.TextBox editMatCelkove;
		private System.Windows.Forms.TextBox editMatCisloProtokolu;
		private System.Windows.Forms.TextBox MatZn1;
		private Janus.Windows.CalendarCombo.CalendarCombo editMatDatum;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo ComboMat1;
		private System.Windows.Forms.ComboBox comboUroven1;
		private System.Windows.Forms.ComboBox comboRokMaturita;
		private System.Windows.Forms.Label labelRok;
		private System.Windows.Forms.Label labelPovinnePredmety;
		private System.Windows.Forms.Label labelUroven;
		private System.Windows.Forms.Label labelDobrovolne;
		private System.Windows.Forms.Label labelCisloProtokolu;
		private System.Windows.Forms.Label labelCelkoveHodnotenie;
		private System.Windows.Forms.Label labelDatum;
		private System.Windows.Forms.Label labelProspech;
		private System.Windows.Forms.Button btnVypocitaj;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.CheckBox checkManualnyRozpis;
		private System.Windows.Forms.GroupBox groupManualnyRozpis;
		private System.Windows.Forms.Label labelCas;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboMaturitnaSkupina1;
		private System.Windows.Forms.TextBox Percentil1;
		private System.Windows.Forms.TextBox Ustna1;
		private System.Windows.Forms.TextBox Pisomna1;
		private System.Windows.Forms.TextBox editKod;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox Praktik1;
		private System.Windows.Forms.Button btnVypocet1;
		private System.Windows.Forms.TextBox textSkupinaUcebna1;
		private System.Windows.Forms.TextBox textSkupinaTermin1;
		private System.ComponentModel.Container components = null;

		// vyrez z InitializeComponent(), dalsie vypocitane komponenty
		System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Control>> m_zavislyControlOdPredmetu;
		/// <summary>
		/// After InitOnce every per-row array below has length 10. Index 0 holds the designer
		/// template itself and indexes 1 to 9 hold clones.
		/// </summary>
		private TextBox[] m_matZns;
		private TextBox[] m_percentily;
		private TextBox[] m_pisomne;
		private TextBox[] m_ustne;
		private TextBox[] m_praktiky;
		private Button[] m_btns;
		private CalendarCombo[] m_casy;
		private MultiColumnCombo[] m_ucebne;
		private MultiColumnCombo[] m_komisie;
		private MultiColumnCombo[] m_predmety;
		private MultiColumnCombo[] m_skupiny;
        /// <summary>
        /// Substitute choice per row; its ValueChanged handler writes the substitute's level into
        /// m_nahrada_uroven at the same index.
        /// </summary>
        private MultiColumnCombo[] m_nahrada;
        private TextBox[] m_nahrada_uroven;
		/// <summary>
		/// A checked box means the stored negated flag is 0: p_nerozpisovat, p_neucast_pfec,
		/// p_neucast_pfic and p_neucast_ufic hold 1 when the box is cleared.
		/// </summary>
		private CheckBox[] m_rozpisovat;
		private CheckBox[] m_ucast_pfic;
		private CheckBox[] m_ucast_pfec;
		private CheckBox[] m_ucast_ufic;
		private ComboBox[] m_urovne;
		private ComboBox[] m_predlzenia;
        private ComboBox[] m_jazykySkusky;
		private Button btnZaverecneSkusky;
		private ComboBox comboSvvpFormaCj;
		private Label labelSkupina;
		private Label label10;
		private Label label11;
		private TextBox[] m_skupiny_ucebne;
		private TextBox[] m_skupiny_terminy;
        private TextBox[] m_cisla_temy;
        /// <summary>
        /// The first index is the evaluation column 0 to 3, cloned from hodnotenie1_1 to
        /// hodnotenie4_1, and the second is the subject row. A row's four texts are saved joined by
        /// ';' into p_hodnotenia_ plus the row suffix.
        /// </summary>
        private TextBox[,] m_hodnotenia;
		private LinkLabel linkPomocPF;
		private LinkLabel linkPomocUF;
		private Label labelKodSkolySVS;
		private FilterCombo filterKodSkolySVS;
		private Button btnMaturitaOpravna;
        private LinkLabel linkPomocUFpriebeh;
        private CheckBox checkZadatTemu;
        private GroupBox groupUstnaFormaPriebeh;
        private Label labelCisloTemy;
        private TextBox hodnotenie1_1;
        private TextBox hodnotenie2_1;
        private TextBox hodnotenie3_1;
        private Label labelHodnotenie1;
        private Label labelHodnotenie2;
        private Label labelHodnotenie3;
        private Button btnAbsolventskeSkusky;
        private Label labelPercentil;
        private Label labelUstna;
        private Label labelPisomna;
        private Label labelPrakticka;
        private Label labelPostihnutie;
        private CheckBox checkRozpisovat1;
        private Label labelInfoHromadne;
        /// <summary>
        /// Field-name suffix for each row index: 0 to 6 map to "1" to "7" and 7 to 9 map to "d1" to
        /// "d3". A suffix starting with 'd' also sets Dobrovolny = 1 in MaturitaPredmetStudent
        /// lookups; row 8, for example, reads p_ustna_d2.
        /// </summary>
        readonly string[] m_ends = { "1", "2", "3", "4", "5", "6", "7", "d1", "d2", "d3" };
        private Button btnZoznamPredmetov;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboKomisia;
        private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo;
        private TextBox cisloTemy;
        private Label labelUcastPFEC;
        private CheckBox checkUcastPFEC;
        private CheckBox checkUcastPFIC;
        private Label labelUcastPFIC;
        private CheckBox checkUcastUFIC;
        private Label labelUcastUFIC;
        private Label labelNahrada;
        private MultiColumnCombo nahrada;
        private TextBox nahrada_uroven;
        private Label labelKomisia;
        private Label labelUcebna;
        private Label labelPredlzenie;
        private ComboBox comboPredlzenie1;
        private Button btnDruhPostihnutiaZmena;
        private TextBox editDruhPostihnutia;
        private ComboBox comboJazykSkusky;
        private Label labelJazykSkusky;
        private Label labelHodnotenie4;
        private TextBox hodnotenie4_1;
        private DevComponents.DotNetBar.SuperTabControl superTabCasti;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelUstnaVysledok;
        private DevComponents.DotNetBar.SuperTabItem superTabUstnaVysledok;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelHodnotenie;
        private DevComponents.DotNetBar.SuperTabItem superTabHodnotenie;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelPrihlasenie;
        private DevComponents.DotNetBar.SuperTabItem superTabPrihlasenie;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelUstna;
        private DevComponents.DotNetBar.SuperTabItem superTabUstna;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelPisomna;
        private DevComponents.DotNetBar.SuperTabItem superTabPisomna;
        private Button btnOpakovanie;

		/// <summary>
		/// Stores only the owner forms and builds the designer layout. The control stays hidden and
		/// its row arrays stay null until ShowTabMaturita runs InitOnce and sets Visible at its
		/// end.
		/// </summary>
		public controlTabMaturita(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;

			// This call is required by the Windows.Forms Designer.
			Visible = false;
			InitializeComponent();
		}

        /// <summary>
        /// Guards InitOnce, so the ten rows are cloned and their handlers attached only once per
        /// instance.
        /// </summary>
        bool m_initOnce = false;

		/// <summary>
		/// Builds the ten subject rows from the row-1 templates, attaches row event handlers and
		/// loads the room, commission, group and MaturitaOpravna lookups. m_predmety has to be
		/// cloned first, because KlonujPrvyControl positions every other clone by the Top of
		/// m_predmety at the same index.
		/// </summary>
		private void InitOnce()
		{
			if (m_initOnce)
			{
				return;
			}
			m_initOnce = true;

			// Dalsia inicializacia controlov ---------------------------------------------

			// najskor vytvorime 10 riadkov pre predmety
			m_zavislyControlOdPredmetu = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Control>>();
			m_predmety = new MultiColumnCombo[10];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_predmety[ktory] = (MultiColumnCombo)KlonujPrvyControl(ComboMat1, ktory);
				m_predmety[ktory].ValueChanged += new EventHandler(this.ComboMat_ValueChanged);
			}
			m_urovne = new ComboBox[m_predmety.Length];
			m_matZns = new TextBox[m_predmety.Length];
			m_percentily = new TextBox[m_predmety.Length];
			m_pisomne = new TextBox[m_predmety.Length];
			m_ustne = new TextBox[m_predmety.Length];
			m_praktiky = new TextBox[m_predmety.Length];
			m_predlzenia = new ComboBox[m_predmety.Length];
            m_jazykySkusky = new ComboBox[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_urovne[ktory] = (ComboBox)KlonujPrvyControl(comboUroven1, ktory);
				m_matZns[ktory] = (TextBox)KlonujPrvyControl(this.MatZn1, ktory);
				m_percentily[ktory] = (TextBox)KlonujPrvyControl(Percentil1, ktory);
				m_pisomne[ktory] = (TextBox)KlonujPrvyControl(Pisomna1, ktory);
				m_ustne[ktory] = (TextBox)KlonujPrvyControl(Ustna1, ktory);
				m_praktiky[ktory] = (TextBox)KlonujPrvyControl(Praktik1, ktory);
				m_predlzenia[ktory] = (ComboBox)KlonujPrvyControl(comboPredlzenie1, ktory);
                m_jazykySkusky[ktory] = (ComboBox)KlonujPrvyControl(comboJazykSkusky, ktory);
			}
			m_btns = new Button[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_btns[ktory] = (Button)KlonujPrvyControl(btnVypocet1, ktory);
			}
			m_komisie = new MultiColumnCombo[m_predmety.Length];
			for (int ktory = 0; ktory < m_komisie.Length; ktory++)
			{
				m_komisie[ktory] = (MultiColumnCombo)KlonujPrvyControl(comboKomisia, ktory);
			}
			m_ucebne = new MultiColumnCombo[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_ucebne[ktory] = (MultiColumnCombo)KlonujPrvyControl(comboUcebna, ktory);
			}

			m_skupiny = new MultiColumnCombo[m_predmety.Length];
			m_skupiny_ucebne = new TextBox[m_predmety.Length];
			m_skupiny_terminy = new TextBox[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_skupiny[ktory] = (MultiColumnCombo)KlonujPrvyControl(comboMaturitnaSkupina1, ktory);
				m_skupiny_ucebne[ktory] = (TextBox)KlonujPrvyControl(textSkupinaUcebna1, ktory);
				m_skupiny_terminy[ktory] = (TextBox)KlonujPrvyControl(textSkupinaTermin1, ktory);
			}
			m_casy = new CalendarCombo[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_casy[ktory] = (CalendarCombo)KlonujPrvyControl(calendarCombo, ktory);
			}
			m_cisla_temy = new TextBox[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_cisla_temy[ktory] = (TextBox)KlonujPrvyControl(cisloTemy, ktory);
			}
            // Four evaluation columns by ten rows; each column has its own template.
            m_hodnotenia = new TextBox[4, m_predmety.Length];
			for (int ktory = 0; ktory < m_hodnotenia.GetLength(1); ktory++)
			{
				m_hodnotenia[0, ktory] = (TextBox)KlonujPrvyControl(hodnotenie1_1, ktory);
				m_hodnotenia[1, ktory] = (TextBox)KlonujPrvyControl(hodnotenie2_1, ktory);
				m_hodnotenia[2, ktory] = (TextBox)KlonujPrvyControl(hodnotenie3_1, ktory);
                m_hodnotenia[3, ktory] = (TextBox)KlonujPrvyControl(hodnotenie4_1, ktory);
			}


			m_rozpisovat = new CheckBox[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
                m_rozpisovat[ktory] = (CheckBox)KlonujPrvyControl(checkRozpisovat1, ktory);
			}
            m_ucast_pfec = new CheckBox[m_predmety.Length];
            m_ucast_pfic = new CheckBox[m_predmety.Length];
            m_ucast_ufic = new CheckBox[m_predmety.Length];
			m_nahrada = new MultiColumnCombo[m_predmety.Length];
			m_nahrada_uroven = new TextBox[m_predmety.Length];
			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_ucast_pfec[ktory] = (CheckBox)KlonujPrvyControl(checkUcastPFEC, ktory);
				m_ucast_pfic[ktory] = (CheckBox)KlonujPrvyControl(checkUcastPFIC, ktory);
				m_ucast_ufic[ktory] = (CheckBox)KlonujPrvyControl(checkUcastUFIC, ktory);
				m_nahrada[ktory] = (MultiColumnCombo)KlonujPrvyControl(nahrada, ktory);
				m_nahrada_uroven[ktory] = (TextBox)KlonujPrvyControl(nahrada_uroven, ktory);

				m_nahrada[ktory].ValueChanged += new EventHandler(nahrada_ValueChanged);
				m_nahrada[ktory].KeyDown += new KeyEventHandler(maturitaPredmet_keyDown);
			}
			// Each dropdown list is twice as wide as its box, so a 56-pixel comboUroven1 gets a
			// 112-pixel list.
			for (int i = 0; i < m_urovne.Length; i++)
			{
				m_urovne[i].DropDownWidth = m_urovne[i].Width * 2;
			}
			for (int ktory = 0; ktory < m_predlzenia.Length; ktory++)
			{
				m_predlzenia[ktory].DropDownWidth = m_predlzenia[ktory].Width * 2;
			}

			for (int ktory = 0; ktory < m_predmety.Length; ktory++)
			{
				m_predmety[ktory].KeyDown += new KeyEventHandler(maturitaPredmet_keyDown);
			}

			for (int ktory = 0; ktory < m_komisie.Length; ktory++)
			{
				m_komisie[ktory].KeyDown += new KeyEventHandler(maturitaPredmet_keyDown);
				m_komisie[ktory].ValueChanged += new EventHandler(this.ComboKomisia_ValueChanged);
			}
			for (int ktory = 0; ktory < m_ucebne.Length; ktory++)
			{
				m_ucebne[ktory].KeyDown += new KeyEventHandler(maturitaPredmet_keyDown);
			}

			// Only the oral-form boxes get the digits-only check in policko_Validating.
			for (int i = 0; i < this.m_ustne.Length; i++)
			{
				this.m_ustne[i].Validating += new CancelEventHandler(this.policko_Validating);
			}

			foreach (MultiColumnCombo skupina in m_skupiny)
			{
				skupina.ValueChanged += new EventHandler(comboMaturitnaSkupina_ValueChanged);
				skupina.KeyDown += new KeyEventHandler(maturitaPredmet_keyDown);
			}

			foreach (CheckBox checkRozpisovat in m_rozpisovat)
			{
				checkRozpisovat.CheckedChanged += new EventHandler(CheckRozpisovat_CheckedChanged);
			}

			for (int i = 0; i < this.m_btns.Length; i++)
			{
                this.m_btns[i].Click += new EventHandler(this.btnVypocet_Click);
			}

			// Nacitat ciselniky
            {
                // SafeOpenConnection reports whether the connection was already open, so
                // SafeCloseConnection leaves it open in that case. The four Fill calls share one
                // connection.
                bool wasOpen = m_Form.m_DataManag.SafeOpenConnection();
                m_Form.m_DataManag.FillUcebna();
                m_Form.m_DataManag.FillKomisia();
                m_Form.m_DataManag.FillMaturitnaSkupina();
                m_Form.m_DataManag.FillMaturitaOpravna();
                m_Form.m_DataManag.SafeCloseConnection(wasOpen);
            }
		}

		/// <summary>
		/// Returns the control for row ktory of one column and records it in that row's list. Row 0
		/// reuses the template itself and appends '1' to its name if the name lacks it, so
		/// comboKomisia becomes comboKomisia1. Other rows get a new control of the template's kind
		/// with a few copied properties, added to the template's parent at the same Left and Width.
		/// </summary>
		Control KlonujPrvyControl(Control prvy, int ktory)
		{
			if(!m_zavislyControlOdPredmetu.ContainsKey(ktory))
			{
				m_zavislyControlOdPredmetu.Add(ktory, new System.Collections.Generic.List<Control>());
			}
			if(ktory == 0)
			{
				m_zavislyControlOdPredmetu[ktory].Add(prvy);
				if(!prvy.Name.EndsWith("1"))
				{
					prvy.Name += "1";
				}
				return prvy;
			}

			Control novy = null;
			// A new MultiColumnCombo copies no settings from its template; its data comes later
			// from FillCombo in ShowTabMaturita.
			if (prvy is MultiColumnCombo)
			{
				MultiColumnCombo combo = new MultiColumnCombo();
				novy = combo;
			}
			else if (prvy is CalendarCombo)
			{
				CalendarCombo calendar = new CalendarCombo();
				calendar.DateFormat = ((CalendarCombo)prvy).DateFormat;
				calendar.CustomFormat = ((CalendarCombo)prvy).CustomFormat;
				calendar.TodayButtonText = ((CalendarCombo)prvy).TodayButtonText;
				calendar.ShowTodayButton = ((CalendarCombo)prvy).ShowTodayButton;
				calendar.Nullable = ((CalendarCombo)prvy).Nullable;
				novy = calendar;
			}
			else if (prvy is TextBox)
			{
				TextBox textbox = new TextBox();
				textbox.ReadOnly = ((TextBox)prvy).ReadOnly;
				novy = textbox;
			}
			else if (prvy is CheckBox)
			{
				CheckBox checkbox = new CheckBox();
				checkbox.Checked = ((CheckBox)prvy).Checked;
				novy = checkbox;
			}
			else if (prvy is Button)
			{
				Button button = new Button();
				button.Text = ((Button)prvy).Text;
                novy = button;
			}
            else if (prvy is ComboBox)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ((ComboBox)prvy).DropDownStyle;
                combo.DropDownWidth = ((ComboBox)prvy).DropDownWidth;
                novy = combo;
            }

			// Clones of ComboMat1 stack downward at template Top + ktory × (height + 4), using the
			// new control's default height, since Height is copied only on the next line. Other
			// columns take the offset of that row's subject combo: with ComboMat1 at 160 and
			// m_predmety[3] at 160 + d, a row-3 clone sits d below its own template.
			novy.Top = prvy.Top + (prvy == ComboMat1 ? ktory * (novy.Height + 4) : m_predmety[ktory].Top - m_predmety[0].Top);
			novy.Height = prvy.Height;
			novy.Left = prvy.Left;
			novy.Width = prvy.Width;
			novy.Visible = true;
			string koniec = prvy.Name;
			if (koniec.EndsWith("1"))
			{
				koniec = koniec.Substring(0, koniec.Length - 1);
			}
			// Name suffixes: rows 0 to 6 get "1" to "7" and rows 7 to 9 get "D0" to "D2", so
			// Ustna1 in row 8 becomes UstnaD1.
			koniec += (ktory < 7 ? (ktory + 1).ToString() : "D" + (ktory - 7).ToString());
			// Subject combos of rows 7 to 9 are pushed below labelDobrovolne, which is first moved
			// to just under row 6.
			if(prvy == ComboMat1 && ktory >= 7)
			{
				// pre Dobrovolne predmety posunut label
                labelDobrovolne.Top = m_predmety[6].Bottom + 4;
				novy.Top += labelDobrovolne.Height + 4;
			}
			novy.Name = koniec;
			novy.Anchor = prvy.Anchor;
			// TabIndex steps by 10 per row, so ComboMat1 with 11 gives 31 in row 2 and the tab
			// order runs row by row.
			novy.TabIndex = prvy.TabIndex + 10 * ktory;
			novy.BringToFront();

			// Clones go into the template's own container, so columns that sit on a tab panel stay
			// on that panel.
			prvy.Parent.Controls.Add(novy);
			m_zavislyControlOdPredmetu[ktory].Add(novy);
			return novy;
		}

		/// <summary>
		/// Shows only the subject rows in use plus a spare, moves the voluntary block under the
		/// last shown mandatory row and fits the tab control to the result.
		/// </summary>
		public void AdjustVerticalSize()
		{
			int najvyssi = -1;
			int najvyssiD = -1;
			for (int i = 0; i < 7; i++)
			{
				if (m_predmety[i].Value != null && m_predmety[i].Value.ToString() != "")
				{
					najvyssi = i;
				}
			}
			for (int i = 0; i < 3; i++)
			{
				if (m_predmety[i + 7].Value != null && m_predmety[i + 7].Value.ToString() != "")
				{
					najvyssiD = i;
				}
			}
			// Mandatory rows shown = highest filled index + 2, clamped to 4..7. No subject gives
			// -1 + 2 = 1, so 4 rows show; a subject in row 4 shows 6 rows; a subject in row 6
			// gives 8, clamped to 7.
			int vyssiKonecne = najvyssi + 2;
			if (vyssiKonecne < 4)
				vyssiKonecne = 4;
			else if (vyssiKonecne > 7)
				vyssiKonecne = 7;

			// Voluntary rows shown = highest filled index + 2 within 1..3. None filled shows 1
			// row, and a subject in the first voluntary row shows 2.
			int vyssiKonecneD = najvyssiD + 2;
			if (vyssiKonecneD < 1)
				vyssiKonecneD = 1;
			else if (vyssiKonecneD > 3)
				vyssiKonecneD = 3;

            // zatial vsetko skryt a potom viditelne znova nastavit
            for (int ktory = 0; ktory < 7; ktory++)
            {
                // Hiding and showing act on every control in the row's list, including clones that
                // sit on the tab panels.
                foreach (Control ctrl in m_zavislyControlOdPredmetu[ktory])
                {
                    ctrl.Visible = ktory < vyssiKonecne;
                }
            }
            {
                for (int i = 0; i < 3; i++)
                {
                    int ktory = 7 + i;
                    foreach (Control ctrl in m_zavislyControlOdPredmetu[ktory])
                    {
                        ctrl.Visible = (i < vyssiKonecneD);
                    }
                }

                // The label goes 4 pixels under the last shown mandatory subject combo.
                labelDobrovolne.Top = m_predmety[vyssiKonecne - 1].Bottom + 4;

                for (int i = 0; i < 3; i++)
                {
                    int ktory = 7 + i;
                    // posun is how far voluntary row i has to move so that its subject combo sits
                    // i × (height + 4) below the label. The combo moves directly and every other
                    // control in the row moves by the same delta, so the columns on the tab panels
                    // stay level with it.
                    int posun = labelDobrovolne.Bottom + 4 + i * (m_predmety[ktory].Height + 4) - m_predmety[ktory].Top;
                    m_predmety[ktory].Top += posun;

                    if (posun != 0)
                    {
                        foreach (Control ctrl in m_zavislyControlOdPredmetu[ktory])
                        {
                            if (ctrl != m_predmety[ktory])
                            {
                                ctrl.Top += posun;
                            }
                        }
                    }
                }
                int bottom = m_predmety[7 + vyssiKonecneD - 1].Bottom;

                // The tab control reaches 16 pixels past the last shown voluntary subject combo.
                superTabCasti.Height = bottom - superTabCasti.Top + 16;

                // If the gap between the tab control and editDruhPostihnutia drops below 4 pixels,
                // the top-level window grows by the shortfall: a gap of 1 adds 3, and a gap of -10
                // adds 14.
                int rozdiel = editDruhPostihnutia.Top - superTabCasti.Bottom;
                if (rozdiel < 4)
                {
                    rozdiel = 4 - rozdiel;
                    this.TopLevelControl.Height += rozdiel;
                }
            }
		}

		/// <summary> 
		/// Uvolnit vsetky pouzite zdroje.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Detaches the handlers attached in InitOnce and in the designer, and releases the
			// Janus combos and calendars through AgendaDialog before the designer components are
			// disposed.
			if (disposing)
			{
				for (int ktory = 0; ktory < m_predmety.Length; ktory++)
				{
					m_predmety[ktory].KeyDown -= new KeyEventHandler(maturitaPredmet_keyDown);
				}
				for (int ktory = 0; ktory < m_komisie.Length; ktory++)
				{
					m_komisie[ktory].KeyDown -= new KeyEventHandler(maturitaPredmet_keyDown);
				}
				for (int ktory = 0; ktory < m_ucebne.Length; ktory++)
				{
					m_ucebne[ktory].KeyDown -= new KeyEventHandler(maturitaPredmet_keyDown);
				}
				for (int i = 0; i < this.m_ustne.Length; i++)
				{
					this.m_ustne[i].Validating -= new CancelEventHandler(this.policko_Validating);
				}
				this.btnVypocitaj.Click -= new System.EventHandler(this.btnVypocitaj_Click);
				this.btnMaturitaOpravna.Click -= new System.EventHandler(this.btnMaturitaOpravna_Click);
				this.linkLabel1.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
				this.linkPomocPF.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocPF_LinkClicked);
				this.linkPomocUF.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocUF_LinkClicked);
				this.linkPomocUFpriebeh.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocUFpriebeh_LinkClicked);
				this.comboRokMaturita.SelectedIndexChanged -= new System.EventHandler(this.comboRokMaturita_SelectedIndexChanged);
				this.checkManualnyRozpis.CheckedChanged -= new System.EventHandler(this.checkManualnyRozpis_CheckedChanged);
				for (int i = 0; i < this.m_btns.Length; i++)
				{
                    this.m_btns[i].Click -= new System.EventHandler(this.btnVypocet_Click);
				}
				for (int i = 0; i < m_predmety.Length; i++)
				{
					this.m_predmety[i].ValueChanged -= new EventHandler(this.ComboMat_ValueChanged);
				}
				for (int i = 0; i < m_predmety.Length; i++)
				{
					AgendaDialog.DisposeCombo(m_predmety[i]);
				}
				for (int i = 0; i < m_ucebne.Length; i++)
				{
					AgendaDialog.DisposeCombo(m_ucebne[i]);
				}
				for (int i = 0; i < m_komisie.Length; i++)
				{
					this.m_komisie[i].ValueChanged -= new EventHandler(this.ComboKomisia_ValueChanged);
					AgendaDialog.DisposeCombo(m_komisie[i]);
				}
				AgendaDialog.DisposeCalendar(editMatDatum);
				foreach (CalendarCombo cas in m_casy)
				{
					AgendaDialog.DisposeCalendar(cas);
				}
				foreach (MultiColumnCombo skupina in m_skupiny)
				{
					skupina.ValueChanged -= new EventHandler(comboMaturitnaSkupina_ValueChanged);
					skupina.KeyDown -= new KeyEventHandler(maturitaPredmet_keyDown);
				}
				foreach (MultiColumnCombo nahrada_ in m_nahrada)
				{
					nahrada_.ValueChanged -= new EventHandler(nahrada_ValueChanged);
					nahrada_.KeyDown -= new KeyEventHandler(maturitaPredmet_keyDown);
					AgendaDialog.DisposeCombo(nahrada_);
				}
				for (int i = 0; i < m_skupiny.Length; i++)
				{
					AgendaDialog.DisposeCombo(m_skupiny[i]);
				}

				foreach (CheckBox checkRozpisovat in m_rozpisovat)
				{
					checkRozpisovat.CheckedChanged -= new EventHandler(this.CheckRozpisovat_CheckedChanged);
				}

				if (components != null)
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
            Janus.Windows.GridEX.GridEXLayout comboMat_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabMaturita));
            Janus.Windows.GridEX.GridEXLayout comboUcebna_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboKomisia_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout nahrada_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboMaturitnaSkupina1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.labelDatum = new System.Windows.Forms.Label();
            this.editMatCelkove = new System.Windows.Forms.TextBox();
            this.labelCelkoveHodnotenie = new System.Windows.Forms.Label();
            this.editMatCisloProtokolu = new System.Windows.Forms.TextBox();
            this.labelCisloProtokolu = new System.Windows.Forms.Label();
            this.MatZn1 = new System.Windows.Forms.TextBox();
            this.labelDobrovolne = new System.Windows.Forms.Label();
            this.labelPovinnePredmety = new System.Windows.Forms.Label();
            this.editMatDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.ComboMat1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.comboUroven1 = new System.Windows.Forms.ComboBox();
            this.labelUroven = new System.Windows.Forms.Label();
            this.labelProspech = new System.Windows.Forms.Label();
            this.comboRokMaturita = new System.Windows.Forms.ComboBox();
            this.labelRok = new System.Windows.Forms.Label();
            this.groupManualnyRozpis = new System.Windows.Forms.GroupBox();
            this.labelUcebna = new System.Windows.Forms.Label();
            this.labelCas = new System.Windows.Forms.Label();
            this.calendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.comboUcebna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.checkRozpisovat1 = new System.Windows.Forms.CheckBox();
            this.labelKomisia = new System.Windows.Forms.Label();
            this.comboKomisia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.checkManualnyRozpis = new System.Windows.Forms.CheckBox();
            this.btnVypocitaj = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelPercentil = new System.Windows.Forms.Label();
            this.Percentil1 = new System.Windows.Forms.TextBox();
            this.Ustna1 = new System.Windows.Forms.TextBox();
            this.Pisomna1 = new System.Windows.Forms.TextBox();
            this.labelUstna = new System.Windows.Forms.Label();
            this.labelPisomna = new System.Windows.Forms.Label();
            this.editKod = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelPrakticka = new System.Windows.Forms.Label();
            this.Praktik1 = new System.Windows.Forms.TextBox();
            this.btnVypocet1 = new System.Windows.Forms.Button();
            this.labelInfoHromadne = new System.Windows.Forms.Label();
            this.labelPostihnutie = new System.Windows.Forms.Label();
            this.btnZaverecneSkusky = new System.Windows.Forms.Button();
            this.comboSvvpFormaCj = new System.Windows.Forms.ComboBox();
            this.comboJazykSkusky = new System.Windows.Forms.ComboBox();
            this.labelJazykSkusky = new System.Windows.Forms.Label();
            this.nahrada_uroven = new System.Windows.Forms.TextBox();
            this.nahrada = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelNahrada = new System.Windows.Forms.Label();
            this.checkUcastUFIC = new System.Windows.Forms.CheckBox();
            this.labelUcastUFIC = new System.Windows.Forms.Label();
            this.checkUcastPFIC = new System.Windows.Forms.CheckBox();
            this.labelUcastPFIC = new System.Windows.Forms.Label();
            this.checkUcastPFEC = new System.Windows.Forms.CheckBox();
            this.labelUcastPFEC = new System.Windows.Forms.Label();
            this.linkPomocPF = new System.Windows.Forms.LinkLabel();
            this.textSkupinaTermin1 = new System.Windows.Forms.TextBox();
            this.textSkupinaUcebna1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelSkupina = new System.Windows.Forms.Label();
            this.comboMaturitnaSkupina1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.comboPredlzenie1 = new System.Windows.Forms.ComboBox();
            this.linkPomocUF = new System.Windows.Forms.LinkLabel();
            this.labelPredlzenie = new System.Windows.Forms.Label();
            this.linkPomocUFpriebeh = new System.Windows.Forms.LinkLabel();
            this.checkZadatTemu = new System.Windows.Forms.CheckBox();
            this.groupUstnaFormaPriebeh = new System.Windows.Forms.GroupBox();
            this.labelHodnotenie4 = new System.Windows.Forms.Label();
            this.hodnotenie4_1 = new System.Windows.Forms.TextBox();
            this.labelHodnotenie3 = new System.Windows.Forms.Label();
            this.labelHodnotenie2 = new System.Windows.Forms.Label();
            this.labelHodnotenie1 = new System.Windows.Forms.Label();
            this.hodnotenie3_1 = new System.Windows.Forms.TextBox();
            this.hodnotenie2_1 = new System.Windows.Forms.TextBox();
            this.hodnotenie1_1 = new System.Windows.Forms.TextBox();
            this.cisloTemy = new System.Windows.Forms.TextBox();
            this.labelCisloTemy = new System.Windows.Forms.Label();
            this.labelKodSkolySVS = new System.Windows.Forms.Label();
            this.btnMaturitaOpravna = new System.Windows.Forms.Button();
            this.btnAbsolventskeSkusky = new System.Windows.Forms.Button();
            this.btnZoznamPredmetov = new System.Windows.Forms.Button();
            this.btnDruhPostihnutiaZmena = new System.Windows.Forms.Button();
            this.editDruhPostihnutia = new System.Windows.Forms.TextBox();
            this.superTabCasti = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanelPrihlasenie = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabPrihlasenie = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelHodnotenie = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabHodnotenie = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelUstnaVysledok = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabUstnaVysledok = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelUstna = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabUstna = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelPisomna = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabPisomna = new DevComponents.DotNetBar.SuperTabItem();
            this.filterKodSkolySVS = new FilterCombo();
            this.btnOpakovanie = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ComboMat1)).BeginInit();
            this.groupManualnyRozpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nahrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaturitnaSkupina1)).BeginInit();
            this.groupUstnaFormaPriebeh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabCasti)).BeginInit();
            this.superTabCasti.SuspendLayout();
            this.superTabControlPanelPrihlasenie.SuspendLayout();
            this.superTabControlPanelHodnotenie.SuspendLayout();
            this.superTabControlPanelUstnaVysledok.SuspendLayout();
            this.superTabControlPanelUstna.SuspendLayout();
            this.superTabControlPanelPisomna.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDatum
            // 
            this.labelDatum.Location = new System.Drawing.Point(351, 48);
            this.labelDatum.Name = "labelDatum";
            this.labelDatum.Size = new System.Drawing.Size(96, 16);
            this.labelDatum.TabIndex = 110;
            this.labelDatum.Text = "Dátum konca:";
            // 
            // editMatCelkove
            // 
            this.editMatCelkove.Location = new System.Drawing.Point(152, 40);
            this.editMatCelkove.Name = "editMatCelkove";
            this.editMatCelkove.Size = new System.Drawing.Size(112, 20);
            this.editMatCelkove.TabIndex = 2;
            // 
            // labelCelkoveHodnotenie
            // 
            this.labelCelkoveHodnotenie.Location = new System.Drawing.Point(8, 40);
            this.labelCelkoveHodnotenie.Name = "labelCelkoveHodnotenie";
            this.labelCelkoveHodnotenie.Size = new System.Drawing.Size(112, 16);
            this.labelCelkoveHodnotenie.TabIndex = 109;
            this.labelCelkoveHodnotenie.Text = "Celkové hodnotenie:";
            // 
            // editMatCisloProtokolu
            // 
            this.editMatCisloProtokolu.Location = new System.Drawing.Point(152, 64);
            this.editMatCisloProtokolu.Name = "editMatCisloProtokolu";
            this.editMatCisloProtokolu.Size = new System.Drawing.Size(112, 20);
            this.editMatCisloProtokolu.TabIndex = 3;
            // 
            // labelCisloProtokolu
            // 
            this.labelCisloProtokolu.Location = new System.Drawing.Point(8, 64);
            this.labelCisloProtokolu.Name = "labelCisloProtokolu";
            this.labelCisloProtokolu.Size = new System.Drawing.Size(88, 17);
            this.labelCisloProtokolu.TabIndex = 108;
            this.labelCisloProtokolu.Text = "Číslo protokolu:";
            // 
            // MatZn1
            // 
            this.MatZn1.Location = new System.Drawing.Point(16, 40);
            this.MatZn1.Name = "MatZn1";
            this.MatZn1.Size = new System.Drawing.Size(53, 20);
            this.MatZn1.TabIndex = 13;
            // 
            // labelDobrovolne
            // 
            this.labelDobrovolne.Location = new System.Drawing.Point(8, 288);
            this.labelDobrovolne.Name = "labelDobrovolne";
            this.labelDobrovolne.Size = new System.Drawing.Size(128, 16);
            this.labelDobrovolne.TabIndex = 90;
            this.labelDobrovolne.Text = "Dobrovoľné predmety:";
            // 
            // labelPovinnePredmety
            // 
            this.labelPovinnePredmety.Location = new System.Drawing.Point(8, 144);
            this.labelPovinnePredmety.Name = "labelPovinnePredmety";
            this.labelPovinnePredmety.Size = new System.Drawing.Size(104, 16);
            this.labelPovinnePredmety.TabIndex = 89;
            this.labelPovinnePredmety.Text = "Povinné predmety:";
            // 
            // editMatDatum
            // 
            this.editMatDatum.Location = new System.Drawing.Point(455, 48);
            this.editMatDatum.Name = "editMatDatum";
            this.editMatDatum.Nullable = true;
            this.editMatDatum.NullButtonText = "Žiaden";
            this.editMatDatum.ShowNullButton = true;
            this.editMatDatum.Size = new System.Drawing.Size(112, 20);
            this.editMatDatum.TabIndex = 106;
            this.editMatDatum.TodayButtonText = "Dnes";
            this.editMatDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            // 
            // ComboMat1
            // 
            comboMat_DesignTimeLayout.LayoutString = resources.GetString("ComboMat1_DesignTimeLayout.LayoutString");
            this.ComboMat1.DesignTimeLayout = comboMat_DesignTimeLayout;
            this.ComboMat1.Location = new System.Drawing.Point(16, 160);
            this.ComboMat1.Name = "ComboMat1";
            this.ComboMat1.SelectedIndex = -1;
            this.ComboMat1.SelectedItem = null;
            this.ComboMat1.Size = new System.Drawing.Size(104, 20);
            this.ComboMat1.TabIndex = 11;
            // 
            // comboUroven1
            // 
            this.comboUroven1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUroven1.Location = new System.Drawing.Point(128, 160);
            this.comboUroven1.Name = "comboUroven1";
            this.comboUroven1.Size = new System.Drawing.Size(56, 21);
            this.comboUroven1.TabIndex = 12;
            // 
            // labelUroven
            // 
            this.labelUroven.Location = new System.Drawing.Point(120, 144);
            this.labelUroven.Name = "labelUroven";
            this.labelUroven.Size = new System.Drawing.Size(56, 16);
            this.labelUroven.TabIndex = 117;
            this.labelUroven.Text = "Úroveň:";
            this.labelUroven.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelProspech
            // 
            this.labelProspech.BackColor = System.Drawing.Color.Transparent;
            this.labelProspech.Location = new System.Drawing.Point(13, 24);
            this.labelProspech.Name = "labelProspech";
            this.labelProspech.Size = new System.Drawing.Size(56, 16);
            this.labelProspech.TabIndex = 118;
            this.labelProspech.Text = "%PFEČ";
            this.labelProspech.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboRokMaturita
            // 
            this.comboRokMaturita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRokMaturita.Location = new System.Drawing.Point(152, 16);
            this.comboRokMaturita.Name = "comboRokMaturita";
            this.comboRokMaturita.Size = new System.Drawing.Size(112, 21);
            this.comboRokMaturita.TabIndex = 1;
            this.comboRokMaturita.SelectedIndexChanged += new System.EventHandler(this.comboRokMaturita_SelectedIndexChanged);
            // 
            // labelRok
            // 
            this.labelRok.Location = new System.Drawing.Point(8, 16);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new System.Drawing.Size(128, 16);
            this.labelRok.TabIndex = 121;
            this.labelRok.Text = "Študent maturuje v roku:";
            // 
            // groupManualnyRozpis
            // 
            this.groupManualnyRozpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupManualnyRozpis.BackColor = System.Drawing.Color.Transparent;
            this.groupManualnyRozpis.Controls.Add(this.labelUcebna);
            this.groupManualnyRozpis.Controls.Add(this.labelCas);
            this.groupManualnyRozpis.Controls.Add(this.calendarCombo);
            this.groupManualnyRozpis.Controls.Add(this.comboUcebna);
            this.groupManualnyRozpis.Controls.Add(this.checkRozpisovat1);
            this.groupManualnyRozpis.Location = new System.Drawing.Point(12, 5);
            this.groupManualnyRozpis.Name = "groupManualnyRozpis";
            this.groupManualnyRozpis.Size = new System.Drawing.Size(298, 255);
            this.groupManualnyRozpis.TabIndex = 150;
            this.groupManualnyRozpis.TabStop = false;
            // 
            // labelUcebna
            // 
            this.labelUcebna.Location = new System.Drawing.Point(200, 19);
            this.labelUcebna.Name = "labelUcebna";
            this.labelUcebna.Size = new System.Drawing.Size(88, 16);
            this.labelUcebna.TabIndex = 148;
            this.labelUcebna.Text = "Učebňa:";
            // 
            // labelCas
            // 
            this.labelCas.Location = new System.Drawing.Point(32, 19);
            this.labelCas.Name = "labelCas";
            this.labelCas.Size = new System.Drawing.Size(160, 16);
            this.labelCas.TabIndex = 139;
            this.labelCas.Text = "Presný čas konania skúšky:";
            // 
            // calendarCombo
            // 
            this.calendarCombo.CustomFormat = "d.M.yyyy H:mm";
            this.calendarCombo.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.calendarCombo.Location = new System.Drawing.Point(40, 35);
            this.calendarCombo.Name = "calendarCombo";
            this.calendarCombo.Nullable = true;
            this.calendarCombo.ShowTodayButton = false;
            this.calendarCombo.Size = new System.Drawing.Size(152, 20);
            this.calendarCombo.TabIndex = 14;
            this.calendarCombo.TodayButtonText = "Dnes";
            this.calendarCombo.Value = new System.DateTime(2010, 5, 1, 0, 0, 0, 0);
            // 
            // comboUcebna
            // 
            comboUcebna_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna_DesignTimeLayout.LayoutString");
            this.comboUcebna.DesignTimeLayout = comboUcebna_DesignTimeLayout;
            this.comboUcebna.Location = new System.Drawing.Point(200, 35);
            this.comboUcebna.Name = "comboUcebna";
            this.comboUcebna.SelectedIndex = -1;
            this.comboUcebna.SelectedItem = null;
            this.comboUcebna.Size = new System.Drawing.Size(88, 20);
            this.comboUcebna.TabIndex = 15;
            // 
            // checkRozpisovat1
            // 
            this.checkRozpisovat1.Location = new System.Drawing.Point(16, 37);
            this.checkRozpisovat1.Name = "checkRozpisovat1";
            this.checkRozpisovat1.Size = new System.Drawing.Size(16, 16);
            this.checkRozpisovat1.TabIndex = 12;
            // 
            // labelKomisia
            // 
            this.labelKomisia.BackColor = System.Drawing.Color.Transparent;
            this.labelKomisia.Location = new System.Drawing.Point(316, 24);
            this.labelKomisia.Name = "labelKomisia";
            this.labelKomisia.Size = new System.Drawing.Size(72, 16);
            this.labelKomisia.TabIndex = 149;
            this.labelKomisia.Text = "Komisia:";
            // 
            // comboKomisia
            // 
            comboKomisia_DesignTimeLayout.LayoutString = resources.GetString("comboKomisia_DesignTimeLayout.LayoutString");
            this.comboKomisia.DesignTimeLayout = comboKomisia_DesignTimeLayout;
            this.comboKomisia.Location = new System.Drawing.Point(316, 40);
            this.comboKomisia.Name = "comboKomisia";
            this.comboKomisia.SelectedIndex = -1;
            this.comboKomisia.SelectedItem = null;
            this.comboKomisia.Size = new System.Drawing.Size(88, 20);
            this.comboKomisia.TabIndex = 16;
            // 
            // checkManualnyRozpis
            // 
            this.checkManualnyRozpis.BackColor = System.Drawing.Color.Transparent;
            this.checkManualnyRozpis.Location = new System.Drawing.Point(20, 5);
            this.checkManualnyRozpis.Name = "checkManualnyRozpis";
            this.checkManualnyRozpis.Size = new System.Drawing.Size(220, 16);
            this.checkManualnyRozpis.TabIndex = 100;
            this.checkManualnyRozpis.Text = "Zadať termíny tomuto študentovi ručne";
            this.checkManualnyRozpis.UseVisualStyleBackColor = false;
            this.checkManualnyRozpis.CheckedChanged += new System.EventHandler(this.checkManualnyRozpis_CheckedChanged);
            // 
            // btnVypocitaj
            // 
            this.btnVypocitaj.Location = new System.Drawing.Point(735, 8);
            this.btnVypocitaj.Name = "btnVypocitaj";
            this.btnVypocitaj.Size = new System.Drawing.Size(64, 21);
            this.btnVypocitaj.TabIndex = 105;
            this.btnVypocitaj.Text = "Vypočítaj";
            this.btnVypocitaj.Visible = false;
            this.btnVypocitaj.Click += new System.EventHandler(this.btnVypocitaj_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.Location = new System.Drawing.Point(8, 413);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(72, 16);
            this.linkLabel1.TabIndex = 200;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Pomoc?";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelPercentil
            // 
            this.labelPercentil.BackColor = System.Drawing.Color.Transparent;
            this.labelPercentil.Location = new System.Drawing.Point(78, 8);
            this.labelPercentil.Name = "labelPercentil";
            this.labelPercentil.Size = new System.Drawing.Size(56, 32);
            this.labelPercentil.TabIndex = 202;
            this.labelPercentil.Text = "Percentil EČ";
            this.labelPercentil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Percentil1
            // 
            this.Percentil1.Location = new System.Drawing.Point(81, 40);
            this.Percentil1.Name = "Percentil1";
            this.Percentil1.Size = new System.Drawing.Size(53, 20);
            this.Percentil1.TabIndex = 14;
            // 
            // Ustna1
            // 
            this.Ustna1.Location = new System.Drawing.Point(211, 40);
            this.Ustna1.Name = "Ustna1";
            this.Ustna1.Size = new System.Drawing.Size(53, 20);
            this.Ustna1.TabIndex = 16;
            // 
            // Pisomna1
            // 
            this.Pisomna1.Location = new System.Drawing.Point(146, 40);
            this.Pisomna1.Name = "Pisomna1";
            this.Pisomna1.Size = new System.Drawing.Size(53, 20);
            this.Pisomna1.TabIndex = 15;
            // 
            // labelUstna
            // 
            this.labelUstna.BackColor = System.Drawing.Color.Transparent;
            this.labelUstna.Location = new System.Drawing.Point(208, 8);
            this.labelUstna.Name = "labelUstna";
            this.labelUstna.Size = new System.Drawing.Size(56, 32);
            this.labelUstna.TabIndex = 206;
            this.labelUstna.Text = "Ústna forma";
            this.labelUstna.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPisomna
            // 
            this.labelPisomna.BackColor = System.Drawing.Color.Transparent;
            this.labelPisomna.Location = new System.Drawing.Point(143, 8);
            this.labelPisomna.Name = "labelPisomna";
            this.labelPisomna.Size = new System.Drawing.Size(56, 32);
            this.labelPisomna.TabIndex = 207;
            this.labelPisomna.Text = "Písomná forma IČ";
            this.labelPisomna.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editKod
            // 
            this.editKod.Location = new System.Drawing.Point(455, 72);
            this.editKod.Name = "editKod";
            this.editKod.Size = new System.Drawing.Size(112, 20);
            this.editKod.TabIndex = 4;
            this.editKod.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(343, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 17);
            this.label6.TabIndex = 227;
            this.label6.Text = "Kód študenta:";
            this.label6.Visible = false;
            // 
            // labelPrakticka
            // 
            this.labelPrakticka.BackColor = System.Drawing.Color.Transparent;
            this.labelPrakticka.Location = new System.Drawing.Point(273, 8);
            this.labelPrakticka.Name = "labelPrakticka";
            this.labelPrakticka.Size = new System.Drawing.Size(56, 32);
            this.labelPrakticka.TabIndex = 235;
            this.labelPrakticka.Text = "Praktická forma";
            this.labelPrakticka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Praktik1
            // 
            this.Praktik1.Location = new System.Drawing.Point(276, 40);
            this.Praktik1.Name = "Praktik1";
            this.Praktik1.Size = new System.Drawing.Size(53, 20);
            this.Praktik1.TabIndex = 17;
            // 
            // btnVypocet1
            // 
            this.btnVypocet1.Location = new System.Drawing.Point(353, 39);
            this.btnVypocet1.Name = "btnVypocet1";
            this.btnVypocet1.Size = new System.Drawing.Size(48, 21);
            this.btnVypocet1.TabIndex = 18;
            this.btnVypocet1.Text = "?";
            // 
            // labelInfoHromadne
            // 
            this.labelInfoHromadne.Location = new System.Drawing.Point(583, 48);
            this.labelInfoHromadne.Name = "labelInfoHromadne";
            this.labelInfoHromadne.Size = new System.Drawing.Size(176, 40);
            this.labelInfoHromadne.TabIndex = 236;
            this.labelInfoHromadne.Text = "Môžete nastaviť hromadne cez Nástroje/Maturita.";
            this.labelInfoHromadne.Visible = false;
            // 
            // labelPostihnutie
            // 
            this.labelPostihnutie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPostihnutie.Location = new System.Drawing.Point(86, 413);
            this.labelPostihnutie.Name = "labelPostihnutie";
            this.labelPostihnutie.Size = new System.Drawing.Size(160, 18);
            this.labelPostihnutie.TabIndex = 238;
            this.labelPostihnutie.Text = "Zdravotné postihnutie žiaka:";
            // 
            // btnZaverecneSkusky
            // 
            this.btnZaverecneSkusky.Location = new System.Drawing.Point(351, 16);
            this.btnZaverecneSkusky.Name = "btnZaverecneSkusky";
            this.btnZaverecneSkusky.Size = new System.Drawing.Size(128, 24);
            this.btnZaverecneSkusky.TabIndex = 239;
            this.btnZaverecneSkusky.Text = "Záverečné skúšky";
            this.btnZaverecneSkusky.Click += new System.EventHandler(this.btnZaverecneSkusky_Click);
            // 
            // comboSvvpFormaCj
            // 
            this.comboSvvpFormaCj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSvvpFormaCj.DropDownWidth = 200;
            this.comboSvvpFormaCj.Location = new System.Drawing.Point(632, 381);
            this.comboSvvpFormaCj.Name = "comboSvvpFormaCj";
            this.comboSvvpFormaCj.Size = new System.Drawing.Size(112, 21);
            this.comboSvvpFormaCj.TabIndex = 240;
            this.comboSvvpFormaCj.Visible = false;
            // 
            // comboJazykSkusky
            // 
            this.comboJazykSkusky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboJazykSkusky.DropDownWidth = 120;
            this.comboJazykSkusky.Location = new System.Drawing.Point(414, 39);
            this.comboJazykSkusky.Name = "comboJazykSkusky";
            this.comboJazykSkusky.Size = new System.Drawing.Size(94, 21);
            this.comboJazykSkusky.TabIndex = 129;
            // 
            // labelJazykSkusky
            // 
            this.labelJazykSkusky.BackColor = System.Drawing.Color.Transparent;
            this.labelJazykSkusky.Location = new System.Drawing.Point(419, 13);
            this.labelJazykSkusky.Name = "labelJazykSkusky";
            this.labelJazykSkusky.Size = new System.Drawing.Size(80, 24);
            this.labelJazykSkusky.TabIndex = 128;
            this.labelJazykSkusky.Text = "Jazyk skúšky";
            this.labelJazykSkusky.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nahrada_uroven
            // 
            this.nahrada_uroven.Location = new System.Drawing.Point(352, 40);
            this.nahrada_uroven.Name = "nahrada_uroven";
            this.nahrada_uroven.ReadOnly = true;
            this.nahrada_uroven.Size = new System.Drawing.Size(40, 20);
            this.nahrada_uroven.TabIndex = 127;
            // 
            // nahrada
            // 
            nahrada_DesignTimeLayout.LayoutString = resources.GetString("nahrada_DesignTimeLayout.LayoutString");
            this.nahrada.DesignTimeLayout = nahrada_DesignTimeLayout;
            this.nahrada.Location = new System.Drawing.Point(232, 40);
            this.nahrada.Name = "nahrada";
            this.nahrada.SelectedIndex = -1;
            this.nahrada.SelectedItem = null;
            this.nahrada.Size = new System.Drawing.Size(112, 20);
            this.nahrada.TabIndex = 126;
            // 
            // labelNahrada
            // 
            this.labelNahrada.BackColor = System.Drawing.Color.Transparent;
            this.labelNahrada.Location = new System.Drawing.Point(232, 13);
            this.labelNahrada.Name = "labelNahrada";
            this.labelNahrada.Size = new System.Drawing.Size(80, 24);
            this.labelNahrada.TabIndex = 125;
            this.labelNahrada.Text = "Náhrada MŠ";
            this.labelNahrada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkUcastUFIC
            // 
            this.checkUcastUFIC.BackColor = System.Drawing.Color.Transparent;
            this.checkUcastUFIC.Location = new System.Drawing.Point(176, 42);
            this.checkUcastUFIC.Name = "checkUcastUFIC";
            this.checkUcastUFIC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkUcastUFIC.Size = new System.Drawing.Size(16, 16);
            this.checkUcastUFIC.TabIndex = 124;
            this.checkUcastUFIC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkUcastUFIC.UseVisualStyleBackColor = false;
            // 
            // labelUcastUFIC
            // 
            this.labelUcastUFIC.BackColor = System.Drawing.Color.Transparent;
            this.labelUcastUFIC.Location = new System.Drawing.Point(152, 5);
            this.labelUcastUFIC.Name = "labelUcastUFIC";
            this.labelUcastUFIC.Size = new System.Drawing.Size(56, 32);
            this.labelUcastUFIC.TabIndex = 123;
            this.labelUcastUFIC.Text = "Účasť na ÚFIČ";
            this.labelUcastUFIC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // checkUcastPFIC
            // 
            this.checkUcastPFIC.BackColor = System.Drawing.Color.Transparent;
            this.checkUcastPFIC.Location = new System.Drawing.Point(104, 42);
            this.checkUcastPFIC.Name = "checkUcastPFIC";
            this.checkUcastPFIC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkUcastPFIC.Size = new System.Drawing.Size(16, 16);
            this.checkUcastPFIC.TabIndex = 122;
            this.checkUcastPFIC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkUcastPFIC.UseVisualStyleBackColor = false;
            // 
            // labelUcastPFIC
            // 
            this.labelUcastPFIC.BackColor = System.Drawing.Color.Transparent;
            this.labelUcastPFIC.Location = new System.Drawing.Point(80, 5);
            this.labelUcastPFIC.Name = "labelUcastPFIC";
            this.labelUcastPFIC.Size = new System.Drawing.Size(56, 32);
            this.labelUcastPFIC.TabIndex = 121;
            this.labelUcastPFIC.Text = "Účasť na PFIČ";
            this.labelUcastPFIC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // checkUcastPFEC
            // 
            this.checkUcastPFEC.BackColor = System.Drawing.Color.Transparent;
            this.checkUcastPFEC.Location = new System.Drawing.Point(40, 42);
            this.checkUcastPFEC.Name = "checkUcastPFEC";
            this.checkUcastPFEC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkUcastPFEC.Size = new System.Drawing.Size(16, 16);
            this.checkUcastPFEC.TabIndex = 120;
            this.checkUcastPFEC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkUcastPFEC.UseVisualStyleBackColor = false;
            // 
            // labelUcastPFEC
            // 
            this.labelUcastPFEC.BackColor = System.Drawing.Color.Transparent;
            this.labelUcastPFEC.Location = new System.Drawing.Point(16, 5);
            this.labelUcastPFEC.Name = "labelUcastPFEC";
            this.labelUcastPFEC.Size = new System.Drawing.Size(56, 32);
            this.labelUcastPFEC.TabIndex = 119;
            this.labelUcastPFEC.Text = "Účasť na PFEČ";
            this.labelUcastPFEC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // linkPomocPF
            // 
            this.linkPomocPF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomocPF.BackColor = System.Drawing.Color.Transparent;
            this.linkPomocPF.Location = new System.Drawing.Point(476, 6);
            this.linkPomocPF.Name = "linkPomocPF";
            this.linkPomocPF.Size = new System.Drawing.Size(48, 16);
            this.linkPomocPF.TabIndex = 44;
            this.linkPomocPF.TabStop = true;
            this.linkPomocPF.Text = "Pomoc?";
            this.linkPomocPF.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocPF_LinkClicked);
            // 
            // textSkupinaTermin1
            // 
            this.textSkupinaTermin1.Location = new System.Drawing.Point(224, 40);
            this.textSkupinaTermin1.Name = "textSkupinaTermin1";
            this.textSkupinaTermin1.ReadOnly = true;
            this.textSkupinaTermin1.Size = new System.Drawing.Size(96, 20);
            this.textSkupinaTermin1.TabIndex = 27;
            // 
            // textSkupinaUcebna1
            // 
            this.textSkupinaUcebna1.Location = new System.Drawing.Point(128, 40);
            this.textSkupinaUcebna1.Name = "textSkupinaUcebna1";
            this.textSkupinaUcebna1.ReadOnly = true;
            this.textSkupinaUcebna1.Size = new System.Drawing.Size(80, 20);
            this.textSkupinaUcebna1.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(224, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 25;
            this.label11.Text = "Termín:";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(128, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 24;
            this.label10.Text = "Učebňa:";
            // 
            // labelSkupina
            // 
            this.labelSkupina.BackColor = System.Drawing.Color.Transparent;
            this.labelSkupina.Location = new System.Drawing.Point(24, 21);
            this.labelSkupina.Name = "labelSkupina";
            this.labelSkupina.Size = new System.Drawing.Size(72, 16);
            this.labelSkupina.TabIndex = 23;
            this.labelSkupina.Text = "Skupina:";
            // 
            // comboMaturitnaSkupina1
            // 
            comboMaturitnaSkupina1_DesignTimeLayout.LayoutString = resources.GetString("comboMaturitnaSkupina1_DesignTimeLayout.LayoutString");
            this.comboMaturitnaSkupina1.DesignTimeLayout = comboMaturitnaSkupina1_DesignTimeLayout;
            this.comboMaturitnaSkupina1.Location = new System.Drawing.Point(24, 40);
            this.comboMaturitnaSkupina1.Name = "comboMaturitnaSkupina1";
            this.comboMaturitnaSkupina1.SelectedIndex = -1;
            this.comboMaturitnaSkupina1.SelectedItem = null;
            this.comboMaturitnaSkupina1.Size = new System.Drawing.Size(88, 20);
            this.comboMaturitnaSkupina1.TabIndex = 16;
            // 
            // comboPredlzenie1
            // 
            this.comboPredlzenie1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPredlzenie1.Location = new System.Drawing.Point(432, 40);
            this.comboPredlzenie1.Name = "comboPredlzenie1";
            this.comboPredlzenie1.Size = new System.Drawing.Size(74, 21);
            this.comboPredlzenie1.TabIndex = 151;
            // 
            // linkPomocUF
            // 
            this.linkPomocUF.BackColor = System.Drawing.Color.Transparent;
            this.linkPomocUF.Location = new System.Drawing.Point(254, 5);
            this.linkPomocUF.Name = "linkPomocUF";
            this.linkPomocUF.Size = new System.Drawing.Size(48, 16);
            this.linkPomocUF.TabIndex = 150;
            this.linkPomocUF.TabStop = true;
            this.linkPomocUF.Text = "Pomoc?";
            this.linkPomocUF.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocUF_LinkClicked);
            // 
            // labelPredlzenie
            // 
            this.labelPredlzenie.BackColor = System.Drawing.Color.Transparent;
            this.labelPredlzenie.Location = new System.Drawing.Point(416, 5);
            this.labelPredlzenie.Name = "labelPredlzenie";
            this.labelPredlzenie.Size = new System.Drawing.Size(102, 32);
            this.labelPredlzenie.TabIndex = 150;
            this.labelPredlzenie.Text = "Predĺženie prípravy a odpovede:";
            this.labelPredlzenie.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // linkPomocUFpriebeh
            // 
            this.linkPomocUFpriebeh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomocUFpriebeh.BackColor = System.Drawing.Color.Transparent;
            this.linkPomocUFpriebeh.Location = new System.Drawing.Point(463, 5);
            this.linkPomocUFpriebeh.Name = "linkPomocUFpriebeh";
            this.linkPomocUFpriebeh.Size = new System.Drawing.Size(48, 16);
            this.linkPomocUFpriebeh.TabIndex = 153;
            this.linkPomocUFpriebeh.TabStop = true;
            this.linkPomocUFpriebeh.Text = "Pomoc?";
            this.linkPomocUFpriebeh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocUFpriebeh_LinkClicked);
            // 
            // checkZadatTemu
            // 
            this.checkZadatTemu.BackColor = System.Drawing.Color.Transparent;
            this.checkZadatTemu.Location = new System.Drawing.Point(20, 5);
            this.checkZadatTemu.Name = "checkZadatTemu";
            this.checkZadatTemu.Size = new System.Drawing.Size(192, 16);
            this.checkZadatTemu.TabIndex = 151;
            this.checkZadatTemu.Text = "Zadať údaje o priebehu skúšky";
            this.checkZadatTemu.UseVisualStyleBackColor = false;
            this.checkZadatTemu.CheckedChanged += new System.EventHandler(this.checkZadatTemu_CheckedChanged);
            // 
            // groupUstnaFormaPriebeh
            // 
            this.groupUstnaFormaPriebeh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupUstnaFormaPriebeh.BackColor = System.Drawing.Color.Transparent;
            this.groupUstnaFormaPriebeh.Controls.Add(this.labelHodnotenie4);
            this.groupUstnaFormaPriebeh.Controls.Add(this.hodnotenie4_1);
            this.groupUstnaFormaPriebeh.Controls.Add(this.labelHodnotenie3);
            this.groupUstnaFormaPriebeh.Controls.Add(this.labelHodnotenie2);
            this.groupUstnaFormaPriebeh.Controls.Add(this.labelHodnotenie1);
            this.groupUstnaFormaPriebeh.Controls.Add(this.hodnotenie3_1);
            this.groupUstnaFormaPriebeh.Controls.Add(this.hodnotenie2_1);
            this.groupUstnaFormaPriebeh.Controls.Add(this.hodnotenie1_1);
            this.groupUstnaFormaPriebeh.Controls.Add(this.cisloTemy);
            this.groupUstnaFormaPriebeh.Controls.Add(this.labelCisloTemy);
            this.groupUstnaFormaPriebeh.Enabled = false;
            this.groupUstnaFormaPriebeh.Location = new System.Drawing.Point(11, 5);
            this.groupUstnaFormaPriebeh.Name = "groupUstnaFormaPriebeh";
            this.groupUstnaFormaPriebeh.Size = new System.Drawing.Size(510, 255);
            this.groupUstnaFormaPriebeh.TabIndex = 152;
            this.groupUstnaFormaPriebeh.TabStop = false;
            // 
            // labelHodnotenie4
            // 
            this.labelHodnotenie4.Location = new System.Drawing.Point(392, 19);
            this.labelHodnotenie4.Name = "labelHodnotenie4";
            this.labelHodnotenie4.Size = new System.Drawing.Size(80, 16);
            this.labelHodnotenie4.TabIndex = 172;
            this.labelHodnotenie4.Text = "Hodnotenie 4";
            // 
            // hodnotenie4_1
            // 
            this.hodnotenie4_1.Location = new System.Drawing.Point(392, 35);
            this.hodnotenie4_1.MaxLength = 5;
            this.hodnotenie4_1.Name = "hodnotenie4_1";
            this.hodnotenie4_1.Size = new System.Drawing.Size(72, 20);
            this.hodnotenie4_1.TabIndex = 10;
            // 
            // labelHodnotenie3
            // 
            this.labelHodnotenie3.Location = new System.Drawing.Point(304, 19);
            this.labelHodnotenie3.Name = "labelHodnotenie3";
            this.labelHodnotenie3.Size = new System.Drawing.Size(80, 16);
            this.labelHodnotenie3.TabIndex = 170;
            this.labelHodnotenie3.Text = "Hodnotenie 3";
            // 
            // labelHodnotenie2
            // 
            this.labelHodnotenie2.Location = new System.Drawing.Point(216, 19);
            this.labelHodnotenie2.Name = "labelHodnotenie2";
            this.labelHodnotenie2.Size = new System.Drawing.Size(80, 16);
            this.labelHodnotenie2.TabIndex = 169;
            this.labelHodnotenie2.Text = "Hodnotenie 2";
            // 
            // labelHodnotenie1
            // 
            this.labelHodnotenie1.Location = new System.Drawing.Point(128, 19);
            this.labelHodnotenie1.Name = "labelHodnotenie1";
            this.labelHodnotenie1.Size = new System.Drawing.Size(80, 16);
            this.labelHodnotenie1.TabIndex = 168;
            this.labelHodnotenie1.Text = "Hodnotenie 1";
            // 
            // hodnotenie3_1
            // 
            this.hodnotenie3_1.Location = new System.Drawing.Point(304, 35);
            this.hodnotenie3_1.MaxLength = 5;
            this.hodnotenie3_1.Name = "hodnotenie3_1";
            this.hodnotenie3_1.Size = new System.Drawing.Size(72, 20);
            this.hodnotenie3_1.TabIndex = 9;
            // 
            // hodnotenie2_1
            // 
            this.hodnotenie2_1.Location = new System.Drawing.Point(216, 35);
            this.hodnotenie2_1.MaxLength = 5;
            this.hodnotenie2_1.Name = "hodnotenie2_1";
            this.hodnotenie2_1.Size = new System.Drawing.Size(72, 20);
            this.hodnotenie2_1.TabIndex = 8;
            // 
            // hodnotenie1_1
            // 
            this.hodnotenie1_1.Location = new System.Drawing.Point(128, 35);
            this.hodnotenie1_1.MaxLength = 5;
            this.hodnotenie1_1.Name = "hodnotenie1_1";
            this.hodnotenie1_1.Size = new System.Drawing.Size(72, 20);
            this.hodnotenie1_1.TabIndex = 7;
            // 
            // cisloTemy
            // 
            this.cisloTemy.Location = new System.Drawing.Point(40, 35);
            this.cisloTemy.Name = "cisloTemy";
            this.cisloTemy.Size = new System.Drawing.Size(56, 20);
            this.cisloTemy.TabIndex = 5;
            // 
            // labelCisloTemy
            // 
            this.labelCisloTemy.Location = new System.Drawing.Point(32, 19);
            this.labelCisloTemy.Name = "labelCisloTemy";
            this.labelCisloTemy.Size = new System.Drawing.Size(88, 16);
            this.labelCisloTemy.TabIndex = 139;
            this.labelCisloTemy.Text = "Číslo témy:";
            // 
            // labelKodSkolySVS
            // 
            this.labelKodSkolySVS.Location = new System.Drawing.Point(8, 88);
            this.labelKodSkolySVS.Name = "labelKodSkolySVS";
            this.labelKodSkolySVS.Size = new System.Drawing.Size(136, 17);
            this.labelKodSkolySVS.TabIndex = 242;
            this.labelKodSkolySVS.Text = "Kód školy (ak je z inej):";
            this.labelKodSkolySVS.Visible = false;
            // 
            // btnMaturitaOpravna
            // 
            this.btnMaturitaOpravna.Location = new System.Drawing.Point(487, 16);
            this.btnMaturitaOpravna.Name = "btnMaturitaOpravna";
            this.btnMaturitaOpravna.Size = new System.Drawing.Size(152, 24);
            this.btnMaturitaOpravna.TabIndex = 245;
            this.btnMaturitaOpravna.Text = "Opravné maturitné skúšky";
            this.btnMaturitaOpravna.Click += new System.EventHandler(this.btnMaturitaOpravna_Click);
            // 
            // btnAbsolventskeSkusky
            // 
            this.btnAbsolventskeSkusky.Location = new System.Drawing.Point(647, 16);
            this.btnAbsolventskeSkusky.Name = "btnAbsolventskeSkusky";
            this.btnAbsolventskeSkusky.Size = new System.Drawing.Size(136, 24);
            this.btnAbsolventskeSkusky.TabIndex = 246;
            this.btnAbsolventskeSkusky.Text = "Absolventské skúšky";
            this.btnAbsolventskeSkusky.Click += new System.EventHandler(this.btnAbsolventskeSkusky_Click);
            // 
            // btnZoznamPredmetov
            // 
            this.btnZoznamPredmetov.Location = new System.Drawing.Point(599, 48);
            this.btnZoznamPredmetov.Name = "btnZoznamPredmetov";
            this.btnZoznamPredmetov.Size = new System.Drawing.Size(184, 24);
            this.btnZoznamPredmetov.TabIndex = 247;
            this.btnZoznamPredmetov.Text = "Dodatok - zoznam predmetov";
            this.btnZoznamPredmetov.Click += new System.EventHandler(this.btnZoznamPredmetov_Click);
            // 
            // btnDruhPostihnutiaZmena
            // 
            this.btnDruhPostihnutiaZmena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDruhPostihnutiaZmena.Location = new System.Drawing.Point(727, 411);
            this.btnDruhPostihnutiaZmena.Name = "btnDruhPostihnutiaZmena";
            this.btnDruhPostihnutiaZmena.Size = new System.Drawing.Size(63, 20);
            this.btnDruhPostihnutiaZmena.TabIndex = 249;
            this.btnDruhPostihnutiaZmena.Text = "Detail...";
            this.btnDruhPostihnutiaZmena.UseVisualStyleBackColor = true;
            this.btnDruhPostihnutiaZmena.Click += new System.EventHandler(this.btnDruhPostihnutiaZmena_Click);
            // 
            // editDruhPostihnutia
            // 
            this.editDruhPostihnutia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editDruhPostihnutia.Location = new System.Drawing.Point(256, 411);
            this.editDruhPostihnutia.Name = "editDruhPostihnutia";
            this.editDruhPostihnutia.ReadOnly = true;
            this.editDruhPostihnutia.Size = new System.Drawing.Size(465, 20);
            this.editDruhPostihnutia.TabIndex = 248;
            // 
            // superTabCasti
            // 
            this.superTabCasti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // superTabCasti.ControlBox
            // 
            this.superTabCasti.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabCasti.ControlBox.MenuBox.Name = "";
            this.superTabCasti.ControlBox.Name = "";
            this.superTabCasti.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabCasti.ControlBox.MenuBox,
            this.superTabCasti.ControlBox.CloseBox});
            this.superTabCasti.Controls.Add(this.superTabControlPanelPrihlasenie);
            this.superTabCasti.Controls.Add(this.superTabControlPanelHodnotenie);
            this.superTabCasti.Controls.Add(this.superTabControlPanelUstnaVysledok);
            this.superTabCasti.Controls.Add(this.superTabControlPanelUstna);
            this.superTabCasti.Controls.Add(this.superTabControlPanelPisomna);
            this.superTabCasti.Location = new System.Drawing.Point(256, 97);
            this.superTabCasti.Name = "superTabCasti";
            this.superTabCasti.ReorderTabsEnabled = false;
            this.superTabCasti.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabCasti.SelectedTabIndex = 0;
            this.superTabCasti.Size = new System.Drawing.Size(534, 269);
            this.superTabCasti.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.superTabCasti.TabIndex = 250;
            this.superTabCasti.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabPrihlasenie,
            this.superTabPisomna,
            this.superTabUstna,
            this.superTabUstnaVysledok,
            this.superTabHodnotenie});
            this.superTabCasti.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            // 
            // superTabControlPanelPrihlasenie
            // 
            this.superTabControlPanelPrihlasenie.Controls.Add(this.comboJazykSkusky);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.labelUcastPFEC);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.labelJazykSkusky);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.checkUcastPFEC);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.nahrada_uroven);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.labelUcastPFIC);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.nahrada);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.checkUcastPFIC);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.labelNahrada);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.labelUcastUFIC);
            this.superTabControlPanelPrihlasenie.Controls.Add(this.checkUcastUFIC);
            this.superTabControlPanelPrihlasenie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelPrihlasenie.Location = new System.Drawing.Point(0, 23);
            this.superTabControlPanelPrihlasenie.Name = "superTabControlPanelPrihlasenie";
            this.superTabControlPanelPrihlasenie.Size = new System.Drawing.Size(534, 246);
            this.superTabControlPanelPrihlasenie.TabIndex = 1;
            this.superTabControlPanelPrihlasenie.TabItem = this.superTabPrihlasenie;
            // 
            // superTabPrihlasenie
            // 
            this.superTabPrihlasenie.AttachedControl = this.superTabControlPanelPrihlasenie;
            this.superTabPrihlasenie.GlobalItem = false;
            this.superTabPrihlasenie.Name = "superTabPrihlasenie";
            this.superTabPrihlasenie.Text = "Prihlásenie";
            // 
            // superTabControlPanelHodnotenie
            // 
            this.superTabControlPanelHodnotenie.Controls.Add(this.labelPercentil);
            this.superTabControlPanelHodnotenie.Controls.Add(this.Pisomna1);
            this.superTabControlPanelHodnotenie.Controls.Add(this.MatZn1);
            this.superTabControlPanelHodnotenie.Controls.Add(this.Ustna1);
            this.superTabControlPanelHodnotenie.Controls.Add(this.Percentil1);
            this.superTabControlPanelHodnotenie.Controls.Add(this.labelPrakticka);
            this.superTabControlPanelHodnotenie.Controls.Add(this.labelProspech);
            this.superTabControlPanelHodnotenie.Controls.Add(this.Praktik1);
            this.superTabControlPanelHodnotenie.Controls.Add(this.btnVypocet1);
            this.superTabControlPanelHodnotenie.Controls.Add(this.labelUstna);
            this.superTabControlPanelHodnotenie.Controls.Add(this.labelPisomna);
            this.superTabControlPanelHodnotenie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelHodnotenie.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelHodnotenie.Name = "superTabControlPanelHodnotenie";
            this.superTabControlPanelHodnotenie.Size = new System.Drawing.Size(534, 269);
            this.superTabControlPanelHodnotenie.TabIndex = 0;
            this.superTabControlPanelHodnotenie.TabItem = this.superTabHodnotenie;
            // 
            // superTabHodnotenie
            // 
            this.superTabHodnotenie.AttachedControl = this.superTabControlPanelHodnotenie;
            this.superTabHodnotenie.GlobalItem = false;
            this.superTabHodnotenie.Name = "superTabHodnotenie";
            this.superTabHodnotenie.Text = "Hodnotenie";
            // 
            // superTabControlPanelUstnaVysledok
            // 
            this.superTabControlPanelUstnaVysledok.Controls.Add(this.linkPomocUFpriebeh);
            this.superTabControlPanelUstnaVysledok.Controls.Add(this.checkZadatTemu);
            this.superTabControlPanelUstnaVysledok.Controls.Add(this.groupUstnaFormaPriebeh);
            this.superTabControlPanelUstnaVysledok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelUstnaVysledok.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelUstnaVysledok.Name = "superTabControlPanelUstnaVysledok";
            this.superTabControlPanelUstnaVysledok.Size = new System.Drawing.Size(534, 269);
            this.superTabControlPanelUstnaVysledok.TabIndex = 0;
            this.superTabControlPanelUstnaVysledok.TabItem = this.superTabUstnaVysledok;
            // 
            // superTabUstnaVysledok
            // 
            this.superTabUstnaVysledok.AttachedControl = this.superTabControlPanelUstnaVysledok;
            this.superTabUstnaVysledok.GlobalItem = false;
            this.superTabUstnaVysledok.Name = "superTabUstnaVysledok";
            this.superTabUstnaVysledok.Text = "Ústna forma - priebeh";
            // 
            // superTabControlPanelUstna
            // 
            this.superTabControlPanelUstna.Controls.Add(this.comboPredlzenie1);
            this.superTabControlPanelUstna.Controls.Add(this.linkPomocUF);
            this.superTabControlPanelUstna.Controls.Add(this.checkManualnyRozpis);
            this.superTabControlPanelUstna.Controls.Add(this.comboKomisia);
            this.superTabControlPanelUstna.Controls.Add(this.groupManualnyRozpis);
            this.superTabControlPanelUstna.Controls.Add(this.labelKomisia);
            this.superTabControlPanelUstna.Controls.Add(this.labelPredlzenie);
            this.superTabControlPanelUstna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelUstna.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelUstna.Name = "superTabControlPanelUstna";
            this.superTabControlPanelUstna.Size = new System.Drawing.Size(534, 269);
            this.superTabControlPanelUstna.TabIndex = 0;
            this.superTabControlPanelUstna.TabItem = this.superTabUstna;
            // 
            // superTabUstna
            // 
            this.superTabUstna.AttachedControl = this.superTabControlPanelUstna;
            this.superTabUstna.GlobalItem = false;
            this.superTabUstna.Name = "superTabUstna";
            this.superTabUstna.Text = "Ústna forma - rozpis";
            // 
            // superTabControlPanelPisomna
            // 
            this.superTabControlPanelPisomna.Controls.Add(this.linkPomocPF);
            this.superTabControlPanelPisomna.Controls.Add(this.labelSkupina);
            this.superTabControlPanelPisomna.Controls.Add(this.textSkupinaTermin1);
            this.superTabControlPanelPisomna.Controls.Add(this.comboMaturitnaSkupina1);
            this.superTabControlPanelPisomna.Controls.Add(this.textSkupinaUcebna1);
            this.superTabControlPanelPisomna.Controls.Add(this.label10);
            this.superTabControlPanelPisomna.Controls.Add(this.label11);
            this.superTabControlPanelPisomna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelPisomna.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelPisomna.Name = "superTabControlPanelPisomna";
            this.superTabControlPanelPisomna.Size = new System.Drawing.Size(534, 269);
            this.superTabControlPanelPisomna.TabIndex = 0;
            this.superTabControlPanelPisomna.TabItem = this.superTabPisomna;
            // 
            // superTabPisomna
            // 
            this.superTabPisomna.AttachedControl = this.superTabControlPanelPisomna;
            this.superTabPisomna.GlobalItem = false;
            this.superTabPisomna.Name = "superTabPisomna";
            this.superTabPisomna.Text = "Písomná forma";
            // 
            // filterKodSkolySVS
            // 
            this.filterKodSkolySVS.BackColor = System.Drawing.SystemColors.Control;
            this.filterKodSkolySVS.KodID = "";
            this.filterKodSkolySVS.Location = new System.Drawing.Point(152, 88);
            this.filterKodSkolySVS.Name = "filterKodSkolySVS";
            this.filterKodSkolySVS.Size = new System.Drawing.Size(128, 24);
            this.filterKodSkolySVS.TabIndex = 243;
            this.filterKodSkolySVS.Visible = false;
            // 
            // btnOpakovanie
            // 
            this.btnOpakovanie.Location = new System.Drawing.Point(272, 16);
            this.btnOpakovanie.Name = "btnOpakovanie";
            this.btnOpakovanie.Size = new System.Drawing.Size(73, 24);
            this.btnOpakovanie.TabIndex = 251;
            this.btnOpakovanie.Text = "Opakovanie";
            this.btnOpakovanie.Visible = false;
            this.btnOpakovanie.Click += new System.EventHandler(this.btnOpakovanie_Click);
            // 
            // controlTabMaturita
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.btnOpakovanie);
            this.Controls.Add(this.superTabCasti);
            this.Controls.Add(this.btnZoznamPredmetov);
            this.Controls.Add(this.btnAbsolventskeSkusky);
            this.Controls.Add(this.btnMaturitaOpravna);
            this.Controls.Add(this.filterKodSkolySVS);
            this.Controls.Add(this.labelKodSkolySVS);
            this.Controls.Add(this.btnZaverecneSkusky);
            this.Controls.Add(this.labelInfoHromadne);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.editKod);
            this.Controls.Add(this.labelRok);
            this.Controls.Add(this.comboRokMaturita);
            this.Controls.Add(this.labelUroven);
            this.Controls.Add(this.comboUroven1);
            this.Controls.Add(this.btnVypocitaj);
            this.Controls.Add(this.labelDatum);
            this.Controls.Add(this.editMatCelkove);
            this.Controls.Add(this.labelCelkoveHodnotenie);
            this.Controls.Add(this.editMatCisloProtokolu);
            this.Controls.Add(this.labelCisloProtokolu);
            this.Controls.Add(this.labelDobrovolne);
            this.Controls.Add(this.labelPovinnePredmety);
            this.Controls.Add(this.editMatDatum);
            this.Controls.Add(this.ComboMat1);
            this.Controls.Add(this.btnDruhPostihnutiaZmena);
            this.Controls.Add(this.editDruhPostihnutia);
            this.Controls.Add(this.comboSvvpFormaCj);
            this.Controls.Add(this.labelPostihnutie);
            this.Controls.Add(this.linkLabel1);
            this.Name = "controlTabMaturita";
            this.Size = new System.Drawing.Size(800, 440);
            ((System.ComponentModel.ISupportInitialize)(this.ComboMat1)).EndInit();
            this.groupManualnyRozpis.ResumeLayout(false);
            this.groupManualnyRozpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKomisia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nahrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaturitnaSkupina1)).EndInit();
            this.groupUstnaFormaPriebeh.ResumeLayout(false);
            this.groupUstnaFormaPriebeh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabCasti)).EndInit();
            this.superTabCasti.ResumeLayout(false);
            this.superTabControlPanelPrihlasenie.ResumeLayout(false);
            this.superTabControlPanelPrihlasenie.PerformLayout();
            this.superTabControlPanelHodnotenie.ResumeLayout(false);
            this.superTabControlPanelHodnotenie.PerformLayout();
            this.superTabControlPanelUstnaVysledok.ResumeLayout(false);
            this.superTabControlPanelUstna.ResumeLayout(false);
            this.superTabControlPanelUstna.PerformLayout();
            this.superTabControlPanelPisomna.ResumeLayout(false);
            this.superTabControlPanelPisomna.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Removes data bindings from the header fields and from the per-row subject, mark, time,
		/// room, commission, group, topic and evaluation controls. Levels, extensions and check
		/// boxes are not bound in this class and are not touched.
		/// </summary>
		public void ClearMaturitaBindings()
		{
			comboRokMaturita.DataBindings.Clear();
			editMatCisloProtokolu.DataBindings.Clear();
			editMatCelkove.DataBindings.Clear();
			editMatDatum.DataBindings.Clear();
			for (int ctrl = 0; ctrl < this.m_predmety.Length; ctrl++)
			{
				this.m_predmety[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_matZns.Length; ctrl++)
			{
				this.m_matZns[ctrl].DataBindings.Clear();
			}
			foreach (CalendarCombo cas in m_casy)
			{
                cas.DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_ucebne.Length; ctrl++)
			{
				this.m_ucebne[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_komisie.Length; ctrl++)
			{
				this.m_komisie[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_percentily.Length; ctrl++)
			{
				this.m_percentily[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_pisomne.Length; ctrl++)
			{
				this.m_pisomne[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_ustne.Length; ctrl++)
			{
				this.m_ustne[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_praktiky.Length; ctrl++)
			{
				this.m_praktiky[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_skupiny.Length; ctrl++)
			{
				this.m_skupiny[ctrl].DataBindings.Clear();
			}
			for (int ctrl = 0; ctrl < this.m_cisla_temy.Length; ctrl++)
			{
				this.m_cisla_temy[ctrl].DataBindings.Clear();
			}
			for (int i = 0; i < this.m_hodnotenia.GetLength(0); i++)
			{
				for (int ktory = 0; ktory < this.m_hodnotenia.GetLength(1); ktory++)
				{
					this.m_hodnotenia[i, ktory].DataBindings.Clear();
				}
			}
			editKod.DataBindings.Clear();
			comboSvvpFormaCj.DataBindings.Clear();
			filterKodSkolySVS.DataBindings.Clear();
		}

		/// <summary>
		/// Delete clears the combo that raised it. The sender is matched against subjects,
		/// commissions, rooms and groups, in that order, to build a field name; m_komisie[8], for
		/// example, gives p_komisia_d2. That field is set to DBNull in m_mfr and the combo then
		/// shows "". A substitute combo is only cleared on screen, and its stored value changes
		/// when ValidateControlsEx runs.
		/// </summary>
		private void maturitaPredmet_keyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				string fieldname = "";
				for (int i = 0; i < m_predmety.Length; i++)
				{
					if (sender == m_predmety[i])
					{
						fieldname = "p_maturita_p" + m_ends[i];
						break;
					}
				}
				if (fieldname == "")
				{
					for (int i = 0; i < m_komisie.Length; i++)
					{
						if (sender == m_komisie[i])
						{
							fieldname = "p_komisia_" + m_ends[i];
							break;
						}
					}
				}
				if (fieldname == "")
				{
					for (int i = 0; i < m_ucebne.Length; i++)
					{
						if (sender == m_ucebne[i])
						{
							fieldname = "p_ucebna_" + m_ends[i];
							break;
						}
					}
				}
				if (fieldname == "")
				{
					for (int i = 0; i < m_skupiny.Length; i++)
					{
						if (sender == m_skupiny[i])
						{
							fieldname = "p_skupina_" + m_ends[i];
							break;
						}
					}
				}
				if (fieldname == "")
				{
					for (int i = 0; i < m_nahrada.Length; i++)
					{
						if (sender == m_nahrada[i])
						{
							MultiColumnCombo combo = (MultiColumnCombo)sender;
							combo.Value = DBNull.Value;
							e.Handled = true;
							break;
						}
					}
				}
				if (fieldname != "")
				{
					MultiColumnCombo combo = (MultiColumnCombo)sender;
					m_mfr.SetProp(fieldname, DBNull.Value);
					// Setting "" raises ValueChanged, but ComboMat_ValueChanged writes only
					// non-empty values, so the DBNull written just above stays.
					combo.Value = "";
					e.Handled = true;
				}
			}
		}

		private void btnVypocitaj_Click(object sender, System.EventArgs e)
		{
			// implementacia je dole v btnVypocet_Click pre 10 predmetov 

		}

		/// <summary>
		/// Static, so each warning counted here is shown at most twice per program run, across all
		/// student cards.
		/// </summary>
		static int m_upozornenieManualneNastavenieUkazane = 0;
		static int m_upozornenieZadavanieUstnaFormaPriebeh = 0;

        /// <summary>
        /// Last chosen tab as 1 to 5, in the order Písomná, Ústna rozpis, Ústna priebeh,
        /// Hodnotenie, Prihlásenie. ValidateControlsEx writes it and every instance shares it.
        /// </summary>
        static int m_lastTab = -1;

		/// <summary>
		/// Prepares and shows the card. The first call per instance picks the student's Maturita
		/// row if the student form has none, fills every lookup combo, copies the row into the
		/// controls, and sets enabling, layout and the starting tab. Every call then recolours the
		/// repair and repeat buttons and makes the control visible.
		/// </summary>
		public void ShowTabMaturita()
		{
			InitOnce();

			if (m_frmStudent.m_DataRowMaturita == null)
			{
				int studentid = (int)m_frmStudent.m_DataRow["StudentID"];
				m_Form.m_DataManag.FillMaturitaStudent(studentid);
				DataView mraDV = new DataView(m_Form.GetDataSet().Maturita);
				if (mraDV.Count == 0)
				{
					// With no Maturita row the card is left hidden and unfilled.
					evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Chybové hlásenie");
					return;
				}
                // With two or more rows, the one whose Opakovanie equals that of the row from
                // FindMaturitaRow is chosen. If none matches, or FindMaturitaRow gives null, the
                // first row in the view is used.
                if (mraDV.Count >= 2)
                {
                    MainDataSet.MaturitaRow mrStudent = m_Form.m_DataManag.FindMaturitaRow(studentid);
                    DataRowView mrRozhodujuci = mraDV[0];
                    foreach (DataRowView mra in mraDV)
                    {
                        if (mrStudent != null)
                        {
                            if (mra["Opakovanie"].ToString() == mrStudent.Opakovanie.ToString())
                            {
                                mrRozhodujuci = mra;
                                break;
                            }
                        }
                    }
                    m_frmStudent.m_DataRowMaturita = mrRozhodujuci;
                }
                else
                {
                    m_frmStudent.m_DataRowMaturita = mraDV[0];
                }
                // The card begins the edit of the row it takes, so Zrušiť and "Nie" give it back.
                m_frmStudent.m_DataRowMaturita.BeginEdit();
			}

			// Year per row for formatting levels; each entry starts as the current year and is
			// replaced in the loop below.
			int[] roky = new int[m_urovne.Length];
			for (int i = 0; i < roky.Length; i++)
			{
				roky[i] = m_Form.m_CurrentYear;
			}
			if (!m_bMaturitaFilled)
			{
				m_Form.m_DataManag.FillPredmet();
				m_Form.m_DataProp.FillMaturitaNahrada();
				m_Form.m_DataManag.FillStudentProperty();

				m_mfr = new MaturitaFullRow(m_Form, (MainDataSet.MaturitaRow)m_frmStudent.m_DataRowMaturita.Row);
				foreach (MultiColumnCombo combo in m_predmety)
				{
					// The Tag string is set before FillCombo, in the same key=value form that
					// FixKomisiaCombo and the other filter methods build.
					combo.Tag = "p_maturitny_predmet=1";
					m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", combo);
				}

				m_Form.m_DataManag.FillComboYear(comboRokMaturita);
				for (int i = 0; i < m_urovne.Length; i++)
				{
					// sentimentalna podmienka: musime nastavit spravny rok pre parametrizaciu ciselnikov
					int rokUrovne = m_Form.m_CurrentYear;
					// A stored exam time picks the school year. Months up to 8 belong to the year
					// that began in the previous calendar year, so a time in May of year Y gives Y
					// - 1 and one in October of Y gives Y.
					if (m_mfr.GetProp("p_cas_" + m_ends[i]) != DBNull.Value)
					{
						DateTime cas = (DateTime)m_mfr.GetProp("p_cas_" + m_ends[i]);
						if (cas.Month <= 8)
						{
							rokUrovne = cas.Year - 1;
						}
						else
						{
							rokUrovne = cas.Year;
						}
					}
					// From the threshold year on, a subject taught in a language whose code is
					// neither SK nor MAD, and whose type is not a foreign-language type, uses the
					// level list of the year before the threshold.
					if (rokUrovne >= 2008)
					{
						if (m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value)
						{
							int predmetID = (int)m_mfr.GetProp("p_maturita_p" + m_ends[i]);
							MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
							if (predmet != null && !predmet.Isp_vyucovaci_jazykNull())
							{
								Jazyk jazyk = Jazyk.Najdi(predmet.p_vyucovaci_jazyk);
								if (jazyk != null && jazyk.Kod != "SK" && jazyk.Kod != "MAD")
								{
									if (predmet.Isp_maturita_typNull() || !Predmet.JeTypPredmetuCudziJazyk(predmet.p_maturita_typ))
									{
										rokUrovne = 2007;
									}
								}
							}
						}
					}
					roky[i] = rokUrovne;
					// Levels are filled for that row's year, the extension list with -1, and the
					// exam-language list from Jazyk.
					m_Form.m_DataManag.FillComboUrovenMaturity(m_urovne[i], rokUrovne, true);
					m_Form.m_DataManag.FillComboUrovenMaturity(m_predlzenia[i], -1, false);
                    Jazyk.FillCombo(m_jazykySkusky[i], true, true, false);
				}

				m_frmStudent.BindYear(comboRokMaturita, m_frmStudent.m_DataRowMaturita, "YearID");
				m_frmStudent.BindText(editMatCisloProtokolu, m_frmStudent.m_DataRowMaturita, "p_maturita_cprot", "Maturita");
				m_frmStudent.BindText(editMatCelkove, m_frmStudent.m_DataRowMaturita, "p_maturita_celhod", "Maturita");
				m_frmStudent.BindCalendar(editMatDatum, m_frmStudent.m_DataRowMaturita, "p_maturita_datum", "Maturita");
				m_frmStudent.BindText(editKod, m_frmStudent.m_DataRowMaturita, "p_kod", "Maturita");
				for (int i = 0; i < m_predmety.Length; i++)
				{
					m_predmety[i].Value = m_mfr.GetProp("p_maturita_p" + m_ends[i]);
				}
				for (int i = 0; i < m_matZns.Length; i++)
				{
					m_matZns[i].Text = m_mfr.GetProp("p_maturita_z" + m_ends[i]).ToString();
				}
				for (int i = 0; i < this.m_urovne.Length; i++)
				{
					// p_uroven stores the level and an optional extension. Everything from the
					// first '+' goes to m_predlzenia, so a stored "B+x" puts "+x" there, and
					// ValidateControlsEx writes both texts back concatenated.
					string uroven_1 = m_mfr.GetProp("p_uroven_" + m_ends[i]).ToString();
					m_urovne[i].Text = DataDef.UrovenString(uroven_1, 1, roky[i]);
					string predlzenie = "";
					int plus = uroven_1.IndexOf('+');
					if (plus >= 0)
					{
						predlzenie = uroven_1.Substring(plus);
					}
					this.m_predlzenia[i].Text = predlzenie;
				}
				for (int i = 0; i < m_casy.Length; i++)
				{
					object cas = m_mfr.GetProp("p_cas_" + m_ends[i]);
					// A non-date value such as DBNull shows as an empty date.
					if (cas is DateTime) 
					{
						m_casy[i].Value = (DateTime)cas;
					} 
					else
					{
						m_casy[i].IsNullDate = true;
					}
				}
				// Each combo gets its data source before its Value is set below, so the stored ID
				// can be matched.
				foreach (MultiColumnCombo combo in m_ucebne)
				{
					m_Form.m_DataManag.FillCombo("", "cbUcebna", combo, true);
				}
				foreach (MultiColumnCombo combo in m_komisie)
				{
					m_Form.m_DataManag.FillCombo("", "cbKomisia", combo, true);
				}
				foreach (MultiColumnCombo combo in m_skupiny)
				{
					m_Form.m_DataManag.FillCombo("", "cbMaturitnaSkupina", combo, true);
				}

				for (int i = 0; i < this.m_ucebne.Length; i++)
				{
					m_ucebne[i].Value = m_mfr.GetProp("p_ucebna_" + this.m_ends[i]);
				}
				for (int i = 0; i < this.m_komisie.Length; i++)
				{
					m_komisie[i].Value = m_mfr.GetProp("p_komisia_" + this.m_ends[i]);
				}
				for (int i = 0; i < this.m_skupiny.Length; i++)
				{
					m_skupiny[i].Value = m_mfr.GetProp("p_skupina_" + this.m_ends[i]);
				}
				for (int i = 0; i < m_percentily.Length; i++)
				{
					m_percentily[i].Text = m_mfr.GetProp("p_percentil_" + m_ends[i]).ToString();
				}
				for (int i = 0; i < m_pisomne.Length; i++)
				{
					m_pisomne[i].Text = m_mfr.GetProp("p_pisomna_" + m_ends[i]).ToString();
				}
				for (int i = 0; i < m_ustne.Length; i++)
				{
					m_ustne[i].Text = m_mfr.GetProp("p_ustna_" + m_ends[i]).ToString();
				}
				for (int i = 0; i < m_praktiky.Length; i++)
				{
					m_praktiky[i].Text = m_mfr.GetProp("p_praktik_" + m_ends[i]).ToString();
				}
				for (int i = 0; i < m_cisla_temy.Length; i++)
				{
					m_cisla_temy[i].Text = m_mfr.GetProp("p_cislo_temy_" + m_ends[i]).ToString();
				}
				for (int ktory = 0; ktory < this.m_hodnotenia.GetLength(1); ktory++)
				{
					// The stored value is split on ';' into the four evaluation boxes, and missing
					// parts are blank: "2;1" fills "2", "1", "", "".
					string[] hodnoty = m_mfr.GetProp("p_hodnotenia_" + m_ends[ktory]).ToString().Split(';');
					for (int i = 0; i < m_hodnotenia.GetLength(0); i++)
					{
						if (hodnoty.Length > i)
						{
							m_hodnotenia[i, ktory].Text = hodnoty[i];
						}
						else
						{
							m_hodnotenia[i, ktory].Text = "";
						}
					}
				}
				// Commission, room and group filters are built after the subject values are in
				// place, because they include the subject's PredmetID.
				for (int i = 0; i < this.m_komisie.Length; i++)
				{
					FixKomisiaCombo(i);
				}
				for (int i = 0; i < m_skupiny.Length; i++)
				{
					FixSkupinaCombo(i);
				}

				foreach (MultiColumnCombo combo in m_nahrada)
				{
					m_Form.m_DataManag.FillCombo("", "cbMaturitaNahrada", combo, true);
				}

				for (int i = 0; i < m_predmety.Length; i++)
				{
					// Flags default to checked. Only a MaturitaPredmetStudent record for this
					// subject, student, voluntary flag and Opakovanie, with a stored value above
					// 0, clears one.
					bool rozpisovat = true;
					bool pfec = true;
					bool pfic = true;
					bool ufic = true;
					if (m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value)
					{
						int predmetid = (int)m_mfr.GetProp("p_maturita_p" + m_ends[i]);
						MainDataSet.MaturitaPredmetStudentRow mpsr = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetid, (int)m_frmStudent.m_DataRow["StudentID"], m_ends[i].StartsWith("d") ? 1 : 0, m_mfr.Opakovanie);
						if (mpsr != null)
						{
							if (!mpsr.Isp_nerozpisovatNull())
							{
								if (mpsr.p_nerozpisovat > 0)
								{
									rozpisovat = false;
								}
							}
							if (!mpsr.Isp_neucast_pfecNull())
							{
								if (mpsr.p_neucast_pfec > 0)
								{
									pfec = false;
								}
							}
							if (!mpsr.Isp_neucast_pficNull())
							{
								if (mpsr.p_neucast_pfic > 0)
								{
									pfic = false;
								}
							}
							if (!mpsr.Isp_neucast_uficNull())
							{
								if (mpsr.p_neucast_ufic > 0)
								{
									ufic = false;
								}
							}
							if (!mpsr.Isp_nahradaNull()) 
							{
								m_nahrada[i].Value = mpsr.p_nahrada;
							}
							if (!mpsr.Isp_jazyk_skuskyNull())
							{
								m_jazykySkusky[i].SelectedValue = mpsr.p_jazyk_skusky;
							}
						} // MPS neexistuje, rozpisovat, ucast_pfec, ucast_pfic a ucast_ufic su default true
					}
					m_rozpisovat[i].Checked = rozpisovat;
					m_ucast_pfec[i].Checked = pfec;
					m_ucast_pfic[i].Checked = pfic;
					m_ucast_ufic[i].Checked = ufic;
				}

				updateBtnVypocetTexts();

				// kod skoly NSP
				filterKodSkolySVS.SetDataCiselnik("kodyskol6", m_frmStudent.m_DataRowMaturita, "p_kod_skoly", "");
				filterKodSkolySVS.SetVzdyCiselnik();
				filterKodSkolySVS.SetAllowsAnyText(true);
				filterKodSkolySVS.KodID = m_frmStudent.m_DataRowMaturita["p_kod_skoly"];

				m_frmStudent.PrepareStudentExtraRow();
				// The disability text comes from the student's extra row, which
				// PrepareStudentExtraRow makes available just before.
				editDruhPostihnutia.Text = new DruhPostihnutia(m_frmStudent.m_DataRowStudentExtra["p_druh_postihnutia"].ToString()).ToString();
				m_Form.m_DataManag.FillComboSvvpFormaCj(comboSvvpFormaCj);
				comboSvvpFormaCj.DataBindings.Add("SelectedValue", m_frmStudent.m_DataRowMaturita, "p_svvp_forma_cj");
				UpdateSvvpFormaCJ();

				// Editing is allowed only when the row's YearID equals the current year; a null
				// YearID counts as another year.
				EnableControls(m_frmStudent.m_DataRowMaturita["YearID"] != DBNull.Value && (int)m_frmStudent.m_DataRowMaturita["YearID"] == m_Form.m_CurrentYear);

				foreach (MultiColumnCombo skupina in m_skupiny)
				{
					UpdateMaturitnaSkupina(skupina);
				}
				UpdateKodSkolySVS();

                // A remembered tab is used only when MainForm.m_reg2008cached is set; otherwise
                // the tab follows the current month.
                if (m_lastTab > 0 && MainForm.m_reg2008cached)
                {
                    if (m_lastTab == 1)
                    {
                        this.superTabCasti.SelectedTab = this.superTabPisomna;
                    }
                    else if (m_lastTab == 2)
                    {
                        this.superTabCasti.SelectedTab = this.superTabUstna;
                    }
                    else if (m_lastTab == 3)
                    {
                        this.superTabCasti.SelectedTab = this.superTabUstnaVysledok;
                    }
                    else if (m_lastTab == 4)
                    {
                        this.superTabCasti.SelectedTab = this.superTabHodnotenie;
                    }
                    else if (m_lastTab == 5)
                    {
                        this.superTabCasti.SelectedTab = this.superTabPrihlasenie;
                    }
                }
                else
                {
                    // Month rules, in order: September to November gives Prihlásenie; February and
                    // March give Písomná; January, or April before the 10th, gives Hodnotenie; the
                    // rest of April and May give Ústna rozpis; June to August and December give
                    // Ústna priebeh.
                    if (DateTime.Now.Month == 9 || DateTime.Now.Month == 10 || DateTime.Now.Month == 11)
                    {
                        this.superTabCasti.SelectedTab = this.superTabPrihlasenie;
                    }
                    else if (DateTime.Now.Month == 2 || DateTime.Now.Month == 3)
                    {
                        this.superTabCasti.SelectedTab = this.superTabPisomna;
                    }
                    else if (DateTime.Now.Month < 4 || (DateTime.Now.Month == 4 && DateTime.Now.Day < 10))
                    {
                        this.superTabCasti.SelectedTab = this.superTabHodnotenie;
                    }
                    else if (DateTime.Now.Month < 6)
                    {
                        this.superTabCasti.SelectedTab = this.superTabUstna;
                    }
                    else
                    {
                        this.superTabCasti.SelectedTab = this.superTabUstnaVysledok;
                    }
                }
				// Layout runs once, here at the end. During the fill, ComboMat_ValueChanged skips
				// it because m_bMaturitaFilled is still false.
				AdjustVerticalSize();
				m_bMaturitaFilled = true;
			}
			MainDataSet.MaturitaOpravnaDataTable rcTheChosenOne = m_Form.GetDataSet().MaturitaOpravna;
			// The repair-exam button turns LightCoral when MaturitaOpravna has a row for this
			// student and repeat number, using 0 if the wrapper was never created.
			if (rcTheChosenOne.Select("StudentID=" + m_frmStudent.m_DataRow["StudentID"] + " AND Opakovanie=" + (m_mfr != null ? m_mfr.Opakovanie : 0)).Length > 0)
			{
				btnMaturitaOpravna.BackColor = Color.LightCoral;
			}
			UpdateBtnOpakovanie();

			this.Visible = true;
		}

		/// <summary>
		/// Enables controls from the user's rights and the editable flag. MATURITA_VSETKO implies
		/// the subject, schedule and mark rights, and a per-subject write right on marks opens that
		/// row's mark fields without the general mark right. comboRokMaturita ignores the flag, so
		/// the year can still be changed. updateBtnVypocetTexts runs last and sets several of the
		/// same controls again from per-row state, so its values are the ones that remain.
		/// </summary>
		private void EnableControls(bool enable)
		{
			bool canMaturita = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO);
			bool canMaturitaPred = canMaturita || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_PREDMETY);
			bool canMaturitaRozpis = canMaturita || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS);
			bool canMaturitaZnamky = canMaturita || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ZNAMKY);
			bool[] uzJeNastavene = new bool[m_predmety.Length];
			bool[] znamkyMozem = new bool[m_predmety.Length];
			bool anyZnamky = canMaturitaZnamky;

			this.comboRokMaturita.Enabled = canMaturitaRozpis || canMaturitaPred;
			for (int i = 0; i < m_urovne.Length; i++)
			{
				m_urovne[i].Enabled = enable && canMaturitaPred;
			}
			for (int i = 0; i < m_predmety.Length; i++)
			{
				m_predmety[i].Enabled = enable && canMaturitaPred;
				znamkyMozem[i] = canMaturitaZnamky;
				uzJeNastavene[i] = m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value;
				// Only rows with a stored subject can gain the per-subject mark right, and any
				// such row lets checkZadatTemu be used.
				if (!znamkyMozem[i] && uzJeNastavene[i])
				{
					int predmetID = (int)m_mfr.GetProp("p_maturita_p" + m_ends[i]);
					if (UserRights.IsWrite(m_Form.m_UserRights.GetRightMaturitaZnamkyPredmet(predmetID)))
					{
						znamkyMozem[i] = true;
						anyZnamky = true;
					}
				}
			}
			for (int i = 0; i < m_matZns.Length; i++)
			{
				m_matZns[i].Enabled = enable && znamkyMozem[i];
			}
			this.editMatCelkove.Enabled = enable && canMaturita;
			this.editMatCisloProtokolu.Enabled = enable && canMaturita;
			this.editMatDatum.Enabled = enable && canMaturita;
			this.labelCas.Enabled = enable && canMaturita;
			this.labelCelkoveHodnotenie.Enabled = enable && canMaturita;
			this.labelCisloProtokolu.Enabled = enable && canMaturita;
			this.labelPovinnePredmety.Enabled = enable && canMaturitaPred;
			labelDobrovolne.Enabled = enable && canMaturitaPred;
			this.labelUroven.Enabled = enable && canMaturitaPred;
			this.labelProspech.Enabled = enable && canMaturitaZnamky;
			this.labelDatum.Enabled = enable && canMaturitaRozpis;
			this.labelPercentil.Enabled = enable && canMaturitaZnamky;
			this.labelPisomna.Enabled = enable && canMaturitaZnamky;
			this.labelUstna.Enabled = enable && canMaturitaZnamky;
			this.labelPrakticka.Enabled = enable && canMaturitaZnamky;
			this.btnVypocitaj.Enabled = enable && canMaturita;
			this.checkManualnyRozpis.Enabled = enable && canMaturitaRozpis;
			// The manual schedule group opens only when its check box is also ticked.
			EnableManualnyRozpis(enable && this.checkManualnyRozpis.Checked && canMaturitaRozpis);
			this.editKod.Enabled = enable && canMaturita;
			for (int i = 0; i < m_pisomne.Length; i++)
			{
				m_pisomne[i].Enabled = enable && znamkyMozem[i];
			}
			for (int i = 0; i < m_ustne.Length; i++)
			{
				m_ustne[i].Enabled = enable && znamkyMozem[i];
			}
			for (int i = 0; i < m_percentily.Length; i++)
			{
				m_percentily[i].Enabled = enable && znamkyMozem[i];
			}
			for (int i = 0; i < m_praktiky.Length; i++)
			{
				m_praktiky[i].Enabled = enable && znamkyMozem[i];
			}
			for (int i = 0; i < this.m_btns.Length; i++)
			{
				this.m_btns[i].Enabled = enable && znamkyMozem[i];
			}
			foreach (MultiColumnCombo skupina in m_skupiny)
			{
				skupina.Enabled = enable && canMaturitaRozpis;
			}
			foreach (TextBox skupina_termin in m_skupiny_terminy)
			{
				skupina_termin.Enabled = enable && canMaturitaRozpis;
			}
			foreach (TextBox skupina_ucebna in m_skupiny_ucebne)
			{
				skupina_ucebna.Enabled = enable && canMaturitaRozpis;
			}
			for (int ctrl = 0; ctrl < this.m_rozpisovat.Length; ctrl++)
			{
				this.m_rozpisovat[ctrl].Enabled = enable && canMaturitaRozpis;
			}
			for (int ctrl = 0; ctrl < this.m_predlzenia.Length; ctrl++)
			{
				this.m_predlzenia[ctrl].Enabled = enable && canMaturitaRozpis;
			}
			checkZadatTemu.Enabled = enable && anyZnamky;
			btnMaturitaOpravna.Enabled = enable && canMaturitaZnamky;
			// These two buttons depend only on rights, not on the row's year.
			btnAbsolventskeSkusky.Enabled = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ABSOLVENTSKA_SKUSKA_VSETKO);
			btnZaverecneSkusky.Enabled = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ZAVERECNA_SKUSKA_VSETKO);
			btnDruhPostihnutiaZmena.Enabled = enable && canMaturita;
			labelPostihnutie.Enabled = btnDruhPostihnutiaZmena.Enabled;

			updateBtnVypocetTexts();
		}

		private void comboRokMaturita_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedValue may be null or not an integer while the combo is filled or bound; in
			// that case the card is locked.
			if (this.comboRokMaturita.SelectedValue is Int32)
			{
				EnableControls((int)this.comboRokMaturita.SelectedValue == m_Form.m_CurrentYear);
			}
			else
			{
				EnableControls(false);
			}
		}

		private void checkManualnyRozpis_CheckedChanged(object sender, System.EventArgs e)
		{
			// The note that manual times are replaced when the schedule is regenerated shows only
			// the first two times the box is ticked in a run.
			if(checkManualnyRozpis.Checked && m_upozornenieManualneNastavenieUkazane < 2)
			{
				m_upozornenieManualneNastavenieUkazane++;
				string msg = "Údaje, ktoré zadávate ručne sa Vám po pregenerovaní maturitného rozpisu stratia.\r\nTeda ak zadáte dátum a čas skúšky alebo učebňu, nemali by ste následne spúšťať generovanie maturitného rozpisu. Inak Vám automatický generátor priradí nový čas a učebňu.\r\n(Jedinou výnimkou je nastavenie komisie, ktorá sa pri generovaní rozpisu uchováva.)";
				MsgHelp msgh = new MsgHelp(msg, 643);
				msgh.ShowDialog();
				msgh.Dispose();
			}
			EnableManualnyRozpis(checkManualnyRozpis.Checked);
		}

		private void EnableManualnyRozpis(bool enable)
		{
			groupManualnyRozpis.Enabled = enable;
		}

		/// <summary>
		/// Accepts only the listed row labels and throws a plain Exception for any other; it
		/// changes nothing.
		/// </summary>
		private void NullRow(string predmet)
		{
			switch (predmet)
			{
				case "1": case "2": case "3": case "4": case "5": case "D1": case "D2":
					break;
				default:
					throw new Exception();
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(933);
		}

		/// <summary>
		/// Opens the result tool that matches the row subject's p_maturita_typ and stores the
		/// written-form result. Types 1, 13, 14 and 15 use frmMaturitaKalkulackaSJ; types 2 to 7
		/// and 12 use frmMaturitaKalkulacka; type 8 asks for p_pcoz_forma in an InputBox; no type,
		/// or types 0, 9, 10 and 11, only show a message.
		/// </summary>
		private void btnVypocet_Click(object sender, System.EventArgs e)
		{
			// The clicked button's index is the subject row.
			int ktory = -1;
			for (int i = 0; i < m_btns.Length; i++)
			{
				if (m_btns[i] == sender)
				{
					ktory = i;
					break;
				}
			}
			string fieldPredmet = "p_maturita_p" + m_ends[ktory];
			if (m_mfr.GetProp(fieldPredmet) == DBNull.Value)
			{
				evberaMessageBox.Show(this, "Najskôr treba zvoliť predmet.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
			}
			else
			{
				MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_mfr.GetProp(fieldPredmet));
				if (predmetRow == null)
				{
					evberaMessageBox.Show(this, "Neviem nájsť predmet.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				}
				else if (predmetRow.Isp_maturita_typNull() || predmetRow.p_maturita_typ == 0)
				{
					evberaMessageBox.Show(this, "Nie je zvolený predmet, ktorý má podporu zadávania výsledkov.\n\nZvoľte typ predmetu v karte predmetu, tretej záložke 'Typ predmetu'.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				}
				else if (predmetRow.p_maturita_typ == 9 || predmetRow.p_maturita_typ == 11 || predmetRow.p_maturita_typ == 10)
				{
					evberaMessageBox.Show(this, "Je zvolený predmet, ktorý nemá podporu zadávania výsledkov.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				}
				else if (predmetRow.p_maturita_typ == 1 || predmetRow.p_maturita_typ == 15 || predmetRow.p_maturita_typ == 13 || predmetRow.p_maturita_typ == 14)
				{
					frmMaturitaKalkulackaSJ sjkalk = new frmMaturitaKalkulackaSJ(m_Form, this, predmetRow.p_maturita_typ);
					sjkalk.SetData(m_frmStudent.m_DataRowMaturita, predmetRow.p_maturita_typ);
					if (sjkalk.ShowDialog(this) == DialogResult.OK)
					{
						sjkalk.AcceptData(m_frmStudent.m_DataRowMaturita, predmetRow.p_maturita_typ);
						MaturitaJazykHodnotenie mjh = new MaturitaJazykHodnotenie((MainDataSet.MaturitaRow)m_frmStudent.m_DataRowMaturita.Row, predmetRow.p_maturita_typ);
						string ch = mjh.CelkoveHodnotenie(false);
						// "-1" from the language evaluation is stored as DBNull, so the
						// written-form box shows empty.
						this.m_mfr.SetProp("p_pisomna_" + m_ends[ktory], ch == "-1" ? DBNull.Value : (object)ch);

						this.m_pisomne[ktory].Text = m_mfr.GetProp("p_pisomna_" + this.m_ends[ktory]).ToString();
					}
					sjkalk.Dispose();
				}
				else if (predmetRow.p_maturita_typ == 2 || predmetRow.p_maturita_typ == 3 || predmetRow.p_maturita_typ == 4 || predmetRow.p_maturita_typ == 6 || predmetRow.p_maturita_typ == 7 || predmetRow.p_maturita_typ == 5 || predmetRow.p_maturita_typ == 12)
				{
					frmMaturitaKalkulacka kalk = new frmMaturitaKalkulacka(this, predmetRow.p_maturita_typ);
					kalk.SetData(m_frmStudent.m_DataRowMaturita);
					if (kalk.ShowDialog(this) == DialogResult.OK)
					{
						kalk.AcceptData(m_frmStudent.m_DataRowMaturita);
						object vysledok = frmMaturitaKalkulacka.GetValue(m_frmStudent.m_DataRowMaturita, predmetRow.p_maturita_typ);
						// A "?" result is stored as DBNull; any other value goes to p_pisomna_ for
						// this row.
						m_mfr.SetProp("p_pisomna_" + this.m_ends[ktory], vysledok.ToString() == "?" ? DBNull.Value : vysledok);

						m_pisomne[ktory].Text = m_mfr.GetProp("p_pisomna_" + this.m_ends[ktory]).ToString();
					}
					kalk.Dispose();
				}
				else if (predmetRow.p_maturita_typ == 8)
				{
					InputBox ib = new InputBox("Forma praktickej časti odbornej zložky");
					DialogResult dr = ib.Edit("Forma praktickej časti odbornej zložky", m_frmStudent.m_DataRowMaturita["p_pcoz_forma"].ToString());
					if (dr == DialogResult.OK)
					{
						m_frmStudent.m_DataRowMaturita["p_pcoz_forma"] = ib.m_Input;
					}
					ib.Dispose();
				}
			}
			// Button captions are refreshed after every branch, including after Cancel.
			updateBtnVypocetTexts();
		}

		/// <summary>
		/// Recomputes each row's calculator caption, field colours and the enabling that depends on
		/// subject type, participation flags and rights. It runs after the fill, after subject
		/// changes, after EnableControls and after calculator use.
		/// </summary>
		private void updateBtnVypocetTexts()
		{
			bool canMaturita = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO);
			bool canMaturitaPred = canMaturita || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_PREDMETY);
			bool canMaturitaRozpis = canMaturita || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS);
			bool canMaturitaZnamky = canMaturita || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ZNAMKY);
			bool[] znamkyMozem = new bool[m_predmety.Length];
			for (int i = 0; i < m_predmety.Length; i++)
			{
				znamkyMozem[i] = canMaturitaZnamky;
				if(!znamkyMozem[i] && m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value)
				{
					int predmetID = (int)m_mfr.GetProp("p_maturita_p" + m_ends[i]);
					if (UserRights.IsWrite(m_Form.m_UserRights.GetRightMaturitaZnamkyPredmet(predmetID)))
					{
						znamkyMozem[i] = true;
					}
				}
			}

			// Two palettes: the Enabled colours apply while the row's m_rozpisovat box is checked,
			// the Disabled ones when it is cleared. In each palette, fields that the type's branch
			// below paints with colorUstna get the Unimportant colour and the rest get the No
			// colour.
			Color colorEnabledNo = Color.FromArgb(221, 221, 221);
			Color colorEnabledYes = Color.FromArgb(235, 235, 235);
			Color colorEnabledUnimportant = Color.White;
			Color colorDisabledNo = Color.FromArgb(235, 212, 206);
			Color colorDisabledYes = Color.FromArgb(235, 212, 206);
			Color colorDisabledUnimportant = Color.FromArgb(255, 222, 207);
			for (int i = 1; i <= 10; i++)
			{
				Color colorUstnaPisomna = colorEnabledNo;
				Color colorUstna = colorEnabledUnimportant;
				if(!m_rozpisovat[i-1].Checked)
				{
					colorUstnaPisomna = colorDisabledNo;
					colorUstna = colorDisabledUnimportant;
				}

				string predmetField = "p_maturita_p" + m_ends[i-1];
				bool predmetSelected = m_predmety[i-1].Value != null && m_predmety[i-1].Value != DBNull.Value;
				// -1 stands for no subject, or a subject missing from the Predmet table, and
				// selects the first case of the switch below.
				int typPredmetu = -1;
				// Caption rules: "X" for no subject, an unknown subject, no type, or types 0, 9,
				// 10 and 11.
				if (m_mfr.GetProp(predmetField) == DBNull.Value)
				{
					m_btns[i - 1].Text = "X";
				}
				else
				{
					MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_mfr.GetProp(predmetField));
					if (predmetRow == null)
					{
						m_btns[i - 1].Text = "X";
					}
					else
					{
						if (!predmetRow.Isp_maturita_typNull())
						{
							typPredmetu = predmetRow.p_maturita_typ;
						}
						if (predmetRow.Isp_maturita_typNull() || predmetRow.p_maturita_typ == 0
							|| predmetRow.p_maturita_typ == 9
							|| predmetRow.p_maturita_typ == 11
							|| predmetRow.p_maturita_typ == 10)
						{
							m_btns[i - 1].Text = "X";
						}
						else
						{
							typPredmetu = predmetRow.p_maturita_typ;
							if (predmetRow.p_maturita_typ == 1
								|| predmetRow.p_maturita_typ == 15
								|| predmetRow.p_maturita_typ == 13
								|| predmetRow.p_maturita_typ == 14
								)
							{
								MaturitaJazykHodnotenie mjh = new MaturitaJazykHodnotenie((MainDataSet.MaturitaRow)m_frmStudent.m_DataRowMaturita.Row, predmetRow.p_maturita_typ);
								m_btns[i - 1].Text = mjh.CelkoveHodnotenie(false);
								// An empty or "-1" overall result shows "?".
								if (m_btns[i - 1].Text == "" || m_btns[i - 1].Text == "-1")
								{
									m_btns[i - 1].Text = "?";
								}
							}
							else if (predmetRow.p_maturita_typ == 8)
							{
								// For type 8 the caption only tells whether p_pcoz_forma has text:
								// "!" if it does, "?" if not.
								m_btns[i - 1].Text = m_frmStudent.m_DataRowMaturita["p_pcoz_forma"].ToString() != "" ? "!" : "?";
							}
							else
							{
								m_btns[i - 1].Text = frmMaturitaKalkulacka.GetValue(m_frmStudent.m_DataRowMaturita, predmetRow.p_maturita_typ).ToString();
								if (m_btns[i - 1].Text == "")
								{
									m_btns[i - 1].Text = "?";
								}
							}
						}
					}
				}
				// ENABLED field ----

				bool jePovinnaUstnaForma = true;
				bool nahradaEnabled = false;
				bool urovenEnabled = false;
				// Type 2, for example, keeps the mark, percentile and oral boxes in the colorUstna
				// shade and greys the written, practical and level boxes. Types 3 to 7 and 12 are
				// the only ones that allow a substitute and a level.
				switch (typPredmetu)
				{
					case -1:
						m_matZns[i - 1].BackColor = colorUstnaPisomna;
						m_percentily[i - 1].BackColor = colorUstnaPisomna;
						m_pisomne[i - 1].BackColor = colorUstnaPisomna;
						m_ustne[i - 1].BackColor = colorUstnaPisomna;
						m_praktiky[i - 1].BackColor = colorUstnaPisomna;
						m_urovne[i - 1].BackColor = colorUstnaPisomna;
						jePovinnaUstnaForma = false;
						break;
					case 0:
					case 10:
					case 11:
						m_matZns[i - 1].BackColor = colorUstnaPisomna;
						m_percentily[i - 1].BackColor = colorUstnaPisomna;
						m_pisomne[i - 1].BackColor = colorUstnaPisomna;
						m_ustne[i - 1].BackColor = colorUstna;
						m_praktiky[i - 1].BackColor = colorUstnaPisomna;
						m_urovne[i - 1].BackColor = colorUstnaPisomna;
						jePovinnaUstnaForma = false;
						break;
					case 1:
					case 13:
					case 14:
					case 15:
						m_matZns[i - 1].BackColor = colorUstna;
						m_percentily[i - 1].BackColor = colorUstna;
						m_pisomne[i - 1].BackColor = colorUstna;
						m_ustne[i - 1].BackColor = colorUstna;
						m_praktiky[i - 1].BackColor = colorUstnaPisomna;
						m_urovne[i - 1].BackColor = colorUstnaPisomna;
						break;
					case 2:
						m_matZns[i - 1].BackColor = colorUstna;
						m_percentily[i - 1].BackColor = colorUstna;
						m_pisomne[i - 1].BackColor = colorUstnaPisomna;
						m_ustne[i - 1].BackColor = colorUstna;
						m_praktiky[i - 1].BackColor = colorUstnaPisomna;
						m_urovne[i - 1].BackColor = colorUstnaPisomna;
						break;
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 12:
						m_matZns[i - 1].BackColor = colorUstna;
						m_percentily[i - 1].BackColor = colorUstna;
						m_pisomne[i - 1].BackColor = colorUstna;
						m_ustne[i - 1].BackColor = colorUstna;
						m_praktiky[i - 1].BackColor = colorUstnaPisomna;
						m_urovne[i - 1].BackColor = colorUstna;
						nahradaEnabled = true;
						urovenEnabled = true;
						break;
					case 8:
						m_matZns[i - 1].BackColor = colorUstnaPisomna;
						m_percentily[i - 1].BackColor = colorUstnaPisomna;
						m_pisomne[i - 1].BackColor = colorUstnaPisomna;
						m_ustne[i - 1].BackColor = colorUstna;
						m_praktiky[i - 1].BackColor = colorUstna;
						m_urovne[i - 1].BackColor = colorUstnaPisomna;
						jePovinnaUstnaForma = false;
						break;
					case 9:
						m_matZns[i - 1].BackColor = colorUstnaPisomna;
						m_percentily[i - 1].BackColor = colorUstnaPisomna;
						m_pisomne[i - 1].BackColor = colorUstnaPisomna;
						m_ustne[i - 1].BackColor = colorUstna;
						m_praktiky[i - 1].BackColor = colorUstnaPisomna;
						m_urovne[i - 1].BackColor = colorUstnaPisomna;
						jePovinnaUstnaForma = false;
						break;
				}
				// Group, room and term boxes get the white or light shade only for types where
				// jePovinnaUstnaForma stays true: 1 to 7 and 12 to 15.
				m_skupiny[i - 1].BackColor = jePovinnaUstnaForma ? Color.White : colorEnabledNo;
				m_skupiny_ucebne[i - 1].BackColor = jePovinnaUstnaForma ? colorEnabledYes : colorEnabledNo;
				m_skupiny_terminy[i - 1].BackColor = jePovinnaUstnaForma ? colorEnabledYes : colorEnabledNo;

				// PFEČ and PFIČ participation need a selected subject, a type with
				// jePovinnaUstnaForma, the schedule right and an enabled subject combo. ÚFIČ needs
				// all of these except the type condition.
				m_ucast_pfec[i - 1].Enabled = !(!predmetSelected || !jePovinnaUstnaForma || !canMaturitaRozpis) && m_predmety[i - 1].Enabled;
				m_ucast_pfic[i - 1].Enabled = !(!predmetSelected || !jePovinnaUstnaForma || !canMaturitaRozpis) && m_predmety[i - 1].Enabled;
				m_ucast_ufic[i - 1].Enabled = !(!predmetSelected || !canMaturitaRozpis) && m_predmety[i - 1].Enabled;
				m_nahrada[i - 1].Enabled = nahradaEnabled && canMaturitaRozpis && m_predmety[i - 1].Enabled;
				m_nahrada_uroven[i - 1].Enabled = nahradaEnabled && m_predmety[i - 1].Enabled;
				// In an editable row, a level combo that already holds text stays enabled whatever
				// the type, so an existing value can be changed.
				m_urovne[i - 1].Enabled = m_predmety[i - 1].Enabled && (urovenEnabled || m_urovne[i-1].Text != "");
				// An enabled level combo is refilled for the current year, with the C1 level
				// included when DataManag.MaMaturitaUrovenC1 allows it for the subject's p_meno.
				if (m_urovne[i - 1].Enabled && m_predmety[i - 1].Value != null && m_predmety[i - 1].Value is int)
				{
					MainDataSet.PredmetRow predmetRow = this.m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_predmety[i - 1].Value);
					bool maC1 = (predmetRow != null) && DataManag.MaMaturitaUrovenC1(predmetRow["p_meno"].ToString(), m_Form.m_CurrentYear);
					this.m_Form.m_DataManag.FillComboUrovenMaturity(m_urovne[i - 1], m_Form.m_CurrentYear, maC1);
				}
			}
			// Second pass: scheduling, topic and evaluation controls follow only whether a subject
			// is chosen and the rights. The extension list also needs the row's ÚFIČ box checked.
			for (int i = 0; i < m_predmety.Length; i++)
			{
				bool nieJePrazdny = m_predmety[i].Value != null && m_predmety[i].Value != DBNull.Value;
				m_rozpisovat[i].Enabled = nieJePrazdny && canMaturitaRozpis;
				m_komisie[i].Enabled = nieJePrazdny && canMaturitaRozpis;
				m_ucebne[i].Enabled = nieJePrazdny && canMaturitaRozpis;
				m_casy[i].Enabled = nieJePrazdny && canMaturitaRozpis;
				m_cisla_temy[i].Enabled = nieJePrazdny && znamkyMozem[i];
				for (int j = 0; j < m_hodnotenia.GetLength(0); j++)
				{
					m_hodnotenia[j, i].Enabled = nieJePrazdny && znamkyMozem[i];
				}
				m_predlzenia[i].Enabled = nieJePrazdny && canMaturitaRozpis && m_ucast_ufic[i].Checked;
			}
		}

		/// <summary>
		/// Sets the group combo's Tag to "PredmetID=&lt;id&gt;" for the row's subject, or to ""
		/// when there is none.
		/// </summary>
		private void FixSkupinaCombo(int i)
		{
			string addtl = "";
			if (m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value)
			{
				if (addtl != "")
				{
					addtl += "&";
				}
				addtl += "PredmetID=" + m_mfr.GetProp("p_maturita_p" + m_ends[i]);
			}
			m_skupiny[i].Tag = addtl;
		}

		/// <summary>
		/// Builds the room combo's Tag from the chosen commission and the row's subject joined by
		/// '&amp;', e.g. "KomisiaID=5&amp;PredmetID=42"; each part is left out when it is unset.
		/// </summary>
		private void FixUcebnaCombo(int i)
		{
			string addtl = "";
			if (m_komisie[i].Value != null && m_komisie[i].Value.ToString() != "")
			{
				if (addtl != "")
				{
					addtl += "&";
				}
				addtl += "KomisiaID=" + m_komisie[i].Value;
			}
			if (m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value)
			{
				if (addtl != "")
				{
					addtl += "&";
				}
				addtl += "PredmetID=" + m_mfr.GetProp("p_maturita_p" + m_ends[i]);
			}
			m_ucebne[i].Tag = addtl;
		}

		/// <summary>
		/// Only when MainForm.m_reg2008cached is set does this set the commission Tag to
		/// "PredmetID=&lt;id&gt;" and rebuild the room Tag; otherwise both Tags stay as they were.
		/// </summary>
		private void FixKomisiaCombo(int i)
		{
			if (!MainForm.m_reg2008cached)
			{
				return;
			}
			string addtl = "";
			if (m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value)
			{
				if (addtl != "")
				{
					addtl += "&";
				}
				addtl += "PredmetID=" + m_mfr.GetProp("p_maturita_p" + m_ends[i]);
			}
			m_komisie[i].Tag = addtl;
			FixUcebnaCombo(i);
		}

		/// <summary>
		/// The Tag becomes "predmet_typ=&lt;type&gt;" when the row's subject exists and has a type,
		/// and "" otherwise.
		/// </summary>
		private void FixNahradaCombo(int i)
		{
			string addtl = "";
			if (m_mfr.GetProp("p_maturita_p" + m_ends[i]) != DBNull.Value)
			{
				MainDataSet.PredmetRow predmetRow = this.m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_mfr.GetProp("p_maturita_p" + m_ends[i]));
				if (predmetRow != null && !predmetRow.Isp_maturita_typNull())
				{
					if (addtl != "")
					{
						addtl += "&";
					}
					addtl += "predmet_typ=" + predmetRow.p_maturita_typ;
				}
			}
			m_nahrada[i].Tag = addtl;
		}

		/// <summary>
		/// A new commission changes the room filter of the same row.
		/// </summary>
		private void ComboKomisia_ValueChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < m_komisie.Length; i++)
			{
				if (m_komisie[i] == sender)
				{
					this.FixUcebnaCombo(i);
					break;
				}
			}
		}

		/// <summary>
		/// Writes a newly chosen subject into the row and rebuilds that row's commission, room and
		/// substitute filters; an empty value writes nothing. Captions always refresh, but the row
		/// layout refreshes only once the card is filled.
		/// </summary>
		private void ComboMat_ValueChanged(object sender, System.EventArgs e)
		{
			for (int i = 0; i < m_predmety.Length; i++)
			{
				if (m_predmety[i] == sender)
				{
					if (m_predmety[i].Value != null && m_predmety[i].Value.ToString() != "")
					{
						// aktualizovat
						string fieldname = "p_maturita_p" + m_ends[i];
						m_mfr.SetProp(fieldname, m_predmety[i].Value);
						FixKomisiaCombo(i);
						FixNahradaCombo(i);
					}
					this.updateBtnVypocetTexts();
					if (m_bMaturitaFilled)
					{
						AdjustVerticalSize();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Copies the controls back into the Maturita row and saves the per-subject
		/// MaturitaPredmetStudent records, but only when the row's YearID equals the current year.
		/// In every case it records the selected tab in m_lastTab and returns true.
		/// </summary>
		public bool ValidateControlsEx()
		{
			int year = m_Form.m_CurrentYear;
			if (m_frmStudent.m_DataRowMaturita["YearID"].ToString() == year.ToString())
			{
				// data "maturita predmet studenta" sa ukladaju rovno (nie v ValidateFields)
				for (int i = 0; i < m_predmety.Length; i++)
				{
					// A row with an integer subject writes all its fields; any other row clears
					// its subject, mark, level and result fields.
					if (m_predmety[i].Value != null && m_predmety[i].Value != DBNull.Value && m_predmety[i].Value is int)
					{
						m_mfr.SetProp("p_maturita_p" + m_ends[i], (int)m_predmety[i].Value);
						m_mfr.SetProp("p_cas_" + m_ends[i], m_casy[i].IsNullDate ? DBNull.Value : (object)m_casy[i].Value);
						m_mfr.SetProp("p_cislo_temy_" + m_ends[i], m_cisla_temy[i].Text);
						// An empty combo value, null or "", is stored as DBNull.
						m_mfr.SetProp("p_komisia_" + m_ends[i], m_komisie[i].Value == null || m_komisie[i].Value.ToString() == "" ? DBNull.Value : m_komisie[i].Value);
						m_mfr.SetProp("p_skupina_" + m_ends[i], m_skupiny[i].Value == null || m_skupiny[i].Value.ToString() == "" ? DBNull.Value : m_skupiny[i].Value);
						m_mfr.SetProp("p_ucebna_" + m_ends[i], m_ucebne[i].Value == null || m_ucebne[i].Value.ToString() == "" ? DBNull.Value : m_ucebne[i].Value);
						m_mfr.SetProp("p_maturita_z" + m_ends[i], m_matZns[i].Text.Trim());
						m_mfr.SetProp("p_percentil_" + m_ends[i], m_percentily[i].Text.Trim());
						m_mfr.SetProp("p_pisomna_" + m_ends[i], m_pisomne[i].Text.Trim());
						m_mfr.SetProp("p_ustna_" + m_ends[i], m_ustne[i].Text.Trim());
						m_mfr.SetProp("p_praktik_" + m_ends[i], m_praktiky[i].Text.Trim());
					}
					else
					{
						m_mfr.SetProp("p_maturita_p" + m_ends[i], DBNull.Value);
						m_mfr.SetProp("p_maturita_z" + m_ends[i], DBNull.Value);
						m_mfr.SetProp("p_uroven_" + m_ends[i], DBNull.Value);
						m_mfr.SetProp("p_maturita_z" + m_ends[i], DBNull.Value);
						m_mfr.SetProp("p_percentil_" + m_ends[i], DBNull.Value);
						m_mfr.SetProp("p_pisomna_" + m_ends[i], DBNull.Value);
						m_mfr.SetProp("p_ustna_" + m_ends[i], DBNull.Value);
						m_mfr.SetProp("p_praktik_" + m_ends[i], DBNull.Value);
					}
				}
                for (int i = 0; i < m_hodnotenia.GetLength(1); i++)
                {
                    string total = "";
                    for (int j = 0; j < m_hodnotenia.GetLength(0); j++)
                    {
                        if (j > 0)
                        {
                            total += ";";
                        }
                        total += m_hodnotenia[j, i].Text;
                    }
                    // The four boxes are joined by ';', so "2", "1", "", "" becomes "2;1;;", while
                    // four empty boxes store "" instead of ";;;".
                    m_mfr.SetProp("p_hodnotenia_" + m_ends[i], total.Replace(";", "") != "" ? total : "");
                }
				int pocetZapisanych = 0;
				int pocetTypov = 0;
				int pocetSpravnePlnenychPodmienok = 0;
				for (int i = 0; i < m_predmety.Length; i++)
				{
					if (m_predmety[i].Value != null && m_predmety[i].Value != DBNull.Value && m_predmety[i].Value is int)
					{
						int predmetID = (int)m_predmety[i].Value;
						// Level and extension are joined back, "B" and "+x" giving "B+x", which is
						// the form ShowTabMaturita splits.
						string newUroven = m_urovne[i].Text + m_predlzenia[i].Text;
						m_mfr.SetProp("p_uroven_" + m_ends[i], newUroven);

						MainDataSet.PredmetRow p2row = this.m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
						MainDataSet.MaturitaPredmetStudentRow mpsr = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetID, m_mfr.StudentID, m_ends[i].StartsWith("d") ? 1 : 0, m_mfr.Opakovanie);
						bool mpsrDirty = false;
						// A new MaturitaPredmetStudent record is made only when something differs
						// from the defaults: an enabled box cleared, a substitute chosen, or an
						// exam language above 0.
						if (mpsr == null)
						{
							if ((m_rozpisovat[i].Enabled && !m_rozpisovat[i].Checked) 
								|| (m_ucast_pfec[i].Enabled && !m_ucast_pfec[i].Checked)
								|| (m_ucast_pfic[i].Enabled && !m_ucast_pfic[i].Checked)
								|| (m_ucast_ufic[i].Enabled && !m_ucast_ufic[i].Checked)
								|| (m_nahrada[i].Value != null && m_nahrada[i].Value != DBNull.Value && m_nahrada[i].Value.ToString() != "")
								|| (m_jazykySkusky[i].SelectedValue != null && (int)m_jazykySkusky[i].SelectedValue > 0)
								)
							{
								mpsr = m_Form.GetDataSet().MaturitaPredmetStudent.NewMaturitaPredmetStudentRow();
								mpsr.StudentID = (int)m_frmStudent.m_DataRow["StudentID"];
								mpsr.PredmetID = predmetID;
								mpsr.Dobrovolny = m_ends[i].StartsWith("d") ? 1 : 0;
								mpsr.Opakovanie = m_mfr.MaturitaRow.Opakovanie;
								m_Form.GetDataSet().MaturitaPredmetStudent.AddMaturitaPredmetStudentRow(mpsr);
								mpsrDirty = true;
							}
						}
						// Each flag and value is written only when it differs, and mpsrDirty
						// records any change so the record is saved once.
						if (mpsr != null)
						{
							int p = m_rozpisovat[i].Checked ? 0 : 1;
							if (mpsr.Isp_nerozpisovatNull() || mpsr.p_nerozpisovat != p)
							{
								mpsr.p_nerozpisovat = p;
								mpsrDirty = true;
							}
							p = m_ucast_pfec[i].Checked ? 0 : 1;
							if (mpsr.Isp_neucast_pfecNull() || mpsr.p_neucast_pfec != p)
							{
								mpsr.p_neucast_pfec = p;
								mpsrDirty = true;
							}
							p = m_ucast_pfic[i].Checked ? 0 : 1;
							if (mpsr.Isp_neucast_pficNull() || mpsr.p_neucast_pfic != p)
							{
								mpsr.p_neucast_pfic = p;
								mpsrDirty = true;
							}
							p = m_ucast_ufic[i].Checked ? 0 : 1;
							if (mpsr.Isp_neucast_uficNull() || mpsr.p_neucast_ufic != p)
							{
								mpsr.p_neucast_ufic = p;
								mpsrDirty = true;
							}
							if (m_nahrada[i].Value != null && m_nahrada[i].Value != DBNull.Value && m_nahrada[i].Value.ToString() != "")
							{
								if (mpsr.Isp_nahradaNull() || mpsr.p_nahrada != (int)m_nahrada[i].Value)
								{
									mpsr.p_nahrada = (int)m_nahrada[i].Value;
									mpsrDirty = true;
								}
							}
							else
							{
								if (!mpsr.Isp_nahradaNull())
								{
									mpsr.Setp_nahradaNull();
									mpsrDirty = true;
								}
							}
							if (m_jazykySkusky[i].SelectedValue != null && (int)m_jazykySkusky[i].SelectedValue > 0)
							{
								if (mpsr.Isp_jazyk_skuskyNull() || mpsr.p_jazyk_skusky != (int)m_jazykySkusky[i].SelectedValue)
								{
									mpsr.p_jazyk_skusky = (int)m_jazykySkusky[i].SelectedValue;
									mpsrDirty = true;
								}
							}
							else
							{
								if (!mpsr.Isp_jazyk_skuskyNull())
								{
									mpsr.Setp_jazyk_skuskyNull();
									mpsrDirty = true;
								}
							}
						}
						if (mpsrDirty)
						{
							// The record is saved right away, not together with the Maturita row.
							m_Form.m_DataManag.UpdateDataRowSimple(mpsr);
						}

						// pocetTypov counts subjects with a non-zero type. For result-tool types
						// the counter below rises when the tool's result differs from the written
						// box: a computed "3" with "2" typed in, or no result with text typed in.
						if (p2row != null && !p2row.Isp_maturita_typNull() && p2row.p_maturita_typ != 0)
						{
							pocetTypov++;
							if (!(p2row.p_maturita_typ == 8 || p2row.p_maturita_typ == 9 || p2row.p_maturita_typ == 11 || p2row.p_maturita_typ == 10))
							{
								if (p2row.p_maturita_typ == 1 
									|| p2row.p_maturita_typ == 15
									|| p2row.p_maturita_typ == 13
									|| p2row.p_maturita_typ == 14
									)
								{
									MaturitaJazykHodnotenie mjh = new MaturitaJazykHodnotenie((MainDataSet.MaturitaRow)m_frmStudent.m_DataRowMaturita.Row, p2row.p_maturita_typ);
									string pisomna = mjh.CelkoveHodnotenie(false);
									if (pisomna == "-1" && this.m_pisomne[i].Text != "" || (pisomna != "-1" && pisomna != this.m_pisomne[i].Text))
									{
										pocetSpravnePlnenychPodmienok++;
									}
								}
								else if (p2row.p_maturita_typ == 2 || p2row.p_maturita_typ == 3 || p2row.p_maturita_typ == 4 || p2row.p_maturita_typ == 6 || p2row.p_maturita_typ == 7 || p2row.p_maturita_typ == 5 || p2row.p_maturita_typ == 12)
								{
									string vysledok = frmMaturitaKalkulacka.GetValue(m_frmStudent.m_DataRowMaturita, p2row.p_maturita_typ).ToString();
									if (vysledok == "?" && this.m_pisomne[i].Text != "" || (vysledok != "?" && vysledok != this.m_pisomne[i].Text))
									{
										pocetSpravnePlnenychPodmienok++;
									}
								}
							}
						}
						pocetZapisanych++;
					}
				}
				// Hint about missing subject types: it needs at least three subjects and none with
				// a type, and shows at most three times per run.
				if (pocetZapisanych >= 3 && pocetTypov == 0 && pocetZobrazeniTypPredmetu < 3)
				{
					string msg = "Pre žiaka máte zvolených niekoľko maturitných predmetov, ale žiaden predmet nemá zvolený typ predmetu v karte predmetu. Chcete vedieť, ako typ predmetu zadať?";
					MsgHelp msgh = new MsgHelp(msg, 764);
					msgh.ShowDialog();
					msgh.Dispose();
					pocetZobrazeniTypPredmetu++;
				}
				// The second hint also needs the current time to be earlier than a fixed date in
				// the code.
				if (pocetTypov > 0 && pocetSpravnePlnenychPodmienok > 0 && pocetZobrazeniChybaPercentaDB < 2 && DateTime.Now < new DateTime(2006, 5, 25))
				{
					string msg = "Zadali ste výsledok písomnej formy maturitnej skúšky, ale nezadali ste hodnoty, ktoré vyžaduje ŠVS Banská Bystrica pre štatistické spracovanie. Chcete vedieť, ako tieto hodnoty zadať?";
					MsgHelp msgh = new MsgHelp(msg, 750);
					msgh.ShowDialog();
					pocetZobrazeniChybaPercentaDB++;
				}
				// The wrapper's extra string items are saved last, after all SetProp calls.
				m_mfr.SaveStringExtraItems();
			}

            // tab index
            if (this.superTabCasti.SelectedTab == this.superTabPisomna)
            {
                m_lastTab = 1;
            }
            else if (this.superTabCasti.SelectedTab == this.superTabUstna)
            {
                m_lastTab = 2;
            }
            else if (this.superTabCasti.SelectedTab == this.superTabUstnaVysledok)
            {
                m_lastTab = 3;
            }
            else if (this.superTabCasti.SelectedTab == this.superTabHodnotenie)
            {
                m_lastTab = 4;
            }
            else if (this.superTabCasti.SelectedTab == this.superTabPrihlasenie)
            {
                m_lastTab = 5;
            }
			return true;
		}

		public static int pocetZobrazeniTypPredmetu = 0;
		public static int pocetZobrazeniChybaPercentaDB = 0;

		/// <summary>
		/// An oral-form box accepts only digits; anything else, such as "1a", shows a note.
		/// e.Cancel is not set, so focus moves on and the text stays, and an empty box passes.
		/// </summary>
		private void policko_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox policko_ = (TextBox)sender;
			string znamka = policko_.Text.Trim();
			bool nebolaZnamka = false;
			for (int i = 0; i < znamka.Length; i++)
			{
				if (!char.IsDigit(znamka[i]))
				{
					nebolaZnamka = true;
					break;
				}
			}
			if (nebolaZnamka)
			{
				evberaMessageBox.Show(this, "Do políčka ÚFIČ sa očakáva zápis známky číslom. Na vysvedčenie sa známka automaticky prevedie na slovo, ak si to tlačivo vyžaduje.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// enablePostihnutie is fixed false here, so comboSvvpFormaCj stays hidden and its first
		/// item is selected.
		/// </summary>
		private void UpdateSvvpFormaCJ()
		{
			bool enablePostihnutie = false;
			comboSvvpFormaCj.Visible = enablePostihnutie;
			if (!enablePostihnutie)
			{
				comboSvvpFormaCj.SelectedIndex = 0;
			}
		}

		private void fcPostihnutie_MyChange(object sender)
		{
			UpdateSvvpFormaCJ();
		}

		/// <summary>
		/// Shows the chosen group's room and term in the same row's read-only boxes, clearing them
		/// first so an empty or unknown group leaves them blank. The group is looked up for the
		/// current year. The room shows p_skratka, or p_nazov when the short name is blank, and
		/// DataProp formats the term with the datum_slovom_slk format.
		/// </summary>
		private void UpdateMaturitnaSkupina(MultiColumnCombo sender)
		{
			int ktory = -1;
			for (int i = 0; i < m_skupiny.Length; i++)
			{
				if (m_skupiny[i] == sender)
				{
					ktory = i;
					break;
				}
			}
			if (ktory == -1)
			{
				return;
			}
			m_skupiny_ucebne[ktory].Text = "";
			m_skupiny_terminy[ktory].Text = "";
			if (sender.Value == null || sender.Value == DBNull.Value || sender.Value.ToString() == "")
			{
				return;
			}
			MainDataSet.MaturitnaSkupinaRow mskRow = m_Form.GetDataSet().MaturitnaSkupina.FindByMaturitnaSkupinaIDYearID((int)sender.Value, m_Form.m_CurrentYear);
			if (mskRow != null)
			{
				if (!mskRow.IsUcebnaIDNull())
				{
					MainDataSet.UcebnaRow ucebnaRow = m_Form.GetDataSet().Ucebna.FindByUcebnaID(mskRow.UcebnaID);
					if (ucebnaRow != null)
					{
						m_skupiny_ucebne[ktory].Text = ucebnaRow["p_skratka"].ToString().Trim();
						if (ucebnaRow["p_skratka"].ToString().Trim() == "")
						{
							m_skupiny_ucebne[ktory].Text = ucebnaRow["p_nazov"].ToString().Trim();
						}
					}
				}
				if (!mskRow.Isp_terminNull())
				{
					m_skupiny_terminy[ktory].Text = DataProp.GetDatumPropertyValue(mskRow.p_termin, "datum_slovom_slk");
				}
			}
		}

		/// <summary>
		/// A null bExterny counts as false.
		/// </summary>
		public void UpdateKodSkolySVS()
		{
			object bExternyP = m_frmStudent.m_DataRow["bExterny"];
			bool bExterny = bExternyP != DBNull.Value && ((bool)bExternyP);
			UpdateKodSkolySVS(bExterny);
		}

		/// <summary>
		/// The school-code field shows for an external student, and also whenever p_kod_skoly
		/// already holds text.
		/// </summary>
		public void UpdateKodSkolySVS(bool externy)
		{
			bool bViditelny = externy;
			if (!bViditelny && m_frmStudent.m_DataRowMaturita["p_kod_skoly"].ToString() != "")
			{
				bViditelny = true;
			}
			labelKodSkolySVS.Visible = bViditelny;
			filterKodSkolySVS.Visible = bViditelny;
		}

		private void comboMaturitnaSkupina_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateMaturitnaSkupina((MultiColumnCombo)sender);
		}

		private void linkPomocPF_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(936);
		}

		private void linkPomocUF_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(938);
		}

		/// <summary>
		/// ValidateControlsEx first writes the card's values, so the repair dialog works on them.
		/// </summary>
		private void btnMaturitaOpravna_Click(object sender, System.EventArgs e)
		{
			if (ValidateControlsEx())
			{
				frmMaturitaOpravna frm = new frmMaturitaOpravna(this.m_Form, this.m_mfr.StudentID, this.m_mfr.Opakovanie, 1);
				frm.ShowDialog(this);
				frm.Dispose();
			}
		}

		/// <summary>
		/// Shows the note at most twice per run when the box is ticked, then enables the evaluation
		/// group to match the box.
		/// </summary>
		private void checkZadatTemu_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkZadatTemu.Checked && m_upozornenieZadavanieUstnaFormaPriebeh < 2)
			{
				m_upozornenieZadavanieUstnaFormaPriebeh++;
				string msg = "Údaje o priebehu ústnej formy zadávate samoúčelne.\n\nNie je možné tieto údaje zadávať pred maturitnou skúškou (údaje sú neznáme), a po maturitnej skúške údaje zadávate iba pre vytlačenie papiera, ktorý už aj tak máte (ibaže niektoré políčka sú vypísané rukou).";
				MsgHelp msgh = new MsgHelp(msg, 1011);
				msgh.ShowDialog();
				msgh.Dispose();
			}
			this.groupUstnaFormaPriebeh.Enabled = checkZadatTemu.Checked;
		}

		private void linkPomocUFpriebeh_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1011);
		}

		/// <summary>
		/// Needs ZAVERECNA_SKUSKA_VSETKO; the KomisiaZaverAbsol table is loaded before the dialog
		/// opens modal to the student form.
		/// </summary>
		private void btnZaverecneSkusky_Click(object sender, System.EventArgs e)
		{
			if( !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ZAVERECNA_SKUSKA_VSETKO))
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_frmStudent);
				return;
			}

			m_Form.m_DataManag.FillSimple("KomisiaZaverAbsol");
			frmZaverecneSkusky zaver = new frmZaverecneSkusky(m_Form, (int)m_frmStudent.m_DataRow["StudentID"]);
			zaver.ShowDialog(this.m_frmStudent);
			zaver.Dispose();
		}

		/// <summary>
		/// Same flow as the final-exam button, but needs ABSOLVENTSKA_SKUSKA_VSETKO and opens
		/// frmAbsolventskeSkusky.
		/// </summary>
		private void btnAbsolventskeSkusky_Click(object sender, System.EventArgs e)
		{
			if( !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ABSOLVENTSKA_SKUSKA_VSETKO))
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_frmStudent);
				return;
			}

			m_Form.m_DataManag.FillSimple("KomisiaZaverAbsol");
			frmAbsolventskeSkusky absolv = new frmAbsolventskeSkusky(m_Form, (int)m_frmStudent.m_DataRow["StudentID"]);
			absolv.ShowDialog(this.m_frmStudent);
			absolv.Dispose();
		}

		/// <summary>
		/// Ignored while ShowTabMaturita fills the card, because the fill sets every row's box and
		/// refreshes the captions itself afterwards.
		/// </summary>
		private void CheckRozpisovat_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bMaturitaFilled)
			{
				return;
			}
			updateBtnVypocetTexts();
		}

        /// <summary>
        /// Edits the student's education-plan subject list. It needs the registration check and
        /// MATURITA_VSETKO, and looks up the student row by StudentID, YearID and Kopia, hiding the
        /// button if the row is missing. The tables are loaded before PlanVzdelavaciStudent.Load;
        /// an empty list first asks for confirmation, and Cancel stops.
        /// </summary>
        private void btnZoznamPredmetov_Click(object sender, System.EventArgs e)
        {
			if (!m_Form.CheckRegistration2009(m_frmStudent))
			{
				return;
			}
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_frmStudent);
				return;
			}
            MainDataSet.StudentRow sRow = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia((int)m_frmStudent.m_DataRow["StudentID"], (int)m_frmStudent.m_DataRow["YearID"], (int)m_frmStudent.m_DataRow["Kopia"]);
            if (sRow == null)
            {
                this.btnZoznamPredmetov.Visible = false;
                return;
            }
            m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
            m_Form.m_DataManag.FillSimple("PlanPredmet");
            m_Form.m_DataManag.FillStudentPropertyAllYears();
            m_Form.m_DataManag.FillSimple("StudentPredmet");
            m_Form.m_DataManag.FillZnamkyAllYears();
            m_Form.m_DataManag.FillTriedaAllYears();
            PlanVzdelavaciStudent vzdelavaciStudent = PlanVzdelavaciStudent.Load(m_Form, sRow);
            if (vzdelavaciStudent == null)
            {
                vzdelavaciStudent = new PlanVzdelavaciStudent();
            }
            if (vzdelavaciStudent.m_predmety == null || vzdelavaciStudent.m_predmety.Count == 0)
            {
                if (DialogResult.Cancel == evberaMessageBox.Show(this.m_frmStudent, "Nemáte nastavený zoznam predmetov v školskom vzdelávacom programe, alebo tento vzdelávací program nie je pridelený triede. Zoznam predmetov tohto maturanta je preto zatiaľ prázdny."
                    + "\n\nNemá zmysel zadávať predmety a hodiny prácne pre každého študenta, lepšie je využiť školský vzdelávací program, alebo aspoň použiť hromadnú operáciu na kopírovanie tohto zoznamu predmetov.", "evbeRa Agenda - Oznam", MessageBoxButtons.OKCancel))
                {
                    return;
                }
            }
            frmPlanVzdelavaciStudent dlg = new frmPlanVzdelavaciStudent(m_Form, false);
            dlg.SetStudentRow(sRow);
            dlg.Data = vzdelavaciStudent;
            if (dlg.ShowDialog(this.m_frmStudent) == DialogResult.OK)
            {
                PlanVzdelavaciStudent vzdelavaciStudent2 = dlg.Data;
                // Old and new lists are compared as their saved strings. The StudentProperty row
                // is written only when they differ, and is created if missing with the key Kopia,
                // "PlanVzdelavaciStudent", StudentID and YearID 0.
                string oldd = vzdelavaciStudent.Save();
                string newd = vzdelavaciStudent2.Save();
                if (oldd != newd)
                {
                    MainDataSet.StudentPropertyRow spr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(sRow.Kopia, "PlanVzdelavaciStudent", sRow.StudentID, 0);
                    if (spr == null)
                    {
                        spr = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                        spr.Kopia = sRow.Kopia;
                        spr.YearID = 0; // vsetky roky
                        spr.StudentID = sRow.StudentID;
                        spr.Property = "PlanVzdelavaciStudent";
                        m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(spr);
                    }
                    spr.data = newd;
                    m_Form.m_DataManag.Update("StudentProperty");
                }
            }
            dlg.Dispose();
        }

		/// <summary>
		/// An integer substitute ID found exactly once in MaturitaNahrada shows its p_uroven; zero
		/// or several matches show "?"; a non-integer value clears the box.
		/// </summary>
		private void nahrada_ValueChanged(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.m_nahrada.Length; i++)
			{
				if (m_nahrada[i] == sender)
				{
					if (m_nahrada[i].Value != null && m_nahrada[i].Value is int)
					{
						DataRow[] res = m_Form.GetDataSet().Tables["MaturitaNahrada"].Select("MaturitaNahradaID=" + ((int)m_nahrada[i].Value).ToString());
						if (res.Length == 1)
						{
							m_nahrada_uroven[i].Text = res[0]["p_uroven"].ToString();
						}
						else
						{
							m_nahrada_uroven[i].Text = "?";
						}
					}
					else
					{
						m_nahrada_uroven[i].Text = "";
					}
				}
			}
		}

        /// <summary>
        /// The disability string is edited in its own dialog and, on OK, stored in the student's
        /// extra row; the box shows the dialog object's text.
        /// </summary>
        private void btnDruhPostihnutiaZmena_Click(object sender, System.EventArgs e)
        {
            frmDruhPostihnutia dlg = new frmDruhPostihnutia(this.m_Form);
            dlg.DruhPostihnutiaStr = m_frmStudent.m_DataRowStudentExtra["p_druh_postihnutia"].ToString();
            DialogResult dr = dlg.ShowDialog(this.m_frmStudent);
            if (dr == DialogResult.OK)
            {
                string value = dlg.DruhPostihnutiaStr;
                this.m_frmStudent.m_DataRowStudentExtra["p_druh_postihnutia"] = value;
                this.editDruhPostihnutia.Text = dlg.DruhPostihnutiaObj.ToString();
            }
            dlg.Dispose();
        }

		/// <summary>
		/// With two or more Maturita rows for the student, sorted by YearID, it offers to delete
		/// the one whose YearID matches this card (otherwise the one with the highest YearID) and
		/// saves the deletion. With fewer, it adds a row in the current year whose Opakovanie is
		/// the highest existing value + 1, so a single row with 0 gives 1. Only Yes proceeds, No is
		/// the default button, and the card is reloaded afterwards.
		/// </summary>
		private void btnOpakovanie_Click(object sender, System.EventArgs e)
		{
			int studentid = (int)m_frmStudent.m_DataRow["StudentID"];
			MainDataSet.MaturitaRow[] mraDV = (MainDataSet.MaturitaRow[])m_Form.GetDataSet().Maturita.Select("StudentID=" + studentid, "YearID");
			if (mraDV.Length >= 2)
			{
				MainDataSet.MaturitaRow mrDel = mraDV[mraDV.Length - 1];
				foreach (MainDataSet.MaturitaRow mr in mraDV)
				{
					if (!mr.IsYearIDNull())
					{
						if (mr.YearID.ToString() == m_frmStudent.m_DataRowMaturita["YearID"].ToString())
						{
							mrDel = mr;
							break;
						}
					}
				}
				string s = "Tento študent má nastavené, že opakuje maturitnú skúšku";
				if (!mrDel.IsYearIDNull())
				{
					s += " v roku " + DataManag.FormatYearText(mrDel.YearID);
				}
				s += ". Chcete tento záznam o opakovanej maturite vymazať?\r\n\r\n(Záznam o pôvodnej maturitnej skúške zostane zachovaný.)";
				DialogResult yn = evberaMessageBox.Show(this, s, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (yn != DialogResult.Yes)
				{
					return;
				}
				mrDel.Delete();
				m_Form.m_DataManag.UpdateDataRowSimple(mrDel);
			}
			else
			{
				int opakovanie = 0;
				foreach (MainDataSet.MaturitaRow mr in mraDV)
				{
					opakovanie = Math.Max(opakovanie, mr.Opakovanie);
				}
				string s = "Chcete tomuto študentovi pridať opakovanú maturitnú skúšku v školskom roku " + DataManag.FormatYearText(m_Form.m_CurrentYear) + "?\r\n\r\n(Opakovaná maturita má zmysel, ak žiak nespravil maturitnú skúšku z aspoň troch predmetov v riadnom termíne. Vytvorením tohto nového záznamu si uchránite pôvodný záznam o predchádzajúcich neúspešných výsledkoch.)";
				DialogResult yn = evberaMessageBox.Show(this, s, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (yn != DialogResult.Yes)
				{
					return;
				}
				MainDataSet.MaturitaRow mrNew = m_Form.GetDataSet().Maturita.NewMaturitaRow();
				mrNew.YearID = m_Form.m_CurrentYear;
				mrNew.StudentID = studentid;
				mrNew.Opakovanie = opakovanie + 1;
				m_Form.GetDataSet().Maturita.AddMaturitaRow(mrNew);
				m_Form.m_DataManag.UpdateDataRowSimple(mrNew);
			}
			this.m_frmStudent.ReloadTabMaturita();
		}

		/// <summary>
		/// The repeat button shows, in LightCoral, when the student has two or more Maturita rows.
		/// It also shows when this card's year is before the current one, and is hidden otherwise.
		/// </summary>
		void UpdateBtnOpakovanie()
		{
			bool enb = false;
			
			if (m_Form.GetDataSet().Maturita.Select("StudentID=" + m_frmStudent.m_DataRow["StudentID"]).Length >= 2)
			{
				btnOpakovanie.BackColor = Color.LightCoral;
				enb = true;
			}
			else if (m_frmStudent.m_DataRowMaturita["YearID"] != DBNull.Value 
				&& (int)m_frmStudent.m_DataRowMaturita["YearID"] < m_Form.m_CurrentYear)
			{
				enb = true;
			}
			btnOpakovanie.Visible = enb;
		}
	}
}

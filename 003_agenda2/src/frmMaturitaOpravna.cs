/*
 * Edits one round of repair maturita exams for one student: up to three subject rows, each with
 * oral and practical results, date, room, topic number, four ratings, written-part percentages,
 * group and three participation boxes. The constructor loads the stored rows into parallel control
 * arrays, where index i is the row on screen. After initialization, every subject or text change
 * calls StoreData, which deletes the round's stored rows, commits that deletion and rebuilds the
 * rows from the controls; OK stores once more with warnings and commits. Subject changes run
 * PredmetZmena, which refilters the group combo, relabels the row and refreshes the calculator
 * buttons, and that refresh also decides which of the row's controls are enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using MainTools;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using DevComponents.DotNetBar;
using Janus.Data;



namespace agenda2
{
	public class frmMaturitaOpravna : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox Praktik3;
		private System.Windows.Forms.TextBox Praktik2;
		private System.Windows.Forms.Label labelPraktickaForma;
		private System.Windows.Forms.TextBox Praktik1;
		private System.Windows.Forms.TextBox Ustna3;
		private System.Windows.Forms.TextBox Ustna2;
		private System.Windows.Forms.Label labelUstnaForma;
		private System.Windows.Forms.TextBox Ustna1;
		private System.Windows.Forms.Label labelPredmet;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo ComboMat1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo ComboMat2;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo ComboMat3;
		private System.Windows.Forms.Button btnDalsiaOpravnaSkuska;
		private System.Windows.Forms.Label labelCas;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo3;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo2;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo1;
		/// <summary>
		/// The one-dimensional control arrays below are parallel: index 0, 1 and 2 is the first,
		/// second and third exam row, matching the designer controls numbered 1, 2 and 3.
		/// </summary>
		private MultiColumnCombo[] m_predmety;
		private MultiColumnCombo[] m_ucebne;
		private TextBox[] m_ustne;
		private TextBox[] m_praktiky;
		private CalendarCombo[] m_casy;
		private TextBox[] m_cisla_temy;
		/// <summary>
		/// Indexed [rating, row]: the first index is one of the four Hodnot. columns and the second
		/// is the exam row, so m_hodnotenia[3,0] is hodnotenie4_1.
		/// </summary>
		private TextBox[,] m_hodnotenia;
		private TextBox[] m_pfec;
		private TextBox[] m_percentil;
		private TextBox[] m_pfic;
		private MultiColumnCombo[] m_skupiny;
		private Label[] m_predmety_nazov;
		/// <summary>
		/// Each button's Tag carries the saved calculator data string for its row; StoreData writes
		/// it to p_pfic_kalkulacka, and the button text shows the overall result computed from it.
		/// </summary>
		private Button[] m_btn_vypocty;
		/// <summary>
		/// Checked means the student took part; the database column stores the inverse (p_neucast_*
		/// is 0 or null when taking part, 1 when absent).
		/// </summary>
		private CheckBox[] m_chk_ufic;
		private CheckBox[] m_chk_pfic;
		private CheckBox[] m_chk_pfec;
		private MainForm m_Form;
		private int m_StudentID;
		private int m_Opakovanie;
		private System.Windows.Forms.Label labelHodnot3;
		private System.Windows.Forms.Label labelHodnot2;
		private System.Windows.Forms.Label labelHodnot1;
		private System.Windows.Forms.TextBox hodnotenie3_3;
		private System.Windows.Forms.TextBox hodnotenie3_2;
		private System.Windows.Forms.TextBox hodnotenie3_1;
		private System.Windows.Forms.TextBox hodnotenie2_3;
		private System.Windows.Forms.TextBox hodnotenie2_2;
		private System.Windows.Forms.TextBox hodnotenie2_1;
		private System.Windows.Forms.TextBox hodnotenie1_3;
		private System.Windows.Forms.TextBox hodnotenie1_2;
		private System.Windows.Forms.TextBox hodnotenie1_1;
		private System.Windows.Forms.TextBox cisloTemy3;
		private System.Windows.Forms.TextBox cisloTemy2;
		private System.Windows.Forms.TextBox cisloTemy1;
		private System.Windows.Forms.Label label14;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna2;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna3;
		private System.Windows.Forms.Label labelUcebna;
		private System.Windows.Forms.Label labelHodnot4;
		private System.Windows.Forms.TextBox hodnotenie4_3;
		private System.Windows.Forms.TextBox hodnotenie4_2;
		private System.Windows.Forms.TextBox hodnotenie4_1;
		private DevComponents.DotNetBar.LabelX labelUspesnost;
		/// <summary>
		/// Number of the repair round being edited. It is substituted for %d in the title, and
		/// together with StudentID and m_Opakovanie it selects the rows StoreData replaces.
		/// </summary>
		private int m_poradie;
		private System.Windows.Forms.GroupBox groupPisomna;
		private System.Windows.Forms.GroupBox groupUstnaPrakticka;
		private System.Windows.Forms.Label labelSkupina;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboSkupina1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboSkupina2;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboSkupina3;
		private System.Windows.Forms.Label labelPredmet1;
		private System.Windows.Forms.Label labelPredmet2;
		private System.Windows.Forms.Label labelPredmet3;
		private System.Windows.Forms.TextBox Pfic3;
		private System.Windows.Forms.TextBox Pfec3;
		private System.Windows.Forms.TextBox Percentil3;
		private System.Windows.Forms.Button btnVypocet3;
		private System.Windows.Forms.TextBox Pfic2;
		private System.Windows.Forms.TextBox Pfec2;
		private System.Windows.Forms.TextBox Percentil2;
		private System.Windows.Forms.Button btnVypocet2;
		private System.Windows.Forms.Label labelPercentil;
		private System.Windows.Forms.TextBox Pfic1;
		private System.Windows.Forms.TextBox Pfec1;
		private System.Windows.Forms.TextBox Percentil1;
		private System.Windows.Forms.Label labelProspech;
		private System.Windows.Forms.Button btnVypocet1;
		private System.Windows.Forms.Label labelPisomna;
		private System.Windows.Forms.CheckBox checkUcastPFIC3;
		private System.Windows.Forms.CheckBox checkUcastPFIC2;
		private System.Windows.Forms.CheckBox checkUcastPFEC3;
		private System.Windows.Forms.CheckBox checkUcastPFEC2;
		private System.Windows.Forms.Label labelUcastPFEC;
		private System.Windows.Forms.CheckBox checkUcastPFEC1;
		private System.Windows.Forms.Label labelUcastPFIC;
		private System.Windows.Forms.CheckBox checkUcastPFIC1;
		private System.Windows.Forms.CheckBox checkUcastUFIC3;
		private System.Windows.Forms.CheckBox checkUcastUFIC2;
		private System.Windows.Forms.Label labelUcastUFIC;
		private System.Windows.Forms.CheckBox checkUcastUFIC1;
		/// <summary>
		/// True when the student's Maturita row has p_porucha above zero; it is passed to every
		/// grading calculation so they can account for it.
		/// </summary>
		private bool m_bPoruchyUcenia;
		/// <summary>
		/// Stays true until the constructor has filled all controls, so the change handlers do not
		/// save half-loaded data while values are being assigned.
		/// </summary>
		private bool m_bInitializing = true;

		public frmMaturitaOpravna(MainForm aForm, int StudentID, int Opakovanie, int poradie)
		{
			m_Form = aForm;
			m_StudentID = StudentID;
			m_poradie = poradie;
			m_Opakovanie = Opakovanie;

			InitializeComponent();
			// Loads the student's data before anything is read from the dataset; the Maturita
			// lookup below depends on it.
			m_Form.m_DataManag.FillVysvedcenieStudent(StudentID);

			m_bPoruchyUcenia = false;
			// Reads the disorder flag from the main maturita row for the same Opakovanie; a
			// missing row or a null or zero p_porucha leaves the flag false.
			MainDataSet.MaturitaRow mr = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(Opakovanie, m_StudentID);
			if (mr != null && !mr.Isp_poruchaNull() && mr.p_porucha > 0)
				m_bPoruchyUcenia = true;

			m_Form.m_DataManag.FillMaturitaOpravnaStudent(StudentID);
			MainDataSet.MaturitaOpravnaRow[] mors = m_Form.m_DataManag.GetMaturitaOpravnaRows(StudentID, Opakovanie, poradie);

			Text = Text.Replace("%d", poradie.ToString());
			// The button names the next round, so round 2 shows "(3.)". Above round 3 no further
			// round can be opened.
			btnDalsiaOpravnaSkuska.Text = btnDalsiaOpravnaSkuska.Text.Replace("%d", (poradie+1).ToString());
			if (poradie > 3)
				btnDalsiaOpravnaSkuska.Enabled = false;

			m_predmety = new MultiColumnCombo[] { ComboMat1, ComboMat2, ComboMat3 };
			m_ucebne = new MultiColumnCombo[] { comboUcebna1, comboUcebna2, comboUcebna3 };
			m_ustne = new TextBox[] { Ustna1, Ustna2, Ustna3 };
			m_praktiky = new TextBox[] { Praktik1, Praktik2, Praktik3 };
			m_casy = new CalendarCombo[] { calendarCombo1, calendarCombo2, calendarCombo3 };
			m_cisla_temy = new TextBox[] { cisloTemy1, cisloTemy2, cisloTemy3 };
			m_hodnotenia = new TextBox[,]  { { hodnotenie1_1, hodnotenie1_2, hodnotenie1_3 }, { hodnotenie2_1, hodnotenie2_2, hodnotenie2_3 }, { hodnotenie3_1, hodnotenie3_2, hodnotenie3_3 }, { hodnotenie4_1, hodnotenie4_2, hodnotenie4_3 } };
			m_skupiny = new MultiColumnCombo[] { comboSkupina1, comboSkupina2, comboSkupina3 };
			m_pfec = new TextBox[] { Pfec1, Pfec2, Pfec3 };
			m_percentil = new TextBox[] { Percentil1, Percentil2, Percentil3 };
			m_pfic = new TextBox[] { Pfic1, Pfic2, Pfic3 };
			m_predmety_nazov = new Label[] { labelPredmet1, labelPredmet2, labelPredmet3 };
			m_btn_vypocty = new Button[] { btnVypocet1, btnVypocet2, btnVypocet3 };

			// Tab order is laid out per row in blocks of 30: row i uses 30*i plus a fixed offset
			// per column. For example, the second row's practical box gets 30*1+6 = 36 and its
			// room combo gets 40.
			int tab = 30;

			for(int i = 0; i < m_predmety.Length; i++)
			{
				m_predmety[i].KeyDown += new KeyEventHandler(maturitaPredmet_keyDown);
				m_predmety[i].TabIndex = tab * i + 2;
			}
			for(int i = 0; i < m_ustne.Length; i++)
			{
				m_ustne[i].TabIndex = tab * i + 4;
				m_ustne[i].TextChanged += new EventHandler(frmMaturitaOpravna_TextChanged);
			}
			for(int i = 0; i < m_praktiky.Length; i++)
			{
				m_praktiky[i].TabIndex = tab * i + 6;
				m_praktiky[i].TextChanged += new EventHandler(frmMaturitaOpravna_TextChanged);
			}
			for(int i = 0; i < m_casy.Length; i++)
				m_casy[i].TabIndex = tab * i + 8;
			for(int i = 0; i < m_ucebne.Length; i++)
			{
				m_ucebne[i].KeyDown += new KeyEventHandler(maturitaPredmet_keyDown);
				m_ucebne[i].TabIndex = tab * i + 10;
			}
			for(int i = 0; i < m_cisla_temy.Length; i++)
				m_cisla_temy[i].TabIndex = tab * i + 12;
			// Ratings take offsets 14 to 17 within each row block, so the third row's fourth
			// rating gets 30*2+14+3 = 77.
			for(int j = 0; j < m_hodnotenia.GetLength(1); j++)
				for(int i = 0; i < m_hodnotenia.GetLength(0); i++)
					m_hodnotenia[i,j].TabIndex = tab * j + (14+i);
			for(int i = 0; i < m_pfec.Length; i++)
			{
				m_pfec[i].TabIndex = tab * i + 20;
				m_pfec[i].TextChanged += new EventHandler(frmMaturitaOpravna_TextChanged);
			}
			for(int i = 0; i < m_percentil.Length; i++)
			{
				m_percentil[i].TabIndex = tab * i + 22;
				m_percentil[i].TextChanged += new EventHandler(frmMaturitaOpravna_TextChanged);
			}
			for(int i = 0; i < m_pfic.Length; i++)
			{
				m_pfic[i].TabIndex = tab * i + 24;
				m_pfic[i].TextChanged += new EventHandler(frmMaturitaOpravna_TextChanged);
			}

			// The Tag filter limits subject combos to maturita subjects when FillCombo loads them;
			// only subject combos raise c_ValueChanged.
			foreach (MultiColumnCombo mcb in m_predmety)
			{
				mcb.Tag = "p_maturitny_predmet=1";
				m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", mcb, true);
				mcb.ValueChanged += new EventHandler(c_ValueChanged);
			}
			foreach (MultiColumnCombo cb in m_ucebne)
				m_Form.m_DataManag.FillCombo("", "cbUcebna", cb, true);
			foreach (MultiColumnCombo cb in m_skupiny)
				m_Form.m_DataManag.FillCombo("", "cbMaturitnaSkupina", cb, true);
			foreach (CalendarCombo cc in m_casy)
				cc.IsNullDate = true;

			m_chk_ufic = new CheckBox[] { checkUcastUFIC1, checkUcastUFIC2, checkUcastUFIC3 };
			m_chk_pfic = new CheckBox[] { checkUcastPFIC1, checkUcastPFIC2, checkUcastPFIC3 };
			m_chk_pfec = new CheckBox[] { checkUcastPFEC1, checkUcastPFEC2, checkUcastPFEC3 };

			// Each loaded row fills the controls at the same index, in the order
			// GetMaturitaOpravnaRows returns them.
			for (int i = 0; i < mors.Length; i++)
			{
				MainDataSet.MaturitaOpravnaRow mor = mors[i];
				m_predmety[i].Value = mor.PredmetID;
				m_ustne[i].Text = mor["p_ustna"].ToString();
				m_praktiky[i].Text = mor["p_praktik"].ToString();

				if (!mor.Isp_casNull())
					m_casy[i].Value = mor.p_cas;
				if (!mor.Isp_ucebnaNull())
					m_ucebne[i].Value = mor.p_ucebna;

				m_cisla_temy[i].Text = mor["p_cislo_temy"].ToString();

				// Ratings are stored as one semicolon-separated string. For "1;;3", the first
				// three boxes get "1", "" and "3", and the fourth box, which has no part, is
				// cleared.
				string[] hodnotenia = mor["p_hodnotenia"].ToString().Split(';');
				for (int j = 0; j < m_hodnotenia.GetLength(0); j++)
				{
					if (hodnotenia.Length > j)
						m_hodnotenia[j,i].Text = hodnotenia[j];
					else
						m_hodnotenia[j,i].Text = "";
					if (!MainForm.m_reg2008cached)
						m_hodnotenia[j,i].Enabled = false;
				}

				m_pfec[i].Text = mor["p_maturita_z"].ToString();
				m_percentil[i].Text = mor["p_percentil"].ToString();
				m_pfic[i].Text = mor["p_pisomna"].ToString();

				if (!mors[i].Isp_skupinaNull())
					m_skupiny[i].Value = mor.p_skupina;

				m_btn_vypocty[i].Tag = mor["p_pfic_kalkulacka"].ToString();

				// A null or zero absence flag shows as checked (took part), and any other value
				// shows as unchecked.
				m_chk_ufic[i].Checked = ( mor.Isp_neucast_uficNull() || mor.p_neucast_ufic == 0 ) ? true : false;
				m_chk_pfic[i].Checked = ( mor.Isp_neucast_pficNull() || mor.p_neucast_pfic == 0 ) ? true : false;
				m_chk_pfec[i].Checked = ( mor.Isp_neucast_pfecNull() || mor.p_neucast_pfec == 0 ) ? true : false;
			}

			for (int i = 0; i < m_btn_vypocty.Length; i++)
				m_btn_vypocty[i].Click += new EventHandler(btnVypocet_Click);

			// Okienka maturít 2008.
			if (!MainForm.m_reg2008cached)
			{
				for(int j = 0; j < m_hodnotenia.GetLength(1); j++)
				{
					for(int i = 0; i < m_hodnotenia.GetLength(0); i++)
						m_hodnotenia[i,j].Enabled = false;
					m_cisla_temy[j].Enabled = false;
				}
			}
			if (!MainForm.m_reg2013cached)
				for(int i = 0; i < m_ucebne.Length; i++)
					m_ucebne[i].Enabled = false;
			if (!MainForm.m_reg2014cached)
				for(int i = 0; i < m_skupiny.Length; i++)
					m_skupiny[i].Enabled = false;

			UpdateUspesnostLabel();
			UpdateBtnVypocetTexts();

			AgendaDialog.Panelize(this);

			// Cleared before the loop because PredmetZmena returns at once while initializing;
			// this is the first point where labels, group filters and buttons are refreshed for
			// the loaded subjects.
			m_bInitializing = false;

			for(int i = 0; i < m_predmety.Length; i++)
				PredmetZmena(i);
		}


		/// <summary>
		/// Saves silently before handling the change, then finds which subject combo raised the
		/// event and refreshes only that row.
		/// </summary>
		private void c_ValueChanged(object sender, EventArgs e)
		{
			if (m_bInitializing)
				return;
			StoreData(false);

			for (int i = 0; i < m_predmety.Length; i++)
				if (m_predmety[i] == sender)
				{
					PredmetZmena(i);
					return;
				}
		}

		/// <summary>
		/// Updates everything that depends on row i's subject: group combo filter, short subject
		/// name label and calculator button states. A non-int value, such as the "" set by the
		/// Delete key, clears the label.
		/// </summary>
		private void PredmetZmena(int i)
		{
			if (m_bInitializing)
				return;
			FixSkupinaCombo(i);
			if (m_predmety[i].Value != System.DBNull.Value && m_predmety[i].Value is int)
			{
				MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_predmety[i].Value);
				m_predmety_nazov[i].Text = Predmet.GetSkratkaAleboVygeneruj(pr);
			}
			else
				m_predmety_nazov[i].Text = "";
			UpdateBtnVypocetTexts();
		}

		/// <summary>
		/// Shared by the oral, practical, PFEČ, percentile and PFIČ boxes: any edit after
		/// initialization saves the round without dialogs.
		/// </summary>
		private void frmMaturitaOpravna_TextChanged(object sender, EventArgs e)
		{
			if (m_bInitializing)
				return;
			StoreData(false);
		}

		/// <summary>
		/// Detaches the KeyDown handlers the constructor attached to the subject and room combos
		/// before the designer components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				for(int i = 0; i < m_predmety.Length; i++)
					m_predmety[i].KeyDown -= new KeyEventHandler(maturitaPredmet_keyDown);
				for(int i = 0; i < m_ucebne.Length; i++)
					m_ucebne[i].KeyDown -= new KeyEventHandler(maturitaPredmet_keyDown);

				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout ComboMat1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaturitaOpravna));
			Janus.Windows.GridEX.GridEXLayout ComboMat2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout ComboMat3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboUcebna1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboUcebna2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboUcebna3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboSkupina1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboSkupina2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboSkupina3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.Praktik3 = new System.Windows.Forms.TextBox();
			this.Praktik2 = new System.Windows.Forms.TextBox();
			this.labelPraktickaForma = new System.Windows.Forms.Label();
			this.Praktik1 = new System.Windows.Forms.TextBox();
			this.Ustna3 = new System.Windows.Forms.TextBox();
			this.Ustna2 = new System.Windows.Forms.TextBox();
			this.labelUstnaForma = new System.Windows.Forms.Label();
			this.Ustna1 = new System.Windows.Forms.TextBox();
			this.labelPredmet = new System.Windows.Forms.Label();
			this.ComboMat1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.ComboMat2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.ComboMat3 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.btnDalsiaOpravnaSkuska = new System.Windows.Forms.Button();
			this.labelCas = new System.Windows.Forms.Label();
			this.calendarCombo3 = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calendarCombo2 = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calendarCombo1 = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelHodnot3 = new System.Windows.Forms.Label();
			this.labelHodnot2 = new System.Windows.Forms.Label();
			this.labelHodnot1 = new System.Windows.Forms.Label();
			this.hodnotenie3_3 = new System.Windows.Forms.TextBox();
			this.hodnotenie3_2 = new System.Windows.Forms.TextBox();
			this.hodnotenie3_1 = new System.Windows.Forms.TextBox();
			this.hodnotenie2_3 = new System.Windows.Forms.TextBox();
			this.hodnotenie2_2 = new System.Windows.Forms.TextBox();
			this.hodnotenie2_1 = new System.Windows.Forms.TextBox();
			this.hodnotenie1_3 = new System.Windows.Forms.TextBox();
			this.hodnotenie1_2 = new System.Windows.Forms.TextBox();
			this.hodnotenie1_1 = new System.Windows.Forms.TextBox();
			this.cisloTemy3 = new System.Windows.Forms.TextBox();
			this.cisloTemy2 = new System.Windows.Forms.TextBox();
			this.cisloTemy1 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.comboUcebna1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comboUcebna2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comboUcebna3 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelUcebna = new System.Windows.Forms.Label();
			this.labelHodnot4 = new System.Windows.Forms.Label();
			this.hodnotenie4_3 = new System.Windows.Forms.TextBox();
			this.hodnotenie4_2 = new System.Windows.Forms.TextBox();
			this.hodnotenie4_1 = new System.Windows.Forms.TextBox();
			this.labelUspesnost = new DevComponents.DotNetBar.LabelX();
			this.groupPisomna = new System.Windows.Forms.GroupBox();
			this.checkUcastPFIC3 = new System.Windows.Forms.CheckBox();
			this.checkUcastPFIC2 = new System.Windows.Forms.CheckBox();
			this.checkUcastPFEC3 = new System.Windows.Forms.CheckBox();
			this.checkUcastPFEC2 = new System.Windows.Forms.CheckBox();
			this.labelUcastPFEC = new System.Windows.Forms.Label();
			this.checkUcastPFEC1 = new System.Windows.Forms.CheckBox();
			this.labelUcastPFIC = new System.Windows.Forms.Label();
			this.checkUcastPFIC1 = new System.Windows.Forms.CheckBox();
			this.Pfic3 = new System.Windows.Forms.TextBox();
			this.Pfec3 = new System.Windows.Forms.TextBox();
			this.Percentil3 = new System.Windows.Forms.TextBox();
			this.btnVypocet3 = new System.Windows.Forms.Button();
			this.Pfic2 = new System.Windows.Forms.TextBox();
			this.Pfec2 = new System.Windows.Forms.TextBox();
			this.Percentil2 = new System.Windows.Forms.TextBox();
			this.btnVypocet2 = new System.Windows.Forms.Button();
			this.labelPercentil = new System.Windows.Forms.Label();
			this.Pfic1 = new System.Windows.Forms.TextBox();
			this.Pfec1 = new System.Windows.Forms.TextBox();
			this.Percentil1 = new System.Windows.Forms.TextBox();
			this.labelProspech = new System.Windows.Forms.Label();
			this.btnVypocet1 = new System.Windows.Forms.Button();
			this.labelPisomna = new System.Windows.Forms.Label();
			this.labelSkupina = new System.Windows.Forms.Label();
			this.comboSkupina1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comboSkupina2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comboSkupina3 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.groupUstnaPrakticka = new System.Windows.Forms.GroupBox();
			this.checkUcastUFIC3 = new System.Windows.Forms.CheckBox();
			this.checkUcastUFIC2 = new System.Windows.Forms.CheckBox();
			this.labelPredmet1 = new System.Windows.Forms.Label();
			this.labelPredmet2 = new System.Windows.Forms.Label();
			this.labelPredmet3 = new System.Windows.Forms.Label();
			this.labelUcastUFIC = new System.Windows.Forms.Label();
			this.checkUcastUFIC1 = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.ComboMat1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboMat2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboMat3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna3)).BeginInit();
			this.groupPisomna.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSkupina1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSkupina2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSkupina3)).BeginInit();
			this.groupUstnaPrakticka.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(718, 315);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 90;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(814, 315);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 92;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// Praktik3
			// 
			this.Praktik3.Location = new System.Drawing.Point(135, 89);
			this.Praktik3.Name = "Praktik3";
			this.Praktik3.Size = new System.Drawing.Size(48, 20);
			this.Praktik3.TabIndex = 44;
			// 
			// Praktik2
			// 
			this.Praktik2.Location = new System.Drawing.Point(135, 65);
			this.Praktik2.Name = "Praktik2";
			this.Praktik2.Size = new System.Drawing.Size(48, 20);
			this.Praktik2.TabIndex = 24;
			// 
			// labelPraktickaForma
			// 
			this.labelPraktickaForma.BackColor = System.Drawing.Color.Transparent;
			this.labelPraktickaForma.Location = new System.Drawing.Point(124, 17);
			this.labelPraktickaForma.Name = "labelPraktickaForma";
			this.labelPraktickaForma.Size = new System.Drawing.Size(70, 23);
			this.labelPraktickaForma.TabIndex = 247;
			this.labelPraktickaForma.Text = "Prakt. forma:";
			this.labelPraktickaForma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Praktik1
			// 
			this.Praktik1.Location = new System.Drawing.Point(135, 41);
			this.Praktik1.Name = "Praktik1";
			this.Praktik1.Size = new System.Drawing.Size(48, 20);
			this.Praktik1.TabIndex = 6;
			// 
			// Ustna3
			// 
			this.Ustna3.Location = new System.Drawing.Point(68, 89);
			this.Ustna3.Name = "Ustna3";
			this.Ustna3.Size = new System.Drawing.Size(48, 20);
			this.Ustna3.TabIndex = 42;
			// 
			// Ustna2
			// 
			this.Ustna2.Location = new System.Drawing.Point(68, 65);
			this.Ustna2.Name = "Ustna2";
			this.Ustna2.Size = new System.Drawing.Size(48, 20);
			this.Ustna2.TabIndex = 22;
			// 
			// labelUstnaForma
			// 
			this.labelUstnaForma.BackColor = System.Drawing.Color.Transparent;
			this.labelUstnaForma.Location = new System.Drawing.Point(56, 17);
			this.labelUstnaForma.Name = "labelUstnaForma";
			this.labelUstnaForma.Size = new System.Drawing.Size(69, 23);
			this.labelUstnaForma.TabIndex = 246;
			this.labelUstnaForma.Text = "Ústna forma:";
			this.labelUstnaForma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Ustna1
			// 
			this.Ustna1.Location = new System.Drawing.Point(68, 41);
			this.Ustna1.Name = "Ustna1";
			this.Ustna1.Size = new System.Drawing.Size(48, 20);
			this.Ustna1.TabIndex = 4;
			// 
			// labelPredmet
			// 
			this.labelPredmet.BackColor = System.Drawing.Color.Transparent;
			this.labelPredmet.Location = new System.Drawing.Point(16, 40);
			this.labelPredmet.Name = "labelPredmet";
			this.labelPredmet.Size = new System.Drawing.Size(64, 23);
			this.labelPredmet.TabIndex = 245;
			this.labelPredmet.Text = "Predmet:";
			this.labelPredmet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ComboMat1
			// 
			ComboMat1_DesignTimeLayout.LayoutString = resources.GetString("ComboMat1_DesignTimeLayout.LayoutString");
			this.ComboMat1.DesignTimeLayout = ComboMat1_DesignTimeLayout;
			this.ComboMat1.Location = new System.Drawing.Point(16, 64);
			this.ComboMat1.Name = "ComboMat1";
			this.ComboMat1.SelectedIndex = -1;
			this.ComboMat1.SelectedItem = null;
			this.ComboMat1.Size = new System.Drawing.Size(88, 20);
			this.ComboMat1.TabIndex = 2;
			// 
			// ComboMat2
			// 
			ComboMat2_DesignTimeLayout.LayoutString = resources.GetString("ComboMat2_DesignTimeLayout.LayoutString");
			this.ComboMat2.DesignTimeLayout = ComboMat2_DesignTimeLayout;
			this.ComboMat2.Location = new System.Drawing.Point(16, 88);
			this.ComboMat2.Name = "ComboMat2";
			this.ComboMat2.SelectedIndex = -1;
			this.ComboMat2.SelectedItem = null;
			this.ComboMat2.Size = new System.Drawing.Size(88, 20);
			this.ComboMat2.TabIndex = 20;
			// 
			// ComboMat3
			// 
			ComboMat3_DesignTimeLayout.LayoutString = resources.GetString("ComboMat3_DesignTimeLayout.LayoutString");
			this.ComboMat3.DesignTimeLayout = ComboMat3_DesignTimeLayout;
			this.ComboMat3.Location = new System.Drawing.Point(16, 112);
			this.ComboMat3.Name = "ComboMat3";
			this.ComboMat3.SelectedIndex = -1;
			this.ComboMat3.SelectedItem = null;
			this.ComboMat3.Size = new System.Drawing.Size(88, 20);
			this.ComboMat3.TabIndex = 40;
			// 
			// btnDalsiaOpravnaSkuska
			// 
			this.btnDalsiaOpravnaSkuska.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDalsiaOpravnaSkuska.Location = new System.Drawing.Point(16, 315);
			this.btnDalsiaOpravnaSkuska.Name = "btnDalsiaOpravnaSkuska";
			this.btnDalsiaOpravnaSkuska.Size = new System.Drawing.Size(168, 24);
			this.btnDalsiaOpravnaSkuska.TabIndex = 100;
			this.btnDalsiaOpravnaSkuska.Text = "Ďalšia opravná skúška (%d.)";
			this.btnDalsiaOpravnaSkuska.Click += new System.EventHandler(this.btnDalsiaOpravnaSkuska_Click);
			// 
			// labelCas
			// 
			this.labelCas.BackColor = System.Drawing.Color.Transparent;
			this.labelCas.Location = new System.Drawing.Point(199, 17);
			this.labelCas.Name = "labelCas";
			this.labelCas.Size = new System.Drawing.Size(155, 23);
			this.labelCas.TabIndex = 252;
			this.labelCas.Text = "Dátum a čas konania skúšky:";
			this.labelCas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// calendarCombo3
			// 
			this.calendarCombo3.CustomFormat = "d.M.yyyy H:mm";
			this.calendarCombo3.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			this.calendarCombo3.Location = new System.Drawing.Point(202, 89);
			this.calendarCombo3.Name = "calendarCombo3";
			this.calendarCombo3.Nullable = true;
			this.calendarCombo3.NullButtonText = "Nenastavený";
			this.calendarCombo3.ShowNullButton = true;
			this.calendarCombo3.Size = new System.Drawing.Size(152, 20);
			this.calendarCombo3.TabIndex = 46;
			this.calendarCombo3.TodayButtonText = "Dnes";
			this.calendarCombo3.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// calendarCombo2
			// 
			this.calendarCombo2.CustomFormat = "d.M.yyyy H:mm";
			this.calendarCombo2.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			this.calendarCombo2.Location = new System.Drawing.Point(202, 65);
			this.calendarCombo2.Name = "calendarCombo2";
			this.calendarCombo2.Nullable = true;
			this.calendarCombo2.NullButtonText = "Nenastavený";
			this.calendarCombo2.ShowNullButton = true;
			this.calendarCombo2.Size = new System.Drawing.Size(152, 20);
			this.calendarCombo2.TabIndex = 26;
			this.calendarCombo2.TodayButtonText = "Dnes";
			this.calendarCombo2.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// calendarCombo1
			// 
			this.calendarCombo1.CustomFormat = "d.M.yyyy H:mm";
			this.calendarCombo1.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			this.calendarCombo1.Location = new System.Drawing.Point(202, 41);
			this.calendarCombo1.Name = "calendarCombo1";
			this.calendarCombo1.Nullable = true;
			this.calendarCombo1.NullButtonText = "Nenastavený";
			this.calendarCombo1.ShowNullButton = true;
			this.calendarCombo1.Size = new System.Drawing.Size(152, 20);
			this.calendarCombo1.TabIndex = 8;
			this.calendarCombo1.TodayButtonText = "Dnes";
			this.calendarCombo1.Value = new System.DateTime(2004, 11, 16, 0, 0, 0, 0);
			// 
			// labelHodnot3
			// 
			this.labelHodnot3.BackColor = System.Drawing.Color.Transparent;
			this.labelHodnot3.Location = new System.Drawing.Point(656, 17);
			this.labelHodnot3.Name = "labelHodnot3";
			this.labelHodnot3.Size = new System.Drawing.Size(56, 23);
			this.labelHodnot3.TabIndex = 272;
			this.labelHodnot3.Text = "Hodnot.3";
			this.labelHodnot3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHodnot2
			// 
			this.labelHodnot2.BackColor = System.Drawing.Color.Transparent;
			this.labelHodnot2.Location = new System.Drawing.Point(592, 17);
			this.labelHodnot2.Name = "labelHodnot2";
			this.labelHodnot2.Size = new System.Drawing.Size(56, 23);
			this.labelHodnot2.TabIndex = 271;
			this.labelHodnot2.Text = "Hodnot.2";
			this.labelHodnot2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHodnot1
			// 
			this.labelHodnot1.BackColor = System.Drawing.Color.Transparent;
			this.labelHodnot1.Location = new System.Drawing.Point(528, 17);
			this.labelHodnot1.Name = "labelHodnot1";
			this.labelHodnot1.Size = new System.Drawing.Size(56, 23);
			this.labelHodnot1.TabIndex = 270;
			this.labelHodnot1.Text = "Hodnot.1";
			this.labelHodnot1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hodnotenie3_3
			// 
			this.hodnotenie3_3.Location = new System.Drawing.Point(656, 89);
			this.hodnotenie3_3.MaxLength = 5;
			this.hodnotenie3_3.Name = "hodnotenie3_3";
			this.hodnotenie3_3.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie3_3.TabIndex = 56;
			// 
			// hodnotenie3_2
			// 
			this.hodnotenie3_2.Location = new System.Drawing.Point(656, 65);
			this.hodnotenie3_2.MaxLength = 5;
			this.hodnotenie3_2.Name = "hodnotenie3_2";
			this.hodnotenie3_2.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie3_2.TabIndex = 36;
			// 
			// hodnotenie3_1
			// 
			this.hodnotenie3_1.Location = new System.Drawing.Point(656, 41);
			this.hodnotenie3_1.MaxLength = 5;
			this.hodnotenie3_1.Name = "hodnotenie3_1";
			this.hodnotenie3_1.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie3_1.TabIndex = 18;
			// 
			// hodnotenie2_3
			// 
			this.hodnotenie2_3.Location = new System.Drawing.Point(592, 89);
			this.hodnotenie2_3.MaxLength = 5;
			this.hodnotenie2_3.Name = "hodnotenie2_3";
			this.hodnotenie2_3.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie2_3.TabIndex = 54;
			// 
			// hodnotenie2_2
			// 
			this.hodnotenie2_2.Location = new System.Drawing.Point(592, 65);
			this.hodnotenie2_2.MaxLength = 5;
			this.hodnotenie2_2.Name = "hodnotenie2_2";
			this.hodnotenie2_2.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie2_2.TabIndex = 34;
			// 
			// hodnotenie2_1
			// 
			this.hodnotenie2_1.Location = new System.Drawing.Point(592, 41);
			this.hodnotenie2_1.MaxLength = 5;
			this.hodnotenie2_1.Name = "hodnotenie2_1";
			this.hodnotenie2_1.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie2_1.TabIndex = 16;
			// 
			// hodnotenie1_3
			// 
			this.hodnotenie1_3.Location = new System.Drawing.Point(528, 89);
			this.hodnotenie1_3.MaxLength = 5;
			this.hodnotenie1_3.Name = "hodnotenie1_3";
			this.hodnotenie1_3.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie1_3.TabIndex = 52;
			// 
			// hodnotenie1_2
			// 
			this.hodnotenie1_2.Location = new System.Drawing.Point(528, 65);
			this.hodnotenie1_2.MaxLength = 5;
			this.hodnotenie1_2.Name = "hodnotenie1_2";
			this.hodnotenie1_2.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie1_2.TabIndex = 32;
			// 
			// hodnotenie1_1
			// 
			this.hodnotenie1_1.Location = new System.Drawing.Point(528, 41);
			this.hodnotenie1_1.MaxLength = 5;
			this.hodnotenie1_1.Name = "hodnotenie1_1";
			this.hodnotenie1_1.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie1_1.TabIndex = 14;
			// 
			// cisloTemy3
			// 
			this.cisloTemy3.Location = new System.Drawing.Point(456, 89);
			this.cisloTemy3.Name = "cisloTemy3";
			this.cisloTemy3.Size = new System.Drawing.Size(56, 20);
			this.cisloTemy3.TabIndex = 50;
			// 
			// cisloTemy2
			// 
			this.cisloTemy2.Location = new System.Drawing.Point(456, 65);
			this.cisloTemy2.Name = "cisloTemy2";
			this.cisloTemy2.Size = new System.Drawing.Size(56, 20);
			this.cisloTemy2.TabIndex = 30;
			// 
			// cisloTemy1
			// 
			this.cisloTemy1.Location = new System.Drawing.Point(456, 41);
			this.cisloTemy1.Name = "cisloTemy1";
			this.cisloTemy1.Size = new System.Drawing.Size(56, 20);
			this.cisloTemy1.TabIndex = 12;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(448, 17);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(69, 23);
			this.label14.TabIndex = 253;
			this.label14.Text = "Číslo témy:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboUcebna1
			// 
			comboUcebna1_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna1_DesignTimeLayout.LayoutString");
			this.comboUcebna1.DesignTimeLayout = comboUcebna1_DesignTimeLayout;
			this.comboUcebna1.Location = new System.Drawing.Point(360, 41);
			this.comboUcebna1.Name = "comboUcebna1";
			this.comboUcebna1.SelectedIndex = -1;
			this.comboUcebna1.SelectedItem = null;
			this.comboUcebna1.Size = new System.Drawing.Size(88, 20);
			this.comboUcebna1.TabIndex = 10;
			// 
			// comboUcebna2
			// 
			comboUcebna2_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna2_DesignTimeLayout.LayoutString");
			this.comboUcebna2.DesignTimeLayout = comboUcebna2_DesignTimeLayout;
			this.comboUcebna2.Location = new System.Drawing.Point(360, 65);
			this.comboUcebna2.Name = "comboUcebna2";
			this.comboUcebna2.SelectedIndex = -1;
			this.comboUcebna2.SelectedItem = null;
			this.comboUcebna2.Size = new System.Drawing.Size(88, 20);
			this.comboUcebna2.TabIndex = 28;
			// 
			// comboUcebna3
			// 
			comboUcebna3_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna3_DesignTimeLayout.LayoutString");
			this.comboUcebna3.DesignTimeLayout = comboUcebna3_DesignTimeLayout;
			this.comboUcebna3.Location = new System.Drawing.Point(360, 89);
			this.comboUcebna3.Name = "comboUcebna3";
			this.comboUcebna3.SelectedIndex = -1;
			this.comboUcebna3.SelectedItem = null;
			this.comboUcebna3.Size = new System.Drawing.Size(88, 20);
			this.comboUcebna3.TabIndex = 48;
			// 
			// labelUcebna
			// 
			this.labelUcebna.BackColor = System.Drawing.Color.Transparent;
			this.labelUcebna.Location = new System.Drawing.Point(360, 17);
			this.labelUcebna.Name = "labelUcebna";
			this.labelUcebna.Size = new System.Drawing.Size(60, 23);
			this.labelUcebna.TabIndex = 276;
			this.labelUcebna.Text = "Učebňa:";
			this.labelUcebna.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHodnot4
			// 
			this.labelHodnot4.BackColor = System.Drawing.Color.Transparent;
			this.labelHodnot4.Location = new System.Drawing.Point(718, 17);
			this.labelHodnot4.Name = "labelHodnot4";
			this.labelHodnot4.Size = new System.Drawing.Size(56, 23);
			this.labelHodnot4.TabIndex = 280;
			this.labelHodnot4.Text = "Hodnot.4";
			this.labelHodnot4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hodnotenie4_3
			// 
			this.hodnotenie4_3.Location = new System.Drawing.Point(718, 89);
			this.hodnotenie4_3.MaxLength = 5;
			this.hodnotenie4_3.Name = "hodnotenie4_3";
			this.hodnotenie4_3.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie4_3.TabIndex = 279;
			// 
			// hodnotenie4_2
			// 
			this.hodnotenie4_2.Location = new System.Drawing.Point(718, 65);
			this.hodnotenie4_2.MaxLength = 5;
			this.hodnotenie4_2.Name = "hodnotenie4_2";
			this.hodnotenie4_2.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie4_2.TabIndex = 278;
			// 
			// hodnotenie4_1
			// 
			this.hodnotenie4_1.Location = new System.Drawing.Point(718, 41);
			this.hodnotenie4_1.MaxLength = 5;
			this.hodnotenie4_1.Name = "hodnotenie4_1";
			this.hodnotenie4_1.Size = new System.Drawing.Size(48, 20);
			this.hodnotenie4_1.TabIndex = 277;
			// 
			// labelUspesnost
			// 
			this.labelUspesnost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUspesnost.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelUspesnost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelUspesnost.Location = new System.Drawing.Point(16, 279);
			this.labelUspesnost.Name = "labelUspesnost";
			this.labelUspesnost.Size = new System.Drawing.Size(873, 23);
			this.labelUspesnost.TabIndex = 281;
			// 
			// groupPisomna
			// 
			this.groupPisomna.Controls.Add(this.checkUcastPFIC3);
			this.groupPisomna.Controls.Add(this.checkUcastPFIC2);
			this.groupPisomna.Controls.Add(this.checkUcastPFEC3);
			this.groupPisomna.Controls.Add(this.checkUcastPFEC2);
			this.groupPisomna.Controls.Add(this.labelUcastPFEC);
			this.groupPisomna.Controls.Add(this.checkUcastPFEC1);
			this.groupPisomna.Controls.Add(this.labelUcastPFIC);
			this.groupPisomna.Controls.Add(this.checkUcastPFIC1);
			this.groupPisomna.Controls.Add(this.Pfic3);
			this.groupPisomna.Controls.Add(this.Pfec3);
			this.groupPisomna.Controls.Add(this.Percentil3);
			this.groupPisomna.Controls.Add(this.btnVypocet3);
			this.groupPisomna.Controls.Add(this.Pfic2);
			this.groupPisomna.Controls.Add(this.Pfec2);
			this.groupPisomna.Controls.Add(this.Percentil2);
			this.groupPisomna.Controls.Add(this.btnVypocet2);
			this.groupPisomna.Controls.Add(this.labelPercentil);
			this.groupPisomna.Controls.Add(this.Pfic1);
			this.groupPisomna.Controls.Add(this.Pfec1);
			this.groupPisomna.Controls.Add(this.Percentil1);
			this.groupPisomna.Controls.Add(this.labelProspech);
			this.groupPisomna.Controls.Add(this.btnVypocet1);
			this.groupPisomna.Controls.Add(this.labelPisomna);
			this.groupPisomna.Controls.Add(this.labelSkupina);
			this.groupPisomna.Controls.Add(this.comboSkupina1);
			this.groupPisomna.Controls.Add(this.comboSkupina2);
			this.groupPisomna.Controls.Add(this.comboSkupina3);
			this.groupPisomna.Location = new System.Drawing.Point(110, 155);
			this.groupPisomna.Name = "groupPisomna";
			this.groupPisomna.Size = new System.Drawing.Size(779, 116);
			this.groupPisomna.TabIndex = 282;
			this.groupPisomna.TabStop = false;
			this.groupPisomna.Text = "PFEČ a PFIČ";
			// 
			// checkUcastPFIC3
			// 
			this.checkUcastPFIC3.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastPFIC3.Checked = true;
			this.checkUcastPFIC3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastPFIC3.Location = new System.Drawing.Point(261, 88);
			this.checkUcastPFIC3.Name = "checkUcastPFIC3";
			this.checkUcastPFIC3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastPFIC3.Size = new System.Drawing.Size(16, 16);
			this.checkUcastPFIC3.TabIndex = 300;
			this.checkUcastPFIC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastPFIC3.UseVisualStyleBackColor = false;
			// 
			// checkUcastPFIC2
			// 
			this.checkUcastPFIC2.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastPFIC2.Checked = true;
			this.checkUcastPFIC2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastPFIC2.Location = new System.Drawing.Point(261, 64);
			this.checkUcastPFIC2.Name = "checkUcastPFIC2";
			this.checkUcastPFIC2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastPFIC2.Size = new System.Drawing.Size(16, 16);
			this.checkUcastPFIC2.TabIndex = 299;
			this.checkUcastPFIC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastPFIC2.UseVisualStyleBackColor = false;
			// 
			// checkUcastPFEC3
			// 
			this.checkUcastPFEC3.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastPFEC3.Checked = true;
			this.checkUcastPFEC3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastPFEC3.Location = new System.Drawing.Point(34, 88);
			this.checkUcastPFEC3.Name = "checkUcastPFEC3";
			this.checkUcastPFEC3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastPFEC3.Size = new System.Drawing.Size(16, 16);
			this.checkUcastPFEC3.TabIndex = 298;
			this.checkUcastPFEC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastPFEC3.UseVisualStyleBackColor = false;
			// 
			// checkUcastPFEC2
			// 
			this.checkUcastPFEC2.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastPFEC2.Checked = true;
			this.checkUcastPFEC2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastPFEC2.Location = new System.Drawing.Point(34, 64);
			this.checkUcastPFEC2.Name = "checkUcastPFEC2";
			this.checkUcastPFEC2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastPFEC2.Size = new System.Drawing.Size(16, 16);
			this.checkUcastPFEC2.TabIndex = 297;
			this.checkUcastPFEC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastPFEC2.UseVisualStyleBackColor = false;
			// 
			// labelUcastPFEC
			// 
			this.labelUcastPFEC.BackColor = System.Drawing.Color.Transparent;
			this.labelUcastPFEC.Location = new System.Drawing.Point(0, 19);
			this.labelUcastPFEC.Name = "labelUcastPFEC";
			this.labelUcastPFEC.Size = new System.Drawing.Size(74, 16);
			this.labelUcastPFEC.TabIndex = 293;
			this.labelUcastPFEC.Text = "Účasť PFEČ:";
			this.labelUcastPFEC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkUcastPFEC1
			// 
			this.checkUcastPFEC1.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastPFEC1.Checked = true;
			this.checkUcastPFEC1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastPFEC1.Location = new System.Drawing.Point(34, 40);
			this.checkUcastPFEC1.Name = "checkUcastPFEC1";
			this.checkUcastPFEC1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastPFEC1.Size = new System.Drawing.Size(16, 16);
			this.checkUcastPFEC1.TabIndex = 294;
			this.checkUcastPFEC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastPFEC1.UseVisualStyleBackColor = false;
			// 
			// labelUcastPFIC
			// 
			this.labelUcastPFIC.BackColor = System.Drawing.Color.Transparent;
			this.labelUcastPFIC.Location = new System.Drawing.Point(229, 19);
			this.labelUcastPFIC.Name = "labelUcastPFIC";
			this.labelUcastPFIC.Size = new System.Drawing.Size(76, 16);
			this.labelUcastPFIC.TabIndex = 295;
			this.labelUcastPFIC.Text = "Účasť PFIČ:";
			this.labelUcastPFIC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkUcastPFIC1
			// 
			this.checkUcastPFIC1.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastPFIC1.Checked = true;
			this.checkUcastPFIC1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastPFIC1.Location = new System.Drawing.Point(261, 40);
			this.checkUcastPFIC1.Name = "checkUcastPFIC1";
			this.checkUcastPFIC1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastPFIC1.Size = new System.Drawing.Size(16, 16);
			this.checkUcastPFIC1.TabIndex = 296;
			this.checkUcastPFIC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastPFIC1.UseVisualStyleBackColor = false;
			// 
			// Pfic3
			// 
			this.Pfic3.Location = new System.Drawing.Point(312, 86);
			this.Pfic3.Name = "Pfic3";
			this.Pfic3.Size = new System.Drawing.Size(53, 20);
			this.Pfic3.TabIndex = 291;
			// 
			// Pfec3
			// 
			this.Pfec3.Location = new System.Drawing.Point(80, 86);
			this.Pfec3.Name = "Pfec3";
			this.Pfec3.Size = new System.Drawing.Size(53, 20);
			this.Pfec3.TabIndex = 289;
			// 
			// Percentil3
			// 
			this.Percentil3.Location = new System.Drawing.Point(160, 86);
			this.Percentil3.Name = "Percentil3";
			this.Percentil3.Size = new System.Drawing.Size(53, 20);
			this.Percentil3.TabIndex = 290;
			// 
			// btnVypocet3
			// 
			this.btnVypocet3.Location = new System.Drawing.Point(394, 85);
			this.btnVypocet3.Name = "btnVypocet3";
			this.btnVypocet3.Size = new System.Drawing.Size(48, 21);
			this.btnVypocet3.TabIndex = 292;
			this.btnVypocet3.Text = "?";
			// 
			// Pfic2
			// 
			this.Pfic2.Location = new System.Drawing.Point(312, 62);
			this.Pfic2.Name = "Pfic2";
			this.Pfic2.Size = new System.Drawing.Size(53, 20);
			this.Pfic2.TabIndex = 287;
			// 
			// Pfec2
			// 
			this.Pfec2.Location = new System.Drawing.Point(80, 62);
			this.Pfec2.Name = "Pfec2";
			this.Pfec2.Size = new System.Drawing.Size(53, 20);
			this.Pfec2.TabIndex = 285;
			// 
			// Percentil2
			// 
			this.Percentil2.Location = new System.Drawing.Point(160, 62);
			this.Percentil2.Name = "Percentil2";
			this.Percentil2.Size = new System.Drawing.Size(53, 20);
			this.Percentil2.TabIndex = 286;
			// 
			// btnVypocet2
			// 
			this.btnVypocet2.Location = new System.Drawing.Point(394, 61);
			this.btnVypocet2.Name = "btnVypocet2";
			this.btnVypocet2.Size = new System.Drawing.Size(48, 21);
			this.btnVypocet2.TabIndex = 288;
			this.btnVypocet2.Text = "?";
			// 
			// labelPercentil
			// 
			this.labelPercentil.BackColor = System.Drawing.Color.Transparent;
			this.labelPercentil.Location = new System.Drawing.Point(150, 19);
			this.labelPercentil.Name = "labelPercentil";
			this.labelPercentil.Size = new System.Drawing.Size(77, 16);
			this.labelPercentil.TabIndex = 283;
			this.labelPercentil.Text = "Percentil EČ:";
			this.labelPercentil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Pfic1
			// 
			this.Pfic1.Location = new System.Drawing.Point(312, 38);
			this.Pfic1.Name = "Pfic1";
			this.Pfic1.Size = new System.Drawing.Size(53, 20);
			this.Pfic1.TabIndex = 280;
			// 
			// Pfec1
			// 
			this.Pfec1.Location = new System.Drawing.Point(80, 38);
			this.Pfec1.Name = "Pfec1";
			this.Pfec1.Size = new System.Drawing.Size(53, 20);
			this.Pfec1.TabIndex = 278;
			// 
			// Percentil1
			// 
			this.Percentil1.Location = new System.Drawing.Point(160, 38);
			this.Percentil1.Name = "Percentil1";
			this.Percentil1.Size = new System.Drawing.Size(53, 20);
			this.Percentil1.TabIndex = 279;
			// 
			// labelProspech
			// 
			this.labelProspech.BackColor = System.Drawing.Color.Transparent;
			this.labelProspech.Location = new System.Drawing.Point(81, 19);
			this.labelProspech.Name = "labelProspech";
			this.labelProspech.Size = new System.Drawing.Size(55, 16);
			this.labelProspech.TabIndex = 282;
			this.labelProspech.Text = "%PFEČ:";
			this.labelProspech.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnVypocet1
			// 
			this.btnVypocet1.Location = new System.Drawing.Point(394, 37);
			this.btnVypocet1.Name = "btnVypocet1";
			this.btnVypocet1.Size = new System.Drawing.Size(48, 21);
			this.btnVypocet1.TabIndex = 281;
			this.btnVypocet1.Text = "?";
			// 
			// labelPisomna
			// 
			this.labelPisomna.BackColor = System.Drawing.Color.Transparent;
			this.labelPisomna.Location = new System.Drawing.Point(309, 19);
			this.labelPisomna.Name = "labelPisomna";
			this.labelPisomna.Size = new System.Drawing.Size(58, 16);
			this.labelPisomna.TabIndex = 284;
			this.labelPisomna.Text = "%PFIČ:";
			this.labelPisomna.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSkupina
			// 
			this.labelSkupina.BackColor = System.Drawing.Color.Transparent;
			this.labelSkupina.Location = new System.Drawing.Point(467, 19);
			this.labelSkupina.Name = "labelSkupina";
			this.labelSkupina.Size = new System.Drawing.Size(60, 16);
			this.labelSkupina.TabIndex = 277;
			this.labelSkupina.Text = "Skupina:";
			this.labelSkupina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboSkupina1
			// 
			comboSkupina1_DesignTimeLayout.LayoutString = resources.GetString("comboSkupina1_DesignTimeLayout.LayoutString");
			this.comboSkupina1.DesignTimeLayout = comboSkupina1_DesignTimeLayout;
			this.comboSkupina1.Location = new System.Drawing.Point(467, 38);
			this.comboSkupina1.Name = "comboSkupina1";
			this.comboSkupina1.SelectedIndex = -1;
			this.comboSkupina1.SelectedItem = null;
			this.comboSkupina1.Size = new System.Drawing.Size(88, 20);
			this.comboSkupina1.TabIndex = 49;
			// 
			// comboSkupina2
			// 
			comboSkupina2_DesignTimeLayout.LayoutString = resources.GetString("comboSkupina2_DesignTimeLayout.LayoutString");
			this.comboSkupina2.DesignTimeLayout = comboSkupina2_DesignTimeLayout;
			this.comboSkupina2.Location = new System.Drawing.Point(467, 62);
			this.comboSkupina2.Name = "comboSkupina2";
			this.comboSkupina2.SelectedIndex = -1;
			this.comboSkupina2.SelectedItem = null;
			this.comboSkupina2.Size = new System.Drawing.Size(88, 20);
			this.comboSkupina2.TabIndex = 50;
			// 
			// comboSkupina3
			// 
			comboSkupina3_DesignTimeLayout.LayoutString = resources.GetString("comboSkupina3_DesignTimeLayout.LayoutString");
			this.comboSkupina3.DesignTimeLayout = comboSkupina3_DesignTimeLayout;
			this.comboSkupina3.Location = new System.Drawing.Point(467, 86);
			this.comboSkupina3.Name = "comboSkupina3";
			this.comboSkupina3.SelectedIndex = -1;
			this.comboSkupina3.SelectedItem = null;
			this.comboSkupina3.Size = new System.Drawing.Size(88, 20);
			this.comboSkupina3.TabIndex = 51;
			// 
			// groupUstnaPrakticka
			// 
			this.groupUstnaPrakticka.Controls.Add(this.checkUcastUFIC3);
			this.groupUstnaPrakticka.Controls.Add(this.checkUcastUFIC2);
			this.groupUstnaPrakticka.Controls.Add(this.labelUstnaForma);
			this.groupUstnaPrakticka.Controls.Add(this.labelPraktickaForma);
			this.groupUstnaPrakticka.Controls.Add(this.Ustna1);
			this.groupUstnaPrakticka.Controls.Add(this.labelHodnot4);
			this.groupUstnaPrakticka.Controls.Add(this.labelUcastUFIC);
			this.groupUstnaPrakticka.Controls.Add(this.checkUcastUFIC1);
			this.groupUstnaPrakticka.Controls.Add(this.Ustna2);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie4_3);
			this.groupUstnaPrakticka.Controls.Add(this.Ustna3);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie4_2);
			this.groupUstnaPrakticka.Controls.Add(this.Praktik1);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie4_1);
			this.groupUstnaPrakticka.Controls.Add(this.Praktik2);
			this.groupUstnaPrakticka.Controls.Add(this.comboUcebna1);
			this.groupUstnaPrakticka.Controls.Add(this.Praktik3);
			this.groupUstnaPrakticka.Controls.Add(this.comboUcebna2);
			this.groupUstnaPrakticka.Controls.Add(this.calendarCombo1);
			this.groupUstnaPrakticka.Controls.Add(this.comboUcebna3);
			this.groupUstnaPrakticka.Controls.Add(this.calendarCombo2);
			this.groupUstnaPrakticka.Controls.Add(this.labelUcebna);
			this.groupUstnaPrakticka.Controls.Add(this.calendarCombo3);
			this.groupUstnaPrakticka.Controls.Add(this.labelHodnot3);
			this.groupUstnaPrakticka.Controls.Add(this.labelCas);
			this.groupUstnaPrakticka.Controls.Add(this.labelHodnot2);
			this.groupUstnaPrakticka.Controls.Add(this.label14);
			this.groupUstnaPrakticka.Controls.Add(this.labelHodnot1);
			this.groupUstnaPrakticka.Controls.Add(this.cisloTemy1);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie3_3);
			this.groupUstnaPrakticka.Controls.Add(this.cisloTemy2);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie3_2);
			this.groupUstnaPrakticka.Controls.Add(this.cisloTemy3);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie3_1);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie1_1);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie2_3);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie1_2);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie2_2);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie1_3);
			this.groupUstnaPrakticka.Controls.Add(this.hodnotenie2_1);
			this.groupUstnaPrakticka.Location = new System.Drawing.Point(110, 22);
			this.groupUstnaPrakticka.Name = "groupUstnaPrakticka";
			this.groupUstnaPrakticka.Size = new System.Drawing.Size(779, 125);
			this.groupUstnaPrakticka.TabIndex = 283;
			this.groupUstnaPrakticka.TabStop = false;
			this.groupUstnaPrakticka.Text = "ÚFIČ a PČOZ";
			// 
			// checkUcastUFIC3
			// 
			this.checkUcastUFIC3.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastUFIC3.Checked = true;
			this.checkUcastUFIC3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastUFIC3.Location = new System.Drawing.Point(26, 91);
			this.checkUcastUFIC3.Name = "checkUcastUFIC3";
			this.checkUcastUFIC3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastUFIC3.Size = new System.Drawing.Size(16, 16);
			this.checkUcastUFIC3.TabIndex = 300;
			this.checkUcastUFIC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastUFIC3.UseVisualStyleBackColor = false;
			// 
			// checkUcastUFIC2
			// 
			this.checkUcastUFIC2.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastUFIC2.Checked = true;
			this.checkUcastUFIC2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastUFIC2.Location = new System.Drawing.Point(26, 67);
			this.checkUcastUFIC2.Name = "checkUcastUFIC2";
			this.checkUcastUFIC2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastUFIC2.Size = new System.Drawing.Size(16, 16);
			this.checkUcastUFIC2.TabIndex = 299;
			this.checkUcastUFIC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastUFIC2.UseVisualStyleBackColor = false;
			// 
			// labelPredmet1
			// 
			this.labelPredmet1.Location = new System.Drawing.Point(16, 190);
			this.labelPredmet1.Name = "labelPredmet1";
			this.labelPredmet1.Size = new System.Drawing.Size(88, 23);
			this.labelPredmet1.TabIndex = 284;
			this.labelPredmet1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelPredmet2
			// 
			this.labelPredmet2.Location = new System.Drawing.Point(16, 213);
			this.labelPredmet2.Name = "labelPredmet2";
			this.labelPredmet2.Size = new System.Drawing.Size(88, 23);
			this.labelPredmet2.TabIndex = 285;
			this.labelPredmet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelPredmet3
			// 
			this.labelPredmet3.Location = new System.Drawing.Point(16, 236);
			this.labelPredmet3.Name = "labelPredmet3";
			this.labelPredmet3.Size = new System.Drawing.Size(88, 23);
			this.labelPredmet3.TabIndex = 286;
			this.labelPredmet3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelUcastUFIC
			// 
			this.labelUcastUFIC.BackColor = System.Drawing.Color.Transparent;
			this.labelUcastUFIC.Location = new System.Drawing.Point(10, 17);
			this.labelUcastUFIC.Name = "labelUcastUFIC";
			this.labelUcastUFIC.Size = new System.Drawing.Size(45, 23);
			this.labelUcastUFIC.TabIndex = 297;
			this.labelUcastUFIC.Text = "Účasť";
			this.labelUcastUFIC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkUcastUFIC1
			// 
			this.checkUcastUFIC1.BackColor = System.Drawing.Color.Transparent;
			this.checkUcastUFIC1.Checked = true;
			this.checkUcastUFIC1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUcastUFIC1.Location = new System.Drawing.Point(26, 43);
			this.checkUcastUFIC1.Name = "checkUcastUFIC1";
			this.checkUcastUFIC1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkUcastUFIC1.Size = new System.Drawing.Size(16, 16);
			this.checkUcastUFIC1.TabIndex = 298;
			this.checkUcastUFIC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkUcastUFIC1.UseVisualStyleBackColor = false;
			// 
			// frmMaturitaOpravna
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(906, 347);
			this.Controls.Add(this.labelPredmet3);
			this.Controls.Add(this.labelPredmet2);
			this.Controls.Add(this.labelPredmet1);
			this.Controls.Add(this.groupUstnaPrakticka);
			this.Controls.Add(this.groupPisomna);
			this.Controls.Add(this.labelUspesnost);
			this.Controls.Add(this.btnDalsiaOpravnaSkuska);
			this.Controls.Add(this.ComboMat1);
			this.Controls.Add(this.ComboMat2);
			this.Controls.Add(this.ComboMat3);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.labelPredmet);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitaOpravna";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "%d. opravná maturitná skúška";
			((System.ComponentModel.ISupportInitialize)(this.ComboMat1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboMat2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboMat3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUcebna3)).EndInit();
			this.groupPisomna.ResumeLayout(false);
			this.groupPisomna.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSkupina1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSkupina2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSkupina3)).EndInit();
			this.groupUstnaPrakticka.ResumeLayout(false);
			this.groupUstnaPrakticka.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void StoreData(bool ajInteraktivneDialogy)
		{
			// Pokus o dvojite ulozenie.
			m_Form.m_DataManag.FillMaturitaOpravnaStudent(m_StudentID);
			// Reloads the student's rows first so the delete below sees the current database
			// contents.
			MainDataSet.MaturitaOpravnaDataTable mct = m_Form.GetDataSet().MaturitaOpravna;
			// Deletes every row for this student, round and Opakovanie, and commits
			// the deletion before adding new rows; the dialog then rebuilds the round from the
			// controls, so each call replaces the stored round instead of merging with it.
			MainDataSet.MaturitaOpravnaRow[] dra = (MainDataSet.MaturitaOpravnaRow[])mct.Select("StudentID=" + m_StudentID + " and poradie=" + m_poradie + " and Opakovanie=" + m_Opakovanie);
			// The update and reload happen only when something was deleted, so a round with no
			// stored rows skips the database round trip.
			bool vymazane = false;
			foreach (MainDataSet.MaturitaOpravnaRow d in dra)
			{
				vymazane = true;
				d.Delete();
			}
			if (vymazane)
			{
				m_Form.m_DataManag.Update("MaturitaOpravna");
				m_Form.m_DataManag.FillMaturitaOpravnaStudent(m_StudentID);
			}

			// Ulozenie jednotlivych udajov.
			for(int i = 0; i < m_predmety.Length; i++)
				if(m_predmety[i].Value != null && m_predmety[i].Value != System.DBNull.Value && m_predmety[i].Value.ToString() != "")
				{
					// A non-empty subject value is cast straight to int; the Delete key's "" is
					// filtered out by the condition above.
					int predmetID = (int)m_predmety[i].Value;

					// Rows added earlier in this same call are found here, so choosing the same
					// subject in two rows keeps only the first. The duplicate is reported only
					// when called with dialogs (from OK), and the row is skipped either way.
					MainDataSet.MaturitaOpravnaRow o = m_Form.GetDataSet().MaturitaOpravna.FindByOpakovanieporadiePredmetIDStudentID(m_Opakovanie, m_poradie, predmetID, m_StudentID);
					if(o != null)
					{
						if (ajInteraktivneDialogy)
						{
							evberaMessageBox.Show(this, "Nemožno zadať ten istý predmet viac krát.", "evbeRa Agenda - Oznam");
							m_predmety[i].Focus();
						}
						continue;
					}

					MainDataSet.MaturitaOpravnaRow r = m_Form.GetDataSet().MaturitaOpravna.NewMaturitaOpravnaRow();
					r.StudentID = m_StudentID;
					r.PredmetID = (int)m_predmety[i].Value;
					r.poradie = m_poradie;
					r.p_ustna = m_ustne[i].Text;
					r.p_praktik = m_praktiky[i].Text;
					r.Opakovanie = m_Opakovanie;

						// A cleared date picker leaves p_cas unset; a room or group that is null,
						// DBNull or "" is stored as null.
						if (!m_casy[i].IsNullDate)
							r.p_cas = Tools.DateTimeDB(m_casy[i].Value);

						if (m_ucebne[i].Value == null ||
						m_ucebne[i].Value == System.DBNull.Value ||
						m_ucebne[i].Value.ToString() == "")
							r.Setp_ucebnaNull();
						else
							r.p_ucebna = (int)m_ucebne[i].Value;

						r.p_cislo_temy = m_cisla_temy[i].Text;

						// Joins the four rating boxes for this row with ';'. For "", "2", "" and
						// "" this gives ";2;;". If every box is empty the result ";;;" is stored
						// as "" instead.
						string zaznam = "";
						for(int j = 0; j < m_hodnotenia.GetLength(0); j++)
						{
							if (j > 0)
								zaznam += ";";
							zaznam += m_hodnotenia[j,i].Text;
						}
						r.p_hodnotenia = zaznam.Replace(";", "") == "" ? "" : zaznam;
						r.p_percentil = m_percentil[i].Text;
						r.p_pisomna = m_pfic[i].Text;
						r.p_maturita_z = m_pfec[i].Text;

						if (m_skupiny[i].Value == null ||
						m_skupiny[i].Value == System.DBNull.Value ||
						m_skupiny[i].Value.ToString() == "")
							r.Setp_skupinaNull();
						else
							r.p_skupina = (int)m_skupiny[i].Value;



						// The button Tag is stored as is; a null Tag becomes DBNull.
						r["p_pfic_kalkulacka"] = m_btn_vypocty[i].Tag == null ? System.DBNull.Value : m_btn_vypocty[i].Tag;

						// Each participation box is compared with what the fresh row already
						// holds. The column is written only when the box differs: 0 when checked,
						// 1 when unchecked.
						bool prevValue;
						prevValue = r.Isp_neucast_uficNull() || r.p_neucast_ufic == 0;
						if (m_chk_ufic[i].Checked != prevValue)
							r.p_neucast_ufic = m_chk_ufic[i].Checked ? 0 : 1;
						prevValue = r.Isp_neucast_pficNull() || r.p_neucast_pfic == 0;
						if (m_chk_pfic[i].Checked != prevValue)
							r.p_neucast_pfic = m_chk_pfic[i].Checked ? 0 : 1;
						prevValue = r.Isp_neucast_pfecNull() || r.p_neucast_pfec == 0;
						if (m_chk_pfec[i].Checked != prevValue)
							r.p_neucast_pfec = m_chk_pfec[i].Checked ? 0 : 1;

						// The row is only added to the in-memory table here; btnOK_Click commits
						// it with Update.
						m_Form.GetDataSet().MaturitaOpravna.AddMaturitaOpravnaRow(r);
					}

				// Runs after every store, including when no subject was selected, so the success
				// summary follows the edits.
				UpdateUspesnostLabel();
		}

		/// <summary>
		/// Duplicate-subject warnings from StoreData(true) do not stop the commit or the closing of
		/// the dialog.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			StoreData(true);
			m_Form.m_DataManag.Update("MaturitaOpravna");
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnDalsiaOpravnaSkuska_Click(object sender, System.EventArgs e)
		{
			// From round 2 on, the user must confirm opening another round: round 2 asks about 3
			// dates. Only Yes continues; No and Cancel both return.
			if (m_poradie >= 2 && DialogResult.Yes != evberaMessageBox.Show(this, "Naozaj musí maturant absolvovať " + (m_poradie + 1) + " termíny opravných maturitných skúšok?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				return;
			// Opens the next round as a nested modal dialog with the same student and Opakovanie,
			// and disposes it once it closes.
			frmMaturitaOpravna frm = new frmMaturitaOpravna(m_Form, m_StudentID, m_Opakovanie, m_poradie+1);
			frm.ShowDialog(this);
			frm.Dispose();
		}
			
		/// <summary>
		/// Attached to the subject and room combos: Delete empties the combo by setting its value
		/// to "", which the save and refresh code treats as no selection.
		/// </summary>
		private void maturitaPredmet_keyDown(object sender, KeyEventArgs e)
		{
			// Delete
			if (e.KeyCode == Keys.Delete)
			{
				MultiColumnCombo mcb = (MultiColumnCombo) sender;
				mcb.Value = "";
				e.Handled = true;
			}
		}


		/// <summary>
		/// Oral participation is reported as true for every row, whatever it contains.
		/// </summary>
		public static bool ZucastnujeSaUfic(MainDataSet.MaturitaOpravnaRow mor)
		{
			return true;
		}

		/// <summary>
		/// The written internal part counts as taken only when p_pisomna holds non-blank text.
		/// </summary>
		public static bool ZucastnujeSaPfic(MainDataSet.MaturitaOpravnaRow mor)
		{
			// Neucastnil sa.
			if (mor.Isp_pisomnaNull() || mor.p_pisomna.Trim() == "")
				return false;
			return true;
		}
	
		/// <summary>
		/// The written external part counts as taken when either the PFEČ percentage or the
		/// percentile holds non-blank text.
		/// </summary>
		public static bool ZucastnujeSaPfec(MainDataSet.MaturitaOpravnaRow mor)
		{
			if (!mor.Isp_maturita_zNull() && mor.p_maturita_z.Trim() != "")
				return true;
			if (!mor.Isp_percentilNull() && mor.p_percentil.Trim() != "")
				return true;
			// Neucastnil sa.
			return false;
		}

		/// <summary>
		/// Without a main maturita row for this Opakovanie the label is cleared. Otherwise it shows
		/// the tooltip-style success text for this round.
		/// </summary>
		private void UpdateUspesnostLabel()
		{
			string sprava = "";
			MainDataSet.MaturitaRow mr = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(m_Opakovanie, m_StudentID);
			if (mr != null)
			{
				MaturitaFullRow mfr = new MaturitaFullRow(m_Form, mr);
				sprava = DataProp.GetMaturitaUspesnostProperty(m_Form, mfr, "tooltip", m_poradie, null);
			}
			labelUspesnost.Text = sprava;
		}

		/// <summary>
		/// For subject 5 the group combo's Tag becomes "PredmetID=5", and with no subject it
		/// becomes "". FillCombo reads this Tag as a filter, so the groups offered follow the row's
		/// subject.
		/// </summary>
		private void FixSkupinaCombo(int i)
		{
			// Nastavenie Tag pre m_skupiny - kvoli DataManag::FillCombo, kde sa zaviedla podmienka pre filter podla predmetu.
			string tag = "";
			if (m_predmety[i].Value != System.DBNull.Value && m_predmety[i].Value is int)
			{
				if (tag != "")
					tag += "&";
				tag += "PredmetID=" + (int)m_predmety[i].Value;
			}
			m_skupiny[i].Tag = tag;
		}

		private void btnVypocet_Click(object sender, EventArgs e)
		{
			// "X" marks rows with no subject or a subject that has no calculator, so clicks on
			// them do nothing.
			Button btn = (Button) sender;
			if (btn.Text == "X")
				return;

			for(int i = 0; i < m_predmety.Length; i++)
			if (m_btn_vypocty[i] == sender)
			{
				// Rows whose subject is missing from the dataset or has no maturita type are
				// ignored.
				MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_predmety[i].Value);
				if (pr == null || pr.Isp_maturita_typNull())
					return;
				int predmetTyp = pr.p_maturita_typ;
				// Teaching-language subjects and foreign-language subjects each get their own
				// calculator type; any other type falls through without opening a dialog.
				if (Predmet.JeTypPredmetuVyucovaciJazyk(predmetTyp))
				{
					frmMaturitaKalkulackaSJ frm = new frmMaturitaKalkulackaSJ(m_Form, null, predmetTyp);
					MaturitaJazykHodnotenie data = new MaturitaJazykHodnotenie(m_Form.m_CurrentYear, m_bPoruchyUcenia, m_btn_vypocty[i].Tag != null && m_btn_vypocty[i].Tag is string ? (string) m_btn_vypocty[i].Tag : null);
					frm.SetData(data);
					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						// The saved calculator data replaces the Tag, which is recomputed at once.
						// An overall result of "-1" writes DBNull's string form, an empty string,
						// into PFIČ. Setting that text triggers the TextChanged save.
						btn.Tag = frm.SaveData();
						data = new MaturitaJazykHodnotenie(m_Form.m_CurrentYear, m_bPoruchyUcenia, btn.Tag.ToString());
						m_pfic[i].Text = (data.CelkoveHodnotenie(false) == "-1") ? System.DBNull.Value.ToString() : data.CelkoveHodnotenie(false);
					}
					frm.Dispose();
				}
				else if (Predmet.JeTypPredmetuCudziJazyk(predmetTyp))
				{
					frmMaturitaKalkulacka frm = new frmMaturitaKalkulacka(null, predmetTyp);
					MaturitaCudziJazykHodnotenie data = new MaturitaCudziJazykHodnotenie(m_Form.m_CurrentYear, m_bPoruchyUcenia, m_btn_vypocty[i].Tag != null && m_btn_vypocty[i].Tag is string ? (string) m_btn_vypocty[i].Tag : null);
					frm.SetData(data);
					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						btn.Tag = frm.SaveData();
						data = new MaturitaCudziJazykHodnotenie(m_Form.m_CurrentYear, m_bPoruchyUcenia, btn.Tag.ToString());
						m_pfic[i].Text = (data.CelkoveHodnotenie(false) == "-1") ? System.DBNull.Value.ToString() : data.CelkoveHodnotenie(false);
					}
					frm.Dispose();
				}
				UpdateBtnVypocetTexts();
			}
		}


		/// <summary>
		/// Sets each row's button text and the enabled state of the row's controls. Language
		/// subjects show the overall result, or "?" when it is empty or "-1", and SMJ always shows
		/// "?". Missing, unknown or non-graded types show "X". Any other type keeps its current
		/// text.
		/// </summary>
		private void UpdateBtnVypocetTexts()
		{
			for(int i = 0; i < m_predmety.Length; i++)
			{
				bool jeSko = false;
				if (m_predmety[i].Value == null || m_predmety[i].Value == System.DBNull.Value || !(m_predmety[i].Value is int))
					m_btn_vypocty[i].Text = "X";
				else
				{
					// Enabling depends only on an int subject being selected, so a row whose
					// subject is not found in Predmet still shows "X" but stays editable.
					jeSko = true;
					MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_predmety[i].Value);
					if (pr == null)
						m_btn_vypocty[i].Text = "X";
					else if (pr.Isp_maturita_typNull() ||
						pr.p_maturita_typ == 0 ||
						pr.p_maturita_typ == (int) Predmet.EPredmetTyp.Ine ||
						pr.p_maturita_typ == (int) Predmet.EPredmetTyp.TSP ||
						pr.p_maturita_typ == (int) Predmet.EPredmetTyp.TVY ||
						pr.p_maturita_typ == (int) Predmet.EPredmetTyp.Nematuritny)
						m_btn_vypocty[i].Text = "X";
					else
					{
						int predmetTyp = pr.p_maturita_typ;
						if (Predmet.JeTypPredmetuVyucovaciJazyk(predmetTyp))
						{
							MaturitaJazykHodnotenie mjh = new MaturitaJazykHodnotenie(m_Form.m_CurrentYear, m_bPoruchyUcenia, m_btn_vypocty[i].Tag != null ? m_btn_vypocty[i].Tag.ToString() : null);
							m_btn_vypocty[i].Text = mjh.CelkoveHodnotenie(false);
							if (m_btn_vypocty[i].Text == "" || m_btn_vypocty[i].Text == "-1")
								m_btn_vypocty[i].Text = "?";
						}
						else if (predmetTyp == (int) Predmet.EPredmetTyp.SMJ)
						{
							m_btn_vypocty[i].Text = "?";
						}
						else if (Predmet.JeTypPredmetuCudziJazyk(predmetTyp))
						{
							MaturitaCudziJazykHodnotenie mcjh = new MaturitaCudziJazykHodnotenie(m_Form.m_CurrentYear, m_bPoruchyUcenia, m_btn_vypocty[i].Tag != null ? m_btn_vypocty[i].Tag.ToString() : null);
							m_btn_vypocty[i].Text = mcjh.CelkoveHodnotenie(false);
							if (m_btn_vypocty[i].Text == "" || m_btn_vypocty[i].Text == "-1")
								m_btn_vypocty[i].Text = "?";
						}
					}
				}

				// Every control in the row, including ratings and participation boxes, is enabled
				// or disabled together with the button.
				m_btn_vypocty[i].Enabled = jeSko;
				m_skupiny[i].Enabled = jeSko;
				m_ucebne[i].Enabled = jeSko;
				m_casy[i].Enabled = jeSko;
				m_cisla_temy[i].Enabled = jeSko;
				m_percentil[i].Enabled = jeSko;
				m_pfec[i].Enabled = jeSko;
				m_pfic[i].Enabled = jeSko;
				m_praktiky[i].Enabled = jeSko;
				m_ustne[i].Enabled = jeSko;
				for (int j = 0; j < m_hodnotenia.GetLength(0); j++)
					m_hodnotenia[j,i].Enabled = jeSko;

				m_chk_pfec[i].Enabled = jeSko;
				m_chk_pfic[i].Enabled = jeSko;
				m_chk_ufic[i].Enabled = jeSko;
						
			}
		}
	}
}

/*
 * Interest education tab of the student card: a checklist of the current year's clubs, checked
 * where the student has a record without payment, plus a combo box that picks which checked club
 * gets the voucher. The state as loaded is kept in m_povodneKruzky and m_povodnyPoukazKruzokID.
 * Edits stay in the controls until EndEdit compares the list with the KruzokStudent table, adds or
 * deletes rows, rewrites the voucher flags, saves, and reloads that stored state. The expected
 * order is ShowTabKruzky, then UpdateKruzkySelection and ValidateControlsEx before the student is
 * saved, then EndEdit after the save, or CancelEdit to drop the changes. Each public method except
 * ClearKruzkyBindings does nothing before the first show.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Záložka Záujmové vzdelávanie karty žiaka: krúžky, ktoré žiak navštevuje v aktuálnom roku
	/// (tabuľka KruzokStudent, iba záznamy bez platby), a krúžok, v ktorom si uplatňuje
	/// vzdelávací poukaz. Zmeny sa zapíšu až v EndEdit, po uložení žiaka.
	/// </summary>
	public class controlTabKruzky : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private frmStudent m_frmStudent;

		private Label labelKruzky;
		private ListView listKruzky;
		private CheckBox checkChodiNaKruzok;
		private Label labelPoukaz;
		private ComboBox comboPoukaz;

		private bool m_bKruzkyFilled = false;
		/// <summary>
		/// True while the code itself sets check marks, so that listKruzky_ItemChecked neither
		/// rebuilds the combo nor forces the club student box on.
		/// </summary>
		private bool m_bPlnimZoznam = false;
		// povodny stav z databazy: KruzokID -> true
		private Hashtable m_povodneKruzky = new Hashtable();
		// krúžok, v ktorom mal žiak uplatnený poukaz vo všetkých mesiacoch, -1 ak žiadny
		private int m_povodnyPoukazKruzokID = -1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public controlTabKruzky(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detached on dispose along with the other cleanup.
				this.listKruzky.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(this.listKruzky_ItemChecked);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelKruzky = new System.Windows.Forms.Label();
			this.listKruzky = new System.Windows.Forms.ListView();
			this.checkChodiNaKruzok = new System.Windows.Forms.CheckBox();
			this.labelPoukaz = new System.Windows.Forms.Label();
			this.comboPoukaz = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelKruzky
			// 
			this.labelKruzky.Location = new System.Drawing.Point(16, 16);
			this.labelKruzky.Name = "labelKruzky";
			this.labelKruzky.Size = new System.Drawing.Size(544, 18);
			this.labelKruzky.TabIndex = 41;
			this.labelKruzky.Text = "Krúžky, ktoré žiak navštevuje v tomto školskom roku:";
			// 
			// listKruzky
			// 
			this.listKruzky.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.listKruzky.CheckBoxes = true;
			this.listKruzky.FullRowSelect = true;
			this.listKruzky.Location = new System.Drawing.Point(16, 40);
			this.listKruzky.Name = "listKruzky";
			this.listKruzky.Size = new System.Drawing.Size(544, 240);
			this.listKruzky.TabIndex = 42;
			this.listKruzky.UseCompatibleStateImageBehavior = false;
			this.listKruzky.View = System.Windows.Forms.View.Details;
			this.listKruzky.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listKruzky_ItemChecked);
			// 
			// checkChodiNaKruzok
			// 
			this.checkChodiNaKruzok.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.checkChodiNaKruzok.Location = new System.Drawing.Point(16, 288);
			this.checkChodiNaKruzok.Name = "checkChodiNaKruzok";
			this.checkChodiNaKruzok.Size = new System.Drawing.Size(312, 20);
			this.checkChodiNaKruzok.TabIndex = 43;
			this.checkChodiNaKruzok.Text = "Krúžkový žiak (navštevuje krúžok)";
			// 
			// labelPoukaz
			// 
			this.labelPoukaz.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelPoukaz.Location = new System.Drawing.Point(16, 318);
			this.labelPoukaz.Name = "labelPoukaz";
			this.labelPoukaz.Size = new System.Drawing.Size(232, 18);
			this.labelPoukaz.TabIndex = 44;
			this.labelPoukaz.Text = "Vzdelávací poukaz uplatňuje v krúžku:";
			// 
			// comboPoukaz
			// 
			this.comboPoukaz.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.comboPoukaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPoukaz.Location = new System.Drawing.Point(248, 315);
			this.comboPoukaz.Name = "comboPoukaz";
			this.comboPoukaz.Size = new System.Drawing.Size(312, 21);
			this.comboPoukaz.TabIndex = 45;
			// 
			// controlTabKruzky
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.comboPoukaz,
				this.labelPoukaz,
				this.checkChodiNaKruzok,
				this.listKruzky,
				this.labelKruzky});
			this.Name = "controlTabKruzky";
			this.Size = new System.Drawing.Size(576, 368);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Položka zoznamu poukazu: krúžok s menom, -1 znamená žiadny krúžok.
		/// </summary>
		private class PoukazPolozka
		{
			/// <summary>
			/// -1 stands for the "(žiadny)" entry; ToString supplies the text the combo displays.
			/// </summary>
			public int KruzokID;
			public string Nazov;

			public PoukazPolozka(int kruzokID, string nazov)
			{
				KruzokID = kruzokID;
				Nazov = nazov;
			}

			public override string ToString()
			{
				return Nazov;
			}
		}

		private int StudentID
		{
			get
			{
				return (int)m_frmStudent.m_DataRow["StudentID"];
			}
		}

		/// <summary>
		/// Záznamy žiaka v krúžkoch v aktuálnom roku bez platieb (p_platba 1 sú platby).
		/// </summary>
		private MainDataSet.KruzokStudentRow[] GetKruzokStudentRows()
		{
			// Only the current year, Kopia 0 and p_platba 0; payment rows are left out, so the tab
			// never shows or changes them.
			return (MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select("StudentID=" + StudentID + " and YearID=" + m_Form.m_CurrentYear + " and Kopia=0 and p_platba=0");
		}

		private static bool JePoukazVsetkyMesiace(MainDataSet.KruzokStudentRow r)
		{
			// A record counts only when all of poukaz1 to poukaz12 are true; a single null or
			// false month gives false.
			for (int j = 1; j <= 12; j++) {
				if (r["poukaz" + j] == DBNull.Value || (bool)r["poukaz" + j] == false) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Načíta záznamy žiaka v krúžkoch. Obrazovka krúžkov má načítaný celý rok, tú neprepisujeme.
		/// </summary>
		private void NacitajKruzkyZiaka()
		{
			// When the clubs screen is the current view, its whole-year data is already loaded and
			// is not replaced by this student's rows.
			if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_KRUZKY) {
				m_Form.m_DataManag.FillStudentKruzok(StudentID);
			}
		}

		private void NacitajPovodnyStav()
		{
			m_povodneKruzky.Clear();
			m_povodnyPoukazKruzokID = -1;
			NacitajKruzkyZiaka();
			foreach (MainDataSet.KruzokStudentRow r in GetKruzokStudentRows()) {
				m_povodneKruzky[r.KruzokID] = true;
				// Only the first matching row in Select order becomes the original voucher club,
				// even if more rows have all months set.
				if (m_povodnyPoukazKruzokID == -1 && JePoukazVsetkyMesiace(r)) {
					m_povodnyPoukazKruzokID = r.KruzokID;
				}
			}
		}

		private void FillListKruzky()
		{
			m_bPlnimZoznam = true;
			listKruzky.Items.Clear();
			m_Form.m_DataManag.FillKruzky();
			foreach (MainDataSet.KruzokRow kr in (MainDataSet.KruzokRow[])m_Form.GetDataSet().Kruzok.Select("YearID=" + m_Form.m_CurrentYear, "p_name")) {
				ListViewItem lvi = new ListViewItem(kr.Isp_nameNull() ? "" : kr.p_name);
				lvi.SubItems.Add(kr["p_termin"].ToString());
				lvi.Tag = kr.KruzokID;
				// Check marks come from the stored original state, not from the current table.
				lvi.Checked = m_povodneKruzky.ContainsKey(kr.KruzokID);
				listKruzky.Items.Add(lvi);
			}
			m_bPlnimZoznam = false;
			FillComboPoukaz(m_povodnyPoukazKruzokID);
		}

		/// <summary>
		/// Do zoznamu poukazu idú iba zaškrtnuté krúžky.
		/// </summary>
		private void FillComboPoukaz(int vybranyKruzokID)
		{
			comboPoukaz.Items.Clear();
			// "(žiadny)" is always first and the default. The previous choice is selected again
			// only if that club is still checked, so unchecking the voucher club resets the combo
			// to none.
			comboPoukaz.Items.Add(new PoukazPolozka(-1, "(žiadny)"));
			comboPoukaz.SelectedIndex = 0;
			foreach (ListViewItem lvi in listKruzky.Items) {
				if (lvi.Checked) {
					int index = comboPoukaz.Items.Add(new PoukazPolozka((int)lvi.Tag, lvi.Text));
					if ((int)lvi.Tag == vybranyKruzokID) {
						comboPoukaz.SelectedIndex = index;
					}
				}
			}
		}

		private int GetPoukazKruzokID()
		{
			// No selection counts as no voucher club.
			if (comboPoukaz.SelectedItem == null) {
				return -1;
			}
			return ((PoukazPolozka)comboPoukaz.SelectedItem).KruzokID;
		}

		private int PocetZaskrtnutych()
		{
			int pocet = 0;
			foreach (ListViewItem lvi in listKruzky.Items) {
				if (lvi.Checked) {
					pocet++;
				}
			}
			return pocet;
		}

		public void ShowTabKruzky()
		{
			// stlpce a riadky sa vytvoria iba pri prvom zobrazeni
			if (!m_bKruzkyFilled) {
				listKruzky.Columns.Clear();
				listKruzky.Columns.Add("Krúžok", 300, HorizontalAlignment.Left);
				listKruzky.Columns.Add("Termín", 200, HorizontalAlignment.Left);

				// Binds the club student box to the bChodiNaKruzok column of the student row;
				// ClearKruzkyBindings removes this binding.
				m_frmStudent.BindCheckBox(checkChodiNaKruzok, m_frmStudent.m_DataRow, "bChodiNaKruzok", m_frmStudent.m_strTable);
				NacitajPovodnyStav();
				FillListKruzky();
				m_bKruzkyFilled = true;
			}
			EnableKruzkyControls();
		}

		public void ClearKruzkyBindings()
		{
			checkChodiNaKruzok.DataBindings.Clear();
		}

		/// <summary>
		/// Krúžok pre poukaz sa dá zvoliť iba keď si žiak uplatňuje poukaz (záložka Základné údaje).
		/// </summary>
		public void EnableKruzkyControls()
		{
			// The combo is enabled only when the voucher box on the basic tab is checked and there
			// is a club beyond "(žiadny)".
			bool bUplatnuje = m_frmStudent.m_controlTabZaklad.checkUplatnujePoukazMain.Checked;
			comboPoukaz.Enabled = bUplatnuje && comboPoukaz.Items.Count > 1;
			labelPoukaz.Enabled = bUplatnuje;
		}

		private void listKruzky_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (m_bPlnimZoznam) {
				return;
			}
			// The combo is rebuilt, keeping the current choice. Checking a club marks the student
			// as a club student, but unchecking never clears that box.
			FillComboPoukaz(GetPoukazKruzokID());
			if (e.Item.Checked) {
				checkChodiNaKruzok.Checked = true;
			}
			EnableKruzkyControls();
		}

		/// <summary>
		/// Volá sa pred uložením žiaka: žiak so zaškrtnutým krúžkom je krúžkový.
		/// </summary>
		public void UpdateKruzkySelection()
		{
			if (!m_bKruzkyFilled) {
				return;
			}
			// Writes the box straight into the student row, in addition to the binding.
			if (PocetZaskrtnutych() > 0) {
				checkChodiNaKruzok.Checked = true;
			}
			m_frmStudent.m_DataRow["bChodiNaKruzok"] = checkChodiNaKruzok.Checked;
		}

		public bool ValidateControlsEx()
		{
			if (!m_bKruzkyFilled) {
				return true;
			}
			// Asks only when a voucher is claimed, at least one club is checked and no club is
			// chosen; answering No switches to tab "tabVzdPoukazy", focuses the combo and stops
			// the save.
			if (m_frmStudent.m_controlTabZaklad.checkUplatnujePoukazMain.Checked && PocetZaskrtnutych() > 0 && GetPoukazKruzokID() == -1) {
				if (evberaMessageBox.Show(m_frmStudent,
					"Žiak si uplatňuje vzdelávací poukaz, ale nie je zvolený krúžok, v ktorom ho uplatňuje.\n\nChcete uložiť žiaka aj bez toho?", "evbeRa Agenda - Otázka",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
					m_frmStudent.TrySelectTab("tabVzdPoukazy");
					comboPoukaz.Focus();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Zahodí zmeny výberu krúžkov, v databáze sa nič nemenilo.
		/// </summary>
		public void CancelEdit()
		{
			if (!m_bKruzkyFilled) {
				return;
			}
			// Restores the check marks without running the item handler, then rebuilds the combo
			// with the original voucher club.
			m_bPlnimZoznam = true;
			foreach (ListViewItem lvi in listKruzky.Items) {
				lvi.Checked = m_povodneKruzky.ContainsKey((int)lvi.Tag);
			}
			m_bPlnimZoznam = false;
			FillComboPoukaz(m_povodnyPoukazKruzokID);
		}

		/// <summary>
		/// Volá sa po uložení žiaka: pridá záznamy novo zaškrtnutých krúžkov, zmaže odškrtnuté a
		/// pri zmene krúžku poukazu nastaví poukaz na všetky mesiace ako hromadný povel.
		/// </summary>
		public void EndEdit()
		{
			if (!m_bKruzkyFilled) {
				return;
			}
			// tabulku mohla medzitym prepisat ina zalozka
			NacitajKruzkyZiaka();
			MainDataSet.KruzokStudentDataTable kst = m_Form.GetDataSet().KruzokStudent;

			bool bZmena = false;
			foreach (ListViewItem lvi in listKruzky.Items) {
				int KruzokID = (int)lvi.Tag;
				MainDataSet.KruzokStudentRow r = kst.FindByKruzokIDStudentIDYearIDKopia(KruzokID, StudentID, m_Form.m_CurrentYear, 0);
				// Rows with a nonzero p_platba are skipped, so they are neither created nor
				// deleted here.
				if (r != null && !r.Isp_platbaNull() && r.p_platba != 0) {
					continue;
				}
				if (lvi.Checked && r == null) {
					r = kst.NewKruzokStudentRow();
					r.YearID = m_Form.m_CurrentYear;
					r.StudentID = StudentID;
					r.KruzokID = KruzokID;
					r.Kopia = 0;
					r.p_platba = 0;
					// A new record starts with mesiac1 to mesiac12 set to -1.
					for (int i = 1; i < 13; i++) {
						r["mesiac" + i] = -1;
					}
					kst.AddKruzokStudentRow(r);
					bZmena = true;
				} else if (!lvi.Checked && r != null) {
					r.Delete();
					bZmena = true;
				}
			}

			int poukazKruzokID = GetPoukazKruzokID();
			// Voucher flags are rewritten only when the chosen club differs from the original.
			// Every remaining non-payment row then gets all twelve months true if it is the chosen
			// club and false otherwise; choosing -1 clears them all. Rows deleted above are not
			// returned by Select.
			if (poukazKruzokID != m_povodnyPoukazKruzokID) {
				foreach (MainDataSet.KruzokStudentRow r in GetKruzokStudentRows()) {
					bool bo = r.KruzokID == poukazKruzokID;
					for (int v = 1; v <= 12; ++v) {
						r["poukaz" + v] = bo;
					}
				}
				bZmena = true;
			}

			// The stored state is reloaded only after a change that Update reports as saved;
			// otherwise the next EndEdit still compares against the old state.
			if (bZmena && m_Form.m_DataManag.Update("KruzokStudent")) {
				NacitajPovodnyStav();
			}
		}
	}
}

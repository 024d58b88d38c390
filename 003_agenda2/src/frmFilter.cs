/*
 * Lets the user set a row filter for the table shown in the main form's grid, and keeps each
 * table's filter in a static Hashtable shared by every dialog instance and by the static helpers.
 * The constructor reads the stored set for the current table to fill the controls. The OK button
 * builds a new filterPodmienky from the controls, puts it in the table, and, when "remember" is
 * checked, saves it as XML in the DB setting "fp:" + table name. NacitajFilterPodmienky reads that
 * XML back, or sets up a default for "Ucitel", and isRowFiltered tests one grid row at a time
 * against the table's set. A set holds at most one condition per concrete filterPodmienka type,
 * and a row passes only when every condition passes.
 */
namespace agenda2
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Xml;
	using MainTools;
	using Janus.Windows.GridEX;

	/// <summary>
	/// Summary description for frmFilter.
	/// </summary>
	public class frmFilter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmFilter(MainForm aForm)
		{
			m_Form = aForm;

			InitializeComponent();

			// Defaults to filtrovat, so the "show only filtered rows" radio is checked when the
			// table has no stored set or the grid cannot be filtered.
			FilterTyp filterTyp = FilterTyp.filtrovat;
		
			// Both designer pages are removed here, and only the student/teacher page is added
			// back below, for the three grids listed, so for any other grid the tab control stays
			// empty.
			tabFiltre.TabPages.Clear();
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID 
				&& m_Form.CurrentGridMozeMatFilter())
			{
				// The Hashtable indexer returns null for an unknown key, so this is null when no
				// filter was ever set for the current table.
				filterPodmienky tmpFiltrovatPodmienky = (filterPodmienky) filterPodmienkyPreTabulku[m_Form.m_CurrentViewTable];

				if (tmpFiltrovatPodmienky != null)
				{
					filterTyp = tmpFiltrovatPodmienky.Typ;
				}

				// With no stored set, a fresh column condition with null texts is used; a stored
				// set that has no column condition gives null here, and the two controls keep
				// their designer values.
				filterPodmienkaStlpec tmpPodmienka = tmpFiltrovatPodmienky == null ? new filterPodmienkaStlpec() : (filterPodmienkaStlpec)  tmpFiltrovatPodmienky.PodmienkaPodlaTypu(typeof(filterPodmienkaStlpec));

				if (tmpPodmienka != null)
				{
					comboFiltrovanyStlpec.Text = tmpPodmienka.Stlpec;
					textFiltrovanaHodnota.Text = tmpPodmienka.Hodnota;
				}

				if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT
					|| m_Form.m_currentGrid == Const.CONST_GRID_VYSVEDCENIA
					|| m_Form.m_currentGrid == Const.CONST_GRID_UCITEL)
				{
					filterPodmienkaStudent tmpPodmStudent = null;

					if (tmpFiltrovatPodmienky != null)
					{
						tmpPodmStudent = (filterPodmienkaStudent) tmpFiltrovatPodmienky.PodmienkaPodlaTypu(typeof(filterPodmienkaStudent));
					}

					// A new filterPodmienkaStudent starts as hocikedy with today's date, so the
					// "all" radio ends up checked.
					if (tmpPodmStudent == null)
					{
						tmpPodmStudent = new filterPodmienkaStudent();
					}

					// Setting Checked raises CheckedChanged only when the value actually changes,
					// which is why FixEnabledControls is also called at the end of the
					// constructor.
					radioStudentDatumVsetci.Checked = tmpPodmStudent.FilterStudentDatumTyp == filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.hocikedy;
					radioStudentDatumVyber.Checked = tmpPodmStudent.FilterStudentDatumTyp == filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.vybranyDenAno;
					radioStudentDatumVyberNie.Checked = tmpPodmStudent.FilterStudentDatumTyp == filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.vybranyDenNie;
					// When checkDnes becomes checked, its handler puts today into the combo; the
					// next line sets the combo again from datum, which also gives today when
					// m_datumDnes is true.
					checkDnes.Checked = tmpPodmStudent.m_datumDnes;
					comboStudentDatum.Value = tmpPodmStudent.datum;

					// The caption and radio texts depend on the table name: "Student" switches
					// between two words by school type, and "Ucitel" relabels everything for
					// staff.
					if (m_Form.m_CurrentViewTable == "Student")
					{
						tabFilterStudent.Text = m_Form.m_DataManag.SchoolTypeJeStredna() ? "Študent" : "Žiak";
					}
					else if (m_Form.m_CurrentViewTable == "Ucitel")
					{
						tabFilterStudent.Text = "Učiteľ";
						radioStudentDatumVsetci.Text = "Všetci zamestnanci";
						radioStudentDatumVyber.Text = "Iba tí, čo sú zamestnancami školy dňa: ";
						radioStudentDatumVyberNie.Text = "Iba tí, čo nie sú zamestnancami školy dňa:";
					}

					tabFiltre.TabPages.Add(tabFilterStudent);
				}
			}

			// Set after the tab logic, so the stored set's type wins over the designer default.
			radioFilterTypFarebne.Checked = filterTyp == FilterTyp.farebne;
			radioFilterTypFiltruj.Checked = filterTyp == FilterTyp.filtrovat;
			FixEnabledControls();
		}

		/// <summary>
		/// Detaches the handlers that InitializeComponent attached to these controls, then disposes
		/// the component container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{

                radioStudentDatumVsetci.CheckedChanged -= new System.EventHandler(this.radioStudentDatum_CheckedChanged);
                radioStudentDatumVyber.CheckedChanged -= new System.EventHandler(this.radioStudentDatum_CheckedChanged);
                radioStudentDatumVyberNie.CheckedChanged -= new System.EventHandler(this.radioStudentDatum_CheckedChanged);
                this.checkZapamatatNastavenie.CheckedChanged -= new System.EventHandler(this.checkZapamatatNastavenie_CheckedChanged);
                this.checkDnes.CheckedChanged -= new System.EventHandler(this.checkDnes_CheckedChanged);
                this.linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// btnCancel is both the form's CancelButton and DialogResult.Cancel, so Esc or "Zavrieť"
		/// closes the form without touching the stored filters.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnZrusitFilter = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioFilterTypFiltruj = new System.Windows.Forms.RadioButton();
			this.radioFilterTypFarebne = new System.Windows.Forms.RadioButton();
			this.comboFiltrovanyStlpec = new System.Windows.Forms.ComboBox();
			this.textFiltrovanaHodnota = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabFiltre = new System.Windows.Forms.TabControl();
			this.tabFilterStudent = new System.Windows.Forms.TabPage();
			this.checkDnes = new System.Windows.Forms.CheckBox();
			this.radioStudentDatumVyberNie = new System.Windows.Forms.RadioButton();
			this.comboStudentDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.radioStudentDatumVyber = new System.Windows.Forms.RadioButton();
			this.radioStudentDatumVsetci = new System.Windows.Forms.RadioButton();
			this.tabFilterStlpec = new System.Windows.Forms.TabPage();
			this.checkZapamatatNastavenie = new System.Windows.Forms.CheckBox();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.groupDatum = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.tabFiltre.SuspendLayout();
			this.tabFilterStudent.SuspendLayout();
			this.tabFilterStlpec.SuspendLayout();
			this.groupDatum.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(20, 224);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(202, 23);
			this.btnOK.TabIndex = 30;
			this.btnOK.Text = "&OK, označiť riadky";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(318, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 32;
			this.btnCancel.Text = "&Zavrieť";
			// 
			// btnZrusitFilter
			// 
			this.btnZrusitFilter.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnZrusitFilter.Location = new System.Drawing.Point(230, 224);
			this.btnZrusitFilter.Name = "btnZrusitFilter";
			this.btnZrusitFilter.Size = new System.Drawing.Size(80, 23);
			this.btnZrusitFilter.TabIndex = 31;
			this.btnZrusitFilter.Text = "Z&rušiť filter";
			this.btnZrusitFilter.Click += new System.EventHandler(this.btnZrusitFilter_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.radioFilterTypFiltruj);
			this.groupBox1.Controls.Add(this.radioFilterTypFarebne);
			this.groupBox1.Location = new System.Drawing.Point(16, 132);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(374, 56);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Typ filtra";
			// 
			// radioFilterTypFiltruj
			// 
			this.radioFilterTypFiltruj.Checked = true;
			this.radioFilterTypFiltruj.Location = new System.Drawing.Point(24, 32);
			this.radioFilterTypFiltruj.Name = "radioFilterTypFiltruj";
			this.radioFilterTypFiltruj.Size = new System.Drawing.Size(288, 19);
			this.radioFilterTypFiltruj.TabIndex = 1;
			this.radioFilterTypFiltruj.TabStop = true;
			this.radioFilterTypFiltruj.Text = "V zozname zobrazovať iba filtrované riadky";
			// 
			// radioFilterTypFarebne
			// 
			this.radioFilterTypFarebne.Location = new System.Drawing.Point(24, 16);
			this.radioFilterTypFarebne.Name = "radioFilterTypFarebne";
			this.radioFilterTypFarebne.Size = new System.Drawing.Size(288, 19);
			this.radioFilterTypFarebne.TabIndex = 0;
			this.radioFilterTypFarebne.Text = "Farebne zvýrazniť filtrované riadky";
			// 
			// comboFiltrovanyStlpec
			// 
			this.comboFiltrovanyStlpec.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.comboFiltrovanyStlpec.Location = new System.Drawing.Point(128, 16);
			this.comboFiltrovanyStlpec.Name = "comboFiltrovanyStlpec";
			this.comboFiltrovanyStlpec.Size = new System.Drawing.Size(222, 21);
			this.comboFiltrovanyStlpec.TabIndex = 38;
			// 
			// textFiltrovanaHodnota
			// 
			this.textFiltrovanaHodnota.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.textFiltrovanaHodnota.Location = new System.Drawing.Point(128, 48);
			this.textFiltrovanaHodnota.Name = "textFiltrovanaHodnota";
			this.textFiltrovanaHodnota.Size = new System.Drawing.Size(222, 20);
			this.textFiltrovanaHodnota.TabIndex = 39;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 40;
			this.label1.Text = "Stĺpec tabuľky:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 41;
			this.label2.Text = "Hodnota:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabFiltre
			// 
			this.tabFiltre.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabFiltre.Controls.Add(this.tabFilterStudent);
			this.tabFiltre.Controls.Add(this.tabFilterStlpec);
			this.tabFiltre.Location = new System.Drawing.Point(16, 8);
			this.tabFiltre.Name = "tabFiltre";
			this.tabFiltre.SelectedIndex = 0;
			this.tabFiltre.Size = new System.Drawing.Size(374, 118);
			this.tabFiltre.TabIndex = 2;
			// 
			// tabFilterStudent
			// 
			this.tabFilterStudent.Controls.Add(this.groupDatum);
			this.tabFilterStudent.Controls.Add(this.radioStudentDatumVyberNie);
			this.tabFilterStudent.Controls.Add(this.radioStudentDatumVyber);
			this.tabFilterStudent.Controls.Add(this.radioStudentDatumVsetci);
			this.tabFilterStudent.Location = new System.Drawing.Point(4, 22);
			this.tabFilterStudent.Name = "tabFilterStudent";
			this.tabFilterStudent.Size = new System.Drawing.Size(366, 92);
			this.tabFilterStudent.TabIndex = 0;
			this.tabFilterStudent.Text = "Študent";
			// 
			// checkDnes
			// 
			this.checkDnes.AutoSize = true;
			this.checkDnes.Location = new System.Drawing.Point(13, 19);
			this.checkDnes.Name = "checkDnes";
			this.checkDnes.Size = new System.Drawing.Size(119, 17);
			this.checkDnes.TabIndex = 13;
			this.checkDnes.Text = "dnes (aktuálny deň)";
			this.checkDnes.UseVisualStyleBackColor = true;
			this.checkDnes.CheckedChanged += new System.EventHandler(this.checkDnes_CheckedChanged);
			// 
			// radioStudentDatumVyberNie
			// 
			this.radioStudentDatumVyberNie.Location = new System.Drawing.Point(16, 64);
			this.radioStudentDatumVyberNie.Name = "radioStudentDatumVyberNie";
			this.radioStudentDatumVyberNie.Size = new System.Drawing.Size(211, 18);
			this.radioStudentDatumVyberNie.TabIndex = 12;
			this.radioStudentDatumVyberNie.Text = "Iba tí, čo nie sú žiakmi školy dňa: ";
			this.radioStudentDatumVyberNie.CheckedChanged += new System.EventHandler(this.radioStudentDatum_CheckedChanged);
			// 
			// comboStudentDatum
			// 
			this.comboStudentDatum.CustomFormat = "d.M.yyyy";
			this.comboStudentDatum.Enabled = false;
			this.comboStudentDatum.Location = new System.Drawing.Point(22, 39);
			this.comboStudentDatum.Name = "comboStudentDatum";
			this.comboStudentDatum.Size = new System.Drawing.Size(104, 20);
			this.comboStudentDatum.TabIndex = 11;
			this.comboStudentDatum.TodayButtonText = "Dnes";
			this.comboStudentDatum.Value = new System.DateTime(2004, 11, 16, 0, 0, 0, 0);
			// 
			// radioStudentDatumVyber
			// 
			this.radioStudentDatumVyber.Location = new System.Drawing.Point(16, 40);
			this.radioStudentDatumVyber.Name = "radioStudentDatumVyber";
			this.radioStudentDatumVyber.Size = new System.Drawing.Size(195, 18);
			this.radioStudentDatumVyber.TabIndex = 1;
			this.radioStudentDatumVyber.Text = "Iba tí, čo sú žiakmi školy dňa: ";
			this.radioStudentDatumVyber.CheckedChanged += new System.EventHandler(this.radioStudentDatum_CheckedChanged);
			// 
			// radioStudentDatumVsetci
			// 
			this.radioStudentDatumVsetci.Checked = true;
			this.radioStudentDatumVsetci.Location = new System.Drawing.Point(16, 16);
			this.radioStudentDatumVsetci.Name = "radioStudentDatumVsetci";
			this.radioStudentDatumVsetci.Size = new System.Drawing.Size(195, 18);
			this.radioStudentDatumVsetci.TabIndex = 0;
			this.radioStudentDatumVsetci.TabStop = true;
			this.radioStudentDatumVsetci.Text = "Všetci žiaci";
			this.radioStudentDatumVsetci.CheckedChanged += new System.EventHandler(this.radioStudentDatum_CheckedChanged);
			// 
			// tabFilterStlpec
			// 
			this.tabFilterStlpec.Controls.Add(this.label1);
			this.tabFilterStlpec.Controls.Add(this.label2);
			this.tabFilterStlpec.Controls.Add(this.comboFiltrovanyStlpec);
			this.tabFilterStlpec.Controls.Add(this.textFiltrovanaHodnota);
			this.tabFilterStlpec.Location = new System.Drawing.Point(4, 22);
			this.tabFilterStlpec.Name = "tabFilterStlpec";
			this.tabFilterStlpec.Size = new System.Drawing.Size(366, 92);
			this.tabFilterStlpec.TabIndex = 1;
			this.tabFilterStlpec.Text = "Filter";
			// 
			// checkZapamatatNastavenie
			// 
			this.checkZapamatatNastavenie.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkZapamatatNastavenie.AutoSize = true;
			this.checkZapamatatNastavenie.Location = new System.Drawing.Point(40, 198);
			this.checkZapamatatNastavenie.Name = "checkZapamatatNastavenie";
			this.checkZapamatatNastavenie.Size = new System.Drawing.Size(133, 17);
			this.checkZapamatatNastavenie.TabIndex = 6;
			this.checkZapamatatNastavenie.Text = "Zapamätať nastavenie";
			this.checkZapamatatNastavenie.UseVisualStyleBackColor = true;
			this.checkZapamatatNastavenie.CheckedChanged += new System.EventHandler(this.checkZapamatatNastavenie_CheckedChanged);
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.linkPomoc.AutoSize = true;
			this.linkPomoc.Location = new System.Drawing.Point(341, 8);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(46, 13);
			this.linkPomoc.TabIndex = 13;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// groupDatum
			// 
			this.groupDatum.Controls.Add(this.checkDnes);
			this.groupDatum.Controls.Add(this.comboStudentDatum);
			this.groupDatum.Location = new System.Drawing.Point(210, 25);
			this.groupDatum.Name = "groupDatum";
			this.groupDatum.Size = new System.Drawing.Size(140, 64);
			this.groupDatum.TabIndex = 14;
			this.groupDatum.TabStop = false;
			this.groupDatum.Text = "Zvolený dátum";
			// 
			// frmFilter
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(408, 256);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.checkZapamatatNastavenie);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnZrusitFilter);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabFiltre);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFilter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Filter";
			this.groupBox1.ResumeLayout(false);
			this.tabFiltre.ResumeLayout(false);
			this.tabFilterStudent.ResumeLayout(false);
			this.tabFilterStlpec.ResumeLayout(false);
			this.tabFilterStlpec.PerformLayout();
			this.groupDatum.ResumeLayout(false);
			this.groupDatum.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Button btnZrusitFilter;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioFilterTypFarebne;
		private System.Windows.Forms.RadioButton radioFilterTypFiltruj;
		/// <summary>
		/// The main form that supplies the current view table, the current grid, the data manager
		/// and the user rights.
		/// </summary>
		private MainForm m_Form;
		private System.Windows.Forms.ComboBox comboFiltrovanyStlpec;
		private System.Windows.Forms.TextBox textFiltrovanaHodnota;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabControl tabFiltre;
		private System.Windows.Forms.TabPage tabFilterStudent;
		private System.Windows.Forms.TabPage tabFilterStlpec;
		private System.Windows.Forms.RadioButton radioStudentDatumVsetci;
		private System.Windows.Forms.RadioButton radioStudentDatumVyber;
		private Janus.Windows.CalendarCombo.CalendarCombo comboStudentDatum;
		private System.Windows.Forms.RadioButton radioStudentDatumVyberNie;
		private System.Windows.Forms.CheckBox checkZapamatatNastavenie;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.GroupBox groupDatum;
		private System.Windows.Forms.CheckBox checkDnes;


		/// <summary>
		/// Keyed by table name: m_CurrentViewTable when storing and loading, and
		/// DataTable.TableName in isRowFiltered, so the two names must agree for a filter to take
		/// effect.
		/// </summary>
		private static System.Collections.Hashtable filterPodmienkyPreTabulku = new Hashtable();

		/// <summary>
		/// One table's filter: an ordered list of conditions plus the display type.
		/// </summary>
		public class filterPodmienky
		{
			private bool m_aktivne;
			/// <summary>
			/// True only when the set's own flag is set and at least one condition has m_aktivna;
			/// an empty list gives false. The setter changes only the set's flag.
			/// </summary>
			public bool Aktivne
			{
				get
				{
					if (!m_aktivne)
					{
						return false;
					}

					for (int i1 = 0; i1 < podmienky.Count; i1++)
					{
						if (((filterPodmienka) podmienky[i1]).m_aktivna)
						{
							return true;
						}
					}

					return false;
				}
				set
				{
					m_aktivne = value;
				}
			}

			public FilterTyp Typ
			{
				get
				{
					return m_filterTyp;
				}
				set
				{
					m_filterTyp = value;
				}
			}

			private string m_tabulka;

			private FilterTyp m_filterTyp = FilterTyp.filtrovat;

			/// <summary>
			/// Holds at most one entry per exact runtime type; PridajPodmienku keeps this rule.
			/// </summary>
			private ArrayList podmienky = new ArrayList();

			public filterPodmienky(string tabulka)
			{
				m_tabulka = tabulka;
			}


			/// <summary>
			/// Replaces a condition of the same exact type in place, or else appends it. For
			/// example, adding a second filterPodmienkaStudent replaces the first, and Count stays
			/// the same.
			/// </summary>
			public void PridajPodmienku(filterPodmienka fp)
			{
				for (int i1 = 0; i1 < podmienky.Count; i1++)
				{
					if (podmienky[i1].GetType() == fp.GetType())
					{
						podmienky[i1] = fp;
						return;
					}
				}

				podmienky.Add(fp);
			}

			/// <summary>
			/// Matches the exact type with ==, not subclasses, and returns null when no condition
			/// of that type is present.
			/// </summary>
			public filterPodmienka PodmienkaPodlaTypu(Type typ)
			{
				for (int i1 = 0; i1 < podmienky.Count; i1++)
				{
					if (podmienky[i1].GetType() == typ)
				{
					return (filterPodmienka) podmienky[i1];
				}
			}

				return null;
			}

			/// <summary>
			/// ANDs the conditions in list order and stops at the first failure; an empty list
			/// passes every row. m_aktivna is not checked here, but a column condition with an
			/// empty column and a student condition set to hocikedy both pass on their own.
			/// </summary>
			public bool FilterPlati(MainForm m_Form, DataRow dr)
			{
				for (int i1 = 0; i1 < podmienky.Count; i1++)
				{
					if (!((filterPodmienka) podmienky[i1]).FilterPlati(m_Form, dr))
					{
						return false;
					}
				}

				return true;
			}

			/// <summary>
			/// Works in both directions, depending on storing. Storing writes the set's flag as the
			/// attribute "aktivne" and one child element per condition, each with its own "aktivna"
			/// attribute.
			/// </summary>
			public void Serializuj(XmlDocument doc, XmlNode xml, bool storing)
			{
				if (storing)
				{
					XmlNode tAktivne = xml.Attributes["aktivne"];
					if (tAktivne == null)
					{
						tAktivne = XMLTools.AddAttribute(doc, xml, "aktivne", "");
					}
					tAktivne.Value = m_aktivne ? "true" : "false";

					for (int i1 = 0; i1 < podmienky.Count; i1++)
					{
						filterPodmienka fp = (filterPodmienka) podmienky[i1];

						// For a nested type, ToString gives "namespace.outer+inner". Cutting after
						// the last '+' leaves, for example, "filterPodmienkaStlpec", which is the
						// element name the loading branch looks for.
						string cista_trieda = fp.GetType().ToString();

						int pomocna = cista_trieda.LastIndexOf('+');
						if (pomocna >= 0)
						{
							cista_trieda = cista_trieda.Substring(pomocna + 1);
						}

						// An existing child with that name is reused, so storing twice into the
						// same node overwrites it instead of adding duplicates.
						XmlNode fpX = XMLTools.GetSubNode(xml, cista_trieda);
						if (fpX == null)
						{
							fpX = XMLTools.AddSubNode(doc, xml, cista_trieda);
						}
						XmlNode fpXaktivna = fpX.Attributes["aktivna"];
						if (fpXaktivna == null)
						{
							fpXaktivna = XMLTools.AddAttribute(doc, fpX, "aktivna", "");
						}
						fpXaktivna.Value = fp.m_aktivna ? "true" : "false";

						fp.Serializuj(doc, fpX, storing);
					}
				}
				else
				{
					// If the attribute is missing, the current flag is kept.
					XmlNode tAktivne = xml.Attributes["aktivne"];
					if (tAktivne != null)
					{
						m_aktivne = tAktivne.Value == "true";
					}

					// Children with any other name are skipped. A condition of the matching type
					// that is already in the list is updated in place; otherwise a new one is
					// created and added through PridajPodmienku.
					for (XmlNode fpX = xml.FirstChild; fpX != null; fpX = fpX.NextSibling)
					{
						Type typ = null;

						if (fpX.Name == "filterPodmienkaStlpec")
						{
							typ = typeof(filterPodmienkaStlpec);
						}
						else if (fpX.Name == "filterPodmienkaStudent")
						{
							typ = typeof(filterPodmienkaStudent);
						}

						if (typ != null)
						{
							filterPodmienka fp = PodmienkaPodlaTypu(typ);
							if (fp == null)
							{
								if (typ == typeof(filterPodmienkaStlpec))
								{
									fp = new filterPodmienkaStlpec();
								}
								else if (typ == typeof(filterPodmienkaStudent))
								{
									fp = new filterPodmienkaStudent();
								}
							}

							if (fp != null)
							{
								// The flag is read before the subclass loads its fields. Both
								// subclass loaders assign their fields directly rather than
								// through the setters, so m_aktivna is not recomputed afterwards.
								XmlNode tmpXmlNode = fpX.Attributes["aktivna"];
								if (tmpXmlNode != null)
								{
									fp.m_aktivna = tmpXmlNode.Value == "true";
								}

									fp.Serializuj(doc, fpX, storing);
									PridajPodmienku(fp);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Saved as the text "farebne" or "filtrovat" in the "typ" attribute, not as these numbers.
		/// </summary>
		public enum FilterTyp
		{
			farebne = 1,
			filtrovat = 2
		}



		/// <summary>
		/// m_aktivna feeds filterPodmienky.Aktivne; each subclass supplies the row test and its own
		/// XML attributes.
		/// </summary>
		public abstract class filterPodmienka
		{
			public bool m_aktivna;

			public abstract bool FilterPlati(MainForm m_Form, DataRow dr);
			public abstract void Serializuj(XmlDocument doc, XmlNode xml, bool storing);
		}

		/// <summary>
		/// Passes rows whose value in one named column, as a string, equals a given text.
		/// </summary>
		public class filterPodmienkaStlpec : filterPodmienka
		{
			private string m_stlpec;

			private string m_hodnota;

			public string Stlpec
			{
				get
				{
					return m_stlpec;
				}
				set
				{
					m_stlpec = value;

					// Only the column name decides whether the condition is active; Hodnota has no
					// effect on it.
					m_aktivna = (m_stlpec != null && m_stlpec != "");
				}
			}

			public string Hodnota
			{
				get
				{
					return m_hodnota;
				}
				set
				{
					m_hodnota = value;
				}
			}

			/// <summary>
			/// The comparison is exact and case-sensitive on ToString(). A DBNull cell gives "", so
			/// it matches only an empty Hodnota. A column name the row's table lacks makes the
			/// DataRow indexer throw.
			/// </summary>
			public override bool FilterPlati(MainForm m_Form, DataRow dr)
			{
				if (m_stlpec == null || m_stlpec == "")
				{
					return true;
				}

				if (dr[m_stlpec].ToString() != m_hodnota)
				{
					return false;
				}

				return true;
			}

			public override void Serializuj(XmlDocument doc, XmlNode xml, bool storing)
			{
				// Uses the attributes "stlpec" and "hodnota". Storing creates them when missing;
				// loading keeps the current field when an attribute is absent.
				XmlNode iStlpec = xml.Attributes["stlpec"];
				XmlNode iHodnota = xml.Attributes["hodnota"];

				if (storing)
				{
					if (iStlpec == null)
					{
						iStlpec = XMLTools.AddAttribute(doc, xml, "stlpec", "");
					}
					iStlpec.Value = m_stlpec;

					if (iHodnota == null)
					{
						iHodnota = XMLTools.AddAttribute(doc, xml, "hodnota", "");
					}
					iHodnota.Value = m_hodnota;
				}
				else
				{
					if (iStlpec != null) 
					{
						m_stlpec = iStlpec.Value;
					}
					if (iHodnota != null) 
					{
						m_hodnota = iHodnota.Value;
					}
				}
			}
		}

		/// <summary>
		/// Passes student or teacher rows by a check made on one chosen day.
		/// </summary>
		public class filterPodmienkaStudent : filterPodmienka
		{
			public enum FilterStudentDatumFiltrovatTyp
			{
				hocikedy = 1,
				vybranyDenAno = 2,
				vybranyDenNie = 3
			}


			private FilterStudentDatumFiltrovatTyp filterStudentDatumTyp
				= FilterStudentDatumFiltrovatTyp.hocikedy;

			/// <summary>
			/// Keeps m_aktivna in step with the type: any value other than hocikedy makes the
			/// condition active.
			/// </summary>
			public FilterStudentDatumFiltrovatTyp FilterStudentDatumTyp
			{
				get
				{
					return filterStudentDatumTyp;
				}
				set
				{
					filterStudentDatumTyp = value;
					m_aktivna = filterStudentDatumTyp != FilterStudentDatumFiltrovatTyp.hocikedy;
				}
			}

			public DateTime m_filterStudentDatum = DateTime.Now.Date;
			public bool m_datumDnes;

			/// <summary>
			/// When m_datumDnes is set, the getter returns today's date on each read, so a saved
			/// "today" filter follows the calendar. The setter keeps only the date part, for
			/// example 16:30 becomes 00:00.
			/// </summary>
			public DateTime datum
			{
				get
				{
					if (m_datumDnes)
					{
						return DateTime.Now.Date;
					}

					return m_filterStudentDatum;
				}
				set
				{
					m_filterStudentDatum = value.Date;
				}
			}

			/// <summary>
			/// hocikedy passes every row. For student rows the main form's check runs with datum as
			/// both range ends; vybranyDenAno passes when that check returns false, and
			/// vybranyDenNie when it returns true. Teacher rows follow the same scheme through
			/// FiltrujUcitela, and rows of any other type fail. The final return true covers a type
			/// value outside the three names.
			/// </summary>
			public override bool FilterPlati(MainForm m_Form, DataRow dr)
			{
				if (filterStudentDatumTyp == FilterStudentDatumFiltrovatTyp.hocikedy)
				{
					return true;
				}

				if (dr is MainDataSet.StudentRow)
				{
					bool bolPritomnyVybranyDen = m_Form.FiltrujOdidenehoZiaka
						((MainDataSet.StudentRow) dr,
						datum, datum, null, PrerusenieParameter.ZOZNAM_ZIAKOV);

					if (filterStudentDatumTyp == FilterStudentDatumFiltrovatTyp.vybranyDenAno)
					{
						return bolPritomnyVybranyDen ? false : true;
					}
					else if (filterStudentDatumTyp == FilterStudentDatumFiltrovatTyp.vybranyDenNie)
					{
						return bolPritomnyVybranyDen ? true : false;
					}
				}
				else if (dr is MainDataSet.UcitelRow)
				{
					bool bolPritomnyVybranyDen =  m_Form.FiltrujUcitela
						((MainDataSet.UcitelRow) dr, datum);

					if (filterStudentDatumTyp == FilterStudentDatumFiltrovatTyp.vybranyDenAno)
					{
						return bolPritomnyVybranyDen ? false : true;
					}
					else if (filterStudentDatumTyp == FilterStudentDatumFiltrovatTyp.vybranyDenNie)
					{
						return bolPritomnyVybranyDen ? true : false;
					}
				}
				else
				{
					return false;
				}

				return true;
			}

			public override void Serializuj(XmlDocument doc, XmlNode xml, bool storing)
			{
				// Uses the attributes "datumTyp" (the enum as an int), "datumDnes" and "datum".
				XmlNode iFilterStudentDatumTyp = xml.Attributes["datumTyp"];
				XmlNode iFilterStudentDatum = xml.Attributes["datum"];
				XmlNode iFilterStudentDatumDnes = xml.Attributes["datumDnes"];

				if (storing)
				{
					if (iFilterStudentDatumTyp == null)
					{
						iFilterStudentDatumTyp = XMLTools.AddAttribute(doc, 
							xml, "datumTyp", "");
					}
					iFilterStudentDatumTyp.Value = ((int) filterStudentDatumTyp).ToString();

					if (iFilterStudentDatumDnes == null)
					{
						iFilterStudentDatumDnes = XMLTools.AddAttribute(doc,
							xml, "datumDnes", "");
					}
					iFilterStudentDatumDnes.Value = m_datumDnes ? "true" : "false";

					if (iFilterStudentDatum == null)
					{
						iFilterStudentDatum = XMLTools.AddAttribute(doc, 
							xml, "datum", "");
					}
					// Written through the datum getter, so with m_datumDnes set the stored date is
					// the day of saving; on load, m_datumDnes again takes over.
					iFilterStudentDatum.Value = DataProp.GetDatumPropertyValue(datum, "datum_db10");
				}
				else
				{
					if (iFilterStudentDatumTyp != null) 
					{
						// hocikedy is the fallback when parsing fails. The cast accepts any
						// integer, so an out-of-range number gives a type that matches none of the
						// three names.
						filterStudentDatumTyp =
							(FilterStudentDatumFiltrovatTyp) Tools.StrToInt(iFilterStudentDatumTyp.Value, (int) FilterStudentDatumFiltrovatTyp.hocikedy);
					}
					if (iFilterStudentDatumDnes != null) 
					{
						m_datumDnes = (iFilterStudentDatumDnes.Value == "true");
					}
					if (iFilterStudentDatum != null) 
					{
						datum = Tools.ParseDateTime(iFilterStudentDatum.Value);
					}
				}
			}
		}

		/// <summary>
		/// Loads the saved XML for one table into the shared Hashtable. An existing set for the
		/// table is reused, so conditions already in it are updated rather than replaced. Any
		/// exception is written to the run log and not rethrown.
		/// </summary>
		public static void NacitajFilterPodmienky(MainForm m_Form, string tabulka)
		{
			string s = m_Form.m_DataManag.GetDBSetting("fp:" + tabulka, true);

			if (s != null && s != "")
			{
				XmlDocument doc = new XmlDocument();

				try
				{
					XmlNode fp = doc.ReadNode(new XmlTextReader(new System.IO.StringReader(s)));

					// Only a root element named "fp" is used; any other root is ignored.
					if (fp.Name == "fp")
					{
						if (filterPodmienkyPreTabulku == null)
						{
							filterPodmienkyPreTabulku = new Hashtable();
						}

						filterPodmienky fpp = (filterPodmienky) filterPodmienkyPreTabulku[tabulka];
						if (fpp == null)
						{
							fpp = new filterPodmienky(tabulka);
							filterPodmienkyPreTabulku.Add(tabulka, fpp);
						}

						XmlNode tTyp = fp.Attributes["typ"];
						// A missing or unknown "typ" value leaves Typ as it was, which is
						// filtrovat for a new set.
						if (tTyp != null)
						{
							if (tTyp.Value == "farebne")
							{
								fpp.Typ = FilterTyp.farebne;
							}
							else if (tTyp.Value == "filtrovat")
							{
								fpp.Typ = FilterTyp.filtrovat;
							}
						}

						fpp.Serializuj(doc, fp, false);
					}
				}
				catch (Exception ex)
				{
					Tools.EvidujRunLog(ex.ToString());
				}
			} 
			else if (tabulka == "Ucitel")
			{
				if (filterPodmienkyPreTabulku == null)
				{
					filterPodmienkyPreTabulku = new Hashtable();
				}

				filterPodmienky fpp = (filterPodmienky) filterPodmienkyPreTabulku[tabulka];
				if (fpp == null)
				{
					fpp = new filterPodmienky(tabulka);
					filterPodmienkyPreTabulku.Add(tabulka, fpp);
				}

				filterPodmienkaStudent podm = (filterPodmienkaStudent) fpp.PodmienkaPodlaTypu(typeof(filterPodmienkaStudent));
				if (podm == null)
				{
					podm = new filterPodmienkaStudent();
				}
				// The FilterStudentDatumTyp setter two lines down sets m_aktivna to true again
				// anyway.
				podm.m_aktivna = true;
				podm.m_datumDnes = true;
				podm.FilterStudentDatumTyp = filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.vybranyDenAno;
				fpp.Typ = FilterTyp.filtrovat;
				fpp.PridajPodmienku(podm);
				fpp.Aktivne = true;
			}
		}

		/// <summary>
		/// Does nothing unless "remember" is checked. A table with no set is saved as an empty
		/// string, which NacitajFilterPodmienky treats as no setting.
		/// </summary>
		private void UlozFilterPodmienky()
		{
			if (checkZapamatatNastavenie.Checked)
			{
				string s = "";
				if (filterPodmienkyPreTabulku != null &&
					filterPodmienkyPreTabulku.ContainsKey(m_Form.m_CurrentViewTable))
				{
					filterPodmienky fpp = (filterPodmienky) filterPodmienkyPreTabulku[m_Form.m_CurrentViewTable];
					
					XmlDocument doc = new XmlDocument();
					// A fresh document is built each time, so the "typ" attribute and all child
					// nodes are newly created.
					XmlNode fp = XMLTools.AddSubNode(doc, doc, "fp");
					if (fp.Attributes["typ"] == null)
					{
						XMLTools.AddAttribute(doc, fp, "typ", "");
					}
					if (fpp.Typ == FilterTyp.farebne)
					{
						fp.Attributes["typ"].Value = "farebne";
					}
					else if (fpp.Typ == FilterTyp.filtrovat)
					{
						fp.Attributes["typ"].Value = "filtrovat";
					}
					fpp.Serializuj(doc, fp, true);
					
					s = XMLTools.XmlDocument2String(doc, Formatting.None);
				}

				m_Form.m_DataManag.SetDBSetting("fp:" + m_Form.m_CurrentViewTable, s, true, true);
			}
		}

		/// <summary>
		/// Returns true when the row passes. It also returns true when there is no Hashtable, no
		/// set for the row's table, or an inactive set. Non-record rows, such as group rows, and
		/// rows with no data view return false.
		/// </summary>
		public static bool isRowFiltered(MainForm m_Form, GridEXRow ger)
		{
			if (filterPodmienkyPreTabulku == null)
			{
				return true;
			}

			if (ger.RowType != RowType.Record)
			{
				return false;
			}

			DataRowView drv = (DataRowView) ger.DataRow;
			if (drv == null)
			{
				return false;
			}

			
			DataRow dr = drv.Row;

			filterPodmienky fpp = (filterPodmienky) filterPodmienkyPreTabulku[dr.Table.TableName];

			if (fpp == null || !fpp.Aktivne)
			{
				return true;
			}
			
			bool filtruj = true;

			if (!fpp.FilterPlati(m_Form, dr))
			{
				filtruj = false;
			}
			
			return filtruj;
		}

		/// <summary>
		/// Returns null when the table has never had a filter.
		/// </summary>
		public static filterPodmienky GetFilterPodmienky(string tabulka)
		{
			if (filterPodmienkyPreTabulku == null) 
			{
				return null;
			}

			return (filterPodmienky) filterPodmienkyPreTabulku[tabulka];
		}

		/// <summary>
		/// The date box and "today" checkbox are enabled only for the two specific-day radios; the
		/// calendar can be edited only when "today" is also unchecked.
		/// </summary>
		private void FixEnabledControls()
		{
			groupDatum.Enabled = radioStudentDatumVyber.Checked || radioStudentDatumVyberNie.Checked;
			checkDnes.Enabled = radioStudentDatumVyber.Checked || radioStudentDatumVyberNie.Checked;
			comboStudentDatum.Enabled = checkDnes.Enabled && !checkDnes.Checked;
		}

		/// <summary>
		/// Clears only the set's flag and keeps its conditions, so reopening the dialog shows them
		/// again. The inactive state is then saved if "remember" is checked, and the form closes
		/// with OK, like the OK button.
		/// </summary>
		private void btnZrusitFilter_Click(object sender, System.EventArgs e)
		{
			if (filterPodmienkyPreTabulku != null &&
				filterPodmienkyPreTabulku.ContainsKey(m_Form.m_CurrentViewTable))
			{
				((filterPodmienky) filterPodmienkyPreTabulku[m_Form.m_CurrentViewTable]).Aktivne = false;
			}

			UlozFilterPodmienky();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A new set replaces the stored one, so a condition is kept only if its tab page is
			// currently in the tab control.
			filterPodmienky fpp = new filterPodmienky(m_Form.m_CurrentViewTable);

			if (radioFilterTypFarebne.Checked)
			{
				fpp.Typ = FilterTyp.farebne;
			}
			else if (radioFilterTypFiltruj.Checked)
			{
				fpp.Typ = FilterTyp.filtrovat;
			}

			if (tabFiltre.TabPages.Contains(tabFilterStlpec))
			{
				filterPodmienkaStlpec podm = new filterPodmienkaStlpec();
				podm.Stlpec = comboFiltrovanyStlpec.Text;
				podm.Hodnota = textFiltrovanaHodnota.Text;
				

				fpp.PridajPodmienku(podm);
			}

			if (tabFiltre.TabPages.Contains(tabFilterStudent))
			{
				filterPodmienkaStudent podm = new filterPodmienkaStudent();
				
				if (radioStudentDatumVsetci.Checked)
				{
					podm.FilterStudentDatumTyp = filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.hocikedy;
				}
				else if (radioStudentDatumVyber.Checked)
				{
					podm.FilterStudentDatumTyp = filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.vybranyDenAno;
				}
				else if (radioStudentDatumVyberNie.Checked)
				{
					podm.FilterStudentDatumTyp = filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.vybranyDenNie;
				}

				// The date is copied only for the specific-day types; with hocikedy the condition
				// keeps its default of today.
				if (podm.FilterStudentDatumTyp != filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.hocikedy)
				{
					podm.datum = comboStudentDatum.Value;
				}
				
				podm.m_datumDnes = checkDnes.Checked;

				fpp.PridajPodmienku(podm);
			}

			// Setting the flag alone does not make the set active; Aktivne also needs at least one
			// condition with m_aktivna, for example a non-empty column or a type other than
			// hocikedy.
			fpp.Aktivne = true;

			filterPodmienkyPreTabulku[m_Form.m_CurrentViewTable] = fpp;
			
			UlozFilterPodmienky();
			
			DialogResult = DialogResult.OK;
			Close();
		}

		private void radioStudentDatum_CheckedChanged(object sender, System.EventArgs e)
		{
			FixEnabledControls();
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1393);
		}

		/// <summary>
		/// Unchecks itself when the registration check fails, or when the user lacks the ALL basic
		/// right (in that case a notice is shown). Unchecking raises this handler again, but it
		/// does nothing when unchecked.
		/// </summary>
		private void checkZapamatatNastavenie_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkZapamatatNastavenie.Checked)
			{
				if (!m_Form.CheckRegistration2011(this))
				{
					checkZapamatatNastavenie.Checked = false;
					return;
				}

				if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
				{
					evberaMessageBox.Show(this, 
						"Zapamätať voľbu filtra pre nasledovné spustenia evbeRaAgendy " +
						"môže iba administrátor.", 
						"evbeRa Agenda - Oznam", 
						MessageBoxButtons.OK);
					checkZapamatatNastavenie.Checked = false;
				}
			}
		}

		/// <summary>
		/// Checking puts today into the calendar, which FixEnabledControls has just disabled.
		/// Unchecking leaves that date in place until the user changes it.
		/// </summary>
		private void checkDnes_CheckedChanged(object sender, System.EventArgs e)
		{
			FixEnabledControls();

			if (checkDnes.Checked)
			{
				comboStudentDatum.Value = DateTime.Now.Date;
			}
		}
	}
}

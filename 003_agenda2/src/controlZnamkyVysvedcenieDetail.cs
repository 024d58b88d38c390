/*
 * Toolbar strip for the grades view that filters the grid and launches actions on it, working
 * entirely through the owning MainForm and its grades grid m_ZnamkyDG. Most of its controls start
 * hidden, and FillComboTriedaOdbor and UpdateButtonsVisibility show them for the current class and
 * view. Each handler either refills the grid with FillDataGrid or reloads it with ShowZnamky,
 * keeping the selected class and view index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	public class controlZnamkyVysvedcenieDetail : System.Windows.Forms.UserControl
	{
		#region Variables

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.Label labelTypProspechu;
		public System.Windows.Forms.CheckBox checkVysvedcenieOpacneUvadzat;
		public System.Windows.Forms.ComboBox comboVysvedcenieDetail;
		public System.Windows.Forms.Button btnZnamkyNastavitPredmety;
		public System.Windows.Forms.Button btnGenerujVysvedcenia;
		public System.Windows.Forms.ComboBox comboTriedaOdbor;
		public System.Windows.Forms.Button btnPridajZnamkyUdalost;
		public System.Windows.Forms.CheckBox checkVysvedcenieUpozornenia;
		public System.Windows.Forms.Label labelPoslednySync;
		/// <summary>
		/// Owning form, through which every method reaches the data set, the grid, user rights and
		/// the tooltip.
		/// </summary>
		private MainForm m_Form;
		#endregion
		
		public controlZnamkyVysvedcenieDetail(MainForm aForm)
		{
			// Assigned before anything else because the tooltip calls below go through m_Form.
			m_Form = aForm;
			InitializeComponent();

			// Handlers are attached after InitializeComponent because the controls only exist from
			// that point.
			checkVysvedcenieOpacneUvadzat.CheckedChanged += new EventHandler(checkVysvedcenieOpacneUvadzat_CheckedChanged);
			checkVysvedcenieUpozornenia.CheckedChanged += new EventHandler(checkVysvedcenieUpozornenia_CheckedChanged);
			comboVysvedcenieDetail.SelectedIndexChanged += new EventHandler(comboVysvedcenieDetail_SelectedIndexChanged);
			btnZnamkyNastavitPredmety.Click += new EventHandler(btnZnamkyNastavitPredmety_Click);
			btnGenerujVysvedcenia.Click += new EventHandler(btnGenerujVysvedcenia_Click);
			comboTriedaOdbor.SelectedIndexChanged += new System.EventHandler(comboTriedaOdbor_SelectedIndexChanged);
			btnPridajZnamkyUdalost.Click += new EventHandler(btnPridajZnamkyUdalost_Click);

			m_Form.mainTooltip.SetToolTip(comboTriedaOdbor, "Odbor v rámci triedy");
			m_Form.mainTooltip.SetToolTip(comboVysvedcenieDetail, "Sprehľadnite si zadávanie údajov týmto výberom");
			m_Form.mainTooltip.SetToolTip(checkVysvedcenieOpacneUvadzat, "Vidieť známky za oba polroky naraz");
			m_Form.mainTooltip.SetToolTip(checkVysvedcenieUpozornenia, "Zapnúť výrazné upozornenia na nezadané údaje");
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.labelTypProspechu = new System.Windows.Forms.Label();
			this.checkVysvedcenieOpacneUvadzat = new System.Windows.Forms.CheckBox();
			this.comboVysvedcenieDetail = new System.Windows.Forms.ComboBox();
			this.btnZnamkyNastavitPredmety = new System.Windows.Forms.Button();
			this.btnGenerujVysvedcenia = new System.Windows.Forms.Button();
			this.comboTriedaOdbor = new System.Windows.Forms.ComboBox();
			this.btnPridajZnamkyUdalost = new System.Windows.Forms.Button();
			this.checkVysvedcenieUpozornenia = new System.Windows.Forms.CheckBox();
			this.labelPoslednySync = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelTypProspechu
			// 
			this.labelTypProspechu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelTypProspechu.ForeColor = System.Drawing.Color.Gray;
			this.labelTypProspechu.Location = new System.Drawing.Point(0, 24);
			this.labelTypProspechu.Name = "labelTypProspechu";
			this.labelTypProspechu.Size = new System.Drawing.Size(880, 16);
			this.labelTypProspechu.TabIndex = 0;
			this.labelTypProspechu.Text = "Typ prospechu";
			this.labelTypProspechu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkVysvedcenieOpacneUvadzat
			// 
			this.checkVysvedcenieOpacneUvadzat.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkVysvedcenieOpacneUvadzat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.checkVysvedcenieOpacneUvadzat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.checkVysvedcenieOpacneUvadzat.Location = new System.Drawing.Point(712, 0);
			this.checkVysvedcenieOpacneUvadzat.Name = "checkVysvedcenieOpacneUvadzat";
			this.checkVysvedcenieOpacneUvadzat.Size = new System.Drawing.Size(75, 22);
			this.checkVysvedcenieOpacneUvadzat.TabIndex = 67;
			this.checkVysvedcenieOpacneUvadzat.Text = "Oba polroky";
			this.checkVysvedcenieOpacneUvadzat.Visible = false;
			// 
			// comboVysvedcenieDetail
			// 
			this.comboVysvedcenieDetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVysvedcenieDetail.DropDownWidth = 200;
			this.comboVysvedcenieDetail.Location = new System.Drawing.Point(632, 0);
			this.comboVysvedcenieDetail.MaxDropDownItems = 30;
			this.comboVysvedcenieDetail.Name = "comboVysvedcenieDetail";
			this.comboVysvedcenieDetail.Size = new System.Drawing.Size(70, 21);
			this.comboVysvedcenieDetail.TabIndex = 68;
			this.comboVysvedcenieDetail.Visible = false;
			// 
			// btnZnamkyNastavitPredmety
			// 
			this.btnZnamkyNastavitPredmety.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnZnamkyNastavitPredmety.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnZnamkyNastavitPredmety.Location = new System.Drawing.Point(328, 0);
			this.btnZnamkyNastavitPredmety.Name = "btnZnamkyNastavitPredmety";
			this.btnZnamkyNastavitPredmety.Size = new System.Drawing.Size(139, 23);
			this.btnZnamkyNastavitPredmety.TabIndex = 69;
			this.btnZnamkyNastavitPredmety.Text = "Nastaviť predmety";
			// 
			// btnGenerujVysvedcenia
			// 
			this.btnGenerujVysvedcenia.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnGenerujVysvedcenia.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGenerujVysvedcenia.Location = new System.Drawing.Point(480, 0);
			this.btnGenerujVysvedcenia.Name = "btnGenerujVysvedcenia";
			this.btnGenerujVysvedcenia.Size = new System.Drawing.Size(139, 23);
			this.btnGenerujVysvedcenia.TabIndex = 70;
			this.btnGenerujVysvedcenia.Text = "Generovať vysvedčenia";
			this.btnGenerujVysvedcenia.Visible = false;
			// 
			// comboTriedaOdbor
			// 
			this.comboTriedaOdbor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTriedaOdbor.Location = new System.Drawing.Point(0, 0);
			this.comboTriedaOdbor.MaxDropDownItems = 30;
			this.comboTriedaOdbor.Name = "comboTriedaOdbor";
			this.comboTriedaOdbor.Size = new System.Drawing.Size(315, 21);
			this.comboTriedaOdbor.TabIndex = 71;
			this.comboTriedaOdbor.Visible = false;
			// 
			// btnPridajZnamkyUdalost
			// 
			this.btnPridajZnamkyUdalost.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnPridajZnamkyUdalost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPridajZnamkyUdalost.Location = new System.Drawing.Point(480, 0);
			this.btnPridajZnamkyUdalost.Name = "btnPridajZnamkyUdalost";
			this.btnPridajZnamkyUdalost.Size = new System.Drawing.Size(139, 23);
			this.btnPridajZnamkyUdalost.TabIndex = 72;
			this.btnPridajZnamkyUdalost.Text = "Pridaj písomku/skúšanie";
			this.btnPridajZnamkyUdalost.Visible = false;
			// 
			// checkVysvedcenieUpozornenia
			// 
			this.checkVysvedcenieUpozornenia.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkVysvedcenieUpozornenia.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.checkVysvedcenieUpozornenia.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.checkVysvedcenieUpozornenia.Location = new System.Drawing.Point(792, 0);
			this.checkVysvedcenieUpozornenia.Name = "checkVysvedcenieUpozornenia";
			this.checkVysvedcenieUpozornenia.Size = new System.Drawing.Size(80, 22);
			this.checkVysvedcenieUpozornenia.TabIndex = 73;
			this.checkVysvedcenieUpozornenia.Text = "Upozornenia";
			this.checkVysvedcenieUpozornenia.Visible = false;
			// 
			// labelPoslednySync
			// 
			this.labelPoslednySync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPoslednySync.BackColor = System.Drawing.Color.Transparent;
			this.labelPoslednySync.ForeColor = System.Drawing.Color.Black;
			this.labelPoslednySync.Location = new System.Drawing.Point(512, 24);
			this.labelPoslednySync.Name = "labelPoslednySync";
			this.labelPoslednySync.Size = new System.Drawing.Size(360, 16);
			this.labelPoslednySync.TabIndex = 74;
			this.labelPoslednySync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// controlZnamkyVysvedcenieDetail
			// 
			this.Controls.Add(this.labelPoslednySync);
			this.Controls.Add(this.checkVysvedcenieUpozornenia);
			this.Controls.Add(this.btnPridajZnamkyUdalost);
			this.Controls.Add(this.comboTriedaOdbor);
			this.Controls.Add(this.btnGenerujVysvedcenia);
			this.Controls.Add(this.btnZnamkyNastavitPredmety);
			this.Controls.Add(this.comboVysvedcenieDetail);
			this.Controls.Add(this.checkVysvedcenieOpacneUvadzat);
			this.Controls.Add(this.labelTypProspechu);
			this.Name = "controlZnamkyVysvedcenieDetail";
			this.Size = new System.Drawing.Size(880, 40);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the label as "Typ prospechu: " plus the short name and description; a null tp
		/// leaves the label empty. A short name containing "do 2008" while the current year is 2008
		/// or later turns the label orange-red and adds a warning.
		/// </summary>
		public void SetTypProspechu(TypProspechu tp, bool visible)
		{
			string tpLong = "";
			if ( tp != null ) 
			{
				tpLong = "Typ prospechu: "+tp.Skratka+" "+tp.Popis;
				if ( (tp.Skratka.IndexOf("do 2008") >= 0) && (m_Form.m_CurrentYear >= 2008) )
				{
					labelTypProspechu.ForeColor = Color.OrangeRed;
					tpLong += " - používa sa starý typ prospechu";
				}
				else 
				{
					labelTypProspechu.ForeColor = Color.Gray;
				}
			}

			labelTypProspechu.Text = tpLong;
			// ResizeNow runs only when visibility actually flips. Calling with visible=true on a
			// label that is already visible just updates the text.
			if ( labelTypProspechu.Visible != visible ) 
			{
				labelTypProspechu.Visible = visible;
				m_Form.HAO.ResizeNow();
			}
		}

		private void comboVysvedcenieDetail_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A positive m_DoFillDataGrid_Counter suppresses the refill, so the grid is rebuilt
			// only when the counter is zero or below.
			if ( m_Form.HT.m_DoFillDataGrid_Counter <= 0 ) 
			{
				m_Form.m_ZnamkyDG.FillDataGrid();
			}
		}

		private void checkVysvedcenieOpacneUvadzat_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( checkVysvedcenieOpacneUvadzat.Checked ) 
			{
				// If the registration check fails, setting Checked to false raises CheckedChanged
				// again. That nested call restores the default colour and refills the grid, so
				// this call just returns.
				if ( ! m_Form.CheckRegistration2008(m_Form) ) 
				{
					checkVysvedcenieOpacneUvadzat.Checked = false;
					return;
				}
				checkVysvedcenieOpacneUvadzat.BackColor = Color.LightGoldenrodYellow;
			}
			else 
			{
				checkVysvedcenieOpacneUvadzat.BackColor = Color.FromArgb(233, 238, 252);
			}
			// The grid is rebuilt only while the grades view is the one shown.
			if ( m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY ) 
			{
				m_Form.m_ZnamkyDG.FillDataGrid();
			}
		}

		private void checkVysvedcenieUpozornenia_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( checkVysvedcenieUpozornenia.Checked ) 
			{
				// Same pattern as the toggle above, but gated by CheckRegistration2010.
				if ( ! m_Form.CheckRegistration2010(m_Form) ) 
				{
					checkVysvedcenieUpozornenia.Checked = false;
					return;
				}
				checkVysvedcenieUpozornenia.BackColor = Color.LightGoldenrodYellow;
			}
			else 
			{
				checkVysvedcenieUpozornenia.BackColor = Color.FromArgb(233, 238, 252);
			}
			if ( m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY ) 
			{
				m_Form.m_ZnamkyDG.FillDataGrid();
			}
		}

		private void btnZnamkyNastavitPredmety_Click(object sender, System.EventArgs e)
		{
			int triedaID, pohladIndex;
			pohladIndex = -1;
			// Any exception while reading the selected class or view index cancels silently, and
			// -1 means no class is selected.
			try
			{
				triedaID = m_Form.GetSelectedTrieda();
				if ( triedaID == -1 ) return;
				pohladIndex = m_Form.MC.comboPohlady.SelectedIndex;
			}
			catch
			{
				return;
			}
			// Editing needs either the general VSETKY_ZNAMKY right or write access to this class's
			// grades.
			if ( ! (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY) || UserRights.IsWrite(m_Form.m_UserRights.GetRightZnamkyTrieda(triedaID))) )
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			MainTools.Tools.EvidujRunLog("NastavitPredmety: "+triedaID+","+pohladIndex);
			TriedaPredmety tp = new TriedaPredmety(m_Form);
			// The grid is reloaded with the same class and view index only when the editor closes
			// with OK.
			tp.Edit(m_Form,triedaID,m_Form.m_ZnamkyDG.TriedaCiSkupina,true,null);
			if ( tp.DialogResult == DialogResult.OK ) 
			{
				m_Form.ShowZnamky(triedaID,pohladIndex);
			}

		}

		private void comboTriedaOdbor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Outside the grades grid the combo hides itself instead of filtering.
			if ( m_Form.m_IsDataGridZnamky && (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY) ) 
			{
				if ( comboTriedaOdbor.Visible )
				{
					// Acts only while visible, so selections made while it is hidden or being
					// refilled do not reach SetOdbor. The index is below zero when Items has been
					// cleared.
					if ( comboTriedaOdbor.SelectedIndex < 0 ) return;
					CBTypStr cb = (CBTypStr)comboTriedaOdbor.SelectedItem;
					// ID "" means all fields, "-1" means students with no field, and any other ID
					// is an Odbor ID.
					m_Form.m_ZnamkyDG.SetOdbor(cb.ID);
					if ( m_Form.HT.m_DoFillDataGrid_Counter <= 0 ) 
					{
						m_Form.m_ZnamkyDG.FillDataGrid();
					}
				}
			}
			else 
			{
				comboTriedaOdbor.Visible = false;
			}
		}

		private void btnPridajZnamkyUdalost_Click(object sender, System.EventArgs e)
		{
			m_Form.m_ZnamkyDG.PridajZnamkyUdalost();
		}

		/// <summary>
		/// SelectedTriedaID is looked up first as a class and then as a group in the current year;
		/// if it is a class, the class row wins. The method resets the grid's field filter,
		/// collects the distinct field IDs of the matching students and shows the combo only when
		/// more than one ID is found.
		/// </summary>
		public void FillComboTriedaOdbor(int SelectedTriedaID)
		{
			m_Form.m_ZnamkyDG.SetOdbor("");
			comboTriedaOdbor.Visible = false;
			comboTriedaOdbor.Items.Clear();
			if ( SelectedTriedaID <= 0 ) return;
			MainDataSet.TriedaRow tRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(SelectedTriedaID,m_Form.m_CurrentYear);
			MainDataSet.SkupinaRow aRow = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(SelectedTriedaID,m_Form.m_CurrentYear);
			MainDataSet.TriedaRow tRowS;
			MainDataSet.SkupinaStudentRow ssRow;
			ArrayList alOdbory = new ArrayList();
			// Called before the Odbor table lookups further down.
			m_Form.m_DataManag.FillSimple("Odbor");
			foreach ( MainDataSet.StudentRow stRow in m_Form.GetDataSet().Student.Rows ) 
			{
				// Fallback class for the field: the selected class itself, or for a group, each
				// student's own class.
				tRowS = tRow;
				if ( tRow != null ) 
				{
					if ( stRow.IsTriedaIDNull() ) continue;
					if ( stRow.TriedaID != SelectedTriedaID ) continue;
				}
				else if ( aRow != null ) 
				{
					// Group membership is matched using the student's own YearID, not
					// m_CurrentYear.
					ssRow = m_Form.GetDataSet().SkupinaStudent.FindByStudentIDSkupinaIDYearID(stRow.StudentID,SelectedTriedaID,stRow.YearID);
					if ( ssRow == null ) continue;
					if ( ! stRow.IsTriedaIDNull() ) 
					{
						tRowS = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(stRow.TriedaID,stRow.YearID);
					}
				}
				else continue;
				// The student's own field wins, otherwise the class's field is used, and 0 folds
				// into -1. For example, a student with no field in a class with field 5 gives 5,
				// while a student with field 0 gives -1.
				int odborID = -1;
				if ( ! stRow.IsOdborIDNull() ) 
				{
					odborID = stRow.OdborID;
				}
				else if ( tRowS != null && ! tRowS.IsOdborIDNull() ) 
				{
					odborID = tRowS.OdborID;
				}
				if ( odborID==0 ) odborID = -1;
				if ( ! alOdbory.Contains(odborID) ) 
				{
					alOdbory.Add(odborID);
				}
			}
			// With zero or one distinct value there is nothing to choose between, so the combo
			// stays hidden.
			if ( alOdbory.Count <= 1 ) 
			{
				comboTriedaOdbor.Visible = false;
				return;
			}
			// The "-1" entry is added only when some student has no field. IDs missing from the
			// Odbor table are skipped in the loop below.
			comboTriedaOdbor.Items.Add(new CBTypStr("","Všetky odbory"));
			if ( alOdbory.Contains(-1) ) 
			{
				comboTriedaOdbor.Items.Add(new CBTypStr("-1","Nezvolený odbor"));				
			}
			for ( int i = 0 ; i < alOdbory.Count ; i++ ) 
			{
				int odborID = (int)alOdbory[i];
				if ( odborID == -1 ) continue;
				MainDataSet.OdborRow oRow = m_Form.GetDataSet().Odbor.FindByOdborID(odborID);
				if ( oRow == null ) continue;
				comboTriedaOdbor.Items.Add(new CBTypStr(odborID.ToString(),m_Form.m_DataFormat.GetOdborZameranieString(oRow)));
			}
			// Selected before becoming visible, so the handler ignores this first selection;
			// SetOdbor("") above already matches "all fields".
			comboTriedaOdbor.SelectedIndex = 0;
			comboTriedaOdbor.Visible = true;
		}

		private void btnGenerujVysvedcenia_Click(object sender, System.EventArgs e)
		{
			int triedaID, pohladIndex;
			triedaID = m_Form.GetSelectedTrieda();
			pohladIndex = m_Form.MC.comboPohlady.SelectedIndex;
			// Both values are read before this check, and a negative class ends the method.
			if ( triedaID < 0 ) return;
			if ( ! m_Form.m_UserRights.HasRightZnamkyTrieda(triedaID) )
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			MainTools.Tools.EvidujRunLog("GenerujVysvedcenia: "+triedaID);
			// Only a successful recalculation stamps the class row's p_VysvedUpdate with the
			// current time and saves it. The grid is reloaded whether or not it succeeded.
			bool uspesne = m_Form.m_DataManag.PrepocitajVsetkyVysvedcenia (triedaID, true,true); 
			if (uspesne)
			{
				DateTime now = DateTime.Now;
				MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaID,m_Form.m_CurrentYear);
				if (triedaRow != null)
				{
					triedaRow.p_VysvedUpdate = (string) m_Form.m_DataFormat.GetDatumTimeFormatSimple(now);
					m_Form.m_DataManag.UpdateDataRowSimple(triedaRow,"Trieda");
				}
			}
			m_Form.ShowZnamky(triedaID,pohladIndex);
		}

		public void UpdateButtonsVisibility()
		{
			// Generate needs the report-card view with TriedaCiSkupina set, and the detail combo
			// additionally needs IsVsetkyPredmety. The two toggles appear in any report-card view.
			btnGenerujVysvedcenia.Visible = m_Form.m_ZnamkyDG.IsPohladVysvedcenie() && m_Form.m_ZnamkyDG.TriedaCiSkupina;
			comboVysvedcenieDetail.Visible = m_Form.m_ZnamkyDG.IsPohladVysvedcenie() && m_Form.m_ZnamkyDG.IsVsetkyPredmety() && m_Form.m_ZnamkyDG.TriedaCiSkupina;
			checkVysvedcenieOpacneUvadzat.Visible = m_Form.m_ZnamkyDG.IsPohladVysvedcenie();
			checkVysvedcenieUpozornenia.Visible = m_Form.m_ZnamkyDG.IsPohladVysvedcenie();
		}
	}
}

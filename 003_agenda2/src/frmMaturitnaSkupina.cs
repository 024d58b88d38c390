/*
 * Edits one row of the "MaturitnaSkupina" table in an AgendaDialog-based form. SetBindings fills
 * the subject and classroom lookups once, binds the text, combo and calendar fields to m_DataRow,
 * and loads the administrator and evaluator teacher controls from their columns.
 * ValidateControlsEx checks and pads the code, then writes those teacher controls back to the row.
 * Choosing a subject fills the exam date from the fixed table in GetTerminPisomnejFormy, but only
 * after SetBindings has finished, as gated by m_bAutoTermin. A side label counts current-year
 * Maturita rows that point to this group in any of seven group columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Maturitna skupina
	/// </summary>
	public class frmMaturitnaSkupina : agenda2.AgendaDialog
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPredmet;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelKod;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox editKod;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.Label label4;
		private Janus.Windows.CalendarCombo.CalendarCombo comboTermin;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.Label labelPocetZiakov;
		private System.Windows.Forms.Label labelAdministrator;
		private System.Windows.Forms.Label labelHodnotitelia;
		/// <summary>
		/// Returned by FillPanel in the constructor; element i-1 is loaded from and saved to the
		/// column "p_hodnotitel" + i.
		/// </summary>
		private agenda2.controlUcitelTextID[] hodnotitelia;
		private System.Windows.Forms.Panel panelHodnotitelia;
		private agenda2.controlUcitelTextID controlAdministrator;
		/// <summary>
		/// False while SetBindings binds controls, so a ValueChanged raised by binding comboPredmet
		/// cannot overwrite the row's stored p_termin with the table date.
		/// </summary>
		private bool m_bAutoTermin = true;

		public frmMaturitnaSkupina(MainForm aForm)
		{
			m_Form = aForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_strTable = "MaturitnaSkupina";
			CancelButton = this.btnCancel;
			if(m_bEnterAccepts)
			{
				AcceptButton = this.btnOK;
			}
			ApplyAgendaDialogStyle();
			FormBorderStyle = FormBorderStyle.Sizable;
			// Must follow InitializeComponent, because panelHodnotitelia is created there.
			hodnotitelia = agenda2.controlUcitelTextID.FillPanel(panelHodnotitelia,7);
			// Without registration 2008 the evaluator panel is only disabled; its controls are
			// still loaded in SetBindings and saved in ValidateControlsEx.
			if(!m_Form.IsRegistered(2008))
			{
				panelHodnotitelia.Enabled = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Detaches the handler wired in InitializeComponent before the base class disposes
                // the controls.
                this.linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				AgendaDialog.DisposeCombo(comboPredmet);
				AgendaDialog.DisposeCombo(comboUcebna);
				AgendaDialog.DisposeCalendar(comboTermin);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMaturitnaSkupina));
			Janus.Windows.GridEX.GridEXLayout comboPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboUcebna_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.comboUcebna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.labelKod = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.editKod = new System.Windows.Forms.TextBox();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.comboTermin = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label4 = new System.Windows.Forms.Label();
			this.labelAdministrator = new System.Windows.Forms.Label();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.labelPocetZiakov = new System.Windows.Forms.Label();
			this.labelHodnotitelia = new System.Windows.Forms.Label();
			this.panelHodnotitelia = new System.Windows.Forms.Panel();
			this.controlAdministrator = new agenda2.controlUcitelTextID();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Predmet:";
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(8, 294);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 30;
			this.btnOKAndNew.Text = "Ok a &Nová";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(352, 294);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 20;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(464, 294);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// comboPredmet
			// 
			this.comboPredmet.BackColor = System.Drawing.SystemColors.Window;
			this.comboPredmet.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboPredmet_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupBy" +
				"BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.comboPredmet.DesignTimeLayout = comboPredmet_DesignTimeLayout;
			this.comboPredmet.DisplayMember = "";
			this.comboPredmet.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboPredmet.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.comboPredmet.Location = new System.Drawing.Point(120, 88);
			this.comboPredmet.Name = "comboPredmet";
			this.comboPredmet.Size = new System.Drawing.Size(176, 20);
			this.comboPredmet.TabIndex = 6;
			this.comboPredmet.ValueMember = "";
			this.comboPredmet.ValueChanged += new System.EventHandler(this.comboPredmet_ValueChanged);
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(128, 294);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 32;
			this.btnPrev.Text = "&Predch.";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(240, 294);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 34;
			this.btnNext.Text = "Ď&alšia";
			// 
			// comboUcebna
			// 
			this.comboUcebna.BackColor = System.Drawing.SystemColors.Window;
			this.comboUcebna.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboUcebna_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupBy" +
				"BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.comboUcebna.DesignTimeLayout = comboUcebna_DesignTimeLayout;
			this.comboUcebna.DisplayMember = "";
			this.comboUcebna.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboUcebna.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.comboUcebna.Location = new System.Drawing.Point(120, 120);
			this.comboUcebna.Name = "comboUcebna";
			this.comboUcebna.Size = new System.Drawing.Size(176, 20);
			this.comboUcebna.TabIndex = 8;
			this.comboUcebna.ValueMember = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 36;
			this.label1.Text = "Učebňa:";
			// 
			// labelKod
			// 
			this.labelKod.Location = new System.Drawing.Point(24, 24);
			this.labelKod.Name = "labelKod";
			this.labelKod.Size = new System.Drawing.Size(88, 16);
			this.labelKod.TabIndex = 37;
			this.labelKod.Text = "Kód:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 38;
			this.label3.Text = "Názov:";
			// 
			// editKod
			// 
			this.editKod.Location = new System.Drawing.Point(120, 24);
			this.editKod.MaxLength = 2;
			this.editKod.Name = "editKod";
			this.editKod.Size = new System.Drawing.Size(40, 20);
			this.editKod.TabIndex = 2;
			this.editKod.Text = "";
			// 
			// editNazov
			// 
			this.editNazov.Location = new System.Drawing.Point(120, 56);
			this.editNazov.MaxLength = 100;
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(168, 20);
			this.editNazov.TabIndex = 4;
			this.editNazov.Text = "";
			// 
			// comboTermin
			// 
			this.comboTermin.BindableValue = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			this.comboTermin.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.comboTermin.DropDownCalendar.Name = "";
			this.comboTermin.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.comboTermin.DropDownCalendar.TabIndex = 0;
			this.comboTermin.Location = new System.Drawing.Point(120, 152);
			this.comboTermin.Name = "comboTermin";
			this.comboTermin.Nullable = true;
			this.comboTermin.NullButtonText = "Žiaden";
			this.comboTermin.ShowNullButton = true;
			this.comboTermin.Size = new System.Drawing.Size(112, 20);
			this.comboTermin.TabIndex = 10;
			this.comboTermin.TodayButtonText = "Dnes";
			this.comboTermin.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 152);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 40;
			this.label4.Text = "Dátum konania:";
			// 
			// labelAdministrator
			// 
			this.labelAdministrator.Location = new System.Drawing.Point(24, 184);
			this.labelAdministrator.Name = "labelAdministrator";
			this.labelAdministrator.Size = new System.Drawing.Size(88, 16);
			this.labelAdministrator.TabIndex = 42;
			this.labelAdministrator.Text = "Administrátor:";
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.linkPomoc.Location = new System.Drawing.Point(488, 16);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(56, 16);
			this.linkPomoc.TabIndex = 45;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// labelPocetZiakov
			// 
			this.labelPocetZiakov.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelPocetZiakov.Location = new System.Drawing.Point(328, 56);
			this.labelPocetZiakov.Name = "labelPocetZiakov";
			this.labelPocetZiakov.Size = new System.Drawing.Size(216, 120);
			this.labelPocetZiakov.TabIndex = 46;
			// 
			// labelHodnotitelia
			// 
			this.labelHodnotitelia.Location = new System.Drawing.Point(24, 216);
			this.labelHodnotitelia.Name = "labelHodnotitelia";
			this.labelHodnotitelia.Size = new System.Drawing.Size(88, 16);
			this.labelHodnotitelia.TabIndex = 48;
			this.labelHodnotitelia.Text = "Hodnotitelia:";
			// 
			// panelHodnotitelia
			// 
			this.panelHodnotitelia.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panelHodnotitelia.AutoScroll = true;
			this.panelHodnotitelia.Location = new System.Drawing.Point(120, 216);
			this.panelHodnotitelia.Name = "panelHodnotitelia";
			this.panelHodnotitelia.Size = new System.Drawing.Size(424, 68);
			this.panelHodnotitelia.TabIndex = 55;
			// 
			// controlAdministrator
			// 
			this.controlAdministrator.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.controlAdministrator.Location = new System.Drawing.Point(120, 184);
			this.controlAdministrator.Name = "controlAdministrator";
			this.controlAdministrator.Size = new System.Drawing.Size(424, 20);
			this.controlAdministrator.TabIndex = 56;
			// 
			// frmMaturitnaSkupina
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
			this.ClientSize = new System.Drawing.Size(562, 326);
			this.Controls.Add(this.controlAdministrator);
			this.Controls.Add(this.panelHodnotitelia);
			this.Controls.Add(this.labelHodnotitelia);
			this.Controls.Add(this.labelPocetZiakov);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.comboTermin);
			this.Controls.Add(this.editNazov);
			this.Controls.Add(this.editKod);
			this.Controls.Add(this.labelAdministrator);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelKod);
			this.Controls.Add(this.comboUcebna);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.comboPredmet);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(800, 600);
			this.MinimumSize = new System.Drawing.Size(560, 330);
			this.Name = "frmMaturitnaSkupina";
			this.Text = "Maturitná skupina";
			this.ResumeLayout(false);

		}
		#endregion
		
		public override void SetBindings()
		{
			m_bAutoTermin = false;
			// m_bWasInit stays true after the first call, so later calls for other rows in the
			// same dialog reuse the filled lookup lists.
			if(!m_bWasInit)
			{
				m_Form.m_DataManag.FillCombo("","cbPredmetSkratka",comboPredmet);
				m_Form.m_DataManag.FillCombo("","cbUcebna",comboUcebna);
				m_bWasInit = true;
			}
			BindText(editKod,"p_kod");
			BindText(editNazov,"p_nazov");
			controlAdministrator.LoadData(m_Form, m_DataRow, "p_administrator", "");
			BindCombo(comboPredmet,"PredmetID");
			BindCombo(comboUcebna,"UcebnaID");
			// Counts from 1 because the column suffixes are 1-based, while the array index is i-1.
			for(int i=1; i <= hodnotitelia.Length; ++i)
			{
				hodnotitelia[i-1].LoadData(m_Form, m_DataRow, "p_hodnotitel"+i, "");
			}
			BindCalendar(comboTermin,m_DataRow,"p_termin",m_strTable);

			// Re-enabled only after every binding is in place, so from here on only user changes
			// to the subject trigger the automatic date.
			m_bAutoTermin = true;
			UpdateLabelPocetZiakov();
		} // end of SetBindings       
		

		/// <summary>
		/// Clears all bindings from the dialog to data row
		/// </summary>
		public override void ClearBindings()
		{
			// Only data-bound controls are cleared here; the teacher controls are not bound and
			// are written explicitly through SaveData.
			editKod.DataBindings.Clear();
			editNazov.DataBindings.Clear();
			comboPredmet.DataBindings.Clear();
			comboUcebna.DataBindings.Clear();
			comboTermin.DataBindings.Clear();
		}

		/// <summary>
		/// Aktualizuje informaciu o pocte ziakov v skupine.
		/// </summary>
		private void UpdateLabelPocetZiakov()
		{
			// Suffixes of the seven p_skupina_ columns checked on each Maturita row.
			string[] vsSkupiny = {"1","2","3","4","5","d1","d2"};
			int iPocet = 0;
			int aSkupinaID = (int)m_DataRow["MaturitnaSkupinaID"];
			foreach(MainDataSet.MaturitaRow rt in m_Form.GetDataSet().Maturita)
			{
				// Deleted rows are skipped first, because reading fields of a deleted DataRow
				// throws.
				if(rt.RowState == DataRowState.Deleted) continue;
				if(rt.IsYearIDNull()) continue;
				if(rt.YearID != m_Form.m_CurrentYear) continue;
				for(int i=0; i < vsSkupiny.Length; ++i)
				{
					object oSkupina = rt["p_skupina_" + vsSkupiny[i]];
					if(oSkupina != System.DBNull.Value && (int) oSkupina == aSkupinaID)
					{
						++iPocet;
						// A student is counted once even if several columns name this group; for
						// example, a row with p_skupina_2 and p_skupina_d1 both equal to this ID
						// adds 1.
						break;
					}
				}
			}
			// With no students, a hint on how to assign them replaces the count.
			if(iPocet == 0)
			{
				labelPocetZiakov.Text = "Žiakov do skupiny môžete priradiť v karte žiaka - záložke maturita, alebo aj hromadnou operáciou.";
				return;
			}
			labelPocetZiakov.Text = "Počet žiakov v tejto skupine: " + iPocet;
			// The warning starts at 19; a count of 18 shows only the number.
			if(iPocet > 18)
			{
				labelPocetZiakov.Text +=  "\n\nUpozornenie: V skupine môže byť maximálne 18 žiakov (výnimočne 19).";
			}
		}

		
		public override void SetIDs()
		{
			// Gives a new row its key and ties it to the current school year, which
			// UpdateLabelPocetZiakov also filters on.
			m_DataRow["MaturitnaSkupinaID"] = m_Form.m_DataManag.GetNewID();
			m_DataRow["YearID"] = m_Form.m_CurrentYear;
		}
		
		/// <summary>
		/// Validation of records - one record
		/// </summary>
		/// <returns></returns>
		public override bool ValidateControlsEx()
		{
			// Reads the code from the row rather than the edit box, so it depends on the binding
			// set in SetBindings.
			string strKod = m_DataRow["p_kod"].ToString();
			if(strKod == "")
			{
				evberaMessageBox.Show(this,"Kód maturitnej skupiny je povinný údaj."
				,"evbeRa Agenda - Oznam");
				editKod.Select();
				return false;
			}
			for(int i=0; i < strKod.Length; ++i)
				if(!char.IsDigit(strKod,i))
				{
					evberaMessageBox.Show(this,"Kód maturitnej skupiny musí obsahovať iba číslice."
						,"evbeRa Agenda - Oznam");
					editKod.Select();
					return false;
				}
			// Pads a single digit to two, matching MaxLength 2; "7" becomes "07" in both the row
			// and the box.
			if(strKod.Length == 1)
			{
				m_DataRow["p_kod"] = editKod.Text = "0" + strKod;
			}
			// Teacher controls are saved only after the code checks pass, so a rejected code
			// leaves their row columns unchanged.
			foreach(controlUcitelTextID aUcitelControl in hodnotitelia)
			{
				aUcitelControl.SaveData(m_DataRow);
			}
			controlAdministrator.SaveData(m_DataRow);
			return true;
		}

		/// <summary>
		/// Vrati DateTime terminu pisomnej formy predmetu. Ak pre dany predmet nie je inicializovany DateTime.MinValue.
		/// </summary>
		/// <param name="YearID"></param>
		/// <param name="predmetMaturitaTyp"></param>
		/// <returns></returns>
		public static DateTime GetTerminPisomnejFormy(int YearID, int predmetMaturitaTyp)
		{
			// Type 0 returns MinValue at once. Each later block maps a school year to dates in the
			// following calendar year. For example, YearID 2008 with type 5 gives 18 March 2009.
			// Types with no case and years outside 2006 to 2012 fall through to MinValue.
			if(predmetMaturitaTyp == 0) // Ziadny
				return DateTime.MinValue;
			int iPredmetMaturitaTyp = predmetMaturitaTyp; 

			if(YearID == 2006)
			{
				switch(iPredmetMaturitaTyp)
				{
					case 1:
						return new DateTime(2007,3,26);
					case 13:
					case 14:
						return new DateTime(2007,3,27);
					case 3:
					case 5:
						return new DateTime(2007,3,28);
					case 4:
					case 7:
						return new DateTime(2007,3,29);
					case 2:
						return new DateTime(2007,3,30);
					case 12:
					case 6:
						return new DateTime(2007,4,2);
				} // switch
			} // 2006

			if(YearID == 2007)
			{
				switch(iPredmetMaturitaTyp)
				{
					case 1:
					case 15:
						return new DateTime(2008,3,11);
					case 3:
						return new DateTime(2008,3,12);
					case 4:
						return new DateTime(2008,3,13);
					case 2:
						return new DateTime(2008,3,14);
					case 13:
					case 14:
						return new DateTime(2008,3,17);
					case 5: 
					case 6:
					case 12:
						return new DateTime(2008,3,26); 
					case 7:
						return new DateTime(2008,3,27); 
				} // switch
			}
			if(YearID == 2008)
			{
				switch(iPredmetMaturitaTyp)
				{
					case 1:
					case 15:
						return new DateTime(2009,3,17);
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 12:
						return new DateTime(2009,3,18);
					case 2:
						return new DateTime(2009,3,19);
					case 13:
					case 14:
						return new DateTime(2009,3,20);
				} //switch
			}
			if(YearID == 2009)
			{
				switch(iPredmetMaturitaTyp)
				{
					case 1:
					case 15:
						return new DateTime(2010,3,16);
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 12:
						return new DateTime(2010,3,17);
					case 2:
						return new DateTime(2010,3,18);
					case 13:
					case 14:
						return new DateTime(2010,3,19);
				} // switch
			}
            if (YearID == 2010)
            {
                switch (iPredmetMaturitaTyp)
                {
                    case 1: // 15.3.2011
                    case 15:
                        return new DateTime(2011, 3, 15);
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 12:
                        return new DateTime(2011, 3, 16);
                    case 2: // 17.3.2011
                        return new DateTime(2011, 3, 17);
                    case 13:
                    case 14: // 18.3.2011
                        return new DateTime(2011, 3, 18);
                } // switch
            }
            if (YearID == 2011)
            {
                switch (iPredmetMaturitaTyp)
                {
                    case 1:
                    case 15:
                        return new DateTime(2012, 3, 13);
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 12:
                        return new DateTime(2012, 3, 14);
                    case 2:
                        return new DateTime(2012, 3, 15);
                    case 13:
                    case 14:
                        return new DateTime(2012, 3, 16);
                } // switch
            }
            if (YearID == 2012)
            {
                switch (iPredmetMaturitaTyp)
                {
                    case 1:
                    case 15:
                        return new DateTime(2013, 3, 12);
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 12:
                        return new DateTime(2013, 3, 13);
                    case 2:
                        return new DateTime(2013, 3, 14);
                    case 13:
                    case 14:
                        return new DateTime(2013, 3, 15);
                } // switch
            }
			return DateTime.MinValue; // pre ostatne roky - nebude zadany termin
		}

		/// <summary>
		/// Vrati DateTime terminu pisomnej formy predmetu. Ak pre dany predmet nie je inicializovany DateTime.MinValue.
		/// </summary>
		/// <param name="YearID"></param>
		/// <param name="pr"></param>
		public static DateTime GetTerminPisomnejFormy(int YearID, MainDataSet.PredmetRow pr)
		{
			// A null row or a null p_maturita_typ yields MinValue, the same "no date" result as an
			// unknown type.
			if(pr == null) return DateTime.MinValue;
			if(pr != null && !pr.Isp_maturita_typNull())
			{
				int iPredmetMaturitaTyp = pr.p_maturita_typ; 
				DateTime aDatum = GetTerminPisomnejFormy(YearID,iPredmetMaturitaTyp);
				return aDatum;
			}
			return DateTime.MinValue;
		}

		private void comboPredmet_ValueChanged(object sender, System.EventArgs e)
		{
			// Skips the automatic date while SetBindings is binding, and when the subject is
			// cleared.
			if(!m_bAutoTermin) return;
			if(comboPredmet.Value == null || comboPredmet.Value == System.DBNull.Value)
				return;
			// FindByPredmetID can return null for a missing ID; the overload turns that into
			// MinValue.
			MainDataSet.PredmetRow aPredmet = m_Form.GetDataSet().Predmet.FindByPredmetID((int)comboPredmet.Value);
			DateTime aDatum = GetTerminPisomnejFormy(m_Form.m_CurrentYear, aPredmet);
			// MinValue means no date is known, so the existing date is kept rather than cleared.
			if(aDatum != DateTime.MinValue)
			{
				comboTermin.Value = aDatum;
				// The row is written directly as well as the control, so the date is stored even
				// before the binding pushes the value.
				m_DataRow["p_termin"] = aDatum;
			}
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(936);
		}

	} // end of frmMaturitnaSkupina
} // end of namespace

/*
 * A dialog edits one PlanPredmet entry of a PlanVzdelavaci: whether it stands for one subject, a
 * group of subjects or an educational area, its name, and its hours per school year.
 * SetPlanPredmet must run before the dialog is shown. It fills the combos, copies the entry into
 * the controls and builds a label, an hour box and an originator label for each year, cloned in
 * size and position from the hidden template controls in panelHodiny. The hour boxes are kept in
 * m_rocnikHodinyControl, which btnOK_Click validates, btnRozmenHodiny_Click fills and Save reads
 * back into the entry. The dialog closes with DialogResult.OK only after the entry's own Save
 * succeeds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Schedule;
using MainTools;
using reporter;
using AxDBREPORTSLib;
using AxSHDocVw;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmPlanPredmet.
	/// </summary>
	public class frmPlanPredmet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton radioPredmetJeden;
		private System.Windows.Forms.RadioButton radioPredmetSkupina;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		private MainForm m_Form;
		private MultiColumnCombo comboPredmet;
		private PlanPredmet m_planPredmet;
		private System.Windows.Forms.RadioButton radioPredmetVzdelavaciaOblast;
		private System.Windows.Forms.ComboBox comboVzdelavaciaOblast;
		private System.Windows.Forms.Button btnSkupinaPredmetov;
		/// <summary>
		/// Set after the first SetPlanPredmet call, so the two combos are filled only once per
		/// dialog instance.
		/// </summary>
		private bool m_bWasInit;
		private System.Windows.Forms.TextBox editHodiny;
		private System.Windows.Forms.Label labelRocnik;
		private System.Windows.Forms.Panel panelHodiny;
		/// <summary>
		/// True while SetPlanPredmet loads values, so the combo change handlers do not overwrite
		/// the name or the subject list during loading.
		/// </summary>
		private bool m_bInitializing;
		private bool m_bReadOnly;
		// mapovanie rocnik -> policko s hodinami
		private System.Collections.Hashtable m_rocnikHodinyControl = new Hashtable();
		private System.Windows.Forms.Label labelPovodcaHodiny;
		private System.Windows.Forms.Label labelHodinySpolu;
		private System.Windows.Forms.Button btnRozmenHodiny;
		private System.Windows.Forms.LinkLabel linkPomoc;
			
		public frmPlanPredmet(MainForm aForm)
		{
			m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.BackColor = AgendaDialog.FarbaDialogBackground;
		}

		/// <summary>
		/// pp is edited in place by this dialog; pv supplies the year range MinRocnik..MaxRocnik
		/// for which hour rows are built.
		/// </summary>
		public void SetPlanPredmet(PlanPredmet pp, PlanVzdelavaci pv, bool readOnly)
		{
			m_planPredmet = pp;
			m_bReadOnly = readOnly;

			m_bInitializing = true;
			if (!m_bWasInit)
			{
				m_Form.m_DataManag.FillCombo("", "cbPredmet", comboPredmet);
				VzdelavaciaOblast.FillCombo(comboVzdelavaciaOblast);
				m_bWasInit = true;
			}
			editNazov.Text = m_planPredmet.Nazov;
			
			radioPredmetJeden.Checked = (m_planPredmet.Typ == PlanPredmet.TypPredmetov.JEDEN_PREDMET);
			radioPredmetSkupina.Checked = (m_planPredmet.Typ == PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV);
			radioPredmetVzdelavaciaOblast.Checked = (m_planPredmet.Typ == PlanPredmet.TypPredmetov.VZDELAVACIA_OBLAST);
			switch (m_planPredmet.Typ)
			{
				case PlanPredmet.TypPredmetov.JEDEN_PREDMET:
				{
					// Only the first ID is shown; a null or empty list leaves the combo
					// unselected.
					if (m_planPredmet.Predmety != null && m_planPredmet.Predmety.Count > 0)
					{
						int predmetId = m_planPredmet.Predmety[0];	// musi existovat prave 1 predmetID
						comboPredmet.Value = predmetId;
					}
					break;
				}
				case PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV:
				{
					break;
				}
				case PlanPredmet.TypPredmetov.VZDELAVACIA_OBLAST:
				{
					break;
				}
			}
			VzdelavaciaOblast.SelectComboItem(comboVzdelavaciaOblast, m_planPredmet.VzdelavaciaOblast);


			// GetHodiny(-1) is the whole-entry total, as labelHodinySpolu shows below; a nonzero
			// total switches on the total label and the split button.
			bool bDefinovanyCelkoveHodinyPredmetu = m_planPredmet.GetHodiny(-1) != 0;

			// pridanie policok pre hodiny
			for (int i = pv.MinRocnik; i <= pv.MaxRocnik; i++)
			{
				// Rows stack by the template box height, e.g. MinRocnik 5 and year 7 give top = 2
				// * 20 = 40, so the box sits at 45 and the label at 48.
				int top = (i - pv.MinRocnik) * editHodiny.Height;
				
				var l = new Label();
				l.Name = "labelRocnik" + i;
				l.Text = i + ". ročník: ";
				l.Top = top + labelRocnik.Top;
				l.Left = labelRocnik.Left;
				l.Width = labelRocnik.Width;
				l.Height = labelRocnik.Height;
				// Tab indexes i*10+1..3 keep each year's label, box and originator label together
				// in tab order, e.g. year 3 gets 31, 32, 33.
				l.TabIndex = i*10 + 1;
				l.Visible = true;
				panelHodiny.Controls.Add(l);

				var e = new TextBox();
				e.Name = "editHodiny" + i;
				e.Top = top + editHodiny.Top;
				e.Left = editHodiny.Left;
				e.Width = editHodiny.Width;
				e.Height = editHodiny.Height;
				e.TabIndex = i*10 + 2;
				e.Visible = true;
				panelHodiny.Controls.Add(e);
				m_rocnikHodinyControl[i] = e;

				double hodiny = m_planPredmet.GetHodiny(i);
				e.Text = MainTools.Tools.DoubleToStr(hodiny, 2);
				// With a total defined, a zero per-year value is shown blank rather than "0".
				if (bDefinovanyCelkoveHodinyPredmetu && e.Text == "0")
					e.Text = "";

				l = new Label();
				l.Name = "labelPovodca" + i;
				l.Top = top + labelPovodcaHodiny.Top;
				l.Left = labelPovodcaHodiny.Left;
				l.Width = labelPovodcaHodiny.Width;
				l.Height = labelPovodcaHodiny.Height;
				l.TabIndex = i*10 + 3;
				l.Visible = true;
				l.ForeColor = System.Drawing.Color.DarkRed;
				panelHodiny.Controls.Add(l);

				string txt = "";
				// The originator's value appears in dark red parentheses only when it differs from
				// this entry's value for the year. If the originator has only a total, it shows as
				// total/number of years, e.g. total 6 over years 1–4 gives "(6/4)".
				if (pp.Povodca != null && pp.Povodca.GetHodinyDB(i) != hodiny)
				{
					txt += "(";
					if (pp.Povodca.GetHodinyDB(i) == 0 && pp.Povodca.GetHodinyDB(-1) != 0)
					{
						txt += MainTools.Tools.DoubleToStr(pp.Povodca.GetHodinyDB(-1)) + "/" + (pv.MaxRocnik - pv.MinRocnik + 1);
					}
					else
					{
						txt += MainTools.Tools.DoubleToStr(pp.Povodca.GetHodinyDB(i));
					}
					txt += ")";
				}
				l.Text = txt;
			}

			if (bDefinovanyCelkoveHodinyPredmetu)
			{
				double hod = pp.GetHodiny(-1);
				// Fills the "%d" placeholder from the designer text; Tag keeps the total as a
				// double for btnRozmenHodiny_Click.
				labelHodinySpolu.Text = labelHodinySpolu.Text.Replace("%d", MainTools.Tools.DoubleToStr(hod));
				labelHodinySpolu.Tag = hod;
				labelHodinySpolu.Visible = true;
				if (!readOnly)
					btnRozmenHodiny.Visible = true;
			}

			UpdateTlacidloSkupinaPredmetov();

			m_bInitializing = false;

			if (m_bReadOnly)
			{
				AgendaDialog.DisableControls(this.Controls);
			}
		}

		/// <summary>
		/// Copies the controls back into the entry. A single subject replaces Predmety with one ID,
		/// or with an empty list if none is chosen. A group keeps the list set by
		/// btnSkupinaPredmetov_Click. Only the area branch writes VzdelavaciaOblast. Returns the
		/// entry's own Save result.
		/// </summary>
		public bool Save()
		{
			if (radioPredmetJeden.Checked)
			{
				m_planPredmet.Typ = PlanPredmet.TypPredmetov.JEDEN_PREDMET;
				var predmety = new System.Collections.Generic.List<int>();	// musi existovat prave 1 predmetID
				if (comboPredmet.Value != null && comboPredmet.Value is int)
				{
					int predmetId = (int)comboPredmet.Value;
					predmety.Add(predmetId);
				}
				m_planPredmet.Predmety = predmety;
			}
			else if (radioPredmetSkupina.Checked)
			{
				m_planPredmet.Typ = PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV;
			}
			else if (radioPredmetVzdelavaciaOblast.Checked)
			{
				m_planPredmet.Typ = PlanPredmet.TypPredmetov.VZDELAVACIA_OBLAST;
				m_planPredmet.VzdelavaciaOblast = VzdelavaciaOblast.GetComboSelectedItem(comboVzdelavaciaOblast);
			}
			m_planPredmet.Nazov = editNazov.Text;

			// When GetHodinyVsetkyRocniky reports true, ResetHodinyVsetkyRocniky runs before the
			// per-year values are written from the boxes.
			if (m_planPredmet.GetHodinyVsetkyRocniky())
				m_planPredmet.ResetHodinyVsetkyRocniky();

			// ulozenie hodin po rocnikoch
			foreach(int rocnik in m_rocnikHodinyControl.Keys)
			{
				var txtBox = (TextBox)m_rocnikHodinyControl[rocnik];
				// Blank or unparsable text falls back to 0, and negative numbers are clamped to 0.
				m_planPredmet.SetHodiny(rocnik, Math.Max(0, MainTools.Tools.StrToDouble(txtBox.Text.Trim(), 0)));
			}

			return m_planPredmet.Save();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches the handler attached in InitializeComponent before the components are
				// disposed.
				linkPomoc.LinkClicked -= linkPomoc_LinkClicked;

				if(components != null)
					components.Dispose();
			}
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlanPredmet));
            Janus.Windows.GridEX.GridEXLayout comboPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.radioPredmetJeden = new System.Windows.Forms.RadioButton();
            this.radioPredmetSkupina = new System.Windows.Forms.RadioButton();
            this.editNazov = new System.Windows.Forms.TextBox();
            this.labelNazov = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.radioPredmetVzdelavaciaOblast = new System.Windows.Forms.RadioButton();
            this.comboVzdelavaciaOblast = new System.Windows.Forms.ComboBox();
            this.btnSkupinaPredmetov = new System.Windows.Forms.Button();
            this.editHodiny = new System.Windows.Forms.TextBox();
            this.labelRocnik = new System.Windows.Forms.Label();
            this.panelHodiny = new System.Windows.Forms.Panel();
            this.labelPovodcaHodiny = new System.Windows.Forms.Label();
            this.labelHodinySpolu = new System.Windows.Forms.Label();
            this.btnRozmenHodiny = new System.Windows.Forms.Button();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).BeginInit();
            this.panelHodiny.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioPredmetJeden
            // 
            this.radioPredmetJeden.Location = new System.Drawing.Point(24, 16);
            this.radioPredmetJeden.Name = "radioPredmetJeden";
            this.radioPredmetJeden.Size = new System.Drawing.Size(160, 24);
            this.radioPredmetJeden.TabIndex = 2;
            this.radioPredmetJeden.Text = "Konkrétny predmet:";
            this.radioPredmetJeden.CheckedChanged += new System.EventHandler(this.radioPredmet_CheckedChanged);
            // 
            // radioPredmetSkupina
            // 
            this.radioPredmetSkupina.Location = new System.Drawing.Point(24, 40);
            this.radioPredmetSkupina.Name = "radioPredmetSkupina";
            this.radioPredmetSkupina.Size = new System.Drawing.Size(224, 24);
            this.radioPredmetSkupina.TabIndex = 6;
            this.radioPredmetSkupina.Text = "Niektorý/niektoré zo skupiny predmetov:";
            this.radioPredmetSkupina.CheckedChanged += new System.EventHandler(this.radioPredmet_CheckedChanged);
            // 
            // editNazov
            // 
            this.editNazov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.editNazov.Location = new System.Drawing.Point(336, 96);
            this.editNazov.Name = "editNazov";
            this.editNazov.Size = new System.Drawing.Size(200, 20);
            this.editNazov.TabIndex = 14;
            // 
            // labelNazov
            // 
            this.labelNazov.Location = new System.Drawing.Point(256, 96);
            this.labelNazov.Name = "labelNazov";
            this.labelNazov.Size = new System.Drawing.Size(72, 23);
            this.labelNazov.TabIndex = 3;
            this.labelNazov.Text = "Názov:";
            this.labelNazov.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(448, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 46;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(344, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 45;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // comboPredmet
            // 
            this.comboPredmet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            comboPredmet_DesignTimeLayout.LayoutString = resources.GetString("comboPredmet_DesignTimeLayout.LayoutString");
            this.comboPredmet.DesignTimeLayout = comboPredmet_DesignTimeLayout;
            this.comboPredmet.Location = new System.Drawing.Point(256, 16);
            this.comboPredmet.Name = "comboPredmet";
            this.comboPredmet.SelectedIndex = -1;
            this.comboPredmet.SelectedItem = null;
            this.comboPredmet.Size = new System.Drawing.Size(280, 20);
            this.comboPredmet.TabIndex = 4;
            this.comboPredmet.ValueChanged += new System.EventHandler(this.comboPredmet_ValueChanged);
            // 
            // radioPredmetVzdelavaciaOblast
            // 
            this.radioPredmetVzdelavaciaOblast.Location = new System.Drawing.Point(24, 64);
            this.radioPredmetVzdelavaciaOblast.Name = "radioPredmetVzdelavaciaOblast";
            this.radioPredmetVzdelavaciaOblast.Size = new System.Drawing.Size(224, 24);
            this.radioPredmetVzdelavaciaOblast.TabIndex = 10;
            this.radioPredmetVzdelavaciaOblast.Text = "Predmety zo vzdelávacej oblasti: ";
            this.radioPredmetVzdelavaciaOblast.CheckedChanged += new System.EventHandler(this.radioPredmet_CheckedChanged);
            // 
            // comboVzdelavaciaOblast
            // 
            this.comboVzdelavaciaOblast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboVzdelavaciaOblast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVzdelavaciaOblast.Location = new System.Drawing.Point(256, 64);
            this.comboVzdelavaciaOblast.MaxDropDownItems = 20;
            this.comboVzdelavaciaOblast.Name = "comboVzdelavaciaOblast";
            this.comboVzdelavaciaOblast.Size = new System.Drawing.Size(280, 21);
            this.comboVzdelavaciaOblast.TabIndex = 12;
            this.comboVzdelavaciaOblast.SelectedIndexChanged += new System.EventHandler(this.comboVzdelavaciaOblast_SelectedIndexChanged);
            // 
            // btnSkupinaPredmetov
            // 
            this.btnSkupinaPredmetov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSkupinaPredmetov.Location = new System.Drawing.Point(256, 39);
            this.btnSkupinaPredmetov.Name = "btnSkupinaPredmetov";
            this.btnSkupinaPredmetov.Size = new System.Drawing.Size(280, 23);
            this.btnSkupinaPredmetov.TabIndex = 8;
            this.btnSkupinaPredmetov.Text = "Vybrať predmety...";
            this.btnSkupinaPredmetov.Click += new System.EventHandler(this.btnSkupinaPredmetov_Click);
            // 
            // editHodiny
            // 
            this.editHodiny.Location = new System.Drawing.Point(80, 5);
            this.editHodiny.Name = "editHodiny";
            this.editHodiny.Size = new System.Drawing.Size(48, 20);
            this.editHodiny.TabIndex = 51;
            this.editHodiny.Visible = false;
            // 
            // labelRocnik
            // 
            this.labelRocnik.Location = new System.Drawing.Point(16, 8);
            this.labelRocnik.Name = "labelRocnik";
            this.labelRocnik.Size = new System.Drawing.Size(64, 16);
            this.labelRocnik.TabIndex = 52;
            this.labelRocnik.Text = "1. ročník:";
            this.labelRocnik.Visible = false;
            // 
            // panelHodiny
            // 
            this.panelHodiny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelHodiny.AutoScroll = true;
            this.panelHodiny.Controls.Add(this.labelPovodcaHodiny);
            this.panelHodiny.Controls.Add(this.labelRocnik);
            this.panelHodiny.Controls.Add(this.editHodiny);
            this.panelHodiny.Location = new System.Drawing.Point(24, 96);
            this.panelHodiny.Name = "panelHodiny";
            this.panelHodiny.Size = new System.Drawing.Size(211, 128);
            this.panelHodiny.TabIndex = 18;
            // 
            // labelPovodcaHodiny
            // 
            this.labelPovodcaHodiny.Location = new System.Drawing.Point(144, 8);
            this.labelPovodcaHodiny.Name = "labelPovodcaHodiny";
            this.labelPovodcaHodiny.Size = new System.Drawing.Size(41, 16);
            this.labelPovodcaHodiny.TabIndex = 53;
            this.labelPovodcaHodiny.Text = "(4)";
            this.labelPovodcaHodiny.Visible = false;
            // 
            // labelHodinySpolu
            // 
            this.labelHodinySpolu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHodinySpolu.Location = new System.Drawing.Point(256, 128);
            this.labelHodinySpolu.Name = "labelHodinySpolu";
            this.labelHodinySpolu.Size = new System.Drawing.Size(156, 23);
            this.labelHodinySpolu.TabIndex = 47;
            this.labelHodinySpolu.Text = "Celkový počet hodín: %d";
            this.labelHodinySpolu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHodinySpolu.Visible = false;
            // 
            // btnRozmenHodiny
            // 
            this.btnRozmenHodiny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRozmenHodiny.Location = new System.Drawing.Point(418, 128);
            this.btnRozmenHodiny.Name = "btnRozmenHodiny";
            this.btnRozmenHodiny.Size = new System.Drawing.Size(118, 23);
            this.btnRozmenHodiny.TabIndex = 8;
            this.btnRozmenHodiny.Text = "Rozmeniť hodiny";
            this.btnRozmenHodiny.Visible = false;
            this.btnRozmenHodiny.Click += new System.EventHandler(this.btnRozmenHodiny_Click);
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(490, 157);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 48;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // frmPlanPredmet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(552, 230);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.labelHodinySpolu);
            this.Controls.Add(this.panelHodiny);
            this.Controls.Add(this.btnRozmenHodiny);
            this.Controls.Add(this.btnSkupinaPredmetov);
            this.Controls.Add(this.comboVzdelavaciaOblast);
            this.Controls.Add(this.radioPredmetVzdelavaciaOblast);
            this.Controls.Add(this.comboPredmet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.editNazov);
            this.Controls.Add(this.radioPredmetSkupina);
            this.Controls.Add(this.radioPredmetJeden);
            this.Controls.Add(this.labelNazov);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 240);
            this.Name = "frmPlanPredmet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Predmet vo vzdelávacom pláne";
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).EndInit();
            this.panelHodiny.ResumeLayout(false);
            this.panelHodiny.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Checks run in order: a chosen subject, a chosen area, then every non-empty hour box.
		/// StrToDouble's default of -1 makes unparsable and negative text fail alike, while a blank
		/// box passes and is saved as 0.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (radioPredmetJeden.Checked)
			{
				if (comboPredmet.Value == null || !(comboPredmet.Value is int))
				{
					evberaMessageBox.Show(this, "Treba zvoliť predmet.", "Nordal Agenda - Oznam");
					comboPredmet.Select();
					return;
				}
			}
			else if (radioPredmetVzdelavaciaOblast.Checked)
			{
				if (comboVzdelavaciaOblast.SelectedIndex < 0)
				{
					evberaMessageBox.Show(this, "Treba zvoliť vzdelávaciu oblasť.", "Nordal Agenda - Oznam");
					comboVzdelavaciaOblast.Select();
					return;
				}
			}

			// kontrola hodin
			foreach(TextBox txtBox in m_rocnikHodinyControl.Values)
			{
				string txt = txtBox.Text.Trim();
				if (txt != "")
				{
					double hodiny = MainTools.Tools.StrToDouble(txt, -1);
					if (hodiny < 0)
					{
						evberaMessageBox.Show(this, "Hodiny udávajte číslom, môžu byť aj desatinné (napr. 2,5)", "Nordal Agenda - Oznam");
						txtBox.Select();
						return;
					}
				}
			}

			// The dialog closes with OK only when Save succeeds.
			if (!Save())
			{
				evberaMessageBox.Show(this, "Uloženie sa nepodarilo.", "Nordal Agenda - Oznam");
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Closes without calling Save, but comboPredmet_ValueChanged and btnSkupinaPredmetov_Click
		/// have already written Predmety into m_planPredmet.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();		
		}

		/// <summary>
		/// Shared by all three radio buttons. The name box is editable only when the entry is not a
		/// single subject, since that type takes its name from the chosen subject.
		/// </summary>
		private void radioPredmet_CheckedChanged(object sender, System.EventArgs e)
		{
			comboPredmet.Enabled = radioPredmetJeden.Checked && !m_bReadOnly;

			editNazov.Enabled = !radioPredmetJeden.Checked && !m_bReadOnly;

			btnSkupinaPredmetov.Enabled = radioPredmetSkupina.Checked && !m_bReadOnly;

			comboVzdelavaciaOblast.Enabled = radioPredmetVzdelavaciaOblast.Checked && !m_bReadOnly;
		}

		/// <summary>
		/// After loading, picking a subject copies its p_meno into the name, replaces Predmety with
		/// that single ID and reselects the area stored on the entry.
		/// </summary>
		private void comboPredmet_ValueChanged(object sender, EventArgs e)
		{
			if (m_bInitializing)
				return;
			if (comboPredmet.Value is int)
			{
				MainDataSet.PredmetRow row = m_Form.GetDataSet().Predmet.FindByPredmetID((int)comboPredmet.Value);
				if (row != null)
				{
					editNazov.Text = row["p_meno"].ToString();
				}
				System.Collections.Generic.List<int> predmety = new System.Collections.Generic.List<int>();	// musi existovat prave 1 predmetID
				predmety.Add((int)comboPredmet.Value);
				m_planPredmet.Predmety = predmety;

				VzdelavaciaOblast.SelectComboItem(comboVzdelavaciaOblast, m_planPredmet.VzdelavaciaOblast);
			}
		}

		private void btnSkupinaPredmetov_Click(object sender, EventArgs e)
		{
			// On OK the subjects chosen in the picker replace the entry's list; the button caption
			// is refreshed in either case.
			frmMaturitaSuvisiacePredmety tmpForm = new frmMaturitaSuvisiacePredmety(m_Form, false);
			tmpForm.SetPopis("Predmety v skupine", "Zvoľte predmety", 0);
			tmpForm.SetPredmetIDs(m_planPredmet.Predmety);
			if (System.Windows.Forms.DialogResult.OK == tmpForm.ShowDialog(this))
			{
				System.Collections.ArrayList predmetIDs = tmpForm.PredmetIDs;
				m_planPredmet.SetPredmety(predmetIDs);
			}
			UpdateTlacidloSkupinaPredmetov();
		}

		/// <summary>
		/// Builds the caption from the base text, a space and comma-separated abbreviations, e.g.
		/// subjects X and Y give "Vybrať predmety... X,Y".
		/// </summary>
		private void UpdateTlacidloSkupinaPredmetov()
		{
			System.Text.StringBuilder predmetySkratky = new System.Text.StringBuilder("Vybrať predmety...");
			System.Collections.Generic.List<int> predmety = m_planPredmet.Predmety;
			if (predmety != null)
			{
				bool firstPredmet = true;
				foreach(int predmetId in predmety)
				{
					if (firstPredmet)
					{
						firstPredmet = false;
						predmetySkratky.Append(" ");
					}
					else
					{
						predmetySkratky.Append(",");
					}
					predmetySkratky.Append(m_Form.m_DataFormat.GetPredmetSkratka(predmetId));
				}
			}
			btnSkupinaPredmetov.Text = predmetySkratky.ToString();
		}

		/// <summary>
		/// The name follows the chosen area only while the area radio is checked and loading is
		/// over.
		/// </summary>
		private void comboVzdelavaciaOblast_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bInitializing)
				return;
			if (radioPredmetVzdelavaciaOblast.Checked)
			{
				VzdelavaciaOblast vo = VzdelavaciaOblast.GetComboSelectedItem(comboVzdelavaciaOblast);
				if (vo != null)
				{
					editNazov.Text = vo.Nazov;
				}
			}
		}

		/// <summary>
		/// Splits the total evenly into whole hours, then hands out the remainder from the last
		/// year backwards, 1 at a time and then 0.5. For example, 7 over 3 years gives [2,2,3], and
		/// 7.5 over 2 years gives [3,4] then [3.5,4]. Any remainder below 0.5 is not distributed,
		/// e.g. 7.3 over 3 years still gives [2,2,3].
		/// </summary>
		private void btnRozmenHodiny_Click(object sender, EventArgs e)
		{
			if (!m_Form.CheckRegistration2012(this))
				return;

			// Hidden once the registration check passes, so the split can be run only once per
			// dialog.
			btnRozmenHodiny.Visible = false;
			if (labelHodinySpolu.Tag != null && labelHodinySpolu.Tag is double)
			{
				double spoluHodin = (double)labelHodinySpolu.Tag;
				if (m_rocnikHodinyControl != null && m_rocnikHodinyControl.Count > 0)
				{
					int tmpHodiny = (int)(spoluHodin / m_rocnikHodinyControl.Count);
					double[] rozdelHodiny = new double[m_rocnikHodinyControl.Count];
					for(int i = 0; i < rozdelHodiny.Length; i++)
					{
						rozdelHodiny[i] = tmpHodiny;
						spoluHodin -= rozdelHodiny[i];
					}
					if (spoluHodin > 0.1)
					{
						for(int i = rozdelHodiny.Length - 1; i >= 0; i--)
						{
							if (spoluHodin >= 1.0)
							{
								rozdelHodiny[i] += 1;
								spoluHodin -= 1;
							}
							else if (spoluHodin >= 0.5)
							{
								rozdelHodiny[i] += 0.5;
								spoluHodin -= 0.5;
							}
							else
								break;
						}
					}

					// nasobok 0.5
					int rozdelHodinyIndex = 0;
					// The Hashtable does not enumerate in year order, so years 0–29 are scanned in
					// ascending order to pair the split values with ascending years; a box whose
					// year falls outside 0–29 is not filled.
					for(int rocnik = 0; rocnik < 30; rocnik++)
					{
						if (m_rocnikHodinyControl.ContainsKey(rocnik))
						{
							TextBox txtBox = (TextBox)m_rocnikHodinyControl[rocnik];
							txtBox.Text = MainTools.Tools.DoubleToStr(rozdelHodiny[rozdelHodinyIndex], 1);
							rozdelHodinyIndex++;;
						}
					}
				}

				// kontrola hodin
				foreach(TextBox txtBox in m_rocnikHodinyControl.Values)
				{
					string txt = txtBox.Text.Trim();
					if (txt != "")
					{
						double hodiny = MainTools.Tools.StrToDouble(txt, -1);
						if (hodiny < 0)
						{
							evberaMessageBox.Show(this, "Hodiny udávajte číslom, môžu byť aj desatinné (napr. 2,5)", "Nordal Agenda - Oznam");
							txtBox.Select();
							return;
						}
					}
				}
			}
		}

		private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1533);
		}
	}
}

/*
 * Shows and edits a student's report-card data on one tab: issue dates for the two half-years, the
 * printed form ID numbers, the result type per half-year, a bar chart of grade averages and an
 * HTML grade table in an embedded browser. The owning student form calls ShowTabVysvedcenie when
 * the tab is shown; it binds and loads the editors once, then loads the grade data and renders the
 * chart and browser once. ValidateControlsEx writes changed form IDs to the PrintLog table and
 * changed result types to StudentProperty. ClearVysvedcenieBindings resets the flag so the next
 * show reloads everything. State is shared with the student form through its data rows.
 */
using System;
using System.Windows;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using SHDocVw;
using MainTools;
using DevComponents.DotNetBar;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlTabVysvedcenie.
	/// </summary>
	public class controlTabVysvedcenie : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Main form giving access to the data manager, the dataset and the current school year.
		/// </summary>
		private MainForm m_Form;
		private frmStudent m_frmStudent;
		/// <summary>
		/// Set once SetVysvedcenieBindings has loaded the editors; the check-box handler uses it to
		/// ignore changes made while loading.
		/// </summary>
		private bool m_bindingsSet = false;
		/// <summary>
		/// Set after the browser and chart are filled, so later tab switches skip that work.
		/// </summary>
		private bool m_bVysvedcenieFilled;
		private bool m_bVysvedBrowserFilled;
		private VysvedceniaDataGrid m_VysvedcenieDataGrid = null;

		/// <summary>
		/// Form IDs as loaded from PrintLog; ValidateControlsEx compares the text boxes with these,
		/// so an unchanged ID is never rewritten.
		/// </summary>
		private string m_originalIDTlaciva1 = "";
		private string m_originalIDTlaciva2 = "";
		private System.Windows.Forms.Label labelVysvedcenia;
		private SoftwareFX.ChartFX.Lite.Chart chartVysvedcenia;
		private AxSHDocVw.AxWebBrowser axWebBrowserVysved;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatumV1;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatumV2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnHodnotenie;
		private System.Windows.Forms.Button btnPovinnyKurz;
		private System.Windows.Forms.Label labelDatumVydania;
		private System.Windows.Forms.Label labelIdentifikacneCislo;
		private System.Windows.Forms.TextBox editIDTlaciva1;
		private System.Windows.Forms.TextBox editIDTlaciva2;
		private System.Windows.Forms.LinkLabel linkPomocIDTlaciva;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboTypProspechu1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboTypProspechu2;
		private System.Windows.Forms.Label labelTypProspechu;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxTypProspechuRozny;
		private System.ComponentModel.Container components = null;

		public controlTabVysvedcenie(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// School type "5" always shows the button, renamed for a final exam; other types show
			// it only for secondary schools.
			if (m_Form.m_DataManag.GetSchoolType() == "5")
			{
				btnPovinnyKurz.Visible = true;
				btnPovinnyKurz.Text = "Absolventská skúška";
			}
			else
				btnPovinnyKurz.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();

			// Places the browser right of the chart with a 4-pixel gap and the same vertical span,
			// so the designer coordinates are overridden.
			axWebBrowserVysved.Width = this.Width - chartVysvedcenia.Width - 12;
			axWebBrowserVysved.Left = chartVysvedcenia.Right + 4;
			axWebBrowserVysved.Top = chartVysvedcenia.Top;
			axWebBrowserVysved.Height = chartVysvedcenia.Height;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Handlers are detached and the temporary HTML file is deleted; a failure to delete is
			// ignored so disposal always reaches the base call.
			if( disposing )
			{
				btnPovinnyKurz.Click -= new EventHandler(btnPovinnyKurz_Click);
				btnHodnotenie.Click -= new EventHandler(btnHodnotenie_Click);
				linkPomocIDTlaciva.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPomocIDTlaciva_LinkClicked);
				if (components != null) 
				{
					components.Dispose();
				}
				try
				{
					string fn = GetTempHtmlFile();
					if (System.IO.File.Exists(fn))
						System.IO.File.Delete(fn);
				}
				catch {}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabVysvedcenie));
			this.labelVysvedcenia = new System.Windows.Forms.Label();
			this.chartVysvedcenia = new SoftwareFX.ChartFX.Lite.Chart();
			this.axWebBrowserVysved = new AxSHDocVw.AxWebBrowser();
			this.labelDatumVydania = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.editDatumV1 = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.editDatumV2 = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label3 = new System.Windows.Forms.Label();
			this.btnHodnotenie = new System.Windows.Forms.Button();
			this.btnPovinnyKurz = new System.Windows.Forms.Button();
			this.labelIdentifikacneCislo = new System.Windows.Forms.Label();
			this.editIDTlaciva1 = new System.Windows.Forms.TextBox();
			this.editIDTlaciva2 = new System.Windows.Forms.TextBox();
			this.linkPomocIDTlaciva = new System.Windows.Forms.LinkLabel();
			this.comboTypProspechu1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboTypProspechu2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelTypProspechu = new System.Windows.Forms.Label();
			this.checkBoxTypProspechuRozny = new DevComponents.DotNetBar.Controls.CheckBoxX();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserVysved)).BeginInit();
			this.SuspendLayout();
			// 
			// labelVysvedcenia
			// 
			this.labelVysvedcenia.Location = new System.Drawing.Point(16, 80);
			this.labelVysvedcenia.Name = "labelVysvedcenia";
			this.labelVysvedcenia.Size = new System.Drawing.Size(195, 18);
			this.labelVysvedcenia.TabIndex = 41;
			this.labelVysvedcenia.Text = "Priemer známok na vysvedčeniach";
			this.labelVysvedcenia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chartVysvedcenia
			// 
			this.chartVysvedcenia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.chartVysvedcenia.Location = new System.Drawing.Point(8, 104);
			this.chartVysvedcenia.Name = "chartVysvedcenia";
			this.chartVysvedcenia.Size = new System.Drawing.Size(272, 304);
			this.chartVysvedcenia.TabIndex = 40;
			this.chartVysvedcenia.Visible = false;
			// 
			// axWebBrowserVysved
			// 
			this.axWebBrowserVysved.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.axWebBrowserVysved.Enabled = true;
			this.axWebBrowserVysved.Location = new System.Drawing.Point(288, 104);
			this.axWebBrowserVysved.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserVysved.OcxState")));
			this.axWebBrowserVysved.Size = new System.Drawing.Size(280, 352);
			this.axWebBrowserVysved.TabIndex = 40;
			// 
			// labelDatumVydania
			// 
			this.labelDatumVydania.Location = new System.Drawing.Point(24, 8);
			this.labelDatumVydania.Name = "labelDatumVydania";
			this.labelDatumVydania.Size = new System.Drawing.Size(168, 16);
			this.labelDatumVydania.TabIndex = 42;
			this.labelDatumVydania.Text = "Dátum vydania vysvedčenia:";
			this.labelDatumVydania.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 43;
			this.label2.Text = "1. polrok:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editDatumV1
			// 
			this.editDatumV1.Location = new System.Drawing.Point(88, 32);
			this.editDatumV1.Name = "editDatumV1";
			this.editDatumV1.Nullable = true;
			this.editDatumV1.NullButtonText = "Štandard";
			this.editDatumV1.ShowNullButton = true;
			this.editDatumV1.Size = new System.Drawing.Size(104, 20);
			this.editDatumV1.TabIndex = 2;
			this.editDatumV1.TodayButtonText = "Dnes";
			this.editDatumV1.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// editDatumV2
			// 
			this.editDatumV2.Location = new System.Drawing.Point(88, 56);
			this.editDatumV2.Name = "editDatumV2";
			this.editDatumV2.Nullable = true;
			this.editDatumV2.NullButtonText = "Štandard";
			this.editDatumV2.ShowNullButton = true;
			this.editDatumV2.Size = new System.Drawing.Size(104, 20);
			this.editDatumV2.TabIndex = 6;
			this.editDatumV2.TodayButtonText = "Dnes";
			this.editDatumV2.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 54;
			this.label3.Text = "2. polrok:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnHodnotenie
			// 
			this.btnHodnotenie.Location = new System.Drawing.Point(503, 8);
			this.btnHodnotenie.Name = "btnHodnotenie";
			this.btnHodnotenie.Size = new System.Drawing.Size(120, 23);
			this.btnHodnotenie.TabIndex = 10;
			this.btnHodnotenie.Text = "Slovné hodnotenie...";
			this.btnHodnotenie.Click += new System.EventHandler(this.btnHodnotenie_Click);
			// 
			// btnPovinnyKurz
			// 
			this.btnPovinnyKurz.Location = new System.Drawing.Point(639, 8);
			this.btnPovinnyKurz.Name = "btnPovinnyKurz";
			this.btnPovinnyKurz.Size = new System.Drawing.Size(120, 23);
			this.btnPovinnyKurz.TabIndex = 12;
			this.btnPovinnyKurz.Text = "Povinný kurz...";
			this.btnPovinnyKurz.Click += new System.EventHandler(this.btnPovinnyKurz_Click);
			// 
			// labelIdentifikacneCislo
			// 
			this.labelIdentifikacneCislo.Location = new System.Drawing.Point(192, 8);
			this.labelIdentifikacneCislo.Name = "labelIdentifikacneCislo";
			this.labelIdentifikacneCislo.Size = new System.Drawing.Size(149, 16);
			this.labelIdentifikacneCislo.TabIndex = 58;
			this.labelIdentifikacneCislo.Text = "Identifikačné číslo tlačiva:";
			this.labelIdentifikacneCislo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editIDTlaciva1
			// 
			this.editIDTlaciva1.Location = new System.Drawing.Point(216, 32);
			this.editIDTlaciva1.Name = "editIDTlaciva1";
			this.editIDTlaciva1.Size = new System.Drawing.Size(100, 20);
			this.editIDTlaciva1.TabIndex = 4;
			// 
			// editIDTlaciva2
			// 
			this.editIDTlaciva2.Location = new System.Drawing.Point(216, 56);
			this.editIDTlaciva2.Name = "editIDTlaciva2";
			this.editIDTlaciva2.Size = new System.Drawing.Size(100, 20);
			this.editIDTlaciva2.TabIndex = 8;
			// 
			// linkPomocIDTlaciva
			// 
			this.linkPomocIDTlaciva.Location = new System.Drawing.Point(264, 80);
			this.linkPomocIDTlaciva.Name = "linkPomocIDTlaciva";
			this.linkPomocIDTlaciva.Size = new System.Drawing.Size(56, 16);
			this.linkPomocIDTlaciva.TabIndex = 59;
			this.linkPomocIDTlaciva.TabStop = true;
			this.linkPomocIDTlaciva.Text = "Pomoc?";
			this.linkPomocIDTlaciva.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocIDTlaciva_LinkClicked);
			// 
			// comboTypProspechu1
			// 
			this.comboTypProspechu1.DisplayMember = "Text";
			this.comboTypProspechu1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboTypProspechu1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTypProspechu1.DropDownWidth = 400;
			this.comboTypProspechu1.FormattingEnabled = true;
			this.comboTypProspechu1.ItemHeight = 14;
			this.comboTypProspechu1.Location = new System.Drawing.Point(336, 32);
			this.comboTypProspechu1.MaxDropDownItems = 30;
			this.comboTypProspechu1.Name = "comboTypProspechu1";
			this.comboTypProspechu1.Size = new System.Drawing.Size(145, 20);
			this.comboTypProspechu1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboTypProspechu1.TabIndex = 60;
			// 
			// comboTypProspechu2
			// 
			this.comboTypProspechu2.DisplayMember = "Text";
			this.comboTypProspechu2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboTypProspechu2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTypProspechu2.DropDownWidth = 400;
			this.comboTypProspechu2.FormattingEnabled = true;
			this.comboTypProspechu2.ItemHeight = 14;
			this.comboTypProspechu2.Location = new System.Drawing.Point(336, 56);
			this.comboTypProspechu2.MaxDropDownItems = 30;
			this.comboTypProspechu2.Name = "comboTypProspechu2";
			this.comboTypProspechu2.Size = new System.Drawing.Size(145, 20);
			this.comboTypProspechu2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboTypProspechu2.TabIndex = 61;
			// 
			// labelTypProspechu
			// 
			this.labelTypProspechu.Location = new System.Drawing.Point(333, 8);
			this.labelTypProspechu.Name = "labelTypProspechu";
			this.labelTypProspechu.Size = new System.Drawing.Size(124, 16);
			this.labelTypProspechu.TabIndex = 62;
			this.labelTypProspechu.Text = "Typ prospechu:";
			this.labelTypProspechu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxTypProspechuRozny
			// 
			this.checkBoxTypProspechuRozny.BackgroundStyle.Class = "";
			this.checkBoxTypProspechuRozny.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxTypProspechuRozny.Location = new System.Drawing.Point(336, 80);
			this.checkBoxTypProspechuRozny.Name = "checkBoxTypProspechuRozny";
			this.checkBoxTypProspechuRozny.Size = new System.Drawing.Size(216, 18);
			this.checkBoxTypProspechuRozny.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxTypProspechuRozny.TabIndex = 63;
			this.checkBoxTypProspechuRozny.Text = "Rôzny typ prospechu v 1. a 2. polroku";
			this.checkBoxTypProspechuRozny.CheckedChanged += new System.EventHandler(this.checkBoxTypProspechuRozny_CheckedChanged);
			// 
			// controlTabVysvedcenie
			// 
			this.Controls.Add(this.checkBoxTypProspechuRozny);
			this.Controls.Add(this.labelTypProspechu);
			this.Controls.Add(this.comboTypProspechu2);
			this.Controls.Add(this.comboTypProspechu1);
			this.Controls.Add(this.linkPomocIDTlaciva);
			this.Controls.Add(this.editIDTlaciva2);
			this.Controls.Add(this.editIDTlaciva1);
			this.Controls.Add(this.labelIdentifikacneCislo);
			this.Controls.Add(this.btnPovinnyKurz);
			this.Controls.Add(this.btnHodnotenie);
			this.Controls.Add(this.editDatumV2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.editDatumV1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelDatumVydania);
			this.Controls.Add(this.labelVysvedcenia);
			this.Controls.Add(this.chartVysvedcenia);
			this.Controls.Add(this.axWebBrowserVysved);
			this.Name = "controlTabVysvedcenie";
			this.Size = new System.Drawing.Size(776, 424);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserVysved)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Builds a per-student file name such as "&lt;temp&gt;/vysved42.html" for StudentID 42, so
		/// the browser and Dispose refer to the same file.
		/// </summary>
		private string GetTempHtmlFile()
		{
			string r = Tools.GetTempDir() + "/vysved" + m_frmStudent.m_DataRow["StudentID"].ToString() + ".html";
			
			return r;
		}

		/// <summary>
		/// Loads the student's grade data and sets m_DataRowVysved; returns false, with a message
		/// in the label or a dialog, when there is no 'Priemer' row or no report-card row.
		/// </summary>
		private bool FillVysvedcenieRow()
		{
			// fetch the report/table to be shown
			m_Form.m_DataManag.FillVysvedcenieStudent((int)m_frmStudent.m_DataRow["StudentID"]);

			m_VysvedcenieDataGrid = new VysvedceniaDataGrid(m_Form, m_frmStudent.m_DataRow.Row, m_frmStudent);
			m_VysvedcenieDataGrid.FillDataSet();
			// A missing 'Priemer' (average) row is taken to mean the student has no class, so the
			// browser is hidden.
			if (m_VysvedcenieDataGrid.m_ds.Tables["tVysved"].Select("PredmetName='Priemer'").Length == 0)
			{
				labelVysvedcenia.Text = "Žiak nemá zadanú triedu.";
				axWebBrowserVysved.Visible = false;
				return false;
			}
			else
			{
				labelVysvedcenia.Text = "Priemer známok na vysvedčeniach";
				axWebBrowserVysved.Visible = true;
			}

			// add the info about the vysvedcenie
			DataView vv = new DataView((DataTable)m_Form.GetDataSet().Vysvedcenie );
			// Only the first report-card row is used; an empty table stops loading with an error
			// dialog.
			if ( vv.Count > 0 )
				m_frmStudent.m_DataRowVysved = vv[0];
			else {
				System.Windows.Forms.MessageBox.Show( this, "Chýba riadok vysvedčenie. Kontaktujte prosím support.", "evbeRa Agenda - Chybové hlásenie" );
				return false;
			}
			return true;
		}
		/// <summary>
		/// Draws a 3D bar chart with two series, one per half-year, on a 0 to 5 axis.
		/// </summary>
		private void ShowGraphVysvedcenie()
		{
			chartVysvedcenia.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Bar;
			chartVysvedcenia.Chart3D = true;
			chartVysvedcenia.AxisY.Max = 5.0;
			chartVysvedcenia.AxisY.Min = 0.0;
			chartVysvedcenia.Visible = true;
			chartVysvedcenia.SerLeg[0]="1. polrok";
			chartVysvedcenia.SerLeg[1]="2. polrok";
			chartVysvedcenia.SerLegBox = false;

			// pripravi zobrazenie priemeru
			FillVysvedcenieRow();
			DataRow r = m_VysvedcenieDataGrid.m_ds.Tables["tVysved"].Select("PredmetName='Priemer'")[0];
			// Each subject takes two columns after the leading ones, so with 9 columns (9 - 2) / 2
			// gives 3 subjects.
			int subjects = ( r.Table.Columns.Count - 2 ) / 2;
			chartVysvedcenia.OpenData(SoftwareFX.ChartFX.Lite.COD.Values, 2, subjects);
			chartVysvedcenia.Value[1,0] = 10.0;

			for(int i=0;i<subjects;i++)
			{
				// Column 2*i+3 holds the first-half value and its caption; the caption is cut
				// before the last "<br>" and after the first one, so "A<br>Math<br>x" becomes
				// "Math".
				string cap = r.Table.Columns[2*i+3].Caption;
				if ( cap.LastIndexOf( "<br>" )>=0 )
					cap = cap.Substring( 0, cap.LastIndexOf( "<br>" ) );
				if ( cap.IndexOf( "<br>" ) >= 0 )
					cap = cap.Substring( cap.IndexOf( "<br>" ) + 4 );
				chartVysvedcenia.Legend[i] = cap;
				for(int j=0;j<2;j++)
					chartVysvedcenia.Value[j,i] = Tools.StrToDouble(r[2*i+3+j].ToString(), 0.0);
			}
			chartVysvedcenia.CloseData(SoftwareFX.ChartFX.Lite.COD.Values);
		}
		/// <summary>
		/// Entry point each time the tab is shown; new students get only the editors, since they
		/// have no grade data yet.
		/// </summary>
		public void ShowTabVysvedcenie()
		{
			if (!m_bindingsSet)
				SetVysvedcenieBindings();

            if (m_frmStudent.m_bNew)
                return;

            if (m_frmStudent.m_DataRowVysved == null)
                if (!FillVysvedcenieRow())
                    return;

			if (!m_bVysvedcenieFilled)
			{
				m_Form.m_DataManag.FillPredmet();

				webBrowserVysvedceniaFill();
				ShowGraphVysvedcenie();
				m_bVysvedcenieFilled = true;
			}
		}

		/// <summary>
		/// Writes the generated HTML to the temp file in code page 1250 and navigates the browser
		/// to it; if generation throws, the crash is logged and an empty page is written.
		/// </summary>
		private void webBrowserVysvedceniaFill()
		{
			if (m_bVysvedBrowserFilled)
				return;

			m_Form.BeginWaitCursor();
			string html = "";

			try
			{
				html = m_VysvedcenieDataGrid.GenerHTML();
			}
			catch (Exception ex)
			{
				Tools.EvidujCrash(ex, "vysvedcenie html");
			}
			
			string fn = GetTempHtmlFile();
			Tools.WriteFile(fn, System.Text.Encoding.GetEncoding(1250).GetBytes(html));

			object Empty = System.Reflection.Missing.Value;
			axWebBrowserVysved.Navigate(fn, ref Empty, ref Empty, ref Empty, ref Empty);

			m_Form.EndWaitCursor();
			m_bVysvedBrowserFilled = true;
		}

		/// <summary>
		/// Binds the date editors to the StudentExtra row and loads the form IDs and result types;
		/// PrepareStudentExtraRow runs first so that row exists for the bindings.
		/// </summary>
		private void SetVysvedcenieBindings()
		{
			if (m_bindingsSet)
				return;

			m_frmStudent.PrepareStudentExtraRow();
			m_frmStudent.BindCalendar(editDatumV1, m_frmStudent.m_DataRowStudentExtra, "p_datum_v1", "StudentExtra");
			m_frmStudent.BindCalendar(editDatumV2, m_frmStudent.m_DataRowStudentExtra, "p_datum_v2", "StudentExtra");

		#region IDTlaciva nacitanie z PrintLog
			TypProspechu.FillCombo(comboTypProspechu1, true);
			TypProspechu.FillCombo(comboTypProspechu2, true);

			m_Form.m_DataManag.FillPrintLogAllYears();
			m_Form.m_DataManag.FillStudentProperty();
			int studentID = (int) m_frmStudent.m_DataRow["StudentID"];
			int kopia = (int)m_frmStudent.m_DataRow["Kopia"];

			// nacitaj data - najskor read, potom sa nacita prislusny property do UI
			{
				MainDataSet.PrintLogDataTable t = m_Form.GetDataSet().PrintLog;
				// Rows are sorted newest first, so the first match for each description is the
				// latest printed form ID.
				MainDataSet.PrintLogRow[] rr = (MainDataSet.PrintLogRow[])t.Select("p_table='Student' and p_id=" + studentID + " and YearID=" + m_Form.m_CurrentYear, "p_datum DESC");
				m_originalIDTlaciva1 = "";
				m_originalIDTlaciva2 = "";
				foreach (MainDataSet.PrintLogRow r in rr) 
				{
					if (r.YearID == m_Form.m_CurrentYear 
						&& !r.Isp_tableNull()
						&& r.p_table == "Student" 
						&& !r.Isp_idNull()
						&& r.p_id == studentID 
						&& !r.Isp_popisNull()
						) 
					{
						if (r.p_popis == "Polročné vysvedčenie" || r.p_popis == "Koncoročné vysvedčenie")
						{
							if (r.p_popis == "Polročné vysvedčenie" && m_originalIDTlaciva1 == "")
								m_originalIDTlaciva1 = r["p_cislo_listu"].ToString();
							if (r.p_popis == "Koncoročné vysvedčenie" && m_originalIDTlaciva2 == "")
								m_originalIDTlaciva2 = r["p_cislo_listu"].ToString();
						}
					}
				}
				editIDTlaciva1.Text = m_originalIDTlaciva1;
				editIDTlaciva2.Text = m_originalIDTlaciva2;
			}

			{
				// The result type is stored per copy, student and year as text that
				// TypProspechuZiakRok parses; with no row, its default values fill the combos.
				MainDataSet.StudentPropertyRow sp = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia, "TypProspechu", studentID, m_Form.m_CurrentYear);
				TypProspechuZiakRok typProsp = new TypProspechuZiakRok();
				if (sp != null && !sp.IsdataNull() && sp.data != "")
				{
					// prve najdeme riadok pre dany rok - kopia
					typProsp.Load(sp.data);
				}

				comboTypProspechu1.SelectedValue = typProsp.m_typProspechu1;
				comboTypProspechu2.SelectedValue = typProsp.m_typProspechu2;
				// The second combo is shown only when the two half-years differ.
				checkBoxTypProspechuRozny.Checked = !(typProsp.m_typProspechu1 == typProsp.m_typProspechu2);
				UpdateTypProspechuUI();

				m_bindingsSet = true;
			}
		#endregion
		}

		/// <summary>
		/// Clears only the date bindings and the flag, so the next ShowTabVysvedcenie reloads the
		/// editors and the original form IDs.
		/// </summary>
		public void ClearVysvedcenieBindings()
		{
			editDatumV1.DataBindings.Clear();
			editDatumV2.DataBindings.Clear();

			m_bindingsSet = false;
		}

		/// <summary>
		/// Shows or hides the second result combo and moves the check box 4 pixels below whichever
		/// combo is last visible.
		/// </summary>
		private void UpdateTypProspechuUI()
		{
			if (checkBoxTypProspechuRozny.Checked)
			{
				comboTypProspechu2.Visible = true;
				checkBoxTypProspechuRozny.Top = comboTypProspechu2.Bottom + 4;
			}
			else
			{
				comboTypProspechu2.Visible = false;
				checkBoxTypProspechuRozny.Top = comboTypProspechu1.Bottom + 4;
			}
		}

		private void btnHodnotenie_Click(object sender, System.EventArgs e)
		{
			frmVysvedcenieHodnotenie f = new frmVysvedcenieHodnotenie(m_Form, m_frmStudent.m_DataRowStudentExtra,
				Tools.StrToInt(m_frmStudent.m_DataRow["p_pohlavie"].ToString(), 0));
			f.ShowDialog();
			f.Dispose();
		}

		private void btnPovinnyKurz_Click(object sender, System.EventArgs e)
		{
			frmPovinnyKurz f = new frmPovinnyKurz(m_Form, m_frmStudent.m_DataRowStudentExtra);
			f.ShowDialog(m_frmStudent);
			f.Dispose();
		}

		private void linkPomocIDTlaciva_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1323);
		}

		/// <summary>
		/// Updates the newest PrintLog row with this description for the student and current year,
		/// or adds one with a new ID and the current time, then saves it.
		/// </summary>
		private void AddOrReplacePrintIDTlacivo(string idt, string popis)
		{
			MainDataSet.PrintLogDataTable t = m_Form.GetDataSet().PrintLog;
			MainDataSet.PrintLogRow[] rr = (MainDataSet.PrintLogRow[])t.Select("p_table='Student' and p_id=" + (int) m_frmStudent.m_DataRow["StudentID"]+ " and p_popis='" + popis + "' and YearID=" + m_Form.m_CurrentYear, "p_datum DESC");
			MainDataSet.PrintLogRow r = null;
			if (rr.Length > 0 )
			{
				r = rr[0];
				
			} 
			else 
			{
				r = m_Form.GetDataSet().PrintLog.NewPrintLogRow();
				r.PrintID = m_Form.m_DataManag.GetNewID();
				r.YearID = m_Form.m_CurrentYear;
				r.p_table = "Student";
				r.p_id = (int) m_frmStudent.m_DataRow["StudentID"];
				r.p_datum = Tools.DateTimeDB(DateTime.Now);
				r.p_popis = popis;
				m_Form.GetDataSet().PrintLog.AddPrintLogRow(r);
			}

			r.p_cislo_listu = idt;
			m_Form.m_DataManag.UpdateDataRowSimple(r);
		}

		private void AlertIDTlacivo()
		{
			evberaMessageBox.Show(this, "Identifikačné číslo tlačiva má predpísaný tvar - AA*0123456", "evbeRa Agenda - Oznam");
		}

		/// <summary>
		/// Returns false and focuses the field when a changed form ID is not valid after
		/// normalizing; otherwise saves changes and returns true.
		/// </summary>
		public bool ValidateControlsEx()
		{
		// ukladame polrocne id cislo, vacsinou sa zadava len v poslednom rocniku, ale je to spolocne
			// ak sa nezmenilo tak nerob nic
			if (editIDTlaciva1.Text != m_originalIDTlaciva1)
			{
				string idNormalizovane = DataFormat.IDTlacivaNormalizuj(editIDTlaciva1.Text);
				// For the first half-year an empty ID is validated too, while the year-end ID may
				// be cleared to empty.
				if (!DataFormat.IDTlacivaJePlatne(idNormalizovane))
				{
					AlertIDTlacivo();
					editIDTlaciva1.Select();
					return false;
				}
				AddOrReplacePrintIDTlacivo(idNormalizovane, "Polročné vysvedčenie");
			}

			if (editIDTlaciva2.Text != m_originalIDTlaciva2)
			{
				string idNormalizovane = DataFormat.IDTlacivaNormalizuj(editIDTlaciva2.Text);
				if (idNormalizovane != "" && !DataFormat.IDTlacivaJePlatne(idNormalizovane))
				{
					AlertIDTlacivo();
					editIDTlaciva2.Select();
					return false;
				}
				AddOrReplacePrintIDTlacivo(idNormalizovane, "Koncoročné vysvedčenie");
			}

			int studentID = (int) m_frmStudent.m_DataRow["StudentID"];
			int kopia = (int)m_frmStudent.m_DataRow["Kopia"];

			// nacitaj zo studentProperty hodnotu
			MainDataSet.StudentPropertyRow sp = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia, "TypProspechu", studentID, m_Form.m_CurrentYear);
			TypProspechuZiakRok typProsp = new TypProspechuZiakRok();
			if (sp != null && !sp.IsdataNull() && sp.data != "")
			{
				// prve najdeme riadok pre dany rok - kopia
				typProsp.Load(sp.data);
			}

			bool zmena = false;
			// With the check box cleared both half-years share one type, so the second combo
			// copies the first before comparing.
			if (!checkBoxTypProspechuRozny.Checked)
			{
				comboTypProspechu2.SelectedIndex = comboTypProspechu1.SelectedIndex;
			}

			// nacitaj combo do tridy
			if (comboTypProspechu1.SelectedIndex >= 0 && typProsp.m_typProspechu1 != (int)comboTypProspechu1.SelectedValue)
			{
				typProsp.m_typProspechu1 = (int)comboTypProspechu1.SelectedValue;
				zmena = true;
			}
			if (comboTypProspechu2.SelectedIndex >= 0 && typProsp.m_typProspechu2 != (int)comboTypProspechu2.SelectedValue)
			{
				typProsp.m_typProspechu2 = (int)comboTypProspechu2.SelectedValue;
				zmena = true;
			}

			// Both types equal to 0 delete the property row; otherwise the row is created or its
			// text updated, then saved.
			if (zmena)
			{
				// ak su oba typy prospechu 0, tak ho vymazeme
				if (typProsp.m_typProspechu1 == 0 && typProsp.m_typProspechu2 == 0)
				{
					// vymaz, ak existuje
					if (sp != null)
						sp.Delete();
				} 
				else 
				{
					// vytvor alebo uprav property a updatni
					if (sp == null)
					{
						sp = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
						sp.Property = "TypProspechu";
						sp.StudentID = studentID;
						sp.Kopia = kopia;
						sp.YearID = m_Form.m_CurrentYear;
						sp.data = typProsp.Save();
						m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(sp);
					}
					else
					{
						sp.data = typProsp.Save();
					}
				}
				m_Form.m_DataManag.UpdateDataRowSimple(sp);
			}

			return true;
		}

		private void checkBoxTypProspechuRozny_CheckedChanged(object sender, EventArgs e)
		{
			// When the user turns on different types, the second combo starts from the first;
			// during loading m_bindingsSet is false, so the loaded value stays.
			if (m_bindingsSet && checkBoxTypProspechuRozny.Checked)
			{
				// skopiruj zo zakladneho do druheho ak je to iny
				comboTypProspechu2.SelectedIndex = comboTypProspechu1.SelectedIndex;
			}
			UpdateTypProspechuUI();
		}
	}
}

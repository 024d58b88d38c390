/*
 * A tab control for the student form that shows a pupil's attendance for the current year next to
 * the class average. ShowTabDochadzka is the entry point and does its work only once per control.
 * It loads attendance data, sums class totals and the pupil's totals for half-years "V1" and "V2",
 * draws one bar chart per half-year, and shows an HTML report in the embedded browser. The report
 * goes through a temporary file per student, which Dispose deletes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public class controlTabDochadzka : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private frmStudent m_frmStudent;
		
		/// <summary>
		/// Stays -1 when the student has no class; ShowTabDochadzka then skips both charts.
		/// </summary>
		private int m_nPocetZiakov = -1;	// pocet ziakov v triede (pouziva sa pri ukazani grafu)
		
		// stat udaje o dochadzke celej triedy
		private DochadzkaSpolu[] m_DochadzkaTrieda = new DochadzkaSpolu[2];
		
		// stat udaje o dochadzke ziaka (polrok1, polrok2)
		private DochadzkaSpolu[] m_DochadzkaZiak = new DochadzkaSpolu[2];
		
		/// <summary>
		/// Set by FillDochadzka on the first ShowTabDochadzka call, so every later call to
		/// ShowTabDochadzka does nothing.
		/// </summary>
		private bool m_bDochadzkaFilled = false;
		
		private AxSHDocVw.AxWebBrowser axWebBrowserDoch;
		private System.Windows.Forms.Label label81;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label50;
		private SoftwareFX.ChartFX.Lite.Chart chartDochP2;
		private SoftwareFX.ChartFX.Lite.Chart chartDochP1;
		private System.ComponentModel.Container components = null;
		
		public controlTabDochadzka(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;
			
			InitializeComponent();
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				
				// odstran pomocny html subor
				try {
					// The path depends on StudentID, so it matches the file ShowTabDochadzka
					// wrote; any failure to delete it is ignored.
					string sTempHtmlFile = GetTempHtmlFile();
					if(System.IO.File.Exists(sTempHtmlFile)) {
						System.IO.File.Delete(sTempHtmlFile);
					}
				} catch {}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(controlTabDochadzka));
			this.axWebBrowserDoch = new AxSHDocVw.AxWebBrowser();
			this.label81 = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.label79 = new System.Windows.Forms.Label();
			this.label77 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.chartDochP2 = new SoftwareFX.ChartFX.Lite.Chart();
			this.chartDochP1 = new SoftwareFX.ChartFX.Lite.Chart();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserDoch)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowserDoch
			// 
			this.axWebBrowserDoch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.axWebBrowserDoch.Enabled = true;
			this.axWebBrowserDoch.Location = new System.Drawing.Point(264, 8);
			this.axWebBrowserDoch.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserDoch.OcxState")));
			this.axWebBrowserDoch.Size = new System.Drawing.Size(376, 392);
			this.axWebBrowserDoch.TabIndex = 54;
			// 
			// label81
			// 
			this.label81.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label81.Location = new System.Drawing.Point(96, 384);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(144, 16);
			this.label81.TabIndex = 53;
			this.label81.Text = "je zobrazený priemer triedy.";
			// 
			// label80
			// 
			this.label80.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label80.Location = new System.Drawing.Point(96, 360);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(144, 16);
			this.label80.TabIndex = 52;
			this.label80.Text = "sú zobrazené údaje žiaka.";
			// 
			// label78
			// 
			this.label78.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label78.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.label78.Location = new System.Drawing.Point(8, 384);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(88, 16);
			this.label78.TabIndex = 51;
			this.label78.Text = "Zelenou farbou";
			this.label78.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label79
			// 
			this.label79.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label79.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.label79.Location = new System.Drawing.Point(8, 360);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(88, 16);
			this.label79.TabIndex = 50;
			this.label79.Text = "Červenou farbou";
			this.label79.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label77
			// 
			this.label77.Location = new System.Drawing.Point(24, 184);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(152, 16);
			this.label77.TabIndex = 49;
			this.label77.Text = "Dochádzka 2.polrok:";
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(24, 8);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(152, 16);
			this.label50.TabIndex = 48;
			this.label50.Text = "Dochádzka 1.polrok:";
			// 
			// chartDochP2
			// 
			this.chartDochP2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.chartDochP2.Location = new System.Drawing.Point(8, 200);
			this.chartDochP2.Name = "chartDochP2";
			this.chartDochP2.Size = new System.Drawing.Size(248, 152);
			this.chartDochP2.TabIndex = 47;
			this.chartDochP2.Visible = false;
			// 
			// chartDochP1
			// 
			this.chartDochP1.Location = new System.Drawing.Point(8, 24);
			this.chartDochP1.Name = "chartDochP1";
			this.chartDochP1.Size = new System.Drawing.Size(248, 152);
			this.chartDochP1.TabIndex = 46;
			this.chartDochP1.Visible = false;
			// 
			// controlTabDochadzka
			// 
			this.Controls.Add(this.axWebBrowserDoch);
			this.Controls.Add(this.label81);
			this.Controls.Add(this.label80);
			this.Controls.Add(this.label78);
			this.Controls.Add(this.label79);
			this.Controls.Add(this.label77);
			this.Controls.Add(this.label50);
			this.Controls.Add(this.chartDochP2);
			this.Controls.Add(this.chartDochP1);
			this.Name = "controlTabDochadzka";
			this.Size = new System.Drawing.Size(648, 408);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserDoch)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private string GetTempHtmlFile()
		{
			string sFNHtml = MainTools.Tools.GetTempDir() + "/dochadzka" + 
				m_frmStudent.m_DataRow["StudentID"].ToString() + ".html";
			return sFNHtml;
		}
		
		private void FillDochadzka() {
			if(m_bDochadzkaFilled)
				return;

			// Loads this student's attendance for the current year into the shared data manager
			// before the per-period sums are read.
			m_Form.m_DataManag.FillDochadzkaStudentRok((int)m_frmStudent.m_DataRow["StudentID"], 
				m_Form.m_CurrentYear);

			m_bDochadzkaFilled = true;
		}
		
		private void FillDochadzkaTrieda() {
			int nTriedaID = m_Form.m_DataManag.GetTrieda(m_frmStudent.m_DataRow);
			if(nTriedaID == -1)
				return;
			
			m_nPocetZiakov = m_Form.m_DataManag.GetTriedaPocetZiakov(nTriedaID);
			MainDataSet.StudentDataTable o_StudentTab = m_Form.GetDataSet().Student;
			// Includes the current pupil, so the class sum already contains their own absences.
			MainDataSet.StudentRow[] StudentRows = (MainDataSet.StudentRow[])o_StudentTab.Select(
				"TriedaID=" + nTriedaID + " and YearID=" + m_Form.m_CurrentYear);
			
			for(int nPolrok=1; nPolrok<=2; nPolrok++) {
				DateTime sObdobieStart = ZnamkyDataGrid.GetObdobieZaciatokDatum(
					m_Form, "V" + nPolrok, m_Form.m_CurrentYear);
				DateTime sObdobieEnd = ZnamkyDataGrid.GetObdobieKoniecDatum(
					m_Form, "V" + nPolrok, m_Form.m_CurrentYear);
				DochadzkaSpolu sum = new DochadzkaSpolu();
				
				// pre kazdeho studenta v triede
				foreach(MainDataSet.StudentRow sr in StudentRows) {
					// Pupils with no data return null and add nothing to the sum, but they still
					// count in m_nPocetZiakov.
					DochadzkaSpolu data = new ChybanieZiaka(m_Form, sr.StudentID, 0).GetSpolu(sObdobieStart, 
						sObdobieEnd);

					if(data != null)
						sum += data;
				}
				m_DochadzkaTrieda[nPolrok-1] = sum;
			}
		}
		
		private void ShowGraph(int p) {
			SoftwareFX.ChartFX.Lite.Chart sourChart;
			if(p == 0)
				sourChart = chartDochP1;
			else
				sourChart = chartDochP2;
			
			if(m_nPocetZiakov == -1) {
				System.Windows.Forms.MessageBox.Show("Chyba: v triede nie sú žiaci", "evbeRa Agenda - Chybové hlásenie");
			}
			sourChart.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Bar;
			// Two series of three points: series 0 is the pupil and series 1 the class. The points
			// are excused, unexcused and late, matching the legends below.
			sourChart.OpenData(SoftwareFX.ChartFX.Lite.COD.Values, 2, 3);
			for(int ix=0; ix<3; ix++) {
				if(m_nPocetZiakov != 0) {
					// The class bar is the class total, which already includes this pupil, divided
					// by the pupil count. For example, a class total of 44 and 22
					// pupils gives 2.
					sourChart.Value[1,0] = m_DochadzkaTrieda[p].Ospr/m_nPocetZiakov;
					sourChart.Value[1,1] = m_DochadzkaTrieda[p].Neosp/m_nPocetZiakov;
					sourChart.Value[1,2] = m_DochadzkaTrieda[p].Neskore/m_nPocetZiakov;
				} else {
					sourChart.Value[1,ix] = 0;
				}
				// Each pass writes the same three pupil values, so looping three times gives the
				// same result as writing them once.
				sourChart.Value[0,0] = m_DochadzkaZiak[p].Ospr;
				sourChart.Value[0,1] = m_DochadzkaZiak[p].Neosp;
				sourChart.Value[0,2] = m_DochadzkaZiak[p].Neskore;
			}
			sourChart.PointLabels = true;
			sourChart.LeftGap = 4;
			sourChart.RightGap = 4;
			sourChart.TopGap = 3;
			sourChart.BottomGap = 4;
			sourChart.AxisY.LabelsFormat.Decimals = 1;
			sourChart.Border = false;
			sourChart.BorderObject.Color = Color.FromKnownColor(KnownColor.Control);
			sourChart.AxisY.Visible = false;
			sourChart.Chart3D = true;
			// The colours match the legend labels: red for the pupil's data and green for the
			// class average.
			sourChart.Series[1].Color = Color.FromArgb(192,255,192);
			sourChart.Series[0].Color = Color.FromArgb(255,192,192);
			sourChart.Legend[0] = "Osprav.";
			sourChart.Legend[1] = "Neosprav.";
			sourChart.Legend[2] = "Neskoré";
			sourChart.CloseData(SoftwareFX.ChartFX.Lite.COD.Clear);

			sourChart.Visible = true;
		}

		private void FillDochadzkaZiak() {
			for(int nPolrok=1; nPolrok<=2; nPolrok++) {
				DateTime sObdobieStart = ZnamkyDataGrid.GetObdobieZaciatokDatum(
					m_Form, "V" + nPolrok, m_Form.m_CurrentYear);
				DateTime sObdobieEnd = ZnamkyDataGrid.GetObdobieKoniecDatum(
					m_Form, "V" + nPolrok, m_Form.m_CurrentYear);
				DochadzkaSpolu data = new ChybanieZiaka(m_Form, 
					(int)m_frmStudent.m_DataRow["StudentID"],
					0).GetSpolu(sObdobieStart, 
					sObdobieEnd);

				// An empty total replaces null, so ShowGraph can read the fields for a pupil with
				// no records.
				m_DochadzkaZiak[nPolrok-1] = (data == null) ? new DochadzkaSpolu() : data;
			}
		}
		
		public void ShowTabDochadzka() {
			if(!m_bDochadzkaFilled) {
				FillDochadzka();
				
				FillDochadzkaTrieda();
				
				FillDochadzkaZiak();
				
				// Guards the division in ShowGraph; when there is no class or it has no pupils,
				// the charts stay hidden.
				if(m_nPocetZiakov > 0) {
					ShowGraph(0);
					ShowGraph(1);
				}
				
				// zobrazenie dochadzky zo spolonych udajov a udajov o ziakovi vo forme html dokumetu
					m_Form.BeginWaitCursor();

					int nStudentID = (int)m_frmStudent.m_DataRow["StudentID"];
					int nMaxDoch = 4;
					string sHtmlDoch = m_Form.m_MailKontakt.GenerDochadzkaHTML(nStudentID, nMaxDoch, 398, true);
					string sTmpHTMLFile = GetTempHtmlFile();
					// The HTML is written in Windows code page 1250 before the browser loads it
					// from disk.
					MainTools.Tools.WriteFile(sTmpHTMLFile, System.Text.Encoding.GetEncoding(1250).GetBytes(sHtmlDoch));
					m_Form.EndWaitCursor();
					// Missing.Value fills the optional COM arguments of Navigate.
					object empty = System.Reflection.Missing.Value;		
					axWebBrowserDoch.Navigate(sTmpHTMLFile, 
						ref empty, ref empty, ref empty, ref empty);
			}
		}
	}
}

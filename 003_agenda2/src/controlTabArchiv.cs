/*
 * Archive tab of the student card: it lists print log rows for this student from all years, newest
 * first. Columns and rows are built only on the first ShowTabArchiv, and later calls show the same
 * list without reloading.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Záložka Archív karty žiaka: zoznam vytlačených dokumentov, opatrení a rozhodnutí
	/// (tabuľka PrintLog) zo všetkých rokov. Údaje sa načítajú pri prvom zobrazení.
	/// </summary>
	public class controlTabArchiv : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private frmStudent m_frmStudent;

		private Label labelArchiv;
		private ListView listArchiv;

		/// <summary>
		/// Set after the first fill; while true, rows added to the print log afterwards do not
		/// appear in this list.
		/// </summary>
		private bool m_bArchivFilled = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public controlTabArchiv(frmStudent aFrmStudent)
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
			this.labelArchiv = new System.Windows.Forms.Label();
			this.listArchiv = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// labelArchiv
			// 
			this.labelArchiv.Location = new System.Drawing.Point(16, 16);
			this.labelArchiv.Name = "labelArchiv";
			this.labelArchiv.Size = new System.Drawing.Size(544, 18);
			this.labelArchiv.TabIndex = 41;
			this.labelArchiv.Text = "Zoznam vytlačených dokumentov, opatrení a rozhodnutí";
			// 
			// listArchiv
			// 
			this.listArchiv.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.listArchiv.FullRowSelect = true;
			this.listArchiv.Location = new System.Drawing.Point(16, 40);
			this.listArchiv.Name = "listArchiv";
			this.listArchiv.Size = new System.Drawing.Size(544, 312);
			this.listArchiv.TabIndex = 42;
			this.listArchiv.UseCompatibleStateImageBehavior = false;
			this.listArchiv.View = System.Windows.Forms.View.Details;
			// 
			// controlTabArchiv
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.listArchiv,
				this.labelArchiv});
			this.Name = "controlTabArchiv";
			this.Size = new System.Drawing.Size(576, 368);
			this.ResumeLayout(false);

		}
		#endregion

		private void FillListArchiv() {
			listArchiv.Items.Clear();

			// archiv ziaka je zo vsetkych rokov, StudentID sa medzi rokmi nemeni
			m_Form.m_DataManag.FillPrintLogAllYears();
			int StudentID = (int)m_frmStudent.m_DataRow["StudentID"];

			// Matches rows whose p_table is 'Student' and p_id is this student, sorted by p_datum
			// descending; null columns show as empty text. The sub-item order (date, year,
			// document, letter number, report) must match the columns added in ShowTabArchiv.
			foreach (MainDataSet.PrintLogRow r in (MainDataSet.PrintLogRow[])m_Form.GetDataSet().PrintLog.Select("p_table='Student' and p_id=" + StudentID, "p_datum desc")) {
				ListViewItem lvi = new ListViewItem(r.Isp_datumNull() ? "" : r.p_datum.ToShortDateString());
				lvi.SubItems.Add(r.IsYearIDNull() ? "" : MainTools.Tools.GetYearString(r.YearID));
				lvi.SubItems.Add(r.Isp_popisNull() ? "" : r.p_popis);
				lvi.SubItems.Add(r.Isp_cislo_listuNull() ? "" : r.p_cislo_listu);
				lvi.SubItems.Add(r.Isp_zostavaNull() ? "" : r.p_zostava);
				listArchiv.Items.Add(lvi);
			}
		}

		public void ShowTabArchiv() {
			// stlpce a riadky sa vytvoria iba pri prvom zobrazeni
			if (!m_bArchivFilled) {
				listArchiv.Columns.Clear();
				// Five columns, created before the rows so that each sub-item lands under its
				// heading.
				listArchiv.Columns.Add("Dátum", 80, HorizontalAlignment.Center);
				listArchiv.Columns.Add("Šk. rok", 70, HorizontalAlignment.Center);
				listArchiv.Columns.Add("Dokument", 200, HorizontalAlignment.Left);
				listArchiv.Columns.Add("Číslo listu", 90, HorizontalAlignment.Left);
				listArchiv.Columns.Add("Zostava", 150, HorizontalAlignment.Left);

				FillListArchiv();
				m_bArchivFilled = true;
			}
		}
	}
}

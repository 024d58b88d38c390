/*
 * Shows a library tab on the student form that lists books loaned to the current student. The list
 * is built lazily on the first ShowTabKniznica call. It first takes the student's KnihaPozicka
 * loan rows, then adds Kniznica rows marked as loaned to the student that have no loan row. The
 * "only currently loaned" checkbox state is held in a static field, so it is shared by every
 * instance and carries over to the next student form. Toggling it relabels the tab and rebuilds
 * the list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlTabKniznica.
	/// </summary>
	public class controlTabKniznica : System.Windows.Forms.UserControl
	{

		private MainForm m_Form;
		private frmStudent m_frmStudent;	

		private Label labelKniznica;
		private ListView listKniznica;
		/// <summary>
		/// Static, so the filter choice persists across instances. FillListKniznica reads this
		/// field, not the checkbox.
		/// </summary>
		private static bool m_ibaPravePozicane = false;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkIbaPozicane;

		/// <summary>
		/// Set after the first fill, so columns are added and rows loaded only once.
		/// </summary>
		private bool m_bKniznicaFilled = false;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public controlTabKniznica(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;
			InitializeComponent();
			// Restores the last filter choice before the label is set from it.
			checkIbaPozicane.Checked = m_ibaPravePozicane;
			FixLabel();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches the handler wired in InitializeComponent.
				this.checkIbaPozicane.CheckedChanged -= new System.EventHandler(this.checkIbaPozicane_CheckedChanged);
				if(components != null)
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
			this.labelKniznica = new System.Windows.Forms.Label();
			this.listKniznica = new System.Windows.Forms.ListView();
			this.checkIbaPozicane = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.SuspendLayout();
			// 
			// labelKniznica
			// 
			this.labelKniznica.Location = new System.Drawing.Point(16, 16);
			this.labelKniznica.Name = "labelKniznica";
			this.labelKniznica.Size = new System.Drawing.Size(544, 18);
			this.labelKniznica.TabIndex = 41;
			this.labelKniznica.Text = "Zoznam vytlačených dokumentov, opatrení a rozhodnutí";
			// 
			// listKniznica
			// 
			this.listKniznica.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.listKniznica.FullRowSelect = true;
			this.listKniznica.Location = new System.Drawing.Point(16, 40);
			this.listKniznica.Name = "listKniznica";
			this.listKniznica.Size = new System.Drawing.Size(544, 288);
			this.listKniznica.TabIndex = 42;
			this.listKniznica.UseCompatibleStateImageBehavior = false;
			this.listKniznica.View = System.Windows.Forms.View.Details;
			// 
			// checkIbaPozicane
			// 
			this.checkIbaPozicane.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			// 
			// 
			// 
			this.checkIbaPozicane.BackgroundStyle.Class = "";
			this.checkIbaPozicane.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkIbaPozicane.Location = new System.Drawing.Point(19, 334);
			this.checkIbaPozicane.Name = "checkIbaPozicane";
			this.checkIbaPozicane.Size = new System.Drawing.Size(312, 23);
			this.checkIbaPozicane.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkIbaPozicane.TabIndex = 43;
			this.checkIbaPozicane.Text = "V zozname uviesť iba práve požičané knihy";
			this.checkIbaPozicane.CheckedChanged += new System.EventHandler(this.checkIbaPozicane_CheckedChanged);
			// 
			// controlTabKniznica
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkIbaPozicane,
				this.listKniznica,
				this.labelKniznica});
			this.Name = "controlTabKniznica";
			this.Size = new System.Drawing.Size(576, 368);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reloads both library tables through the data manager, then rebuilds every row from
		/// scratch.
		/// </summary>
		private void FillListKniznica() {
			listKniznica.Items.Clear();
			
			
			m_Form.m_DataManag.FillSimple("Kniznica");
			m_Form.m_DataManag.FillSimple("KnihaPozicka");
			int StudentID = (int)m_frmStudent.m_DataRow["StudentID"];
			string TableName = "Student";
			
			Hashtable h = new Hashtable();

			// Takes the student's loans newest first. h records every book that has a loan row,
			// including skipped ones, so the second pass never repeats them.
			foreach (MainDataSet.KnihaPozickaRow kp in (MainDataSet.KnihaPozickaRow[])m_Form.GetDataSet().KnihaPozicka.Select("p_table='"+TableName+"' and p_id="+StudentID, "p_cas_pozicka desc")) {
				h[kp.KniznicaID]=true;

				MainDataSet.KniznicaRow kniznica = m_Form.GetDataSet().Kniznica.FindByKniznicaID(kp.KniznicaID);
                if (kniznica != null) {

					if (m_ibaPravePozicane) {
						// With the filter on, any loan whose return time is already in the past is
						// left out.
						if (!kp.Isp_cas_vratenieNull() && kp.p_cas_vratenie.CompareTo(DateTime.Now)<0) {
							continue;
						}
					}

					ListViewItem lvi = new ListViewItem(DataProp.GetDatumPropertyValue(kp.p_cas_pozicka,"datum"));
					lvi.SubItems.Add(kniznica["p_autor"].ToString());
					lvi.SubItems.Add(kniznica["p_nazov"].ToString());
					
					// Loans with no return time, or a return time in the future, get a color. It
					// is LightPink when a due date is set and is later than now, and LightGreen
					// otherwise. Returned loans keep the default color.
					if (kp.Isp_cas_vratenieNull() || kp.p_cas_vratenie.CompareTo(DateTime.Now)>0) {
						lvi.UseItemStyleForSubItems=true;
						if (!kp.Isp_cas_vratit_doNull() && kp.p_cas_vratit_do.CompareTo(DateTime.Now)>0) {
							lvi.BackColor = Color.LightPink;
						} else {
							lvi.BackColor = Color.LightGreen;
						}
					}

					listKniznica.Items.Add(lvi);
				}
			}

			//Doplnkovy tabulka Kniznica pozicane
			foreach (MainDataSet.KniznicaRow kniznica in (MainDataSet.KniznicaRow[])m_Form.GetDataSet().Kniznica.Select(TableName+"ID="+StudentID, "p_pozicanedatum desc")) {
				// The column name is built as TableName+"ID", which gives StudentID. A book
				// flagged p_pozicane with no loan row is shown green, dated by p_pozicanedatum.
				if (!h.ContainsKey(kniznica.KniznicaID) && !kniznica.Isp_pozicaneNull() && kniznica.p_pozicane) {
					ListViewItem lvi = new ListViewItem(DataProp.GetDatumPropertyValue(kniznica["p_pozicanedatum"],"datum"));
					lvi.SubItems.Add(kniznica["p_autor"].ToString());
					lvi.SubItems.Add(kniznica["p_nazov"].ToString());
					lvi.UseItemStyleForSubItems=true;
					lvi.BackColor = Color.LightGreen;
					listKniznica.Items.Add(lvi);
				}
			}


		}

		/// <summary>
		/// Later calls do nothing, so new loans appear only after the filter is toggled.
		/// </summary>
		public void ShowTabKniznica() {
			if (!m_bKniznicaFilled) {
				listKniznica.Columns.Clear();
				listKniznica.Columns.Add("Dátum pôžičky", 100, HorizontalAlignment.Center);
				listKniznica.Columns.Add("Autor", 200, HorizontalAlignment.Left);
				listKniznica.Columns.Add("Názov", 300, HorizontalAlignment.Left);

				FillListKniznica();
				m_bKniznicaFilled = true;
			}
		}

		private void FixLabel() {
			labelKniznica.Text = checkIbaPozicane.Checked ? "Zoznam práve požičaných kníh" : "História vypožičaní zo školskej knižnice";
		}

		private void checkIbaPozicane_CheckedChanged(object sender, System.EventArgs e)
		{
			FixLabel();
			// The static field is updated before the refill because FillListKniznica reads it.
			m_ibaPravePozicane = checkIbaPozicane.Checked;
			FillListKniznica();
		}
	}
}

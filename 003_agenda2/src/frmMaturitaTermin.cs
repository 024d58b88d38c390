/*
 * Modal picker for a maturita term, filled by FillComboMaturitaTermin. A static helper tells
 * whether all current-year maturita rows share one term, so that the picker can be skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Vyber maturitneho terminu (mnoziny ziakov podla Maturita.p_skupina; bez nastavenia je to
	/// 1. termin). Termin je po OK cislo terminu, -1 su vsetky terminy (ak ich dialog ponuka).
	/// </summary>
	public class frmMaturitaTermin : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private Label labelPopis;
		private ComboBox comboTermin;
		private Button btnOK;
		private Button btnCancel;
		/// <summary>
		/// Stays 0 unless OK is pressed with a term selected.
		/// </summary>
		private int m_termin = 0;

		public frmMaturitaTermin(MainForm aForm, string popis, bool ajVsetky)
		{
			m_Form = aForm;
			InitializeComponent();
			labelPopis.Text = popis;
			m_Form.m_DataManag.FillComboMaturitaTermin(comboTermin, ajVsetky);
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.comboTermin = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// labelPopis
			// 
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new Size(356, 40);
			// 
			// comboTermin
			// 
			this.comboTermin.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboTermin.Location = new Point(12, 54);
			this.comboTermin.Name = "comboTermin";
			this.comboTermin.Size = new Size(200, 21);
			this.comboTermin.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(204, 88);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(288, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			// 
			// frmMaturitaTermin
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(380, 124);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.comboTermin);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitaTermin";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Maturitný termín";
			this.ResumeLayout(false);
		}

		public int Termin
		{
			get { return m_termin; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK has no DialogResult of its own, so with nothing selected the dialog simply stays
			// open.
			if (comboTermin.SelectedValue == null)
				return;
			m_termin = Convert.ToInt32(comboTermin.SelectedValue);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Ak vsetci maturanti aktualneho roka maju ten isty termin, vrati ho (int); ak nematuruje
		/// nikto, vrati 0; ak su terminy rozne, vrati null a treba sa spytat.
		/// </summary>
		public static object GetJednoznacnyTermin(MainForm aForm)
		{
			// Only the YearID filter applies, so every row of the current year counts.
			MainDataSet.MaturitaRow[] rows = (MainDataSet.MaturitaRow[])aForm.GetDataSet().Maturita.Select("YearID=" + aForm.m_CurrentYear);
			Dictionary<int, bool> terminy = new Dictionary<int, bool>();
			foreach (MainDataSet.MaturitaRow r in rows)
			{
				object skupina = r["p_skupina"];
				// A missing p_skupina counts as term 1. Rows with null and 1 give the set {1} and
				// return 1; rows with null and 2 give {1, 2} and return null.
				int t = skupina == DBNull.Value ? 1 : Convert.ToInt32(skupina);
				terminy[t] = true;
			}
			if (terminy.Count == 0)
				return 0;
			if (terminy.Count == 1)
			{
				foreach (int t in terminy.Keys)
					return t;
			}
			return null;
		}
	}
}

/*
 * Shows a dialog that edits one month's payment date and payment method on a row that links a
 * student to a club or payment item. The constructor fills the payment-method combo from the main
 * form's data manager and sets the date to now. SetData must be called with the row and a month
 * number before the dialog is shown. It loads the labels and the current values from columns whose
 * names end in that number. OK writes the date and method back into the same row and closes with
 * DialogResult.OK, while Cancel writes nothing back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	public class frmKruzokStudentMesiac : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label labelStudent;
		private System.Windows.Forms.Label labelKruzok;
		private System.Windows.Forms.Label labelSuma;
		private System.Windows.Forms.Label labelDatum;
		private System.Windows.Forms.Label labelSposob;
		private System.ComponentModel.IContainer components;

		private MainForm m_Form;
		private MainDataSet.KruzokStudentRow m_ksr;
		private Janus.Windows.CalendarCombo.CalendarCombo datum;
		private System.Windows.Forms.ComboBox comboSposobPlatby;
		/// <summary>
		/// Stays -1 until SetData stores the month suffix, and btnOK_Click builds column names from
		/// it.
		/// </summary>
		private int m_mesiac = -1;

		public frmKruzokStudentMesiac(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			m_Form = aForm;

			InitializeComponent();

			datum.Value = DateTime.Now;
			CancelButton = btnCancel;

			m_Form.m_DataManag.FillComboSposobPlatby(comboSposobPlatby);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmKruzokStudentMesiac));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.labelStudent = new System.Windows.Forms.Label();
			this.labelKruzok = new System.Windows.Forms.Label();
			this.labelSuma = new System.Windows.Forms.Label();
			this.labelDatum = new System.Windows.Forms.Label();
			this.labelSposob = new System.Windows.Forms.Label();
			this.datum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.comboSposobPlatby = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(274, 190);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 120;
			this.btnCancel.Text = "Zrušiť";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(170, 190);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 100;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelStudent
			// 
			this.labelStudent.Location = new System.Drawing.Point(16, 32);
			this.labelStudent.Name = "labelStudent";
			this.labelStudent.Size = new System.Drawing.Size(344, 16);
			this.labelStudent.TabIndex = 18;
			this.labelStudent.Text = "Študent:";
			// 
			// labelKruzok
			// 
			this.labelKruzok.Location = new System.Drawing.Point(16, 56);
			this.labelKruzok.Name = "labelKruzok";
			this.labelKruzok.Size = new System.Drawing.Size(344, 16);
			this.labelKruzok.TabIndex = 19;
			this.labelKruzok.Text = "Krúžok:";
			// 
			// labelSuma
			// 
			this.labelSuma.Location = new System.Drawing.Point(17, 80);
			this.labelSuma.Name = "labelSuma";
			this.labelSuma.Size = new System.Drawing.Size(344, 16);
			this.labelSuma.TabIndex = 20;
			this.labelSuma.Text = "Suma:";
			// 
			// labelDatum
			// 
			this.labelDatum.Location = new System.Drawing.Point(17, 104);
			this.labelDatum.Name = "labelDatum";
			this.labelDatum.Size = new System.Drawing.Size(103, 16);
			this.labelDatum.TabIndex = 21;
			this.labelDatum.Text = "Dátum:";
			// 
			// labelSposob
			// 
			this.labelSposob.Location = new System.Drawing.Point(17, 128);
			this.labelSposob.Name = "labelSposob";
			this.labelSposob.Size = new System.Drawing.Size(103, 16);
			this.labelSposob.TabIndex = 22;
			this.labelSposob.Text = "Spôsob platby:";
			// 
			// datum
			// 
			this.datum.BindableValue = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			this.datum.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.datum.DropDownCalendar.Name = "";
			this.datum.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.datum.DropDownCalendar.TabIndex = 0;
			this.datum.Location = new System.Drawing.Point(144, 101);
			this.datum.Name = "datum";
			this.datum.Nullable = true;
			this.datum.NullButtonText = "Neevidovaný";
			this.datum.ShowNullButton = true;
			this.datum.Size = new System.Drawing.Size(112, 20);
			this.datum.TabIndex = 10;
			this.datum.TodayButtonText = "Dnes";
			this.datum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// comboSposobPlatby
			// 
			this.comboSposobPlatby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSposobPlatby.Location = new System.Drawing.Point(144, 128);
			this.comboSposobPlatby.Name = "comboSposobPlatby";
			this.comboSposobPlatby.Size = new System.Drawing.Size(216, 21);
			this.comboSposobPlatby.TabIndex = 20;
			// 
			// frmKruzokStudentMesiac
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(378, 222);
			this.Controls.Add(this.comboSposobPlatby);
			this.Controls.Add(this.datum);
			this.Controls.Add(this.labelSposob);
			this.Controls.Add(this.labelDatum);
			this.Controls.Add(this.labelSuma);
			this.Controls.Add(this.labelKruzok);
			this.Controls.Add(this.labelStudent);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmKruzokStudentMesiac";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Platba";
			this.ResumeLayout(false);

		}
		#endregion

		public void SetData(MainDataSet.KruzokStudentRow ksr, int mesiac)
		{
			m_ksr = ksr;
			m_mesiac = mesiac;

			MainDataSet.StudentRow s = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(m_ksr.StudentID, m_ksr.YearID, m_ksr.Kopia);
			// When no student row matches the row's own Kopia value, the lookup falls back to the
			// Kopia 0 row.
			if (s == null && m_ksr.Kopia != 0)
			{
				s = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(m_ksr.StudentID, m_ksr.YearID, 0);
			}
			labelStudent.Text = "Študent: " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(s);

			// A nonzero p_platba marks the row as a payment item, so KruzokID is looked up in the
			// Platba table instead of Kruzok.
			if (!m_ksr.Isp_platbaNull() && (m_ksr.p_platba != 0))
			{
				MainDataSet.PlatbaRow p = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(m_ksr.KruzokID, m_ksr.YearID);
				labelKruzok.Text = "Platba: " + p["p_meno"].ToString();
			}
			else
			{
				MainDataSet.KruzokRow k = m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(m_ksr.KruzokID, m_ksr.YearID);
				labelKruzok.Text = "Krúžok: " + k["p_name"].ToString();
			}

			// Month columns are named by suffix, so mesiac 3 reads datum3, mesiac3 and sposob3.
			if (m_ksr["datum" + mesiac] == System.DBNull.Value)
				datum.IsNullDate = true;
			else
				datum.Value = (DateTime)m_ksr["datum" + mesiac];

			// -1.0 marks a value that could not be converted, and in that case the sum label keeps
			// its designer text.
			double fl_suma = MainTools.Tools.StrToDouble(m_ksr["mesiac" + mesiac], -1.0);
			if (fl_suma != -1.0)
			{
				fl_suma = DataFormat.PrevodNaPreferovanuMenu(fl_suma, true);
				labelSuma.Text = "Suma: " + MainTools.Tools.DoubleToStr(fl_suma, 2) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€");
			}

			// When no method is stored, the first combo item is selected.
			if (m_ksr["sposob" + mesiac] == System.DBNull.Value)
				comboSposobPlatby.SelectedIndex = 0;
			else
				comboSposobPlatby.SelectedValue = (Int32)m_ksr["sposob" + mesiac];
		}

		private void btnOK_Click(object sender, System.EventArgs e) 
		{
			if (datum.IsNullDate)
				m_ksr["datum" + m_mesiac] = System.DBNull.Value;
			else
				m_ksr["datum" + m_mesiac] = MainTools.Tools.DateTimeDB(datum.Value.Date);

			// If no item is selected, the stored method is cleared to DBNull.
			if (comboSposobPlatby.SelectedIndex >= 0)
				m_ksr["sposob" + m_mesiac] = comboSposobPlatby.SelectedValue;
			else
				m_ksr["sposob" + m_mesiac] = System.DBNull.Value;

			DialogResult = DialogResult.OK;
			Close();
		}
	}
}

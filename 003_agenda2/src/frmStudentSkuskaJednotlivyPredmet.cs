/*
 * Dialog for picking the date of a student's exam in one subject and half-year. The caller assigns
 * Data, which fills the caption and picker, and reads Data back after OK, which copies the
 * picker's date part into that same object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Skuska z jednotliveho predmetu ziaka v polroku: datum skusky. Data su po OK v Data.
	/// </summary>
	public class frmStudentSkuskaJednotlivyPredmet : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private MainDataSet.StudentRow m_student;
		private StudentSkuskaJednotlivyPredmet m_data;
		private Label labelPopis;
		private Label labelDatum;
		private DateTimePicker datumSkusky;
		private Button btnOK;
		private Button btnCancel;

		public frmStudentSkuskaJednotlivyPredmet(MainForm aForm, MainDataSet.StudentRow student)
		{
			m_Form = aForm;
			m_student = student;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.labelDatum = new Label();
			this.datumSkusky = new DateTimePicker();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(336, 32);
			this.labelDatum.Location = new Point(12, 51);
			this.labelDatum.Size = new Size(110, 16);
			this.labelDatum.Text = "Dátum skúšky:";
			this.datumSkusky.Format = DateTimePickerFormat.Short;
			this.datumSkusky.Location = new Point(126, 48);
			this.datumSkusky.Size = new Size(120, 20);
			this.datumSkusky.TabIndex = 0;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(180, 84);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(268, 84);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(360, 118);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.labelDatum);
			this.Controls.Add(this.datumSkusky);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStudentSkuskaJednotlivyPredmet";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Skúška z jednotlivého predmetu";
			this.ResumeLayout(false);
		}

		public StudentSkuskaJednotlivyPredmet Data
		{
			get
			{
				// The setter must have run first, because this line writes into the object it
				// stored.
				m_data.m_datum = datumSkusky.Value.Date;
				return m_data;
			}
			set
			{
				m_data = value;
				MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(value.PredmetID);
				labelPopis.Text = m_Form.m_DataFormat.GetStudentNameFull(m_student) + ", "
					+ (predmet == null ? "" : predmet["p_meno"].ToString().Trim()) + ", " + value.polrok + ". polrok";
				// An unset date (DateTime.MinValue) opens the picker on today instead.
				datumSkusky.Value = value.m_datum == DateTime.MinValue ? DateTime.Today : value.m_datum;
			}
		}
	}
}

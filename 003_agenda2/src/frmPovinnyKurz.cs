/*
 * Dialog for editing the compulsory-course fields of one student extra-data row: the course name,
 * the name in the alternate language, and the from and to dates. The constructor copies the row's
 * values into the controls. When GetSchoolType returns "5", the dialog is relabelled as an exam
 * and the alternate name and end-date controls are hidden. OK checks the registration and the
 * user's rights, then writes the controls back into the row and closes with DialogResult.OK.
 * Cancel closes without writing anything.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2 {
	/// <summary>
	/// Formulár na editovanie povinného kurzu.
	/// </summary>
	public class frmPovinnyKurz : Form {
		private Button btnOK;
		private Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		private MainForm m_Form;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatumDo;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatumOd;
		private Label labelOd;
		private Label labelDo;
		private Label labelKurz;
		private TextBox textNazov;
		private TextBox textNazovALT;
		private Label labelKurzALT;

		/// <summary>
		/// Only btnOK_Click writes to this row, so cancelling leaves it unchanged.
		/// </summary>
		private System.Data.DataRowView m_studentExtraRow;

		/// <summary>
		/// Vytvorenie formulára.
		/// </summary>
		/// <param name="aForm">Hlavný formulár aplikácie</param>
		/// <param name="studentExtraRow">Riadok s doplnkovými údajmi študenta.</param>
		public frmPovinnyKurz(MainForm aForm, System.Data.DataRowView studentExtraRow) {
			m_Form = aForm;
			m_studentExtraRow = studentExtraRow;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			textNazov.Text = m_studentExtraRow["p_povinny_kurz"].ToString();
			textNazovALT.Text = m_studentExtraRow["p_povinny_kurzALT"].ToString();

			// A DBNull date is shown as a null date, so the picker does not display its designer
			// default. Casting DBNull to DateTime would throw.
			if (m_studentExtraRow["p_povinny_kurz_od"] == System.DBNull.Value) {
				editDatumOd.IsNullDate = true;
			} else {
				editDatumOd.Value = (DateTime)m_studentExtraRow["p_povinny_kurz_od"];
			}
			if (m_studentExtraRow["p_povinny_kurz_do"] == System.DBNull.Value) {
				editDatumDo.IsNullDate = true;
			} else {
				editDatumDo.Value = (DateTime)m_studentExtraRow["p_povinny_kurz_do"];
			}

			// The hidden controls keep their loaded values, and OK writes them back, so the
			// alternate name and end date survive unchanged.
			if (m_Form.m_DataManag.GetSchoolType()=="5") {
				this.Text = "Absolventská skúška ZUŠ";
				labelKurz.Text = "Názov alebo obsah skúšky:";
				labelOd.Text = "Dátum:";
				labelKurzALT.Visible = false;
				textNazovALT.Visible = false;
				labelDo.Visible = false;
				editDatumDo.Visible = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPovinnyKurz));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.editDatumDo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.editDatumOd = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelOd = new System.Windows.Forms.Label();
			this.labelDo = new System.Windows.Forms.Label();
			this.labelKurz = new System.Windows.Forms.Label();
			this.labelKurzALT = new System.Windows.Forms.Label();
			this.textNazov = new System.Windows.Forms.TextBox();
			this.textNazovALT = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(336, 152);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 19;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(432, 152);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// editDatumDo
			// 
			this.editDatumDo.BindableValue = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			this.editDatumDo.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.editDatumDo.DropDownCalendar.Name = "";
			this.editDatumDo.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.editDatumDo.DropDownCalendar.TabIndex = 0;
			this.editDatumDo.Location = new System.Drawing.Point(168, 120);
			this.editDatumDo.Name = "editDatumDo";
			this.editDatumDo.Nullable = true;
			this.editDatumDo.NullButtonText = "Štandard";
			this.editDatumDo.ShowNullButton = true;
			this.editDatumDo.Size = new System.Drawing.Size(104, 20);
			this.editDatumDo.TabIndex = 8;
			this.editDatumDo.TodayButtonText = "Dnes";
			this.editDatumDo.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// editDatumOd
			// 
			this.editDatumOd.BindableValue = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			this.editDatumOd.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.editDatumOd.DropDownCalendar.Name = "";
			this.editDatumOd.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.editDatumOd.DropDownCalendar.TabIndex = 0;
			this.editDatumOd.Location = new System.Drawing.Point(168, 88);
			this.editDatumOd.Name = "editDatumOd";
			this.editDatumOd.Nullable = true;
			this.editDatumOd.NullButtonText = "Štandard";
			this.editDatumOd.ShowNullButton = true;
			this.editDatumOd.Size = new System.Drawing.Size(104, 20);
			this.editDatumOd.TabIndex = 6;
			this.editDatumOd.TodayButtonText = "Dnes";
			this.editDatumOd.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelOd
			// 
			this.labelOd.Location = new System.Drawing.Point(104, 88);
			this.labelOd.Name = "labelOd";
			this.labelOd.Size = new System.Drawing.Size(48, 16);
			this.labelOd.TabIndex = 58;
			this.labelOd.Text = "Od:";
			this.labelOd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDo
			// 
			this.labelDo.Location = new System.Drawing.Point(104, 120);
			this.labelDo.Name = "labelDo";
			this.labelDo.Size = new System.Drawing.Size(48, 16);
			this.labelDo.TabIndex = 59;
			this.labelDo.Text = "Do:";
			this.labelDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelKurz
			// 
			this.labelKurz.Location = new System.Drawing.Point(16, 24);
			this.labelKurz.Name = "labelKurz";
			this.labelKurz.Size = new System.Drawing.Size(144, 16);
			this.labelKurz.TabIndex = 60;
			this.labelKurz.Text = "Názov kurzu:";
			this.labelKurz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelKurzALT
			// 
			this.labelKurzALT.Location = new System.Drawing.Point(16, 56);
			this.labelKurzALT.Name = "labelKurzALT";
			this.labelKurzALT.Size = new System.Drawing.Size(144, 16);
			this.labelKurzALT.TabIndex = 61;
			this.labelKurzALT.Text = "Názov kurzu v alt. jazyku:";
			this.labelKurzALT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textNazov
			// 
			this.textNazov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textNazov.Location = new System.Drawing.Point(168, 24);
			this.textNazov.Name = "textNazov";
			this.textNazov.Size = new System.Drawing.Size(336, 20);
			this.textNazov.TabIndex = 2;
			this.textNazov.Text = "";
			// 
			// textNazovALT
			// 
			this.textNazovALT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textNazovALT.Location = new System.Drawing.Point(168, 56);
			this.textNazovALT.Name = "textNazovALT";
			this.textNazovALT.Size = new System.Drawing.Size(336, 20);
			this.textNazovALT.TabIndex = 4;
			this.textNazovALT.Text = "";
			// 
			// frmPovinnyKurz
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(520, 182);
			this.Controls.Add(this.textNazovALT);
			this.Controls.Add(this.textNazov);
			this.Controls.Add(this.editDatumDo);
			this.Controls.Add(this.editDatumOd);
			this.Controls.Add(this.labelKurzALT);
			this.Controls.Add(this.labelKurz);
			this.Controls.Add(this.labelDo);
			this.Controls.Add(this.labelOd);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "frmPovinnyKurz";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Povinný kurz";
			this.ResumeLayout(false);
		}
		#endregion
		
		private void btnOK_Click(object sender, EventArgs e) {
			if (m_Form.CheckRegistration2008(this)) {		
				//jednoduchšie overenie kvoli upozorneniu uzivatela - hned na zaciatku
				bool hasRights = false;
				// VSETKY_ZNAMKY is enough on its own. Otherwise TRIEDA_VSETKO also needs write
				// access to the student's class, looked up through the StudentID/YearID/Kopia key.
				// A student with no TriedaID gets no right.
				if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY)) {
					hasRights = true;
				} else if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO)) {
					MainDataSet.StudentRow studentRow = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
						(int)m_studentExtraRow["StudentID"],(int)m_studentExtraRow["YearID"], (int)m_studentExtraRow["Kopia"]);
					if (!(studentRow.IsTriedaIDNull()) && (UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaVsetko(studentRow.TriedaID)) || UserRights.IsWrite(m_Form.m_UserRights.GetRightZnamkyTrieda(studentRow.TriedaID)))) {
						hasRights = true;
					}
				}
				
				// Returning here keeps the dialog open, so the user can still cancel.
				if (!hasRights) {
					m_Form.m_UserRights.MessageBoxNoRight(this);
					return;
				}

				m_studentExtraRow["p_povinny_kurz"] = textNazov.Text;
				m_studentExtraRow["p_povinny_kurzALT"] = textNazovALT.Text;
				// This reverses the constructor's mapping: a null date is stored as DBNull.
				m_studentExtraRow["p_povinny_kurz_od"] = editDatumOd.IsNullDate?System.DBNull.Value:(object)editDatumOd.Value;
				m_studentExtraRow["p_povinny_kurz_do"] = editDatumDo.IsNullDate?System.DBNull.Value:(object)editDatumDo.Value;

				// Setting DialogResult before Close lets the code that called ShowDialog see OK.
				DialogResult=DialogResult.OK;
				Close();
			}
		}
	}
}

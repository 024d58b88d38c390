/*
 * Lets the user choose what happens when a reader scan matches a student in the list: move to the
 * row, tick it, or open the student's card. The choice is kept in a static field that is read
 * elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Co sa stane, ked citacka (ciarovy kod, cipova karta) nacita kod ziaka v zozname: len sa
	/// nastavi na jeho riadok, riadok sa oznaci zaskrtavacom, alebo sa otvori jeho karta.
	/// Vybrany sposob plati pre cely beh programu (m_vybrateSelektovanie).
	/// </summary>
	public class frmSelektovanie : System.Windows.Forms.Form
	{
		public enum Selektovanie
		{
			NASTAVIT,
			OZNACOVAT,
			OTVORIT
		}

		/// <summary>
		/// Static, so the choice outlives this dialog and lasts until the program exits; it starts
		/// at NASTAVIT.
		/// </summary>
		public static Selektovanie m_vybrateSelektovanie = Selektovanie.NASTAVIT;

		private MainForm m_Form;
		private RadioButton radioNastavit;
		private RadioButton radioOznacovat;
		private RadioButton radioOtvorit;
		private Button btnOK;
		private Button btnCancel;

		public frmSelektovanie(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			// Exactly one radio button is checked, matching the stored mode.
			radioNastavit.Checked = m_vybrateSelektovanie == Selektovanie.NASTAVIT;
			radioOznacovat.Checked = m_vybrateSelektovanie == Selektovanie.OZNACOVAT;
			radioOtvorit.Checked = m_vybrateSelektovanie == Selektovanie.OTVORIT;
		}

		private void InitializeComponent()
		{
			this.radioNastavit = new RadioButton();
			this.radioOznacovat = new RadioButton();
			this.radioOtvorit = new RadioButton();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.radioNastavit.Location = new Point(16, 12);
			this.radioNastavit.Size = new Size(360, 20);
			this.radioNastavit.Text = "Nastaviť sa na riadok žiaka";
			this.radioNastavit.TabIndex = 0;
			this.radioOznacovat.Location = new Point(16, 36);
			this.radioOznacovat.Size = new Size(360, 20);
			this.radioOznacovat.Text = "Označiť riadok žiaka zaškrtávačom (zapamätať výber)";
			this.radioOznacovat.TabIndex = 1;
			this.radioOtvorit.Location = new Point(16, 60);
			this.radioOtvorit.Size = new Size(360, 20);
			this.radioOtvorit.Text = "Otvoriť kartu žiaka";
			this.radioOtvorit.TabIndex = 2;
			this.btnOK.Location = new Point(208, 92);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(296, 92);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(388, 126);
			this.Controls.Add(this.radioNastavit);
			this.Controls.Add(this.radioOznacovat);
			this.Controls.Add(this.radioOtvorit);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelektovanie";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Označovanie čítačkou";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// If no radio button is checked, the mode falls back to NASTAVIT.
			if (radioOznacovat.Checked)
				m_vybrateSelektovanie = Selektovanie.OZNACOVAT;
			else if (radioOtvorit.Checked)
				m_vybrateSelektovanie = Selektovanie.OTVORIT;
			else
				m_vybrateSelektovanie = Selektovanie.NASTAVIT;
			// kody z citacky cita hlavne okno
			if (m_Form.m_citacka == null)
				Citacka.Init(m_Form);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

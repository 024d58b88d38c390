/*
 * Consent dialog: OK starts disabled and is enabled only while the checkbox is checked, so the
 * form can return DialogResult.OK only after the user ticks it; Cancel returns
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Suhlas s odoslanim osobnych udajov ziakov a zamestnancov na server kariet ISIC/ITIC.
	/// Bez suhlasu (OK) sa udaje neodoslu.
	/// </summary>
	public class frmISICconfirm : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private Label labelText;
		private CheckBox checkSuhlas;
		private Button btnOK;
		private Button btnCancel;

		public frmISICconfirm(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelText = new Label();
			this.checkSuhlas = new CheckBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelText.Location = new Point(12, 12);
			this.labelText.Size = new Size(416, 96);
			this.labelText.Text = "Pri práci s kartami ISIC/ITIC sa na server vydavateľa kariet odosielajú osobné údaje "
				+ "označených osôb (meno, priezvisko, dátum narodenia, škola, trieda, fotografia a číslo karty). "
				+ "Údaje sa odosielajú len na účel vydania a správy kariet.\r\n\r\n"
				+ "Potvrďte, prosím, že škola má súhlas dotknutých osôb s týmto spracovaním údajov.";
			this.checkSuhlas.Location = new Point(12, 112);
			this.checkSuhlas.Size = new Size(416, 20);
			this.checkSuhlas.Text = "Potvrdzujem a súhlasím s odoslaním údajov";
			this.checkSuhlas.TabIndex = 0;
			this.checkSuhlas.CheckedChanged += new EventHandler(this.checkSuhlas_CheckedChanged);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new Point(260, 144);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(348, 144);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(440, 178);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.checkSuhlas);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmISICconfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Odoslanie údajov pre karty ISIC/ITIC";
			this.ResumeLayout(false);
		}

		private void checkSuhlas_CheckedChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = checkSuhlas.Checked;
		}
	}
}

/*
 * Collects a CymeZa identifier, prefilled from the main form when set, and an administrator
 * password, and exposes both through properties; OK closes with DialogResult.OK only when the
 * trimmed identifier is non-empty, otherwise the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Zadanie identifikacie CymeZa a hesla administratora pre zalohy na serveri.
	/// Overenie a ulozenie robi volajuci (frmZaloha).
	/// </summary>
	public class frmZalohaCymeZa : System.Windows.Forms.Form
	{
		private TextBox editCymeZa;
		private TextBox editHeslo;
		private Button btnOK;
		private Button btnCancel;

		public frmZalohaCymeZa(MainForm aForm)
		{
			InitializeComponent();
			this.Text = "Zálohy na serveri";
			if (aForm.ABM.CymeZa != null)
				editCymeZa.Text = aForm.ABM.CymeZa;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			Label label0 = new Label();
			label0.Location = new Point(12, 15);
			label0.Size = new Size(150, 16);
			label0.Text = "CymeZa identifikácia:";
			this.Controls.Add(label0);
			this.editCymeZa = new TextBox();
			this.editCymeZa.Location = new Point(166, 12);
			this.editCymeZa.Size = new Size(240, 20);
			this.editCymeZa.TabIndex = 0;
			this.Controls.Add(this.editCymeZa);
			Label label1 = new Label();
			label1.Location = new Point(12, 43);
			label1.Size = new Size(150, 16);
			label1.Text = "Heslo administrátora:";
			this.Controls.Add(label1);
			this.editHeslo = new TextBox();
			this.editHeslo.Location = new Point(166, 40);
			this.editHeslo.Size = new Size(240, 20);
			this.editHeslo.TabIndex = 1;
			this.editHeslo.UseSystemPasswordChar = true;
			this.Controls.Add(this.editHeslo);
			this.btnOK = new Button();
			this.btnOK.Location = new Point(240, 74);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Text = "OK";
			this.btnOK.TabIndex = 20;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new Button();
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(328, 74);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.Text = "Zrušiť";
			this.btnCancel.TabIndex = 21;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(420, 110);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZalohaCymeZa";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public string CymeZa
		{
			get { return editCymeZa.Text.Trim(); }
		}

		public string CymeZaHeslo
		{
			get { return editHeslo.Text; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (CymeZa == "")
				return;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

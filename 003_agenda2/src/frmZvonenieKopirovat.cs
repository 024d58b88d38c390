/*
 * Modal dialog that collects a signed offset in days, hours and minutes. The caller opens it with
 * a count shown in the title and reads Posun after it closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Kopirovanie oznacenych zvoneni: o kolko dni, hodin a minut sa kopie posunu (Posun).
	/// </summary>
	public class frmZvonenieKopirovat : System.Windows.Forms.Form
	{
		private NumericUpDown numericDni;
		private NumericUpDown numericHodin;
		private NumericUpDown numericMinut;
		private Button btnOK;
		private Button btnCancel;

		public frmZvonenieKopirovat(int pocet)
		{
			InitializeComponent();
			this.Text = "Kopírovať zvonenia (" + pocet + ")";
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			Label label0 = new Label();
			label0.Location = new Point(12, 15);
			label0.Size = new Size(150, 16);
			label0.Text = "Posun o dní:";
			this.Controls.Add(label0);
			this.numericDni = new NumericUpDown();
			this.numericDni.Location = new Point(166, 12);
			this.numericDni.Size = new Size(160, 20);
			this.numericDni.TabIndex = 0;
			this.numericDni.Minimum = -100000;
			this.numericDni.Maximum = 100000;
			this.Controls.Add(this.numericDni);
			Label label1 = new Label();
			label1.Location = new Point(12, 43);
			label1.Size = new Size(150, 16);
			label1.Text = "Posun o hodín:";
			this.Controls.Add(label1);
			this.numericHodin = new NumericUpDown();
			this.numericHodin.Location = new Point(166, 40);
			this.numericHodin.Size = new Size(160, 20);
			this.numericHodin.TabIndex = 1;
			this.numericHodin.Minimum = -100000;
			this.numericHodin.Maximum = 100000;
			this.Controls.Add(this.numericHodin);
			Label label2 = new Label();
			label2.Location = new Point(12, 71);
			label2.Size = new Size(150, 16);
			label2.Text = "Posun o minút:";
			this.Controls.Add(label2);
			this.numericMinut = new NumericUpDown();
			this.numericMinut.Location = new Point(166, 68);
			this.numericMinut.Size = new Size(160, 20);
			this.numericMinut.TabIndex = 2;
			this.numericMinut.Minimum = -100000;
			this.numericMinut.Maximum = 100000;
			this.Controls.Add(this.numericMinut);
			this.btnOK = new Button();
			this.btnOK.Location = new Point(160, 102);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Text = "OK";
			this.btnOK.TabIndex = 20;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new Button();
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(248, 102);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.Text = "Zrušiť";
			this.btnCancel.TabIndex = 21;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(340, 138);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZvonenieKopirovat";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public TimeSpan Posun
		{
			// The three spinners are combined by TimeSpan, so 1 day, -2 hours and 30 minutes gives
			// 22:30:00. Each spinner allows -100000 to 100000.
			get { return new TimeSpan((int)numericDni.Value, (int)numericHodin.Value, (int)numericMinut.Value, 0); }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

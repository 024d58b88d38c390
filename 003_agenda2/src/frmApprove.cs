/*
 * Asks who approved a print report. Approve writes null as empty and reads the text back trimmed.
 * OK closes with DialogResult.OK, while Cancel or Esc closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Schvalenie tlacovej zostavy: kto a kedy ju schvalil (PrintReport.Approved).
	/// </summary>
	public class frmApprove : System.Windows.Forms.Form
	{
		private TextBox editApprove;
		private Button btnOK;
		private Button btnCancel;

		public frmApprove()
		{
			InitializeComponent();
			this.Text = "Schválenie zostavy";
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			Label label0 = new Label();
			label0.Location = new Point(12, 15);
			label0.Size = new Size(150, 16);
			label0.Text = "Schválil(a):";
			this.Controls.Add(label0);
			this.editApprove = new TextBox();
			this.editApprove.Location = new Point(166, 12);
			this.editApprove.Size = new Size(200, 20);
			this.editApprove.TabIndex = 0;
			this.Controls.Add(this.editApprove);
			this.btnOK = new Button();
			this.btnOK.Location = new Point(200, 46);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Text = "OK";
			this.btnOK.TabIndex = 20;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new Button();
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(288, 46);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.Text = "Zrušiť";
			this.btnCancel.TabIndex = 21;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(380, 82);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmApprove";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public string Approve
		{
			get { return editApprove.Text.Trim(); }
			set { editApprove.Text = value == null ? "" : value; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

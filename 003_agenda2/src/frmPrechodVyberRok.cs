/*
 * A dialog that asks which year transition to run, either from the current school year to the next
 * one or from the previous one to the current one. After OK, the caller reads the choice from
 * m_bTento.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Pred prechodom do dalsieho skolskeho roka: prechod z tohto roka do nasledujuceho
	/// (m_bTento), alebo z minuleho roka do tohto.
	/// </summary>
	public class frmPrechodVyberRok : System.Windows.Forms.Form
	{
		/// <summary>
		/// The value is written only in btnOK_Click, so after Cancel it keeps its initial true.
		/// </summary>
		public bool m_bTento = true;

		private MainForm m_Form;
		private Label labelPopis;
		private RadioButton radioTento;
		private RadioButton radioMinuly;
		private Button btnOK;
		private Button btnCancel;

		public frmPrechodVyberRok(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			int rok = m_Form.m_CurrentYear;
			radioTento.Text = "Zo školského roku " + RokText(rok) + " do školského roku " + RokText(rok + 1);
			radioMinuly.Text = "Zo školského roku " + RokText(rok - 1) + " do školského roku " + RokText(rok);
			radioTento.Checked = true;
		}

		private static string RokText(int rok)
		{
			// Formats the year and the following one, so 2023 becomes "2023/2024".
			return rok + "/" + (rok + 1);
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.radioTento = new RadioButton();
			this.radioMinuly = new RadioButton();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(376, 18);
			this.labelPopis.Text = "Prechod žiakov a tried do ďalšieho školského roku:";
			this.radioTento.Location = new Point(20, 34);
			this.radioTento.Size = new Size(368, 20);
			this.radioTento.TabIndex = 0;
			this.radioMinuly.Location = new Point(20, 58);
			this.radioMinuly.Size = new Size(368, 20);
			this.radioMinuly.TabIndex = 1;
			this.btnOK.Location = new Point(220, 90);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(308, 90);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(400, 124);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.radioTento);
			this.Controls.Add(this.radioMinuly);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrechodVyberRok";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Prechod do ďalšieho školského roku";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_bTento = radioTento.Checked;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

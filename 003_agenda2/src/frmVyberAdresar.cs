/*
 * A folder-picker dialog: the user types a path or picks one with the folder browser. The caption
 * passed to the constructor appears above the text box and also as the browser's description.
 * After OK the trimmed path is read back through Directory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Vyber adresara (napr. s instalaciou ineho programu na import). Vybrany adresar je po OK
	/// v Directory.
	/// </summary>
	public class frmVyberAdresar : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private Label labelPopis;
		private TextBox editAdresar;
		private Button btnVybrat;
		private Button btnOK;
		private Button btnCancel;

		public frmVyberAdresar(MainForm aForm, string popis)
		{
			m_Form = aForm;
			InitializeComponent();
			labelPopis.Text = popis;
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.editAdresar = new TextBox();
			this.btnVybrat = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(456, 32);
			this.editAdresar.Location = new Point(12, 48);
			this.editAdresar.Size = new Size(372, 20);
			this.editAdresar.TabIndex = 0;
			this.btnVybrat.Location = new Point(388, 46);
			this.btnVybrat.Size = new Size(80, 24);
			this.btnVybrat.TabIndex = 1;
			this.btnVybrat.Text = "Vybrať...";
			this.btnVybrat.Click += new EventHandler(this.btnVybrat_Click);
			this.btnOK.Location = new Point(300, 84);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(388, 84);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(480, 118);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.editAdresar);
			this.Controls.Add(this.btnVybrat);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVyberAdresar";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Výber adresára";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public string Directory
		{
			get { return editAdresar.Text.Trim(); }
			set { editAdresar.Text = value; }
		}

		private void btnVybrat_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.Description = labelPopis.Text;
			// The browser starts in the typed folder only when that folder exists; otherwise it
			// opens at its default location.
			if (Directory != "" && System.IO.Directory.Exists(Directory))
				fbd.SelectedPath = Directory;
			if (fbd.ShowDialog(this) == DialogResult.OK)
				Directory = fbd.SelectedPath;
			fbd.Dispose();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK stays open on an empty or whitespace-only path, so a caller that sees
			// DialogResult.OK always gets a non-empty Directory.
			if (Directory == "")
				return;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

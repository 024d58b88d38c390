/*
 * Dialog that edits a ringing type as a description and a sound file path, with a file picker and
 * a test-play button. The caller prefills it through ZvonenieZvuk and can set AllowsDelete to show
 * the delete button. After OK it reads Deleted first, and otherwise a new object built from the
 * trimmed text boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Zadanie typu zvonenia: popis a zvukovy subor (tlacidlo Prehrat ho vyskusa). Pri existujucom
	/// type mozno typ aj vymazat (AllowsDelete, Deleted).
	/// </summary>
	public class frmZvonenieZvuk : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private bool m_deleted = false;
		private Label labelPopis;
		private TextBox editPopis;
		private Label labelSubor;
		private TextBox editSubor;
		private Button btnSubor;
		private Button btnPrehrat;
		private Button btnDelete;
		private Button btnOK;
		private Button btnCancel;

		public frmZvonenieZvuk(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.editPopis = new TextBox();
			this.labelSubor = new Label();
			this.editSubor = new TextBox();
			this.btnSubor = new Button();
			this.btnPrehrat = new Button();
			this.btnDelete = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 15);
			this.labelPopis.Size = new Size(80, 16);
			this.labelPopis.Text = "Popis:";
			this.editPopis.Location = new Point(96, 12);
			this.editPopis.Size = new Size(300, 20);
			this.editPopis.TabIndex = 0;
			this.labelSubor.Location = new Point(12, 43);
			this.labelSubor.Size = new Size(80, 16);
			this.labelSubor.Text = "Zvukový súbor:";
			this.editSubor.Location = new Point(96, 40);
			this.editSubor.Size = new Size(220, 20);
			this.editSubor.TabIndex = 1;
			this.btnSubor.Location = new Point(320, 38);
			this.btnSubor.Size = new Size(76, 24);
			this.btnSubor.TabIndex = 2;
			this.btnSubor.Text = "Vybrať...";
			this.btnSubor.Click += new EventHandler(this.btnSubor_Click);
			this.btnPrehrat.Location = new Point(96, 68);
			this.btnPrehrat.Size = new Size(96, 24);
			this.btnPrehrat.TabIndex = 3;
			this.btnPrehrat.Text = "Prehrať";
			this.btnPrehrat.Click += new EventHandler(this.btnPrehrat_Click);
			this.btnDelete.Location = new Point(12, 104);
			this.btnDelete.Size = new Size(120, 24);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "Vymazať typ";
			this.btnDelete.Visible = false;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnOK.Location = new Point(232, 104);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(316, 104);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(408, 138);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.editPopis);
			this.Controls.Add(this.labelSubor);
			this.Controls.Add(this.editSubor);
			this.Controls.Add(this.btnSubor);
			this.Controls.Add(this.btnPrehrat);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZvonenieZvuk";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Typ zvonenia";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public ZvonenieZvuk ZvonenieZvuk
		{
			// A new object is built on every read, so it holds the text as it was at that moment.
			get { return new ZvonenieZvuk(editPopis.Text.Trim(), editSubor.Text.Trim()); }
			set
			{
				// A null value clears both boxes.
				editPopis.Text = value == null ? "" : value.Popis;
				editSubor.Text = value == null ? "" : value.Subor;
			}
		}

		public bool Deleted
		{
			get { return m_deleted; }
		}

		public bool AllowsDelete
		{
			get { return btnDelete.Visible; }
			set { btnDelete.Visible = value; }
		}

		private void btnSubor_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Zvukové súbory (*.wav)|*.wav|Všetky súbory (*.*)|*.*";
			// The picker starts at the typed path only if that file exists.
			if (editSubor.Text != "" && System.IO.File.Exists(editSubor.Text))
				ofd.FileName = editSubor.Text;
			if (ofd.ShowDialog(this) == DialogResult.OK)
				editSubor.Text = ofd.FileName;
			ofd.Dispose();
		}

		private void btnPrehrat_Click(object sender, EventArgs e)
		{
			try
			{
				// A missing or unplayable file throws here and is reported in a message box, so
				// the dialog stays open.
				System.Media.SoundPlayer sp = new System.Media.SoundPlayer(editSubor.Text.Trim());
				sp.Play();
			}
			catch (Exception ex)
			{
				MainTools.evberaMessageBox.Show(this, "Súbor sa nedá prehrať: " + ex.Message, "evbeRa Agenda - Oznam");
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Deleting also closes with OK, so callers can tell it apart from a save only through
			// Deleted.
			m_deleted = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK is refused while the description is blank or whitespace, and the dialog stays
			// open.
			if (editPopis.Text.Trim() == "")
			{
				MainTools.evberaMessageBox.Show(this, "Zadajte popis zvonenia.", "evbeRa Agenda - Oznam");
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

/*
 * Collects a message text and, if pytatEmail is set, a reply e-mail; the caller reads Comment and
 * GetEmail after ShowDialog returns OK and does the sending itself. OK refuses to close on an
 * empty message. frmEvberaSendNazor reuses the dialog as a one-time request: Edit skips it when
 * the database setting is already "1", sends feedback through Tools.PosliNamFeedback only on OK,
 * and then marks the setting as shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Dialog na napisanie spravy autorom programu (otazka, navrh, dovod poslania databazy).
	/// Text je po OK v Comment, e-mail na odpoved vrati GetEmail. Odoslanie robi volajuci.
	/// </summary>
	public class frmEvberaSend : System.Windows.Forms.Form
	{
		protected MainForm m_Form;
		private Label labelPopis;
		private TextBox editComment;
		private Label labelEmail;
		private TextBox editEmail;
		private Button btnOK;
		private Button btnCancel;
		private bool m_pytatEmail;

		public frmEvberaSend(string titulok, string popis, MainForm aForm, bool pytatEmail)
		{
			m_Form = aForm;
			InitializeComponent();
			this.Text = titulok;
			labelPopis.Text = popis;
			labelEmail.Visible = pytatEmail;
			editEmail.Visible = pytatEmail;
			m_pytatEmail = pytatEmail;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.editComment = new TextBox();
			this.labelEmail = new Label();
			this.editEmail = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// labelPopis
			// 
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new Size(416, 32);
			// 
			// editComment
			// 
			this.editComment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.editComment.Location = new Point(12, 46);
			this.editComment.Multiline = true;
			this.editComment.Name = "editComment";
			this.editComment.ScrollBars = ScrollBars.Vertical;
			this.editComment.Size = new Size(416, 180);
			this.editComment.TabIndex = 0;
			// 
			// labelEmail
			// 
			this.labelEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelEmail.Location = new Point(12, 237);
			this.labelEmail.Name = "labelEmail";
			this.labelEmail.Size = new Size(150, 18);
			this.labelEmail.Text = "Váš e-mail na odpoveď:";
			// 
			// editEmail
			// 
			this.editEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.editEmail.Location = new Point(164, 234);
			this.editEmail.Name = "editEmail";
			this.editEmail.Size = new Size(264, 20);
			this.editEmail.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(264, 264);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "Odoslať";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(348, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			// 
			// frmEvberaSend
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(440, 298);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.editComment);
			this.Controls.Add(this.labelEmail);
			this.Controls.Add(this.editEmail);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmEvberaSend";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public string Comment
		{
			get { return editComment.Text; }
			set { editComment.Text = value; }
		}

		public string GetEmail()
		{
			// dialog je uz zatvoreny (editEmail nie je viditelny): rozhoduje, ci sa e-mail pytal
			return m_pytatEmail ? editEmail.Text.Trim() : "";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A text of only spaces or line breaks counts as empty, and the dialog stays open for
			// the user to write more.
			if (Comment.Trim() == "")
			{
				evberaMessageBox.Show(this, "Napíšte prosím text správy.", "evbeRa Agenda - Oznam");
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}

	/// <summary>
	/// Jednorazova ziadost o nazor na program; po odoslani alebo odmietnuti sa uz neukaze.
	/// </summary>
	public class frmEvberaSendNazor : frmEvberaSend
	{
		private const string NastavenieUkazane = "nazor2010";

		public frmEvberaSendNazor(MainForm aForm)
			: base("Váš názor", "Napíšte nám prosím, čo sa Vám na programe páči a čo by sme mali zlepšiť.", aForm, true)
		{
		}

		public static void Edit(MainForm aForm)
		{
			// Only the exact value "1" suppresses the dialog; an empty or any other stored value
			// shows it.
			if (aForm.m_DataManag.GetDBSetting(NastavenieUkazane) == "1")
				return;
			frmEvberaSendNazor f = new frmEvberaSendNazor(aForm);
			if (f.ShowDialog(aForm) == DialogResult.OK)
				Tools.PosliNamFeedback(aForm, f.Comment, f.GetEmail());
			f.Dispose();
			// Written after both OK and Cancel, so declining also keeps the dialog from appearing
			// again.
			aForm.m_DataManag.SetDBSetting(NastavenieUkazane, "1");
		}
	}
}

/*
 * Shows the messages held in MainForm.m_UserConsole in a read-only rich text box, each in the font
 * and colour of its style. Edit fills the box and shows the form modally, adjusting the buttons
 * first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Okno so zoznamom hlaseni z m_UserConsole, kazde hlasenie v jeho style (normalne, tucne,
	/// cervene tucne). Edit ho ukaze modalne s tlacidlom OK (s vlastnym popisom) a pripadne Zrusit.
	/// </summary>
	public class ReportConsole : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private RichTextBox rtbHlasenia;
		private Button btnOK;
		private Button btnCancel;

		public ReportConsole(MainForm aForm, bool modalne)
		{
			m_Form = aForm;
			InitializeComponent();
			this.ShowInTaskbar = !modalne;
		}

		private void InitializeComponent()
		{
			this.rtbHlasenia = new RichTextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// rtbHlasenia
			// 
			this.rtbHlasenia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rtbHlasenia.BackColor = Color.White;
			this.rtbHlasenia.Location = new Point(8, 8);
			this.rtbHlasenia.Name = "rtbHlasenia";
			this.rtbHlasenia.ReadOnly = true;
			this.rtbHlasenia.Size = new Size(576, 320);
			this.rtbHlasenia.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(408, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(88, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "Zavrieť";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(500, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(84, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Zrušiť";
			// 
			// ReportConsole
			// 
			this.AcceptButton = this.btnOK;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(592, 368);
			this.Controls.Add(this.rtbHlasenia);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "ReportConsole";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Oznamy";
			this.ResumeLayout(false);
		}

		private void NaplnHlasenia()
		{
			UserConsole uc = m_Form.m_UserConsole;
			rtbHlasenia.Clear();
			Font normalne = rtbHlasenia.Font;
			Font tucne = new Font(normalne, FontStyle.Bold);
			for (int i = 0; i < uc.Count(); i++)
			{
				string s = uc.Get(i);
				UserConsole.Styl styl = uc.GetStyl(s);
				// Putting the caret at the end and setting font and colour before SelectedText
				// makes only the appended line take that style.
				rtbHlasenia.SelectionStart = rtbHlasenia.TextLength;
				rtbHlasenia.SelectionLength = 0;
				rtbHlasenia.SelectionFont = styl == UserConsole.Styl.NORMALNE ? normalne : tucne;
				rtbHlasenia.SelectionColor = styl == UserConsole.Styl.VELMI_ZVYRAZNIT ? Color.Red : Color.Black;
				rtbHlasenia.SelectedText = s + "\n";
			}
			rtbHlasenia.SelectionStart = 0;
		}

		/// <summary>
		/// Ukaze hlasenia modalne. tlacidloOK je popis tlacidla OK (null = Zavriet), zrusit prida
		/// tlacidlo Zrusit.
		/// </summary>
		public DialogResult Edit(string tlacidloOK, bool zrusit)
		{
			NaplnHlasenia();
			btnOK.Text = tlacidloOK == null ? "Zavrieť" : tlacidloOK;
			btnCancel.Visible = zrusit;
			// Without Zrusit, Escape triggers OK, and OK moves into Cancel's place at the right
			// edge.
			this.CancelButton = zrusit ? btnCancel : btnOK;
			if (!zrusit)
				btnOK.Left = btnCancel.Left;
			return ShowDialog(m_Form);
		}
	}
}

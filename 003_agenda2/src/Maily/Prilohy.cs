/*
 * Edits the list of file paths attached to each e-mail. The caller sets m_prilohy before showing
 * the dialog, and Load copies it into the list. Add and Remove change only the list box. OK writes
 * the list back to m_prilohy, while Cancel leaves it as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2.Maily
{
	/// <summary>
	/// Zoznam súborov priložených k e-mailom. m_prilohy je pri otvorení aj po zatvorení zoznam ciest,
	/// null ak nie je priložené nič.
	/// </summary>
	public class Prilohy : System.Windows.Forms.Form
	{
		public string[] m_prilohy;

		private Label labelPopis;
		private ListBox listPrilohy;
		private Button btnPridat;
		private Button btnOdstranit;
		private Button btnOK;
		private Button btnCancel;

		public Prilohy()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.listPrilohy = new ListBox();
			this.btnPridat = new Button();
			this.btnOdstranit = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(376, 18);
			this.labelPopis.Text = "Súbory, ktoré sa priložia ku každému e-mailu:";
			this.listPrilohy.Location = new Point(12, 32);
			this.listPrilohy.Size = new Size(376, 160);
			this.listPrilohy.SelectionMode = SelectionMode.MultiExtended;
			this.listPrilohy.HorizontalScrollbar = true;
			this.listPrilohy.TabIndex = 0;
			this.btnPridat.Location = new Point(396, 32);
			this.btnPridat.Size = new Size(90, 24);
			this.btnPridat.TabIndex = 1;
			this.btnPridat.Text = "Pridať...";
			this.btnPridat.Click += new EventHandler(this.btnPridat_Click);
			this.btnOdstranit.Location = new Point(396, 62);
			this.btnOdstranit.Size = new Size(90, 24);
			this.btnOdstranit.TabIndex = 2;
			this.btnOdstranit.Text = "Odstrániť";
			this.btnOdstranit.Click += new EventHandler(this.btnOdstranit_Click);
			this.btnOK.Location = new Point(308, 204);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(396, 204);
			this.btnCancel.Size = new Size(90, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(498, 240);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.listPrilohy);
			this.Controls.Add(this.btnPridat);
			this.Controls.Add(this.btnOdstranit);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Prílohy";
			this.Load += new EventHandler(this.Prilohy_Load);
			this.ResumeLayout(false);
		}

		private void Prilohy_Load(object sender, EventArgs e)
		{
			listPrilohy.Items.Clear();
			if (m_prilohy != null)
				foreach (string s in m_prilohy)
					listPrilohy.Items.Add(s);
		}

		/// <summary>
		/// Adding the same path twice keeps one entry, matched as an exact string.
		/// </summary>
		private void btnPridat_Click(object sender, EventArgs e)
		{
			OpenFileDialog od = new OpenFileDialog();
			od.Multiselect = true;
			od.Filter = "Všetky súbory (*.*)|*.*";
			if (od.ShowDialog(this) == DialogResult.OK)
			{
				foreach (string s in od.FileNames)
				{
					// ten isty subor len raz
					if (!listPrilohy.Items.Contains(s))
						listPrilohy.Items.Add(s);
				}
			}
			od.Dispose();
		}

		private void btnOdstranit_Click(object sender, EventArgs e)
		{
			// Removes items from the highest selected index down, so the lower indices still to be
			// removed stay valid.
			for (int i = listPrilohy.SelectedIndices.Count - 1; i >= 0; i--)
				listPrilohy.Items.RemoveAt(listPrilohy.SelectedIndices[i]);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// prazdny zoznam = ziadne prilohy
			if (listPrilohy.Items.Count == 0)
			{
				m_prilohy = null;
			}
			else
			{
				m_prilohy = new string[listPrilohy.Items.Count];
				for (int i = 0; i < listPrilohy.Items.Count; i++)
					m_prilohy[i] = (string)listPrilohy.Items[i];
			}
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}
}

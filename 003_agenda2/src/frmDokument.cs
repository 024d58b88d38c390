/*
 * Hosts a controlDokument editor for one Dokument row. On OK, if the editor reports changes, it
 * writes the content back and stamps the change time and user. Saving to the database is left to
 * the caller, which checks IsChanged.
 */
using System;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Okno na upravu jedneho dokumentu (tabulka Dokument) cez controlDokument. Pri OK sa obsah
	/// zapise do riadku; ulozenie do databazy robi volajuci (IsChanged).
	/// </summary>
	public class frmDokument : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private controlDokument cast;
		private Button btnOK;
		private Button btnCancel;
		private MainDataSet.DokumentRow m_row;
		private bool m_zmenene;

		public frmDokument(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			cast.Init(m_Form);
		}

		private void InitializeComponent()
		{
			this.cast = new agenda2.controlDokument();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// cast
			// 
			this.cast.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.cast.Location = new System.Drawing.Point(8, 8);
			this.cast.Name = "cast";
			this.cast.Size = new System.Drawing.Size(676, 452);
			this.cast.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(520, 468);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(604, 468);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			// 
			// frmDokument
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(692, 500);
			this.Controls.Add(this.cast);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmDokument";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Dokument";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Riadok dokumentu; po OK obsahuje upraveny obsah.
		/// </summary>
		public MainDataSet.DokumentRow Dokument
		{
			get { return m_row; }
			set
			{
				m_row = value;
				m_zmenene = false;
				// Setting a row clears the changed flag and wraps the row for the editor; null
				// empties the editor.
				cast.Dokument = value == null ? null : new DokumentDB(value);
			}
		}

		public bool IsChanged()
		{
			return m_zmenene || cast.IsChanged();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// citanie Dokument prenesie text a tabulku z ovladacov do dokumentu
			DokumentDB dok = cast.Dokument;
			// OK without edits leaves the row and its change stamp untouched.
			if (dok != null && cast.IsChanged())
			{
				dok.ZapisDoDB();
				dok.DokumentRow.p_zmena = MainTools.Tools.DateTimeDB(DateTime.Now);
				dok.DokumentRow.p_zmena_uzivatel = m_Form.m_UserRights.GetUserID();
				m_zmenene = true;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

/*
 * Lets the user tick disability types and pick a group or variant, holding the choice in one
 * DruhPostihnutia object. The caller loads a saved string through DruhPostihnutiaStr, which ticks
 * the list and selects the group. OK copies the ticks and group back into that object, which
 * either property then returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Vyber druhov postihnutia ziaka a skupiny (variantu) vzdelavania. Vysledok je v
	/// DruhPostihnutiaStr (ulozeny tvar) a DruhPostihnutiaObj.
	/// </summary>
	public class frmDruhPostihnutia : System.Windows.Forms.Form
	{
		/// <summary>
		/// Mimo strednych skol sa namiesto skupiny 1-3 hovori o variante A-C.
		/// </summary>
		public static bool m_bVariantNamiestoSkupiny = false;

		private MainForm m_Form;
		private DruhPostihnutia m_druh = new DruhPostihnutia("");
		private CheckedListBox listDruhy;
		private Label labelSkupina;
		private ComboBox comboSkupina;
		private Button btnOK;
		private Button btnCancel;

		public frmDruhPostihnutia(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			foreach (SubDruhPostihnutia s in SubDruhPostihnutia.GetSubDruhyPostihnutia())
				listDruhy.Items.Add(s);
			// Index 0 is the empty entry, so the combo index equals the group number 1 to 3, and 0
			// means none.
			comboSkupina.Items.Add("");
			// In variant mode groups 1, 2, 3 are labelled variant A, B, C.
			for (int i = 1; i <= 3; i++)
				comboSkupina.Items.Add(m_bVariantNamiestoSkupiny ? "variant " + (char)('A' + i - 1) : "skupina " + i);
			labelSkupina.Text = m_bVariantNamiestoSkupiny ? "Variant:" : "Skupina:";
		}

		private void InitializeComponent()
		{
			this.listDruhy = new CheckedListBox();
			this.labelSkupina = new Label();
			this.comboSkupina = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.listDruhy.CheckOnClick = true;
			this.listDruhy.IntegralHeight = false;
			this.listDruhy.Location = new Point(12, 12);
			this.listDruhy.Size = new Size(356, 240);
			this.listDruhy.TabIndex = 0;
			this.labelSkupina.Location = new Point(12, 263);
			this.labelSkupina.Size = new Size(80, 16);
			this.comboSkupina.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboSkupina.Location = new Point(96, 260);
			this.comboSkupina.Size = new Size(140, 21);
			this.comboSkupina.TabIndex = 1;
			this.btnOK.Location = new Point(200, 292);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(288, 292);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(380, 326);
			this.Controls.Add(this.listDruhy);
			this.Controls.Add(this.labelSkupina);
			this.Controls.Add(this.comboSkupina);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDruhPostihnutia";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Druh postihnutia";
			this.ResumeLayout(false);
		}

		public string DruhPostihnutiaStr
		{
			get { return m_druh.SaveString(); }
			set
			{
				// A null string is treated like an empty one.
				m_druh = new DruhPostihnutia(value == null ? "" : value);
				for (int i = 0; i < listDruhy.Items.Count; i++)
					listDruhy.SetItemChecked(i, m_druh.GetPostihnutie((SubDruhPostihnutia)listDruhy.Items[i]));
				// Out-of-range groups are clamped: 5 selects index 3 and -1 selects the empty
				// entry.
				comboSkupina.SelectedIndex = Math.Max(0, Math.Min(3, m_druh.Skupina));
			}
		}

		public DruhPostihnutia DruhPostihnutiaObj
		{
			get { return m_druh; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < listDruhy.Items.Count; i++)
				m_druh.SetPostihnutie((SubDruhPostihnutia)listDruhy.Items[i], listDruhy.GetItemChecked(i));
			// SelectedIndex -1, with nothing selected, is stored as 0.
			m_druh.Skupina = Math.Max(0, comboSkupina.SelectedIndex);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

/*
 * Modal dialog saying that a feature needs a registration for a given year. Its buttons hand over
 * to MainForm's order and register handlers, and Enter or Escape close it through btnZavriet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Oznam, ze funkcia je len v registrovanej verzii daneho roku. Ponukne objednanie a
	/// registraciu programu (RegisterDlg); sama nic neodomyka.
	/// </summary>
	public class FullVersion : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private Label labelText;
		private Button btnObjednat;
		private Button btnRegistracia;
		private Button btnZavriet;

		public FullVersion(MainForm aForm, int rok)
		{
			m_Form = aForm;
			InitializeComponent();
			labelText.Text = "Táto funkcia je dostupná iba v registrovanej verzii programu pre rok " + rok + ".\r\n\r\n"
				+ "Ak už máte registračný kód, zadajte ho pomocou tlačidla Registrácia. Inak si môžete plnú verziu objednať.";
		}

		private void InitializeComponent()
		{
			this.labelText = new Label();
			this.btnObjednat = new Button();
			this.btnRegistracia = new Button();
			this.btnZavriet = new Button();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.Location = new Point(12, 12);
			this.labelText.Name = "labelText";
			this.labelText.Size = new Size(396, 80);
			// 
			// btnObjednat
			// 
			this.btnObjednat.Location = new Point(116, 100);
			this.btnObjednat.Name = "btnObjednat";
			this.btnObjednat.Size = new Size(96, 24);
			this.btnObjednat.TabIndex = 1;
			this.btnObjednat.Text = "Objednať";
			this.btnObjednat.Click += new EventHandler(this.btnObjednat_Click);
			// 
			// btnRegistracia
			// 
			this.btnRegistracia.Location = new Point(216, 100);
			this.btnRegistracia.Name = "btnRegistracia";
			this.btnRegistracia.Size = new Size(96, 24);
			this.btnRegistracia.TabIndex = 2;
			this.btnRegistracia.Text = "Registrácia";
			this.btnRegistracia.Click += new EventHandler(this.btnRegistracia_Click);
			// 
			// btnZavriet
			// 
			this.btnZavriet.DialogResult = DialogResult.Cancel;
			this.btnZavriet.Location = new Point(316, 100);
			this.btnZavriet.Name = "btnZavriet";
			this.btnZavriet.Size = new Size(92, 24);
			this.btnZavriet.TabIndex = 0;
			this.btnZavriet.Text = "Zavrieť";
			// 
			// FullVersion
			// 
			this.AcceptButton = this.btnZavriet;
			this.CancelButton = this.btnZavriet;
			this.ClientSize = new Size(420, 136);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.btnObjednat);
			this.Controls.Add(this.btnRegistracia);
			this.Controls.Add(this.btnZavriet);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FullVersion";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Plná verzia";
			this.ResumeLayout(false);
		}

		private void btnObjednat_Click(object sender, EventArgs e)
		{
			m_Form.menuOrderOnline_Click();
		}

		/// <summary>
		/// The dialog closes after the register handler returns, while ordering leaves it open.
		/// </summary>
		private void btnRegistracia_Click(object sender, EventArgs e)
		{
			m_Form.mnuRegister_Click();
			this.Close();
		}
	}
}

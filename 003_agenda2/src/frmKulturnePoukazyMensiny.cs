/*
 * The dialog splits the school's pupil count among three teaching languages. The constructor
 * reloads the saved split from KP_mensina_SK, KP_mensina_HU and KP_mensina_INA when it still adds
 * up to pocetZiakov; otherwise it puts every pupil under Slovak. OK saves the three counts only
 * when their sum equals pocetZiakov.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Pri registracii kulturnych poukazov: pocty ziakov podla vyucovacieho jazyka (slovensky,
	/// madarsky, iny). Ulozia sa do nastaveni KP_mensina_SK, KP_mensina_HU a KP_mensina_INA a ich
	/// sucet sa musi rovnat poctu ziakov skoly.
	/// </summary>
	public class frmKulturnePoukazyMensiny : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private int m_pocetZiakov;
		private Label labelPopis;
		private NumericUpDown numericSK;
		private NumericUpDown numericHU;
		private NumericUpDown numericIny;
		private Button btnOK;
		private Button btnCancel;

		public frmKulturnePoukazyMensiny(MainForm aForm, int pocetZiakov)
		{
			m_Form = aForm;
			m_pocetZiakov = pocetZiakov;
			InitializeComponent();
			labelPopis.Text = "Počet žiakov školy: " + pocetZiakov + ". Rozdeľte ich podľa vyučovacieho jazyka:";
			// -1 marks a missing Slovak count; the other two default to 0. Example: a saved
			// 300/20/0 with 320 pupils is kept, but with 330 pupils it resets to 330/0/0.
			int sk = MainTools.Tools.StrToInt(m_Form.m_DataManag.GetDBSetting("KP_mensina_SK"), -1);
			int hu = MainTools.Tools.StrToInt(m_Form.m_DataManag.GetDBSetting("KP_mensina_HU"), 0);
			int iny = MainTools.Tools.StrToInt(m_Form.m_DataManag.GetDBSetting("KP_mensina_INA"), 0);
			// bez ulozenych hodnot (alebo pri inom pocte ziakov) su vsetci ziaci slovenski
			if (sk < 0 || sk + hu + iny != pocetZiakov)
			{
				sk = pocetZiakov;
				hu = 0;
				iny = 0;
			}
			// Values must lie within 0..100000, the range PridajPocet sets on each box.
			numericSK.Value = sk;
			numericHU.Value = hu;
			numericIny.Value = iny;
		}

		private NumericUpDown PridajPocet(string popis, int y, int tab)
		{
			// The label sits 3 pixels below the box top so the two line up; both are added
			// straight to the form.
			Label l = new Label();
			l.Location = new Point(12, y + 3);
			l.Size = new Size(200, 16);
			l.Text = popis;
			this.Controls.Add(l);
			NumericUpDown n = new NumericUpDown();
			n.Location = new Point(216, y);
			n.Size = new Size(80, 20);
			n.Maximum = 100000;
			n.TabIndex = tab;
			this.Controls.Add(n);
			return n;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelPopis = new Label();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(356, 32);
			this.Controls.Add(this.labelPopis);
			this.numericSK = PridajPocet("Slovenský vyučovací jazyk:", 48, 0);
			this.numericHU = PridajPocet("Maďarský vyučovací jazyk:", 74, 1);
			this.numericIny = PridajPocet("Iný vyučovací jazyk:", 100, 2);
			this.btnOK = new Button();
			this.btnOK.Location = new Point(200, 136);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new Button();
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(288, 136);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(380, 170);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmKulturnePoukazyMensiny";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Kultúrne poukazy - vyučovací jazyk";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int sk = (int)numericSK.Value;
			int hu = (int)numericHU.Value;
			int iny = (int)numericIny.Value;
			// Example: 300 + 15 + 4 = 319 against 320 pupils shows the message, saves nothing and
			// leaves the dialog open.
			if (sk + hu + iny != m_pocetZiakov)
			{
				MainTools.evberaMessageBox.Show(this, "Súčet žiakov podľa vyučovacieho jazyka (" + (sk + hu + iny) + ") sa nezhoduje s počtom žiakov školy (" + m_pocetZiakov + ").", "evbeRa Agenda - Oznam");
				return;
			}
			m_Form.m_DataManag.SetDBSetting("KP_mensina_SK", sk.ToString());
			m_Form.m_DataManag.SetDBSetting("KP_mensina_HU", hu.ToString());
			m_Form.m_DataManag.SetDBSetting("KP_mensina_INA", iny.ToString());
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

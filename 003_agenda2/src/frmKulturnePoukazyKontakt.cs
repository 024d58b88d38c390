using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Kontaktné e-maily školy pre kultúrne poukazy (riaditeľ, kultúrne poukazy, administrátor).
	/// Ukladajú sa ako všeobecné údaje školy, odkiaľ ich berie registrácia poukazov.
	/// </summary>
	public class frmKulturnePoukazyKontakt : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private Label labelPopis;
		private Label labelRiaditel;
		private Label labelKP;
		private Label labelAdmin;
		private TextBox editRiaditel;
		private TextBox editKP;
		private TextBox editAdmin;
		private Button btnOK;
		private Button btnCancel;

		public frmKulturnePoukazyKontakt(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			editRiaditel.Text = Hodnota("E-mail riaditeľ");
			editKP.Text = Hodnota("E-mail kultúrne poukazy");
			editAdmin.Text = Hodnota("E-mail administrátor");
		}

		private string Hodnota(string ask)
		{
			string s = m_Form.m_DataManag.GetAskValue(ask, true);
			return s == null ? "" : s.Trim();
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.labelRiaditel = new Label();
			this.labelKP = new Label();
			this.labelAdmin = new Label();
			this.editRiaditel = new TextBox();
			this.editKP = new TextBox();
			this.editAdmin = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(436, 32);
			this.labelPopis.Text = "Kontaktné e-maily, ktoré sa pošlú spolu s registráciou školy na kultúrne poukazy:";
			this.labelRiaditel.Location = new Point(12, 52);
			this.labelRiaditel.Size = new Size(180, 20);
			this.labelRiaditel.Text = "E-mail riaditeľstva školy:";
			this.editRiaditel.Location = new Point(196, 50);
			this.editRiaditel.Size = new Size(252, 20);
			this.editRiaditel.TabIndex = 0;
			this.labelKP.Location = new Point(12, 80);
			this.labelKP.Size = new Size(180, 20);
			this.labelKP.Text = "E-mail pre kultúrne poukazy:";
			this.editKP.Location = new Point(196, 78);
			this.editKP.Size = new Size(252, 20);
			this.editKP.TabIndex = 1;
			this.labelAdmin.Location = new Point(12, 108);
			this.labelAdmin.Size = new Size(180, 20);
			this.labelAdmin.Text = "E-mail administrátora:";
			this.editAdmin.Location = new Point(196, 106);
			this.editAdmin.Size = new Size(252, 20);
			this.editAdmin.TabIndex = 2;
			this.btnOK.Location = new Point(280, 142);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(368, 142);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(460, 178);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.labelRiaditel);
			this.Controls.Add(this.editRiaditel);
			this.Controls.Add(this.labelKP);
			this.Controls.Add(this.editKP);
			this.Controls.Add(this.labelAdmin);
			this.Controls.Add(this.editAdmin);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Kultúrne poukazy - kontakt";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			foreach (TextBox tb in new TextBox[] { editRiaditel, editKP, editAdmin })
			{
				string s = tb.Text.Trim();
				// prazdny e-mail sa smie, inak musi mat aspon tvar meno@domena
				if (s != "" && (s.IndexOf('@') <= 0 || s.IndexOf('@') == s.Length - 1 || s.IndexOf(' ') >= 0))
				{
					evberaMessageBox.Show(this, "E-mailová adresa \"" + s + "\" nie je správna.", "evbeRa Agenda - Oznam");
					tb.Focus();
					return;
				}
			}
			m_Form.m_DataManag.SetAskValue("E-mail riaditeľ", editRiaditel.Text.Trim());
			m_Form.m_DataManag.SetAskValue("E-mail kultúrne poukazy", editKP.Text.Trim());
			m_Form.m_DataManag.SetAskValue("E-mail administrátor", editAdmin.Text.Trim());
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Doplní kód protokolu vzdelávacích poukazov tohto školského roka (CisloProtokoluVP + rok), ak ešte nie je
		/// uložený: hľadá ho v protokoloch uložených pri odosielaní (adresár "protokoly"), od najnovšieho, medzi
		/// značkami &lt;!-- CPS --&gt; a &lt;!-- CPE --&gt;. Berú sa len protokoly od 1. septembra tohto roka.
		/// </summary>
		public static void VyhladajCislaVP(MainForm m_Form)
		{
			try
			{
				string kluc = "CisloProtokoluVP" + m_Form.m_CurrentYear;
				string ulozene = m_Form.m_DataManag.GetDBSetting(kluc).Trim();
				if (ulozene != "" && ulozene != "?")
					return;
				string dir = MainTools.Tools.GetDir("protokoly");
				if (dir == null || !Directory.Exists(dir))
					return;
				FileInfo[] subory = new DirectoryInfo(dir).GetFiles("*.html");
				Array.Sort(subory, delegate(FileInfo a, FileInfo b) { return b.LastWriteTime.CompareTo(a.LastWriteTime); });
				DateTime od = new DateTime(m_Form.m_CurrentYear, 9, 1);
				MainTools.TELVOTORTools.InitSlovenskyEncoding();
				foreach (FileInfo fi in subory)
				{
					if (fi.LastWriteTime < od)
						break;
					string obsah = File.ReadAllText(fi.FullName, MainTools.TELVOTORTools.slovenskyEncoding ?? System.Text.Encoding.UTF8);
					int zac = obsah.IndexOf("<!-- CPS -->");
					if (zac < 0)
						continue;
					zac += "<!-- CPS -->".Length;
					int kon = obsah.IndexOf("<!-- CPE -->", zac);
					if (kon < 0)
						continue;
					string cislo = obsah.Substring(zac, kon - zac).Trim();
					if (cislo == "")
						continue;
					m_Form.m_DataManag.SetDBSetting(kluc, cislo);
					return;
				}
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex);
			}
		}
	}
}

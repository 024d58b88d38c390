/*
 * Three arrays share one index: m_polozky holds the stored setting names, m_popisy the label
 * texts, and m_texty the edit boxes. The constructor loads each value with GetAskValue, and OK
 * first checks every address, then saves all three with SetAskValue, so one bad address stores
 * none of them. VyhladajCislaVP is a separate static helper. When no protocol number is stored for
 * the current year, it searches the saved HTML protocols from this school year, newest first. It
 * stores the first number found between the CPS and CPE markers that is not a KP protocol number.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Kontaktne udaje skoly pre kulturne poukazy: e-maily riaditela, kontaktnej osoby pre kulturne
	/// poukazy a administratora (vseobecne udaje, ktore cita registracia kulturnych poukazov).
	/// </summary>
	public class frmKulturnePoukazyKontakt : System.Windows.Forms.Form
	{
		private static readonly string[] m_polozky = new string[] { "E-mail riaditeľ", "E-mail kultúrne poukazy", "E-mail administrátor" };
		private static readonly string[] m_popisy = new string[] { "E-mail riaditeľstva školy:", "Kontaktný e-mail kultúrnych poukazov:", "E-mail administrátora evbeRaAgendy:" };

		private MainForm m_Form;
		/// <summary>
		/// The size 3 must equal m_polozky.Length, and both loops index all three arrays with the
		/// same i.
		/// </summary>
		private TextBox[] m_texty = new TextBox[3];
		private Button btnOK;
		private Button btnCancel;

		public frmKulturnePoukazyKontakt(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;

			for (int i = 0; i < m_polozky.Length; i++)
			{
				string hodnota = m_Form.m_DataManag.GetAskValue(m_polozky[i], true);
				// A missing value shows as an empty box.
				m_texty[i].Text = hodnota == null ? "" : hodnota.Trim();
			}
		}

		private void InitializeComponent()
		{
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();
			for (int i = 0; i < m_polozky.Length; i++)
			{
				Label l = new Label();
				l.Location = new Point(12, 16 + i * 30);
				l.Size = new Size(220, 16);
				l.Text = m_popisy[i];
				m_texty[i] = new TextBox();
				m_texty[i].Location = new Point(236, 13 + i * 30);
				m_texty[i].Size = new Size(240, 20);
				m_texty[i].MaxLength = 100;
				Controls.Add(l);
				Controls.Add(m_texty[i]);
			}
			btnOK.Location = new Point(296, 110);
			btnOK.Size = new Size(88, 24);
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(388, 110);
			btnCancel.Size = new Size(88, 24);
			btnCancel.Text = "Zrušiť";
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(488, 146);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Kultúrne poukazy - kontaktné informácie";
			ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_polozky.Length; i++)
			{
				string s = m_texty[i].Text.Trim();
				// e-mail musi mat zavinac a bodku za nim
				if (s != "" && (s.IndexOf('@') <= 0 || s.LastIndexOf('.') < s.IndexOf('@')))
				{
					evberaMessageBox.Show(this, "Nesprávny e-mail: " + s, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					m_texty[i].Focus();
					return;
				}
			}
			for (int i = 0; i < m_polozky.Length; i++)
			{
				m_Form.m_DataManag.SetAskValue(m_polozky[i], m_texty[i].Text.Trim());
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Cislo protokolu vzdelavacich poukazov tohto skolskeho roka (CisloProtokoluVP), ktore
		/// registracia kulturnych poukazov posiela: ak nie je ulozene, hlada ho v protokoloch
		/// ulozenych pri odoslani (adresar protokoly, cislo medzi znackami CPS a CPE).
		/// </summary>
		public static void VyhladajCislaVP(MainForm m_Form)
		{
			try
			{
				// The key is CisloProtokoluVP followed by the current school year, so each year
				// has its own number.
				string kluc = "CisloProtokoluVP" + m_Form.m_CurrentYear;
				string ulozene = m_Form.m_DataManag.GetDBSetting(kluc).Trim();
				// A stored "?" is treated like an empty value, and the search goes on.
				if (ulozene != "" && ulozene != "?")
				{
					return;
				}
				string adresar = MainTools.Tools.GetDir("protokoly");
				if (!Directory.Exists(adresar))
				{
					return;
				}
				// cisla protokolov kulturnych poukazov sa nepouziju
				string cislaKP = m_Form.m_DataManag.GetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok)
					+ "," + m_Form.m_DataManag.GetDBSetting("CisloProtokoluKP" + (MainForm.m_kulturnePoukazyRok - 1));

				// iba protokoly od zaciatku skolskeho roka, najnovsi prvy
				DateTime zaciatokRoka = new DateTime(m_Form.m_CurrentYear, 9, 1);
				FileInfo[] subory = new DirectoryInfo(adresar).GetFiles("*.html");
				// Sorted newest first, so the first file older than 1 September of the current
				// year ends the loop; every file after it is older too.
				Array.Sort(subory, delegate(FileInfo a, FileInfo b) { return b.LastWriteTime.CompareTo(a.LastWriteTime); });
				foreach (FileInfo fi in subory)
				{
					if (fi.LastWriteTime < zaciatokRoka) break;
					string s = File.ReadAllText(fi.FullName, MainTools.TELVOTORTools.slovenskyEncoding);
					int p1 = s.IndexOf("<!-- CPS -->");
					int p2 = s.IndexOf("<!-- CPE -->");
					if (p1 == -1 || p2 == -1) continue;
					p1 += "<!-- CPS -->".Length;
					// Skips files where the end marker comes before the start marker's text ends.
					if (p2 <= p1) continue;
					string cislo = s.Substring(p1, p2 - p1).Trim();
					if (cislo == "" || cislaKP.Contains(cislo)) continue;
					// Only the first usable number is stored; if none is found, the setting stays
					// unchanged.
					m_Form.m_DataManag.SetDBSetting(kluc, cislo);
					return;
				}
			}
			catch (Exception ex)
			{
				// Any error is only recorded with EvidujCrash and not rethrown, so the caller goes
				// on.
				MainTools.Tools.EvidujCrash(ex, "VyhladajCislaVP");
			}
		}
	}
}

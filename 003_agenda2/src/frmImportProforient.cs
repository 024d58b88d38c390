/*
 * ImportProforient checks the user's right, shows the dialog and refreshes the start page after a
 * successful import. The constructor lists the current year's classes, and btnOK_Click validates
 * the chosen file and class before calling Importuj under a wait cursor. Importuj reads the text,
 * maps the header columns through NazovStlpca and m_stlpce, and turns each data row into a
 * dictionary of Student columns. Rows missing a name, or matching a student already in this year,
 * are reported to the user console and skipped. The rest become new Student rows that are saved
 * together at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Import prijatých uchádzačov z programu Prijímacie skúšky: textový súbor (CSV, oddeľovač ';' alebo
	/// tabulátor) s hlavičkou, stĺpce sa rozpoznajú podľa názvu (priezvisko, meno, dátum narodenia, rodné číslo,
	/// ulica, PSČ, obec). Uchádzači sa pridajú ako žiaci zvolenej triedy tohto školského roka; kto tam už je
	/// (rovnaké meno a dátum narodenia), sa nepridá.
	/// </summary>
	public class frmImportProforient : System.Windows.Forms.Form
	{
		private MainForm m_Form;

		private Label labelPopis;
		private Label labelSubor;
		private TextBox editSubor;
		private Button btnSubor;
		private Label labelTrieda;
		private ComboBox comboTrieda;
		private Button btnOK;
		private Button btnCancel;

		// stlpce suboru: nazov bez diakritiky malymi pismenami -> stlpec tabulky Student
		private static readonly string[][] m_stlpce = new string[][] {
			new string[] { "priezvisko", "p_priezvisko" },
			new string[] { "meno", "p_meno" },
			new string[] { "datum narodenia", "p_datumNarodenia" },
			new string[] { "narodeny", "p_datumNarodenia" },
			new string[] { "rodne cislo", "p_rodne_cislo" },
			new string[] { "miesto narodenia", "p_narodeny_miesto" },
			new string[] { "ulica", "p_domov_ulica" },
			new string[] { "psc", "p_domov_psc" },
			new string[] { "obec", "p_domov_mesto" },
			new string[] { "mesto", "p_domov_mesto" },
			new string[] { "telefon", "p_domov_telefon" } };

		public frmImportProforient(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			// The Trieda table is filled before the loop reads it.
			m_Form.m_DataManag.FillTrieda();
			foreach (MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
			{
				// Deleted rows and classes of other years are left out; the ComboItem keeps
				// TriedaID, which btnOK_Click passes on as mValue.
				if (tr.RowState != DataRowState.Deleted && tr.YearID == m_Form.m_CurrentYear)
					comboTrieda.Items.Add(new ComboItem(tr.TriedaID, tr["Meno"].ToString()));
			}
			// With no class in this year, SelectedIndex stays -1 and btnOK_Click refuses to
			// import.
			if (comboTrieda.Items.Count > 0)
				comboTrieda.SelectedIndex = 0;
		}

		public static void ImportProforient(MainForm m_Form)
		{
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			frmImportProforient frm = new frmImportProforient(m_Form);
			DialogResult dr = frm.ShowDialog(m_Form);
			frm.Dispose();
			if (dr == DialogResult.OK)
				m_Form.ShowStartPage();
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.labelSubor = new Label();
			this.editSubor = new TextBox();
			this.btnSubor = new Button();
			this.labelTrieda = new Label();
			this.comboTrieda = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(456, 46);
			this.labelPopis.Text = "Vyberte súbor s prijatými uchádzačmi uložený programom Prijímacie skúšky (CSV s hlavičkou: priezvisko, meno, dátum narodenia, ...) a triedu, do ktorej sa pridajú.";
			this.labelSubor.Location = new Point(12, 66);
			this.labelSubor.Size = new Size(60, 18);
			this.labelSubor.Text = "Súbor:";
			this.editSubor.Location = new Point(76, 64);
			this.editSubor.Size = new Size(350, 20);
			this.editSubor.TabIndex = 0;
			this.btnSubor.Location = new Point(432, 63);
			this.btnSubor.Size = new Size(36, 22);
			this.btnSubor.TabIndex = 1;
			this.btnSubor.Text = "...";
			this.btnSubor.Click += new EventHandler(this.btnSubor_Click);
			this.labelTrieda.Location = new Point(12, 96);
			this.labelTrieda.Size = new Size(60, 18);
			this.labelTrieda.Text = "Trieda:";
			this.comboTrieda.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboTrieda.Location = new Point(76, 94);
			this.comboTrieda.Size = new Size(180, 21);
			this.comboTrieda.TabIndex = 2;
			this.btnOK.Location = new Point(292, 130);
			this.btnOK.Size = new Size(88, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "Importovať";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(388, 130);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(480, 166);
			this.Controls.AddRange(new Control[] { labelPopis, labelSubor, editSubor, btnSubor, labelTrieda, comboTrieda, btnOK, btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import z programu Prijímacie skúšky";
			this.ResumeLayout(false);
		}

		private void btnSubor_Click(object sender, EventArgs e)
		{
			OpenFileDialog od = new OpenFileDialog();
			od.Filter = "Textové súbory (*.csv;*.txt)|*.csv;*.txt|Všetky súbory (*.*)|*.*";
			if (od.ShowDialog(this) == DialogResult.OK)
				editSubor.Text = od.FileName;
			od.Dispose();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The trimmed path must name an existing file; the same trimmed text is what Importuj
			// receives.
			if (editSubor.Text.Trim() == "" || !File.Exists(editSubor.Text.Trim()))
			{
				evberaMessageBox.Show(this, "Vyberte súbor s uchádzačmi.", "evbeRa Agenda - Oznam");
				return;
			}
			if (comboTrieda.SelectedIndex < 0)
			{
				evberaMessageBox.Show(this, "Vyberte triedu, do ktorej sa uchádzači pridajú. Ak ešte neexistuje, najskôr ju vytvorte.", "evbeRa Agenda - Oznam");
				return;
			}
			int pridanych;
			Cursor = Cursors.WaitCursor;
			try
			{
				// The finally block restores the cursor even if Importuj throws.
				pridanych = Importuj(editSubor.Text.Trim(), ((ComboItem)comboTrieda.SelectedItem).mValue);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			// -1 means Importuj already showed its own message; the dialog stays open so the user
			// can change the file or class.
			if (pridanych < 0)
				return;
			m_Form.m_UserConsole.Add("Pridaných žiakov: " + pridanych + ".");
			m_Form.m_UserConsole.Show();
			this.DialogResult = DialogResult.OK;
			Close();
		}

		// UTF-8, ak sa tak da precitat, inak windows-1250
		private static string[] NacitajRiadky(string subor)
		{
			// The UTF8Encoding is created with throwOnInvalidBytes set, so any invalid sequence
			// throws and switches decoding to code page 1250. A leading BOM character is then
			// trimmed, and CRLF is turned into LF before splitting.
			byte[] data = File.ReadAllBytes(subor);
			string text;
			try
			{
				text = new UTF8Encoding(false, true).GetString(data);
			}
			catch (DecoderFallbackException)
			{
				text = Encoding.GetEncoding(1250).GetString(data);
			}
			return text.TrimStart('\uFEFF').Replace("\r\n", "\n").Split('\n');
		}

		private static string NazovStlpca(string s)
		{
			// Quotes and outer spaces are removed, and the text is lowercased with '_' and '.'
			// turned into spaces, so header case and those separators do not affect the match
			// against m_stlpce.
			return Tools.Oddiakritizuj(s.Trim().Trim('"')).ToLower().Replace('_', ' ').Replace('.', ' ').Trim();
		}

		/// <summary>
		/// Načíta súbor a pridá uchádzačov do triedy. Vráti počet pridaných, pri chybe -1.
		/// </summary>
		private int Importuj(string subor, int triedaID)
		{
			string[] riadky = NacitajRiadky(subor);
			// A file holding just a header and a final line break splits into two elements and
			// passes this check; it then imports 0 students.
			if (riadky.Length < 2)
			{
				evberaMessageBox.Show(this, "Súbor neobsahuje hlavičku a uchádzačov.", "evbeRa Agenda - Oznam");
				return -1;
			}
			// The separator is chosen from the header alone: tab if the header contains one,
			// otherwise ';'. Data rows are split with the same character.
			char oddelovac = riadky[0].IndexOf('\t') >= 0 ? '\t' : ';';
			string[] hlavicka = riadky[0].Split(oddelovac);
			// cielove[i] is the Student column for file column i, or null when the header name is
			// not in m_stlpce.
			string[] cielove = new string[hlavicka.Length];
			for (int i = 0; i < hlavicka.Length; i++)
			{
				string h = NazovStlpca(hlavicka[i]);
				foreach (string[] st in m_stlpce)
					if (h == st[0])
						cielove[i] = st[1];
			}
			if (Array.IndexOf(cielove, "p_priezvisko") < 0 || Array.IndexOf(cielove, "p_meno") < 0)
			{
				evberaMessageBox.Show(this, "V hlavičke súboru chýba stĺpec Priezvisko alebo Meno.", "evbeRa Agenda - Oznam");
				return -1;
			}

			MainDataSet ds = m_Form.GetDataSet();
			int rok = m_Form.m_CurrentYear;
			// Students are filled before the duplicate scan below walks ds.Student.
			m_Form.m_DataManag.FillStudentWithExtra();
			int pridanych = 0;
			// Row 0 is the header; messages print r + 1, so they match the line numbers of the
			// file.
			for (int r = 1; r < riadky.Length; r++)
			{
				if (riadky[r].Trim() == "")
					continue;
				string[] hodnoty = riadky[r].Split(oddelovac);
				Dictionary<string, string> udaje = new Dictionary<string, string>();
				// Short rows simply lack trailing fields and extra values past the header are
				// ignored. Empty values are not stored, so the row is not given an empty name.
				for (int i = 0; i < hodnoty.Length && i < cielove.Length; i++)
					if (cielove[i] != null && hodnoty[i].Trim().Trim('"') != "")
						udaje[cielove[i]] = hodnoty[i].Trim().Trim('"');
				if (!udaje.ContainsKey("p_priezvisko") || !udaje.ContainsKey("p_meno"))
				{
					m_Form.m_UserConsole.Add("Riadok " + (r + 1) + ": chýba meno alebo priezvisko, preskočený.");
					continue;
				}
				DateTime narodeny = DateTime.MinValue;
				// Parsed with the sk-SK culture, so 5.3.2008 reads as 5 March. An unreadable date
				// is reported, but the student is still imported without it.
				if (udaje.ContainsKey("p_datumNarodenia") && !DateTime.TryParse(udaje["p_datumNarodenia"], System.Globalization.CultureInfo.GetCultureInfo("sk-SK"), System.Globalization.DateTimeStyles.None, out narodeny))
				{
					m_Form.m_UserConsole.Add("Riadok " + (r + 1) + ": nesprávny dátum narodenia \"" + udaje["p_datumNarodenia"] + "\", dátum sa nevyplní.");
					narodeny = DateTime.MinValue;
				}

				// uz je v tomto roku?
				bool uzJe = false;
				foreach (MainDataSet.StudentRow sr in ds.Student)
				{
					if (sr.RowState == DataRowState.Deleted || sr.YearID != rok)
						continue;
					// Names must match exactly as strings. The date is compared only when both the
					// file and the stored row have one, so otherwise the name alone decides.
					// Because new rows are added to ds.Student as the loop goes, a person repeated
					// within the file is also caught.
					if (sr["p_priezvisko"].ToString() == udaje["p_priezvisko"] && sr["p_meno"].ToString() == udaje["p_meno"]
						&& (narodeny == DateTime.MinValue || sr.IsNull("p_datumNarodenia") || ((DateTime)sr["p_datumNarodenia"]).Date == narodeny.Date))
					{
						uzJe = true;
						break;
					}
				}
				if (uzJe)
				{
					m_Form.m_UserConsole.Add(udaje["p_priezvisko"] + " " + udaje["p_meno"] + " už v tomto školskom roku je, nepridaný.");
					continue;
				}

				MainDataSet.StudentRow s = ds.Student.NewStudentRow();
				s.StudentID = m_Form.m_DataManag.GetNewID();
				s.Kopia = 0;
				s.YearID = rok;
				s["TriedaID"] = triedaID;
				foreach (KeyValuePair<string, string> kv in udaje)
				{
					// The date is set below as a DateTime rather than as text. Keys that are not
					// columns of the Student table are skipped.
					if (kv.Key == "p_datumNarodenia" || !ds.Student.Columns.Contains(kv.Key))
						continue;
					s[kv.Key] = kv.Value;
				}
				if (narodeny != DateTime.MinValue)
					s["p_datumNarodenia"] = narodeny;
				// The related student data for the new ID is created before the row itself is
				// added to the table.
				m_Form.m_DataManag.AddAllStudentDatas(s.StudentID, rok, 0, false);
				ds.Student.AddStudentRow(s);
				pridanych++;
			}

			// Because of &&, UpdateAllStudentDatas runs only when saving the Student table
			// succeeded.
			bool ok = m_Form.m_DataManag.Update("Student") && m_Form.m_DataManag.UpdateAllStudentDatas();
			if (!ok)
			{
				evberaMessageBox.Show(this, "Uchádzačov sa nepodarilo uložiť do databázy.", "evbeRa Agenda - Chybové hlásenie");
				return -1;
			}
			return pridanych;
		}
	}
}

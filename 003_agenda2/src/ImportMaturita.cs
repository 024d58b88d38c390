/*
 * Loads a table of text cells from the clipboard, a CSV file or the first sheet of an .xls file
 * into m_tabulka. Vyhodnot then matches each row against the current year's data and fills the
 * preview list, storing importable data in each item's Tag. btnImport_Click reads only the tagged
 * items and writes them either as report grades (ImportujZnamky) or as exam percentages
 * (ImportujMaturitu), then saves the affected tables. The m_znamky flag, set in the constructor,
 * chooses the row layout, the lookups and which tables are loaded and saved. Each new load or
 * header toggle rebuilds the preview, so the Tags always come from the latest evaluation.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Import vysledkov zo schranky, z Excelu (*.xls) alebo z CSV.
	/// Maturita: riadok = ziak (kod ziaka z maturity alebo meno), predmet (skratka alebo nazov),
	/// percento EC, percentil, percento PFIC; zapise sa do predmetu maturity ziaka v aktualnom roku.
	/// Znamky (znamky = true): prvy stlpec ziak (meno), v hlavicke skratky predmetov, v bunkach
	/// znamky na vysvedcenie zvoleneho polroka.
	/// </summary>
	public class ImportMaturita : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		/// <summary>
		/// Set once in the constructor. True means grade import, with names in column 0 and
		/// subjects in the header row. False means exam results.
		/// </summary>
		private bool m_znamky;
		/// <summary>
		/// Holds the trimmed cells, one list per non-empty source row. Rows may differ in length.
		/// Each load replaces it, and Vyhodnot reads it.
		/// </summary>
		private List<List<string>> m_tabulka = new List<List<string>>();

		private Label labelPopis;
		private Button btnSchranka;
		private Button btnXLS;
		private Button btnCSV;
		private CheckBox checkHlavicka;
		private RadioButton radioPolrok1;
		private RadioButton radioPolrok2;
		private ListView listViewData;
		private ColumnHeader columnZiak;
		private ColumnHeader columnNajdeny;
		private ColumnHeader columnUdaje;
		private Label labelStav;
		private Button btnImport;
		private Button btnCancel;

		public ImportMaturita(MainForm aForm, bool znamky)
		{
			m_Form = aForm;
			m_znamky = znamky;
			InitializeComponent();
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnImport.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;

			// Grade mode needs the header row because it names the subjects, so the checkbox is
			// locked on. The term guess picks 2 for March through August: month 6 gives term 2,
			// month 10 gives term 1.
			if (m_znamky)
			{
				this.Text = "Import známok z Excelu/Clipboardu";
				labelPopis.Text = "Prvý stĺpec: meno a priezvisko žiaka. Prvý riadok (hlavička): skratky alebo názvy predmetov. "
					+ "V bunkách sú známky na vysvedčenie zvoleného polroka v aktuálnom školskom roku.";
				checkHlavicka.Checked = true;
				checkHlavicka.Enabled = false;
				radioPolrok2.Checked = DateTime.Now.Month > 2 && DateTime.Now.Month < 9;
				radioPolrok1.Checked = !radioPolrok2.Checked;
			}
			else
			{
				radioPolrok1.Visible = false;
				radioPolrok2.Visible = false;
			}

			// The lookups in Vyhodnot and the import read these tables from the in-memory data
			// set, so they are filled before any data can be loaded. Grade mode needs Znamky; exam
			// mode needs Maturita and StudentProperty. The value from SafeOpenConnection is passed
			// back to SafeCloseConnection.
			bool open = m_Form.m_DataManag.SafeOpenConnection();
			m_Form.m_DataManag.FillStudents();
			m_Form.m_DataManag.FillPredmet();
			if (m_znamky)
			{
				m_Form.m_DataManag.FillZnamky();
			}
			else
			{
				m_Form.m_DataManag.FillMaturita();
				m_Form.m_DataManag.FillStudentProperty();
			}
			m_Form.m_DataManag.SafeCloseConnection(open);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.btnSchranka = new Button();
			this.btnXLS = new Button();
			this.btnCSV = new Button();
			this.checkHlavicka = new CheckBox();
			this.radioPolrok1 = new RadioButton();
			this.radioPolrok2 = new RadioButton();
			this.listViewData = new ListView();
			this.columnZiak = new ColumnHeader();
			this.columnNajdeny = new ColumnHeader();
			this.columnUdaje = new ColumnHeader();
			this.labelStav = new Label();
			this.btnImport = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// labelPopis
			// 
			this.labelPopis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelPopis.Location = new Point(8, 8);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new Size(600, 44);
			this.labelPopis.Text = "Stĺpce: kód žiaka (alebo meno a priezvisko), predmet (skratka alebo názov), percento EČ, "
				+ "percentil, percento PFIČ. Údaje sa zapíšu do maturity žiaka v aktuálnom školskom roku.";
			// 
			// btnSchranka
			// 
			this.btnSchranka.Location = new Point(8, 56);
			this.btnSchranka.Name = "btnSchranka";
			this.btnSchranka.Size = new Size(130, 24);
			this.btnSchranka.TabIndex = 0;
			this.btnSchranka.Text = "Načítať zo schránky";
			this.btnSchranka.Click += new EventHandler(this.btnSchranka_Click);
			// 
			// btnXLS
			// 
			this.btnXLS.Location = new Point(144, 56);
			this.btnXLS.Name = "btnXLS";
			this.btnXLS.Size = new Size(130, 24);
			this.btnXLS.TabIndex = 1;
			this.btnXLS.Text = "Načítať Excel (xls)...";
			this.btnXLS.Click += new EventHandler(this.btnSubor_Click);
			// 
			// btnCSV
			// 
			this.btnCSV.Location = new Point(280, 56);
			this.btnCSV.Name = "btnCSV";
			this.btnCSV.Size = new Size(130, 24);
			this.btnCSV.TabIndex = 2;
			this.btnCSV.Text = "Načítať CSV...";
			this.btnCSV.Click += new EventHandler(this.btnSubor_Click);
			// 
			// checkHlavicka
			// 
			this.checkHlavicka.Checked = true;
			this.checkHlavicka.Location = new Point(420, 58);
			this.checkHlavicka.Name = "checkHlavicka";
			this.checkHlavicka.Size = new Size(190, 20);
			this.checkHlavicka.TabIndex = 3;
			this.checkHlavicka.Text = "Prvý riadok je hlavička";
			this.checkHlavicka.CheckedChanged += new EventHandler(this.volba_Changed);
			// 
			// radioPolrok1
			// 
			this.radioPolrok1.Location = new Point(8, 86);
			this.radioPolrok1.Name = "radioPolrok1";
			this.radioPolrok1.Size = new Size(100, 20);
			this.radioPolrok1.TabIndex = 4;
			this.radioPolrok1.Text = "1. polrok";
			// 
			// radioPolrok2
			// 
			this.radioPolrok2.Location = new Point(112, 86);
			this.radioPolrok2.Name = "radioPolrok2";
			this.radioPolrok2.Size = new Size(100, 20);
			this.radioPolrok2.TabIndex = 5;
			this.radioPolrok2.Text = "2. polrok";
			// 
			// listViewData
			// 
			this.listViewData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewData.Columns.AddRange(new ColumnHeader[] { this.columnZiak, this.columnNajdeny, this.columnUdaje });
			this.listViewData.FullRowSelect = true;
			this.listViewData.Location = new Point(8, 112);
			this.listViewData.Name = "listViewData";
			this.listViewData.Size = new Size(600, 272);
			this.listViewData.TabIndex = 6;
			this.listViewData.View = View.Details;
			// 
			// columnZiak
			// 
			this.columnZiak.Text = "Žiak v súbore";
			this.columnZiak.Width = 150;
			// 
			// columnNajdeny
			// 
			this.columnNajdeny.Text = "Žiak v Agende";
			this.columnNajdeny.Width = 180;
			// 
			// columnUdaje
			// 
			this.columnUdaje.Text = "Údaje";
			this.columnUdaje.Width = 250;
			// 
			// labelStav
			// 
			this.labelStav.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.labelStav.Location = new Point(8, 392);
			this.labelStav.Name = "labelStav";
			this.labelStav.Size = new Size(420, 20);
			// 
			// btnImport
			// 
			this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnImport.Enabled = false;
			this.btnImport.Location = new Point(436, 390);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new Size(84, 24);
			this.btnImport.TabIndex = 7;
			this.btnImport.Text = "Importovať";
			this.btnImport.Click += new EventHandler(this.btnImport_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(524, 390);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(84, 24);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Zavrieť";
			// 
			// ImportMaturita
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(616, 422);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.btnSchranka);
			this.Controls.Add(this.btnXLS);
			this.Controls.Add(this.btnCSV);
			this.Controls.Add(this.checkHlavicka);
			this.Controls.Add(this.radioPolrok1);
			this.Controls.Add(this.radioPolrok2);
			this.Controls.Add(this.listViewData);
			this.Controls.Add(this.labelStav);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "ImportMaturita";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import výsledkov maturity";
			this.ResumeLayout(false);
		}
		#endregion

		#region nacitanie tabulky
		private void btnSchranka_Click(object sender, EventArgs e)
		{
			// Text copied from a spreadsheet is tab separated. If reading the clipboard fails, the
			// error is logged and the clipboard is treated as empty.
			string text = null;
			try
			{
				text = Clipboard.GetText();
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex, "ImportMaturita.Clipboard");
			}
			if (text == null || text.Trim() == "")
			{
				evberaMessageBox.Show(this, "Schránka je prázdna. Označte údaje v Exceli a skopírujte ich (Ctrl+C).", "evbeRa Agenda - Oznam");
				return;
			}
			NacitajText(text, '\t');
		}

		private void btnSubor_Click(object sender, EventArgs e)
		{
			// Both file buttons share this handler, and the sender picks the dialog filter and the
			// parser. Errors from either parser are logged and reported with a message.
			bool xls = (sender == btnXLS);
			OpenFileDialog od = new OpenFileDialog();
			od.Title = "Vyberte súbor s dátami";
			od.Filter = xls ? "MS Excel súbor (*.xls)|*.xls" : "CSV súbor (*.csv;*.txt)|*.csv;*.txt";
			if (od.ShowDialog(this) != DialogResult.OK)
			{
				od.Dispose();
				return;
			}
			string subor = od.FileName;
			od.Dispose();

			try
			{
				if (xls)
					NacitajExcel(subor);
				else
					NacitajCSV(subor);
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex, "ImportMaturita.NacitajSubor");
				evberaMessageBox.Show(this, "Súbor sa nepodarilo načítať.", "evbeRa Agenda - Chybové hlásenie");
			}
		}

		/// <summary>
		/// Nacita dany CSV subor do nahladu, ako po tlacidle Nacitat CSV (napr. vysledky prevzate zo sluzby).
		/// </summary>
		public void NacitajCSV(string subor)
		{
			// The file is read with the system's default code page. When this method is called
			// directly, file errors reach the caller. The separator is chosen once for the whole
			// text, so a single semicolon anywhere selects ';'.
			string text = File.ReadAllText(subor, System.Text.Encoding.Default);
			// oddelovac: bodkociarka (slovensky Excel), inak ciarka alebo tabulator
			char oddelovac = text.IndexOf(';') >= 0 ? ';' : (text.IndexOf('\t') >= 0 ? '\t' : ',');
			NacitajText(text, oddelovac);
		}

		private void NacitajText(string text, char oddelovac)
		{
			m_tabulka = new List<List<string>>();
			// CRLF, CR and LF line endings are unified before splitting, and blank lines are
			// dropped. Each cell is trimmed, stripped of surrounding quotes and trimmed again, so
			// ` "ab" ` becomes ab.
			foreach (string riadok in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
			{
				if (riadok.Trim() == "")
					continue;
				List<string> bunky = new List<string>();
				foreach (string b in riadok.Split(oddelovac))
					bunky.Add(b.Trim().Trim('"').Trim());
				m_tabulka.Add(bunky);
			}
			Vyhodnot();
		}

		private void NacitajExcel(string subor)
		{
			// The whole file is read into memory before the workbook is opened.
			NativeExcel.IWorkbook wb = NativeExcel.Factory.OpenWorkbook(new MemoryStream(File.ReadAllBytes(subor)));
			if (wb == null || wb.Worksheets.Count == 0)
			{
				evberaMessageBox.Show(this, "Prázdny Excel súbor, nič sa nepodarilo načítať.", "evbeRa Agenda - Oznam");
				return;
			}
			NativeExcel.IWorksheet sheet = null;
			// Only the first worksheet is used; the loop just takes its first element.
			foreach (NativeExcel.IWorksheet hh in wb.Worksheets)
			{
				sheet = hh;
				break;
			}
			m_tabulka = new List<List<string>>();
			// 1. harok; koniec po 20 prazdnych riadkoch, riadok konci po 20 prazdnych bunkach
			int prazdneRiadky = 0;
			// Cell indexes start at 1. Empty cells are counted and written out as empty strings
			// only when a later non-empty cell follows. This drops trailing blanks and keeps inner
			// gaps in their columns: values in columns 1 and 3 give [a, "", c]. A row ends after
			// 20 empty cells in a row. Reading stops after 20 empty rows in total, not necessarily
			// consecutive, and empty rows are not added.
			for (int r = 1; prazdneRiadky < 20; r++)
			{
				List<string> bunky = new List<string>();
				int prazdne = 0;
				for (int c = 1; prazdne < 20; c++)
				{
					object o = sheet.Cells[r, c].Value;
					string s = o == null ? "" : o.ToString().Trim();
					if (s == "")
					{
						prazdne++;
						continue;
					}
					for (; prazdne > 0; prazdne--)
						bunky.Add("");
					bunky.Add(s);
				}
				if (bunky.Count == 0)
				{
					prazdneRiadky++;
					continue;
				}
				m_tabulka.Add(bunky);
			}
			Vyhodnot();
		}

		private void volba_Changed(object sender, EventArgs e)
		{
			// Re-evaluating changes which rows count as importable, because the header row is
			// skipped or included.
			if (m_tabulka.Count > 0)
				Vyhodnot();
		}
		#endregion

		#region vyhodnotenie
		private static string Normalizuj(string s)
		{
			// Lowercases the text and collapses runs of spaces and tabs into single spaces, so "
			// Ab   CD " becomes "ab cd". This makes names and subjects compare regardless of case
			// and spacing.
			if (s == null) return "";
			return string.Join(" ", s.ToLower().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// Ziak aktualneho roka podla mena ("Meno Priezvisko" aj "Priezvisko Meno"); null ak ziadny
		/// alebo viac ziakov s tym menom.
		/// </summary>
		private MainDataSet.StudentRow NajdiZiakaPodlaMena(string meno)
		{
			string hladane = Normalizuj(meno);
			MainDataSet.StudentRow najdeny = null;
			foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
			{
				// Only non-deleted students of the current year are candidates.
				if (sr.RowState == System.Data.DataRowState.Deleted || sr.YearID != m_Form.m_CurrentYear)
					continue;
				string m = Normalizuj(sr["p_meno"].ToString());
				string p = Normalizuj(sr["p_priezvisko"].ToString());
				if (hladane != m + " " + p && hladane != p + " " + m)
					continue;
				// Rows with the same StudentID count as one match. A second, different student
				// with the same name makes the lookup ambiguous, so it returns null.
				if (najdeny != null && najdeny.StudentID != sr.StudentID)
					return null;
				najdeny = sr;
			}
			return najdeny;
		}

		private MainDataSet.PredmetRow NajdiPredmet(string text)
		{
			// A subject matches by abbreviation or by full name. If several subjects match, the
			// first non-deleted one in table order wins. Empty text never matches.
			string hladane = Normalizuj(text);
			if (hladane == "")
				return null;
			foreach (MainDataSet.PredmetRow pr in m_Form.GetDataSet().Predmet)
			{
				if (pr.RowState == System.Data.DataRowState.Deleted)
					continue;
				if (Normalizuj(pr["p_skratka"].ToString()) == hladane || Normalizuj(pr["p_meno"].ToString()) == hladane)
					return pr;
			}
			return null;
		}

		/// <summary>
		/// Maturita aktualneho roka podla kodu ziaka (p_kod) alebo mena.
		/// </summary>
		private MainDataSet.MaturitaRow NajdiMaturitu(string ziak)
		{
			string kod = Normalizuj(ziak);
			// The exam code is tried first against all current-year exam rows. Only when no code
			// matches does the lookup fall back to the student's name.
			foreach (MainDataSet.MaturitaRow mr in m_Form.GetDataSet().Maturita.Select("YearID=" + m_Form.m_CurrentYear))
			{
				if (kod != "" && Normalizuj(mr["p_kod"].ToString()) == kod)
					return mr;
			}
			MainDataSet.StudentRow sr = NajdiZiakaPodlaMena(ziak);
			if (sr == null)
				return null;
			// When the student has several exam rows this year, the one with the highest
			// Opakovanie is taken.
			MainDataSet.MaturitaRow[] rows = (MainDataSet.MaturitaRow[])m_Form.GetDataSet().Maturita.Select("YearID=" + m_Form.m_CurrentYear + " AND StudentID=" + sr.StudentID, "Opakovanie DESC");
			return rows.Length == 0 ? null : rows[0];
		}

		private string MenoZiaka(int studentID)
		{
			MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(studentID, m_Form.m_CurrentYear);
			// If the student is not found, the numeric ID is shown instead.
			return sr == null ? studentID.ToString() : m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr);
		}

		/// <summary>
		/// Naplni nahlad: pre kazdy riadok najdeneho ziaka (a predmet) alebo dovod, preco sa
		/// nenaimportuje. Importuje sa len to, co je v nahlade najdene (Tag poloziek).
		/// </summary>
		private void Vyhodnot()
		{
			listViewData.BeginUpdate();
			listViewData.Items.Clear();
			// Skips row 0 when it is marked as the header.
			int start = checkHlavicka.Checked ? 1 : 0;
			int ok = 0;
			if (m_znamky)
			{
				List<string> hlavicka = m_tabulka.Count > 0 ? m_tabulka[0] : new List<string>();
				// predmety is indexed by column, like the header. Index 0 is the name column and
				// stays null. A header cell with no matching subject also stays null and is
				// reported for each filled cell below it.
				MainDataSet.PredmetRow[] predmety = new MainDataSet.PredmetRow[hlavicka.Count];
				for (int c = 1; c < hlavicka.Count; c++)
					predmety[c] = NajdiPredmet(hlavicka[c]);
				for (int r = start; r < m_tabulka.Count; r++)
				{
					List<string> riadok = m_tabulka[r];
					MainDataSet.StudentRow sr = NajdiZiakaPodlaMena(riadok[0]);
					List<string> udaje = new List<string>();
					List<KeyValuePair<int, string>> znamky = new List<KeyValuePair<int, string>>();
					// Cells beyond the header width are ignored.
					for (int c = 1; c < riadok.Count && c < predmety.Length; c++)
					{
						if (riadok[c] == "")
							continue;
						if (predmety[c] == null)
						{
							udaje.Add(hlavicka[c] + ": neznámy predmet");
							continue;
						}
						// A grade must be exactly one character and is stored in upper case: 'a'
						// becomes 'A' and '1' stays '1'. Longer entries such as '1-' are reported
						// and skipped.
						if (riadok[c].Length != 1)
						{
							udaje.Add(hlavicka[c] + ": zlá známka " + riadok[c]);
							continue;
						}
						znamky.Add(new KeyValuePair<int, string>(predmety[c].PredmetID, riadok[c].ToUpper()));
						udaje.Add(hlavicka[c] + "=" + riadok[c]);
					}
					ListViewItem item = new ListViewItem(new string[] { riadok[0],
						sr == null ? "nenájdený (alebo viac žiakov s týmto menom)" : MenoZiaka(sr.StudentID),
						string.Join(", ", udaje.ToArray()) });
					// A row is importable only if the student was found and at least one grade is
					// valid. The Tag then holds the StudentID and a list of (PredmetID, grade)
					// pairs, which btnImport_Click casts back.
					if (sr != null && znamky.Count > 0)
					{
						item.Tag = new KeyValuePair<int, List<KeyValuePair<int, string>>>(sr.StudentID, znamky);
						ok++;
					}
					else
						item.ForeColor = Color.DarkRed;
					listViewData.Items.Add(item);
				}
			}
			else
			{
				for (int r = start; r < m_tabulka.Count; r++)
				{
					List<string> riadok = m_tabulka[r];
					// Padding to five cells lets short rows use columns 2 to 4. It changes the
					// stored row in m_tabulka, so later evaluations see the padded list.
					while (riadok.Count < 5)
						riadok.Add("");
					MainDataSet.MaturitaRow mr = NajdiMaturitu(riadok[0]);
					MainDataSet.PredmetRow pr = NajdiPredmet(riadok[1]);
					string koncovka = null;
					string chyba = null;
					if (mr == null)
						chyba = "žiak nematuruje v tomto roku alebo sa nenašiel";
					else if (pr == null)
						chyba = "neznámy predmet " + riadok[1];
					else
					{
						// koncovka is the suffix that ImportujMaturitu appends to build the
						// subject's field names. Null means the student's exam has no such
						// subject.
						koncovka = new MaturitaFullRow(m_Form, mr).NajdiKoncovkuPredmetu(pr.PredmetID);
						if (koncovka == null)
							chyba = "žiak nematuruje z predmetu " + riadok[1];
					}
					ListViewItem item = new ListViewItem(new string[] { riadok[0],
						mr == null ? "" : MenoZiaka(mr.StudentID),
						chyba != null ? chyba : riadok[1] + ": EČ " + riadok[2] + " %, percentil " + riadok[3] + ", PFIČ " + riadok[4] + " %" });
					if (chyba == null)
					{
						// The Tag holds, in order: the exam row, the suffix, and the EČ,
						// percentile and PFIČ texts. ImportujMaturitu reads them by position.
						item.Tag = new object[] { mr, koncovka, riadok[2], riadok[3], riadok[4] };
						ok++;
					}
					else
						item.ForeColor = Color.DarkRed;
					listViewData.Items.Add(item);
				}
			}
			listViewData.EndUpdate();
			labelStav.Text = "Načítaných riadkov: " + listViewData.Items.Count + ", na import: " + ok;
			btnImport.Enabled = ok > 0;
		}
		#endregion

		#region import
		private void btnImport_Click(object sender, EventArgs e)
		{
			int polrok = radioPolrok2.Checked ? 2 : 1;
			// Grade import is refused up front when grades for the chosen term may not be changed,
			// and nothing is written.
			if (m_znamky && !frmZnamkyMoznoMenit.ZnamkyMoznoMenit(m_Form, polrok))
			{
				frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenit(m_Form, polrok);
				return;
			}

			// Only tagged items are written; items shown in red are skipped. Changes collect in
			// the data set and are saved table by table after the loop.
			int pocet = 0;
			foreach (ListViewItem item in listViewData.Items)
			{
				if (item.Tag == null)
					continue;
				if (m_znamky)
					pocet += ImportujZnamky((KeyValuePair<int, List<KeyValuePair<int, string>>>)item.Tag, polrok);
				else
					pocet += ImportujMaturitu((object[])item.Tag);
			}

			if (m_znamky)
			{
				m_Form.m_DataManag.Update("Znamky");
			}
			else
			{
				m_Form.m_DataManag.Update("Maturita");
				m_Form.m_DataManag.Update("StudentProperty");
			}
			evberaMessageBox.Show(this, "Import skončil, zapísaných údajov: " + pocet + ".", "evbeRa Agenda - Oznam");
			// Import is disabled after one run. Loading data again re-enables it through Vyhodnot.
			btnImport.Enabled = false;
		}

		private int ImportujZnamky(KeyValuePair<int, List<KeyValuePair<int, string>>> ziak, int polrok)
		{
			int studentID = ziak.Key;
			MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(studentID, m_Form.m_CurrentYear);
			int pocet = 0;
			foreach (KeyValuePair<int, string> znamka in ziak.Value)
			{
				// A grade row for this subject, student and year is created if it is missing, and
				// the student's class is copied when known.
				MainDataSet.ZnamkyRow zr = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(znamka.Key, studentID, m_Form.m_CurrentYear);
				if (zr == null)
				{
					zr = m_Form.GetDataSet().Znamky.NewZnamkyRow();
					zr["PredmetID"] = znamka.Key;
					zr["StudentID"] = studentID;
					zr["YearID"] = m_Form.m_CurrentYear;
					if (sr != null && !sr.IsTriedaIDNull())
						zr["TriedaID"] = sr.TriedaID;
					m_Form.GetDataSet().Znamky.AddZnamkyRow(zr);
				}
				// The term selects the column, so term 2 writes V2. An existing grade in that
				// column is overwritten.
				zr["V" + polrok] = znamka.Value;
				zr["p_zmena"] = DateTime.Now;
				pocet++;
			}
			return pocet;
		}

		private static object Percento(string s)
		{
			double d;
			// Comma or dot decimals and an optional percent sign are accepted, so "78,5 %" gives
			// 78.5. Text that cannot be parsed gives null, and the caller skips that value.
			if (double.TryParse(s.Replace(',', '.').Replace("%", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				return d;
			return null;
		}

		/// <summary>
		/// Zapise percento EC, percentil a percento PFIC do predmetu maturity; prazdna bunka
		/// nechava povodnu hodnotu.
		/// </summary>
		private int ImportujMaturitu(object[] udaje)
		{
			MainDataSet.MaturitaRow mr = (MainDataSet.MaturitaRow)udaje[0];
			string koncovka = (string)udaje[1];
			MaturitaFullRow full = new MaturitaFullRow(m_Form, mr);
			int pocet = 0;

			// Each filled and usable cell adds one to the returned count; an empty cell leaves the
			// stored value as it was.
			string ec = ((string)udaje[2]).Trim();
			if (ec != "")
			{
				object d = Percento(ec);
				if (d != null)
				{
					// v tabulke je percento EC cele cislo, v doplnkovych predmetoch text
					if (mr.Table.Columns.Contains("p_maturita_z" + koncovka))
						full.SetProp("p_maturita_z" + koncovka, (int)Math.Round((double)d));
					else
						full.SetProp("p_maturita_z" + koncovka, MainTools.Tools.DoubleToStr((double)d));
					pocet++;
				}
			}
			string percentil = ((string)udaje[3]).Trim();
			if (percentil != "")
			{
				// Percentile and PFIČ are stored as text without parsing, cut to 10 characters, so
				// "12345678901" keeps "1234567890".
				full.SetProp("p_percentil_" + koncovka, percentil.Length > 10 ? percentil.Substring(0, 10) : percentil);
				pocet++;
			}
			string pfic = ((string)udaje[4]).Trim();
			if (pfic != "")
			{
				full.SetProp("p_pisomna_" + koncovka, pfic.Length > 10 ? pfic.Substring(0, 10) : pfic);
				pocet++;
			}
			// Subjects without a p_cas_ table column have their values written through
			// SaveStringExtraItems. Values kept in table columns are saved later by the Update
			// calls in btnImport_Click.
			if (!mr.Table.Columns.Contains("p_cas_" + koncovka))
				full.SaveStringExtraItems();
			return pocet;
		}
		#endregion
	}
}

/*
 * Shared data operations for the main form: gender and language text rules, the school IČO prompt,
 * restoring the database from a backup, CSV export of a table, bulk import of student photos, and
 * numbering of graduation exam protocols. Each public method takes the MainForm and works through
 * its DataSet tables, m_DataManag and m_db, which must already be loaded. Results and errors are
 * shown to the user in evberaMessageBox dialogs, and failures are written with EvidujCrash and
 * EvidujRunLog from the logging part of this class. Restoring the database ends by calling
 * MyApplicationExit, because the open data no longer matches the file on disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using agenda2;

namespace MainTools
{
	/// <summary>
	/// Funkcie nad udajmi programu: obnova databazy, ICO skoly, cisla protokolov maturit, import fotiek,
	/// texty podla rodu.
	/// </summary>
	public static partial class Tools
	{
		#region texty k udajom

		/// <summary>
		/// Je predmet cudzi jazyk? (nie jazyk a literatura vyucovacieho jazyka, napr. slovensky, madarsky)
		/// </summary>
		public static bool JeCudziJazyk(string predmet)
		{
			// A null name counts as not foreign, so callers can pass an empty cell directly.
			if (predmet == null) return false;
			string p = predmet.Trim().ToLower();
			// A name must contain "jazyk" to qualify at all. For example, "Anglický jazyk" returns
			// true, while "Slovenský jazyk a literatúra" is rejected by the literature check and
			// "Slovenský jazyk" by the prefix check.
			if (!p.Contains("jazyk")) return false;
			if (p.Contains("literatúr") || p.Contains("literatur")) return false;
			if (p.StartsWith("slovensk")) return false;
			return true;
		}

		/// <summary>
		/// Rozdeli text s tvarmi pre oba rody na muzsky a zensky: "bol(a)" -> "bol" / "bola",
		/// "pracovitý/á" -> "pracovitý" / "pracovitá", "žiak/žiačka" -> "žiak" / "žiačka".
		/// </summary>
		public static void PrelozDoRodu(string text, out string muz, out string zena)
		{
			if (text == null) text = "";
			// slovo(koncovka)
			string m = Regex.Replace(text, @"(\p{L}+)\((\p{L}{1,3})\)", "$1");
			string z = Regex.Replace(text, @"(\p{L}+)\((\p{L}{1,3})\)", "$1$2");
			// slovo/slovo alebo slovo/koncovka
			muz = Regex.Replace(m, @"(\p{L}+)/(\p{L}+)", "$1");
			z = Regex.Replace(z, @"(\p{L}+)/(\p{L}+)", delegate(Match mt)
			{
				string a = mt.Groups[1].Value;
				string b = mt.Groups[2].Value;
				// A right part at least as long as the left, or longer than three letters, is a
				// whole word: "žiak/žiačka" gives "žiačka" because 6 >= 4.
				if (b.Length >= a.Length || b.Length > 3) return b; // cele slovo
				char posledne = char.ToLower(a[a.Length - 1]);
				// After a consonant the ending is appended: "bol/a" becomes "bola".
				if ("aáeéiíyýoóuú".IndexOf(posledne) < 0) return a + b; // bol/a -> bola
				// After a vowel the ending replaces the same number of last letters: in
				// "pracovitý/á" the "ý" is swapped for "á", giving "pracovitá".
				return a.Substring(0, a.Length - b.Length) + b; // pracovitý/á -> pracovitá
			});
			zena = z;
		}

		/// <summary>
		/// Kratky popis zaznamu (meno, nazov) do otazok pred zmazanim a zoznamov; ak nie je z coho, "".
		/// </summary>
		public static string GetRowPopis(MainForm m_Form, string tabulka, DataRow row)
		{
			// Deleted and detached rows throw on field access, so they return "" before any column
			// is read.
			if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached) return "";
			DataColumnCollection c = row.Table.Columns;
			string popis = "";
			// When both name columns exist the result is "meno priezvisko". Otherwise the first
			// non-empty column from the fallback list wins, in the order listed.
			if (c.Contains("p_priezvisko") && c.Contains("p_meno"))
				popis = (row["p_meno"].ToString().Trim() + " " + row["p_priezvisko"].ToString().Trim()).Trim();
			else
			{
				foreach (string stlpec in new string[] { "p_nazov", "p_meno", "Nazov", "p_skratka", "p_popis", "Popis" })
				{
					if (c.Contains(stlpec) && row[stlpec].ToString().Trim() != "")
					{
						popis = row[stlpec].ToString().Trim();
						break;
					}
				}
			}
			// Only rows of the Student table get their class appended in brackets. A failure in
			// the class lookup leaves the description without it.
			if (c.Contains("TriedaID") && tabulka == "Student" && row["TriedaID"] != DBNull.Value && m_Form != null)
			{
				try
				{
					string trieda = m_Form.m_DataFormat.GetTriedaName(row["TriedaID"]);
					if (trieda != "") popis += " (" + trieda + ")";
				}
				catch (Exception)
				{
				}
			}
			return popis;
		}

		/// <summary>
		/// Pohlavia su pevny ciselnik: nove sa nepridavaju a nemazu.
		/// </summary>
		public static void NewDeletePohlavie()
		{
			// The gender list is fixed (1 chlapec, 2 dievce), so add and delete actions only show
			// this notice.
			agenda2.evberaMessageBox.Show("Zoznam pohlaví je pevne daný, položky nemožno pridávať ani mazať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
		}

		#endregion

		#region ICO skoly

		private const string ASK_ICO = "IČO Školy";

		/// <summary>
		/// IČO skoly zo vseobecnych udajov; ak nie je zadane spravne, vyziada ho a ulozi.
		/// Zrusenie vrati null.
		/// </summary>
		public static string ZadajteICO(IWin32Window owner, MainForm m_Form)
		{
			// A stored value that already passes UpravIco is returned without asking. The prompt
			// appears only while the stored value is missing or invalid.
			string ico = UpravIco(m_Form.m_DataManag.GetAskValue(ASK_ICO));
			while (ico == null)
			{
				// Each new attempt is prefilled with the stored value, not with the text just
				// rejected.
				string zadane = ZadajText(owner, "evbeRa Agenda - IČO školy", "Zadajte prosím IČO školy (identifikačné číslo organizácie, 8 číslic):",
					m_Form.m_DataManag.GetAskValue(ASK_ICO));
				// Cancelling the dialog ends the loop and returns null without saving anything.
				if (zadane == null) return null;
				ico = UpravIco(zadane);
				if (ico == null)
					agenda2.evberaMessageBox.Show(owner, "IČO musí mať 6 až 8 číslic.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				else
					m_Form.m_DataManag.SetAskValue(ASK_ICO, ico);
			}
			return ico;
		}

		// IČO bez medzier doplnene nulami na 8 cislic; nespravne vrati null
		private static string UpravIco(string s)
		{
			if (s == null) return null;
			// Spaces are removed before checking, so "123 456" becomes "123456", which has 6
			// digits, and is then padded to "00123456".
			s = s.Replace(" ", "").Trim();
			if (!Regex.IsMatch(s, "^[0-9]{6,8}$")) return null;
			return s.PadLeft(8, '0');
		}

		// jednoduche okno na zadanie textu; zrusenie vrati null
		private static string ZadajText(IWin32Window owner, string nadpis, string otazka, string hodnota)
		{
			using (Form frm = new Form())
			{
				frm.Text = nadpis;
				frm.FormBorderStyle = FormBorderStyle.FixedDialog;
				frm.MaximizeBox = false;
				frm.MinimizeBox = false;
				frm.ShowInTaskbar = false;
				// Without an owner the dialog is centred on the screen, and ShowDialog is called
				// without a parent.
				frm.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
				frm.ClientSize = new Size(380, 110);

				Label lbl = new Label();
				lbl.Text = otazka;
				lbl.SetBounds(10, 10, 360, 32);
				TextBox txt = new TextBox();
				txt.Text = hodnota == null ? "" : hodnota;
				txt.SetBounds(10, 45, 360, 22);
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(214, 77, 75, 25);
				Button zrus = new Button();
				zrus.Text = "Zrušiť";
				zrus.DialogResult = DialogResult.Cancel;
				zrus.SetBounds(295, 77, 75, 25);
				frm.Controls.AddRange(new Control[] { lbl, txt, ok, zrus });
				// AcceptButton and CancelButton let Enter confirm and Esc cancel. Any result other
				// than OK, including closing the window, returns null.
				frm.AcceptButton = ok;
				frm.CancelButton = zrus;

				DialogResult dr = owner == null ? frm.ShowDialog() : frm.ShowDialog(owner);
				if (dr != DialogResult.OK) return null;
				return txt.Text;
			}
		}

		#endregion

		#region databaza

		/// <summary>
		/// Obnovi databazu zo zalohy (zip zo zalohovania alebo priamo .mdb): sucasna databaza sa
		/// najprv zalohuje, potom sa nahradi a program sa ukonci.
		/// </summary>
		public static void ObnovDatabazu(string subor, MainForm m_Form)
		{
			if (agenda2.evberaMessageBox.Show(m_Form, "Naozaj chcete obnoviť databázu zo zálohy " + Path.GetFileName(subor) + "?\r\n\r\n" +
				"Súčasné údaje budú nahradené údajmi zo zálohy (predtým sa ešte zálohujú). Program sa potom ukončí.",
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			// The extraction folder gets a date-based name, and the finally block deletes it on
			// every exit path, including the early returns.
			string tempDir = GetTempDir() + Path.DirectorySeparatorChar + "obnova_" + GetDateFileName(DateTime.Now);
			try
			{
				m_Form.BeginWaitCursor();
				string mdb = subor;
				List<string> znamky = new List<string>();
				// A zip backup is extracted, and UnzipFile's result is taken as the database path.
				// The grade data files for the web are saved in the zip with the prefix "znamky_".
				if (subor.ToLower().EndsWith(".zip"))
				{
					Directory.CreateDirectory(tempDir);
					mdb = UnzipFile(subor, tempDir);
					foreach (string f in Directory.GetFiles(tempDir, "znamky_*"))
						znamky.Add(f);
				}
				// The restore stops if the extracted or chosen file is not an existing .mdb,
				// before anything is backed up or overwritten.
				if (mdb == null || !mdb.ToLower().EndsWith(".mdb") || !File.Exists(mdb))
				{
					m_Form.EndWaitCursor();
					agenda2.evberaMessageBox.Show(m_Form, "V zálohe sa nenašla databáza.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
					return;
				}

				// zaloha sucasneho stavu
				string zaloha = m_Form.m_db.Backup("pred obnovou");
				// A backup result of "Fail" does not stop the restore by itself; the user decides
				// whether to continue without it.
				if (zaloha == "Fail" &&
					agenda2.evberaMessageBox.Show(m_Form, "Súčasnú databázu sa nepodarilo zálohovať. Pokračovať v obnove aj tak?",
					"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					m_Form.EndWaitCursor();
					return;
				}

				string ciel = GetDBDirectoryMU() + "agenda2.mdb";
				// The main connection is closed before File.Copy overwrites agenda2.mdb in the
				// (possibly network) database directory, where the file is opened through that
				// connection.
				if (m_Form.m_db.mainDBConnection.State == ConnectionState.Open)
					m_Form.m_db.mainDBConnection.Close();
				File.Copy(mdb, ciel, true);

				// data znamok pre web, ulozene v zalohe ako znamky_<meno>
				foreach (string f in znamky)
				{
					// The "znamky_" prefix is stripped, so "znamky_data2023.dat" is copied back as
					// "data2023.dat" into the web grades directory, overwriting the existing file.
					string meno = Path.GetFileName(f).Substring("znamky_".Length);
					File.Copy(f, GetCymezaZnamkyDir() + meno, true);
				}

				EvidujGlobalLog("Obnova databázy zo zálohy: " + subor);
				m_Form.EndWaitCursor();
				agenda2.evberaMessageBox.Show(m_Form, "Databáza bola obnovená zo zálohy. Program sa teraz ukončí, spustite ho prosím znova.",
					"evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				// The program exits so that no part of it keeps working with data loaded before
				// the restore.
				m_Form.m_DataDef.MyApplicationExit();
			}
			catch (Exception ex)
			{
				m_Form.EndWaitCursor();
				// Any failure is logged with the backup's file name. By this point the original
				// database may already have been replaced.
				EvidujCrash(ex, "ObnovDatabazu " + subor);
				agenda2.evberaMessageBox.Show(m_Form, "Databázu sa nepodarilo obnoviť: " + ex.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
			}
			finally
			{
				try
				{
					if (Directory.Exists(tempDir)) Directory.Delete(tempDir, true);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Zaznamy tabulky (podla filtra) so zadanymi stlpcami ako text: riadok na zaznam, polia v
		/// uvodzovkach oddelene bodkociarkou, s ajNazvyStlpcov na prvom riadku nazvy stlpcov.
		/// Text sa ponukne na ulozenie do suboru (windows-1250) a vrati sa.
		/// </summary>
		public static string TabulkaZakodujDoStringu(MainForm m_Form, string tabulka, string[] stlpce, bool ajNazvyStlpcov, string filter)
		{
			DataTable dt = m_Form.GetDataSet().Tables[tabulka];
			StringBuilder sb = new StringBuilder();
			if (ajNazvyStlpcov)
				sb.Append(string.Join(";", stlpce) + "\r\n");
			foreach (DataRow row in dt.Select(filter))
			{
				for (int i = 0; i < stlpce.Length; i++)
				{
					if (i > 0) sb.Append(';');
					object o = row[stlpce[i]];
					string s;
					// Values are written culture-independently: DBNull becomes empty, dates use
					// "yyyy-MM-dd HH:mm:ss", numbers use a dot, and booleans become 1 or 0.
					if (o == DBNull.Value) s = "";
					else if (o is DateTime) s = ((DateTime)o).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
					else if (o is double || o is float || o is decimal) s = Convert.ToDouble(o).ToString(CultureInfo.InvariantCulture);
					else if (o is bool) s = (bool)o ? "1" : "0";
					else s = o.ToString();
					// Inner quotes are doubled, so the value a"b is written as "a""b".
					sb.Append('"' + s.Replace("\"", "\"\"") + '"');
				}
				sb.Append("\r\n");
			}
			string text = sb.ToString();

			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				sfd.FileName = tabulka.ToLower() + ".csv";
				sfd.Filter = "CSV súbory (*.csv)|*.csv|Všetky súbory (*.*)|*.*";
				if (sfd.ShowDialog(m_Form) == DialogResult.OK)
				{
					// The file is written in windows-1250. The text is returned whether or not the
					// user saved it.
					WriteFile(sfd.FileName, Encoding.GetEncoding(1250).GetBytes(text));
					agenda2.evberaMessageBox.Show(m_Form, "Údaje boli uložené do súboru " + sfd.FileName + ".", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
				}
			}
			return text;
		}

		#endregion

		#region fotky ziakov

		/// <summary>
		/// Import fotiek ziakov: textovy subor, na kazdom riadku identifikator ziaka (StudentID alebo
		/// rodne cislo) a cesta k obrazku (oddelene bodkociarkou, ciarkou alebo tabulatorom).
		/// Fotka sa ulozi ako jpg k ziakovi spolu so zmensenym obrazkom.
		/// </summary>
		public static void ImportujFotky(MainForm m_Form)
		{
			string zoznam;
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = "Textové súbory (*.txt;*.csv)|*.txt;*.csv|Všetky súbory (*.*)|*.*";
				if (ofd.ShowDialog(m_Form) != DialogResult.OK) return;
				zoznam = ofd.FileName;
			}

			DataTable studenti = m_Form.GetDataSet().Tables["Student"];
			string adresarZoznamu = Path.GetDirectoryName(zoznam);
			int ok = 0;
			StringBuilder chyby = new StringBuilder();
			m_Form.BeginWaitCursor();
			try
			{
				Directory.CreateDirectory(GetStudentsPicturesDir());
				foreach (string riadok in File.ReadAllLines(zoznam, Encoding.Default))
				{
					if (riadok.Trim() == "") continue;
					// The line is split only at the first ';', tab or ',' found, so the path part
					// may still contain commas. A line without a separator is reported as bad.
					string[] casti = riadok.Split(new char[] { ';', '\t', ',' }, 2);
					if (casti.Length < 2)
					{
						chyby.Append("Zlý riadok: " + riadok + "\r\n");
						continue;
					}
					string id = casti[0].Trim().Trim('"');
					string obrazok = casti[1].Trim().Trim('"');
					// Relative image paths are resolved against the folder that holds the list
					// file.
					if (!Path.IsPathRooted(obrazok)) obrazok = Path.Combine(adresarZoznamu, obrazok);

					int studentID = NajdiStudenta(studenti, id);
					if (studentID < 0)
					{
						chyby.Append("Žiak sa nenašiel: " + id + "\r\n");
						continue;
					}
					// Each failing line is recorded in chyby and skipped, so the other lines are
					// still imported.
					Image img = NacitajObrazok(obrazok);
					if (img == null)
					{
						chyby.Append("Obrázok sa nedá načítať: " + obrazok + "\r\n");
						continue;
					}
					try
					{
						img.Save(GetStudentPictureName(studentID), ImageFormat.Jpeg);
						// The full photo is saved as StudentID.jpg and the thumbnail as
						// StudentID_t.jpg; existing files are overwritten.
						using (Image thumb = GetThumbnail(img, 150))
						{
							thumb.Save(GetStudentThumbName(studentID), ImageFormat.Jpeg);
						}
						ok++;
					}
					finally
					{
						// The source image is disposed even when saving throws. That exception
						// reaches the outer catch and stops the rest of the list.
						img.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				EvidujCrash(ex, "ImportujFotky");
				chyby.Append(ex.Message + "\r\n");
			}
			m_Form.EndWaitCursor();
			EvidujRunLog("Import fotiek: " + ok);
			agenda2.evberaMessageBox.Show(m_Form, "Počet importovaných fotografií: " + ok + (chyby.Length > 0 ? "\r\n\r\n" + chyby.ToString() : ""),
				"evbeRa Agenda - Oznam", chyby.Length > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
		}

		// StudentID podla cisla alebo rodneho cisla (bez lomky); nenajdeny -1
		private static int NajdiStudenta(DataTable studenti, string id)
		{
			int cislo;
			// A numeric id is used as a StudentID only if that ID exists. Otherwise it is tried as
			// a birth number; "8551011234" even overflows int and goes straight there.
			if (int.TryParse(id, out cislo) && studenti.Select("StudentID=" + cislo).Length > 0)
				return cislo;
			// Slashes and spaces are removed from both sides, so "855101/1234" matches a stored
			// "8551011234". The first matching row that is not deleted wins.
			string rc = id.Replace("/", "").Replace(" ", "");
			if (rc == "" || !studenti.Columns.Contains("p_rodne_cislo")) return -1;
			foreach (DataRow r in studenti.Rows)
			{
				if (r.RowState == DataRowState.Deleted) continue;
				if (r["p_rodne_cislo"].ToString().Replace("/", "").Replace(" ", "") == rc)
					return (int)r["StudentID"];
			}
			return -1;
		}

		#endregion

		#region cisla protokolov maturit

		/// <summary>
		/// Generuje cisla protokolov maturantov aktualneho roka v tvare "cislo/rr" (rr = rok maturity).
		/// poTriedach: cisluje sa v kazdej triede od 1; inak jedno cislovanie celej skoly podla tried
		/// a mien. formaCisla: 1 = cislo bez nul, 2 = "01", 3 = "001". oznaceni: iba maturanti
		/// oznaceni v hlavnej tabulke, pokracuje sa za najvyssim cislom ostatnych.
		/// </summary>
		public static void GenerMatProtokol(MainForm m_Form, bool poTriedach, int formaCisla, bool oznaceni)
		{
			int rok = m_Form.m_CurrentYear;
			// The suffix is the year after the current year, two digits: for a year of 2023, rr is
			// "24".
			string rr = ((rok + 1) % 100).ToString("00");
			DataSet ds = m_Form.GetDataSet();
			DataTable maturita = ds.Tables["Maturita"];
			DataTable studenti = ds.Tables["Student"];

			// oznacene riadky hlavnej tabulky
			Dictionary<int, bool> vybrani = new Dictionary<int, bool>();
			if (oznaceni)
			{
				foreach (Janus.Windows.GridEX.GridEXSelectedItem item in m_Form.GetMainGrid().SelectedItems)
				{
					// Only data rows that are backed by a DataRowView with a StudentID are counted
					// as selected; group and other rows are skipped.
					if (item.RowType != Janus.Windows.GridEX.RowType.Record) continue;
					Janus.Windows.GridEX.GridEXRow gr = item.GetRow();
					if (gr == null || !(gr.DataRow is DataRowView)) continue;
					DataRow r = ((DataRowView)gr.DataRow).Row;
					if (r.Table.Columns.Contains("StudentID") && r["StudentID"] != DBNull.Value)
						vybrani[(int)r["StudentID"]] = true;
				}
				if (vybrani.Count == 0)
				{
					agenda2.evberaMessageBox.Show(m_Form, "Nie sú označení žiadni maturanti.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
					return;
				}
			}

			List<object[]> zoznam = new List<object[]>(); // trieda, priezvisko, meno, riadok maturity
			int najvyssie = 0;
			foreach (DataRow m in maturita.Select("YearID=" + rok))
			{
				int studentID = (int)m["StudentID"];
				DataRow[] s = studenti.Select("StudentID=" + studentID + " AND YearID=" + rok);
				// Exam rows whose student has no record for the same year are neither numbered nor
				// used for the highest number.
				if (s.Length == 0) continue;
				if (oznaceni && !vybrani.ContainsKey(studentID))
				{
					// Unselected students keep their number. The part before the slash is parsed
					// (for example, "12/24" gives 12, and unparsable text gives 0) so that new
					// numbers continue above the highest.
					string c = m["p_maturita_cprot"].ToString().Trim();
					int lomka = c.IndexOf('/');
					int n = StrToInt(lomka >= 0 ? c.Substring(0, lomka) : c, 0);
					if (n > najvyssie) najvyssie = n;
					continue;
				}
				string trieda = s[0]["TriedaID"] == DBNull.Value ? "" : m_Form.m_DataFormat.GetTriedaName(s[0]["TriedaID"]);
				zoznam.Add(new object[] { trieda, s[0]["p_priezvisko"].ToString().Trim(), s[0]["p_meno"].ToString().Trim(), m });
			}
			if (zoznam.Count == 0)
			{
				agenda2.evberaMessageBox.Show(m_Form, "V tomto školskom roku nie sú žiadni maturanti.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return;
			}
			if (agenda2.evberaMessageBox.Show(m_Form, "Čísla protokolov sa vygenerujú " + zoznam.Count + " maturantom a nahradia doterajšie. Pokračovať?",
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			// Sorting uses Slovak collation, by class name, then surname, then first name.
			CompareInfo sk = new CultureInfo("sk-SK").CompareInfo;
			zoznam.Sort(delegate(object[] a, object[] b)
			{
				int r = sk.Compare((string)a[0], (string)b[0]);
				if (r == 0) r = sk.Compare((string)a[1], (string)b[1]);
				if (r == 0) r = sk.Compare((string)a[2], (string)b[2]);
				return r;
			});

			int cislo = najvyssie;
			string poslednaTrieda = null;
			foreach (object[] z in zoznam)
			{
				// Because poslednaTrieda starts as null, per-class numbering resets to 0 on the
				// very first row too. The highest number therefore only matters for whole-school
				// numbering.
				if (poTriedach && (string)z[0] != poslednaTrieda) cislo = 0;
				poslednaTrieda = (string)z[0];
				cislo++;
				// formaCisla is the padded width: with 3, number 7 becomes "007" and the result is
				// "007/24". With 1 it stays "7".
				string text = formaCisla >= 2 ? cislo.ToString().PadLeft(formaCisla, '0') : cislo.ToString();
				((DataRow)z[3])["p_maturita_cprot"] = text + "/" + rr;
			}
			// The new numbers are only in the DataTable until this Update writes the Maturita
			// table.
			m_Form.m_DataManag.Update("Maturita");
			EvidujRunLog("Čísla protokolov maturít: " + zoznam.Count);
			agenda2.evberaMessageBox.Show(m_Form, "Čísla protokolov boli vygenerované (" + zoznam.Count + ").", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
		}

		#endregion
	}
}

/*
 * Shows the changes recorded on the web site, lets the user choose which to accept, and writes the
 * chosen ones into the local data set and database. The owner calls InitData with the changelog
 * rows and their stamp. InitData parses the semicolon-separated rows, checks them against reloaded
 * tables and shows each as a checkable list item carrying a wwwSynchronizujZmena, while per-user
 * counts fill a second list. InitData also builds ID redirect maps for events, notes and rights,
 * plus a dependency map between rows that touch the same record. btnOK_Click reuses both when it
 * applies the checked items, saves each touched table and, only if it runs to its end, stores the
 * stamp.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace agenda2
{
	/// <summary>
	/// Okno, ktore umoznuje nacitat zmeny vykonane na www stranke.
	/// </summary>
	public class frmWWW_Synchronizuj : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelZoznamZmien;
		/// <summary>
		/// One checkable item per changelog row, in changelog order, so an item's index equals the
		/// row's position; m_dependency and zoznam_ItemCheck rely on that index.
		/// </summary>
		private System.Windows.Forms.ListView zoznam;
		/// <summary>
		/// Owner form; supplies the data manager, data set, current year, progress window and the
		/// user console that collects error messages.
		/// </summary>
		private MainForm m_Form;
		/// <summary>
		/// Latest change time seen while InitData runs, compared as a string; after InitData
		/// succeeds it holds changelog_stamp instead. Empty means InitData has not succeeded, and
		/// btnOK_Click refuses to continue in that case.
		/// </summary>
		private string m_PoslednaZmenaNaWWW;
		private System.Windows.Forms.Label labelPocetZmien;
		private System.Windows.Forms.ListView listViewPocty;
		/// <summary>
		/// Maps an event ID from the web to the ID it gets locally. InitData fills it for new
		/// events, and btnOK_Click reads it again so grades and events land on the same local ID.
		/// </summary>
		private System.Collections.Hashtable m_udalostIDredirect;
		/// <summary>
		/// Same mapping for notes, filled by InitData for new notes and read again by btnOK_Click.
		/// </summary>
		private System.Collections.Hashtable m_vcelickaIDredirect;
		/// <summary>
		/// Same mapping for rights; every new right accepted by InitData gets a fresh local ID from
		/// GetNewID.
		/// </summary>
		private System.Collections.Hashtable m_rightsIDredirect;
		private System.Windows.Forms.LinkLabel linkPomoc;
        private DevComponents.DotNetBar.ExpandableSplitter splitter;
        private DevComponents.DotNetBar.PanelEx panelPouzivatelia;
        private DevComponents.DotNetBar.PanelEx panelChangeLog;
        /// <summary>
        /// Key is a list index, value the index of the nearest earlier valid item that changes the
        /// same table and raw row ID. The later item can't be checked while the earlier one is
        /// unchecked, and unchecking the earlier one unchecks it.
        /// </summary>
        private System.Collections.Hashtable m_dependency = new System.Collections.Hashtable();
        private DevComponents.DotNetBar.ExpandableSplitter splitterSpodny;
        private DevComponents.DotNetBar.PanelEx panelSpodny;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkOpakujKymTreba;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnSpodok;
        private System.Windows.Forms.LinkLabel linkPomocRozsirene;
        /// <summary>
        /// When true, btnOK_Click skips the partial-selection prompt and the stop on console
        /// messages, and the Load handler runs btnOK_Click at once. Kept in step with
        /// checkOpakujKymTreba.
        /// </summary>
        private bool m_autoContinue;
        /// <summary>
        /// Row background colors chosen by change type in InitData: 'n' new, 'd' deleted, 'c'
        /// changed.
        /// </summary>
        public static System.Drawing.Color colorNew = Color.LightGreen; // farebne rozlisovanie zmien pridanie
        public static System.Drawing.Color colorDeleted = Color.LightSalmon; // farebne rozlisovanie zmien vymazanie
        public static System.Drawing.Color colorChanged = Color.Goldenrod; // farebne rozlisovanie zmien zmena

		/// <summary>
		/// Builds the controls first, because the columns and settings below are applied to
		/// controls that InitializeComponent creates; then starts with empty redirect maps and no
		/// stamp.
		/// </summary>
		public frmWWW_Synchronizuj(MainForm aForm)
		{
			m_Form = aForm;

			InitializeComponent();

			zoznam.FullRowSelect = true;
			// Five columns, filled per item in InitData in this order: time, user, table label,
			// 'old => new' text and the description.
			zoznam.Columns.Add("Dátum, čas", -1, HorizontalAlignment.Left);
			zoznam.Columns.Add("Používateľ", -1, HorizontalAlignment.Left);
			zoznam.Columns.Add("Tabuľka", -1, HorizontalAlignment.Left); // Znamky, Poznamky, Student, Ucitel, ...
			zoznam.Columns.Add("Zmena", -1, HorizontalAlignment.Left);
			zoznam.Columns.Add("Čo sa stalo", -1, HorizontalAlignment.Left);

			// Summary list of user, change count and per-table detail; the control sorts it
			// ascending by the first column.
			listViewPocty.FullRowSelect = true;
			listViewPocty.Columns.Add("Používateľ", 200, HorizontalAlignment.Left);
			listViewPocty.Columns.Add("Počet zmien", 80, HorizontalAlignment.Right);
			listViewPocty.Columns.Add("Detaily", 360, HorizontalAlignment.Left);

			// Empty marks that InitData has not yet succeeded; btnOK_Click checks for it.
			m_PoslednaZmenaNaWWW = "";
			m_udalostIDredirect = new System.Collections.Hashtable();
			m_rightsIDredirect = new System.Collections.Hashtable();
			m_vcelickaIDredirect = new System.Collections.Hashtable();

            // The lower panel with the repeat option stays collapsed until btnSpodok_Click expands
            // it.
            splitterSpodny.Expanded = false;
		}

		/// <summary>
		/// Zapiš informáciu o synchronizácii
		/// </summary>
		/// <param name="message">Správa pre log</param>
		private void AddToSynchroLog(string message)
		{
			// Writes to both the synchro log file and the run log.
			AddToSynchroLog(message, true);
		}

		/// <summary>
		/// Appends one line to the file named by GetSynchroLog, opening and closing it per call. A
		/// write failure is caught and passed to EvidujCrash rather than rethrown, and when
		/// ajRunLog is true the run log entry is written either way, with surrounding whitespace
		/// trimmed.
		/// </summary>
		private void AddToSynchroLog(string message, bool ajRunLog)
		{
			StreamWriter s = null;
			try
			{
				string logfile = MainTools.Tools.GetSynchroLog();
				s = File.AppendText(logfile);
				s.WriteLine(message);
				s.Close();
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex); // logujeme kvoli moznym errorom
			}
			// btnOK_Click passes false for its per-item 'Synchro:' lines, so those go to the file
			// only.
			if (ajRunLog)
			{
				MainTools.Tools.EvidujRunLog(message.Trim());
			}
		}

		/// <summary>
		/// Precitaj riadok zmeny z tela transakcie zo www stranky.
		/// </summary>
		private System.Collections.Hashtable PrecitajRiadok(string[] spl, int od)
		{
			// Turns the fields from index od onward into a key/value table by splitting each at
			// its first colon, so a value may contain further colons: 'p_text:a:b' gives key
			// 'p_text' and value 'a:b'. Empty fields are skipped, a repeated key keeps its last
			// value, and when od is past the end the table comes back empty.
			System.Collections.Hashtable result = new System.Collections.Hashtable();
			for (; od < spl.Length; od++)
			{
				string riadok = spl[od];
				if (riadok.Length == 0)
				{ 
					// prazdne riadky preskakujeme
					continue;
				}
				int index = riadok.IndexOf(':');
				// No colon, or a colon in first position (an empty key), rejects the whole row;
				// InitData treats the null result as fatal and aborts through ZrusInit.
				if (index <= 0)
				{
					m_Form.m_UserConsole.Add("Chyba pri načítaní údajov z WWW stránky. Kontaktujte prosím evbeRa: podpora@helpdesk.example.");
					return null; // zla pociatocna hodnota
				}
				string left = riadok.Substring(0,index);
				string right = riadok.Substring(index+1);
				result[left] = right;
			}
			return result;
		}

		
		/// <summary>
		/// Ukonci neuspesnu inicializaciu: zatvori progres, obnovi zoznam a povoli kontroly.
		/// </summary>
		private bool ZrusInit()
		{
			// Undoes what InitData sets up before its first abort point: BeginUpdate on the list,
			// the progress window and the flag that mutes ItemCheck. Returns false so callers can
			// write 'return ZrusInit();'. Items added before the abort stay in the list.
			zoznam.EndUpdate();
			m_Form.mainProgress.Close();
			inFunction_zoznam_ItemCheck = false;
			return false;
		}

		/// <summary>
		/// Inicializuj data. Načíta zoznam zmien z WWW stránky, skontroluje ich voči databáze
		/// a zobrazí ich v zozname spolu s počtami zmien jednotlivých používateľov.
		/// </summary>
		/// <param name="changelog">Zoznam zmien z WWW stránky</param>
		/// <param name="changelog_stamp">Časová značka zoznamu zmien</param>
		public bool InitData(System.Collections.ArrayList changelog, string changelog_stamp)
		{
			// Filling the list sets item.Checked, which raises ItemCheck. The flag keeps those
			// events from applying dependency rules to a half-built list. It is cleared whenever
			// InitData returns a result.
			inFunction_zoznam_ItemCheck = true; // nebudeme vyvolat kontroly pri kliknuti
			// The stored stamp is only logged here; the check against the new data uses
			// changelog_stamp after the loop.
			string oldStamp = m_Form.m_DataManag.GetDBSetting("changelog_stamp");
			AddToSynchroLog("\r\nInitializing synchro: " + oldStamp);
			// The fill info is invalidated and every table the checks below read is filled again.
			// SafeOpenConnection and SafeCloseConnection share one connection across the fills and
			// restore its earlier state. Each fill runs even after another fails; any failure
			// throws AgendaDBException once the connection is released, before the list is
			// touched.
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();
			bool wasOpen = m_Form.m_DataManag.SafeOpenConnection();
			bool bTestResult = true;
			if (!m_Form.m_DataManag.FillPredmet()) bTestResult = false;
			if (!m_Form.m_DataManag.FillStudentWithExtra()) bTestResult = false;
			if (!m_Form.m_DataManag.FillTrieda()) bTestResult = false;
			if (!m_Form.m_DataManag.FillUcitelia()) bTestResult = false;
			if (!m_Form.m_DataManag.FillVysvedcenie()) bTestResult = false;
			if (!m_Form.m_DataManag.FillZnamky()) bTestResult = false;
			if (!m_Form.m_DataManag.FillZnamkyUdalostAllYears()) bTestResult = false;
            if (!m_Form.m_DataManag.FillSimple("Rights")) bTestResult = false;
			if (!m_Form.m_DataManag.FillDochadzka()) bTestResult = false;
            if (!m_Form.m_DataManag.FillMaturita()) bTestResult = false;
            if (!m_Form.m_DataManag.FillVcelickaAllYears()) bTestResult = false;
			m_Form.m_DataManag.SafeCloseConnection(wasOpen);
			if (!bTestResult)
				throw new AgendaDBException("Neviem načítať všetky tabuľky");

			// User ID to display name. IDs 0 and 1 are fixed accounts; a teacher row with either
			// ID keeps the fixed label because only missing keys are added.
			System.Collections.Generic.Dictionary<int, string> ucitelianePodlaID = new System.Collections.Generic.Dictionary<int, string>();
			System.Collections.Hashtable zoznamUcitelov = new System.Collections.Hashtable(); // pocet zmien podla pouzivatela
			System.Collections.Hashtable typyZmien = new System.Collections.Hashtable(); // pocet zmien podla pouzivatela a tabulky
			ucitelianePodlaID.Add(0, "Administrátor"); // administratorsky ucet
			ucitelianePodlaID.Add(1, "Žiak / rodič"); // ucet ziaka/rodica
			foreach (MainDataSet.UcitelRow ucitelRow in m_Form.GetDataSet().Ucitel)
			{
				string ugame = m_Form.m_DataFormat.GetUcitelNameFull(ucitelRow);
				// adding teacher name information:
				if (!ucitelianePodlaID.ContainsKey(ucitelRow.UcitelID))
					ucitelianePodlaID.Add(ucitelRow.UcitelID, ugame);
			}
			// Counters exist only for known users, so rows from an unknown user ID are neither
			// counted nor summarized.
			foreach (int ucitelKey in ucitelianePodlaID.Keys)  
			{ // inicializuj polia
				zoznamUcitelov[ucitelKey] = 0;
				typyZmien[ucitelKey] = new System.Collections.Hashtable();
			}

			// info o studentoch
			System.Collections.Hashtable m_studentiIDtoString = new System.Collections.Hashtable();
			// Only the first row for a StudentID is kept, so a student with several rows is named
			// after the first one found.
			foreach (MainDataSet.StudentRow studentRow in m_Form.GetDataSet().Student)
			{
				string studentmeno = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(studentRow);
				if (!m_studentiIDtoString.ContainsKey(studentRow.StudentID))
					m_studentiIDtoString.Add(studentRow.StudentID, studentmeno);
			}

			// info o predmetoch
			System.Collections.Hashtable predmetIDtoString = new System.Collections.Hashtable();
			// Lookups for subject, event and note IDs. Hashtable.Add throws on a repeated key, so
			// these loops need unique IDs in their tables.
			foreach (MainDataSet.PredmetRow predmetRow in m_Form.GetDataSet().Predmet)
			{
				string predmenov = predmetRow["p_meno"].ToString();
				predmetIDtoString.Add(predmetRow.PredmetID, predmenov);
			}

			// info o udalostiach
			System.Collections.Hashtable udalostiID = new System.Collections.Hashtable();
			foreach (MainDataSet.ZnamkyUdalostRow znamkyUdalostRow in m_Form.GetDataSet().ZnamkyUdalost)
			{
				string pomenov = znamkyUdalostRow["p_meno"].ToString();
				udalostiID.Add( znamkyUdalostRow.UdalostID, pomenov );
			}

			// info o vcelickach
			System.Collections.Hashtable froggieID = new System.Collections.Hashtable();
			foreach (MainDataSet.VcelickaRow vcelickaRow in m_Form.GetDataSet().Vcelicka)
			{
				string db_text = vcelickaRow["p_text"].ToString();
				froggieID.Add( vcelickaRow.VcelickaID, db_text );
			}

			// znamky nacitane pre kontrolu zmien
			System.Collections.Hashtable znamkyMesiac = new System.Collections.Hashtable();
			// pref_vcelicky_pomenovanie holds '|'-separated labels: the first, lowercased, goes
			// into note descriptions here, and the second becomes the table label further down.
			string vcelickaNazov = DataFormat.pref_vcelicky_pomenovanie.Split(new char[] { '|' })[0].ToLower();

			// BeginUpdate suspends redrawing while items are added; from here on every abort path
			// goes through ZrusInit to end it.
			zoznam.BeginUpdate();
			m_Form.mainProgress = new progress();
			m_Form.mainProgress.SetMax(changelog.Count);
			m_Form.mainProgress.Show();
			int poradoveCislo = 0;
			// Row layout: 0 user ID, 1 time stamp, 2 change type, 3 table, 4 row ID, then
			// type-specific fields and finally key:value fields.
			foreach (string row in changelog)
			{
				m_Form.mainProgress.MoveNext();
				bool validNaZobrazenie = true;
				// split do stlpcov podporuje escapovanie, tj. "\;" namiesto ';'.
				string[] spl = null;
				// Escaped semicolons are swapped for a placeholder before splitting and restored
				// afterwards, so 'a\;b;c' splits into 'a;b' and 'c'.
				if (row.IndexOf(@"\;") >= 0)
				{ // vzorova fraza na nahradu, aby sme ju pri splitovani nebrali do uvahy
					string nahrada_inde = @"\M%bns*#B";
					spl = row.Replace(@"\;", nahrada_inde).Split(';');
					for (int a = 0; a < spl.Length; a++)
					{  // rozdeleny stlpec vratime naspat
						spl[a] = spl[a].Replace(nahrada_inde, ";");
					}
				}
				else
				{ // bez nahrady
					spl = row.Split(';');
				}
				// An unparsable user ID becomes -1, which matches no known user, so the row ends
				// up invalid further down.
				string ucitelIDstr = spl[0]; // pouzivatel, ktory zmenu vykonal
				int ucitelIDint = MainTools.Tools.StrToInt(ucitelIDstr, -1);

				string cas = spl[1];
				// A time stamp that doesn't parse aborts the whole initialization, not just this
				// row.
				DateTime casdt = DataFormat.ParseDateTime(cas);
				if (casdt == DateTime.MinValue)
				{
					m_Form.m_UserConsole.Add("Údaj, ktorý načítavate, nemá správne časové razítko: " + cas + ". Kontaktujte prosím evbeRa: podpora@helpdesk.example");
					return ZrusInit();
				}

				wwwSynchronizujZmena aktZmena = new wwwSynchronizujZmena(casdt, ucitelIDint);
				// The change's own number is 1-based, while the local counter equals the list
				// index of the item about to be added.
				aktZmena.poradoveCislo = poradoveCislo+1;
				aktZmena.typ = spl[2];
				aktZmena.tabulka = spl[3].ToLower();
				string riadokID = spl[4];
				// A plain numeric row ID must be nonzero: '3125' gives riadokIDint 3125, while '0'
				// or 'x' aborts. IDs containing '#' skip parsing and keep riadokIDint at its
				// default. Both kinds keep the raw string in riadokIDstr, which the dependency
				// search compares.
				if (riadokID.IndexOf('#') < 0)
				{ // nie " #d5" ale "3125"
					int kluc = MainTools.Tools.StrToInt(riadokID, 0);
					if (kluc == 0)
					{
						m_Form.m_UserConsole.Add("Údaj, ktorý načítavate, nemá správny identifikátor riadku: " + riadokID + ". Kontaktujte prosím evbeRa: podpora@helpdesk.example");
						return ZrusInit();
					}
					aktZmena.riadokIDint = kluc;
				}
				aktZmena.riadokIDstr = riadokID;

				System.Collections.Hashtable udaje = null;
				string infoMessage = "?";
				// 'c' changes carry the column, old value and new value at 5 to 7, with key:value
				// fields from 8. 'n' carries the new value at 5 and 'd' the old value at 5, both
				// with fields from 6. Any other type aborts, as does a key:value field that fails
				// to parse.
				if (aktZmena.typ == "c")
				{ // zmena
					aktZmena.stlpec = spl[5].ToLower();
					aktZmena.hodnota_pred = spl[6];
					aktZmena.hodnota_po = spl[7];
					infoMessage = "Zmena údajov";
					udaje = PrecitajRiadok(spl, 8);
				}
				else if (aktZmena.typ == "n")
				{ // novy zaznam - pride cely udaj
					aktZmena.hodnota_po = spl[5];
					infoMessage = "Nový údaj";
					udaje = PrecitajRiadok(spl, 6);
				}
				else if (aktZmena.typ == "d")
				{ // zmazanie celeho udaju
					aktZmena.hodnota_pred = spl[5];
					infoMessage = "Vymazaný údaj";
					udaje = PrecitajRiadok(spl, 6);
				}
				else
				{
					m_Form.m_UserConsole.Add("Údaj, ktorý načítavate, nemá správny typ. Pravdepodobne používate staršiu verziu programu evbeRaAgenda.");
					return ZrusInit();
				}
				if (udaje == null)
					return ZrusInit();

				// Grade rows: the student, the subject and, when nonzero, the event must exist
				// locally. The event ID first passes through the redirect map, so a grade on an
				// event renumbered earlier in this list finds it.
				if (aktZmena.tabulka == "znamkytabulka")
				{
					int studentid = MainTools.Tools.StrToInt(udaje["studentid"]);
					int predmetid = MainTools.Tools.StrToInt(udaje["predmetid"]);
					int udalostid = MainTools.Tools.StrToInt(udaje["udalostid"]);
					if (m_udalostIDredirect.ContainsKey(udalostid)) // ID udalosti sa v Agende zmenilo
						udalostid = (int)m_udalostIDredirect[udalostid];
					int znamkaid = MainTools.Tools.StrToInt(udaje["znamkaid"]);
					string mesiac = (string)udaje["mesiac"];

					if (!m_studentiIDtoString.ContainsKey(studentid))
					{
						infoMessage += " - neexistujúci žiak: " + studentid;
						validNaZobrazenie = false;
					}
					else if (!predmetIDtoString.ContainsKey(predmetid))
					{
						infoMessage += " - neexistujúci predmet: " + predmetid;
						validNaZobrazenie = false;
					}
					else if (udalostid != 0 && !udalostiID.ContainsKey(udalostid))
					{
						infoMessage += " - neexistujúca udalosť: " + udalostid;
						validNaZobrazenie = false;
					}
					else
					{
						string zaznamID = (string)m_studentiIDtoString[studentid] + " z predmetu " + predmetIDtoString[predmetid];
						if (udalostid != 0)
						{
							zaznamID = zaznamID + " (" + udalostiID[udalostid] + ")";
						}
						// Grades are checked per subject, student and month cell; subject 12,
						// student 345 and month 'V1' give key '12#345#V1'. The ZnamkaMesiac for a
						// key is loaded once and reused, so a later row for the same cell is
						// checked against the object on which earlier rows already called
						// ZmenZnamku, PridajZnamku or ZmazZnamku.
						string key = predmetid + "#" + studentid + "#" + mesiac;
						ZnamkaMesiac zz = null;
						if (znamkyMesiac.ContainsKey(key))
						{ // viac zmien v tych istych znamkach
							zz = (ZnamkaMesiac)znamkyMesiac[key];
						}
						else if (!m_Form.GetDataSet().Znamky.Columns.Contains(mesiac))
						{
							validNaZobrazenie = false;
						}
						else
						{
							zz = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, studentid, predmetid, mesiac, m_Form.m_CurrentYear);
							znamkyMesiac.Add(key, zz);
						}
						if (validNaZobrazenie)
						{
							// Only changes to the 'data' column are shown; a grade change is
							// invalid when ZmenZnamku returns false for that event, grade ID and
							// old value.
							if (aktZmena.typ == "c")
							{ // Zmena znamky
								if (aktZmena.stlpec == "data")
								{
									infoMessage = "Zmenená známka " + zaznamID + ", pôvodne: " + aktZmena.hodnota_pred + ", teraz: " + aktZmena.hodnota_po;
									if (!zz.ZmenZnamku(udalostid, znamkaid, aktZmena.hodnota_pred, aktZmena.hodnota_po))
									{
										infoMessage += " - neexistujúca známka v Agende, nemožno zmeniť";
										validNaZobrazenie = false;
									}
								}
								else
									validNaZobrazenie = false;
							}
							else if (aktZmena.typ == "n")
							{ // Nova znamka
								infoMessage = "Nová známka " + zaznamID + ", hodnota: " + aktZmena.hodnota_po;
								// A new grade whose positive ID already exists in the cell is
								// invalid, and the message says whether the stored value equals
								// the incoming one. Otherwise the grade is added, with a negative
								// ID passed as 0.
								if (znamkaid > 0 && zz.ExistujeZnamka(znamkaid))
								{
									infoMessage += " - známka s ID=" + znamkaid + " už existuje";
									string existujuca = zz.ZnamkaPodlaID(znamkaid);
									if (existujuca != aktZmena.hodnota_po)
										infoMessage = infoMessage + " a je rôzna (" + existujuca + ")";
									else
										infoMessage += " (rovnaká)";
									validNaZobrazenie = false;
								}
								else
								{
									zz.PridajZnamku(udalostid, aktZmena.hodnota_po, znamkaid >= 0 ? znamkaid : 0);
								}
							}
							else if (aktZmena.typ == "d")
							{ // Vymazavam znamku
								// A deletion stays valid only when ZmazZnamku reports success for
								// that event, grade ID and old value.
								infoMessage = "Vymazaná známka " + zaznamID + ", hodnota: " + aktZmena.hodnota_pred;
								if (!zz.ZmazZnamku(udalostid, znamkaid, aktZmena.hodnota_pred))
								{
									infoMessage += " - neexistujúca známka v Agende, nemožno vymazať";
									validNaZobrazenie = false;
								}
							}
						} // if (validNaZobrazenie)
					}
				} // if zmena tabulky znamky
				else if (aktZmena.tabulka == "znamkyudalost")
				{
					// Event rows: the subject must exist. Each type then updates the event lookup
					// or the redirect map that grade rows read later in the loop.
					int triedaid = MainTools.Tools.StrToInt(udaje["triedaid"]);
					int predmetid = MainTools.Tools.StrToInt(udaje["predmetid"]);
					string p_meno = (string)udaje["p_meno"];
					int udalostid = MainTools.Tools.StrToInt(udaje["udalostid"]);
					if (!predmetIDtoString.ContainsKey(predmetid))
					{
						infoMessage += " - neexistujúci predmet: " + predmetid;
						validNaZobrazenie = false;
					}
					else if (aktZmena.typ == "n")
					{ // Nova udalost
						infoMessage = "Nová udalosť: " + aktZmena.hodnota_po;
						// With m_reg2008cached set, the description gains the class name or, when
						// triedaid matches no class, the name of the group with that ID, then the
						// subject name, as in ' (class, subject)'.
						if (MainForm.m_reg2008cached)
						{
							string popis = "";
							MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaid, m_Form.m_CurrentYear);
							MainDataSet.SkupinaRow skupinaRow = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(triedaid, m_Form.m_CurrentYear);
							if (triedaRow != null)
								popis += triedaRow["Meno"].ToString();
							else if (skupinaRow != null)
								popis += skupinaRow["Meno"].ToString();
							string predmetMeno = (string)predmetIDtoString[predmetid];
							if (predmetMeno != null && predmetMeno != "")
							{
								if (popis != "")
									popis += ", ";
								popis += predmetMeno;
							}
							if (popis != "")
								infoMessage = infoMessage + " (" + popis + ")";
						}
						// A second 'n' row for an event ID already in the redirect map is invalid,
						// so the first one decides the local ID.
						if (m_udalostIDredirect.ContainsKey(udalostid))
						{
							validNaZobrazenie = false;
						}
						else
						{
							// Without a local event of that ID, the web ID is kept. With one, the
							// row counts as the same event only when the ID is even and the name,
							// subject and class all match; the row is then invalid, but the
							// identity redirect is still recorded. Otherwise a fresh ID from
							// GetNewZnamkyUdalostID is used, so web event 41 clashing with a local
							// 41 moves to the new ID, and later grades on 41 follow it.
							int noveID = udalostid;
							MainDataSet.ZnamkyUdalostRow existujucaUdalost = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostid);
							if (existujucaUdalost != null)
							{
								if (udalostid % 2 == 0 && existujucaUdalost["p_meno"].ToString() == p_meno && existujucaUdalost["PredmetID"].ToString() == predmetid.ToString() && existujucaUdalost["TriedaID"].ToString() == triedaid.ToString())
									validNaZobrazenie = false; // tato udalost uz v Agende je
								else
									noveID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
							}
							m_udalostIDredirect.Add(udalostid, noveID);
							// The name lookup gains the local ID so grade rows on this event pass
							// the existence check.
							if (!udalostiID.ContainsKey(noveID))
								udalostiID.Add(noveID, p_meno);
						}
					}
					else if (aktZmena.typ == "c")
					{ // Zmena udajov udalosti
						// A change never invalidates the row; it records the new name under the
						// redirected ID so later descriptions use it.
						infoMessage = "Zmenená udalosť: " + p_meno;
						if (m_udalostIDredirect.ContainsKey(udalostid))
							udalostid = (int)m_udalostIDredirect[udalostid];
						udalostiID[udalostid] = p_meno;
					}
					else if (aktZmena.typ == "d")
					{ // vymazanie udalosti
						// A deletion only checks that the event is known; the lookup keeps the
						// entry, so grade rows after it still pass.
						infoMessage = "Vymazaná udalosť: " + p_meno;
						if (m_udalostIDredirect.ContainsKey(udalostid))
							udalostid = (int)m_udalostIDredirect[udalostid];
						if (!udalostiID.ContainsKey(udalostid))
						{
							infoMessage += " - nenájdená";
							validNaZobrazenie = false;
						}
					}
					else
						validNaZobrazenie = false;
				} // if zmena tabulky udalosti
				else if (aktZmena.tabulka == "vcelicka")
				{
					// Note rows: the student and subject must exist, and new notes may be
					// renumbered the same way as events.
					int studentid = MainTools.Tools.StrToInt(udaje["studentid"]);
					int predmetid = MainTools.Tools.StrToInt(udaje["predmetid"]);
					string p_text = (string)udaje["p_text"];
					if (p_text != null)
					{
						// "&amp;quot;" is replaced before "&quot;", so both single and double
						// encoded quotes become a plain quote.
						p_text = p_text.Replace("&amp;quot;", "\"").Replace("&quot;", "\"");
						// Only a changed text is written back into the row data, which btnOK_Click
						// later reads.
						if (p_text != (string)udaje["p_text"])
							udaje["p_text"] = p_text;
					}
					// The new value gets the same quote decoding, so the list and the stored note
					// show a plain quote.
					if (aktZmena.hodnota_po != null)
						aktZmena.hodnota_po = aktZmena.hodnota_po.Replace("&amp;quot;", "\"").Replace("&quot;", "\"");
					int vcelickaid = MainTools.Tools.StrToInt(udaje["vcelickaid"]);
					if (!m_studentiIDtoString.ContainsKey(studentid))
					{
						infoMessage += " - neexistujúci žiak: " + studentid;
						validNaZobrazenie = false;
					}
					else if (!predmetIDtoString.ContainsKey(predmetid))
					{
						infoMessage += " - neexistujúci predmet: " + predmetid;
						validNaZobrazenie = false;
					}
					else
					{
						string zaznamInfo = (string)m_studentiIDtoString[studentid] + " z predmetu " + predmetIDtoString[predmetid];
						if (aktZmena.typ == "n")
						{ // Nova poznamka/vcelicka
							infoMessage = "Nová " + vcelickaNazov + ": " + zaznamInfo + ": " + aktZmena.hodnota_po;
							// As with events, only the first 'n' row for a note ID counts. A clash
							// with an existing local note ID moves the note to a fresh ID from
							// GetNewZnamkyUdalostID. The text lookup gains the local ID so later
							// 'c' and 'd' rows find it.
							if (m_vcelickaIDredirect.ContainsKey(vcelickaid))
							{
								validNaZobrazenie = false;
							}
							else
							{
								int noveID = vcelickaid;
								if (m_Form.GetDataSet().Vcelicka.FindByVcelickaID(vcelickaid) != null)
									noveID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
								m_vcelickaIDredirect.Add(vcelickaid, noveID);
								froggieID.Add(noveID, p_text);
							}
						}
						else if (aktZmena.typ == "c")
						{ // Zmena udajov 
							// Changes to the read and e-mailed markers get their own wording; any
							// other column is described with the note's text.
							if (aktZmena.stlpec == "p_datum_view")
								infoMessage = "Prečítaná " + vcelickaNazov + ": " + zaznamInfo;
							else if (aktZmena.stlpec == "p_datum_email")
								infoMessage = "Odoslaná " + vcelickaNazov + " e-mailom: " + zaznamInfo;
							else
								infoMessage = "Zmenená " + vcelickaNazov + ": " + zaznamInfo + ": " + p_text;
							// For a note created earlier in this list, the text is updated under
							// its local ID. A note must be known locally or from this list for the
							// row to stay valid.
							if (m_vcelickaIDredirect.ContainsKey(vcelickaid))
							{
								vcelickaid = (int)m_vcelickaIDredirect[vcelickaid];
								froggieID[vcelickaid] = p_text;
							}
							if (!froggieID.ContainsKey(vcelickaid))
							{
								infoMessage += " - nenájdená";
								validNaZobrazenie = false;
							}
						}
						else if (aktZmena.typ == "d")
						{ // vymazanie poznamky
							infoMessage = "Vymazaná " + vcelickaNazov + ": " + zaznamInfo + ": " + p_text;
							if (m_vcelickaIDredirect.ContainsKey(vcelickaid))
								vcelickaid = (int)m_vcelickaIDredirect[vcelickaid];
							if (!froggieID.ContainsKey(vcelickaid))
							{
								infoMessage += " - nenájdená";
								validNaZobrazenie = false;
							}
						}
						else
							validNaZobrazenie = false;
					}
				}
				else if (aktZmena.tabulka == "ucitel")
				{ // Zmena udajov ucitela
					// Teacher rows: only 'c' on one of the six listed columns is valid; anything
					// else, including new or deleted teachers, stays unchecked.
					int ucitelidint = MainTools.Tools.StrToInt(udaje["ucitelid"]);
					if (aktZmena.typ == "c")
					{
						if (!ucitelianePodlaID.ContainsKey(ucitelidint))
						{
							infoMessage += " - neexistujúci učiteľ: " + ucitelidint;
							validNaZobrazenie = false;
						}
						else
						{
							infoMessage = "Zmenené údaje učiteľa: " + ucitelianePodlaID[ucitelidint];
							if (aktZmena.stlpec == "p_www_login")
								infoMessage += " (prihlasovacie meno)";
							else if (aktZmena.stlpec == "p_www_heslo")
								infoMessage += " (prihlasovacie heslo)";
							else if (aktZmena.stlpec == "p_mail")
								infoMessage += " (e-mail)";
							else if (aktZmena.stlpec == "p_isic_cislo")
								infoMessage += " (ITIC číslo)";
							else if (aktZmena.stlpec == "p_isic_plati_do")
								infoMessage += " (platnosť ITIC karty)";
							else if (aktZmena.stlpec == "p_cislo_cipu")
								infoMessage += " (číslo čipu čipovej karty)";
							else
								validNaZobrazenie = false;
						}
					}
					else
						validNaZobrazenie = false;
				}
				else if (aktZmena.tabulka == "studentpredmettyp")
				{
					// typPredmetu comes from the new value and is cast to xTrPr.PredmetTyp for the
					// description. 'c' needs column typ1 or typ2, 'n' also accepts a null column,
					// and other types are invalid.
					int studentid = MainTools.Tools.StrToInt(udaje["studentid"]);
					int predmetid = MainTools.Tools.StrToInt(udaje["predmetid"]);
					int typPredmetu = MainTools.Tools.StrToInt(aktZmena.hodnota_po);
					if (aktZmena.typ == "c")
					{ // zmena typu predmetu
						if (!m_studentiIDtoString.ContainsKey(studentid))
						{
							infoMessage += " - neexistujúci žiak: " + studentid;
							validNaZobrazenie = false;
						}
						else if (!predmetIDtoString.ContainsKey(predmetid))
						{
							infoMessage += " - neexistujúci predmet: " + predmetid;
							validNaZobrazenie = false;
						}
						else
						{
							infoMessage = "Zmenený typ predmetu žiaka " + m_studentiIDtoString[studentid] + ", " + predmetIDtoString[predmetid];
							if (aktZmena.stlpec == "typ1" || aktZmena.stlpec == "typ2")
								infoMessage = infoMessage + " - " + xTrPr.GetTypString((xTrPr.PredmetTyp)typPredmetu);
							else
								validNaZobrazenie = false;
						}
					}
					else if (aktZmena.typ == "n")
					{ // nastavenie typu predmetu
						if (!m_studentiIDtoString.ContainsKey(studentid))
						{
							infoMessage += " - neexistujúci žiak: " + studentid;
							validNaZobrazenie = false;
						}
						else if (!predmetIDtoString.ContainsKey(predmetid))
						{
							infoMessage += " - neexistujúci predmet: " + predmetid;
							validNaZobrazenie = false;
						}
						else if (aktZmena.stlpec == null || aktZmena.stlpec == "typ1" || aktZmena.stlpec == "typ2")
						{
							infoMessage = "Nastavený typ predmetu žiaka " + m_studentiIDtoString[studentid] + ", " + predmetIDtoString[predmetid] + " - " + xTrPr.GetTypString((xTrPr.PredmetTyp)typPredmetu);
						}
						else
							validNaZobrazenie = false;
					}
					else
						validNaZobrazenie = false;
				}
				else if (aktZmena.tabulka == "student")
				{ // Zmena udajov studenta
					// Student rows: only 'c' on the listed card and catalog columns is valid.
					int studentidint = MainTools.Tools.StrToInt(udaje["studentid"]);
					if (aktZmena.typ == "c")
					{
						if (!m_studentiIDtoString.ContainsKey(studentidint))
						{
							infoMessage += " - neexistujúci študent: " + studentidint;
							validNaZobrazenie = false;
						}
						else
						{
							infoMessage = "Zmenené údaje študenta: " + m_studentiIDtoString[studentidint];
							if (aktZmena.stlpec == "p_isic_cislo")
								infoMessage += " (ISIC číslo)";
							else if (aktZmena.stlpec == "p_isic_plati_do")
								infoMessage += " (platnosť ISIC karty)";
							else if (aktZmena.stlpec == "p_cislo_cipu")
								infoMessage += " (číslo čipu čipovej karty)";
							else if (aktZmena.stlpec == "p_srn_platnost_od")
								infoMessage += " (začiatok platnosti čipu v karte)";
							else if (aktZmena.stlpec == "p_srn_platnost_do")
								infoMessage += " (koniec platnosti čipu v karte)";
							else if (aktZmena.stlpec == "p_cislo_katalogu")
								infoMessage += " (katalógové číslo)";
							else
								validNaZobrazenie = false;
						}
					}
					else
						validNaZobrazenie = false;
				}
				else if (aktZmena.tabulka == "vysvedcenie")
				{ // Zmena udajov studenta na vysvedceni
					// Report-card rows: only 'c' on the eight absence-hour columns is valid.
					int studentidint = MainTools.Tools.StrToInt(udaje["studentid"]);
					if (aktZmena.typ == "c")
					{
						if (!m_studentiIDtoString.ContainsKey(studentidint))
						{
							infoMessage += " - neexistujúci študent: " + studentidint;
							validNaZobrazenie = false;
						}
						else
						{
							infoMessage = "Zmenené údaje na vysvedčení žiaka: " + m_studentiIDtoString[studentidint];
							if (aktZmena.stlpec == "p_ospravedlnene_1")
								infoMessage += " (ospravedlnené hodiny 1. polrok)";
							else if (aktZmena.stlpec == "p_neospravedlnene_1")
								infoMessage += " (neospravedlnené hodiny 1. polrok)";
							else if (aktZmena.stlpec == "p_ospravedlnene_2")
								infoMessage += " (ospravedlnené hodiny 2. polrok)";
							else if (aktZmena.stlpec == "p_neospravedlnene_2")
								infoMessage += " (neospravedlnené hodiny 2. polrok)";
							else if (aktZmena.stlpec == "p_ospravedlnene_prax_1")
								infoMessage += " (prax - ospravedlnené hodiny 1. polrok)";
							else if (aktZmena.stlpec == "p_neospravedlnene_prax_1")
								infoMessage += " (prax - neospravedlnené hodiny 1. polrok)";
							else if (aktZmena.stlpec == "p_ospravedlnene_prax_2")
								infoMessage += " (prax - ospravedlnené hodiny 2. polrok)";
							else if (aktZmena.stlpec == "p_neospravedlnene_prax_2")
								infoMessage += " (prax - neospravedlnené hodiny 2. polrok)";
							else
								validNaZobrazenie = false;
						}
					}
					else
						validNaZobrazenie = false;
				}
				else if (aktZmena.tabulka == "rights")
				{
					// Rights use the numeric row ID, which stays at its default when that ID
					// contained '#'. The right type must be known to UserRights.
					int rightid = aktZmena.riadokIDint;
					int righttypeid = MainTools.Tools.StrToInt(udaje["righttypeid"]);
					UserRight righttypeItem = UserRights.GetUserRight(righttypeid);
					if (righttypeItem == null)
					{
						infoMessage += " - neexistujúce používateľské právo: " + righttypeid;
						validNaZobrazenie = false;
					}
					else if (aktZmena.typ == "n")
					{ // Nove pravo
						infoMessage = "Nové právo: " + righttypeItem.Text;
						if (m_rightsIDredirect.ContainsKey(rightid))
						{
							validNaZobrazenie = false;
						}
						else
						{
							// Each accepted new right reserves a fresh local ID here, and
							// btnOK_Click stores the right under that ID.
							int noveID = m_Form.m_DataManag.GetNewID();
							m_rightsIDredirect.Add(aktZmena.riadokIDint, noveID);
						}
					}
					else if (aktZmena.typ == "c")
					{ // Zmena prava sa nesynchronizuje
						// A change to a right is listed with a description but left unchecked.
						validNaZobrazenie = false;
						infoMessage = "Zmenené právo: " + righttypeItem.Text;
					}
					else if (aktZmena.typ == "d")
					{ // vymazanie prava
						infoMessage = "Vymazané právo: " + righttypeItem.Text;
						if (m_rightsIDredirect.ContainsKey(rightid))
							rightid = (int)m_rightsIDredirect[rightid];
					}
					else
						validNaZobrazenie = false;
				} // if zmena tabulky rights
				else if (aktZmena.tabulka == "dochadzka")
				{
					// Attendance rows: an all-zero type, subject and student is rejected first,
					// then only types 1, 7 and 30 pass. Subject 0 means no subject and skips the
					// subject check. The date must parse and its year must be the current year Y
					// or Y+1, so a row dated in Y-1 is rejected.
					int chybanieTyp = MainTools.Tools.StrToInt(udaje["typ"]);
					int chybaniePredmetID = MainTools.Tools.StrToInt(udaje["predmetid"], 0);
					int chybanieZiakID = MainTools.Tools.StrToInt(udaje["studentid"]);
					// A missing 'datum' field counts as MinValue and fails the date test.
					DateTime datum = udaje.ContainsKey("datum") ? DataFormat.ParseDateTime(udaje["datum"].ToString()) : DateTime.MinValue;
					if (chybanieTyp == 0 && chybaniePredmetID == 0 && chybanieZiakID == 0)
					{
						infoMessage += " - nesynchronizovateľný záznam";
						validNaZobrazenie = false;
					}
					else if (chybanieTyp != 1 && chybanieTyp != 7 && chybanieTyp != 30)
					{
						infoMessage += " - nepodporovaný typ dochádzky: " + chybanieTyp;
						validNaZobrazenie = false;
					}
					else if (!m_studentiIDtoString.ContainsKey(chybanieZiakID))
					{
						infoMessage += " - neexistujúci žiak: " + chybanieZiakID;
						validNaZobrazenie = false;
					}
					else if (chybaniePredmetID != 0 && !predmetIDtoString.ContainsKey(chybaniePredmetID))
					{
						infoMessage += " - neexistujúci predmet: " + chybaniePredmetID;
						validNaZobrazenie = false;
					}
					else if (datum == DateTime.MinValue || datum.Year < m_Form.m_CurrentYear || datum.Year > m_Form.m_CurrentYear + 1)
					{
						infoMessage = infoMessage + " - nesprávny dátum: " + DataProp.GetDatumPropertyValue(datum, "datum");
						validNaZobrazenie = false;
					}
					else
					{
						string popis = ChybanieZiaka.GetTypDatumSlovom(chybanieTyp, datum, true) + " " + m_studentiIDtoString[chybanieZiakID];
						if (chybaniePredmetID != 0)
							popis = popis + ", " + predmetIDtoString[chybaniePredmetID];
						if (aktZmena.typ == "n")
							infoMessage = "Nová dochádzka: " + popis;
						else if (aktZmena.typ == "c")
							infoMessage = "Zmenená dochádzka: " + popis;
						else if (aktZmena.typ == "d")
							infoMessage = "Vymazaná dochádzka: " + popis;
						else
							validNaZobrazenie = false;
					}
				} // if zmena tabulky dochadzka
				else if (aktZmena.tabulka == "maturita")
				{ // Zmena udajov o maturite - student
					int studentidint = MainTools.Tools.StrToInt(udaje["studentid"]);
					if (!m_studentiIDtoString.ContainsKey(studentidint))
					{
						infoMessage += " - neexistujúci študent: " + studentidint;
						validNaZobrazenie = false;
					}
					else
					{
						// The column prefix decides the assessment label; a column with none of
						// these prefixes, or no column at all, makes the row invalid.
						string popisHodnotenia = "";
						if (aktZmena.stlpec != null)
						{
							if (aktZmena.stlpec.StartsWith("p_maturita_z"))
								popisHodnotenia = "Percento PFEČ";
							else if (aktZmena.stlpec.StartsWith("p_percentil_"))
								popisHodnotenia = "Percentil PFEČ";
							else if (aktZmena.stlpec.StartsWith("p_pisomna_"))
								popisHodnotenia = "Písomná forma IČ";
							else if (aktZmena.stlpec.StartsWith("p_ustna_"))
								popisHodnotenia = "Ústna format IČ";
							else if (aktZmena.stlpec.StartsWith("p_praktik_"))
								popisHodnotenia = "Praktická forma";
							else if (aktZmena.stlpec.StartsWith("p_cislo_temy_"))
								popisHodnotenia = "Číslo témy ústnej časti";
							else if (aktZmena.stlpec.StartsWith("p_hodnotenia_"))
								popisHodnotenia = "Hodnotenia ÚFIČ";
						}
						if (popisHodnotenia == "")
						{
							validNaZobrazenie = false;
						}
						else
						{
							if (aktZmena.typ == "n")
								infoMessage = "Nové maturitné hodnotenie: " + m_studentiIDtoString[studentidint];
							else if (aktZmena.typ == "c")
								infoMessage = "Zmenené maturitné hodnotenie: " + m_studentiIDtoString[studentidint];
							else if (aktZmena.typ == "d")
								infoMessage = "Vymazané maturitné hodnotenie: " + m_studentiIDtoString[studentidint];
							else
								validNaZobrazenie = false;
							if (validNaZobrazenie)
							{
								infoMessage = infoMessage + " " + popisHodnotenia;
								// Zistime id predmetu
								String suffix = aktZmena.stlpec.Substring(aktZmena.stlpec.Length - 1, 1);
								if (aktZmena.stlpec.Substring(aktZmena.stlpec.Length - 2, 1) == "d")
									suffix = aktZmena.stlpec.Substring(aktZmena.stlpec.Length - 2, 2);

								int idpredmetu = MainTools.Tools.StrToInt(udaje["p_maturita_p" + suffix].ToString(), -1);
								if (idpredmetu == -1)
								{
									infoMessage += " neurčený predmet";
									validNaZobrazenie = false;
								}
								else if (!predmetIDtoString.ContainsKey(idpredmetu))
								{
									infoMessage += " neexistujúci predmet";
									validNaZobrazenie = false;
								}
								else
								{
									infoMessage = infoMessage + " " + predmetIDtoString[idpredmetu];
								}
							}
						}
					}
				}
				else
				{
					validNaZobrazenie = false;
				}

				// zavislost na predchadzajucej zmene toho isteho riadku
				for (int predchadzajuci = poradoveCislo - 1; predchadzajuci >= 0; predchadzajuci--)
				{
					ListViewItem predItem = zoznam.Items[predchadzajuci];
					if (predItem.Tag.GetType() == typeof(wwwSynchronizujZmena))
					{
						wwwSynchronizujZmena predZmena = (wwwSynchronizujZmena)predItem.Tag;
						if (predZmena.tabulka == aktZmena.tabulka && predZmena.riadokIDstr == aktZmena.riadokIDstr)
						{
							// The key equals this item's list index, because one item is added per
							// row and the counter moves after it.
							m_dependency.Add(poradoveCislo, predchadzajuci);
							break;
						}
						// Past 10000 rows, the search stops once it is more than 10000 items back;
						// at item 10500 it gives up below index 500. The test runs only on valid
						// earlier items.
						if (poradoveCislo > 10000 && predchadzajuci < poradoveCislo - 10000)
							break;
					}
				}
				// The parsed key:value fields travel with the change to btnOK_Click.
				aktZmena.riadok = udaje;

				// A user ID without a name makes the row invalid even when the change itself
				// checked out, and the list shows '???'.
				string pouzivatel = "???";
				if (ucitelianePodlaID.ContainsKey(ucitelIDint))
					pouzivatel = ucitelianePodlaID[ucitelIDint];
				else
					validNaZobrazenie = false;
				// Counts include invalid rows from known users.
				if (zoznamUcitelov.ContainsKey(ucitelIDint))
					zoznamUcitelov[ucitelIDint] = (int)zoznamUcitelov[ucitelIDint] + 1;

				// Reorders a 'yyyy-MM-dd hh:mm:ss'-shaped stamp by character position into
				// 'dd.MM.yyyy hh:mm:ss'; everything from index 11 onward is kept as the time.
				string datumCas = cas.Substring(8, 2) + "." + cas.Substring(5, 2) + "." + cas.Substring(0, 4) + " " + cas.Substring(11);
				// Tracks the greatest change time by string comparison, which follows time order
				// for stamps of this fixed-width layout.
				if (m_PoslednaZmenaNaWWW == "" || cas.CompareTo(m_PoslednaZmenaNaWWW) > 0)
					m_PoslednaZmenaNaWWW = cas;

				// Table label for the list and the per-user detail; an unknown table is labelled
				// as unsupported and made invalid here even if no branch above did so.
				string tabulkaNazov = "?";
				if (aktZmena.tabulka == "znamkytabulka")
					tabulkaNazov = "Známky";
				else if (aktZmena.tabulka == "znamkyudalost")
					tabulkaNazov = "Známky-udalosť";
				else if (aktZmena.tabulka == "vcelicka")
					tabulkaNazov = DataFormat.pref_vcelicky_pomenovanie.Split(new char[] { '|' })[1];
				else if (aktZmena.tabulka == "ucitel")
					tabulkaNazov = "Učiteľ";
				else if (aktZmena.tabulka == "student")
					tabulkaNazov = "Študent";
				else if (aktZmena.tabulka == "rights")
					tabulkaNazov = "Práva";
				else if (aktZmena.tabulka == "vysvedcenie")
					tabulkaNazov = "Vysvedčenie";
				else if (aktZmena.tabulka == "dochadzka")
					tabulkaNazov = "Dochádzka";
				else if (aktZmena.tabulka == "maturita")
					tabulkaNazov = "Maturita";
				else if (aktZmena.tabulka == "studentpredmettyp")
					tabulkaNazov = "Typ predmetu študenta";
				else
				{
					tabulkaNazov = "Nepodporovaná";
					validNaZobrazenie = false;
				}

				// Per-user counts by table label; three grade rows and one attendance row give
				// 'Známky' 3 and 'Dochádzka' 1.
				if (typyZmien.ContainsKey(ucitelIDint))
				{
					System.Collections.Hashtable pocty = (System.Collections.Hashtable)typyZmien[ucitelIDint];
					if (pocty.ContainsKey(tabulkaNazov))
						pocty[tabulkaNazov] = (int)pocty[tabulkaNazov] + 1;
					else
						pocty[tabulkaNazov] = 1;
				}

				// Shows 'old => new' with a missing side left blank, such as ' => 1' for a new
				// grade.
				string zmenaText = "";
				if (aktZmena.hodnota_pred != null)
					zmenaText = aktZmena.hodnota_pred;
				zmenaText += " => ";
				if (aktZmena.hodnota_po != null)
					zmenaText += aktZmena.hodnota_po;

				ListViewItem item = new ListViewItem(datumCas);
				item.SubItems.Add(pouzivatel);
				item.SubItems.Add(tabulkaNazov);
				item.SubItems.Add(zmenaText);
				item.SubItems.Add(infoMessage);
				// Tag holds the change only for valid rows and false otherwise. zoznam_ItemCheck
				// uses false to refuse checking, and btnOK_Click checks Tag's type to find the
				// change.
				item.Checked = validNaZobrazenie;
				if (validNaZobrazenie)
					item.Tag = aktZmena;
				else
					item.Tag = false;
				// Rows with an unknown type keep the default background.
				if (aktZmena.typ == "n")
					item.BackColor = colorNew;
				else if (aktZmena.typ == "d")
					item.BackColor = colorDeleted;
				else if (aktZmena.typ == "c")
					item.BackColor = colorChanged;
				zoznam.Items.Add(item);

				// Every row is logged, marked as failed when it is invalid.
				if (validNaZobrazenie)
					AddToSynchroLog("Init: " + aktZmena.LogStr());
				else
					AddToSynchroLog("Init-failed: " + aktZmena.LogStr());
				poradoveCislo++;
			} // zmena za zmenou

			// Every change time must be earlier than the changelog's stamp. A change timestamped
			// at or after the stamp aborts everything, and the user is asked to repeat the
			// synchronization.
			if (m_PoslednaZmenaNaWWW.CompareTo(changelog_stamp) >= 0)
			{
				m_Form.m_UserConsole.Add("Niektoré z údajov, ktoré načítavate, majú nesprávny čas zmeny. Zopakujte prosím synchronizačný proces.");
				return ZrusInit();
			}
			zoznam.EndUpdate();

			// pocty zmien podla pouzivatelov
			listViewPocty.BeginUpdate();
			// Only users with at least one row get a summary line. The detail joins the per-table
			// counts with commas in Hashtable order, as in 'Známky: 3, Dochádzka: 1'.
			foreach (int ucitelKey in zoznamUcitelov.Keys)
			{
				int pocet = (int)zoznamUcitelov[ucitelKey];
				if (pocet != 0)
				{
					ListViewItem itemPocty = new ListViewItem(ucitelianePodlaID[ucitelKey]);
					itemPocty.SubItems.Add(pocet.ToString());
					System.Text.StringBuilder detaily = new System.Text.StringBuilder();
					System.Collections.Hashtable pocty = (System.Collections.Hashtable)typyZmien[ucitelKey];
					foreach (string tabulka in pocty.Keys)
					{
						if (detaily.Length > 0)
							detaily.Append(", ");
						detaily.Append(tabulka);
						detaily.Append(": ");
						detaily.Append(pocty[tabulka]);
					}
					itemPocty.SubItems.Add(detaily.ToString());
					listViewPocty.Items.Add(itemPocty);
				}
			}
			listViewPocty.EndUpdate();
			m_Form.mainProgress.Close();

			// From here on the field holds the changelog stamp, which btnOK_Click stores as the
			// new 'changelog_stamp' setting.
			m_PoslednaZmenaNaWWW = changelog_stamp;
			AddToSynchroLog("Initialized synchro: " + m_PoslednaZmenaNaWWW);
			inFunction_zoznam_ItemCheck = false; // budeme vyvolat kontroly pri kliknuti
			return true;
		}

		/// <summary>
		/// Detaches the list and help-link handlers, then releases the designer components and the
		/// base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPomoc_LinkClicked);
				zoznam.ItemCheck -= new ItemCheckEventHandler(zoznam_ItemCheck);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out three docked panels: the user summary at the top with a splitter that can
		/// collapse it, the change list with its buttons filling the middle, and a bottom panel
		/// with the repeat checkbox that splitterSpodny collapses. btnOK has DialogResult None, so
		/// the form stays open until btnOK_Click sets a result. btnCancel is the CancelButton and
		/// returns Cancel. CheckBoxes on zoznam makes items checkable and routes them through
		/// zoznam_ItemCheck.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWWW_Synchronizuj));
			this.labelZoznamZmien = new System.Windows.Forms.Label();
			this.zoznam = new System.Windows.Forms.ListView();
			this.labelPocetZmien = new System.Windows.Forms.Label();
			this.listViewPocty = new System.Windows.Forms.ListView();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.splitter = new DevComponents.DotNetBar.ExpandableSplitter();
			this.panelPouzivatelia = new DevComponents.DotNetBar.PanelEx();
			this.panelChangeLog = new DevComponents.DotNetBar.PanelEx();
			this.splitterSpodny = new DevComponents.DotNetBar.ExpandableSplitter();
			this.panelSpodny = new DevComponents.DotNetBar.PanelEx();
			this.linkPomocRozsirene = new System.Windows.Forms.LinkLabel();
			this.checkOpakujKymTreba = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnSpodok = new DevComponents.DotNetBar.ButtonX();
			this.panelPouzivatelia.SuspendLayout();
			this.panelChangeLog.SuspendLayout();
			this.panelSpodny.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelZoznamZmien
			// 
			this.labelZoznamZmien.Location = new System.Drawing.Point(12, 9);
			this.labelZoznamZmien.Name = "labelZoznamZmien";
			this.labelZoznamZmien.Size = new System.Drawing.Size(640, 16);
			this.labelZoznamZmien.TabIndex = 13;
			this.labelZoznamZmien.Text = "Zoznam zmien vykonaných na WWW stránke:";
			// 
			// zoznam
			// 
			this.zoznam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.zoznam.CheckBoxes = true;
			this.zoznam.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.zoznam.Location = new System.Drawing.Point(9, 28);
			this.zoznam.Name = "zoznam";
			this.zoznam.Size = new System.Drawing.Size(704, 182);
			this.zoznam.TabIndex = 14;
			this.zoznam.UseCompatibleStateImageBehavior = false;
			this.zoznam.View = System.Windows.Forms.View.Details;
			this.zoznam.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.zoznam_ItemCheck);
			// 
			// labelPocetZmien
			// 
			this.labelPocetZmien.Location = new System.Drawing.Point(9, 12);
			this.labelPocetZmien.Name = "labelPocetZmien";
			this.labelPocetZmien.Size = new System.Drawing.Size(640, 16);
			this.labelPocetZmien.TabIndex = 15;
			this.labelPocetZmien.Text = "Počet zmien vykonaných na WWW stránke jednotlivými používateľmi:";
			// 
			// listViewPocty
			// 
			this.listViewPocty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewPocty.Location = new System.Drawing.Point(9, 31);
			this.listViewPocty.Name = "listViewPocty";
			this.listViewPocty.Size = new System.Drawing.Size(704, 83);
			this.listViewPocty.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewPocty.TabIndex = 10;
			this.listViewPocty.UseCompatibleStateImageBehavior = false;
			this.listViewPocty.View = System.Windows.Forms.View.Details;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPomoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkPomoc.Location = new System.Drawing.Point(9, 216);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(49, 20);
			this.linkPomoc.TabIndex = 30;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// splitter
			// 
			this.splitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.ExpandableControl = this.panelPouzivatelia;
			this.splitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.splitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
			this.splitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
			this.splitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.splitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.splitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.splitter.Location = new System.Drawing.Point(0, 119);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(722, 6);
			this.splitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.splitter.TabIndex = 203;
			this.splitter.TabStop = false;
			// 
			// panelPouzivatelia
			// 
			this.panelPouzivatelia.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelPouzivatelia.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelPouzivatelia.Controls.Add(this.labelPocetZmien);
			this.panelPouzivatelia.Controls.Add(this.listViewPocty);
			this.panelPouzivatelia.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPouzivatelia.Location = new System.Drawing.Point(0, 0);
			this.panelPouzivatelia.Name = "panelPouzivatelia";
			this.panelPouzivatelia.Size = new System.Drawing.Size(722, 119);
			this.panelPouzivatelia.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelPouzivatelia.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelPouzivatelia.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelPouzivatelia.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelPouzivatelia.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelPouzivatelia.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelPouzivatelia.Style.GradientAngle = 90;
			this.panelPouzivatelia.TabIndex = 204;
			// 
			// panelChangeLog
			// 
			this.panelChangeLog.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelChangeLog.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelChangeLog.Controls.Add(this.splitterSpodny);
			this.panelChangeLog.Controls.Add(this.labelZoznamZmien);
			this.panelChangeLog.Controls.Add(this.zoznam);
			this.panelChangeLog.Controls.Add(this.btnOK);
			this.panelChangeLog.Controls.Add(this.btnCancel);
			this.panelChangeLog.Controls.Add(this.linkPomoc);
			this.panelChangeLog.Controls.Add(this.btnSpodok);
			this.panelChangeLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelChangeLog.Location = new System.Drawing.Point(0, 125);
			this.panelChangeLog.Name = "panelChangeLog";
			this.panelChangeLog.Size = new System.Drawing.Size(722, 255);
			this.panelChangeLog.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelChangeLog.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelChangeLog.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelChangeLog.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelChangeLog.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelChangeLog.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelChangeLog.Style.GradientAngle = 90;
			this.panelChangeLog.TabIndex = 205;
			// 
			// splitterSpodny
			// 
			this.splitterSpodny.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitterSpodny.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitterSpodny.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.splitterSpodny.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterSpodny.ExpandableControl = this.panelSpodny;
			this.splitterSpodny.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitterSpodny.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitterSpodny.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitterSpodny.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitterSpodny.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitterSpodny.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitterSpodny.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitterSpodny.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.splitterSpodny.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
			this.splitterSpodny.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
			this.splitterSpodny.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.splitterSpodny.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.splitterSpodny.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitterSpodny.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitterSpodny.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitterSpodny.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitterSpodny.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitterSpodny.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitterSpodny.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitterSpodny.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.splitterSpodny.Location = new System.Drawing.Point(0, 249);
			this.splitterSpodny.Name = "splitterSpodny";
			this.splitterSpodny.Size = new System.Drawing.Size(722, 6);
			this.splitterSpodny.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.splitterSpodny.TabIndex = 204;
			this.splitterSpodny.TabStop = false;
			// 
			// panelSpodny
			// 
			this.panelSpodny.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelSpodny.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelSpodny.Controls.Add(this.linkPomocRozsirene);
			this.panelSpodny.Controls.Add(this.checkOpakujKymTreba);
			this.panelSpodny.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSpodny.Location = new System.Drawing.Point(0, 380);
			this.panelSpodny.Name = "panelSpodny";
			this.panelSpodny.Size = new System.Drawing.Size(722, 42);
			this.panelSpodny.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelSpodny.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelSpodny.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelSpodny.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelSpodny.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelSpodny.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelSpodny.Style.GradientAngle = 90;
			this.panelSpodny.TabIndex = 205;
			// 
			// linkPomocRozsirene
			// 
			this.linkPomocRozsirene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomocRozsirene.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkPomocRozsirene.Location = new System.Drawing.Point(664, 10);
			this.linkPomocRozsirene.Name = "linkPomocRozsirene";
			this.linkPomocRozsirene.Size = new System.Drawing.Size(49, 20);
			this.linkPomocRozsirene.TabIndex = 38;
			this.linkPomocRozsirene.TabStop = true;
			this.linkPomocRozsirene.Text = "Pomoc?";
			this.linkPomocRozsirene.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomocRozsirene.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocRozsirene_LinkClicked);
			// 
			// checkOpakujKymTreba
			// 
			this.checkOpakujKymTreba.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.checkOpakujKymTreba.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkOpakujKymTreba.Location = new System.Drawing.Point(12, 10);
			this.checkOpakujKymTreba.Name = "checkOpakujKymTreba";
			this.checkOpakujKymTreba.Size = new System.Drawing.Size(698, 23);
			this.checkOpakujKymTreba.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkOpakujKymTreba.TabIndex = 36;
			this.checkOpakujKymTreba.Text = "Opakovať synchronizovanie bez nutnosti zásahu používateľa až po úspešné dokončenie (ak práve zadávajú učitelia známky)";
			this.checkOpakujKymTreba.CheckedChanged += new System.EventHandler(this.checkOpakujKymTreba_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.Location = new System.Drawing.Point(293, 218);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(336, 23);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 20;
			this.btnOK.Text = "&OK, načítať uvedené zmeny z WWW stránky do programu";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(638, 218);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnSpodok
			// 
			this.btnSpodok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSpodok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSpodok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSpodok.Location = new System.Drawing.Point(75, 218);
			this.btnSpodok.Name = "btnSpodok";
			this.btnSpodok.Size = new System.Drawing.Size(145, 23);
			this.btnSpodok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnSpodok.TabIndex = 26;
			this.btnSpodok.Text = "Rozšírené nastavenia ...";
			this.btnSpodok.Click += new System.EventHandler(this.btnSpodok_Click);
			// 
			// frmWWW_Synchronizuj
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(722, 422);
			this.Controls.Add(this.panelChangeLog);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panelSpodny);
			this.Controls.Add(this.panelPouzivatelia);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "frmWWW_Synchronizuj";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Synchronizácia údajov z WWW stránky";
			this.Load += new System.EventHandler(this.frmWWW_Synchronizuj_Load);
			this.panelPouzivatelia.ResumeLayout(false);
			this.panelChangeLog.ResumeLayout(false);
			this.panelSpodny.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Zapíše zaškrtnuté zmeny z WWW stránky do databázy.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Without a successful InitData there is no stamp to store, so nothing is applied.
			if (m_PoslednaZmenaNaWWW == "")
			{
				evberaMessageBox.Show(this, "Chyba - nesprávny dátum alebo čas poslednej zmeny.", "evbeRa Agenda - Chybové hlásenie");
				return;
			}
			// Counts the checked items; unchecked ones are skipped in the apply loop and logged as
			// ignored.
			int countMax = zoznam.Items.Count;
			int count = 0;
			foreach (ListViewItem row in zoznam.Items)
			{ // prejdi cez pocet zaskrtnutych poloziek v listview
				if (row.Checked)
					count++;
			}
			// With nothing checked, the user must answer Yes. The stamp is then stored, so these
			// changes won't be offered again; any other answer leaves the form open.
			if (count == 0)
			{
				DialogResult bla = evberaMessageBox.Show(this, "Nezvolili ste žiaden údaj na načítanie do programu.\n\nMajú sa skutočne všetky vypísané údaje pochádzajúce z WWW stránky navždy ignorovať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (bla != DialogResult.Yes)
					return;
			}
			else if (count < countMax && !m_autoContinue)
			{
				DialogResult bla = evberaMessageBox.Show(this, "Na načítanie ste zvolili " + count + " z " + countMax + " údajov. Počet údajov, ktoré budú ignorované: " + (countMax-count) + ".\n\nNaozaj sa majú neoznačené údaje pochádzajúce z WWW stránky navždy ignorovať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (bla != DialogResult.Yes)
					return;
			}
			AddToSynchroLog("Načítať: " + count + " z " + countMax );

            // Largest ID seen among the applied rows; after saving, it lifts the local ID counter
            // above that value.
            int maxIDstudent = 0;
			if (count > 0)
			{
				m_Form.mainProgress = new progress();
				m_Form.mainProgress.SetMax(zoznam.Items.Count);
				m_Form.mainProgress.Show();
				m_Form.m_UserConsole.Clear();
				// One flag per table, so only tables that were actually touched are saved
				// afterwards.
				bool wasUpdateZnamky = false;
				bool wasUpdateZnamkyUdalost = false;
				bool wasUpdateVcelicka = false;
				bool wasUpdateUcitel = false;
				bool wasUpdateStudent = false;
				bool wasUpdateStudentExtra = false;
				bool wasUpdateStudentGlobal = false;
				bool wasUpdateRights = false;
				bool wasUpdateVysvedcenie = false;
				bool wasUpdateDochadzka = false;
				bool wasUpdateMaturita = false;
				// Starts true once and is only ever cleared, so a single unsupported change
				// anywhere marks the whole run as failed after the loop.
				bool success = true;
				foreach (ListViewItem current_item in zoznam.Items)
				{
					m_Form.mainProgress.MoveNext();
					wwwSynchronizujZmena aktZmenaInfoItem = null;
					// Only valid items carry their change in Tag.
					if (current_item.Tag.GetType() == typeof(wwwSynchronizujZmena))
						aktZmenaInfoItem = (wwwSynchronizujZmena)current_item.Tag;

					if (!current_item.Checked)
					{ // ak nemam oznaceny, zmenu ignorujem.
						if (aktZmenaInfoItem != null)
							AddToSynchroLog("Ignored: " + aktZmenaInfoItem.LogStr());
						else
							AddToSynchroLog("Ignored: unknown");
					}
					else
					{ // zmena je zaskrtnuta
						// Checked items are expected to carry a change, since zoznam_ItemCheck
						// keeps items with Tag false unchecked. This per-item line goes to the
						// file log only.
						AddToSynchroLog("Synchro: " + aktZmenaInfoItem.LogStr(), false);

						if (aktZmenaInfoItem.tabulka == "znamkytabulka")
						{
							// Grade fields are read with int.Parse, so a missing or non-numeric
							// value throws here instead of defaulting. The event ID passes through
							// the same redirect that InitData filled.
							int studentid = int.Parse((string)aktZmenaInfoItem.riadok["studentid"]);
							int predmetid = int.Parse((string)aktZmenaInfoItem.riadok["predmetid"]);
							int udalostid = int.Parse((string)aktZmenaInfoItem.riadok["udalostid"]);
							if (m_udalostIDredirect.ContainsKey(udalostid)) // ID udalosti sa v Agende zmenilo
								udalostid = (int)m_udalostIDredirect[udalostid];
							string mesiac = (string)aktZmenaInfoItem.riadok["mesiac"];
							string data = (string)aktZmenaInfoItem.riadok["data"];
							int znamkaid = int.Parse((string)aktZmenaInfoItem.riadok["znamkaid"]);
							maxIDstudent = Math.Max(znamkaid, maxIDstudent);
							// These two subject IDs are rejected: success is cleared and the item
							// is skipped.
							if (predmetid == Const.PREDMET_HLAVNY_ID || predmetid == Const.PREDMET_OBLIGATNY_ID) {
								// tieto udaje sa pocitaju, neukladaju
								success = false;
								continue;
							}
							// zistim, ci uz taky zaznam existuje
							MainDataSet.ZnamkyRow znamkyRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetid, studentid, m_Form.m_CurrentYear);
							if (aktZmenaInfoItem.typ == "n")
							{ // nova znamka
								if (znamkyRow == null)
								{
									znamkyRow = m_Form.GetDataSet().Znamky.NewZnamkyRow();
									znamkyRow.PredmetID = predmetid;
									znamkyRow.StudentID = studentid;
									znamkyRow.YearID = m_Form.m_CurrentYear;
									m_Form.GetDataSet().Znamky.AddZnamkyRow(znamkyRow);
								}
								znamkyRow.p_zmena = MainTools.Tools.DateTimeDB(aktZmenaInfoItem.Cas);
								znamkyRow.p_zmena_user = aktZmenaInfoItem.m_ucitelID;
								ZnamkaMesiac znamky = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, mesiac);
								// na vysvedceni moze byt len jedna znamka
								if ((mesiac == "V1" || mesiac == "V2") && znamky.PocetZnamok(0) > 0)
								{
									if (znamky.Znamka(0) == ".")
									{
										znamky.ZmazZnamku(0, ".");
										znamky.PridajZnamku(udalostid, aktZmenaInfoItem.hodnota_po, znamkaid);
										znamky.UlozZnamkuAjExtra(m_Form, znamkyRow, mesiac);
										wasUpdateZnamky = true;
									}
									else if (znamky.Znamka(0) == aktZmenaInfoItem.hodnota_po)
									{ // rovnaka znamka uz existuje
									}
									else
									{
										MainDataSet.StudentRow zak = m_Form.m_DataManag.FindStudentFromIDs(studentid, m_Form.m_CurrentYear);
										string message = "V databáze evbeRa Agendy je už na vysvedčení známka, nemožno pridať novú - inú (z www stránky): ";
										message = message + znamky.Znamka(0) + " => " + aktZmenaInfoItem.hodnota_po;
										if (zak != null)
											message += ", žiak: " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(zak);
										MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetid);
										if (predmet != null)
											message += ", predmet: " + m_Form.m_DataFormat.GetPredmetMeno(predmet);
										message += ", z dátumu: " + DataProp.GetDatumPropertyValue(aktZmenaInfoItem.Cas, "datum_db");
										m_Form.m_UserConsole.Add(message);
									}
								}
								else
								{
									znamky.PridajZnamku(udalostid, aktZmenaInfoItem.hodnota_po, znamkaid);
									znamky.UlozZnamkuAjExtra(m_Form, znamkyRow, mesiac);
									wasUpdateZnamky = true;
								}
							}
							else if (aktZmenaInfoItem.typ == "c")
							{ // Zmena znamky

								if (znamkyRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze známka, na ktorej by sa dala aplikovať zmena z WWW stránky: " + data + ", z dátumu: " + DataProp.GetDatumPropertyValue(aktZmenaInfoItem.Cas, "datum_db") + ", obdobie: " + mesiac);
								}
								else
								{
									ZnamkaMesiac znamky = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, mesiac);
									bool vykonanaZmena = false;
									// A negative grade ID means the change is matched by its old
									// value, otherwise by ID. Only a successful match updates the
									// change time, user and stored cell; a miss, or a missing row,
									// is reported to the console.
									if (znamkaid < 0)
									{
										if (znamky.ZmenZnamku(udalostid, aktZmenaInfoItem.hodnota_pred, aktZmenaInfoItem.hodnota_po))
										{
											vykonanaZmena = true;
										}
									}
									else
									{
										if (znamky.ZmenZnamku(udalostid, znamkaid, aktZmenaInfoItem.hodnota_po))
										{
											vykonanaZmena = true;
										}
									}
									if (vykonanaZmena)
									{
										znamkyRow.p_zmena = MainTools.Tools.DateTimeDB(aktZmenaInfoItem.Cas);
										znamkyRow.p_zmena_user = aktZmenaInfoItem.m_ucitelID;
										znamky.UlozZnamkuAjExtra(m_Form, znamkyRow, mesiac);
										wasUpdateZnamky = true;
									}
									else
									{
										m_Form.m_UserConsole.Add("Neexistuje v databáze známka, na ktorej by sa dala aplikovať zmena z WWW stránky: " + aktZmenaInfoItem.hodnota_pred + " => " + aktZmenaInfoItem.hodnota_po + ", z dátumu: " + DataProp.GetDatumPropertyValue(aktZmenaInfoItem.Cas, "datum_db") + ", obdobie: " + mesiac);
									}
								}
							}
							else if (aktZmenaInfoItem.typ == "d")
							{ // Vymazavam znamku
								if (znamkyRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze známka, ktorá by sa mala podľa pokynov z WWW stránky vymazať: " + aktZmenaInfoItem.hodnota_pred + ", z dátumu: " + DataProp.GetDatumPropertyValue(aktZmenaInfoItem.Cas, "datum_db"));
								}
								else
								{
									ZnamkaMesiac znamky = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, mesiac);
									bool vykonaneMazanie = false;
									// Deletion follows the same rule, by old value for a negative
									// ID and by ID otherwise; a miss is reported with the student,
									// subject and grade ID.
									if (znamkaid < 0)
									{
										if (znamky.ZmazZnamku(udalostid, aktZmenaInfoItem.hodnota_pred))
										{
											vykonaneMazanie = true;
										}
									}
									else
									{
										if (znamky.ZmazZnamku(udalostid, znamkaid))
										{
											vykonaneMazanie = true;
										}
									}
									if (vykonaneMazanie)
									{
										znamkyRow.p_zmena = MainTools.Tools.DateTimeDB(aktZmenaInfoItem.Cas);
										znamkyRow.p_zmena_user = aktZmenaInfoItem.m_ucitelID;
										znamky.UlozZnamkuAjExtra(m_Form, znamkyRow, mesiac);
										wasUpdateZnamky = true;
									}
									else
									{
										MainDataSet.StudentRow zak = m_Form.m_DataManag.FindStudentFromIDs(studentid, m_Form.m_CurrentYear);
										string message = "Neexistuje v databáze známka, ktorá by sa mala podľa pokynov z WWW stránky vymazať: " + data + ", dátum: " + DataProp.GetDatumPropertyValue(aktZmenaInfoItem.Cas, "datum_db");
										if (zak != null)
											message += ", žiak: " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(zak);
										MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetid);
										if (predmet != null)
											message += ", predmet: " + m_Form.m_DataFormat.GetPredmetMeno(predmet);
										message += ", ZnamkaID=" + znamkaid;
										m_Form.m_UserConsole.Add(message);
									}
								}
							}
							else
							{
								success = false;
							}
						}
						else if (aktZmenaInfoItem.tabulka == "znamkyudalost")
						{
							// Event fields with their fallbacks: weight 20, type 1,
							// p_najskor_priemer 0, teacher 0. The event ID is redirected as in
							// InitData. A color is normalized through ColorFromString and
							// ColorToHTML6 with black as fallback, and an empty color stays empty.
							int triedaid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["triedaid"]);
							int predmetid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["predmetid"]);
							string p_meno = (string)aktZmenaInfoItem.riadok["p_meno"];
							string mesiac = (string)aktZmenaInfoItem.riadok["mesiac"];
							double p_vaha = MainTools.Tools.StrToDouble(aktZmenaInfoItem.riadok["p_vaha"], 20);
							int p_typ_udalosti = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["p_typ_udalosti"], 1);
							int p_najskor_priemer = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["p_najskor_priemer"], 0);
							int udalostid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["udalostid"]);
							if (m_udalostIDredirect.ContainsKey(udalostid)) // ID udalosti sa v Agende zmenilo
								udalostid = (int)m_udalostIDredirect[udalostid];
							maxIDstudent = Math.Max(udalostid, maxIDstudent);
							int p_ucitelid = aktZmenaInfoItem.riadok.ContainsKey("ucitelid") ? MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["ucitelid"], 0) : 0;
							string p_farba = null;
							if (aktZmenaInfoItem.riadok.ContainsKey("p_farba"))
							{
								p_farba = (string)aktZmenaInfoItem.riadok["p_farba"];
								if (p_farba != "")
									p_farba = MainTools.Tools.ColorToHTML6(MainTools.Tools.ColorFromString(p_farba, System.Drawing.Color.Black));
							}

							if (aktZmenaInfoItem.typ == "n")
							{ // Nova udalost
								// A new event is stored under the redirected ID with the new value
								// as its name; a teacher ID of 0 or less is stored as null.
								MainDataSet.ZnamkyUdalostRow znUdalostRow = m_Form.GetDataSet().ZnamkyUdalost.NewZnamkyUdalostRow();
								znUdalostRow.YearID = m_Form.m_CurrentYear;
								znUdalostRow.UdalostID = udalostid;
								znUdalostRow.TriedaID = triedaid;
								znUdalostRow.PredmetID = predmetid;
								znUdalostRow.p_meno = aktZmenaInfoItem.hodnota_po;
								znUdalostRow.p_vaha = p_vaha;
								znUdalostRow.p_typ_udalosti = p_typ_udalosti;
								znUdalostRow.Mesiac = mesiac;
								znUdalostRow.p_najskor_priemer = p_najskor_priemer;
								if (p_ucitelid <= 0)
									znUdalostRow.SetUcitelIDNull();
								else
									znUdalostRow.UcitelID = p_ucitelid;
								if (p_farba != null && p_farba != "")
									znUdalostRow.p_farba = p_farba;
								m_Form.GetDataSet().ZnamkyUdalost.Rows.Add(znUdalostRow);
								wasUpdateZnamkyUdalost = true;
							}
							else if (aktZmenaInfoItem.typ == "c")
							{ // Zmena udalosti
								MainDataSet.ZnamkyUdalostRow znUdalostRow = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostid);
								if (znUdalostRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze udalosť, na ktorej by sa dala aplikovať zmena z WWW stránky: " + p_meno);
								}
								else
								{
									// One column is applied per change. An unknown column clears
									// success, but the table is still flagged for saving.
									if (aktZmenaInfoItem.stlpec == "p_meno")
										znUdalostRow.p_meno = aktZmenaInfoItem.hodnota_po;
									else if (aktZmenaInfoItem.stlpec == "p_vaha")
										znUdalostRow.p_vaha = MainTools.Tools.StrToDouble(aktZmenaInfoItem.hodnota_po, 20);
									else if (aktZmenaInfoItem.stlpec == "p_typ_udalosti")
										znUdalostRow.p_typ_udalosti = MainTools.Tools.StrToInt(aktZmenaInfoItem.hodnota_po, 1);
									else if (aktZmenaInfoItem.stlpec == "p_najskor_priemer")
										znUdalostRow.p_najskor_priemer = MainTools.Tools.StrToInt(aktZmenaInfoItem.hodnota_po, 0); 
									else if (aktZmenaInfoItem.stlpec == "ucitelid")
										znUdalostRow.UcitelID = MainTools.Tools.StrToInt(aktZmenaInfoItem.hodnota_po, 0); 
									else if (aktZmenaInfoItem.stlpec == "p_farba")
										znUdalostRow.p_farba = MainTools.Tools.ColorToHTML6(MainTools.Tools.ColorFromString(aktZmenaInfoItem.hodnota_po, System.Drawing.Color.Black));
									else if (aktZmenaInfoItem.stlpec == "mesiac")
									{
										// A move to 'polrok' is skipped without error. Allowed
										// moves are: to 'polrok1', 'polrok2' or 'rok'; from 'rok';
										// from 'polrok1' to mesiac9–mesiac12 or mesiac1; and from
										// 'polrok2' to mesiac2–mesiac6. Any other move, such as
										// 'polrok1' to 'mesiac3', clears success.
										if (aktZmenaInfoItem.hodnota_po != "polrok")
										{
											if (aktZmenaInfoItem.hodnota_po == "polrok1" || aktZmenaInfoItem.hodnota_po == "polrok2" ||
												aktZmenaInfoItem.hodnota_pred == "polrok1" && (aktZmenaInfoItem.hodnota_po == "mesiac9" || aktZmenaInfoItem.hodnota_po == "mesiac10" || aktZmenaInfoItem.hodnota_po == "mesiac11" || aktZmenaInfoItem.hodnota_po == "mesiac12" || aktZmenaInfoItem.hodnota_po == "mesiac1") || 
												aktZmenaInfoItem.hodnota_pred == "polrok2" && (aktZmenaInfoItem.hodnota_po == "mesiac2" || aktZmenaInfoItem.hodnota_po == "mesiac3" || aktZmenaInfoItem.hodnota_po == "mesiac4" || aktZmenaInfoItem.hodnota_po == "mesiac5" || aktZmenaInfoItem.hodnota_po == "mesiac6") ||
												aktZmenaInfoItem.hodnota_po == "rok" || aktZmenaInfoItem.hodnota_pred == "rok")
											{ // povolene kombinacie obdobi
												znUdalostRow.Mesiac = aktZmenaInfoItem.hodnota_po;
											}
											else
											{
												success = false;
											}
										}
									}
									else 
										success = false;

									wasUpdateZnamkyUdalost = true;
								}	
							}
							else if (aktZmenaInfoItem.typ == "d")
							{ // vymazanie udalosti
								MainDataSet.ZnamkyUdalostRow znUdalostRow = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostid);
								if (znUdalostRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze udalosť, ktorá by sa mala vymazať: " + p_meno);
								}
								else
								{
									znUdalostRow.Delete();
									wasUpdateZnamkyUdalost = true;
								}
							}
							else
								success = false;
						} // if zmena tabulky udalosti
						else if (aktZmenaInfoItem.tabulka == "vcelicka")
						{
							// Note fields; the note ID is redirected when InitData gave the note a
							// new local ID.
							int studentid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["studentid"]);
							int predmetid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["predmetid"]);
							int typ = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["p_typ"], 0);
							string p_text = (string)aktZmenaInfoItem.riadok["p_text"];
							int vcelickaid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["vcelickaid"]);
							if (m_vcelickaIDredirect.ContainsKey(vcelickaid)) // ID poznamky sa v Agende zmenilo
								vcelickaid = (int)m_vcelickaIDredirect[vcelickaid];
							maxIDstudent = Math.Max(vcelickaid, maxIDstudent);
							int p_ucitelid = aktZmenaInfoItem.riadok.ContainsKey("ucitelid") ? MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["ucitelid"], 0) : 0;
							if (aktZmenaInfoItem.typ == "n")
							{ // Nova poznamka/vcelicka
								MainDataSet.VcelickaRow vcelickaRow = m_Form.GetDataSet().Vcelicka.NewVcelickaRow();
								vcelickaRow.YearID = m_Form.m_CurrentYear;
								vcelickaRow.VcelickaID = vcelickaid;
								vcelickaRow.StudentID = studentid;
								vcelickaRow.PredmetID = predmetid;
								// Texts longer than 250 characters are cut to 250 before storing.
								if (aktZmenaInfoItem.hodnota_po.Length > 250)
								{
									aktZmenaInfoItem.hodnota_po = aktZmenaInfoItem.hodnota_po.Substring(0, 250);
								}
								vcelickaRow.p_text = aktZmenaInfoItem.hodnota_po;
								vcelickaRow.p_typ = typ;
								// Without p_datum the note is dated now. The e-mail and view dates
								// are set only when they parse and their year isn't 1234.
								if ( aktZmenaInfoItem.riadok.ContainsKey("p_datum") )
								{
									vcelickaRow.p_datum = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.riadok["p_datum"].ToString());
								}
								else 
								{
									vcelickaRow.p_datum = MainTools.Tools.DateTimeDB(DateTime.Now);
								}
								if ( aktZmenaInfoItem.riadok.ContainsKey("p_datum_email") )
								{
									DateTime dtEmail = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.riadok["p_datum_email"].ToString());
									if (dtEmail != DateTime.MinValue && dtEmail.Year != 1234) { vcelickaRow.p_datum_email = dtEmail; }
								}
								if ( aktZmenaInfoItem.riadok.ContainsKey("p_datum_view") )
								{
									DateTime dtView = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.riadok["p_datum_view"].ToString());
									if (dtView != DateTime.MinValue && dtView.Year != 1234) { vcelickaRow.p_datum_view = dtView; }
								}
								vcelickaRow.UcitelID = p_ucitelid;
								m_Form.GetDataSet().Vcelicka.Rows.Add(vcelickaRow);
								wasUpdateVcelicka = true;
							}
							else if (aktZmenaInfoItem.typ == "c")
							{ // Zmena udajov poznamky
								MainDataSet.VcelickaRow vcelickaRow = m_Form.GetDataSet().Vcelicka.FindByVcelickaID(vcelickaid);
								if (vcelickaRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze poznámka, na ktorej by sa dala aplikovať zmena z WWW stránky: " + p_text);
								}
								else
								{
									// p_text, p_typ and the two date columns are applied; a date
									// failing the same test clears its column to null.
									if (aktZmenaInfoItem.stlpec == "p_text")
										{
										if (aktZmenaInfoItem.hodnota_po.Length > 250)
										{
											aktZmenaInfoItem.hodnota_po = aktZmenaInfoItem.hodnota_po.Substring(0, 250);
										}
										vcelickaRow.p_text = aktZmenaInfoItem.hodnota_po;
										}
									else if (aktZmenaInfoItem.stlpec == "p_typ")
										vcelickaRow.p_typ = MainTools.Tools.StrToInt(aktZmenaInfoItem.hodnota_po, 0);
									else if (aktZmenaInfoItem.stlpec == "p_datum_email")
									{
										DateTime dtInfo = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.hodnota_po);
										if (dtInfo != DateTime.MinValue && dtInfo.Year != 1234) { vcelickaRow.p_datum_email = dtInfo; }
										else vcelickaRow.Setp_datum_emailNull();
									}
									else if (aktZmenaInfoItem.stlpec == "p_datum_view")
									{
										DateTime dtInfo = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.hodnota_po);
										if (dtInfo != DateTime.MinValue && dtInfo.Year != 1234) { vcelickaRow.p_datum_view = dtInfo; }
										else vcelickaRow.Setp_datum_viewNull();
									}
									else
										success = false;
									wasUpdateVcelicka = true;
								}
							}
							else if (aktZmenaInfoItem.typ == "d")
							{ // vymazanie poznamky
								MainDataSet.VcelickaRow vcelickaRow = m_Form.GetDataSet().Vcelicka.FindByVcelickaID(vcelickaid);
								if (vcelickaRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze poznámka, ktorá by sa mala vymazať: " + p_text);
								}
								else
								{
									vcelickaRow.Delete();
									wasUpdateVcelicka = true;
								}
							}
							else
								success = false;
						} // if zmena tabulky vcelicka
						else if (aktZmenaInfoItem.tabulka == "ucitel")
						{
							// Teacher changes apply to the listed columns. An empty validity date,
							// or one failing the parse test, is stored as null. The chip number is
							// passed with the stored one to KartyCisla.UpdateIsicCislo, and its
							// result is stored.
							int ucitelidint = int.Parse((string)aktZmenaInfoItem.riadok["ucitelid"]);
							maxIDstudent = Math.Max(ucitelidint, maxIDstudent);

							if (aktZmenaInfoItem.typ == "c")
							{ // Zmena udajov ucitela
								MainDataSet.UcitelRow ucitRow = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelidint);
								if (ucitRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze učiteľ, na ktorom by sa dala aplikovať zmena z WWW stránky.");
								}
								else
								{
									if (aktZmenaInfoItem.stlpec == "p_www_login")
										ucitRow.p_www_login = aktZmenaInfoItem.hodnota_po;
									else if (aktZmenaInfoItem.stlpec == "p_www_heslo")
										ucitRow.p_www_heslo = aktZmenaInfoItem.hodnota_po;
									else if (aktZmenaInfoItem.stlpec == "p_mail")
										ucitRow.p_mail = aktZmenaInfoItem.hodnota_po;
									else if (aktZmenaInfoItem.stlpec == "p_isic_cislo")
										ucitRow.p_isic_cislo = aktZmenaInfoItem.hodnota_po;
									else if (aktZmenaInfoItem.stlpec == "p_isic_plati_do")
									{
										if (aktZmenaInfoItem.hodnota_po == "") 
										{
											ucitRow.Setp_isic_plati_doNull();
										}
										else
										{
											DateTime temp = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.hodnota_po);
											if (temp != DateTime.MinValue && temp.Year != 1234) { ucitRow.p_isic_plati_do = temp; }
											else ucitRow.Setp_isic_plati_doNull();
										}
									}
									else if (aktZmenaInfoItem.stlpec == "p_cislo_cipu")
										ucitRow.p_cislo_cipu = KartyCisla.UpdateIsicCislo(ucitRow["p_cislo_cipu"].ToString(), aktZmenaInfoItem.hodnota_po);
									else
										success = false;
									wasUpdateUcitel = true;
								}

							}
							else
								success = false;
						} // if zmena tabulky ucitel
						else if (aktZmenaInfoItem.tabulka == "studentpredmettyp")
						{
							// Both 'c' and 'n' set subject types on the grade row, which is
							// created when missing. Setting typ1 copies it into typ2 when typ2 is
							// null or 0, and the reverse, so typ1=3 with an empty typ2 gives 3 and
							// 3. An 'n' row without a column takes typ1 and typ2 from its fields,
							// falling back to the new value.
							int studentid = int.Parse((string)aktZmenaInfoItem.riadok["studentid"]);
							int predmetid = int.Parse((string)aktZmenaInfoItem.riadok["predmetid"]);
							int typ_noveho_predmetu = int.Parse(aktZmenaInfoItem.hodnota_po);
							MainDataSet.StudentRow zak = m_Form.m_DataManag.FindStudentFromIDs(studentid, m_Form.m_CurrentYear);
							MainDataSet.ZnamkyRow zn = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetid, studentid, m_Form.m_CurrentYear);

							if (aktZmenaInfoItem.typ == "c" || aktZmenaInfoItem.typ == "n")
							{ // zmena ci nastavenie typu predmetu
								if (zak == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze študent, pre ktorého by sa dala aplikovať zmena z WWW stránky.");
								}
								else
								{
									if (zn == null)
									{ // riadok znamok vytvarame automaticky
										zn = m_Form.GetDataSet().Znamky.NewZnamkyRow();
										zn.StudentID = studentid;
										zn.PredmetID = predmetid;
										zn.YearID = m_Form.m_CurrentYear;
										m_Form.GetDataSet().Znamky.AddZnamkyRow(zn);
										wasUpdateZnamky = true;
									}
									if (aktZmenaInfoItem.stlpec == "typ1")
									{
										zn.Typ1 = typ_noveho_predmetu;
										if (zn.IsTyp2Null() || zn.Typ2 == 0)
											zn.Typ2 = typ_noveho_predmetu;
									}
									else if (aktZmenaInfoItem.stlpec == "typ2")
									{
										zn.Typ2 = typ_noveho_predmetu;
										if (zn.IsTyp1Null() || zn.Typ1 == 0)
											zn.Typ1 = typ_noveho_predmetu;
									}
									else if (aktZmenaInfoItem.typ == "n" && aktZmenaInfoItem.stlpec == null)
									{
										zn.Typ1 = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["typ1"], typ_noveho_predmetu);
										zn.Typ2 = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["typ2"], typ_noveho_predmetu);
									}
									else 
										success = false;
									wasUpdateZnamky = true;
								}
							}					
							else
								success = false;
						} // if zmena tabulky studentpredmettyp
						else if (aktZmenaInfoItem.tabulka == "student")
						{
							int studentidint = int.Parse((string)aktZmenaInfoItem.riadok["studentid"]);
							maxIDstudent = Math.Max(studentidint, maxIDstudent);

							if (aktZmenaInfoItem.typ == "c")
							{ // Zmena udajov studenta
								MainDataSet.StudentRow ziakRow = m_Form.m_DataManag.FindStudentFromIDs(studentidint, m_Form.m_CurrentYear);
								if (ziakRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze študent, na ktorom by sa dala aplikovať zmena z WWW stránky.");
								}
								else
								{
									// Student card data is split over two rows: the ISIC number
									// and its validity in StudentExtra, and the chip number and
									// its validity range in StudentGlobal. Either row is created
									// when missing.
									MainDataSet.StudentExtraRow extraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(ziakRow.StudentID, ziakRow.YearID, ziakRow.Kopia);
									if (extraRow == null)
										extraRow = m_Form.m_DataManag.MakeStudentExtraRow(ziakRow.StudentID, ziakRow.Kopia);

									// cisla kariet su v globalnom zazname
									MainDataSet.StudentGlobalRow globalRow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(ziakRow.StudentID, ziakRow.Kopia);
									if (globalRow == null)
										globalRow = m_Form.m_DataManag.MakeStudentGlobalRow(ziakRow.StudentID, ziakRow.Kopia);


									if (aktZmenaInfoItem.stlpec == "p_isic_cislo")
									{
										extraRow.p_isic_cislo = aktZmenaInfoItem.hodnota_po;
										wasUpdateStudentExtra = true;
									}
									else if (aktZmenaInfoItem.stlpec == "p_isic_plati_do")
									{
										if (aktZmenaInfoItem.hodnota_po == "") 
										{
											extraRow.Setp_isic_plati_doNull();
										}
										else
										{
											DateTime temp = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.hodnota_po);
											if (temp != DateTime.MinValue && temp.Year != 1234) { extraRow.p_isic_plati_do = temp; }
											else extraRow.Setp_isic_plati_doNull();
										}
										wasUpdateStudentExtra = true;
									}
									else if (aktZmenaInfoItem.stlpec == "p_cislo_cipu")
									{
										globalRow.p_cislo_cipu = KartyCisla.UpdateIsicCislo(globalRow["p_cislo_cipu"].ToString(), aktZmenaInfoItem.hodnota_po);
										wasUpdateStudentGlobal = true;
									}
									else if (aktZmenaInfoItem.stlpec == "p_srn_platnost_od")
									{
										DateTime temp = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.hodnota_po);
										if (temp != DateTime.MinValue && temp.Year != 1234) { globalRow.p_srn_platnost_od = temp; }
										else globalRow.Setp_srn_platnost_odNull();
										wasUpdateStudentGlobal = true;
									}
									else if (aktZmenaInfoItem.stlpec == "p_srn_platnost_do")
									{
										DateTime temp = MainTools.Tools.ParseDateTime(aktZmenaInfoItem.hodnota_po);
										if (temp != DateTime.MinValue && temp.Year != 1234) { globalRow.p_srn_platnost_do = temp; }
										else globalRow.Setp_srn_platnost_doNull();
										wasUpdateStudentGlobal = true;
									}
									else if (aktZmenaInfoItem.stlpec == "p_cislo_katalogu")
									{
										// A catalog number is applied only when it parses to a
										// positive number; otherwise nothing changes and success
										// is left as it is.
										int n_katal_cislo = MainTools.Tools.StrToInt(aktZmenaInfoItem.hodnota_po, -1);
										if (n_katal_cislo > 0)
										{
											ziakRow.p_cislo_katalogu = n_katal_cislo;
											wasUpdateStudent = true;
										}
									}
									else
										success = false;
								}									
							}
							else
								success = false;
						} // if zmena tabulky student
						else if (aktZmenaInfoItem.tabulka == "vysvedcenie")
						{
							int studentidint = int.Parse((string)aktZmenaInfoItem.riadok["studentid"]);
							maxIDstudent = Math.Max(studentidint, maxIDstudent);

							if (aktZmenaInfoItem.typ == "c")
							{ // Zmena udajov studenta - pri hodnotach na vysvedceni
								MainDataSet.StudentRow ziakRow = m_Form.m_DataManag.FindStudentFromIDs(studentidint, m_Form.m_CurrentYear);
								if (ziakRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze vysvedčenie pre žiaka, na ktorom by sa dala aplikovať zmena z WWW stránky. Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
									success = false;
								}
								else
								{
									MainDataSet.VysvedcenieRow vysvedRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(ziakRow.StudentID, ziakRow.YearID, ziakRow.Kopia);
									if (vysvedRow == null)
									{
										m_Form.m_UserConsole.Add("Neexistuje v databáze vysvedčenie pre žiaka, na ktorom by sa dala aplikovať zmena z WWW stránky. Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
										success = false;
									}
									else if (
										aktZmenaInfoItem.stlpec == "p_ospravedlnene_1"
										|| aktZmenaInfoItem.stlpec == "p_neospravedlnene_1"
										|| aktZmenaInfoItem.stlpec == "p_ospravedlnene_2"
										|| aktZmenaInfoItem.stlpec == "p_neospravedlnene_2"
										|| aktZmenaInfoItem.stlpec == "p_ospravedlnene_prax_1"
										|| aktZmenaInfoItem.stlpec == "p_neospravedlnene_prax_1"
										|| aktZmenaInfoItem.stlpec == "p_ospravedlnene_prax_2"
										|| aktZmenaInfoItem.stlpec == "p_neospravedlnene_prax_2"
										)
									{
										// An empty value clears the column to null; anything else
										// is stored as a double, with 0.0 for text that doesn't
										// parse.
										if (aktZmenaInfoItem.hodnota_po == "")
											vysvedRow[aktZmenaInfoItem.stlpec] = System.DBNull.Value;
										else
											vysvedRow[aktZmenaInfoItem.stlpec] = MainTools.Tools.StrToDouble(aktZmenaInfoItem.hodnota_po, 0.0);
										wasUpdateVysvedcenie = true;
									}
									else
										success = false;
								}
							}
							else
								success = false;
						} // if zmena tabulky vysvedcenie
						else if (aktZmenaInfoItem.tabulka == "maturita")
						{
							int studentidint = int.Parse((string)aktZmenaInfoItem.riadok["studentid"]);
							maxIDstudent = Math.Max(studentidint, maxIDstudent);
							MainDataSet.StudentRow ziakRow = m_Form.m_DataManag.FindStudentFromIDs(studentidint, m_Form.m_CurrentYear);
							if (ziakRow == null)
							{
								m_Form.m_UserConsole.Add("Neexistuje v databáze žiak, na ktorom by sa dala aplikovať zmena z WWW stránky. Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
								success = false;
							}
							else
							{
								MainDataSet.MaturitaRow maturitaRow = m_Form.m_DataManag.FindMaturitaRow(ziakRow.StudentID);
								if (maturitaRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze záznam o maturite žiaka, na ktorom by sa dala aplikovať zmena z WWW stránky. Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
									success = false;
								}
								else if (
										aktZmenaInfoItem.stlpec.StartsWith("p_maturita_z") 
										|| aktZmenaInfoItem.stlpec.StartsWith("p_percentil_")
										|| aktZmenaInfoItem.stlpec.StartsWith("p_pisomna_")
										|| aktZmenaInfoItem.stlpec.StartsWith("p_ustna_")
										|| aktZmenaInfoItem.stlpec.StartsWith("p_praktik_")
										|| aktZmenaInfoItem.stlpec.StartsWith("p_cislo_temy_")
										|| aktZmenaInfoItem.stlpec.StartsWith("p_hodnotenia_")
										)
								{
									// A deletion must carry an empty new value, and a new entry an
									// empty old value.
									if (aktZmenaInfoItem.typ == "d" && aktZmenaInfoItem.hodnota_po != "")
									{
										m_Form.m_UserConsole.Add("Chybná zmena z WWW stránky.");
										success = false;
									}
									else if (aktZmenaInfoItem.typ == "n" && aktZmenaInfoItem.hodnota_pred != "")
									{
										m_Form.m_UserConsole.Add("Chybná zmena z WWW stránky.");
										success = false;
									}
									else
									{
										// Zistime id predmetu, a vyhladame, ci medzi priradenymi v maturite je to ID
										String suffix = aktZmenaInfoItem.stlpec.Substring(aktZmenaInfoItem.stlpec.Length - 1, 1);
										if (aktZmenaInfoItem.stlpec.Substring(aktZmenaInfoItem.stlpec.Length - 2, 1) == "d")
											suffix = aktZmenaInfoItem.stlpec.Substring(aktZmenaInfoItem.stlpec.Length - 2, 2);

										int idpredmetu = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["p_maturita_p" + suffix].ToString(), -1);
										if (idpredmetu == -1)
										{
											m_Form.m_UserConsole.Add("Chybná zmena hodnotenia z maturity na WWW stránke (neplatný predmet).");
											success = false;
										}
										else
										{
											// The web's subject slot may differ from the local
											// one. When the local slot with the same suffix holds
											// another subject, slots 1–5 and then d1–d2 are
											// searched for the subject, and the column is renamed
											// to match. 'p_ustna_d1' becomes 'p_ustna_2' when
											// local slot 2 holds that subject.
											bool najdeny = true;
											string stlpec = aktZmenaInfoItem.stlpec;
											if (maturitaRow["p_maturita_p" + suffix] == System.DBNull.Value || (int)maturitaRow["p_maturita_p" + suffix] != idpredmetu)
											{
												najdeny = false;

												for (int i = 1; i <= 7; i++)
												{ // zistim, ci v [i] je ID predmetu
													string nahrada = (i <= 5) ? i.ToString() : "d" + (i-5).ToString();
													if (maturitaRow["p_maturita_p" + nahrada] != System.DBNull.Value && (int)maturitaRow["p_maturita_p" + nahrada] == idpredmetu)
													{
														stlpec = aktZmenaInfoItem.stlpec.Substring(0, aktZmenaInfoItem.stlpec.Length - suffix.Length) + nahrada;
														najdeny = true;
														break;
													}
												}
											}
											// A subject not assigned locally is reported and
											// clears success; an empty new value clears the target
											// column to null.
											if (!najdeny)
											{
												m_Form.m_UserConsole.Add("Zmena hodnotenia z maturity na WWW stránke pre predmet, ktorý študent nemá priradený.");
												success = false;
											}
											else
											{
												if (aktZmenaInfoItem.hodnota_po == "")
												{
													maturitaRow[stlpec] = System.DBNull.Value;
												}
												else
													maturitaRow[stlpec] = aktZmenaInfoItem.hodnota_po;
												wasUpdateMaturita = true;
											}
										}
									}
								}
								else
									success = false;
							}									
						} // if zmena tabulky maturita
						else if (aktZmenaInfoItem.tabulka == "rights")
						{
							// The right ID is mapped to the ID reserved in InitData. New rights
							// store class and subject as null when they are 0 or less.
							int rightid = aktZmenaInfoItem.riadokIDint;
							if (m_rightsIDredirect.ContainsKey(rightid))
								rightid = (int)m_rightsIDredirect[rightid];
							maxIDstudent = Math.Max(rightid, maxIDstudent);
							int p_ucitelid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["ucitelid"]);
							int p_righttypeid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["righttypeid"]);
							int p_tridaid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["triedaid"]);
							int p_predmetid = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["predmetid"]);
							int p_read_edit_flag = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["p_read_edit_flag"], 0);
							UserRight righttypeItem = UserRights.GetUserRight(p_righttypeid);
							if (aktZmenaInfoItem.typ == "n")
							{ // Nove pravo
								MainDataSet.RightsRow rightsTnuRow = m_Form.GetDataSet().Rights.NewRightsRow();
								rightsTnuRow.ID = rightid;
								rightsTnuRow.UcitelID = p_ucitelid;
								rightsTnuRow.RightTypeID = p_righttypeid;
								rightsTnuRow.p_read_edit_flag = p_read_edit_flag;
								if (p_tridaid > 0)
									rightsTnuRow.TriedaID = p_tridaid;
								else
									rightsTnuRow.SetTriedaIDNull();
								if (p_predmetid > 0)
									rightsTnuRow.PredmetID = p_predmetid;
								else
									rightsTnuRow.SetPredmetIDNull();
								m_Form.GetDataSet().Rights.AddRightsRow(rightsTnuRow);
								wasUpdateRights = true;
							}
							else if (aktZmenaInfoItem.typ == "c")
							{ // Zmena prava sa nesynchronizuje
								// A change to an existing right isn't applied and clears success;
								// a missing right is only reported.
								MainDataSet.RightsRow rightsRow = m_Form.GetDataSet().Rights.FindByID(rightid);
								if (rightsRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze právo, na ktorom by sa dala aplikovať zmena z WWW stránky: " + righttypeItem.Text);
								}
								else
								{
									success = false;
								}
							}
							else if (aktZmenaInfoItem.typ == "d")
							{ // vymazanie prava
								MainDataSet.RightsRow rightsRow = m_Form.GetDataSet().Rights.FindByID(rightid);
								if (rightsRow == null)
								{
									m_Form.m_UserConsole.Add("Neexistuje v databáze právo, ktoré by sa malo vymazať: " + righttypeItem.Text);
								}
								else
								{
									rightsRow.Delete();
									wasUpdateRights = true;
								}
							}
							else
								success = false;
						} // if zmena tabulky rights
						else if (aktZmenaInfoItem.tabulka == "dochadzka")
						{
							// Attendance is keyed by date without time, subject, student, type and
							// year. Type 7 must fall on a Monday and type 30 on the first of a
							// month; otherwise the row is reported and skipped without clearing
							// success.
							int chybanieZiakID = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["studentid"]);
							int chybaniePredmetID = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["predmetid"], 0);
							int chybanieDochadzkaID = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["dochadzkaid"], 0);
							int chybanieTyp = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["typ"]);

							// datum bez casu
							DateTime datum = DataFormat.ParseDateTime(aktZmenaInfoItem.riadok["datum"].ToString()).Date;
							if (chybanieTyp == 7 && datum.DayOfWeek != DayOfWeek.Monday)
								m_Form.m_UserConsole.Add("Nesprávny dátum pre údaj o dochádzke za týždeň: " + datum.ToShortDateString());
							else if (chybanieTyp == 30 && datum.Day != 1)
								m_Form.m_UserConsole.Add("Nesprávny dátum pre údaj o dochádzke za mesiac: " + datum.ToShortDateString());
							else
							{
								MainDataSet.DochadzkaRow chybanieRow = m_Form.GetDataSet().Dochadzka.FindByDatumPredmetIDStudentIDTypYearID(datum, chybaniePredmetID, chybanieZiakID, chybanieTyp, m_Form.m_CurrentYear);
								if (aktZmenaInfoItem.typ == "n")
								{
									if (chybanieRow == null)
									{
										chybanieRow = m_Form.GetDataSet().Dochadzka.NewDochadzkaRow();
										chybanieRow.YearID = m_Form.m_CurrentYear;
										chybanieRow.PredmetID = chybaniePredmetID;
										chybanieRow.StudentID = chybanieZiakID;
										chybanieRow.Typ = chybanieTyp;
										chybanieRow.Datum = datum;
										chybanieRow.p_zmena = MainTools.Tools.DateTimeDB(aktZmenaInfoItem.Cas);
										chybanieRow.p_zmena_user = aktZmenaInfoItem.m_ucitelID;
										m_Form.GetDataSet().Dochadzka.Rows.Add(chybanieRow);
									}
									// The web's attendance ID is adopted only when the local row
									// has none.
									if (chybanieRow.IsDochadzkaIDNull() && chybanieDochadzkaID > 0)
										chybanieRow.DochadzkaID = chybanieDochadzkaID;
									// A new entry fills a field only when the local value is null
									// or zero, or blank for the note, so values already entered
									// locally win over the web's.
									if (aktZmenaInfoItem.riadok.ContainsKey("ospr") && aktZmenaInfoItem.riadok["ospr"].ToString() != "")
										if (chybanieRow.IsOsprNull() || chybanieRow.Ospr == 0)
											chybanieRow.Ospr = MainTools.Tools.StrToDouble(aktZmenaInfoItem.riadok["ospr"], 0);
									if (aktZmenaInfoItem.riadok.ContainsKey("neosp") && aktZmenaInfoItem.riadok["neosp"].ToString() != "")
										if (chybanieRow.IsNeospNull() || chybanieRow.Neosp == 0)
											chybanieRow.Neosp = MainTools.Tools.StrToDouble(aktZmenaInfoItem.riadok["neosp"], 0);
									if (aktZmenaInfoItem.riadok.ContainsKey("praxospr") && aktZmenaInfoItem.riadok["praxospr"].ToString() != "")
										if (chybanieRow.IsPraxOsprNull() || chybanieRow.PraxOspr == 0)
											chybanieRow.PraxOspr = MainTools.Tools.StrToDouble(aktZmenaInfoItem.riadok["praxospr"], 0);
									if (aktZmenaInfoItem.riadok.ContainsKey("praxneosp") && aktZmenaInfoItem.riadok["praxneosp"].ToString() != "")
										if (chybanieRow.IsPraxNeospNull() || chybanieRow.PraxNeosp == 0)
											chybanieRow.PraxNeosp = MainTools.Tools.StrToDouble(aktZmenaInfoItem.riadok["praxneosp"], 0);
									if (aktZmenaInfoItem.riadok.ContainsKey("poznamka") && aktZmenaInfoItem.riadok["poznamka"].ToString() != "")
										if (chybanieRow.IsPoznamkaNull() || chybanieRow.Poznamka.Trim() == "")
										{
											string pozn = aktZmenaInfoItem.riadok["poznamka"].ToString();
											// The note is cut to the column's maximum length from
											// the data definition.
											int poznMax = m_Form.m_DataDef.GetStringMaxLength("Dochadzka", "Poznamka");
											if (pozn.Length > poznMax) { pozn = pozn.Substring(0, poznMax); }
											chybanieRow.Poznamka = pozn;
										}
									if (aktZmenaInfoItem.riadok.ContainsKey("neskore") && aktZmenaInfoItem.riadok["neskore"].ToString() != "")
										if (chybanieRow.IsNeskoreNull() || chybanieRow.Neskore == 0)
											chybanieRow.Neskore = MainTools.Tools.StrToInt(aktZmenaInfoItem.riadok["neskore"], 0);
									wasUpdateDochadzka = true;
								}
								else if (aktZmenaInfoItem.typ == "c")
								{
									// A change also creates the record when it is missing, then
									// sets the one named column. An unknown column clears success
									// but still flags the table.
									if (chybanieRow == null)
									{
										chybanieRow = m_Form.GetDataSet().Dochadzka.NewDochadzkaRow();
										chybanieRow.YearID = m_Form.m_CurrentYear;
										chybanieRow.PredmetID = chybaniePredmetID;
										chybanieRow.StudentID = chybanieZiakID;
										chybanieRow.Typ = chybanieTyp;
										chybanieRow.Datum = datum;
										chybanieRow.p_zmena = MainTools.Tools.DateTimeDB(aktZmenaInfoItem.Cas);
										chybanieRow.p_zmena_user = aktZmenaInfoItem.m_ucitelID;
										m_Form.GetDataSet().Dochadzka.Rows.Add(chybanieRow);
									}	
									if (chybanieRow != null)
									{
										if (chybanieRow.IsDochadzkaIDNull() && chybanieDochadzkaID > 0)
											chybanieRow.DochadzkaID = chybanieDochadzkaID;

										if (aktZmenaInfoItem.stlpec == "poznamka")
										{ 
											string pozn = aktZmenaInfoItem.hodnota_po;
											int poznMax = m_Form.m_DataDef.GetStringMaxLength("Dochadzka", "Poznamka");
											if (pozn.Length > poznMax) { pozn = pozn.Substring(0, poznMax); }
											chybanieRow.Poznamka = pozn;
										}
										else if (aktZmenaInfoItem.stlpec == "ospr")
											chybanieRow.Ospr = MainTools.Tools.StrToDouble(aktZmenaInfoItem.hodnota_po, 0);
										else if (aktZmenaInfoItem.stlpec == "neosp")
											chybanieRow.Neosp = MainTools.Tools.StrToDouble(aktZmenaInfoItem.hodnota_po, 0);
										else if (aktZmenaInfoItem.stlpec == "praxospr")
											chybanieRow.PraxOspr = MainTools.Tools.StrToDouble(aktZmenaInfoItem.hodnota_po, 0);
										else if (aktZmenaInfoItem.stlpec == "praxneosp")
											chybanieRow.PraxNeosp = MainTools.Tools.StrToDouble(aktZmenaInfoItem.hodnota_po, 0);
										else if (aktZmenaInfoItem.stlpec == "neskore")
											chybanieRow.Neskore = MainTools.Tools.StrToInt(aktZmenaInfoItem.hodnota_po, 0);
										else
											success = false;
										wasUpdateDochadzka = true;
									}
								}
								else if (aktZmenaInfoItem.typ == "d")
								{
									if (chybanieRow == null)
									{
										m_Form.m_UserConsole.Add("Neexistuje v databáze údaj o dochádzke, ktorý by sa mal vymazať.");
									}
									else
									{
										chybanieRow.Delete();
										wasUpdateDochadzka = true;
									}
								}
								else
									success = false;
							}
						} 
						else
						{
							success = false;
						}

						// Writes the table name to standard output; success stays cleared for all
						// later items.
						if (!success && aktZmenaInfoItem != null)
						{
							System.Console.WriteLine("Nezvladnuta zmena: " + aktZmenaInfoItem.tabulka);
						}
					} // koniec if (!current_item.Checked)
				} // foreach (ListViewItem current_item in zoznam.Items)
				m_Form.mainProgress.Close();

				// After a failure this method saves nothing. The fill info is invalidated, the
				// form closes with Cancel and the stored stamp stays as it was, so the same
				// changes come back next time.
				if (!success)
				{
					m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();
					evberaMessageBox.Show(this, "Synchronizácia niektorých zmien zatiaľ nie je implementovaná, stiahnite a nainštalujte si prosím novú verziu programu evbeRaAgenda.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					return ;
				}
				else if (m_Form.m_UserConsole.Count() > 0 && !m_autoContinue)
				{
					m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();					
					m_Form.m_UserConsole.ShowAndSaveDialog("Niektoré zmeny sa nepodarilo uskutočniť.");
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					if (!MainForm.m_quickSynchroFixEnabled 
						|| evberaMessageBox.Show(this, "Napriek všetkému, chcem tieto vypísané problémy ignorovať, a pokračovať v načítaní údajov z www stránky a synchronizácii.", "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes )
						return ; // bez opravy nema dalsia synchronizacia zmysel
				}

				// ZnamkyUdalost is saved first and on its own; if that fails, the method returns
				// before any other table is written and before the stamp is stored.
				bool updateFailed = false;
				if (wasUpdateZnamkyUdalost)
				{
					if (!m_Form.m_DataManag.Update("ZnamkyUdalost"))
					{ updateFailed = true; }
				}
				if (updateFailed)
				{
					evberaMessageBox.Show(this, "Chyba v databáze. Nepodarilo sa uložiť údaje. Synchronizácia nemôže pokračovať.", "evbeRa Agenda - Oznam");
					return; 
				}
				// The remaining flagged tables are each attempted, even after one of them fails.
				if (wasUpdateZnamky)
				{
					if (!m_Form.m_DataManag.UpdateZnamky())
					{ updateFailed = true; }
				}
				if (wasUpdateVcelicka)
				{
					if (!m_Form.m_DataManag.Update("Vcelicka"))
					{ updateFailed = true; }
				}
				if (wasUpdateUcitel)
				{
					if (!m_Form.m_DataManag.Update("Ucitel"))
					{ updateFailed = true; }
				}
				if (wasUpdateStudent)
				{
					if (!m_Form.m_DataManag.Update("Student"))
					{ updateFailed = true; }
				}
				if (wasUpdateStudentExtra)
				{
					if (!m_Form.m_DataManag.Update("StudentExtra"))
					{ updateFailed = true; }
				}
				if (wasUpdateStudentGlobal)
				{
					if (!m_Form.m_DataManag.Update("StudentGlobal"))
					{ updateFailed = true; }
				}
				if (wasUpdateRights)
				{
					if (!m_Form.m_DataManag.Update("Rights"))
					{ updateFailed = true; }
				}
				if (wasUpdateVysvedcenie)
				{
					if (!m_Form.m_DataManag.Update("Vysvedcenie"))
					{ updateFailed = true; }
				}
				if (wasUpdateDochadzka)
				{
					if (!m_Form.m_DataManag.Update("Dochadzka"))
					{ updateFailed = true; }
				}
				if (wasUpdateMaturita)
				{
					if (!m_Form.m_DataManag.Update("Maturita"))
					{ updateFailed = true; }
				}
				// A failure here logs, sends the crash report and exits the application without
				// storing the stamp.
				if (updateFailed)
				{
				    MainTools.Tools.EvidujRunLog("Update fail pri synchronizacii");
					MainTools.Tools.PosliNamCrashe(m_Form, false, null);
					Application.Exit();
					return ;
				}
			}

			// uloz datum ulozenia na WWW
			m_Form.m_DataManag.SetDBSetting("changelog_stamp", m_PoslednaZmenaNaWWW);
			// If an applied ID exceeds the next local ID, the ID counter is raised to that ID plus
			// 20: a maximum of 5000 against a next ID of 4980 sets 5020.
			if (maxIDstudent > 0)
			{ // max id kvoli zmenam v zaznamoch
				int iddd = m_Form.m_DataManag.GetNewID();
				if (maxIDstudent > iddd)
					m_Form.m_DataManag.SetEvberaID(maxIDstudent + 20);
			}
			AddToSynchroLog("Načítanie ukončené: " + count + " z " + countMax );
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Besides InitData, zoznam_ItemCheck sets this around its own cascade so the Checked
		/// changes it makes don't re-enter it; ZrusInit clears it on abort.
		/// </summary>
		private bool inFunction_zoznam_ItemCheck = false;

		/// <summary>
		/// Ak sa odškrtne zmena, odškrtnú sa aj nasledujúce zmeny, ktoré od nej závisia.
		/// Zmena bez platného údaja sa nedá zaškrtnúť.
		/// </summary>
		private void zoznam_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (inFunction_zoznam_ItemCheck)
				return ;

			if (e == null || e.Index < 0)
				return ;
			// Events are also ignored while the list isn't visible.
			if (zoznam == null || zoznam.Items == null || m_dependency == null || !zoznam.Visible)
				return ;

			ListViewItem current_item = zoznam.Items[e.Index];
			if (current_item == null)
				return ;
			// An item without a change in Tag can't be checked. Forcing NewValue to Unchecked also
			// sends it through the cascade below.
			if (current_item.Tag == null || (current_item.Tag.GetType() == typeof(bool) && (bool)current_item.Tag == false))
			{
				e.NewValue = CheckState.Unchecked;
			}

			inFunction_zoznam_ItemCheck = true; // zakazem rekurziu

			// An item can't be checked while the earlier item on the same record is unchecked.
			if (m_dependency.ContainsKey(e.Index))
			{ // ak ma este nejake zavislosti
				ListViewItem previous_item = zoznam.Items[(int)m_dependency[e.Index]];
				if (!previous_item.Checked)
				{
					e.NewValue = CheckState.Unchecked;
				}
			}
			// During ItemCheck the clicked item's Checked still shows its old value, so its own
			// dependents are matched by index and others by their parent's current Checked.
			// Scanning upward follows chains in one pass: with 5 depending on 3 and 8 on 5,
			// unchecking 3 unchecks 5, then 8 because 5 is already unchecked. Those Checked
			// changes raise ItemCheck again, which the flag turns away.
			if (e.NewValue == CheckState.Unchecked)
			{
				// prejdeme vsetky nasledujuce a odskrtneme ich ak odkazuju na odskrtnutu zmenu
				for (int i = e.Index+1; i < zoznam.Items.Count; i++)
				{
					if (m_dependency.ContainsKey(i) && zoznam.Items[i] != null && zoznam.Items[i].Checked)
					{
						int odkaz = (int)m_dependency[i];
						ListViewItem rodic = zoznam.Items[odkaz];
						if ((e.Index == odkaz && e.NewValue == CheckState.Unchecked) || (e.Index != odkaz && !rodic.Checked))
						{
							zoznam.Items[i].Checked = false;
						}
					}
				}
			}

			inFunction_zoznam_ItemCheck = false;
		}

		/// <summary>
		/// Opens the help page for this window.
		/// </summary>
		private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStranku("http://pomoc.example/text.php?id=520");
		}

		/// <summary>
		/// Expands the bottom panel and hides the button that opened it.
		/// </summary>
		private void btnSpodok_Click(object sender, EventArgs e)
		{
            splitterSpodny.Expanded = true; 
            btnSpodok.Visible = false; 
		}

		/// <summary>
		/// Opens the help page for the extended settings by its number.
		/// </summary>
		private void linkPomocRozsirene_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1603);
		}

        /// <summary>
        /// The getter reads the checkbox; the setter sets both the checkbox and m_autoContinue, and
        /// the checkbox handler also keeps the field in step.
        /// </summary>
        public bool AutoContinue
        {
            get { return checkOpakujKymTreba.Checked; }
            set {
                checkOpakujKymTreba.Checked = value;
                m_autoContinue = value;
                    }
        }

        private void checkOpakujKymTreba_CheckedChanged(object sender, EventArgs e)
        {
            m_autoContinue = checkOpakujKymTreba.Checked;
        }

		/// <summary>
		/// In auto mode the form applies the list as soon as it loads. If InitData hasn't succeeded
		/// by then, btnOK_Click only reports the missing stamp.
		/// </summary>
		private void frmWWW_Synchronizuj_Load(object sender, EventArgs e)
		{
			if (m_autoContinue)
				btnOK_Click(null, null);
		}
    }
}

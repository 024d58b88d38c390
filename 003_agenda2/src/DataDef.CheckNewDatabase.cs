/*
 * Decides at startup whether the agenda2.mdb data file can be used, creates it or upgrades it to
 * the schema version stored in system.mdb, and then fills in missing default rows.
 * CheckNewDatabase finds the data file on the local or shared path and reads the VerziaDB setting
 * from both files through ReadInt. When the versions differ or a conversion is forced, it backs
 * the data up, copies system.mdb to work.mdb, and points the main connection at work.mdb before
 * running ConvertDatabase. It then copies work.mdb back over agenda2.mdb. While this runs, it
 * marks the conversion through MultiUser so other clients stay out. The remaining methods add
 * missing settings, Vseob values and ZamestnanecTyp rows, and rename old report files in PrintLog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace agenda2
{
	public partial class DataDef
	{
		/// <summary>
		/// Returns true when startup may continue with a valid database and false when it may not;
		/// most false paths also call MyApplicationExit. With forceConvert set, the conversion runs
		/// even when both versions are equal.
		/// </summary>
		public bool CheckNewDatabase(bool forceConvert) 
		{
			bool bIsMultiUser = MultiUser.IsMultiUserClient();
			// The -reset start parameter only matters for a network client. If the user answers
			// Yes, the shared database path is reset.
			if (MainForm.m_resetSietRedirect) {
				if (bIsMultiUser) {
					DialogResult result = evberaMessageBox.Show("Spúšťate program evbeRaAgenda s parametrom -reset. Má sa spojenie na školský server prerušiť a spustiť evbeRaAgenda s lokálnou databázou?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes) {
						try {
							MultiUser.SetMultiUserDatabaza("");
						} catch (Exception ex) {
							MainTools.Tools.EvidujCrash(ex);
							evberaMessageBox.Show("Nastala chyba\n" + ex.ToString(), "evbeRa Agenda - Chybové hlásenie");
						}
						// Re-reads the client mode after the reset so the path chosen below uses
						// the new mode.
						bIsMultiUser = MultiUser.IsMultiUserClient();
					} else {
						evberaMessageBox.Show("Žiadna akcia sa nevykonala.", "evbeRa Agenda - Oznam");
					}
				} else {
					evberaMessageBox.Show("Spúšťate program evbeRaAgenda s parametrom -reset, avšak nejde o sieťovú verziu programu. Žiadna akcia sa nevykoná.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			FileInfo fiSystem = new FileInfo(MainTools.Tools.GetDBDirectory() + "\\" + "system.mdb");
			string sDBPath = MainTools.Tools.GetDBDirectory() + "\\" + "agenda2.mdb";
			if (bIsMultiUser) {
				// A network client takes its data file from the shared folder's db subfolder,
				// while system.mdb and work.mdb always stay in the local database directory.
				sDBPath = MultiUser.GetMultiUserDatabaza() + "db\\agenda2.mdb";
			}
			FileInfo fiAgenda = new FileInfo(sDBPath);
			FileInfo fiWork = new FileInfo(MainTools.Tools.GetDBDirectory() + "\\" + "work.mdb");
			
			// system.mdb is both the template for new data files and the source of the target
			// version, so nothing can go on without it.
			if(!fiSystem.Exists)
			{
				MainForm.HideSplashScreen();
				MainTools.Tools.EvidujRunLog("system.mdb nenájdený.");
				evberaMessageBox.Show("Nepodarilo sa nájsť súbor system.mdb. Preinštalujte prosím program evbeRa Agenda.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error, true);
				MyApplicationExit();
				return false;
			}

			if (!fiAgenda.Exists) 
			{
				if (bIsMultiUser) {
					do {
						// FileInfo caches Exists, so Refresh is needed to notice a share that
						// became reachable between retries. The loop ends when the file appears or
						// the user picks anything other than Retry.
						fiAgenda.Refresh();
						if (fiAgenda.Exists) {
							// zrejme sa tentoraz pokocilo!
							break;
						}
						MainForm.HideSplashScreen();
						DialogResult result = evberaMessageBox.Show("Nepodarilo sa spojiť so vzdialenou databázou. Má sa program evbeRa Agenda pokúsiť nadviazať spojenie znovu? \r\n\r\n(Ak problém pretrváva, kontaktujte prosím správcu Vášho systému.)", "evbeRa Agenda - Otázka", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, true);
						if (result != DialogResult.Retry) {
							break;
						}
					} while (true);

					if (!fiAgenda.Exists) {
						if (DialogResult.Yes == evberaMessageBox.Show("Program bez databázy nemôže pokračovať.\r\n\r\nMá prebehnúť podrobná kontrola sieťového pripojenia?", "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, true)) {
							string sVysledok;
							bool test1ok;
							// The diagnostic's result and out values are not used here; the
							// program exits whether or not the check ran.
							MultiUser.kontrolujKlienta(this.m_Form, MultiUser.GetMultiUserDatabaza(), out sVysledok, out test1ok);
						}
						MyApplicationExit();
						return false;
					}
				} else {
					try 
					{
						// On a first local run, a copy of system.mdb becomes the data file. It
						// already carries the system version, so the version check is skipped by
						// returning at once.
						File.Copy(fiSystem.FullName, fiAgenda.FullName, true);
					}
					catch (System.Exception ex) 
					{
						MainTools.Tools.EvidujCrash(ex, "Kopirovanie databazy");
						evberaMessageBox.Show("Nepodarilo sa vytvoriť súbor agenda2.mdb. Preinštalujte prosím program evbeRa Agenda, prípadne skontrolujte používateľské práva prihláseného používateľa.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error, true);
						// This failure returns false without calling MyApplicationExit, unlike the
						// other failure paths.
						return false;
					}
					m_Form.m_bPrveSpustenie = true;
					return true;
				}
			} 
			else
			{
				// A read-only data file could not take the conversion or normal writes, so startup
				// stops here.
				if ((fiAgenda.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
					MainForm.HideSplashScreen();
					evberaMessageBox.Show("Súbor " + fiAgenda.FullName + " je iba na čítanie (read-only), a nie je možné do neho zapisovať. Zmeňte prosím vlastnosť tohto súboru a spustite program evbeRaAgenda znovu.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error, true);
					MyApplicationExit();
					return false;
				}
			}

			string query = "SELECT Hodnota from agSettings WHERE Meno ='VerziaDB'";
			
			// A missing or null setting reads as 0. A zero version does not overwrite the stored
			// m_SystemVer or m_UserVer, but the comparisons below still use the zero.
			int userVersion = this.ReadInt(query, fiAgenda.FullName);
			int systemVersion = this.ReadInt(query, fiSystem.FullName);
			if (systemVersion != 0) {
				m_Form.m_db.m_SystemVer = systemVersion;
			}
			if (userVersion != 0) {
				m_Form.m_db.m_UserVer = userVersion;
			}
			
			// Equal versions with no forced conversion mean the file is ready. For example, 142
			// and 142 returns here.
			if(userVersion == systemVersion && !forceConvert)
				return true;

			MainTools.Tools.EvidujRunLog("UserVer: " + userVersion + ", SystemVer: " + systemVersion);

			// A data file newer than this installation's system.mdb cannot be downgraded, so the
			// program closes.
			if(userVersion > systemVersion)
			{
				MainForm.HideSplashScreen();
				if (bIsMultiUser) {
					evberaMessageBox.Show("Dáta zo zdieľanej databázy sú uložené v novšej verzii programu evbeRaAgenda. Nainštalujte si prosím najnovšiu verziu aj na tento počítač, aby ste mohli používať túto databázu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information, true);
					this.MyApplicationExit();
				} else {
					evberaMessageBox.Show("Vaše dáta sú uložené v novšej verzii programu evbeRa Agenda. Nainštalujte si prosím najnovšiu verziu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information, true);
					this.MyApplicationExit();
				}
				return false; // not OK, so close the app.
			}

			// The user's version is older here, or a conversion was forced. For example, user 130
			// and system 142 reach this block.
			if (userVersion < systemVersion || forceConvert)
			{
				MainForm.HideSplashScreen();
				// A conversion already marked by another computer blocks this start; the other
				// computer's name comes from KtoKonvertujeDatabazu.
				if (MultiUser.KonvertujeSaDatabazaNiekymInym()) {
					string sKto = MultiUser.KtoKonvertujeDatabazu();
					evberaMessageBox.Show("Momentálne prebieha konverzia databázy programu evbeRaAgenda na počítači \"" + sKto + "\". Spustite prosím program evbeRaAgenda neskôr (o niekoľko minút), keď bude databáza pripravená.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information, true);
					this.MyApplicationExit();
					return false;
				}

				bool isOkay = false;
				// A network client converts the shared file only after two confirmations, Retry
				// and then Yes. Any other answer leaves isOkay false and exits.
				if (bIsMultiUser) {
					DialogResult result = evberaMessageBox.Show("Verzia programu evbeRaAgenda na tomto počítači je novšia, ako verzia na počítači, ktorý zdieľa databázu. Nainštalujte si prosím najnovšiu verziu programu aj na vzdialený počítač s databázou (server). Program evbeRaAgenda je potrebné na serveri aspoň raz po inštalácii spustiť, aby prebehla konverzia databázy.", "evbeRa Agenda - Oznam", MessageBoxButtons.RetryCancel, MessageBoxIcon.Information, true);
					if (result == DialogResult.Retry) {
						result = evberaMessageBox.Show("Chcete sa pokúsiť aktualizovať databázu na vzdialenom počítači?\n\n(Táto operácia môže trvať niekoľko minút. Treba zabezpečiť, aby žiaden užívateľ práve program evbeRaAgenda nepoužíval.)", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
						if (result == DialogResult.Yes) {
							isOkay = true;
							List<DatabazovyKlient> al = MultiUser.ZoznamZaregistrovanychAktivnych();
							do {
								// A null client list ends the wait at once. After the user has
								// viewed the list, though, a null list exits the program.
								if (al == null) {
									break;
								} else if (al.Count <= 1) {
									break;
								}
								string message = "Databázu niekto momentálne používa, takže konverzia nemôže prebehnúť. Chcete vidieť zoznam momentálne prihlásených používateľov?";
								result = evberaMessageBox.Show(message, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, true);
								if (result != DialogResult.Yes) {
									MyApplicationExit();
									return false;
								}
								// The client list dialog is shown after ChcemKonvertovatDatabazu
								// is called on it. The list is then read again, and the loop
								// repeats while more than one active client is registered.
								frmZoznamKlientov zoznamKlientov = new frmZoznamKlientov(m_Form, false);
								zoznamKlientov.ChcemKonvertovatDatabazu(); // inform the users that the server is converting the database.
								zoznamKlientov.ShowDialog();
								zoznamKlientov.Dispose();
								al = MultiUser.ZoznamZaregistrovanychAktivnych();
								if (al == null) {
									MyApplicationExit();
									return false;
								}
							} while (al.Count > 1);
						}
					}

					if (!isOkay) {
						// user disallowed modify
						MyApplicationExit();
						return false;
					}
				} // end if bIsMultiUser

				// Local path: isOkay is still false, so the user confirms here instead.
				if (!isOkay) {
					MainForm.HideSplashScreen();
					string message = "Je potrebné aktualizovať Vašu databázu. Táto operácia môže trvať niekoľko minút.";
					List<DatabazovyKlient> al = MultiUser.ZoznamZaregistrovanychAktivnych();
					// With no client list, or a data file at version 116 or older, the user gets
					// an added warning to keep other computers out during the update.
					if(al == null || userVersion <= 116) {
						message += "\n\n";
						message +=
							"Poznámka: Ak používate evbeRaAgendu na viacerých počítačoch, " +
							"treba zabezpečiť, aby počas aktualizácie databázy iní klienti nepristupovali k databáze.";
						DialogResult result = evberaMessageBox.Show(message, "evbeRa Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, true);
						if (result == DialogResult.Cancel) {
							this.MyApplicationExit();
							return false;
						}
					} else if(al.Count > 1) {
						message += "\n\n" +
							"Databázu niekto momentálne používa, takže konverzia nemôže prebehnúť. Chcete vidieť zoznam momentálne prihlásených používateľov?";
						do {
							DialogResult result = evberaMessageBox.Show(message, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, true);
							if (result != DialogResult.Yes) {
								MyApplicationExit();
								return false;
							}
							frmZoznamKlientov zoznamKlientov = new frmZoznamKlientov(m_Form, false);
							zoznamKlientov.ChcemKonvertovatDatabazu(); // inform the users that the server is converting the database.
							zoznamKlientov.ShowDialog();
							zoznamKlientov.Dispose();
							al = MultiUser.ZoznamZaregistrovanychAktivnych();
							if (al == null) {
								MyApplicationExit();
								return false;
							}
						} while(al.Count > 1);
					} else {
						DialogResult result = evberaMessageBox.Show(message, "evbeRa Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, true);
						if (result == DialogResult.Cancel) {
							this.MyApplicationExit();
							return false;
						}
					}
				} // end if (not) is Okay (meaning, we proceed with conversion)
				// Marks this client as converting, so other clients starting up see it through
				// KonvertujeSaDatabazaNiekymInym and exit. Every failure path after this point
				// calls UzSomDokonvertoval to clear the mark.
				MultiUser.ChcemKonvertovatDatabazu();

				// Backup signals failure by returning the string "Fail". A failed backup stops the
				// conversion before any file is touched.
				string sBackupFile = m_Form.m_db.Backup("Pred konverziou");
				if (sBackupFile == "Fail") {
					MainForm.HideSplashScreen();
					if (bIsMultiUser) {
						evberaMessageBox.Show("Nepodarilo sa skonvertovať databázu. Zabezpečte, aby iní užívatelia práve nepoužívali program evbeRaAgenda. Ak problém pretrváva, skontaktujte prosím svojho systémového administrátora.", "evbeRa Agenda - Oznam", MessageBoxIcon.Error, true);
					} else {
						evberaMessageBox.Show("Nepodarilo sa skonvertovať databázu. Skontrolujte, či je dosť voľného miesta na disku, prípadne reštartnite Vás počítač. Ak problém pretrváva, skontaktujte prosím svojho systémového administrátora.", "evbeRa Agenda - Oznam", MessageBoxIcon.Error, true);
					}
					MultiUser.UzSomDokonvertoval();
					this.MyApplicationExit();
					return false;
				}

				try {
					// work.mdb starts as a fresh copy of system.mdb. If the copy fails, the
					// conversion mark is cleared and the exception is passed on to the caller.
					System.IO.File.Copy(fiSystem.FullName, fiWork.FullName, true);
				} catch {
					MultiUser.UzSomDokonvertoval();
					throw;
				}
				// From here on the main connection uses work.mdb, so the conversion and the
				// setting writes below go to the work file, not to agenda2.mdb.
				m_Form.ResetConnectionString(fiWork.FullName);

				MainForm.HideSplashScreen();

				MainTools.Tools.EvidujGlobalLog("Spúšťa sa konverzia databázy (" + userVersion + " na " + systemVersion + ")");
				try {
					this.ConvertDatabase(fiAgenda.FullName, userVersion, systemVersion);
				} catch (Exception e) {
					MainTools.Tools.EvidujCrash(e, "Konverzia databazy spadla!");
					System.Console.WriteLine("Message: " + e.Message);
					// Closes the progress window if the conversion left one open before failing.
					if (m_Form.mainProgress != null) { m_Form.mainProgress.Close(); }
					MultiUser.UzSomDokonvertoval();
					evberaMessageBox.Show("Nepodarilo sa skonvertovať databázu. Kontaktujte prosím support: support@agenda.example.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error, true);
					MainTools.Tools.PosliNamCrashe(this.m_Form);
					this.MyApplicationExit();
					return false;
				}

				// reset data manager cached settings
				m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();
				m_Form.m_DataManag.LoadDBSettings();
				m_Form.m_DataManag.SetDBSetting("VerziaDB", systemVersion.ToString());

				// Only data coming from versions below 139 get this fix. For example, with user
				// version 130, a pref_dochadzka_predmet_id of "true" becomes "false".
				if (userVersion < 139) {
					// popisavame NY prepinac - ak bol logicky, vypneme ho
					string sNY1 = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_predmet_id");
					if (sNY1 == "true") {
						m_Form.m_DataManag.SetDBSetting("pref_dochadzka_predmet_id", "false");
					}
				}

				// The main connection is closed before the later fix-up and before work.mdb is
				// copied over the data file.
				m_Form.m_db.mainDBConnection.Close();
				// FixOdborZameranie runs only for data files older than version 107, so the
				// example with version 130 skips it.
				if (userVersion < 107) {
					try
					{					
						m_Form.m_DataDef.FixOdborZameranie();
					} catch (Exception e) {
						MainTools.Tools.EvidujCrash(e, "Konverzia databazy - FixOdborZameranie");
						MultiUser.UzSomDokonvertoval();
						System.Console.WriteLine("Message: " + e.Message);
						evberaMessageBox.Show("Nepodarilo sa skonvertovať databázu. Kontaktujte prosím support: support@agenda.example.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error, true);
						this.MyApplicationExit();
						return false;
					}
				}

				m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();

				#region Iny klient pocas konverzie
				// If another client registered during the conversion, the converted work.mdb is
				// not copied over agenda2.mdb. The data file keeps its old version and will be
				// converted again on a later start.
				List<DatabazovyKlient> zoznam = MultiUser.ZoznamZaregistrovanychAktivnych();
				if (zoznam != null && zoznam.Count > 1) {
					// niekto pouziva databazu medzicasom
					MultiUser.UzSomDokonvertoval();
					evberaMessageBox.Show(
						"Keďže počas konverzie databázy sa prihlásil iný používateľ, nemožno v konverzii databázy pokračovať." + "\n\n" +
						"Kontaktujte prosím iného používateľa, aby na chvíľu nepracoval s evbeRaAgendou." + "\n\n" +
						"Po stlačení OK sa Vám zobrazí zoznam aktívnych používateľov.", "evbeRa Agenda - Oznam");
					frmZoznamKlientov zoznamKlientov = new frmZoznamKlientov(m_Form, false);
					zoznamKlientov.ShowDialog();
					zoznamKlientov.Dispose();
					this.MyApplicationExit();
					return false;
				}
				#endregion

				try 
				{
					// Overwrites the data file with the converted copy; only after this does
					// agenda2.mdb carry the new version.
					System.IO.File.Copy(fiWork.FullName, fiAgenda.FullName, true);
				}
				catch (System.Exception ex) 
				{
					MainTools.Tools.EvidujCrash(ex);
					MultiUser.UzSomDokonvertoval();
					evberaMessageBox.Show("Nepodarilo sa dokončiť konverziu databázy. Skúste reštartovať počítač a spustiť program evbeRaAgenda znovu. Ak problém pretrváva, kontaktujte prosím support: support@agenda.example.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error, true);
					this.MyApplicationExit();
					return false;
				}

				// Clears this client's conversion mark after a successful copy.
				MultiUser.UzSomDokonvertoval();
				MainTools.Tools.EvidujGlobalLog("Konverzia databázy ukončená (" + userVersion + " na " + systemVersion + ")");
			}

			MainTools.Tools.EvidujRunLog("Konverzia DB OK");
			return true; // ok, validna DB verzia
		}

		public int ReadInt(string sql, string db)
		{
			// Defaults to reading the column as a string.
			return this.ReadInt(sql, db, true);
		}

		/// <summary>
		/// Opens a short-lived Jet 4.0 connection to the given file, using the agenda2.mdw
		/// workgroup file from the database directory. It returns the first column of the last row
		/// the query yields.
		/// </summary>
		public int ReadInt(string sql, string db, bool stlpecJeString)
		{
			OleDbConnection conn = new OleDbConnection();

			string strDatabase = db;
			string strDBSystem = MainTools.Tools.GetDBDirectory() + "\\agenda2.mdw";

			conn.ConnectionString  = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatabase + ";Jet OLEDB:System database=\"" + strDBSystem + "\";";

			string query = sql;
			OleDbCommand cmd = new OleDbCommand(query, conn);

			conn.Open();
			OleDbDataReader reader = null;

			// With no rows this stays the integer 0, and the method returns 0.
			object rValue = 0;
			try
			{
				reader = cmd.ExecuteReader();
				while(reader.Read())
				{
					if(reader.IsDBNull(0))
					{
						rValue = 0;
					}
					else
					{
						if (stlpecJeString)
						{
							// A string value such as "142" goes through MainTools.Tools.StrToInt
							// below, while GetInt32 results are returned as they are.
							rValue = reader.GetString(0);
						}
						else
						{
							rValue = reader.GetInt32(0);
						}
					}
				}
			}
			finally
			{
				// The reader and the connection are closed even when reading throws.
				if (reader != null)
				{
					reader.Close();
				}
				conn.Close();
			}

			if(rValue is System.Int32)
			{
				return (int)rValue;
			}
			else
			{
				return MainTools.Tools.StrToInt(rValue);
			}
		}

		/// <summary>
		/// Runs a non-query statement on the given file with the same connection settings as
		/// ReadInt. It returns the affected row count from ExecuteNonQuery.
		/// </summary>
		public int ExecuteQuery(string sql, string db)
		{
			OleDbConnection conn = new OleDbConnection();

			string strDatabase = db;
			string strDBSystem = MainTools.Tools.GetDBDirectory() + "\\agenda2.mdw";

			conn.ConnectionString  = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatabase + ";Jet OLEDB:System database=\"" + strDBSystem + "\";";

			string query = sql;
			OleDbCommand cmd = new OleDbCommand(query, conn);

			conn.Open();
			int n;
			try
			{
				n = cmd.ExecuteNonQuery();
			}
			finally
			{
				conn.Close();
			}
			
			return n;
		}

		public void CheckDBSettingsValues()
		{
			// Each row pairs a setting name (Meno) with the value written only when that name is
			// missing from agSettings.
			string[,] values = 
			{
				{ "TypSkoly", "Gymnázium, ul. Hlavná 1, 000 00 Vzorovo" },
				{ "AdminPassword1", "HEX:ADMIN_PASSWORD_PLACEHOLDER" },
				{ "AdminPasswordBackup", "HEX:ADMIN_PASSWORD_BACKUP_PLACEHOLDER" },
				{ "DebugString", "" }
			};

			for(int i = 0; i < values.GetLength(0); i++)
			{
				bool wasSet = false;
				int j;
				// Scans every agSettings row without stopping at a match. Existing values are
				// never changed; only absent names are added through SetDBSetting.
				for(j = 0; j < m_Form.GetDataSet().agSettings.Rows.Count; j++)
				{
					DataRow row = m_Form.GetDataSet().agSettings.Rows[j];
					if(row["Meno"].ToString() == values[i, 0])
						wasSet = true;
				}
				if(!wasSet)
					m_Form.m_DataManag.SetDBSetting(values[i, 0], values[i, 1]);
			}
		}

		/// <summary>
		/// Linear search of DefaultVseobValues by key. It returns the first matching default, or an
		/// empty string when the key is absent.
		/// </summary>
		public static string GetDefaultVseobValue(string key) {
			for(int i = 0; i < DefaultVseobValues.GetLength(0); i++) {
				if (DefaultVseobValues[i, 0] == key) {
					return DefaultVseobValues[i, 1];
				}
			}
			return "";
		}

		public void CheckVseobValues()
		{
			try 
			{
				int i;
				// Adds each default Vseob entry whose name no row has. Rows with a null name never
				// count as a match.
				for(i = 0; i < DefaultVseobValues.GetLength(0); i++)
				{
					bool wasSet = false;
					int j;
					for(j = 0; j < m_Form.GetNonPrintDataSet().Vseob.Count; j++)
					{
						MainDataSet.VseobRow row = m_Form.GetNonPrintDataSet().Vseob[j];
						if(!row.IsVseobNameNull() && row.VseobName == DefaultVseobValues[i, 0])
							wasSet = true;
					}
					if(!wasSet)
					{
						m_Form.m_DataManag.SetAskValue(DefaultVseobValues[i, 0], DefaultVseobValues[i, 1]);
					}
				}
				string kodsko = m_Form.m_DataManag.GetAskValue("KODSKO");
				string ico_skoly = m_Form.m_DataManag.GetAskValue("IČO Školy");
				// Copies the school's IČO into KODSKO only when KODSKO is empty and the IČO is set
				// and differs from the built-in default.
				if (kodsko == "" && ico_skoly != "" && ico_skoly != DataDef.GetDefaultVseobValue("IČO Školy")) {
					m_Form.m_DataManag.SetAskValue("KODSKO", ico_skoly);
				}
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex);
			}
		}

		public void CheckZamestnanecTypValues()
		{
			try
			{
				bool bUlozit = false;
				// Columns of DefaultZamestnanecTyp are ID, male name, female name, a flag and an
				// importance value. IDs and importance are parsed with StrToInt.
				for (int i = 0; i < DefaultZamestnanecTyp.GetLength(0); i++) {
					int ZamestnanecTypID = MainTools.Tools.StrToInt(DefaultZamestnanecTyp[i, 0]);
					MainDataSet.ZamestnanecTypRow row = m_Form.GetNonPrintDataSet().ZamestnanecTyp.FindByZamestnanecTypID(ZamestnanecTypID);
					if (row == null) {
						bUlozit = true;
						row = m_Form.GetNonPrintDataSet().ZamestnanecTyp.NewZamestnanecTypRow();
						row.ZamestnanecTypID = ZamestnanecTypID;
						row.p_nazov_muz = DefaultZamestnanecTyp[i, 1];
						row.p_nazov_zena = DefaultZamestnanecTyp[i, 2];
						// A flag of "n" sets p_nepedagogicky to 1; any other flag leaves the new
						// row's default.
						if (DefaultZamestnanecTyp[i, 3] == "n") {
							row.p_nepedagogicky = 1;
						}
						row.p_dolezitost = MainTools.Tools.StrToInt(DefaultZamestnanecTyp[i, 4]);
						m_Form.GetNonPrintDataSet().ZamestnanecTyp.AddZamestnanecTypRow(row);
					}
				}
				// The table is saved only when at least one missing type row was added.
				if (bUlozit) {
					m_Form.m_DataManag.Update("ZamestnanecTyp", true);
				}
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex);
			}
		}

		public void UpracPrintLog(bool ajUpdate)
		{
			bool bUlozit = false;
			// Rewrites PrintLog entries that point at two older report files so they refer to the
			// riaditelom report files instead.
			foreach (MainDataSet.PrintLogRow row in m_Form.GetDataSet().PrintLog) {
				if (!row.Isp_zostavaNull()) {
					if (row.p_zostava.EndsWith("evbera_13_cirk_pokar_tried_zs.xml") || row.p_zostava.EndsWith("evbera_13_stat_poch_tried_zs.xml")) {
						bUlozit = true;
						row.p_zostava = row.p_zostava.Replace("evbera_13_cirk_pokar_tried_zs.xml", "evbera_13_cirk_pokar_riaditelom_zs.xml");
						row.p_zostava = row.p_zostava.Replace("evbera_13_stat_poch_tried_zs.xml", "evbera_13_stat_pokar_riaditelom_zs.xml");
						// The description is renamed only when it exactly matches "Pokarhanie
						// triednym".
						if (row["p_popis"].ToString() == "Pokarhanie triednym") {
							row.p_popis = "Pokarhanie riaditeľom";
						}
					}
				}
			}
			// Changes are saved only when ajUpdate is set and a row changed. Otherwise the edits
			// stay pending in the dataset.
			if (ajUpdate) {
				if (bUlozit) {
					m_Form.m_DataManag.Update("PrintLog");
				}
			}
		}
	}
}

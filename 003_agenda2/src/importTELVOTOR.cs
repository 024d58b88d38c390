/*
 * Imports data from an external program's Access database (poukaz.mdb) into the application's data
 * set. doImport finds the folder, either the one under Program Files or one the user picks, then
 * makes a backup and opens the file through Jet OLE DB. It then runs importTable three times over
 * one shared DataSet, with a column map for each source table. Each pass reports conversion
 * problems to the form's user console. doImport returns false when the user cancels, when the file
 * is missing, or when any message was logged.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Shell32;

namespace agenda2
{
	public class importTELVOTOR
	{
		MainForm m_Form;

		public importTELVOTOR(MainForm aForm)
		{
			m_Form = aForm;
		}

		public bool doImport()
		{
			// Default install location, built from the ProgramFiles environment variable.
			string path = Environment.GetEnvironmentVariable("ProgramFiles") + "\\Vzdelávací poukaz";
			bool bDialog = false;

			if (Directory.Exists(path))
			{
				// Yes uses the found folder, No falls back to the folder browser, and Cancel
				// aborts the import.
				DialogResult result = MessageBox.Show("Našiel som inštaláciu programu Vzdelávací poukaz (ŠVS BB) v adresári: " + path + ", mám načítať dáta z tohto adresára?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (result == DialogResult.Cancel)
					return false;

				if (result == DialogResult.No)
					bDialog = true;
			}
			else
			{
				bDialog = true;
			}

			if (bDialog)
			{
				ShellClass shellClass = new ShellClass();
				IntPtr handle = m_Form.Handle;
				// The browser returns null when the user cancels, which ends the import.
				Folder2 folder = (Folder2)shellClass.BrowseForFolder(handle.ToInt32(), "Zvoľte prosím adresár, v ktorom máte nainštalovaný program Vzdelávací poukaz:", 0, 0);

				if (folder == null)
					return false;

				path = folder.Self.Path;
			}

			string mdbPath = path + "\\poukaz.mdb";

			// Checked again because a folder picked by the user may not contain the database file.
			if (!Directory.Exists(path) || !File.Exists(mdbPath))
			{
				MessageBox.Show("Neviem nájsť dáta v zvolenom adresári.", "evbeRa Agenda - Oznam");
				return false;
			}

			m_Form.m_db.Backup("Pred importom");

			m_Form.BeginWaitCursor();

			m_Form.mainProgress = new progress();
			m_Form.mainProgress.Show();
			m_Form.m_UserConsole.Clear();

			// The Jet connection uses the application's own workgroup file, which lives in its
			// database directory.
			string workgroup = MainTools.Tools.GetDBDirectory() + "\\agenda2.mdw";
			OleDbConnection oleDbConnection = new OleDbConnection();
			oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath + ";Jet OLEDB:System database=\"" + workgroup + "\";";
			try
			{
			oleDbConnection.Open();

			DataSet dsImport = new DataSet("ImportTELVOTOR");
			// Each map pairs a source column (key) with a target column (value). importTable
			// iterates the keys to copy values.
			Hashtable kruzkyTableColumns = new Hashtable();
			kruzkyTableColumns.Add("ZAUJM", "p_name");

			Hashtable zoznamTableColumns = new Hashtable();
			zoznamTableColumns.Add("priezvisko", "p_priezvisko");
			zoznamTableColumns.Add("meno", "p_meno");
			zoznamTableColumns.Add("ulica", "p_domov_ulica");
			zoznamTableColumns.Add("mesto", "p_domov_mesto");
			zoznamTableColumns.Add("psc", "p_domov_psc");
			zoznamTableColumns.Add("cis_pouk", "p_cisloVzdPoukazu");
			zoznamTableColumns.Add("kruzok", "KruzokID");

			Hashtable ziacTableColumns = new Hashtable();
			ziacTableColumns.Add("PRIEZVISKO", "p_priezvisko");
			ziacTableColumns.Add("MENO", "p_meno");
			ziacTableColumns.Add("RC", "p_rodne_cislo");
			ziacTableColumns.Add("ulica", "p_domov_ulica");
			ziacTableColumns.Add("mesto", "p_domov_mesto");
			ziacTableColumns.Add("psc", "p_domov_psc");
			ziacTableColumns.Add("TRIEDA", "TriedaID");
			ziacTableColumns.Add("cis_pouk1", "p_cisloVzdPoukazu");

			// Lookup tables are loaded first because the column conversions in importTable resolve
			// classes, nationalities, districts and states through them. KruzokStudent is loaded
			// so the zoznam pass can append membership rows.
			m_Form.m_DataManag.FillSimple("Pohlavie");
			m_Form.m_DataManag.FillSimple("Trieda");
			m_Form.m_DataManag.FillSimple("Narodnost");
			m_Form.m_DataManag.FillSimple("Okres");
			m_Form.m_DataManag.FillSimple("Stat");
			m_Form.m_DataManag.FillSimple("KruzokStudent");

			// nacitanie jednotlivych tabuliek
			importTable(oleDbConnection, dsImport, "Kruzok", "kruz", kruzkyTableColumns);
			// The ziaci pass runs before zoznam so that zoznam can match students just created
			// here. Kruzok comes first so circle names in zoznam can be resolved to IDs.
			importTable(oleDbConnection, dsImport, "Student", "ziaci", ziacTableColumns);
			importTable(oleDbConnection, dsImport, "Student", "zoznam", zoznamTableColumns);

			// Membership rows added during the zoznam pass are only saved here, not inside
			// importTable.
			m_Form.m_DataManag.Update("KruzokStudent");
			m_Form.m_DataManag.Update("Trieda");
			}
			finally
			{
			// Runs even when a pass throws, so the progress window and the Jet connection never
			// stay open.
			m_Form.mainProgress.Close();

			oleDbConnection.Close();
			}
			// Any logged message makes the method return false, even though every pass has already
			// saved its data.
			if (m_Form.m_UserConsole.Count() > 0)
			{
				m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Informácia o načítaní údajov");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Creates one Kruzok row per row of the source kruz table, with a fresh ID and both flags
		/// set to 0, then saves Kruzok.
		/// </summary>
		void importKruzky(OleDbConnection oleDbConnection)
		{
			DataSet dsImport = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter("select * from kruz", oleDbConnection);
			da.FillSchema(dsImport, SchemaType.Mapped);
			da.Fill(dsImport, "kruz");

			m_Form.m_DataManag.FillKruzky();

			MainDataSet.KruzokRow kruzokR;
			foreach (DataRow dr in dsImport.Tables["kruz"].Rows)
			{
				kruzokR = m_Form.GetDataSet().Kruzok.NewKruzokRow();
				kruzokR.KruzokID = m_Form.m_DataManag.GetNewID();
				kruzokR.p_name = dr["ZAUJM"].ToString();
				kruzokR.p_je_skd = 0;
				kruzokR.p_www_hide = 0;
				m_Form.GetDataSet().Kruzok.AddKruzokRow(kruzokR);
			}

			m_Form.m_DataManag.Update("Kruzok");
		}

		/// <summary>
		/// Copies every row of tableTELVOTOR into table, mapping source columns to target columns by
		/// stlpce. Only the "zoznam" pass matches existing students; every other row becomes a new
		/// record.
		/// </summary>
		protected bool importTable(OleDbConnection oleDbConnection, DataSet dsImport, string table, string tableTELVOTOR, Hashtable stlpce)
		{
			OleDbDataAdapter da = new OleDbDataAdapter("select * from " + tableTELVOTOR, oleDbConnection);

			// The same DataSet is reused across passes. Clear drops the previous pass's rows, and
			// the source rows are filled into a table named after the target (for example
			// "Student" for both ziaci and zoznam).
			dsImport.Clear();
			da.FillSchema(dsImport, SchemaType.Mapped);
			da.Fill(dsImport, table);

			// Reloads the target table so the match loop below sees the current rows, including
			// those saved by an earlier pass.
			m_Form.m_DataManag.FillSimple(table);

			int imc = dsImport.Tables[table].Rows.Count;
			m_Form.mainProgress.SetMax(imc);

			for (int i = 0; i < imc; i++)
			{
				DataRow drImp = dsImport.Tables[table].Rows[i];
				DataRow dr = null;
				bool bNovy = false;

				// najde v databaze studenta so zhodnym menom a priezviskom
				// a rovnakym cislom v poukaze
				if ((table == "Student") && (tableTELVOTOR == "zoznam"))
				{
					DataRow drNajdene = null;
					// The first name-and-surname match is taken. A later match replaces it only if
					// its voucher number equals cis_pouk. Example: existing rows Novák Ján (111)
					// and Novák Ján (222) with cis_pouk 222 pick the second row; with cis_pouk 333
					// the first row stays.
					for (int j = 0; j < m_Form.GetDataSet().Tables[table].Rows.Count; j++)
					{
						DataRow drc = m_Form.GetDataSet().Tables[table].Rows[j];
						if ((drc["p_meno"].ToString() == drImp["meno"].ToString()) && (drc["p_priezvisko"].ToString() == drImp["priezvisko"].ToString()))
						{
							if (drNajdene == null)
							{
								drNajdene = drc;
							}
							else
							{
								if (drc["p_cisloVzdPoukazu"].ToString() == drImp["cis_pouk"].ToString())
								{
									drNajdene = drc;
								}
							}
						}
					}

					if ((drNajdene != null))
					{
						dr = drNajdene;
					}
					else
					{
						bNovy = true;
					}
				}
				else
				{
					bNovy = true;
				}

				if (bNovy)
				{
					// The new row is detached until its ID and flags are set, and is added to the
					// table further down.
					dr = m_Form.GetDataSet().Tables[table].NewRow();
				}

				bool bPridat = true;

				// Hashtable key order is unspecified, so each column is converted independently of
				// the others.
				foreach(string s in stlpce.Keys)
				{				
					string col_imp = s;
					string col = (string)stlpce[col_imp];

					// A value that fails to convert is reported and skipped, leaving that column
					// unset while the row is still imported.
					try
					{
					// Null source values are skipped, so a matched student keeps its existing
					// value for that column.
					if (drImp[col_imp] != System.DBNull.Value)
					{
						string val = drImp[col_imp].ToString();
						// The column format from the data definition picks the conversion. A
						// format matching no branch leaves the column untouched.
						string format = m_Form.m_DataDef.GetColumnFormat(table, col);

						// ak je stlpec rovnaky na obidvoch stranach, tak iba skopiruje obsah
						if (format.StartsWith("String"))
						{
							dr[col] = val;

							// rodne cislo - zisti aj pohlavie a datum narodenia
							if (col == "p_rodne_cislo" && val.Length >= 9)
							{
								// Only the third character is read. Example: "9552121234" has '5'
								// there, which gives dievce; '0' would give chlapec.
								if (val[2] == '5' || val[2] == '6')
								{
									dr["p_pohlavie"] = (int)MainForm.Pohlavie.dievce;
								}
								else
								{
									dr["p_pohlavie"] = (int)MainForm.Pohlavie.chlapec;
								}

								// The birth date is derived only when the check returns non-zero.
								if (m_Form.m_DataCheck.JeRodneCisloKorektne(val) != 0)
								{
									dr["p_datumNarodenia"] = m_Form.m_DataCheck.RodneCisloNaDatum(val);
								}
							}
						}
						else
						{
							if (format == "Datum")
							{
								dr[col] = importBA.ParsujDatum(val);
							}
							else if (format.StartsWith("Number"))
							{
								// Non-numeric text makes int.Parse throw, and the catch below
								// reports it.
								dr[col] = int.Parse(val);
							}
							else if (format == "cbPohlavie")
							{
								// Only "M" maps to chlapec; any other value maps to dievce.
								if (val == "M")
									dr[col] = (int)MainForm.Pohlavie.chlapec;
								else
									dr[col] = (int)MainForm.Pohlavie.dievce;
							}
							else if (format == "cbTrieda")
							{
								dr[col] = importBA.VyriesTriedu(m_Form, val);
							}
							else if (format == "cbNarodnost")
							{
								dr[col] = m_Form.m_DataManag.GetNarodnostID(importBA.TranslateNarodnost(val));
							}
							else if (format == "cbStat")
							{
								dr[col] = m_Form.m_DataManag.GetStatID(importBA.TranslateStat(val));
							}
							else if (format == "cbOkres")
							{
								dr[col] = m_Form.m_DataManag.GetOkresID(importBA.TranslateOkres(val));
							}
						}
					}
					}
					catch (Exception e)
					{
						Console.Out.WriteLine(col_imp + "->" + col + ": " + e);
						// Entries here are what make doImport return false.
						m_Form.m_UserConsole.Add("Položku " + col_imp + "->" + col + " sa nepodarilo načítať: " + e.Message);
					}
				}

				if(bPridat)
				{
					if (bNovy)
					{
						// The ID column is named after the table, for example StudentID. Matched
						// rows keep their existing ID.
						dr[table + "ID"] = m_Form.m_DataManag.GetNewID();

						if (m_Form.GetDataSet().Tables[table].Columns.Contains("YearID"))
						{
							dr["YearID"] = m_Form.m_CurrentYear;
						}
					}

					if (table == "Student")
					{
						if (tableTELVOTOR == "zoznam")
						{
							dr["bUplatnujePoukaz"] = true;
							// In the zoznam pass, only students with no existing match are marked
							// external. Students from ziaci are never marked external.
							dr["bExterny"] = (bool)bNovy;
						}
						else
						{
							dr["bExterny"] = false;
						}
						
						dr["Kopia"] = 0;
						dr["p_TypUplatnuje"] = m_Form.m_DataManag.GetLastPoskytovatelTyp();

						// v najhorsom pripade sa doplni aktualny rok
						if (bNovy)
						{
							// Must follow the ID assignment above, because it reads StudentID from
							// the row.
							m_Form.m_DataManag.AddAllStudentDatas((int)dr["StudentID"], m_Form.m_CurrentYear, (int)dr["Kopia"], false);
						}
					}

					if (bNovy)
					{
						m_Form.GetDataSet().Tables[table].Rows.Add(dr);
					}
				}

				// importovanie aj kruzkov
				if (tableTELVOTOR == "zoznam")
				{					
					try 
					{
						MainDataSet.KruzokStudentRow drNew = m_Form.GetDataSet().KruzokStudent.NewKruzokStudentRow();
						// The circle name is looked up by GetKruzokID. When the lookup gives
						// DBNull, no membership row is added.
						drNew["KruzokID"] = m_Form.m_DataManag.GetKruzokID(drImp["kruzok"].ToString());
						if (drNew["KruzokID"] != System.DBNull.Value)
						{
							drNew.YearID = m_Form.m_CurrentYear;
							// dr is either the matched student or the new row, which already has
							// its StudentID.
							drNew.StudentID = (int)dr["StudentID"];
							drNew.Kopia = 0;
							drNew.p_platba = 0;
							
							m_Form.GetDataSet().KruzokStudent.AddKruzokStudentRow(drNew);
							dr["bChodiNaKruzok"] = true;
						}
					}
					catch
					{}
				}

				m_Form.mainProgress.MoveNext();
			}

			if (table == "Student")
			{
				// Runs after the Student pass, before the table is saved.
				m_Form.m_DataManag.UpdateAllStudentDatas();
			}

			m_Form.m_DataManag.Update(table);
			return true;
		}
	}
}

/*
 * Provides data maintenance for the application's DataSet. LoadTable copies one table from an
 * older Access database into an import DataSet through Jet OLE DB, and can recover row by row when
 * the full read fails. The export methods write tables to a pipe-separated text file. The Fix
 * methods are one-off repairs: each fills the tables it needs through m_Form.m_DataManag, edits
 * rows in memory, and calls Update for a table only when a change flag was set. FixZnamky and
 * FixOdborZameranie change m_Form.m_CurrentYear; FixZnamky restores it, FixOdborZameranie leaves
 * the recalculated year in place.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace agenda2
{
	public partial class DataDef
	{
		/// <summary>
		/// Matches strPohlad against column 0 of m_PohladyNames when bFromFile is true, otherwise
		/// against column 1. It returns column what of the first matching row, or "" when no row
		/// matches; for example, a match in row 2 returns m_PohladyNames[2, what].
		/// </summary>
		string GetPohladyNames(string strPohlad, bool bFromFile, int what)
		{
			int from = 1;
			if (bFromFile) from = 0;
			for (int i = 0; i < m_PohladyNames.GetLength(0); i++)
			{
				if (m_PohladyNames[i, from] == strPohlad)
					return m_PohladyNames[i, what];
			}
			return "";
		}

		/// <summary>
		/// Counts the source rows, then reads only the primary-key columns and checks that their
		/// count agrees, keeping the keys in origData. It then runs the full select. If that select
		/// throws and fewer rows arrived than were counted, it fetches each missing row by its key.
		/// Any failure returns false, including a load later completed by recovery. An unknown
		/// table is only logged, and the full select is still attempted.
		/// </summary>
		public bool LoadTable(string strOrigDb, System.Data.DataSet dsImport, string strTable, int verOrig)
		{
			bool res = true;

			// The workgroup file agenda2.mdw from the database directory is passed as the Jet
			// system database for this connection.
			string strFileWork = MainTools.Tools.GetDBDirectory() + "\\" + "agenda2.mdw";
			System.Data.OleDb.OleDbConnection myConnection = new
			System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
			strOrigDb + ";Jet OLEDB:System database=\"" + strFileWork + "\";");

			// Open is called outside the try, so the finally block only ever closes a connection
			// that opened; if Open throws, the exception reaches the caller.
			myConnection.Open();
			try
			{
			System.Data.DataTable tbTable = m_Form.GetDataSet().Tables[strTable];

			int origCount = -1;
			List<Object[]> origData = null;
			List<string> listKeys = new List<string>();


			try
			{
				// The row count is the reference for both later checks: the key-only select must
				// return it, and recovery runs only when the full load returned fewer rows.
				origCount = ReadInt("select count(*) from " + strTable, myConnection.ConnectionString, false);
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujRunLog("Tabulka " + strTable + " problem s poctom riadkov: " + ex.ToString());
				res = false;
			}

			if (res)
			{
				System.Data.OleDb.OleDbDataAdapter tbAdapter = m_Form.m_DataManag.GetDA(strTable);
				if (tbAdapter != null && tbTable != null)
				{
					string sSelectKeys = "";
					foreach (System.Data.DataColumn dc in tbTable.PrimaryKey)
					{
						// For source versions below 255 (KomisionalnaSkuska.poradie) and below 273
						// (Opakovanie in the three Maturita tables), these key columns are left
						// out of both the key select and listKeys, so every later key lookup uses
						// only the remaining columns.
						if (verOrig < 255)
						{
							if (strTable == "KomisionalnaSkuska" && dc.ColumnName == "poradie")
							{
								continue;
							}
						}
						if (verOrig < 273)
						{
							if ((strTable == "Maturita" || strTable == "MaturitaOpravna" || strTable == "MaturitaPredmetStudent") && dc.ColumnName == "Opakovanie")
							{
								continue;
							}
						}
						if (sSelectKeys != "") sSelectKeys += ",";
						sSelectKeys += dc.ColumnName;
						listKeys.Add(dc.ColumnName);
					}
					// This key-only select is what fills origData, so recovery knows every key the
					// source holds.
					System.Data.OleDb.OleDbDataAdapter daArchiv = new System.Data.OleDb.OleDbDataAdapter("select " + sSelectKeys + " from " + strTable, myConnection);

					daArchiv.FillSchema(dsImport, System.Data.SchemaType.Mapped);
					try
					{
						daArchiv.Fill(dsImport, strTable);
					}
					catch (Exception ex)
					{
						MainTools.Tools.EvidujRunLog("Tabulka " + strTable + " problem s klucmi: " + ex.ToString());
						res = false;
					}

					if (res)
					{
						bool differ = false;
						// For LoginLog and Premenne, one row fewer is tolerated: with origCount
						// 100, a count of 99 passes, while 98 sets differ. Any other table fails
						// on any mismatch. The mismatch is logged in both cases.
						if (dsImport.Tables[strTable].Rows.Count != origCount)
						{
							int differVal = dsImport.Tables[strTable].Rows.Count;
							MainTools.Tools.EvidujRunLog("Tabulka " + strTable + " nesedi selekt ani na kluce: " + differVal + " vs " + origCount);
							if (strTable == "LoginLog" || strTable == "Premenne")
							{
								if (differVal != origCount && differVal != origCount - 1) differ = true;
							}
							else
								differ = true;
						}

						if (differ)
						{
							res = false;
						}
						else
						{
							origData = new List<Object[]>();
							foreach (System.Data.DataRow dr in dsImport.Tables[strTable].Rows)
							{
								// Positional dr[i] works because the key select lists its columns
								// in listKeys order.
								Object[] keys = new Object[listKeys.Count];
								int i = 0;
								foreach (string key in listKeys)
								{
									keys[i] = dr[i];
									i++;
								}
								origData.Add(keys);
							}
							// The key rows are removed so that the full select below fills the
							// same table, which keeps its schema, without leftover key-only rows.
							dsImport.Tables[strTable].Clear();
						}
					}
				}
				else
				{
					MainTools.Tools.EvidujRunLog("Neznáma tabuľka: " + strTable);
				}
			} // res

			if (res)
			{
				System.Data.OleDb.OleDbDataAdapter daArchiv = new System.Data.OleDb.OleDbDataAdapter("select * from " + strTable, myConnection);

				daArchiv.FillSchema(dsImport, System.Data.SchemaType.Mapped);
				try
				{
					daArchiv.Fill(dsImport, strTable);
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujRunLog("Tabulka " + strTable + " problem: " + ex.ToString());
					res = false;
				}
				// Recovery needs a failed full Fill, at least one counted row, fewer loaded rows
				// than counted, and exactly origCount cached keys. A tolerated LoginLog mismatch
				// (origData one short) therefore skips recovery.
				if (!res && origCount > 0)
				{
					if (dsImport.Tables[strTable].Rows.Count < origCount && origData != null)
					{
						if (origData.Count == origCount)
						{
							int i = 0;
							string selectWhere = "";
							foreach (Object[] vals in origData)
							{
								try
								{
									selectWhere = "";
									string sqlWhere = "";
									List<Object> sqlParams = new List<Object>();
									int column = 0;
									// Walks the primary key again, skipping columns not in
									// listKeys so that column indexes vals in the same order. It
									// builds selectWhere with inline literals for DataTable.Select
									// and sqlWhere with ? placeholders for OLE DB. Integers are
									// written raw; other values are quoted with doubled
									// apostrophes, so keys 5 and a'b give "ID=5 and X='a''b'".
									foreach (System.Data.DataColumn dc in tbTable.PrimaryKey)
									{
										if (!listKeys.Contains(dc.ColumnName)) continue;
										if (column > 0)
										{
											selectWhere += " and ";
											sqlWhere += " and ";
										}
										selectWhere += dc.ColumnName + "=";
										sqlWhere += dc.ColumnName + "=?";
										sqlParams.Add(vals[column]);
										if (vals[column] is int)
										{
											selectWhere += vals[column].ToString();
										}
										else
										{
											selectWhere += "'" + Convert.ToString(vals[column]).Replace("'", "''") + "'";
										}
										column++;
									}
									// A row already loaded before the failure is skipped. A
									// missing row is fetched alone, and Fill appends it to the
									// same import table.
									if (dsImport.Tables[strTable].Select(selectWhere).Length == 0)
									{
										string selSql = "select * from " + strTable + " where " + sqlWhere;
										System.Data.OleDb.OleDbDataAdapter daArch1 = new System.Data.OleDb.OleDbDataAdapter(selSql, myConnection);
										foreach (Object par in sqlParams)
										{
											// OLE DB ? placeholders are positional, so the
											// parameter names do not matter but the order must
											// follow sqlWhere.
											daArch1.SelectCommand.Parameters.AddWithValue("?", par);
										}
										daArch1.Fill(dsImport, strTable);
										MainTools.Tools.EvidujRunLog("Pridaný riadok: " + selectWhere);
									}
									else
									{
										MainTools.Tools.EvidujRunLog("Už bol riadok: " + selectWhere);
									}

									MainTools.Tools.EvidujRunLog("Mame riadkov: " + dsImport.Tables[strTable].Rows.Count);
								}
								catch (Exception ex)
								{
									// A failing row is logged with its index i and skipped; the
									// loop continues with the next key.
									MainTools.Tools.EvidujRunLog("Tabulka " + strTable + " problem riadok " + i + " : " + selectWhere + "\r\n" + ex.ToString());
								}
								i++;

							}
						}
					}
				}
			}

			}
			finally
			{
				// Runs on every exit path, including exceptions thrown inside the try.
				myConnection.Close();
			}
			return res;
		}
		/// <summary>
		/// Overwrites the export file on drive C with every table except SchemaTable, encoded as
		/// Windows-1250, with a blank line after each table.
		/// </summary>
		public void ExportAllTablesToTXT(System.Data.DataSet ds)
		{
			FileInfo fi = new FileInfo("c:\\export.txt");
			System.Text.Encoding displayEncoding = System.Text.Encoding.GetEncoding(1250);
			System.IO.FileStream fs = fi.Open(System.IO.FileMode.Create, System.IO.FileAccess.Write);
			System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, displayEncoding);
			sw.BaseStream.Seek(0, SeekOrigin.Begin);

			for (int iIndexForm = 0; iIndexForm < ds.Tables.Count; iIndexForm++)
			{
				if (ds.Tables[iIndexForm].TableName == "SchemaTable")
				{
					continue;
				}
				sw.WriteLine(this.ExportTableToTXT(ds, ds.Tables[iIndexForm].TableName));
				sw.WriteLine();
			}
			sw.Close();
			fs.Close();
		}

		/// <summary>
		/// The "Table:" line and the column-name line are written together with the first row, so
		/// an empty table yields "". Every value, including the last in a row, is followed by "|".
		/// The header line ends with "\n" while data lines end with "\r\n". DBNull prints as an
		/// empty string.
		/// </summary>
		public string ExportTableToTXT(System.Data.DataSet ds, string strTable)
		{
			string strRes = "";

			for (int iIndexRow = 0; iIndexRow < ds.Tables[strTable].Rows.Count; iIndexRow++)
			{
				System.Data.DataRow row;
				row = ds.Tables[strTable].Rows[iIndexRow];
				if (iIndexRow == 0)
				{
					strRes += "Table:" + strTable + "\n";
					for (int i = 0; i < row.Table.Columns.Count; i++)
					{
						System.Data.DataColumn dc = row.Table.Columns[i];
						strRes += dc.ColumnName + "|";
					}
					strRes += "\r\n";
				}
				for (int i = 0; i < row.Table.Columns.Count; i++)
				{
					System.Data.DataColumn dc = row.Table.Columns[i];
					object o = row[dc];
					strRes += o.ToString() + "|";
				}
				strRes += "\r\n";
			}
			return strRes;
		}

		/// <summary>
		/// Adds the row with a fresh ID to the in-memory Odbor table only; the caller must call
		/// Update("Odbor") to persist it.
		/// </summary>
		public void VytvorOdborRiadok(string kod, string odbor, string odborALT, string zameranieKod, string zameranie, string zameranieALT)
		{
			MainDataSet.OdborRow row = m_Form.GetDataSet().Odbor.NewOdborRow();
			row.OdborID = m_Form.m_DataManag.GetNewID();
			row.Kod = kod;
			row.Nazov = odbor;
			row.NazovALT = odborALT;
			row.p_typ_odboru = 1; //denný
			row.p_zameranie = zameranie;
			row.p_zameranie_kod = zameranieKod;
			row.p_zameranieALT = zameranieALT;

			m_Form.GetDataSet().Odbor.AddOdborRow(row);
		}

		/// <summary>
		/// Deletes grades of the school year found below if their IDs appear in the Cymeza
		/// "Znamky" data. If that data could not be loaded, it deletes every grade with a positive
		/// ID in that year.
		/// </summary>
		public void FixZnamky()
		{
			int currentYear = m_Form.m_CurrentYear;
			// The current year is filled in only to find fixYear and load the Cymeza data. The
			// original value, which may be 0, is restored before all years are loaded.
			if (m_Form.m_CurrentYear == 0)
			{
				m_Form.m_CurrentYear = m_Form.m_DataManag.RecalcSchoolYearSkola();
			}
			int fixYear = m_Form.m_CurrentYear;

			// The table is cleared before each load so that the single-year grades used for lookup
			// and the all-years grades edited below do not mix.
			m_Form.GetDataSet().Znamky.Clear();
			CymezaZnamkyData zb = CymezaZnamkyData.FillData(m_Form, "Znamky", true);

			Dictionary<int, string> zbAll = null;
			if (zb != null) zbAll = zb.GetAllZnamkaID2hodnota();

			m_Form.m_CurrentYear = currentYear;

			m_Form.GetDataSet().Znamky.Clear();
			m_Form.m_DataManag.FillZnamkyAllYears();

			int fixes = 0;

			foreach (MainDataSet.ZnamkyRow zn in m_Form.GetDataSet().Znamky)
			{
				if (zn.YearID == fixYear)
				{
					// For each category in column 1 of m_Kategorie, this row's grades are decoded,
					// matching grades are deleted in the decoded object, and the result is written
					// back only if something was deleted.
					for (int i = 0; i < ZnamkyDataGrid.m_Kategorie.GetLength(0); i++)
					{
						string sKateg = ZnamkyDataGrid.m_Kategorie[i, 1];

						ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, zn, sKateg);
						bool hadFix = false;
						for (int mes = 0; mes < zm.PocetUdalosti; mes++)
						{
							// Walking downward means that a deletion at a higher index is done
							// before lower indexes are read.
							for (int zni = zm.PocetZnamok(mes); zni >= 0; zni--)
							{
								int znamkaID = zm.ZnamkaID(mes, zni);
								if (znamkaID > 0)
								{
									string znValue = zm.Znamka(mes, zni);
									if (zbAll == null || zbAll.ContainsKey(znamkaID))
									{
										zm.ZmazZnamku(zm.UdalostID(mes), znamkaID);
										fixes++;
										hadFix = true;
									}
								}
							}
						}
						if (hadFix)
							zm.UlozZnamkuAjExtra(m_Form, zn, sKateg);
					}
				}
			}

			// Nothing is logged or saved when no grade matched.
			if (fixes > 0)
			{
				MainTools.Tools.EvidujRunLog("FixZnamky pocet: " + fixes);
				m_Form.m_DataManag.UpdateZnamky();
			}
		}

		/// <summary>
		/// Corrects misspellings in Cinnost.p_Meno by substring replacement, applying each pair in
		/// turn to the already changed text, for example "torba testov" becomes "tvorba testov". No
		/// replacement result contains its own search text, so a repeated run finds nothing, leaves
		/// save false and skips Update.
		/// </summary>
		public void FixCinnosti()
		{
			m_Form.m_DataManag.FillCinnost();

			Dictionary<string, string> fixniMena = new Dictionary<string, string>();
			fixniMena.Add("torba testov", "tvorba testov");
			fixniMena.Add("exkurziách,ktoré", "exkurziách, ktoré");
			fixniMena.Add("pohotosti", "pohotovosti");
			fixniMena.Add("( spolupráca)", "(spolupráca)");
			fixniMena.Add("učenbní", "učební");

			bool save = false;
			foreach (MainDataSet.CinnostRow cin in m_Form.GetDataSet().Cinnost)
			{
				if (cin.Isp_MenoNull() == false)
				{
					foreach (string meno in fixniMena.Keys)
					{
						if (cin.p_Meno.Contains(meno))
						{
							cin.p_Meno = cin.p_Meno.Replace(meno, fixniMena[meno]);
							save = true;
						}
					}
				}
			}
			if (save)
			{
				m_Form.m_DataManag.Update("Cinnost");
			}
		}

		/// <summary>
		/// Acts only when ZakonnyZastupca is empty after the fill. For each student whose
		/// p_zakonni_zastupcovia is null or empty, LoadFromZiak is called with ZIAK_OTEC. This
		/// method itself calls no Update.
		/// </summary>
		private void FixZakonniZastupcovia()
		{
			m_Form.m_DataManag.FillZakonnyZastupca();
			if (m_Form.GetDataSet().ZakonnyZastupca.Rows.Count > 0) return;

			m_Form.m_DataManag.FillStudents();
			foreach (MainDataSet.StudentRow studRow in m_Form.GetDataSet().Student)
			{
				if (studRow.Isp_zakonni_zastupcoviaNull() || studRow.p_zakonni_zastupcovia == "")
				{
					ZakonnyZastupca zz = new ZakonnyZastupca();
					zz.LoadFromZiak(m_Form, studRow, ZakonnyZastupca.Ulozenie.ZIAK_OTEC);
				}
			}
		}

		/// <summary>
		/// Links each student to an Odbor row whose specialisation code, name and ALT name match
		/// the student's own p_zameranie text, or the class's text when that is empty. Missing
		/// combinations are created, and old-to-new IDs are recorded so that class subject lists
		/// referencing the old Odbor gain the new ones. Empty Kod values are then filled and the
		/// changed tables are saved.
		/// </summary>
		public void FixOdborZameranie()
		{
			m_Form.m_CurrentYear = m_Form.m_DataManag.RecalcSchoolYearSkola();

			m_Form.m_DataManag.FillStudents();
			m_Form.m_DataManag.FillTrieda();
			m_Form.m_DataManag.FillSimple("Odbor");

			bool hadOdborChange = false;
			bool hadTriedyChange = false;
			bool hadOdborAdds = false;

			// Seeding happens only for school type "2" with an empty Odbor table; all rows share
			// one Kod and differ in specialisation.
			if (m_Form.GetDataSet().Odbor.Count == 0 && m_Form.m_DataManag.GetSchoolType() == "2")
			{
				// Generate basic ODBOR data for GYMNAZIA
				VytvorOdborRiadok("7902 5", "gymnázium", "", "00", "", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "01", "matematika", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "02", "matematika a fyzika", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "05", "informatika", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "10", "biológia a chémia", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "16", "ekológia a cudzie jazyky", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "38", "programovanie", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "70", "spoločenskovedné", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "71", "kultúrno-výchovná činnosť", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "73", "cudzie jazyky", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "74", "bilingválne štúdium", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "76", "telesná výchova", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "78", "slovenský jazyk a literatúra", "");
				VytvorOdborRiadok("7902 5", "gymnázium", "", "81", "umelecká výchova", "");

				hadOdborAdds = true;
			}

			System.Collections.Hashtable oldOdbor2Odbory = new System.Collections.Hashtable();

			foreach (MainDataSet.StudentRow stud in m_Form.GetDataSet().Student)
			{
				MainDataSet.OdborRow od = null;
				if (stud.IsOdborIDNull() == false)
				{
					od = m_Form.GetDataSet().Odbor.FindByOdborID(stud.OdborID);
				}

				// zaloha holds the main-language text and zalohaAlt the alternative one. The
				// class's Zameranie columns are used only when both are empty.
				string zaloha = stud["p_zameranie"].ToString().Trim();
				string zalohaAlt = MainTools.Tools.GetALTLangText(zaloha, null);
				zaloha = MainTools.Tools.GetLangText(zaloha);

				if (zaloha == "" && zalohaAlt == "")
				{
					MainDataSet.TriedaRow tr = null;
					if (!stud.IsTriedaIDNull())
					{
						tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(stud.TriedaID, stud.YearID);
						if (tr != null)
						{
							zaloha = tr["Zameranie"].ToString().Trim();
							zalohaAlt = tr["ZameranieALT"].ToString().Trim();
						}
					}
				}

				// Splits off a leading numeric code: "01 matematika" gives kod "01" and
				// "matematika", and "5 xyz" gives "5" and "xyz". "123abc" is not split, because
				// three leading digits match neither rule.
				string kod = "";
				if (zaloha.Length >= 2)
				{
					if (char.IsDigit(zaloha, 0) && char.IsDigit(zaloha, 1))
					{
						if (zaloha.Length == 2 || char.IsDigit(zaloha, 2) == false)
						{
							kod = zaloha.Substring(0, 2);
							zaloha = zaloha.Substring(2).Trim();
						}
					}
				}
				if ((kod == "" && zaloha.Length >= 1))
				{
					if (char.IsDigit(zaloha, 0))
					{
						if (zaloha.Length == 1 || char.IsDigit(zaloha, 1) == false)
						{
							kod = zaloha.Substring(0, 1);
							zaloha = zaloha.Substring(1).Trim();
						}
					}
				}

				// The same code prefix is removed from the ALT text, so "01 mathematics" becomes
				// "mathematics".
				if (kod != "" && zalohaAlt.StartsWith(kod))
				{
					zalohaAlt = zalohaAlt.Substring(kod.Length).Trim();
				}

				// skipStudent starts true. A student without an Odbor is processed only if there
				// is some specialisation text. A student with an Odbor is processed when a
				// non-empty kod differs from its p_zameranie_kod, or when there is no kod and the
				// Odbor's code, name and ALT name are not exactly equal to the parsed values.
				bool skipStudent = !false;
				if (od == null)
				{
					if (zaloha != "" || zalohaAlt != "")
						skipStudent = false;
				}
				else
				{
					bool sameKodZamerane = false;
					if (kod != "" && kod == od["p_zameranie_kod"].ToString().Trim())
					{
						sameKodZamerane = true;
					}
					else if (kod == "" && od["p_zameranie_kod"].ToString().Trim() == "" && od["p_zameranie"].ToString().Trim() == zaloha && od["p_zameranieALT"].ToString().Trim() == zalohaAlt)
					{
						sameKodZamerane = true;
					}
					if (sameKodZamerane == false)
						skipStudent = false;

				}
				if (skipStudent == false)
				{
					MainDataSet.OdborRow newComb = null;
					// Looks for an existing row with the same trimmed, case-insensitive kod,
					// zaloha and zalohaAlt. With a current Odbor, the row's Kod, Nazov and
					// NazovALT must also match it. Without one, a row with Kod "7902 5" or
					// "79025", or with all three fields empty, is accepted. The first such row in
					// table order wins.
					foreach (MainDataSet.OdborRow o1 in m_Form.GetDataSet().Odbor)
					{
						if (o1["p_zameranie_kod"].ToString().Trim().ToLower() != kod.ToLower())
							continue;
						if (o1["p_zameranie"].ToString().Trim().ToLower() != zaloha.ToLower())
							continue;
						if (o1["p_zameranieALT"].ToString().Trim().ToLower() != zalohaAlt.ToLower())
							continue;
						if (od != null)
						{
							if (o1["Kod"].ToString().Trim().ToLower() == od["Kod"].ToString().Trim().ToLower() && o1["Nazov"].ToString().Trim().ToLower() == od["Nazov"].ToString().Trim().ToLower() && o1["NazovALT"].ToString().Trim().ToLower() == od["NazovALT"].ToString().Trim().ToLower())
							{
								newComb = o1;
								break;
							}
						}
						else
						{
							if (o1["Kod"].ToString().Trim() == "7902 5" || o1["Kod"].ToString().Trim() == "79025")
							{
								newComb = o1; // match gym kod
								break;
							}
							else if (o1["Kod"].ToString().Trim() == "" && o1["Nazov"].ToString().Trim() == "" && o1["NazovALT"].ToString().Trim() == "") // bez odboru
							{
								newComb = o1; // match empty code
								break;
							}
						}
					}
					// Only newly created rows are recorded in oldOdbor2Odbory; a student moved to
					// an existing row does not change any class subject list.
					if (newComb == null)
					{
						newComb = m_Form.GetDataSet().Odbor.NewOdborRow();
						newComb.OdborID = m_Form.m_DataManag.GetNewID();
						if (od != null)
						{
							newComb.Kod = od["Kod"].ToString().Trim();
							newComb.Nazov = od["Nazov"].ToString().Trim();
							newComb.NazovALT = od["NazovALT"].ToString().Trim();
						}
						else
						{
							newComb.Kod = "";
							newComb.Nazov = "";
							newComb.NazovALT = "";
						}

						newComb.p_zameranie = zaloha;
						newComb.p_zameranieALT = zalohaAlt;
						newComb.p_zameranie_kod = kod;

						m_Form.GetDataSet().Odbor.AddOdborRow(newComb);
						hadOdborAdds = true;

						if (od != null)
						{
							// save old comb data
							if (!oldOdbor2Odbory.ContainsKey(od.OdborID))
							{
								oldOdbor2Odbory.Add(od.OdborID, new System.Collections.ArrayList());
							}
							System.Collections.ArrayList ariid = (System.Collections.ArrayList)oldOdbor2Odbory[od.OdborID];
							ariid.Add(newComb.OdborID);
						}
					}

					stud.OdborID = newComb.OdborID;
					hadOdborChange = true;
				}
			}


			// In each non-deleted class that has subjects, every subject listing an old Odbor ID
			// gets all the mapped new IDs through AddOdbor. Nothing here removes the old ID.
			// Changed classes get the current time in p_predmety_ulozenie.
			if (oldOdbor2Odbory.Count > 0)
			{
				foreach (MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
				{
					if (tr.RowState == System.Data.DataRowState.Deleted) continue;
					if (tr.Isp_PredmetyNull()) continue;
					TriedaPredmet tp = new TriedaPredmet(m_Form);
					tp.InitFromString(tr.p_Predmety);
					bool hadChange = false;
					for (int i = 0; i < tp.GetCount(); i++)
					{
						xTrPr p = tp.Get(i);
						int[] preOdbory = p.GetOdboryIDs();
						if (preOdbory != null && preOdbory.Length > 0)
						{
							foreach (int preOdborID in preOdbory)
							{
								if (oldOdbor2Odbory.ContainsKey(preOdborID))
								{
									System.Collections.ArrayList postOdbory = (System.Collections.ArrayList)oldOdbor2Odbory[preOdborID];
									foreach (int postOdborID in postOdbory)
									{
										p.AddOdbor(postOdborID);
									}
									hadChange = true;
								}
							}
						}

					}
					if (hadChange)
					{
						tr.p_Predmety = tp.SaveToString();
						tr.p_predmety_ulozenie = MainTools.Tools.DateTimeDB(DateTime.Now);
						hadTriedyChange = true;
					}
				}
			}

			// For an Odbor with null or empty Kod, leading digits and spaces of p_zameranie become
			// Kod and the rest becomes p_zameranie, so "01 matematika" gives "01" and
			// "matematika"; otherwise Kod is set to "?". These edits set no flag, so they are
			// saved only when hadOdborAdds is true.
			foreach (MainDataSet.OdborRow od2 in m_Form.GetDataSet().Odbor)
			{
				if (od2.IsKodNull() || od2.Kod == "")
				{
					string sna = od2["p_zameranie"].ToString().Trim();
					int z = 0;
					while (z < sna.Length && (char.IsDigit(sna, z) || sna[z] == ' ')) z++;
					if (z > 0)
					{
						od2.Kod = sna.Substring(0, z).Trim();
						od2.p_zameranie = sna.Substring(z).Trim();
					}
					else
					{
						od2.Kod = "?";
					}
				}
			}

			if (hadOdborChange) m_Form.m_DataManag.Update("Student"); // save student updates
			if (hadTriedyChange) m_Form.m_DataManag.Update("Trieda");
			if (hadOdborAdds) m_Form.m_DataManag.Update("Odbor");
		}

		/// <summary>
		/// Makes every row of zusOdbory (ID, Kod, Nazov) exist under its listed ID. If the ID is
		/// absent but exactly one row has the same Kod and Nazov, that row is renumbered and the
		/// field checks are skipped. Otherwise a new row is added. Kod and Nazov are overwritten
		/// when they differ. int.Parse throws if column 0 is not numeric.
		/// </summary>
		public void FixZusOdbory()
		{
			m_Form.m_DataManag.FillSimple("Odbor");

			bool didInsert = false;
			for (int i = 0; i < zusOdbory.GetLength(0); i++)
			{
				int IDOdbor = int.Parse(zusOdbory[i, 0]);
				string kodOdboru = zusOdbory[i, 1];
				string nazovOdboru = zusOdbory[i, 2];

				MainDataSet.OdborRow od = m_Form.GetDataSet().Odbor.FindByOdborID(IDOdbor);
				if (od == null)
				{
					MainDataSet.OdborRow[] dt = (MainDataSet.OdborRow[])(m_Form.GetDataSet().Odbor.Select("Kod='" + kodOdboru + "' and Nazov='" + nazovOdboru + "'"));
					if (dt.Length == 1 && dt[0].OdborID != IDOdbor)
					{
						dt[0].OdborID = IDOdbor;
						didInsert = true;
						continue;
					}
					od = m_Form.GetDataSet().Odbor.NewOdborRow();
					od.OdborID = IDOdbor;
					m_Form.GetDataSet().Odbor.AddOdborRow(od);
					didInsert = true;
				}
				if (od.IsKodNull() || od.Kod != kodOdboru)
				{
					od.Kod = kodOdboru;
					didInsert = true;
				}

				if (od.IsNazovNull() || od.Nazov != nazovOdboru)
				{
					od.Nazov = nazovOdboru;
					didInsert = true;
				}
			}
			if (didInsert)
			{

				m_Form.m_DataManag.Update("Odbor");
			}
		}

		/// <summary>
		/// Runs only when FillSimple reports success. Existing abbreviations are lowercased and
		/// stripped of spaces and dots, so " Prof. " counts as "prof". Each missing title is added
		/// with pozicia 1, or 0 if the text does not parse.
		/// </summary>
		public void FixTituly()
		{
			if (m_Form.m_DataManag.FillSimple("Titul"))
			{
				Dictionary<string, string[]> needTituly = new Dictionary<string, string[]>();
				needTituly.Add("bc", new string[] { "Bc.", "Bakalár", "1" });
				needTituly.Add("prof", new string[] { "Prof.", "Profesor", "1" });

				char[] trimChars = { ' ', '.' };
				foreach (MainDataSet.TitulRow tr in m_Form.GetDataSet().Titul)
				{
					if (!tr.Isp_skratkaNull())
					{
						string skratka = tr.p_skratka.ToLower().Trim(trimChars);
						if (needTituly.ContainsKey(skratka))
						{
							needTituly.Remove(skratka);
						}
					}
				}
				bool bInsert = false;
				foreach (string skratka in needTituly.Keys)
				{
					MainDataSet.TitulRow tr = m_Form.GetDataSet().Titul.NewTitulRow();
					tr.TitulID = m_Form.m_DataManag.GetNewID();
					string[] defs = needTituly[skratka];
					tr.p_skratka = defs[0];
					tr.p_nazov = defs[1];
					tr.p_pozicia = MainTools.Tools.StrToInt(defs[2], 0);
					m_Form.GetDataSet().Titul.AddTitulRow(tr);
					bInsert = true;
				}
				if (bInsert)
				{
					m_Form.m_DataManag.Update("Titul");
				}
			}
		}

		/// <summary>
		/// Replaces a school code starting with "5" using the semicolon-separated old;new lines of
		/// kod2kod.txt, and keeps the old code under "Kód školy starý". It returns early when the
		/// code is empty or starts with "6", or when the old-code value is neither "" nor its own
		/// key text. Codes starting with any other character are left unchanged. Any exception is
		/// passed to EvidujCrash.
		/// </summary>
		public void FixKodSkoly()
		{
			try
			{
				string agKod = m_Form.m_DataManag.GetAskValue("Kód školy");
				if (agKod == "")
				{
					// nemame nic ani 5ku ani 6ku
					return;
				}
				if (agKod.StartsWith("6"))
				{
					// uz mame 6ku
					return;
				}
				if (agKod.StartsWith("5"))
				{
					string staryKod = m_Form.m_DataManag.GetAskValue("Kód školy starý");
					if (staryKod != "" && staryKod != "Kód školy starý")
					{
						return;
					}
					byte[] data = MainTools.Tools.ReadFile(MainTools.Tools.GetBaseDir() + "\\ciselniky\\kod2kod.txt");
					// Splitting on '\n' and then trimming each line also removes a trailing '\r'.
					// The first line whose first field equals the code supplies the new one.
					string txt = System.Text.Encoding.ASCII.GetString(data);
					string[] lins = txt.Split('\n');
					staryKod = agKod;
					foreach (string l in lins)
					{
						string ls = l.Trim();
						string[] cols = ls.Split(';');
						if (cols.Length >= 2 && cols[0] == staryKod)
						{
							agKod = cols[1].Trim();
							break;
						}
					}
					// Nothing is stored when no line matched or the mapped code is empty.
					if (agKod != staryKod && agKod != "")
					{
						m_Form.m_DataManag.SetAskValue("Kód školy starý", staryKod);
						m_Form.m_DataManag.SetAskValue("Kód školy", agKod);
					}
				}

			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex, "FixKodSkoly");
			}
		}
	}
}

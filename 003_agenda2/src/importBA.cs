/*
 * Copies teachers, students, clubs and subjects from the dBASE tables of the program BA into the
 * application's main DataSet, then saves them. doImport picks the BA data directory, makes a
 * backup, opens a Jet OLE DB connection shared through a field, maps BA column names to Agenda
 * columns, loads the lookup tables and runs importTable once per source table. importTable
 * converts each field according to the target column's format, gives each row a new ID and the
 * current year, adds the row and saves the table. The static helpers parse free-form dates,
 * resolve class IDs and turn common spellings of nationality, country, district, title and gender
 * into fixed names. Failures for a table or a field go to the user console, and extra console
 * lines make doImport show the console and return false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using MainTools;
using Col = agenda2.MainDataSetCols;
using System.Text;

namespace agenda2
{
	/// <summary>
	/// Needs the MainForm for its database, data manager, progress window and user console;
	/// doImport must run before importTable, because doImport creates the connection that
	/// importTable reads through.
	/// </summary>
	public class importBA
	{
        #region Premenne a konstruktor
        /// <summary>
        /// Created in doImport and only read by importTable, so importTable cannot be called on its
        /// own.
        /// </summary>
        private OleDbConnection oleDbConnectionBA;
        private MainForm m_Form = null;
        /// <summary>
        /// e1 is code page 852 and e2 is windows-1250; every imported text field is encoded with e1
        /// and the bytes are decoded with e2.
        /// </summary>
        private Encoding e1, e2;
        /// <summary>
        /// The current year and the next one joined by a slash, in the form the SKROK column of the
        /// club table is compared against.
        /// </summary>
        public string baSkRok = "";
        #endregion
		public importBA(MainForm aForm)
		{
			m_Form = aForm;
		}

		public bool doImport()
		{
			// The default BA installation is checked first; its data sits in the DATW
			// subdirectory.
			string directory = @"C:\SKOLAX";
			string dataDirectory = directory + @"\DATW";
            baSkRok = m_Form.m_CurrentYear + "/" + (m_Form.m_CurrentYear + 1);

            bool wrongPath = false;
            #region Vyber adresara
            if (Directory.Exists(directory))
			{
				// Yes keeps the default paths, No falls through to the directory chooser, and
				// Cancel aborts the import before anything is changed.
				System.Windows.Forms.DialogResult result = evberaMessageBox.Show("Našiel som inštaláciu programu BA v adresári: " + directory + ", mám načítať dáta z tohto adresára?", "Tabula Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);    
				if (result == System.Windows.Forms.DialogResult.Cancel)
					return false;
				if (result == System.Windows.Forms.DialogResult.No)
					wrongPath = true;
			}
			else
				wrongPath = true;

			if (wrongPath)
			{
				frmVyberAdresar f = new frmVyberAdresar(m_Form, "Zvoľte prosím adresár, v ktorom máte nainštalovaný program BA:");
				if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return false;
                directory = f.Directory;
				// The trailing backslash is removed so the "datw" suffix test and the path
				// concatenation both work; for example "D:\BA\" becomes "D:\BA", and "D:\BA\DATW"
				// is used if it exists.
				if (directory.EndsWith(@"\"))
					directory = directory.Substring(0, directory.Length - 1);
				if (directory.ToLower().EndsWith("datw"))
					dataDirectory = directory;
				else if (Directory.Exists(directory + @"\DATW"))
					dataDirectory = directory + @"\DATW";
				else
					dataDirectory = directory;
			}
            #endregion
            #region Provera existencie adresara
            // This check covers both the default path and a chosen path.
            if (!Directory.Exists(dataDirectory))
			{
				evberaMessageBox.Show("Neviem nájsť dáta v zvolenom adresári.", "Tabula Agenda - Oznam");
				return false;
			}
            #endregion 

            // The backup is taken before any import table is touched, so a failed import can be
            // rolled back.
            m_Form.m_db.Backup("Pred importom");

            // Each text field is encoded with e1 and then decoded with e2, so every character is
            // carried over by its code page 852 byte and read back as the windows-1250 character
            // at that byte.
            e1 = Encoding.GetEncoding(852);
            e2 = Encoding.GetEncoding("windows-1250");

            m_Form.BeginWaitCursor();			
			// vytvorime spojenie
			oleDbConnectionBA = new OleDbConnection();
			// nastavime connection string
			// data source je adresar
			oleDbConnectionBA.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dataDirectory + ";Extended Properties=dBASE IV;User ID=Admin;Password=";
        
			DataSet dsImport = new DataSet("ImportBA");
            
			// Keys are BA column names and values are Agenda column names. Hashtable order is not
			// insertion order, so fields are filled in an arbitrary order.
			System.Collections.Hashtable ucitelColumns = new System.Collections.Hashtable();
			ucitelColumns.Add("PRIEZ", Col.ucitel.p_priezvisko);
			ucitelColumns.Add("MENO", Col.ucitel.p_meno);
			ucitelColumns.Add("PSC", Col.ucitel.p_domov_psc);
			ucitelColumns.Add("OBEC", Col.ucitel.p_domov_mesto);
            ucitelColumns.Add("ULICA", Col.ucitel.p_domov_ulica);
			ucitelColumns.Add("TELEF", Col.ucitel.p_domov_telefon);
			ucitelColumns.Add("RODCIS", Col.ucitel.p_rodne_cislo);
			ucitelColumns.Add("DATNAR", Col.ucitel.p_narodeny_datum);
			ucitelColumns.Add("CISOP", Col.ucitel.p_cislo_op);
			ucitelColumns.Add("CISPAS", Col.ucitel.p_cislo_pasu);
			ucitelColumns.Add("CISPOIS", Col.ucitel.p_poistenie);
			ucitelColumns.Add("SKR", Col.ucitel.p_skratka);
            ucitelColumns.Add("MOBIL", Col.ucitel.p_mobil);
            ucitelColumns.Add("EMAIL", Col.ucitel.p_mail);

			System.Collections.Hashtable ziakColumns = new System.Collections.Hashtable();
			ziakColumns.Add("PRIEZ", Col.student.p_priezvisko);
			ziakColumns.Add("MENO", Col.student.p_meno);
			// TRIEDA holds a class name; importTable forces the cbTrieda format for TriedaID, so
			// the name is resolved to a class ID (or creates a class) through VyriesTriedu.
			ziakColumns.Add("TRIEDA", Col.student.TriedaID);
			ziakColumns.Add("PSC", Col.student.p_domov_psc);
			ziakColumns.Add("OBEC", Col.student.p_domov_mesto);
            ziakColumns.Add("ULICA", Col.student.p_domov_ulica);
            ziakColumns.Add("TELEF", Col.student.p_domov_telefon);
			ziakColumns.Add("PRIEZR", Col.student.p_otec_priezvisko);
			ziakColumns.Add("MENOR", Col.student.p_otec_meno);
			ziakColumns.Add("RODCIS", Col.student.p_rodne_cislo);
            ziakColumns.Add("DATNAR", Col.student.p_datumNarodenia);
            ziakColumns.Add("MIESNAR", Col.student.p_narodeny_miesto); // miesto narodenia
            ziakColumns.Add("OKRNAR", Col.student.p_narodeny_okres); // okres narodenia
            ziakColumns.Add("OKRBYD", Col.student.p_domov_okres); // okres bydliska
			ziakColumns.Add("SEX", Col.student.p_pohlavie);
			ziakColumns.Add("CISOP", Col.student.p_cislo_op);
			ziakColumns.Add("CISPAS", Col.student.p_cislo_pasu);
			ziakColumns.Add("CISPOIS", Col.student.p_poistenie);
			ziakColumns.Add("POZN1", Col.student.p_poznamka);
			ziakColumns.Add("STAT", Col.student.p_obcianstvo);
            ziakColumns.Add("NAROD", Col.student.p_narodnost);
            // OSCIS does not go through the format conversion; importTable takes the leading
            // digits of the value as the catalogue number.
            ziakColumns.Add("OSCIS", Col.student.p_cislo_katalogu);
            ziakColumns.Add("CISVZP", Col.student.p_cisloVzdPoukazu);
            ziakColumns.Add("MOBIL", Col.student.p_mobil);
            ziakColumns.Add("EMAIL", Col.student.p_mail);

			System.Collections.Hashtable skruzkyColumns = new System.Collections.Hashtable();
			skruzkyColumns.Add("SKRAT", Col.kruzok.p_skratka);
			skruzkyColumns.Add("NAZOV", Col.kruzok.p_name);
			skruzkyColumns.Add("POPIS", Col.kruzok.p_popis);

			System.Collections.Hashtable predmetyColumns = new System.Collections.Hashtable();
            predmetyColumns.Add("SKR", Col.predmet.p_skratka);
			predmetyColumns.Add("NAZOV", Col.predmet.p_meno);
            
			// nastavenie _importu
			m_Form.m_DataManag.FillSimple("Pohlavie");
			m_Form.m_DataManag.FillTrieda();
			m_Form.m_DataManag.FillSimple("Narodnost");
            m_Form.m_DataManag.FillSimple("Okres");
            m_Form.m_DataManag.FillSimple("Stat");
			m_Form.m_DataManag.FillKruzky();
			m_Form.m_DataManag.FillUcitelia();
            m_Form.m_DataManag.FillStudentWithExtra();
			m_Form.m_DataManag.FillPredmet();
			// The tables are processed in this order; each entry holds the Agenda table, the BA
			// table (dBASE file), the column map and the Slovak word used in console messages.
			importBAtable[] impTable = {
									new importBAtable(Col.ucitel.table, "ucitel", ucitelColumns, "učiteľov"),
									new importBAtable(Col.student.table, "ziaci", ziakColumns, "žiakov"),
									new importBAtable(Col.kruzok.table, "skruzky", skruzkyColumns, "krúžkov"),
									new importBAtable(Col.predmet.table, "zklapred", predmetyColumns, "predmetov"),
								};
			// importTable calls SetMax and MoveNext on this window, so it must exist before the
			// loop.
			m_Form.mainProgress = new progress();
			m_Form.mainProgress.Show();
			m_Form.m_UserConsole.Clear();

			// One console line is added per table before its import, so osk counts the lines that
			// are expected; any line beyond that count is a failure message.
			int osk = 0;
			for (int i = 0; i < impTable.Length; i++)
			{
                m_Form.m_UserConsole.Add("Prebieha načítanie zoznamu " + impTable[i].kohoCo + "...");
                osk++;
				try
				{
					// An exception for one table is reported and logged, and the loop goes on with
					// the next table.
					importTable(dsImport, impTable[i].tableAgenda, impTable[i].tableBA, impTable[i].importColumns);
				}
				catch (Exception ex)
				{
					m_Form.m_UserConsole.Add("Zoznam " + impTable[i].kohoCo + " sa nepodarilo načítať.");
                    Tools.EvidujCrash(ex);
				}
			}
			// Classes that VyriesTriedu creates during the student import are saved once more
			// after all tables are done.
			m_Form.m_DataManag.Update(Col.trieda.table);
			m_Form.mainProgress.Close();	
			
			// With four tables and no errors the console holds exactly four lines; a fifth line
			// means some table or field failed, so the console is shown and the result is false.
			if (osk < m_Form.m_UserConsole.Count())
			{
				m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Informácia o načítaní údajov");
				return false;
			}
			else
				return true;
		}

        /// <summary>
        /// Loads the whole BA table into dsImport under the Agenda table's name, builds one new
        /// main-DataSet row per source row from the column map, and saves the target table at the
        /// end. Returns true whenever it does not throw; an exception from the read propagates to
        /// doImport's per-table catch.
        /// </summary>
        protected bool importTable(DataSet dsImport, string table, string tableBA, System.Collections.Hashtable stlpce)
		{
            OleDbDataAdapter da = new OleDbDataAdapter("select * from " + tableBA, oleDbConnectionBA);
			// The schema is filled first so the Fill below creates a table named after the Agenda
			// table, which is how dsImport.Tables[table] finds it.
			da.FillSchema(dsImport, SchemaType.Mapped);
			da.Fill(dsImport, table);			
			int oko = dsImport.Tables[table].Rows.Count;			
			m_Form.mainProgress.SetMax(oko);
			for (int j=0; j < oko; j++) 
			{
				// The row is created from the main DataSet table so it has that table's columns,
				// but it is added only after all fields are set.
				DataRow r1 = m_Form.GetDataSet().Tables[table].NewRow();	
				bool save = true;
				DataRow r2 = dsImport.Tables[table].Rows[j];

                // skontroluj, ci je aktualny skolsky rok
                if (tableBA == "skruzky" && r2["SKROK"].ToString() != baSkRok)
                    continue;

				System.Collections.IEnumerator columns = stlpce.Keys.GetEnumerator();		
				while (columns.MoveNext())
				{
					string column_BA = (string) columns.Current;
					string column_Agenda = (string) stlpce[column_BA];
					try
					{
						// Null fields are not assigned, so the column keeps the new row's default.
						if ( r2[column_BA] != DBNull.Value)
						{
							string zTable = r2[column_BA].ToString().Trim();
                            
                            // special handling
                            if (column_BA == "OSCIS")
                            {
                                // A 3-character value gives its first digit and a 4-character
                                // value its first two, so "123" stores 1 and "1234" stores 12. Any
                                // other length leaves the column unset, and continue moves to the
                                // next column without the code page conversion.
                                String zClassNumber = "";
                                if (zTable.Length == 3)
                                    zClassNumber = zTable.Substring(0, 1);
                                else if (zTable.Length == 4)
                                    zClassNumber = zTable.Substring(0, 2);
                                else
                                    continue;

                                r1[column_Agenda] = int.Parse(zClassNumber);
                                continue;
                            }

                            // The OSCIS branch returns before this point, so only the other fields
                            // are re-decoded.
                            zTable = e2.GetString(e1.GetBytes(zTable));

                            // The target column's format decides the conversion; formats that
                            // match no branch below leave the column unset.
                            string columnFormat = m_Form.m_DataDef.GetColumnFormat(table, column_Agenda);
                            if (column_Agenda == Col.student.TriedaID)
                                columnFormat = DataDefinition.cbTrieda;
							if (columnFormat.StartsWith(DataProcObj.String))
								r1[column_Agenda] = zTable;
                            else if (columnFormat == DataDefinition.Datum)
								r1[column_Agenda] = ParsujDatum(zTable);
                            else if (columnFormat.StartsWith("Number"))
								r1[column_Agenda] = int.Parse(zTable);
                            else if (columnFormat == DataDefinition.cbPohlavie)
                            {
                                // Only the exact letter "M" gives 1; every other non-null value,
                                // including an empty one, gives 2.
                                if (zTable == "M") // vytvorime hodnoty - Muz / Zena
                                    r1[column_Agenda] = 1;
                                else
                                    r1[column_Agenda] = 2;
                            }
                            else if (columnFormat == DataDefinition.cbTrieda)
                                r1[column_Agenda] = VyriesTriedu(m_Form, zTable);
                            else if (columnFormat == DataDefinition.cbNarodnost)
                                r1[column_Agenda] = m_Form.m_DataManag.GetNarodnostID(TranslateNarodnost(zTable));
                            else if (columnFormat == DataDefinition.cbStat)
                                r1[column_Agenda] = m_Form.m_DataManag.GetStatID(TranslateStat(zTable));
                            else if (columnFormat == DataDefinition.cbOkres)
                                r1[column_Agenda] = m_Form.m_DataManag.GetOkresID(TranslateOkres(zTable));                            
                        }
					}
					catch (Exception ex)
					{
						// A failed field is logged and the rest of the row is still filled and
						// added; the extra console line later makes doImport return false.
						Console.WriteLine (column_BA + "->" + column_Agenda + ": " + ex);
						m_Form.m_UserConsole.Add("Položku " + column_BA + "->" + column_Agenda + " sa nepodarilo načítať: " + ex.Message);
					}
				}

				if (save)
				{
					// Student and teacher rows with both first and last name empty are dropped;
					// rows for other tables are always added.
					if (!(((table == Col.student.table) || (table == Col.ucitel.table)) && ( r1[Col.osoba.p_meno].ToString() == "" && r1[Col.osoba.p_priezvisko].ToString() == "") ))
					{
                        // The primary key column is the table name plus the ID suffix and gets a
                        // fresh ID from the data manager.
                        r1[table + Col.pkIDSuffix] = m_Form.m_DataManag.GetNewID();

                        if (m_Form.GetDataSet().Tables[table].Columns.Contains(Col.YearID))
                            r1[Col.YearID] = m_Form.m_CurrentYear;
					
                        if (table == Col.student.table) 
					    {
                            r1[Col.student.Kopia] = 0;
                            r1[Col.student.p_TypUplatnuje] = m_Form.m_DataManag.GetLastPoskytovatelTyp();
                            // The dependent student data is registered before the row is added to
                            // its table and is saved by UpdateAllStudentDatas after the loop.
                            m_Form.m_DataManag.AddAllStudentDatas((int)r1[Col.student.studentID], m_Form.m_CurrentYear, (int)r1[Col.student.Kopia], false);
					    }
					    else if (table == Col.ucitel.table)
						    r1[Col.ucitel.TypZamestnanca] = 4;                    
					    // Adding the row to the main DataSet table does not save it; the Update
					    // after the loop writes the whole table.
					    m_Form.GetDataSet().Tables[table].Rows.Add(r1);
					}
				}		
				m_Form.mainProgress.MoveNext();   
			}

			// The student data collected per row is flushed before the student table itself is
			// saved.
			if (table == Col.student.table)
                m_Form.m_DataManag.UpdateAllStudentDatas();
			m_Form.m_DataManag.Update(table);
			return true;
		}

		/// <summary>
		/// Several separators in a row produce empty parts, which ParsujDatum skips.
		/// </summary>
		private static char[] oddelovaceDatumu = {'.', '-', ';', ',', ' '};
        /// <summary>
        /// Reads day, month and year in that order. The month may be a number, an English or Slovak
        /// name prefix, or a Roman numeral. Any parse error, missing part or impossible date is
        /// caught and gives DBNull.
        /// </summary>
        public static object ParsujDatum(string datStr)
        {
            try
            {
                if (datStr == null || datStr.Trim() == "")
                    return DBNull.Value;

                DateTime result;
                string[] s;                
                s = datStr.Split(oddelovaceDatumu);
                int i = 0;
                // Leading empty parts, for example from a leading space, are skipped before each
                // number.
                while (s[i] == "")
                    i++;
                int day = int.Parse(s[i++]);
                while (s[i] == "")
                    i++;

                // Name tests are prefix matches, but Roman numerals must match the whole part, so
                // "v" is May while "vi" is June.
                string _mon = s[i].ToLower();
                int mon = 0;
                if (_mon.StartsWith("jan") || _mon == "i")
                    mon = 1;
                else if (_mon.StartsWith("feb") || _mon == "ii")
                    mon = 2;
                else if (_mon.StartsWith("mar") || _mon == "iii")
                    mon = 3;
                else if (_mon.StartsWith("apr") || _mon == "iv")
                    mon = 4;
                else if (_mon.StartsWith("may") || _mon.StartsWith("maj") || _mon.StartsWith("máj") || _mon == "v")
                    mon = 5;
                else if (_mon.StartsWith("jun") || _mon.StartsWith("jún") || _mon == "vi")
                    mon = 6;
                else if (_mon.StartsWith("jul") || _mon.StartsWith("júl") || _mon == "vii")
                    mon = 7;
                else if (_mon.StartsWith("aug") || _mon == "viii")
                    mon = 8;
                else if (_mon.StartsWith("sep") || _mon == "ix")
                    mon = 9;
                else if (_mon.StartsWith("oct") || _mon.StartsWith("okt") || _mon == "x")
                    mon = 10;
                else if (_mon.StartsWith("nov") || _mon == "xi")
                    mon = 11;
                else if (_mon.StartsWith("dec") || _mon == "xii")
                    mon = 12;

                // No name or numeral matched, so the part must be a numeric month; a non-number
                // throws and yields DBNull.
                if (mon == 0)
                    mon = int.Parse(s[i]);

                i++;
                while (s[i] == "")
                    i++;
                int year = int.Parse(s[i++]);

                // Two-digit years are split at 30: 29 becomes 2029 and 30 becomes 1930.
                if (year < 100)
                {
                    if (year < 30) // teoreticky moze byt aj velmi maly rok, ale neviem co s tym
                        year = 2000 + year;
                    else
                        year = 1900 + year;
                }

                result = new DateTime(year, mon, day);
                return result;
            }
            catch
            {
                return DBNull.Value;
            }
		}
        
        /// <summary>
        /// Returns the ID of the class with this name. If none exists, a class row is created for
        /// the current year with a new ID and saved at once, so later students of the same class
        /// find it instead of creating another.
        /// </summary>
        public static int VyriesTriedu(MainForm m_Form, string data)
        {
            int id = m_Form.m_DataManag.GetTriedaID(data);
            if (id < 0)
            {
                MainDataSet.TriedaRow r = m_Form.GetDataSet().Trieda.NewTriedaRow();
                r.Meno = data;
                r.YearID = m_Form.m_CurrentYear;
                r.TriedaID = m_Form.m_DataManag.GetNewID();
                // Names like "1.a" also set the short name "1.a" and the number "1A" (dot removed,
                // upper-cased).
                if (data.Length == 3 && data[1] == '.')
                {
                    r.p_skratka = data;
                    r.p_cislo = data.Replace(".", "").ToUpper();
                }

                id = r.TriedaID;
                m_Form.GetDataSet().Trieda.AddTriedaRow(r);
                m_Form.m_DataManag.Update(Col.trieda.table);
            }
            return id;
        }

        /// <summary>
        /// Maps common abbreviations and spellings to the names GetNarodnostID looks up; unmatched
        /// input is returned unchanged, not trimmed or lowered.
        /// </summary>
        public static string TranslateNarodnost(string str)
        {
            string str2 = str.ToLower().Trim();
			if (str2.StartsWith("slovensk") || str2 == "sr" || str2 == "sk" || str2 == "sl")
				return "slovenská";
			if (str2 == "ceska"  || str2 == "cr" || str2 == "cz" || str2 == "cs" || str2 == "česká")
				return "česká";
			if (str2 == "madarska" || str2 == "m" || str2 == "magyar" || str2 == "maďarská")
				return "maďarská";
            if (str2 == "polska" || str2 == "pl")
                return "poľská";
            return str;
        }

        /// <summary>
        /// Same approach as TranslateNarodnost for countries looked up through GetStatID; unmatched
        /// input is returned as given.
        /// </summary>
        public static string TranslateStat(string str)
        {
            string str2 = str.ToLower().Trim();
            if (str2 == "sr" || str2 == "sk" || str2.StartsWith("slovensk"))
                return "Slovenská republika";
            if (str2 == "cr" || str2 == "cz" || str2.StartsWith("cesk") || str2.StartsWith("čech") || str2.StartsWith("česk"))
                return "Česká republika";
            if (str2 == "ch" || str2 == "chorvatsko" || str2 == "chorvátsko")
                return "Chorvátsko";
            if (str2 == "p" || str2.StartsWith("polsk") || str2 == "poľsko")
                return "Poľsko";
            return str;
        }

        /// <summary>
        /// Double spaces become single ones (three spaces still leave two). Bratislava and Košice
        /// districts written with digits, Roman numerals or the BA/KE prefix become the official
        /// names. Names such as Banská Bystrica also start with "ba" but match no exact case and
        /// fall through.
        /// </summary>
        public static string TranslateOkres(string str)
        {
            string str2 = str.ToLower().Trim().Replace("  ", " ");
            if (str2.StartsWith("bratislava") || str2.StartsWith("ba"))
            {
                if (str2 == "bratislava1" || str2 == "bratislavai" || str2 == "bratislava 1" || str2 == "bratislava i" || str2 == "bai" || str2 == "ba1")
                    return "Bratislava I";
                if (str2 == "bratislava2" || str2 == "bratislavaii" || str2 == "bratislava 2" || str2 == "bratislava ii" || str2 == "baii" || str2 == "ba2")
                    return "Bratislava II";
                if (str2 == "bratislava3" || str2 == "bratislavaiii" || str2 == "bratislava 3" || str2 == "bratislava iii" || str2 == "baiii" || str2 == "ba3")
                    return "Bratislava III";
                if (str2 == "bratislava4" || str2 == "bratislavaiv" || str2 == "bratislava 4" || str2 == "bratislava iv" || str2 == "baiv" || str2 == "ba4")
                    return "Bratislava IV";
                if (str2 == "bratislava5" || str2 == "bratislavav" || str2 == "bratislava 5" || str2 == "bratislava v" || str2 == "bav" || str2 == "ba5")
                    return "Bratislava V";
            }
            if (str2.StartsWith("kosice") || str2.StartsWith("košice") || str2.StartsWith("ke"))
            {
                // š is replaced by s so spellings with and without diacritics are checked against
                // one list.
                str2 = str2.Replace("š", "s");
                if (str2 == "kosice1" || str2 == "kosicei" || str2 == "kosice 1" || str2 == "kosice i" || str2 == "ke1" || str2 == "kei")
                    return "Košice I";
                if (str2 == "kosice2" || str2 == "kosiceii" || str2 == "kosice 2" || str2 == "kosice ii" || str2 == "ke2" || str2 == "keii")
                    return "Košice II";
                if (str2 == "kosice3" || str2 == "kosiceiii" || str2 == "kosice 3" || str2 == "kosice iii" || str2 == "ke3" || str2 == "keiii")
                    return "Košice III";
                if (str2 == "kosice4" || str2 == "kosiceiv" || str2 == "kosice 4" || str2 == "kosice iv" || str2 == "ke4" || str2 == "keiv")
                    return "Košice IV";
            }
			// For any other district, trailing digits are cut from the original text and it is
			// trimmed, so "Nitra 2" becomes "Nitra".
			while (str.Length > 0 && Char.IsDigit(str, str.Length - 1))
				str = str.Substring(0, str.Length - 1);
            return str.Trim();
		}

        /// <summary>
        /// Prefixes are tested in order, so "phdr" is checked before "phd" and a PhDr. is not read
        /// as PhD.; unmatched input is returned unchanged.
        /// </summary>
        public static string TranslateTitul(string str)
        {
            string str2 = str.Trim().ToLower();
            if (str2.StartsWith("mudr"))
                return "MUDr.";
            if (str2.StartsWith("phdr"))
                return "PhDr.";
            if (str2.StartsWith("phd"))
                return "PhD.";
            if (str2.StartsWith("ing"))
                return "Ing.";
            if (str2.StartsWith("mgr"))
                return "Mgr.";
            if (str2.StartsWith("rndr"))
                return "RNDr.";
            if (str2.StartsWith("paedr"))
                return "PaeDr.";
            if (str2.StartsWith("mvdr"))
                return "MVDr.";
            if (str2.StartsWith("judr"))
                return "JUDr.";
            if (str2.StartsWith("csc"))
                return "CSc.";
            if (str2.StartsWith("prof"))
                return "Prof.";
            if (str2.StartsWith("doc"))
                return "Doc.";
            if (str2.StartsWith("drsc"))
                return "DrSc.";            
            if (str2.StartsWith("bc"))
                return "Bc.";
            return str;
        }

        /// <summary>
        /// A leading "m" gives Muž, and a leading "z" or "f" gives Žena; anything else is returned
        /// as given.
        /// </summary>
        public static string TranslatePohlavie(string str)
        {
            string str2 = str.Trim().ToLower();
			if (str2.StartsWith("m"))
				return "Muž";
			if (str2.StartsWith("z"))
				return "Žena";
			if (str2.StartsWith("f"))
				return "Žena";
			return str;
		}

	}
	
	/// <summary>
	/// One entry of doImport's table list: the Agenda table, the BA dBASE table, the BA-to-Agenda
	/// column map and the word used in console messages.
	/// </summary>
	public class importBAtable
	{
		public string tableAgenda, tableBA;
		public string kohoCo;
		public System.Collections.Hashtable importColumns;
		
		public importBAtable(string tableAgenda, string tableBA, System.Collections.Hashtable importColumns, string kohoCo)
		{
			this.tableAgenda = tableAgenda;
			this.tableBA = tableBA;
			this.importColumns = importColumns;			
			this.kohoCo = kohoCo;
		}
	}
}

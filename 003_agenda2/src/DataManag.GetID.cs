/*
 * Resolves rows and IDs from the application's in-memory datasets, issues new record IDs from a
 * shared counter table in the database, and stores string columns in a reversible
 * character-substitution form. Lookups by name go through GetRedirectByID against the non-print
 * dataset, and most of them return either a boxed int or DBNull.Value so callers can assign the
 * result straight to a data column. GetNewID reserves IDs by incrementing the counter and
 * re-reading it, retrying on a mismatch, and can keep a batch of 20 reserved IDs in instance
 * fields under a lock. UpdateDataRowSimple ties the pieces together: it codes string columns with
 * StringZakoduj seeded by the row's ID, writes the row through the adapter, then decodes them with
 * StringOdkoduj so the in-memory row holds plain text again.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;

using DevComponents.DotNetBar;

using MainTools;
using Microsoft.Win32;
using System.Management;

namespace agenda2
{
    public partial class DataManag
    {
		/// <summary>
		/// Kopia of -1 means no particular copy, and the call goes to the two-argument overload;
		/// any other value is an exact key lookup on StudentID, YearID and Kopia, giving null when
		/// no row matches.
		/// </summary>
		public MainDataSet.StudentRow FindStudentFromIDs(int StudentID, int YearID, int Kopia)
        {
            if (Kopia == -1)
            {
                return FindStudentFromIDs(StudentID, YearID);
            }

            return m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, YearID, Kopia);
		}

        /// <summary>
        /// Returns the student's row for the year whose TriedaID equals the given one, or else the
        /// row with the lowest Kopia, or null if the student has no row that year. Rows are sorted
        /// by Kopia, so for rows (Kopia 0, TriedaID 5) and (Kopia 1, TriedaID 7), TriedaID 7 gives
        /// the Kopia 1 row while TriedaID 9 gives the Kopia 0 row.
        /// </summary>
        public MainDataSet.StudentRow FindStudentFromIDsUprednostniTriedu(int StudentID, int YearID, int TriedaID)
        {
            MainDataSet.StudentDataTable st = m_Form.GetDataSet().Student;
            MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])st.Select("StudentID=" + StudentID + " and YearID=" + YearID, "Kopia");
            if (rows == null || rows.Length == 0)
            {
                return null;
            }

            for (int i = 0; i < rows.Length; i++)
            {
                // Rows with a null TriedaID never match here but can still be returned by the
                // fallback below.
                if ((!(rows[i].IsTriedaIDNull())) && rows[i].TriedaID == TriedaID)
                {
                    return rows[i];
                }
            }

            return rows[0];
        }

        /// <summary>
        /// Unlike the method above there is no fallback: only a row matching all three values
        /// counts, and among several the lowest Kopia wins.
        /// </summary>
        public MainDataSet.StudentRow FindStudentFromTriedaID(int StudentID, int YearID, int TriedaID)
        {
            MainDataSet.StudentDataTable st = m_Form.GetDataSet().Student;
            MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])st.Select("StudentID=" + StudentID + " and YearID=" + YearID + " and TriedaID=" + TriedaID, "Kopia");
            if (rows == null || rows.Length == 0)
            {
                return null;
            }

            return rows[0];
        }

		
		/// <summary>
		/// The non-print dataset is searched first and the main dataset only when that misses; a
		/// miss in both is written to the console and gives null.
		/// </summary>
		public MainDataSet.KruzokRow GetKruzok(int kruzokID, int YearID)
		{		
			MainDataSet.KruzokRow row = m_Form.GetNonPrintDataSet().Kruzok.FindByKruzokIDYearID(kruzokID, YearID);
            if (row == null)
            {
                row = m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(kruzokID, YearID);
            }
            if (row == null)
            {
                System.Console.WriteLine("Nenasiel sa kruzok " + kruzokID);
                return null;
            }
		
			return row;
		}

		/// <summary>
		/// Same two-dataset search as GetKruzok, but the year is always the form's current year.
		/// </summary>
		public MainDataSet.PlatbaRow GetPlatba(int platbaID)
		{		
			MainDataSet.PlatbaRow row = m_Form.GetNonPrintDataSet().Platba.FindByPlatbaIDYearID(platbaID, m_Form.m_CurrentYear);
            if (row == null)
            {
                row = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(platbaID, m_Form.m_CurrentYear);
            }
            if (row == null)
            {
                System.Console.WriteLine("Nenasla sa platba " + platbaID);
                return null;
            }
		
			return row;
		}


		public string GetPredmetName(object predmet)
		{		
			return GetPredmetString(predmet, "p_meno");
		}
        
        public string GetPredmetSkratka(object predmet)
		{		
			return GetPredmetString(predmet, "p_skratka");
		}

		/// <summary>
		/// Accepts null, DBNull.Value, a PredmetRow or a boxed int; any other type makes the int
		/// cast throw. A passed row is used as is, so its PredmetID only matters for the special
		/// cases below.
		/// </summary>
		private string GetPredmetString(object predmet, string prop)
		{
            if ((predmet == null) || (predmet == System.DBNull.Value))
            {
                return "";
            }

            MainDataSet.PredmetRow row = null;
            if (predmet is MainDataSet.PredmetRow)
            {
                row = (MainDataSet.PredmetRow)predmet;
                predmet = row.PredmetID;
            }
            int predmetInt = (int)predmet;

			// -1 gives an empty string; the two reserved IDs get their texts from Const without
			// touching the table, but only for the two known properties, since any other prop
			// falls through to the table lookup.
			if (predmetInt == -1)
			{
				return "";
			}
			else if (predmetInt == Const.PREDMET_HLAVNY_ID)
			{
				if (prop == "p_meno")
				{
					return Const.PREDMET_HLAVNY_MENO;
				}
				else if (prop == "p_skratka")
				{
					return Const.PREDMET_HLAVNY_SKRATKA;
				}
			}
			else if (predmetInt == Const.PREDMET_OBLIGATNY_ID)
			{
				if (prop == "p_meno")
				{
					return Const.PREDMET_OBLIGATNY_MENO;
				}
				else if (prop == "p_skratka")
				{
					return Const.PREDMET_OBLIGATNY_SKRATKA;
				}
			}

            // Only a bare ID needs the lookup; a missing row is logged and shown as "-", so
            // callers see something different from the empty string used for -1.
            if (row == null)
            {
                row = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetInt);
            }

		
			if (row == null)
			{
				System.Console.WriteLine("Nenasiel sa predmet " + predmetInt);
				return "-";
			}
		
			return row[prop].ToString();
		}

        /// <summary>
        /// Counts rows of the named main-dataset table that match a DataTable.Select filter
        /// expression; a count outside 0 to 1,000,000 is reported as 0.
        /// </summary>
        public int GetPocet(string strTable, string filter)
        {
            System.Data.DataRow[] rows = m_Form.GetDataSet().Tables[strTable].Select(filter);
            if (rows.GetLength(0) < 0 || rows.GetLength(0)>1000000)
            {
                return 0;
            }
            return rows.GetLength(0);
        }


        /// <summary>
        /// Looks TriedaID up by the Meno column; no match gives -1, and so does a stored value that
        /// is not an int, because the failed cast is caught.
        /// </summary>
        public int GetTriedaID(string strTrieda)
        {
            object obj = GetRedirectByID(strTrieda, "Trieda", "Meno", "TriedaID");           

            try
            {
                if (obj == null)
                {
                    return -1;
                }
                return (int)obj;
            }
            catch
            {                
                return -1;
            }
        }

        /// <summary>
        /// sOkres holds a numeric OkresID as text; a non-numeric value, or a missing row whose null
        /// reference then throws, ends in the empty catch and returns an empty string.
        /// </summary>
        public string GetOkresString(string sOkres)
        {
            try
            {
                int iOkres = int.Parse(sOkres);
                System.Data.DataRow rowOkres = m_Form.GetNonPrintDataSet().Okres.FindByOkresID(iOkres);
                return rowOkres["p_nazov"].ToString();
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// -1 means the Okres row is missing or has no KrajID.
        /// </summary>
        public int GetKrajFromOkres(int OkresID)
        {
            MainDataSet.OkresRow okres = m_Form.GetNonPrintDataSet().Okres.FindByOkresID(OkresID);
            if (okres != null && (!okres.IsKrajIDNull()))
            {
                return okres.KrajID;
            }
            return -1;
        }

        /// <summary>
        /// Walks Okres to Kraj to StatID; any missing row or null link on the way gives -1.
        /// </summary>
        public int GetStatFromOkres(int OkresID)
        {
            MainDataSet.OkresRow okres = m_Form.GetNonPrintDataSet().Okres.FindByOkresID(OkresID);
            if (okres != null && (!okres.IsKrajIDNull()))
            {
                MainDataSet.KrajRow kraj = m_Form.GetNonPrintDataSet().Kraj.FindByKrajID(okres.KrajID);
                if (kraj != null && (!kraj.IsStatIDNull()))
                {
                    return kraj.StatID;
                }
            }
            return -1;
        }


        /// <summary>
        /// Tries the Meno, p_cislo and p_skratka columns in that order and returns the first that
        /// yields an int. A miss returns null from GetRedirectByID, whose unboxing throws, so each
        /// failed attempt simply moves on to the next column, and -1 comes back only when all three
        /// fail.
        /// </summary>
        public int GetTriedaID2(string strTrieda)
        {
            try
            {
                return (int)GetRedirectByID(strTrieda, "Trieda", "Meno", "TriedaID");
            }
            catch
            {
            }

            try
            {
                return (int)GetRedirectByID(strTrieda, "Trieda", "p_cislo", "TriedaID");
            }
            catch
            {
            }

            try
            {
                return (int)GetRedirectByID(strTrieda, "Trieda", "p_skratka", "TriedaID");
            }
            catch
            {
            }
            return -1;
        }
		
		/// <summary>
		/// Returns a boxed int or DBNull.Value so the result can be stored in a nullable column
		/// directly; a missing title gives null, whose cast throws and becomes DBNull.Value.
		/// </summary>
		public object GetTitulID(string strTitul)
		{			
			object obj = GetRedirectByID(strTitul, "Titul", "p_skratka", "TitulID");

            try
            {
                return (int)obj;
            }
            catch
            {
                return System.DBNull.Value;
            }
		}

        /// <summary>
        /// Null and DBNull are handled explicitly; the catch still covers an ID stored as a type
        /// other than int.
        /// </summary>
        public object GetOkresID(string strOkres)
        {
            object obj = GetRedirectByID(strOkres, "Okres", "p_nazov", "OkresID");
            if (obj == System.DBNull.Value || obj==null)
            {
                return System.DBNull.Value;
            }

            try
            {
                return (int)obj;
            }
            catch
            {
                return System.DBNull.Value;
            }
        }

        /// <summary>
        /// Free text is trimmed and lower-cased, then matched against short forms and words with
        /// and without diacritics: for example " Muž " becomes "muž" and gives 1, while "Z" gives
        /// 2. Null or blank input gives DBNull.Value.
        /// </summary>
        public object GetPohlavieID(string strPohlavie)
        {
            if (strPohlavie == null)
            {
                return System.DBNull.Value;
            }
            string strPohlavieNorm = strPohlavie.Trim();
            if (strPohlavieNorm == "")
            {
                return System.DBNull.Value;
            }
            strPohlavieNorm = strPohlavieNorm.ToLower();

            if (strPohlavieNorm == "m"
                || strPohlavieNorm == "muž"
                || strPohlavieNorm == "muz"
                || strPohlavieNorm == "ch"
                || strPohlavieNorm == "chlapec"
                || strPohlavieNorm == "1")
            {
                return (int)1;
            }
            if (strPohlavieNorm == "f"
                || strPohlavieNorm == "z"
                || strPohlavieNorm == "žena"
                || strPohlavieNorm == "zena"
                || strPohlavieNorm == "d"
                || strPohlavieNorm == "dievca"
                || strPohlavieNorm == "dievča"
                || strPohlavieNorm == "2")
            {
                return (int)2;
            }

            // Unmatched text is looked up in the Pohlavie table by p_nazov using the original
            // untrimmed string, so the normalisation above does not apply to this lookup.
            object obj = GetRedirectByID(strPohlavie, "Pohlavie", "p_nazov", "PohlavieID");

            try
            {
                return (int)obj;
            }
            catch
            {
                return System.DBNull.Value;
            }
        }

        public object GetNarodnostID(string strNarodnost)
        {
            object obj = GetRedirectByID(strNarodnost, "Narodnost", "p_nazov", "NarodnostID");

            try
            {
                return (int)obj;
            }
            catch
            {
                return System.DBNull.Value;
            }
        }

        public object GetKruzokID(string strKruzok)
        {
            object obj = GetRedirectByID(strKruzok, "Kruzok", "p_name", "KruzokID");

            try
            {
                return (int)obj;
            }
            catch
            {
                return System.DBNull.Value;
            }
        }

        public object GetStatID(string strStat)
        {
            object obj = GetRedirectByID(strStat, "Stat", "p_nazov", "StatID");

            try
            {
                return (int)obj;
            }
            catch
            {
                return System.DBNull.Value;
            }
        }

        /// <summary>
        /// The Nazov column is tried first and only a missing row (null) falls back to the Kod
        /// column; a failed cast in either case gives DBNull.Value.
        /// </summary>
        public object GetOdborID(string strOdbor)
        {
            object obj = GetRedirectByID(strOdbor, "Odbor", "Nazov", "OdborID");
            if (obj == null)
            {
                obj = GetRedirectByID(strOdbor, "Odbor", "Kod", "OdborID");
            }
            try
            {
                return (int)obj;
            }
            catch
            {
                return System.DBNull.Value;
            }
        }

		/// <summary>
		/// Finds rows of a non-print dataset table whose strMeno column equals str and returns the
		/// strID value of the first, or null when none match. Single quotes in str become double
		/// quotes so the value cannot close the quoted literal in the Select filter; text with a
		/// single quote therefore matches only stored values that use a double quote there. Several
		/// matches are logged to the console with the current year, and the first is still used.
		/// </summary>
		private object GetRedirectByID(string str, string strTable, string strMeno, string strID)
		{

            DataRow[] rows = m_Form.GetNonPrintDataSet().Tables[strTable].Select(strMeno+" = '"+str.Replace('\'','"')+"'");
			if (rows.GetLength(0) <= 0)
			{
				return null;
			}
			
			if (rows.GetLength(0)>1)
			{
				System.Console.WriteLine("Viac "+str+":"+m_Form.m_CurrentYear);
			}
			
			return rows[0][strID];
		}

        /// <summary>
        /// Returns a new ID by incrementing the database counter and reading it back; an attempt
        /// counts only when the re-read shows exactly this call's increment, otherwise it retries
        /// up to 10 times. When m_reg2008cached is set, IDs are reserved 20 at a time and handed
        /// out from m_newIDsNachystane, with m_newIDsPointer as the index of the next unused one.
        /// </summary>
        public int GetNewID()
        {
            if (MainForm.m_reg2008cached)
            {
                // The lock keeps two threads from taking the same cached slot or refilling the
                // batch at the same time.
                lock (this)
                {
                    if (m_newIDsNachystane != null && this.m_newIDsPointer < m_newIDsNachystane.Length)
                    {
                        int nextId = m_newIDsNachystane[m_newIDsPointer];
                        m_newIDsPointer++;
                        // Dropping the array once the last slot is used makes the next call
                        // reserve a new batch.
                        if (m_newIDsPointer >= m_newIDsNachystane.Length)
                        {
                            m_newIDsNachystane = null;
                        }
                        return nextId;
                    }

                    m_newIDsPointer = 20;
                    bool bOp = m_Form.m_DataManag.SafeOpenConnection();
                    try
                    {
                    OleDbCommand selOleDbCommand = new OleDbCommand();
                    selOleDbCommand.Connection = m_Form.m_db.mainDBConnection;

                    m_newIDsNachystane = new int[20];
                    // With m_reg2011cached the whole batch is reserved by one increment of 20.
                    // Example: counter 100 is raised to 120 and re-read as 120, so x is 120 and
                    // the batch holds 101 to 120.
                    if (MainForm.m_reg2011cached)
                    {
                        int x = 0;
                        for (int i = 0; i < 10; i++)
                        {
                            if (i > 0)
                            {
                                // The first attempt runs at once; later attempts wait a random 10
                                // to maxCharCode milliseconds first.
                                int nMil = getNewIDRandom.Next(10, maxCharCode);
                                System.Threading.Thread.Sleep(nMil);
                            }
                            selOleDbCommand.CommandText = "Select evbeRaID from evbeRaID";
                            object objScID = selOleDbCommand.ExecuteScalar();
                            int evberaID = (int)objScID;
                            // A failing UPDATE is only logged; the re-read below then does not
                            // show the increment, and the attempt is retried.
                            try
                            {
                                selOleDbCommand.CommandText = "UPDATE evbeRaID SET evbeRaID.evbeRaID = evbeRaID.evbeRaID+" + 20 + ";";
                                selOleDbCommand.ExecuteNonQuery();
                            }
                            catch (Exception exc)
                            {
                                Tools.EvidujRunLog(exc.ToString());
                            }
                            selOleDbCommand.CommandText = "Select evbeRaID from evbeRaID";
                            objScID = selOleDbCommand.ExecuteScalar();
                            int newScID = (int)objScID;
                            // A re-read equal to the old value plus this call's increment is taken
                            // as showing that no other writer moved the counter in between;
                            // anything else counts as a failed attempt.
                            if (newScID == evberaID + 20)
                            {
                                x = newScID;
                                break;
                            }
                        }
                        // x stays 0 only when all 10 attempts failed; the connection is closed
                        // here before throwing, which is why the AgendaDBException catch below
                        // rethrows without closing it again.
                        if (x == 0)
                        {
                            m_newIDsNachystane = null;
                            m_Form.m_DataManag.SafeCloseConnection(bOp);
                            throw (new AgendaDBException("Neviem vygenerovať unikátne ID do databázy. \n(Dôvod môže byť napríklad zamedzenie prístupu k databázovému súboru)."));
                        }
                        for (int i = 0; i < 20; i++)
                        {
                            m_newIDsNachystane[i] = x - 20 + 1 + i;
                        }
                    }
                    else
                    {
                        // Without m_reg2011cached the batch is filled by 20 separate increments of
                        // 1, each verified the same way, so the cached IDs need not be
                        // consecutive.
                        for (int y = 0; y < 20; y++)
                        {
                            int x = 0;
                            for (int i = 0; i < 10; i++)
                            {
                                if (i > 0)
                                {
                                    int nMil = getNewIDRandom.Next(10, maxCharCode);
                                    System.Threading.Thread.Sleep(nMil);
                                }
                                selOleDbCommand.CommandText = "Select evbeRaID from evbeRaID";
                                object objScID = selOleDbCommand.ExecuteScalar();
                                int evberaID = (int)objScID;
                                try
                                {
                                    selOleDbCommand.CommandText = "UPDATE evbeRaID SET evbeRaID.evbeRaID = evbeRaID.evbeRaID+1;";
                                    selOleDbCommand.ExecuteNonQuery();

                                }
                                catch (Exception exc)
                                {
                                    Tools.EvidujRunLog(exc.ToString());
                                }
                                selOleDbCommand.CommandText = "Select evbeRaID from evbeRaID";
                                objScID = selOleDbCommand.ExecuteScalar();
                                int newScID = (int)objScID;
                                if (newScID == evberaID + 1)
                                {
                                    x = newScID;
                                    break;
                                }
                            }
                            if (x == 0)
                            {
                                m_newIDsNachystane = null;
                                m_Form.m_DataManag.SafeCloseConnection(bOp);
                                throw (new AgendaDBException("Neviem vygenerovať unikátne ID do databázy. \n(Dôvod môže byť napríklad zamedzenie prístupu k databázovému súboru)."));
                            }
                            m_newIDsNachystane[y] = x;
                        }
                    }
                    }
                    catch (AgendaDBException)
                    {
                        // Already closed before the throw; every other exception still needs the
                        // connection closed, which the next catch does before rethrowing.
                        throw;
                    }
                    catch
                    {
                        m_Form.m_DataManag.SafeCloseConnection(bOp);
                        throw;
                    }
                    m_Form.m_DataManag.SafeCloseConnection(bOp);

                    // Slot 0 is returned now, so the next cached call starts at slot 1.
                    m_newIDsPointer = 1;
                    return m_newIDsNachystane[0];
                }
            }
            else
            {
                // Uncached path: one verified increment per call, with the connection closed by
                // the finally block whatever happens.
                bool bOp = m_Form.m_DataManag.SafeOpenConnection();
                OleDbCommand selOleDbCommand = new OleDbCommand();
                selOleDbCommand.Connection = m_Form.m_db.mainDBConnection;
                
                int x = 0;
                
                try
                {
                for (int i = 0; i < 10; i++)
                {
                    selOleDbCommand.CommandText = "Select evbeRaID from evbeRaID";
                    object objScID = selOleDbCommand.ExecuteScalar();
                    int evberaID = (int)objScID;
                    try
                    {
                        selOleDbCommand.CommandText = "UPDATE evbeRaID SET evbeRaID.evbeRaID = evbeRaID.evbeRaID+1;";
                        selOleDbCommand.ExecuteNonQuery();

                    }
                    catch (Exception exc)
                    {
                        Tools.EvidujRunLog(exc.ToString());
                    }
                    selOleDbCommand.CommandText = "Select evbeRaID from evbeRaID";
                    objScID = selOleDbCommand.ExecuteScalar();
                    int newScID = (int)objScID;
                    if (newScID == evberaID + 1)
                    {
                        x = newScID;
                        break;
                    }
                    else
                    {
                        // Here the random pause follows a failed attempt instead of preceding the
                        // next one.
                        int nMil = getNewIDRandom.Next(10, maxCharCode);
                        System.Threading.Thread.Sleep(nMil);
                    }
                }
                }
                finally
                {
                m_Form.m_DataManag.SafeCloseConnection(bOp);
                }
                // x is 0 only if no attempt saw its own increment.
                if (x == 0)
                {
                    throw (new AgendaDBException("Neviem vygenerovať unikátne ID do databázy. \n(Dôvod môže byť napríklad zamedzenie prístupu k databázovému súboru)."));
                }

                return x;
            }
        }

        /// <summary>
        /// Overwrites the counter with newID; an error is only written to the console, so callers
        /// get no signal of failure.
        /// </summary>
        public void SetEvberaID(int newID)
        {
            bool bOp = m_Form.m_DataManag.SafeOpenConnection();
            OleDbCommand selOleDbCommand = new OleDbCommand();
            selOleDbCommand.Connection = m_Form.m_db.mainDBConnection;

            try
            {
                selOleDbCommand.CommandText = "UPDATE evbeRaID SET evbeRaID.evbeRaID = " + newID + ";";
                selOleDbCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.ToString());
            }
            m_Form.m_DataManag.SafeCloseConnection(bOp);
        }

        /// <summary>
        /// Reads the counter from another database file over a separate Jet connection that uses
        /// the agenda2.mdw workgroup file from the database directory. A failed Open throws to the
        /// caller, while any failure reading the value returns 0; once opened, the connection is
        /// closed after the read whether or not it succeeded.
        /// </summary>
        public int GetEvberaID(string strOrigDb)
        {
            string sMDW = Tools.GetDBDirectory() + "\\agenda2.mdw";
 
            OleDbConnection cnA4 = new OleDbConnection();
            cnA4.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strOrigDb + ";Jet OLEDB:System database=\"" + sMDW + "\";";
            cnA4.Open();

            int x = 0;
            try
            {
                OleDbCommand selOleDbCommand = new OleDbCommand();
                selOleDbCommand.Connection = cnA4;
                selOleDbCommand.CommandText = "Select evbeRaID from evbeRaID";
                object objScID = selOleDbCommand.ExecuteScalar();
                x = (int)objScID;
            }
            catch
            {
                x = 0;
            }
            cnA4.Close();
            return x;
        }


        /// <summary>
        /// Pocitadlo ID (tabulka evbeRaID) inej databazy, pri jej konverzii.
        /// </summary>
        public int GetAscID(string strOrigDb)
        {
            return GetEvberaID(strOrigDb);
        }

        /// <summary>
        /// Nastavi pocitadlo ID (tabulka evbeRaID) tejto databazy, aby nove ID neboli v kolizii s importovanymi.
        /// </summary>
        public void SetAscID(int newID)
        {
            SetEvberaID(newID);
        }

        /// <summary>
        /// Draws up to 20 IDs looking for an odd one and discards each even ID; if all 20 are even
        /// it returns the next ID whatever its parity. With consecutive IDs from a batch, an odd ID
        /// turns up within two draws.
        /// </summary>
        public int GetNewZnamkyUdalostID()
        {
            for (int i = 0; i < 20; i++)
            {
                int nID = GetNewID();
                if (nID % 2 != 0)
                {
                    return nID;
                }
            }

            return GetNewID();
        }


        /// <summary>
        /// Builds a table of maxCharCode entries, all '\0'; a zero entry means the character has no
        /// substitute and the coder copies it unchanged.
        /// </summary>
        private static char[] makeClearCharArray()
        {
            char [] charT = new char[maxCharCode];
            for (int i = 0; i < maxCharCode; i++)
            {
                charT[i] = '\0';
            }
            return charT;
        }

        /// <summary>
        /// Builds posuny once per process: for each coding version j, 41 substitution tables
        /// indexed by character code. Table 20 maps each character of strKodZnaky[j] to itself.
        /// Each step outward derives table 20+p from table 20+p-1 by mapping strKodZnaky[j][i] to
        /// the previous entry for strKodZnaky2[j][i], and table 20-p from table 20-p+1 the opposite
        /// way, so tables at equal distance on either side are built as mirror images. Characters
        /// outside strKodZnaky[j] stay zero and pass through unchanged.
        /// </summary>
        private static void InitHash()
        {
            if (posuny != null)
            {
                return;
            }

            posuny = new char[strKodVerzia.GetLength(0)][][];


            for (int j = 0; j < strKodVerzia.GetLength(0); j++)
            {
                char[] kod = makeClearCharArray();
                int n = strKodZnaky[j].Length;
                for (int i = 0; i < n; i++)
                {
                    kod[strKodZnaky[j][i]] = strKodZnaky[j][i];
                }
               

                posuny[j] = new char[41][];
                char[][] v = posuny[j];

                v[5 * 4] = kod;
                for (int p = 1; p <= 5 * 4; p++)
                {
                    char[] kod1 = v[5 * 4 + p - 1];
                    char[] k2 = v[5 * 4 - p + 1];
                    char[] kod01 = makeClearCharArray();
                    char[] kod02 = makeClearCharArray();
                    for (int i = 0; i < n; i++)
                    {
                        kod01[strKodZnaky[j][i]] = kod1[strKodZnaky2[j][i]];
                        kod02[strKodZnaky2[j][i]] = k2[strKodZnaky[j][i]];
                    }
                    v[5 * 4 + p] = kod01;
                    v[5 * 4 - p] = kod02;
                }
            }
        }


        /// <summary>
        /// A coded string starts with the two marker characters and has at least the four extra
        /// characters StringZakoduj adds; plain text that happens to begin with the same two
        /// characters is also reported as coded.
        /// </summary>
        public static bool StringJeZakodovany(string str)
        {
            if (str.Length < 4)
                return false;

            if (str[0] != '!' || str[1] != '}')
                return false;

            return true;
        }
		
		/// <summary>
		/// Uses coding version 1.
		/// </summary>
		public static string StringZakoduj(string str, int p)
		{
            return StringZakoduj(str, p, 1);
		}

		/// <summary>
		/// Output is the two-character marker, each input character substituted, then the version
		/// character and a check character picked by the sum of the coded characters modulo the
		/// length of strKodZnaky2[verzia], so it is always 4 characters longer. Character i uses
		/// table 21+(i+p)%19: with p=5, character 0 uses table 26 and character 14 wraps to table
		/// 21. Characters at or above maxCharCode, or without a table entry, are kept as they are.
		/// </summary>
		public static string StringZakoduj(string str, int p, int verzia)
		{
            try
            {
                InitHash();
                int strLen = str.Length;
                char[] ml = new char[strLen + 4];
                ml[0] = '!';
                ml[1] = '}';
                int totalChars = 0;
                char[][] p2 = posuny[verzia];
                for (int i = 0; i < strLen; i++)
                {
                    char[] p3 = p2[5 * 4 + 1 + (i + p) % (5 * 4 - 1)];
                    ml[i + 2] = (str[i] < maxCharCode) ? (((p3[str[i]] != 0)) ? p3[str[i]] : str[i]) : str[i];
                    totalChars += ml[i + 2];
                }
                ml[strLen + 4 - 2] = strKodVerzia[verzia];
                ml[strLen + 4 - 1] = strKodZnaky2[verzia][totalChars % strKodZnaky2[verzia].Length];
                return new string(ml);
            }
            catch (Exception exc)
            {
                // Any failure, such as verzia outside posuny, shows an error box, records the
                // crash and returns an empty string.
                string strErr = "Chyba v databáze! Kontaktujte prosím evbeRa (agenda@evbera.example)";
                MessageBox.Show(strErr, "evbeRa Agenda - Chybové hlásenie");
                Tools.EvidujCrash(exc, strErr);
                return "";
            }
		}

		/// <summary>
		/// Reverses StringZakoduj for the same p: character i uses table 19-(i+p)%19, the mirror of
		/// its coding table, so with p=5 character 0 uses table 14 against 26 when coding. The
		/// version comes from the second-to-last character, defaulting to version 0 when none
		/// matches; the check character is summed into totalChars but not compared. Input shorter
		/// than 4 characters or any error gives an empty string.
		/// </summary>
		public static string StringOdkoduj(string str, int p)
		{
            try
            {
                InitHash();
                int strLen = str.Length;
                if (strLen < 4)
                    return "";

                char[] ml = new char[strLen - 4];
                int totalChars = 0;

                int verzia = 0;
                for (int i = 0; i < strKodVerzia.GetLength(0); i++)
                {
                    if (strKodVerzia[i] == str[strLen - 2])
                    {
                        verzia = i;
                        break;
                    }
                }

                char[][] p2 = posuny[verzia];
                for (int i = 0; i < strLen - 4; i++)
                {
                    char[] p3 = p2[5 * 4 - (1 + (i + p) % (5 * 4 - 1))];
                    totalChars += str[i + 2];
                    ml[i] = (str[i + 2] < maxCharCode) ? (((p3[str[i + 2]] != 0)) ? p3[str[i + 2]] : str[i + 2]) : str[i + 2];
                }
                return new string(ml);
            }
            catch (Exception)
            {
                return "";
            }
	
		}

		/// <summary>
		/// Letters, digits and spaces add one, except five excluded code points which add nothing;
		/// &lt;, &gt;, #, [ and ] subtract one; '.', '/' and ',' add one only for the ZnamkyUdalost
		/// table, and '/' adds one for the p_rodne_cislo column; anything else adds nothing. For
		/// example "a&lt;b c" gives 1-1+1+1+1 = 3, and the result can be negative.
		/// </summary>
		public static int PocetNormalnychZnakov(string str, string table, string col)
		{						
			int pocet = 0;
			int i;
			int len = str.Length;
			for (i = 0; i < len; i++)
			{
				if ((Char.IsLetterOrDigit(str,i)|| str[i]==' '))
				{
					if (str[i] != '\u00f6' && str[i] != '\u00fc' && str[i] != '\u00dc' && str[i] != '\u00d6' && str[i] != '\u00c4')
					{
						pocet++;
						continue;
					}
				}

				if ((str[i] == '<') || (str[i] == '>')
					 || (str[i] == '#') || (str[i] == '[') || (str[i] == ']'))
				{
					pocet--;
					continue;
				}
        
				if (table == "ZnamkyUdalost" && (str[i] == '.' || str[i] == '/' || str[i] == ','))
				{
					pocet++;
					continue;
				}

                if ((col == "p_rodne_cislo") && str[i] == '/')
				{
					pocet++;
				}
			}

			return pocet;
		}

        /// <summary>
        /// Turns the text into its UTF-8 bytes and passes them to the byte overload.
        /// </summary>
        public static string StringWebZakoduj(string str, bool koduj)
        {
            byte[] data = UTF8Encoding.UTF8.GetBytes(str);
            return StringWebZakoduj(data, koduj);
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits. When koduj is set, each byte is first
        /// XORed with the previous output byte and a key that advances by 37 modulo 256: for a
        /// first byte 0x41 the key is 37 (0x25) and prev is 0, giving 0x64, written "64", which
        /// then becomes prev for the next byte.
        /// </summary>
        public static string StringWebZakoduj(byte[] data, bool koduj)
        {
            char[] hex = "0123456789ABCDEF".ToCharArray();
            StringBuilder r = new StringBuilder(data.Length * 2);
            byte prev = 0;
            int keyPos = 0;
            foreach (byte b in data)
            {
                byte a = b;
                if (koduj)
                {
                    keyPos = (keyPos + 37) % 256;
                    byte ch = (byte)keyPos;
                    a = (byte)(a ^ prev ^ ch);
                }
                r.Append(hex[(a >> 4)]);
                r.Append(hex[(a & 0xF)]);
                prev = a;
            }
            return r.ToString();
        }

        /// <summary>
        /// Parses pairs of uppercase hex digits into bytes; any other character, lowercase hex
        /// included, makes it return null. An odd trailing character is ignored. Only the hex step
        /// is reversed here; no XOR is applied.
        /// </summary>
        public static byte[] StringWebOdkodujBytes(string str)
        {
            char[] hex = "0123456789ABCDEF".ToCharArray();
            
            byte[] data = new byte[str.Length / 2];
            for (int i = 0; i<data.Length; i++)
            {
                int j1 = -1;
                for (int j = 0; j < hex.Length; j++)
                {
                    if (hex[j] == str[2 * i])
                    {
                        j1 = j;
                        break;
                    }
                }
                if (j1 < 0)
                {
                    return null;
                }
                int j2 = -1;
                for (int j = 0; j < hex.Length; j++)
                {
                    if (hex[j] == str[2 * i + 1])
                    {
                        j2 = j;
                        break;
                    }
                }
                if (j2 < 0)
                {
                    return null;
                }
                int k = ((byte)j1 << 4) | (byte)j2;
                data[i] = (byte)k;
            }

            return data;
        }

        /// <summary>
        /// Null from the hex parse is passed through; otherwise the bytes are read as UTF-8.
        /// </summary>
        public static string StringWebOdkoduj(string str)
        {
            byte[] data = StringWebOdkodujBytes(str);

            if (data == null)
            {
                return null;
            }

            string stringDecoded = UTF8Encoding.UTF8.GetString(data);

            return stringDecoded;
        }

        /// <summary>
        /// Compares current and original values of the first nCols columns and, when none differ,
        /// calls AcceptChanges so the row becomes Unchanged and the adapter will not write it. Rows
        /// without an original version, added rows included, are left alone. DBNull equals only
        /// DBNull; strings are compared by value with ==, other types with Equals on the original
        /// value.
        /// </summary>
        public void FixChangedStatus(System.Data.DataRow dRow, int nCols)
        {
            if (!dRow.HasVersion(DataRowVersion.Original))
            {
                return;
            }
            if (dRow.RowState == DataRowState.Added)
            {
                return;
            }

            bool bChanged = false;
            for (int i = 0; i < nCols; i++)
            {
                object objCur = dRow[i, DataRowVersion.Current];
                object objOrig = dRow[i, DataRowVersion.Original];

                if (objCur == System.DBNull.Value)
                {
                    if (objOrig == System.DBNull.Value)
                    {
                        continue;
                    }
                    bChanged = true;
                    break;
                }

                if (objOrig == System.DBNull.Value)
                {
                    bChanged = true;
                    break;
                }

                if (objOrig.GetType() != typeof(string))
                {
                    if (!(objOrig.Equals(objCur)))
                    {
                        bChanged = true;
                        break;
                    }
                    continue;
                }

                string strCur = (string)objCur;
                string strOrig = (string)objOrig;

                if (strCur != strOrig)
                {
                    bChanged = true;
                    break;
                }
            }

            if (!bChanged)
            {
                dRow.AcceptChanges();
            }
        }


        /// <summary>
        /// Scans seven subject columns of rM, p_maturita_p1 to p_maturita_p5 then p_maturita_pd1
        /// and p_maturita_pd2, and returns the suffix of the first whose Predmet row has
        /// p_maturita_typ equal to TypID, such as "3" or "d1", or an empty string when none match.
        /// nDlzka gets the two minute columns summed only when both are non-null, otherwise it
        /// stays 0.
        /// </summary>
        public string GetMaturitaPredmetTyp(DataRow rM, int TypID, out int nDlzka)
        {
            nDlzka = 0;

            for (int i = 1; i <= 7; i++)
            {
                string colPost = i.ToString();
                if (i > 5)
                {
                    colPost = "d" + (i-5).ToString();
                }
                int nPredmetID = Tools.ToInt(rM["p_maturita_p" + colPost]);
                if (nPredmetID != -1)
                {
                    DataRow rP = m_Form.GetDataSet().Predmet.FindByPredmetID(nPredmetID);
                    // A subject ID with no Predmet row shows a message and the scan goes on to the
                    // next slot.
                    if (rP == null)
                    {
                        MessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
                        continue;
                    }

                    if (rP["p_maturita_typ"].ToString() == TypID.ToString())
                    {
                        if (rP["p_minut_priprava_b"] != System.DBNull.Value && rP["p_minut_odpoved_b"] != System.DBNull.Value)
                        {
                            nDlzka = (int)rP["p_minut_priprava_b"] + (int)rP["p_minut_odpoved_b"];
                        }
                        return colPost;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Writes one changed row through da and returns false on failure after showing a message.
        /// Unchanged rows and tables blocked by m_tablesFillInfo return true without writing.
        /// Tables in tabulkyKriticke are written whole from the chosen dataset as they are; for the
        /// others, string columns are coded before the single-row write and decoded right after it,
        /// so the database holds coded text while the in-memory row keeps plain text.
        /// </summary>
        public bool UpdateDataRowSimple(System.Data.DataRow datarow, System.Data.OleDb.OleDbDataAdapter da, string strTable, bool forceUseNonPrintDataSet)
        {
            m_lastUpdateError = null;
            bool bRet = true;
            string strErr = "";
            string strTitle = "evbeRa Agenda - Oznam";

            try
            {
                if (datarow.RowState == DataRowState.Unchanged)
                {
                    return true;
                }

                if (m_tablesFillInfo.ZakazanyUpdate(strTable))
                {
                    Tools.EvidujRunLog("Zakazany update row: " + strTable);
                    return true;
                }

                // Done before any write, so it happens even when the update then fails.
                m_tablesFillInfo.InvalidujFill(strTable);

                DataTable dataTable = GetDataTable(strTable, forceUseNonPrintDataSet ? m_Form.GetNonPrintDataSet() : m_Form.GetDataSet());

                if (tabulkyKriticke.IndexOf(strTable) >= 0)
                {
                    da.Update(forceUseNonPrintDataSet ? m_Form.GetNonPrintDataSet() : m_Form.GetDataSet(), strTable);
                }
                else
                {
                    string strID = "";
                    int id = -1;
                    int strColsNum = 0;
                    ArrayList strCols = new ArrayList();

                    // Deleted rows are written without coding, since their current values cannot
                    // be read.
                    if (datarow.RowState != System.Data.DataRowState.Deleted)
                    {
                        ColumnDef colDef = GetDataID(strTable);
                        strID = (colDef == null) ? "" : colDef.Stlpec;
                        // The row's ID value seeds the coding; a table without an ID column, or an
                        // ID that is not an int, uses 0.
                        id = ((strID != "") && (datarow[strID] is int)) ? (int)datarow[strID] : 0;

                        int nCols = dataTable.Columns.Count;
                        for (int j = 0; j < nCols; j++)
                        {
                            if (dataTable.Columns[j].DataType == typeof(string))
                            {
                                strCols.Add(dataTable.Columns[j]);
                            }
                        }

                        strColsNum = strCols.Count;
                        if (strColsNum > 0)
                        {
                            int[] maxLen = new int[strColsNum];
                            for (int j = 0; j < strColsNum; j++)
                            {
                                maxLen[j] = m_Form.m_DataDef.GetStringMaxLengthKod(strTable, ((DataColumn)strCols[j]).ColumnName);
                            }

                            if ((datarow.RowState != DataRowState.Deleted) && (datarow.RowState != DataRowState.Detached))
                            {
                                bool bPridanaVerziaKodovania = false;
                                for (int j = 0; j < strColsNum; j++)
                                {
                                    DataColumn dc = (DataColumn)strCols[j];
                                    Object dcV = datarow[dc];
                                    if (dcV != System.DBNull.Value)
                                    {
                                        string colValue = (string)dcV;
                                        // Values longer than the limit from GetStringMaxLengthKod,
                                        // or already coded, are stored as they are, so a row can
                                        // mix coded and plain columns.
                                        if (colValue.Length <= maxLen[j] && (!StringJeZakodovany(colValue)))
                                        {
                                            datarow[dc] = StringZakoduj(colValue, id);
                                            bPridanaVerziaKodovania = true;
                                        }
                                    }
                                }

                                // FixChangedStatus marks the row unchanged when every compared
                                // column now equals its original value, so the adapter skips the
                                // write.
                                if (bPridanaVerziaKodovania)
                                {
                                    FixChangedStatus(datarow, nCols);
                                }
                            }
                        }
                    }

                    try
                    {
                        Tools.EvidujDebugLog("Pred da.update: " + strTable);
                        da.Update(new DataRow[] { datarow });
                        Tools.EvidujDebugLog("Po da.update: " + strTable);
                        MultiUser.ZaregistrujSaNaServeri(m_Form);
                    }
                    catch (DBConcurrencyException exc)
                    {
                        // A concurrency failure gets a plain notice; an OleDb failure also keeps
                        // its message in m_lastUpdateError. Neither rethrows, so the decoding
                        // below still runs.
                        Tools.EvidujCrash(exc, "Tabulka: " + strTable + " id=" + id);
                        strErr = "Niektoré údaje sa nepodarilo uložiť do databázy. Pravdepodobne ich práve modifikuje iný užívateľ.";
                        bRet = false;
                    }
                    catch (System.Data.OleDb.OleDbException exc)
                    {
                        m_lastUpdateError = exc.Message;
                        Tools.EvidujCrash(exc, "Tabulka: " + strTable + " id=" + id);
                        strErr = "Niektoré údaje sa nepodarilo uložiť do databázy.\n\n" + exc.Message;
                        bRet = false;
                    }

                    if (strColsNum > 0)
                    {
                        // The ID is read again after the write so decoding uses the row's current
                        // ID; StringOdkoduj must get the same p that coded the value or it picks
                        // the wrong tables.
                        id = ((strID != "") && (datarow[strID] is int)) ? (int)datarow[strID] : 0;
                        for (int j = 0; j < strColsNum; j++)
                        {
                            DataColumn dc = (DataColumn)strCols[j];
                            Object dcV = datarow[dc];
                            if (dcV != System.DBNull.Value)
                            {
                                string dcVs = (string)dcV;
                                // Only values carrying the marker are decoded, which leaves plain
                                // values, including those too long to code, untouched.
                                if (StringJeZakodovany(dcVs))
                                {
                                    datarow[dc] = StringOdkoduj(dcVs, id);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Data.OleDb.OleDbException exc)
            {
                // Errors outside the single-row write, including those from the whole-table write,
                // switch to the error title and show the full exception text.
                Tools.EvidujCrash(exc, "Tabulka: " + strTable);
                strTitle = "evbeRa Agenda - Chybové hlásenie";
                strErr = exc.ToString() + exc.Message;
                System.Console.WriteLine(strTable + "\n" + exc.ToString());
                bRet = false;
            }
            catch (Exception exc)
            {
                Tools.EvidujCrash(exc, "Tabulka: " + strTable);
                strErr = exc.ToString() + exc.Message;
                strTitle = "evbeRa Agenda - Chybové hlásenie";
                bRet = false;
            }

            if (strErr != "")
            {
                // At most one message box per call, shown after all error handling.
                evberaMessageBox.Show(strErr, strTitle);
            }

            Tools.EvidujDebugLog("Koniec UpdateDataRowSimple: " + strTable);

            return bRet;
        }
    }
}

/*
 * Loads tables of the form's main dataset from the database by table name through FillSimple. Most
 * loaders first hand year and/or student filter values to a data adapter on m_Form.m_db, then call
 * FillSimple and return its boolean result. Composite loaders chain several fills, either stopping
 * at the first failure or running them all and combining the results. Other methods work only on
 * rows already in memory: they adjust attendance counts, build a per-student, per-subject count
 * cache, build combo box items, sort retake rows and pick a student row by its Kopia order.
 * Loaders that are restricted to one class read the in-memory Student table, so Student must be
 * filled before they are called.
 */
namespace agenda2
{
	using System;
	using System.Collections;
	using System.Web.Mail;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	using ICSharpCode.SharpZipLib.Zip;
	using ICSharpCode.SharpZipLib.Checksum;

	public partial class DataManag
	{
		/// <summary>
		/// Mena tabuliek, ktore sa plnia samostatne (FillSimple).
		/// </summary>
		public enum Tables
		{
			Rights,
			LoginLog
		}

		public const int m_newIDsNachystajNaraz = 20;
		private const int maxPosun = 20;
		private const int maxCharCode = 500;

		// tie tabulky, ktore su dolezite pre chod kazdeho modulu agendy
		// ostatne tabulky, napriklad Aktualit, su pri chybe drazde a vraz sa appka hlasi
		private string tabulkyKriticke = "agSettings,Maturita,Vysvedcenie,Znamky,Udalosti";
		/// <summary>
		/// Set once in the constructor. It supplies the datasets, the data adapters, the current
		/// year, the user rights and the name formatting used throughout this class.
		/// </summary>
		private MainForm m_Form;
		/// <summary>
		/// Created in the constructor, so it is never null here. The ...TriedaRok loaders call
		/// InvalidujFill on it when they clear a table without querying the database.
		/// </summary>
		public TablesFillInfo m_tablesFillInfo;
		protected System.Random getNewIDRandom = new Random();
		public bool m_beziFillZDatabazy = false;
		private int m_newIDsPointer;
		private int[] m_newIDsNachystane;
		public string m_lastUpdateError;
		private System.Collections.Generic.Dictionary<string, System.Data.OleDb.OleDbDataAdapter> m_table2adapter;
		public System.Data.DataRow propCacheRokyStudentaRow;
		public string propCacheRokyStudentaKey;
		private System.Collections.Hashtable m_DBSettingsCache;
		private System.Collections.Hashtable m_DBSettingsCacheMemo;

		public DataManag(MainForm aForm)
		{
			m_Form = aForm;
			m_tablesFillInfo = new TablesFillInfo();
		}

		#region fill

		#region fill managed

		/// <summary>
		/// Passes a one-element year array holding m_Form.m_CurrentYear and a null student list.
		/// The AllYears variant below passes null for the year array as well.
		/// </summary>
		public bool FillStudents()
		{
			SetYearStudentParameters(m_Form.m_db.DAStudent, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Student");
		}
		public bool FillStudentsAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DAStudent, null, null);
			return FillSimple("Student");
		}

		public bool FillStudentExtra()
		{
			SetYearStudentParameters(m_Form.m_db.DAStudentExtra, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("StudentExtra");
		}

		public bool FillStudentExtraAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DAStudentExtra, null, null);
			return FillSimple("StudentExtra");
		}

		public bool FillStudentRIS()
		{
			SetYearStudentParameters(m_Form.m_db.DAStudentRIS, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("StudentRIS");
		}

		public bool FillStudentGlobal()
		{
			SetYearStudentParameters(m_Form.m_db.DAStudentGlobal, null, null);

			return FillSimple("StudentGlobal");
		}

        // fills all Student rows with their corresponding Student_Extra and Student_Global rows
        public bool FillStudentWithExtra()
        {
            // All three fills run even if an earlier one fails. The result is true only when all
            // three succeeded.
            bool isFillOK = true;
            if (!FillStudents())
                isFillOK = false;
            if (!FillStudentExtra())
                isFillOK = false;
            if (!FillStudentGlobal())
                isFillOK = false;
            return isFillOK;
        }

		/// <summary>
		/// Filters on two named columns, each with a single value: YearID with the current year and
		/// TriedaID with the given class.
		/// </summary>
		public bool FillStudentsTrieda(int TriedaID)
		{
			SetDAWhereParams(m_Form.m_db.DAStudent, "YearID", new int[] { m_Form.m_CurrentYear }, "TriedaID", new int[] { TriedaID });

			return FillSimple("Student");
		}
        
		/// <summary>
		/// Uses the column-name filter helper with YearID only, not the year/student helper that
		/// most loaders use.
		/// </summary>
		public bool FillStudentPredmet()
		{
			SetDAWhereParams(m_Form.m_db.DAStudentPredmet, "YearID", new int[] { m_Form.m_CurrentYear }, null, null);

			return FillSimple("StudentPredmet");
		}

		public bool FillStudentPredmetAllYears()
		{
			SetDAWhereParams(m_Form.m_db.DAStudentPredmet, null, null, null, null);
			return FillSimple("StudentPredmet");
		}

		public bool FillStudentPredmetTriedaRok(int TriedaID, int YearID)
		{
			// The check covers the whole Student table, not the requested class. A class with no
			// matching students still reaches the query, with an empty ID array.
			if (m_Form.GetDataSet().Student.Count == 0)
			{
				// takto je to ok, lebo nemusi robit SELECT na DB
				// co pri zlom modely nafilovania aj pada
				m_Form.GetDataSet().StudentPredmet.Rows.Clear();
				m_tablesFillInfo.InvalidujFill("StudentPredmet");
				return true;
			}
		
			// The filter is built by concatenation from an int. For example, TriedaID 7 gives
			// "TriedaID=7", so only rows already loaded into Student are considered.
			System.Data.DataRow[] aStudentRows = m_Form.GetDataSet().Student.Select("TriedaID=" + TriedaID);

			int[] studentIDs = new int[aStudentRows.Length];
			for (int i=0;i<studentIDs.Length;i++)
			{
				studentIDs[i] = ((MainDataSet.StudentRow)aStudentRows[i]).StudentID;
			}

			// The year comes from the YearID argument, not from m_CurrentYear. This lets a caller
			// load another year's rows for the class.
			SetYearStudentParameters(m_Form.m_db.DAStudentPredmet, new int[] { YearID }, studentIDs);

			return FillSimple("StudentPredmet");
		}

        #region StudentProperty
        public bool FillStudentProperty()
        {
            SetDAWhereParams(m_Form.m_db.DAStudentProperty, "YearID", new int[] { m_Form.m_CurrentYear }, null, null);
            return FillSimple("StudentProperty");
        }
        public bool FillStudentPropertyAllYears()
        {
            SetDAWhereParams(m_Form.m_db.DAStudentProperty, null, null, null, null);
            return FillSimple("StudentProperty");
        }
        /// <summary>
        /// Mirrors FillStudentPredmetTriedaRok for StudentProperty, including the empty-Student
        /// shortcut. Keep the two in step when changing either one.
        /// </summary>
        public bool FillStudentPropertyTriedaRok(int TriedaID, int YearID)
        {
            if (m_Form.GetDataSet().Student.Count == 0)
            {
                m_Form.GetDataSet().StudentProperty.Rows.Clear();
                m_tablesFillInfo.InvalidujFill("StudentProperty");
                return true;
            }
            System.Data.DataRow[] aStudentRows = m_Form.GetDataSet().Student.Select("TriedaID=" + TriedaID);
            int[] studentIDs = new int[aStudentRows.Length];
            for (int i = 0; i < studentIDs.Length; i++)
            {
                studentIDs[i] = ((MainDataSet.StudentRow)aStudentRows[i]).StudentID;
            }
            SetYearStudentParameters(m_Form.m_db.DAStudentProperty, new int[] { YearID }, studentIDs);
            return FillSimple("StudentProperty");
        }
        #endregion StudentProperty

		/// <summary>
		/// Takes every row currently in the Student table, with no class filter in this method. It
		/// returns nothing, and the result of FillSimple is not passed on.
		/// </summary>
		public void FillStudentGlobalTrieda()
		{
			if (m_Form.GetDataSet().Student.Count == 0)
			{
				// takto je to ok, lebo nemusi robit SELECT na DB
				// co pri zlom modely nafilovania aj pada
				m_Form.GetDataSet().StudentGlobal.Rows.Clear();
				m_tablesFillInfo.InvalidujFill("StudentGlobal");
				return;
			}
		
			// One ID per in-memory student. For example, 3 Student rows give a 3-element array
			// that filters StudentGlobal on the StudentID column.
			int[] studentIDs = new int[m_Form.GetDataSet().Student.Count];
			for (int i=0;i<studentIDs.Length;i++)
			{
				studentIDs[i] = m_Form.GetDataSet().Student[i].StudentID;
			}

			SetDAWhereParams(m_Form.m_db.DAStudentGlobal, "StudentID", studentIDs, null, null);

			// naplni iba tieto
			this.FillSimple("StudentGlobal");
		}

		public bool FillSkupinaStudent()
		{
			SetYearStudentParameters(m_Form.m_db.DASkupinaStudent, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("SkupinaStudent");
		}


		public bool FillZakonnyZastupca()
		{
			SetYearStudentParameters(m_Form.m_db.DAZakonnyZastupca, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("ZakonnyZastupca");
		}

		public bool FillPrintLog()
		{
			SetYearStudentParameters(m_Form.m_db.DAPrintLog, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("PrintLog");
		}

		public bool FillPrintLogAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DAPrintLog, null, null);
			return FillSimple("PrintLog");
		}
        
		/// <summary>
		/// Filters on the current year plus the "p_id" column with the single given value.
		/// </summary>
		public bool FillPrintLogForID(int p_id)
		{
			SetDAWhereParams(m_Form.m_db.DAPrintLog, "YearID", new int[] { m_Form.m_CurrentYear }, "p_id", new int[] { p_id });

			return FillSimple("PrintLog");
		}

		public bool FillUraz()
		{
			SetYearStudentParameters(m_Form.m_db.DAUraz, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Uraz");
		}

		/// <summary>
		/// Passes the current year and a one-element student array, so the request is narrowed to
		/// that student.
		/// </summary>
		public bool FillUrazForID(int StudentID)
		{
			SetYearStudentParameters(m_Form.m_db.DAUraz, new int[] { m_Form.m_CurrentYear }, new int[] { StudentID });

			return FillSimple("Uraz");
		}

		public bool FillPlatba()
		{
			SetYearStudentParameters(m_Form.m_db.DAPlatba, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Platba");
		}

		public bool FillPlatbaAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DAPlatba, null, null);
			return FillSimple("Platba");
		}

		public bool FillKruzkyStudenti()
		{
			SetDAWhereParams(m_Form.m_db.DAKruzokStudent, "YearID", new int[] { m_Form.m_CurrentYear }, null, null);

			return FillSimple("KruzokStudent");
		}
		public bool FillKruzky()
		{
			SetDAWhereParams(m_Form.m_db.DAKruzok, "YearID", new int[] { m_Form.m_CurrentYear }, null, null);

			return FillSimple("Kruzok");
		}

		/// <summary>
		/// Only rows in the Unchanged state are adjusted. Assigning a field moves a row to
		/// Modified, so a second call does not add to the same row again until its changes are
		/// accepted. The method always returns true.
		/// </summary>
		public bool FixDochadzka(MainDataSet ds)
		{
			#region Dochadzka
			foreach(MainDataSet.DochadzkaRow dochadzkaRow in ds.Dochadzka.Rows)
			{
				if (dochadzkaRow.RowState == DataRowState.Unchanged)
				{
					if (!dochadzkaRow.IsPraxOsprNull())
					{
						// PraxOspr is applied only when Ospr is null or smaller than it. A null
						// Ospr takes the PraxOspr value, while a smaller one has PraxOspr added to
						// it. For example, Ospr 3 and PraxOspr 5 give 8, but Ospr 6 and PraxOspr 5
						// stay at 6.
						if (dochadzkaRow.IsOsprNull() || dochadzkaRow.Ospr < dochadzkaRow.PraxOspr)
						{
							if (dochadzkaRow.IsOsprNull())
								dochadzkaRow.Ospr = dochadzkaRow.PraxOspr;
							else
								dochadzkaRow.Ospr += dochadzkaRow.PraxOspr;
						}
					}

					if (!dochadzkaRow.IsPraxNeospNull())
					{
						// Same rule for Neosp and PraxNeosp. For example, Neosp null and PraxNeosp
						// 2 give 2.
						if (dochadzkaRow.IsNeospNull() || dochadzkaRow.Neosp < dochadzkaRow.PraxNeosp)
						{
							if (dochadzkaRow.IsNeospNull())
								dochadzkaRow.Neosp = dochadzkaRow.PraxNeosp;
							else
								dochadzkaRow.Neosp += dochadzkaRow.PraxNeosp;
						}
					}
				}
			}
			#endregion Dochadzka

			return true;
		}

		public bool FillDochadzka()
		{
			SetYearStudentParameters(m_Form.m_db.DADochadzka, new int[] { m_Form.m_CurrentYear }, null);
	
			//fill the dataset
			bool res = FillSimple("Dochadzka");

			return res;
		}

		/// <summary>
		/// After a successful fill, counts the Dochadzka rows per student and subject, then
		/// replaces the whole cache in one assignment. If the fill fails, the method returns at
		/// once and the previous cache is kept.
		/// </summary>
		public bool FillDochadzkaAndCache()
		{
			bool res = FillDochadzka();
			if (res==false)
				return res;

			// Maps StudentID to an inner Hashtable of PredmetID to row count. For example, rows
			// (S1,P1), (S1,P1), (S1,P2) give {S1: {P1: 2, P2: 1}}.
			System.Collections.Hashtable student2predmet2vyskyt = new System.Collections.Hashtable();

			System.Collections.Hashtable hPredmet2vyskyt;
			int vyskyt;

			foreach(MainDataSet.DochadzkaRow dochadzkaRow in this.m_Form.GetDataSet().Dochadzka)
			{
				// najprv studenta
				hPredmet2vyskyt = (System.Collections.Hashtable)student2predmet2vyskyt[dochadzkaRow.StudentID];
				// The inner table is created when a student is first seen, so every student with
				// at least one row gets an entry.
				if (hPredmet2vyskyt==null)
				{
					hPredmet2vyskyt = new System.Collections.Hashtable();
					student2predmet2vyskyt[dochadzkaRow.StudentID] = hPredmet2vyskyt;
				}

				// tak a teraz predmet
				if (hPredmet2vyskyt.ContainsKey(dochadzkaRow.PredmetID))
				{
					vyskyt = (int)hPredmet2vyskyt[dochadzkaRow.PredmetID];
					hPredmet2vyskyt[dochadzkaRow.PredmetID] = vyskyt+1;
				}
				else
				{
					hPredmet2vyskyt.Add(dochadzkaRow.PredmetID, 1);
				}
			}

			// priradim
			ChybanieZiaka.m_student2predmet2vyskyt = student2predmet2vyskyt;

			return res;
		}

		public bool FillTriedaAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DATrieda, null, null);
			return FillSimple("Trieda");
		}

		public bool FillTrieda()
		{
			SetYearStudentParameters(m_Form.m_db.DATrieda, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Trieda");
		}

		public bool FillSkupina()
		{
			SetYearStudentParameters(m_Form.m_db.DASkupina, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Skupina");
		}

		public bool FillCinnost()
		{
			return FillSimple("Cinnost");
		}

		public bool FillCinnost_ucitel()
		{
			return FillSimple("Cinnost_ucitel");
		}

		public bool FillUcitelia()
		{
			return FillSimple("Ucitel");
		}

		public bool FillTematickyCelok()
		{
			// FixTempUIDS runs even when the fill failed. The returned value reflects only the
			// fill.
			bool Result = FillSimple("TematickyCelok");

			// este ich musim fixnut, aby ziskali id
			TematickyCelok.FixTempUIDS(m_Form);

			return Result;
		}

		public bool FillPremenne()
		{
			// Fills into the non-print dataset through the FillSimple overload that takes a
			// dataset. The other loaders do not pass a dataset.
			return FillSimple("Premenne", m_Form.GetNonPrintDataSet());
		}

		public bool FillVysetrenie()
		{
			SetYearStudentParameters(m_Form.m_db.DAVysetrenie, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Vysetrenie");
		}

		public bool FillVysetrenieAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DAVysetrenie, null, null);
			return FillSimple("Vysetrenie");
		}

		public bool FillVysvedcenie()
		{
			SetYearStudentParameters(m_Form.m_db.DAVysvedcenie, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Vysvedcenie");
		}

		public bool FillVysvedcenieAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DAVysvedcenie, null, null);
			return FillSimple("Vysvedcenie");
		}

		public bool FillZnamky()
		{
			SetYearStudentParameters(m_Form.m_db.DAZnamka, new int[] { m_Form.m_CurrentYear }, null);
	
			// If Znamky fails, the method returns false and ZnamkyExtra is not reloaded.
			if (!FillSimple("Znamky"))
				return false;

			// este si predvyplnim aj extru informaciu, akakoluv bude
			SetYearStudentParameters(m_Form.m_db.DAZnamkyExtra, new int[] { m_Form.m_CurrentYear }, null);
	
			return FillSimple("ZnamkyExtra");
		}

		public bool FillZnamkyAllYears()
		{
			SetYearStudentParameters(m_Form.m_db.DAZnamka, null, null);
			// doplnenie znamok pre celu skolu
			if (!FillSimple("Znamky"))
				return false;

			// este si predvyplnim aj extru informaciu, akakoluv bude
			SetYearStudentParameters(m_Form.m_db.DAZnamkyExtra, null, null);
	
			return FillSimple("ZnamkyExtra");
		}

		public bool FillZnamkyUdalost()
		{
			SetDAWhereParams(m_Form.m_db.DAZnamkyUdalost, "YearID", new int[] { m_Form.m_CurrentYear }, null, null);
	
			return FillSimple("ZnamkyUdalost");
		}

		public bool FillZnamkyUdalostAllYears()
		{
			// Uses the two-argument overload with null, unlike the year-filtered version above,
			// which passes YearID.
			SetDAWhereParams(m_Form.m_db.DAZnamkyUdalost, null);
	
			return FillSimple("ZnamkyUdalost");
		}

		public bool FillZnamkyUdalostTriedaRok(int TriedaID, int YearID)
		{
			// Takes both the year and the class from the arguments and filters on YearID and
			// TriedaID columns.
			SetDAWhereParams(m_Form.m_db.DAZnamkyUdalost, "YearID", new int[] { YearID }, "TriedaID", new int[] { TriedaID });

			return FillSimple("ZnamkyUdalost");
		}

		public bool FillVcelicka()
		{
			SetYearStudentParameters(m_Form.m_db.DAVcelicka, new int[] { m_Form.m_CurrentYear }, null);

			return FillSimple("Vcelicka");
		}

		public bool FillVcelickaAllYears()
		{
			// Uses the column-name helper with null, while FillVcelicka uses the year/student
			// helper with the current year.
			SetDAWhereParams(m_Form.m_db.DAVcelicka, null);
			return FillSimple("Vcelicka");
		}

		public bool FillPrimacky()
		{
			return FillSimple("Primacky");
		}

		public bool FillPrimacieSkusky()
		{
			SetYearStudentParameters(m_Form.m_db.DAPrimacieSkusky, new int[] { m_Form.m_CurrentYear }, null);
	
			return FillSimple("PrimacieSkusky");
		}

		public bool FillPrimackyVysledok()
		{
			return FillSimple("PrimackyVysledok");
		}

		public bool FillMailLog()
		{
			return FillSimple("MailLog");
		}

		public bool FillZriadKruzok()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadKruzok, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadKruzok");
		}

		public bool FillZriadObec()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadObec, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadObec");
		}

		public bool FillZriadStudent()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadStudent, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadStudent");
		}

		public bool FillZriadUcebna()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadUcebna, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadUcebna");
		}

		public bool FillZriadUcebnyPlan()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadUcebnyPlan, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadUcebnyPlan");
		}

		public bool FillZriadUcitel()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadUcitel, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadUcitel");
		}

		public bool FillZriadOdbor()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadOdbor, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadOdbor");
		}

		public bool FillZriadRocnikStatistika()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadRocnikStatistika, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadRocnikStatistika");
		}

		public bool FillZriadSkola()
		{
			SetYearStudentParameters(m_Form.m_db.DAZriadSkola, new int[] { m_Form.m_CurrentYear }, null);
			return FillSimple("ZriadSkola");
		}

		/// <summary>
		/// fills tables of AgZriad, no reset to defaults is done
		/// </summary>
		/// <returns>true if no error was met during execution</returns>
		public bool FillZriadSkolaPlus()
		{
			// Unlike FillZnamky, every Zriad fill runs even after a failure. Any single failure
			// makes the result false.
			bool error = false;

			// force open, potential optimalization
			bool closeForced = SafeOpenConnection();

			if (!FillZriadSkola())
				error = true;
			if (!FillZriadKruzok())
				error = true;
			if (!FillZriadObec())
				error = true;
			if (!FillZriadOdbor())
				error = true;
			if (!FillZriadRocnikStatistika())
				error = true;
			if (!FillZriadStudent())
				error = true;
			if (!FillZriadUcebna())
				error = true;
			if (!FillZriadUcebnyPlan())
				error = true;
			if (!FillZriadUcitel())
				error = true;

			// force close
			SafeCloseConnection(closeForced);

			return !error;
		}

		public bool FillSMS()
		{
			return FillSimple("SMS");
		}

		/// <summary>
		/// Builds combo items from in-memory Student rows, sorted by surname and then first name. A
		/// TriedaID of -1 accepts students from any class.
		/// </summary>
		public MainTools.ComboItem[] GetStudentiComboItems( int TriedaID, bool ignorujPrava )
		{
			System.Collections.ArrayList resultItemArray = new System.Collections.ArrayList();
			MainDataSet.StudentRow[] studentRows = 
				(MainDataSet.StudentRow[])this.m_Form.GetDataSet().Student.Select("", "p_priezvisko, p_meno");

			for (int i=0;i<studentRows.GetLength(0);i++)
			{
				MainDataSet.StudentRow studentRow = studentRows[i];

				// v priapde ak trieda ma preddefinovanu, berie len studentov s touto triedou
				if (studentRow["TriedaID"] == System.DBNull.Value)
				{
                    if (TriedaID != -1)
						continue;
				}
				else if (
					(TriedaID != -1 && (int)studentRow["TriedaID"] != TriedaID)
					||
						( !ignorujPrava && !UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje((int)studentRow["TriedaID"])) )
					)
				{
					continue;
				}


				MainTools.ComboItem cboxItem = new MainTools.ComboItem();
				cboxItem.m_Text = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(studentRow);
				cboxItem.m_Value = (int)studentRow["StudentID"];
				resultItemArray.Add( cboxItem );
			}

			// Copies the ArrayList into a typed array in the same sorted order.
			MainTools.ComboItem[] comboItems = new MainTools.ComboItem[resultItemArray.Count];
			for (int i=0;i<comboItems.Length;i++)
			{
				comboItems[i] = (MainTools.ComboItem)resultItemArray[i];
			}
			return comboItems;
		}

		/// <summary>
		/// Lists every in-memory teacher, sorted by surname and then first name, with no rights
		/// filtering.
		/// </summary>
		public MainTools.ComboItem[] GetUciteliaComboItems()
		{
			System.Collections.ArrayList resultItemArray = new System.Collections.ArrayList();
			MainDataSet.UcitelRow[] ucitelRows = 
				(MainDataSet.UcitelRow[])this.m_Form.GetDataSet().Ucitel.Select("", "p_priezvisko, p_meno");

			for (int i=0;i<ucitelRows.GetLength(0);i++)
			{
				MainDataSet.UcitelRow ucitelRow = ucitelRows[i];

				MainTools.ComboItem cboxItem = new MainTools.ComboItem();
				cboxItem.m_Text = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucitelRow);
				cboxItem.m_Value = (int)ucitelRow["UcitelID"];
				resultItemArray.Add( cboxItem );
			}

			MainTools.ComboItem[] comboItems = new MainTools.ComboItem[resultItemArray.Count];
			for (int i=0;i<comboItems.Length;i++)
			{
				comboItems[i] = (MainTools.ComboItem)resultItemArray[i];
			}
			return comboItems;
		}

		public bool FillPrimackyStudent(int StudentID)
		{
			// No year filter, only the single student.
			SetYearStudentParameters(m_Form.m_db.DAPrimacky, null, new int[] { StudentID });

			return FillSimple("Primacky");
		}

        public bool FillMaturita()
        {
			SetYearStudentParameters(m_Form.m_db.DAMaturita, null, null);

            // The three fills stop at the first failure. This method also reloads StudentProperty
            // with null year and student filters.
            if (!FillSimple("Maturita"))
				return false;

			SetYearStudentParameters(m_Form.m_db.DAMaturitaPredmetStudent, null, null);

			if (!FillSimple("MaturitaPredmetStudent"))
				return false;

			SetYearStudentParameters(m_Form.m_db.DAStudentProperty, null, null);

			if (!FillSimple("StudentProperty"))
				return false;

            return true;
        }
        public bool FillAbsolventskaSkuska()
        {
			SetYearStudentParameters(m_Form.m_db.DAAbsolventskaSkuska, null, null);

            return FillSimple("AbsolventskaSkuska");
        }
        public bool FillZaverecnaSkuska()
        {
			SetYearStudentParameters(m_Form.m_db.DAZaverecnaSkuska, null, null);

            return FillSimple("ZaverecnaSkuska");
        }
        public bool FillKomisionalnaSkuska()
        {
			// Unlike the exam loaders around it, this one passes the current year.
			SetYearStudentParameters(m_Form.m_db.DAKomisionalnaSkuska, new int[] { m_Form.m_CurrentYear }, null);

            return FillSimple("KomisionalnaSkuska");
        }
        public bool FillMaturitaOpravna()
        {
			SetYearStudentParameters(m_Form.m_db.DAMaturitaOpravna, null, null);

            return FillSimple("MaturitaOpravna");
        }

        // vrati mi vsetky MaturitaRow patriace k jednej MaturitaRow
        // vzdy vrati oprerovane podla poradia maturity
        public MainDataSet.MaturitaOpravnaRow[] GetMaturitaOpravnaRows(int StudentID, int Opakovanie, int poradie)
        {
            // The filter string is concatenated from the three ints. Select is given no sort order
            // here, so ordering comes only from the sort below.
            MainDataSet.MaturitaOpravnaRow[] rows = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + StudentID + " and poradie=" + poradie + " and Opakovanie=" + Opakovanie);

            // vyber mj riadok s maturitou
            MainDataSet.MaturitaRow maturitaRow = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(Opakovanie, StudentID);

            // vyradovaci bubblesort by iste zofrfkdol, ale urobim jednoduchsi, lebo
            // pripad je jednoduchy
            if (maturitaRow != null)
            {
                // An exchange sort: for each pair (i, j) with i before j, the rows are swapped
                // when row i ranks after row j. Ranks are recomputed for every comparison.
                for (int i=0;i<rows.Length-1;i++)
                {
                    for (int j=i+1;j<rows.Length;j++)
                    {
                        int i_poradie = 10;
                        int j_poradie = 10;

                        // Rank z is the first of seven Maturita columns holding the subject. z
                        // from 1 to 5 reads p_maturita_p1 to p_maturita_p5, and z 6 and 7 read
                        // p_maturita_pd1 and p_maturita_pd2. A subject found in no column keeps
                        // rank 10 and sorts after all found ones.
                        for (int z=1;z<=7;z++)
                            if (maturitaRow["p_maturita_p" + (z<=5?""+z:"d" + (z-5)) ].ToString() == rows[i].PredmetID.ToString())
                            {
                                i_poradie = z;
                                break;
                            }

                        for (int z=1;z<=7;z++)
                            if (maturitaRow["p_maturita_p" + (z<=5?""+z:"d" + (z-5)) ].ToString() == rows[j].PredmetID.ToString())
                            {
                                j_poradie = z;
                                break;
                            }

                        if (i_poradie > j_poradie)
                        {
                            MainDataSet.MaturitaOpravnaRow swap = rows[i];
                            rows[i]=rows[j];
                            rows[j]=swap;
                        }
                    }
                }
            }

            return rows;

        }

        public bool FillKomisia()
        {
			SetYearStudentParameters(m_Form.m_db.DAKomisia, null, null);
            return FillSimple("Komisia");
        }

        public bool FillMaturitnaSkupinaAllYears()
        {
            SetYearStudentParameters(m_Form.m_db.DAMaturitnaSkupina, null, null);

            return FillSimple("MaturitnaSkupina");
        }

        public bool FillMaturitnaSkupina()
        {
			SetYearStudentParameters(m_Form.m_db.DAMaturitnaSkupina, new int[] { m_Form.m_CurrentYear }, null);

            return FillSimple("MaturitnaSkupina");
        }




        #region other
        // ostatne mimo pre datagrid a podobne


        #region Rok
        public bool FillMaturitaStudent(int StudentID)
        {
            SetYearStudentParameters(m_Form.m_db.DAMaturita, null, new int[] { StudentID });

            if (!FillSimple("Maturita"))
                return false;

            SetYearStudentParameters(m_Form.m_db.DAMaturitaPredmetStudent, null, new int[] { StudentID });

            return FillSimple("MaturitaPredmetStudent");
        }

        public bool FillMaturitaOpravnaStudent(int StudentID)
        {
            SetYearStudentParameters(m_Form.m_db.DAMaturitaOpravna, null, new int[] { StudentID });

            return FillSimple("MaturitaOpravna");
        }


        public bool FillVysvedcenieStudent(int StudentID)
        {
			SetYearStudentParameters(m_Form.m_db.DAVysvedcenie, null, new int[] { StudentID });

			return FillSimple("Vysvedcenie");
		}

        #endregion



        #endregion other



		#endregion fill managed
		
		#endregion fill




        #region getters


        // vrati meno studenta
        public MainDataSet.StudentRow GetStudentName(int studentID)
        {
            return GetStudentName(studentID, false);
        }

        /// <summary>
        /// Returns the current-year Student row from FindStudentFromIDs, or null when there is
        /// none. forceNonPrintDataSet chooses which dataset is searched.
        /// </summary>
        public MainDataSet.StudentRow GetStudentName(int studentID, bool forceNonPrintDataSet)
        {
            MainDataSet.StudentRow studentRow = FindStudentFromIDs(studentID, m_Form.m_CurrentYear, forceNonPrintDataSet);

            if (studentRow == null)
                return null;

            return studentRow;
        }


		public MainDataSet.StudentRow FindStudentFromIDs(int StudentID, int YearID)
		{
			return this.FindStudentFromIDs(StudentID, YearID, false);
		}

		/// <summary>
		/// Several rows can share a StudentID and YearID. Sorting by Kopia ascending makes the
		/// lowest Kopia value the row that is returned.
		/// </summary>
		public MainDataSet.StudentRow FindStudentFromIDs(int StudentID, int YearID, bool forceNonPrintDataSet)
		{
			MainDataSet ds = forceNonPrintDataSet ? m_Form.GetNonPrintDataSet() : m_Form.GetDataSet();

			MainDataSet.StudentRow[] studentRows = (MainDataSet.StudentRow[])ds.Student.Select("StudentID=" + StudentID + " and YearID=" + YearID, "Kopia");

            if (studentRows == null || studentRows.Length == 0)
                return null;

			return studentRows[0]; // returns main one
		}


		// dorobil na zaklade posilania aj nonprintdataset pre vyber kazetu za tlac v kazetniku
		public MainDataSet.StudentRow FindStudentFromIDsMaPredmet(int StudentID, int YearID, bool forceNonPrintDataSet, int PredmetID)
		{
			MainDataSet ds = forceNonPrintDataSet ? m_Form.GetNonPrintDataSet() : m_Form.GetDataSet();

			MainDataSet.StudentRow[] studentRows = (MainDataSet.StudentRow[])ds.Student.Select("StudentID=" + StudentID + " and YearID=" + YearID, "Kopia");

			if (studentRows == null || studentRows.Length == 0)
				return null;

			// teoreticky mame viac
			if (studentRows.Length>=2 && PredmetID!=0)
			{
				xTrPr.PredmetTyp bestInheritOrder = xTrPr.PredmetTyp.TypNedefinovany;
				MainDataSet.StudentRow bestRow = null;

				// a)
				// vyberie toho, ktory maju nasiel PredmetID, prednosť dostava inherit kazetník
				// ak je v oboch danny predmet povinny, tak povinny ide prvy
				foreach (MainDataSet.StudentRow sRow in studentRows)
				{
					// Rows for which InitFromStudent returns null are skipped in the subject
					// search.
					TriedaPredmet aTriedaPredmet1 = TriedaPredmet.InitFromStudent(this.m_Form, sRow, false);

					if (aTriedaPredmet1!=null)
					{
						xTrPr.PredmetTyp PredmetTyp = aTriedaPredmet1.GetPredmetTyp(PredmetID);

						if (PredmetTyp!=xTrPr.PredmetTyp.TypNedefinovany)
						{
							// The first row that defines the subject is taken, and later defining
							// rows replace it until the chosen type is TypPovinny. After that,
							// later rows are ignored. For example, with rows A (defined, not
							// TypPovinny), B (TypPovinny) and C (TypPovinny), B is returned.
							if (bestRow==null || bestInheritOrder!=xTrPr.PredmetTyp.TypPovinny)
							{
								// ak je nastaveny ten najlepsi, prepisujem 
								// alebo sa robi first lookup
								bestRow=sRow;
								bestInheritOrder = PredmetTyp;
							}
						}
					}
				}

				// vratim vysledok ak zmienil predmet
				if (bestRow!=null)
				{
					return bestRow;
				}
			}
			
			// b)
			// vracia iba zlakladny kaztenik
			return studentRows[0]; // returns main one
		}


		#endregion getters

	}
}

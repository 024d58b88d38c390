/*
 * Builds and manages an editable grid of monthly fee values for students, for either one kruzok or
 * one platba as chosen by m_bPlatba. FillDataGrid creates a fresh DataTable with one row per
 * student entry and adds summary rows marked by negative StudentIDs. It loads the values from the
 * shared KruzokStudent table and binds the table to the form's grid. It then computes the
 * summaries through UpdateAllPriemery and calls AcceptChanges, so later user edits show up as
 * Current-versus-Original differences. Save walks those differences back into KruzokStudent
 * through SaveHodnota. Edit rights and the kruzok-or-platba choice are kept in shared fields that
 * FillDataGrid refreshes from the form before it builds anything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// State below is rebuilt by FillDataGrid, except the captions, the print mode and the summary
	/// controls that the constructor creates.
	/// </summary>
	public class KruzkyStudenti : ZnamkyKruzkyCommon
	{

		/// <summary>
		/// Recreated on every FillDataGrid; its single table tStudenti is what GetDataTable
		/// returns, so GetDataTable needs at least one completed fill before it can be used.
		/// </summary>
		public DataSet m_DSKruzkyStudenti;
		/// <summary>
		/// True once an edit has been flagged since the last fill or ClearModifiedFlag;
		/// FillDataGrid resets it directly without touching the form's buttons.
		/// </summary>
		bool m_bModified;
		/// <summary>
		/// Maps DataTable column names to the short header captions; columns with no entry keep
		/// their column name, and KruzokName gets its caption in code instead.
		/// </summary>
		public Hashtable popisyStlpcov;

		public KruzkyStudenti( MainForm aForm, bool print ) : base ( aForm )
		{
			// Print mode skips every interaction with the on-screen grid and keeps the kruzok or
			// platba selected earlier, instead of reading the selection from the form.
			m_bPrint = print;
			m_bIbaPoukazy = false;

			popisyStlpcov = new Hashtable();
			popisyStlpcov.Add("StudentName", "Meno");
			popisyStlpcov.Add("TriedaMeno", "Trieda");
			popisyStlpcov.Add("mesiac9", "Sep");
			popisyStlpcov.Add("mesiac10", "Okt");
			popisyStlpcov.Add("mesiac11", "Nov");
			popisyStlpcov.Add("mesiac12", "Dec");
			popisyStlpcov.Add("mesiac1", "Jan");
			popisyStlpcov.Add("mesiac2", "Feb");
			popisyStlpcov.Add("mesiac3", "Mar");
			popisyStlpcov.Add("mesiac4", "Apr");
			popisyStlpcov.Add("mesiac5", "Máj");
			popisyStlpcov.Add("mesiac6", "Jún");
			popisyStlpcov.Add("mesiac7", "Júl");
			popisyStlpcov.Add("mesiac8", "Aug");
			popisyStlpcov.Add("Pocet", "Počet");
			popisyStlpcov.Add("Suma", "Suma");

			// Created once here and reused; ShowSumar and HideSumar only attach and detach this
			// same control.
			m_KruzkySumarCtrl = new KruzkySumarCtrl(m_Form);
			m_KruzkyPlatbySumar = new KruzkyPlatbySumar();
			m_KruzkyPlatbySumar.Init(m_Form);
		}

		public bool GetModifiedFlag()
		{
			return m_bModified;
		}

		/// <summary>
		/// Does nothing without write rights for the current selection. The buttons, status cell
		/// and TlacitPrijmovyDoklad item are changed only on the first switch from unmodified, so
		/// repeated edits don't toggle them again; ClearModifiedFlag restores all three.
		/// </summary>
		public override void SetModifiedFlag()
		{
			if (!m_MozeAjMenit)
			{
				return;
			}
			if (!m_bModified)
			{
				m_Form.EnableSaveClearButtons( false );
				m_Form.HAO.cellStatus.Visible = true;
				m_Form.MC.FindPolozka("TlacitPrijmovyDoklad").Visible = false;
			}
			m_bModified = true;
		}

		public override void ClearModifiedFlag()
		{
			m_bModified = false;
			m_Form.EnableSaveClearButtons( true );
			m_Form.HAO.cellStatus.Visible = false;
			m_Form.MC.FindPolozka("TlacitPrijmovyDoklad").Visible = true;
		}

		public override System.Data.DataTable GetDataTable()
		{
			return m_DSKruzkyStudenti.Tables["tStudenti"];
		}

		/// <summary>
		/// One ID field serves both kinds of selection; m_bPlatba says which kind it holds, and
		/// each typed property reports -1 when the stored ID is of the other kind.
		/// </summary>
		private int m_SelectedKruzokOrPlatba;
		private bool m_bPlatba;

		public bool JePlatba
		{
			get
			{
				return m_bPlatba;
			}
		}

		public int SelectedKruzok
		{
			get
			{
				return m_bPlatba ? -1: m_SelectedKruzokOrPlatba;
			}
			set
			{
				// Setting either property also recomputes m_MozeAjMenit; for a kruzok it is the
				// write level of the user's right on that kruzok.
				m_SelectedKruzokOrPlatba = value;
				m_bPlatba = false;
				m_MozeAjMenit = UserRights.IsWrite( m_Form.m_UserRights.HasRightKruzok( m_SelectedKruzokOrPlatba ) );
			}
		}

		public int SelectedPlatba
		{
			get
			{
				return m_bPlatba ? m_SelectedKruzokOrPlatba : -1;
			}
			set
			{
				m_SelectedKruzokOrPlatba = value;
				m_bPlatba = true;
				// For a platba, write access comes from the PLATBY_VSETKY right, or failing that
				// from a write right on the selected trieda's payments, so m_SelectedTrieda must
				// be set before this setter runs, as FillDataGrid does.
				m_MozeAjMenit = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PLATBY_VSETKY );
				if (!m_MozeAjMenit && m_SelectedTrieda>0 && UserRights.IsWrite( m_Form.m_UserRights.GetRightTriedaPlatba( m_SelectedTrieda ) ))
				{
					m_MozeAjMenit = true;
				}
			}
		}

		private int m_SelectedTrieda = -1;

		public int SelectedTrieda
		{
			get
			{
				return m_SelectedTrieda;
			}
		}

		public bool PlatbaMozeBytViackrat
		{
			get
			{
				// Evaluated afresh on every read, so each use inside a loop repeats the lookup;
				// yields true only when the current-year row exists and its p_moze_byt_viackrat is
				// non-null and non-zero.
				MainDataSet.PlatbaRow platbaRow = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID( m_SelectedKruzokOrPlatba, m_Form.m_CurrentYear );
				if (platbaRow == null)
				{
					return false;
				}
				if (!platbaRow.Isp_moze_byt_viackratNull() && platbaRow.p_moze_byt_viackrat != 0)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Goes through the properties so that the rights are recomputed for either kind.
		/// </summary>
		public void SetSelectedKruzokOrPlatba( int KruzokOrPlatbaID, bool bPlatba )
		{
			if (bPlatba)
			{
				SelectedPlatba = KruzokOrPlatbaID;
			}
			else
			{
				SelectedKruzok = KruzokOrPlatbaID;
			}
		}

		private bool m_MozeAjMenit;

		public bool MozeAjMenit
		{
			get
			{
				return m_MozeAjMenit;
			}
		}


		/// <summary>
		/// Cache of KruzokPlatbaPoplatky objects keyed by kruzok or platba ID; each FillDataGrid
		/// replaces it with an empty one and UpdateAllPriemery adds entries on demand.
		/// </summary>
		private Hashtable m_KruzokPlatbaPoplatky;
		private bool m_bPrint;
		private bool m_bIbaPoukazy;
		public KruzkySumarCtrl m_KruzkySumarCtrl;
		public KruzkyPlatbySumar m_KruzkyPlatbySumar;

		/// <summary>
		/// Restricts the fill to bUplatnujePoukaz students and leaves out the summary rows; the
		/// finally block restores normal mode even if the fill throws, so later fills are not
		/// restricted.
		/// </summary>
		public void FillDataGridPoukazy()
		{
			try
			{
				m_bIbaPoukazy = true;
				FillDataGrid();
			}
			finally
			{
				m_bIbaPoukazy = false;
			}
		}

		private bool m_ajTrieda;

		/// <summary>
		/// Public flag that is true while FillDataGrid runs, from its first line until binding,
		/// totals and styling are done.
		/// </summary>
		public bool m_bFillInProgress;
		public void FillDataGrid()
		{
			m_bFillInProgress = true;
			if (!m_bPrint)
			{
				m_Form.GetDataGridZnamky().DataBindings.Clear();
			}

			m_Form.BeginWaitCursor();


			m_Form.GetDataGridZnamky().DataBindings.Clear();

			// The trieda filter applies only on screen and only when m_reg2009cached is set; it is
			// read before the selection so that the SelectedPlatba setter can use it for rights.
			m_SelectedTrieda = -1;
			if (MainForm.m_reg2009cached && !m_bPrint)
			{
				m_SelectedTrieda = m_Form.GetSelectedTrieda();
			}
			// The grid type decides the kind: the KRUZKY_PLATBY_GRID view selects a platba, any
			// other view a kruzok.
			if (!m_bPrint)
				SetSelectedKruzokOrPlatba( m_Form.GetSelectedKruzokOrPlatba(), m_Form.m_currentlyShowing == (int)MainForm.TYPE_GRID.KRUZKY_PLATBY_GRID );

			MainTools.Tools.EvidujRunLog("KruzkyStudenti-Fill "+(m_bPlatba ? "platba" : "kruzok")+", trieda="+m_SelectedTrieda+", kr="+m_SelectedKruzokOrPlatba);

			m_bModified = false;
			m_DSKruzkyStudenti = new DataSet();

			DataTable tStudenti = new DataTable( "tStudenti" );
			DataColumn IDColumn = new DataColumn("StudentID", typeof(int));
			DataColumn nameColumn = new DataColumn("StudentName");
			DataColumn KruzokIDColumn = new DataColumn("KruzokID", typeof(int));
			DataColumn nameOfKruzok = new DataColumn("KruzokName");
			DataColumn p_oslobodeny_poplatky = new DataColumn( "p_oslobodeny_poplatky", typeof(int) );
			DataColumn triedaMeno = new DataColumn( "TriedaMeno", typeof(string) );
			// Kopia tells apart several entries of the same student; for platba rows it comes from
			// the student row, and for kruzok rows it stays 0.
			DataColumn kopiaColumn = new DataColumn("Kopia", typeof(int));
			IDColumn.ReadOnly = true;
			nameColumn.ReadOnly = true;
			KruzokIDColumn.ReadOnly = true;
			nameOfKruzok.ReadOnly = true;
			kopiaColumn.ReadOnly = true;

			tStudenti.Columns.Add(IDColumn);
			tStudenti.Columns.Add(nameColumn);
			tStudenti.Columns.Add(KruzokIDColumn);
			tStudenti.Columns.Add(nameOfKruzok);
			tStudenti.Columns.Add(p_oslobodeny_poplatky);
			tStudenti.Columns.Add(kopiaColumn);
			// The TriedaMeno column exists only when IsRegistered(2008) is true; later code checks
			// m_ajTrieda before writing or styling it.
			m_ajTrieda = m_Form.IsRegistered(2008);
			if (m_ajTrieda)
			{
				tStudenti.Columns.Add(triedaMeno);
			}

			DataColumn bUplatnujePoukaz = null;
			DataColumn cisloVzdPoukazu = null;
			// The bUplatnujePoukaz, p_cisloVzdPoukazu and per-month poukaz columns exist only in
			// kruzok mode, and every write to them is guarded by the same !m_bPlatba test.
			if (!m_bPlatba)
			{
				bUplatnujePoukaz = new DataColumn( "bUplatnujePoukaz", typeof(bool));
				cisloVzdPoukazu = new DataColumn("p_cisloVzdPoukazu");
				bUplatnujePoukaz.ReadOnly = true;
				cisloVzdPoukazu.ReadOnly = true;
				tStudenti.Columns.Add(bUplatnujePoukaz);
				tStudenti.Columns.Add(cisloVzdPoukazu);
			}

			// Columns are added in ShiftMesiac order, so the grid follows that order while the
			// names keep the calendar month number. Each month gets a display column, a mesiacZ
			// column that this method leaves empty, and a boolean poukaz column in kruzok mode.
			for (int i = 1; i<=12;i++)
			{
				int mesiac = MainTools.Tools.ShiftMesiac( i );
				DataColumn mesColumn = new DataColumn("mesiac"+mesiac );
				tStudenti.Columns.Add( mesColumn );
				mesColumn = new DataColumn("mesiacZ"+mesiac );
				tStudenti.Columns.Add( mesColumn );

				if (!m_bPlatba)
				{
					DataColumn poukazColumn = new DataColumn("poukaz"+mesiac, typeof(bool));
					tStudenti.Columns.Add( poukazColumn );
				}
			}

			DataColumn pocetColumn = new DataColumn("Pocet");
			DataColumn sumaColumn = new DataColumn("Suma");
			DataColumn zaplatenePo = new DataColumn("ZaplatenePo");
			DataColumn p_navstevuje_polrok1 = new DataColumn("p_navstevuje_polrok1");
			DataColumn p_navstevuje_polrok2 = new DataColumn("p_navstevuje_polrok2");

			tStudenti.Columns.Add(pocetColumn);
			tStudenti.Columns.Add(sumaColumn);
			tStudenti.Columns.Add(zaplatenePo);
			tStudenti.Columns.Add(p_navstevuje_polrok1);
			tStudenti.Columns.Add(p_navstevuje_polrok2);

			// Applies the captions; the columns are untyped text except where a type is given,
			// which is why month values are handled as strings later.
			for (int i=0;i<tStudenti.Columns.Count; i++)
			{
				DataColumn dataColumn = tStudenti.Columns[i];
				string label = (string) popisyStlpcov[dataColumn.ColumnName];
				if (dataColumn.ColumnName == "KruzokName")
					label = m_bPlatba ? "Platba" : "Krúžok";
				if (label != null)
					dataColumn.Caption = label;
			}

			m_DSKruzkyStudenti.Tables.Add( tStudenti );

			// Refreshes the shared tables before they are read; in print mode the kruzok and
			// platba tables are not reloaded, so the print uses whatever is already loaded.
			m_Form.m_DataManag.FillStudents();
			m_Form.m_DataManag.FillTrieda();

			if (!m_bPrint)
			{
				if (m_bPlatba)
					m_Form.m_DataManag.FillPlatba();
				else
					m_Form.m_DataManag.FillKruzky();
			}

			m_Form.m_DataManag.FillKruzkyStudenti();


			DataRow[] kruzkyStudentiRows = null;
			// Candidates are students, optionally of one trieda, ordered by surname then first
			// name. A student qualifies when the platba ID is an item of its own p_platby list or
			// its trieda's list. For example, with 7 selected, "3;7" matches but "17" doesn't,
			// because whole items are compared.
			if (m_bPlatba)
			{
				string selection = "";
				if (m_SelectedTrieda>0)
				{
					selection = "TriedaID="+m_SelectedTrieda;
				}
				MainDataSet.StudentRow[] studentRows = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select( selection, "p_priezvisko,p_meno" );
				kruzkyStudentiRows = studentRows;
				ArrayList selectedStudents = new ArrayList();
				foreach (MainDataSet.StudentRow student in studentRows)
				{
					bool bFound = false;
					if (!student.Isp_platbyNull() && student.p_platby!="")
					{
						string[] platby = student.p_platby.Split(';');
						foreach (string platba in platby)
						{
							if (platba == SelectedPlatba.ToString())
							{
								bFound = true;
								break;
							}
						}
					}
					if (!bFound && !student.IsTriedaIDNull())
					{
						MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student.TriedaID, student.YearID);
						if (trieda!=null && !trieda.Isp_platbyNull() && trieda.p_platby != "")
						{
							string[] platby = trieda.p_platby.Split(';');
							foreach (string platba in platby)
							{
								if (platba == SelectedPlatba.ToString())
								{
									bFound = true;
									break;
								}
							}
						}
					}
					if (bFound)
						selectedStudents.Add( student );
				}
				// Copied into a plain DataRow array so that both branches feed the same loop
				// below.
				kruzkyStudentiRows = new DataRow[selectedStudents.Count];
				for (int i=0;i<kruzkyStudentiRows.Length;i++)
				{
					kruzkyStudentiRows[i] = (MainDataSet.StudentRow) selectedStudents[i];
				}
			}
			else
			{
				string filter = "p_platba=0";
				if (m_SelectedKruzokOrPlatba>0)
					filter += " and KruzokID="+m_SelectedKruzokOrPlatba;
				// Every KruzokStudent row with p_platba=0 is read, sorted by StudentID and Kopia;
				// the loop below drops rows of other kruzky and of other triedy.
				MainDataSet.KruzokStudentRow[] kruzokStudentRows = (MainDataSet.KruzokStudentRow[]) m_Form.GetDataSet().KruzokStudent.Select( "p_platba=0", "StudentID,Kopia" );
				kruzkyStudentiRows = kruzokStudentRows;
			}

			foreach (DataRow row in kruzkyStudentiRows)
			{
				int studentID = (int) row["StudentID"];
				int kruzokID = 0;

				int kopia = 0;

				MainDataSet.KruzokStudentRow kruzokStudentRow = null;
				MainDataSet.StudentRow studentRow = null;

				if (m_bPlatba)
				{
					studentRow = (MainDataSet.StudentRow) row;
					kopia = studentRow.Kopia;

					// When the platba can be paid only once, every copy of a student maps to the
					// Kopia 0 record.
					if (!PlatbaMozeBytViackrat)
					{
						kopia = 0;
					}

					// The record may not exist yet; the steps below treat a null record as having
					// no stored values.
					kruzokStudentRow = m_Form.GetDataSet().KruzokStudent.FindByKruzokIDStudentIDYearIDKopia( m_SelectedKruzokOrPlatba, studentID, studentRow.YearID, kopia );

					kruzokID = m_SelectedKruzokOrPlatba;
					// With no positive platba ID selected, platba mode adds no student rows at
					// all.
					if (m_SelectedKruzokOrPlatba <= 0)
						continue;
				}
				else
				{
					kruzokStudentRow = (MainDataSet.KruzokStudentRow) row;
					// The returned student row may be null; such entries are dropped at the null
					// check below.
					studentRow = m_Form.m_DataManag.GetStudentName(studentID);

					kruzokID = kruzokStudentRow.KruzokID;
					if (m_SelectedKruzokOrPlatba>0 && m_SelectedKruzokOrPlatba != kruzokID)
						continue;

					// With a trieda selected, kruzok entries of students outside it, or with no
					// trieda, are skipped.
					if (m_SelectedTrieda > 0 && (studentRow==null || studentRow.IsTriedaIDNull() || studentRow.TriedaID!=m_SelectedTrieda))
						continue;
				}

				if (studentRow != null)
				{
					// Platba rows are always kept; kruzok rows are limited to bUplatnujePoukaz
					// students only in FillDataGridPoukazy mode.
					if (m_bPlatba || !m_bIbaPoukazy || studentRow.bUplatnujePoukaz )
					{
						// preskoc skoncenych studentov
						MainDataSet.StudentGlobalRow studentGlobalRow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentRow.StudentID, studentRow.Kopia);
						// The cutoff is 1 September of m_CurrentYear. Any stored month value other
						// than -99 keeps the student, even -1. A platba student without a
						// KruzokStudent record has only empty months and is dropped.
						if (studentGlobalRow!=null && !studentGlobalRow.Isp_koniec_studiaNull() && studentGlobalRow.p_koniec_studia.CompareTo( new DateTime(m_Form.m_CurrentYear, 9, 1) ) <=0  )
						{
							// skontrolujeme, ci existuju nejake zaplatene mesiace; ak nie, preskocime takeho studenta
							bool maZaplatene = false;
							for (int i=1; i<=12;i++)
							{
								string mesiac = "mesiac"+i;
								object objectInDataBase = kruzokStudentRow == null ? DBNull.Value : kruzokStudentRow[mesiac];
								if (!DBNull.Value.Equals(objectInDataBase) && ((double)objectInDataBase != -99))
								{
									maZaplatene = true;
									break;
								}
							}
							if (!maZaplatene)
								continue;

						}

						DataRow dataRow = tStudenti.NewRow();
						dataRow[IDColumn] = studentID;
						// This full name is the value the bound DataView sorts by.
						dataRow[nameColumn] = m_Form.m_DataFormat.GetStudentNameFull( studentRow, false );
						dataRow[KruzokIDColumn] = kruzokID;

						dataRow[kopiaColumn] = kopia;

						if (m_ajTrieda && studentRow!=null && !studentRow.IsTriedaIDNull())
						{
							MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentRow.TriedaID, studentRow.YearID);
							if (trieda!=null)
							{
								dataRow[triedaMeno] = trieda["Meno"].ToString();
							}
						}

						if (m_bPlatba)
						{
							MainDataSet.PlatbaRow platba = m_Form.m_DataManag.GetPlatba( kruzokID );
							if (platba!=null)
							{
								dataRow[nameOfKruzok] = platba["p_meno"].ToString().Trim() ;
							}
						}
						else
						{
							// toto je krizok, nie platba
							MainDataSet.KruzokRow kruzok = m_Form.m_DataManag.GetKruzok(kruzokID, m_Form.m_CurrentYear );
							if (kruzok != null)
								dataRow[nameOfKruzok] = kruzok["p_name"].ToString().Trim() ;
						}

						// Without a KruzokStudent record the exemption column receives false.
						dataRow[p_oslobodeny_poplatky] = kruzokStudentRow==null ? (object)false : (object)kruzokStudentRow["p_oslobodeny_poplatky"];
						if (!m_bPlatba)
						{
							dataRow["bUplatnujePoukaz"] = studentRow.bUplatnujePoukaz;
							try
							{
								// A missing or empty number is shown as "nezadané", and the catch
								// writes the same text if reading the value throws.
								dataRow["p_cisloVzdPoukazu"] = studentRow.Isp_cisloVzdPoukazuNull() || studentRow.p_cisloVzdPoukazu=="" ? "nezadané" : studentRow.p_cisloVzdPoukazu;
							}
							catch
							{
								dataRow["p_cisloVzdPoukazu"] = "nezadané";
							}
						}

	
						// Stored values become display text: null becomes empty, or "n" if the
						// study ended by the first of that month; -99 becomes "n"; -1 becomes
						// empty; other amounts are converted to the preferred currency with
						// DoubleToStr at precision 3. Months 9 to 12 fall in m_CurrentYear and 1
						// to 8 in the next year, so with m_CurrentYear 2020, month 2 is checked
						// against 1 February 2021.
						for (int i=1; i<=12;i++)
						{
							string mesiac = "mesiac"+i;
							object objectInDataBase = kruzokStudentRow == null ? DBNull.Value : kruzokStudentRow[mesiac];
							if (DBNull.Value.Equals( objectInDataBase ))
							{
								// skontroluj, ci neplatil polrocne a je uz po polroku
								DateTime mesacDate2 = new DateTime(i>=9 ? m_Form.m_CurrentYear : m_Form.m_CurrentYear+1, i, 1);
								if (studentGlobalRow!=null && !studentGlobalRow.Isp_koniec_studiaNull() && studentGlobalRow.p_koniec_studia.CompareTo( mesacDate2 ) <=0  )
									dataRow[mesiac] = "n";
								else
									dataRow[mesiac] = DBNull.Value;
							}
							else if ((double)objectInDataBase == -99)
								dataRow[mesiac] = "n";
							else if ((double)objectInDataBase != -1)
								dataRow[mesiac] = MainTools.Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu( (double) objectInDataBase, true ),3);
							else
								dataRow[mesiac] = DBNull.Value;

							if (!m_bPlatba)
							{
								string poukazKey = "poukaz"+i;
								// In kruzok mode the record is the iterated row itself, so it is
								// not null here; a null poukaz flag reads as false.
								bool pouzitPoukaz = (kruzokStudentRow[poukazKey]!=DBNull.Value) && ((bool) kruzokStudentRow[poukazKey]);
								dataRow[poukazKey] = pouzitPoukaz;
							}
						}

						dataRow["p_navstevuje_polrok1"] = kruzokStudentRow != null ? kruzokStudentRow["p_navstevuje_polrok1"] : DBNull.Value;
						dataRow["p_navstevuje_polrok2"] = kruzokStudentRow != null ? kruzokStudentRow["p_navstevuje_polrok2"] : DBNull.Value;

						tStudenti.Rows.Add( dataRow );
					}
				}
			}

			// Fresh cache for this fill; the selected ID's fee schedule goes in first and
			// UpdateAllPriemery reuses it.
			m_KruzokPlatbaPoplatky = new Hashtable();

			// Summary rows follow, found later by StudentID: -4 Poplatok, -1 Vyzbierané, -2
			// Platiči, -5 Neplatiči, -3 Poplatky, -6 Nedoplatky. Their StudentName values run u to
			// z, which keeps the block in a fixed order under the StudentName sort.
			if (!m_bIbaPoukazy && m_SelectedKruzokOrPlatba != -1)
			{
				KruzokPlatbaPoplatky kruzokPlatbaPoplatky = new KruzokPlatbaPoplatky();
				kruzokPlatbaPoplatky.Init( m_Form, m_SelectedKruzokOrPlatba, m_bPlatba );
				m_KruzokPlatbaPoplatky.Add( m_SelectedKruzokOrPlatba, kruzokPlatbaPoplatky );

				DataRow poplatokRow = tStudenti.NewRow();
				poplatokRow[IDColumn] = -4;
				poplatokRow[nameColumn] = "Žžžu";
				poplatokRow[nameOfKruzok] = "Poplatok:";
				for (int mesiac = 1; mesiac <= 12; mesiac++)
				{
					// The fee row is filled once here, in the currency chosen by
					// pref_radsej_koruny_ako_euro; UpdateAllPriemery never writes to it.
					poplatokRow["mesiac"+mesiac] = kruzokPlatbaPoplatky.GetPoplatokString(mesiac, DataFormat.pref_radsej_koruny_ako_euro);
				}
				tStudenti.Rows.Add( poplatokRow );
			}

			// The Vyzbierané row is added even when the selection is -1, while the remaining
			// summary rows need a selection.
			if (!m_bIbaPoukazy)
			{
				DataRow zaplatene = tStudenti.NewRow();
				zaplatene[IDColumn] = -1;
				zaplatene[nameColumn] = "Žžžv";
				zaplatene[nameOfKruzok] = "Vyzbierané:";
				tStudenti.Rows.Add( zaplatene );
			}
			if (!m_bIbaPoukazy && m_SelectedKruzokOrPlatba != -1)
			{
				DataRow platicRow = tStudenti.NewRow();
				platicRow[IDColumn] = -2;
				platicRow[nameColumn] = "Žžžw";
				platicRow[nameOfKruzok] = "Platiči:";
				tStudenti.Rows.Add( platicRow );
			}

			if (!m_bIbaPoukazy && m_SelectedKruzokOrPlatba != -1)
			{
				DataRow neplaticRow = tStudenti.NewRow();
				neplaticRow[IDColumn] = -5;
				neplaticRow[nameColumn] = "Žžžx";
				neplaticRow[nameOfKruzok] = "Neplatiči:";
				tStudenti.Rows.Add( neplaticRow );
			}

			if (!m_bIbaPoukazy && m_SelectedKruzokOrPlatba != -1)
			{
				DataRow platbyRow = tStudenti.NewRow();
				platbyRow[IDColumn] = -3;
				platbyRow[nameColumn] = "Žžžy";
				platbyRow[nameOfKruzok] = "Poplatky:";
				tStudenti.Rows.Add( platbyRow );
			}

			if (!m_bIbaPoukazy && m_SelectedKruzokOrPlatba != -1)
			{
				DataRow nedoplatkyRow = tStudenti.NewRow();
				nedoplatkyRow[IDColumn] = -6;
				nedoplatkyRow[nameColumn] = "Žžžz";
				nedoplatkyRow[nameOfKruzok] = "Nedoplatky:";
				tStudenti.Rows.Add( nedoplatkyRow );
			}

			{
				if (!m_bPrint)
				{
					m_Form.GetDataGridZnamky().DataBindings.Clear();
					m_Form.GetDataGridZnamky().TableStyles.Clear();
					m_Form.GetDataGridZnamky().CaptionVisible = false;
					m_Form.GetDataGridZnamky().SetDataBinding(m_DSKruzkyStudenti, "tStudenti");

                    // The sort and the disabled add and delete apply to the DataView the grid is
                    // bound to, so grid row numbers follow StudentName order and differ from
                    // DataTable positions.
                    System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)m_Form.BindingContext[m_Form.GetDataGridZnamky().DataSource, m_Form.GetDataGridZnamky().DataMember];

                    DataView dv = (DataView)cm.List;
					dv.Sort = "StudentName";

					((DataView)cm.List).AllowNew = false;
					((DataView)cm.List).AllowDelete = false;
                }

                // Totals are computed before AcceptChanges so that they become part of the
                // original state; only edits made after the fill then differ between the Current
                // and Original versions that SaveHodnota compares.
                UpdateAllPriemery();

                if (!m_bPrint)
                {
                    // menime tabelu datagridu az po naplneni datami, inak to sposobuje chybu napr. spomedzi datumov
                    AddCustomDataTableStyle();
                }

                tStudenti.AcceptChanges();

                m_Form.EndWaitCursor();
                m_bFillInProgress = false;

            }
		}


		/// <summary>
		/// Only columns given a style here are displayed, so mesiacZ, poukaz and the
		/// bUplatnujePoukaz columns stay invisible. StudentID must remain the first style, because
		/// EditKruzokStudentMesiac and dataGrid_MouseMove read it from grid column 0.
		/// </summary>
		private void AddCustomDataTableStyle()
		{
			DataGridTableStyle myFormat = new DataGridTableStyle();
			myFormat.MappingName = "tStudenti";
			myFormat.AlternatingBackColor = Color.FromArgb(250, 250, 255);


			// Descriptors come from the same binding the grid uses, so the styles match the bound
			// list.
			PropertyDescriptorCollection pdc = m_Form.BindingContext[m_DSKruzkyStudenti, "tStudenti"].GetItemProperties();

			DataGridTextBoxColumn column;

			string columnName = "StudentID";
			column = new DataGridTextBoxColumn(pdc[columnName]);
			column.MappingName = columnName;
			column.Width = 0;
			myFormat.GridColumnStyles.Add(column);

			columnName = "KruzokID";
			column = new DataGridTextBoxColumn(pdc[columnName]);
			column.MappingName = columnName;
			column.Width = 0;
			myFormat.GridColumnStyles.Add(column);

			columnName = "ZaplatenePo";
			column = new DataGridTextBoxColumn(pdc[columnName]);
			column.MappingName = columnName;
			column.Width = 0;
			myFormat.GridColumnStyles.Add(column);

			for (int polrok=1;polrok<=2;polrok++)
			{
				columnName = "p_navstevuje_polrok"+polrok;
				column = new DataGridTextBoxColumn(pdc[columnName]);
				column.MappingName = columnName;
				column.Width = 0;
				myFormat.GridColumnStyles.Add(column);
			}

			columnName = "StudentName";
			column = new DataGridReadOnlyTextBoxColumn( false, m_Form, pdc[columnName], "" );
			column.MappingName = columnName;
			if (popisyStlpcov[columnName]!=null)
				column.HeaderText = (string) popisyStlpcov[columnName];
			column.Width = 150;
			column.ReadOnly = true;
			myFormat.GridColumnStyles.Add(column);

			if (m_ajTrieda)
			{
				columnName = "TriedaMeno";
				column = new DataGridReadOnlyTextBoxColumn( false, m_Form, pdc[columnName], "" );
				column.MappingName = columnName;
				if (popisyStlpcov[columnName]!=null)
					column.HeaderText = (string) popisyStlpcov[columnName];
				column.Width = 50;
				column.ReadOnly = true;
				myFormat.GridColumnStyles.Add(column);
			}

			columnName = "KruzokName";
			column = new DataGridReadOnlyTextBoxColumn( false, m_Form, pdc[columnName], "" );
			column.MappingName = columnName;
			column.HeaderText = m_bPlatba ? "Platba" : "Krúžok";
			column.Width = 100;
			column.ReadOnly = true;
			myFormat.GridColumnStyles.Add(column);

			// Month styles follow the ShiftMesiac order used for the table; they turn read-only
			// when the stored selection is negative, and platba mode uses wider cells, 40 against
			// 34.
			for (int i = 1; i <= 12; i++)
			{
				int mesiac = MainTools.Tools.ShiftMesiac( i );
				columnName = "mesiac"+mesiac;
				column = new DataGridKruzokTextBoxColumn( m_Form, pdc[columnName], "i");
				column.MappingName = columnName;
				if (popisyStlpcov[columnName]!=null)
					column.HeaderText = (string) popisyStlpcov[columnName] ;
				column.Width = m_bPlatba ? 40 : 34 ;
				column.Alignment = HorizontalAlignment.Right;
				if (m_SelectedKruzokOrPlatba < 0 )
					column.ReadOnly = true;
				column.NullText = "";
				myFormat.GridColumnStyles.Add(column);

			}

			columnName = "Pocet";
			column = new DataGridReadOnlyTextBoxColumn( false, m_Form, pdc[columnName], "" );
			column.MappingName = columnName;
			if (popisyStlpcov[columnName]!=null)
				column.HeaderText = (string) popisyStlpcov[columnName] ;
			column.Width = 50;
			column.ReadOnly = true;
			column.NullText = "";
			column.Alignment = HorizontalAlignment.Right;
			myFormat.GridColumnStyles.Add(column);

			columnName = "Suma";
			column = new DataGridReadOnlyTextBoxColumn( false, m_Form, pdc[columnName], "" );
			column.MappingName = columnName;
			if (popisyStlpcov[columnName]!=null)
				column.HeaderText = (string) popisyStlpcov[columnName] ;
			column.Width = 50;
			column.ReadOnly = true;
			column.NullText = "";
			column.Alignment = HorizontalAlignment.Right;
			myFormat.GridColumnStyles.Add(column);

			// Kopia is hidden; EditKruzokStudentMesiac and the tooltip read it from the DataRow
			// rather than from the grid.
			columnName = "Kopia";
			column = new DataGridReadOnlyTextBoxColumn( false, m_Form, pdc[columnName], "" );
			column.MappingName = columnName;
			column.Width = 0;
			column.ReadOnly = true;
			myFormat.GridColumnStyles.Add(column);

			m_Form.GetDataGridZnamky().TableStyles.Clear();
			m_Form.GetDataGridZnamky().TableStyles.Add( myFormat );
		}

		private void UpdateAllPriemery()
		{
			UpdateAllPriemery( -1, -1 );
		}

		/// <summary>
		/// First finds the summary rows by StudentID; any row that was not added keeps index -1,
		/// and every later write checks the index first.
		/// </summary>
		private void UpdateAllPriemery( int filterStudentID, int filterMesiac )
		{
			int indexOfZapocetRow = -1;
			int indexOfPlatbyRow = -1;
			int indexOfPoploatkyRow = -1;
			int indexOfNeplaticiRow = -1;
			int indexOfNedoplatkyRow = -1;

			for (int i=0; i<GetDataTable().Rows.Count; i++)
			{
				int studentID = (int) GetDataTable().Rows[i]["StudentID"];
				switch (studentID)
				{
					case -1:
						indexOfZapocetRow = i;
						break;
					case -2:
						indexOfPlatbyRow = i;
						break;
					case -3:
						indexOfPoploatkyRow = i;
						break;
					case -6:
						indexOfNedoplatkyRow = i;
						break;
					case -5:
						indexOfNeplaticiRow = i;
						break;
				}
			}

			// Runs CalculateZaplatenePo on each student row, or only on filterStudentID when it is
			// not -1, with a fee object cached per KruzokID; its out values are not used here.
			for (int k=0; k<GetDataTable().Rows.Count; k++)
			{
				int studentID = (int) GetDataTable().Rows[k]["StudentID"];
				if (studentID >= 0)
				{
					if (filterStudentID!=-1 && filterStudentID!=studentID)
						continue;

					int kruzokID = (int) GetDataTable().Rows[k]["KruzokID"];
					KruzokPlatbaPoplatky kruzokPlatbaPoplatky = (KruzokPlatbaPoplatky) m_KruzokPlatbaPoplatky[kruzokID];
					if (kruzokPlatbaPoplatky == null)
					{
						kruzokPlatbaPoplatky = new KruzokPlatbaPoplatky();
						kruzokPlatbaPoplatky.Init( m_Form, kruzokID, m_bPlatba );
						m_KruzokPlatbaPoplatky.Add( kruzokID, kruzokPlatbaPoplatky );
					}

					double suma;
					double zaplatene;
					int pocet;

					kruzokPlatbaPoplatky.CalculateZaplatenePo( true, GetDataTable().Rows[k], out pocet, out zaplatene, out suma );
				}
			}

			// The monthly figures below all use the fee schedule of the selected ID, created here
			// if the fill didn't add it.
			KruzokPlatbaPoplatky kruzokPlatbaPoplatky2 = (KruzokPlatbaPoplatky) m_KruzokPlatbaPoplatky[m_SelectedKruzokOrPlatba];
			if (kruzokPlatbaPoplatky2==null)
			{
				kruzokPlatbaPoplatky2 = new KruzokPlatbaPoplatky();
				kruzokPlatbaPoplatky2.Init( m_Form, m_SelectedKruzokOrPlatba, m_bPlatba );
				m_KruzokPlatbaPoplatky.Add( m_SelectedKruzokOrPlatba, kruzokPlatbaPoplatky2 );
			}

			// Per month, over all student rows regardless of the filter, amounts are summed, with
			// "n" and unparsable text counted as 0. A row is a payer when its mesiacZ text is "1"
			// and a non-payer when it is "0", but only if the month isn't "n". DBNull gives empty
			// text, so rows without mesiacZ count as neither.
			for (int mesiac = 1; mesiac <= 12; mesiac++)
			{
				int pocetPlatiacich = 0;
				int pocetNeplatiacich = 0;
				double suma = 0;

				for (int i=0; i<GetDataTable().Rows.Count; i++)
				{
					int studentID = (int) GetDataTable().Rows[i]["StudentID"];
					if (studentID >= 0)
					{
						object value = GetDataTable().Rows[i]["mesiac"+mesiac];
						object valueZapl = GetDataTable().Rows[i]["mesiacZ"+mesiac];

						if (!DBNull.Value.Equals( value ))
						{
							double val = 0;
							try
							{
								if ((string) value != "n")
									val = MainTools.Tools.ParseDouble( (string) value );
							}
							catch
							{
								val = 0;
							}

							suma += val;
						}

						if (valueZapl!=DBNull.Value && valueZapl.ToString()=="1" && value.ToString()!="n")
							pocetPlatiacich++;

						if (valueZapl.ToString()=="0" && value.ToString()!="n")
							pocetNeplatiacich++;
					}
				}

				// A zero total is stored as DBNull so the cell shows empty.
				if (indexOfZapocetRow >=0 )
					GetDataTable().Rows[indexOfZapocetRow]["mesiac"+mesiac] = suma != 0 ? MainTools.Tools.DoubleToStr(suma,3) : (object) DBNull.Value;

				if (indexOfPlatbyRow >=0 )
					GetDataTable().Rows[indexOfPlatbyRow]["mesiac"+mesiac] = pocetPlatiacich != 0 ? (object) pocetPlatiacich.ToString() : (object) DBNull.Value;

				if (indexOfNeplaticiRow >=0 )
					GetDataTable().Rows[indexOfNeplaticiRow]["mesiac"+mesiac] = pocetNeplatiacich != 0 ? (object) pocetNeplatiacich.ToString() : (object) DBNull.Value;

				// Nedoplatky are non-payers times that month's fee, converted to the preferred
				// currency; for example 3 non-payers at a fee of 10 give 30 before conversion.
				if (indexOfNedoplatkyRow >=0 )
					GetDataTable().Rows[indexOfNedoplatkyRow]["mesiac"+mesiac] = pocetNeplatiacich != 0 ? (object) MainTools.Tools.DoubleToStr( DataFormat.PrevodNaPreferovanuMenu( pocetNeplatiacich * kruzokPlatbaPoplatky2.GetPoplatok( mesiac ), true), 3) : (object) DBNull.Value;

				if (indexOfPoploatkyRow >=0 )
				{
					// -1 marks no payers and empties the cell; otherwise the value is payers times
					// the fee, converted.
					double poplatky = pocetPlatiacich == 0 ? -1 : pocetPlatiacich * kruzokPlatbaPoplatky2.GetPoplatok( mesiac );
					GetDataTable().Rows[indexOfPoploatkyRow]["mesiac"+mesiac] = poplatky >=0 ? (object) MainTools.Tools.DoubleToStr( DataFormat.PrevodNaPreferovanuMenu(poplatky, true), 3) : (object) DBNull.Value;
				}
			}

			// Each listed summary row's Suma adds its twelve month cells, with empty or unparsable
			// cells counting 0; for Platiči and Neplatiči this adds up counts. The Poplatok row
			// isn't listed, so its Suma stays empty.
			int[] riadkyPreSumacie = new int[] {indexOfZapocetRow, indexOfPlatbyRow, indexOfPoploatkyRow, indexOfNeplaticiRow, indexOfNedoplatkyRow};
			for (int k = 0; k < riadkyPreSumacie.GetLength(0); k++)
			{
				if (riadkyPreSumacie[k] < 0)
					continue;

				double suma = 0;
				for (int mesiac = 1; mesiac <= 12; mesiac++)
				{
					object value = GetDataTable().Rows[riadkyPreSumacie[k]]["mesiac"+mesiac];
					if (!DBNull.Value.Equals( value ))
					{
						double val = 0;
						try
						{
							val = MainTools.Tools.ParseDouble( (string) value );
						}
						catch
						{
							val = 0;
						}

						suma += val;
					}
				}
				GetDataTable().Rows[riadkyPreSumacie[k]]["Suma"] = suma != 0 ? MainTools.Tools.DoubleToStr(suma,3) : (object) DBNull.Value;
			}
		}

		/// <summary>
		/// Takes a grid column name. Names not starting with "mesiac" are ignored, and the
		/// six-character prefix is cut off, so "mesiac10" gives month 10. The summaries are then
		/// recomputed with CalculateZaplatenePo limited to that student.
		/// </summary>
		public void PrepocitajPriemer( int  studentID, string column )
		{
			if (!column.StartsWith("mesiac"))
				return;

			int mesiac = int.Parse( column.Substring(6) );
			UpdateAllPriemery( studentID, mesiac );
		}

		/// <summary>
		/// Writes every month of every student row whose value changed into KruzokStudent, then has
		/// the data manager update that table; summary rows have negative IDs and are skipped.
		/// </summary>
		public void Save( bool hlaskaNaKonci )
		{
			Console.WriteLine("Zac"+DateTime.Now);
			m_Form.BeginWaitCursor();

			for ( int i = 0; i < GetDataTable().Rows.Count; i++ )
			{
				if ((int) GetDataTable().Rows[i]["StudentID"] > -1)
				{
					for (int mesiac = 1; mesiac <= 12; mesiac++)
					{
						SaveHodnota( mesiac, i );
					}
				}
			}
			m_Form.m_DataManag.Update("KruzokStudent");

			m_Form.EndWaitCursor();

			// The confirmation is optional so that callers saving silently can suppress it.
			if (hlaskaNaKonci)
				talleNia.Show( m_Form, "Zmeny uložené.", "Zeta Agenda - Oznam", MessageBoxButtons.OK, "ok", 1000 );
		}

		/// <summary>
		/// Works on one month cell. DBNull on either side becomes -1.0, so an emptied cell and a
		/// never-filled cell compare equal.
		/// </summary>
		private void SaveHodnota( int mesiac, int riadok )
		{
			object currValue = GetDataTable().Rows[riadok]["mesiac"+mesiac, DataRowVersion.Current];
			object originalValue = GetDataTable().Rows[riadok]["mesiac"+mesiac, DataRowVersion.Original];
			if (currValue != null && DBNull.Value.Equals(currValue))
				currValue = -1.0;
			if (originalValue != null && DBNull.Value.Equals(originalValue))
				originalValue = -1.0;

			// Two empty cells return here. Below, == compares object references, so any other pair
			// goes on to be written unless both sides are the same object.
			if (originalValue is double && currValue is double && (double) originalValue == (double) currValue)
				return;

			if (originalValue==currValue)
				return;

			int studentID = (int) GetDataTable().Rows[riadok]["StudentID"];
			int kruzokID = (int) GetDataTable().Rows[riadok]["KruzokID"];
			// The record is matched by StudentID and KruzokID, and by Kopia only for a platba that
			// may be paid several times; otherwise the first match is used.
			string filter = "StudentID = "+studentID+" AND KruzokID = "+kruzokID;
			if (this.JePlatba && PlatbaMozeBytViackrat)
			{
				filter += " AND Kopia="+(int) GetDataTable().Rows[riadok]["Kopia"];
			}
			DataRow[] kruzokStudentRows = m_Form.GetDataSet().KruzokStudent.Select( filter );

			// Display text is turned back into stored form: "n" becomes the -99 marker, and other
			// text is parsed with -1 as fallback. Any amount other than -1 goes through
			// PrevodNaKoruny, so an emptied cell is stored as -1, which the fill later shows as
			// empty.
			if (currValue.ToString() == "n")
			{
				currValue = -99;
			}
			else
			{
				if (currValue is string)
					currValue = Tools.StrToDouble( currValue, -1 );

				if ((double) currValue != -1)
				{
					currValue = DataFormat.PrevodNaKoruny( (double) currValue );
				}
			}

			MainDataSet.KruzokStudentRow kruzokStudentRow = null;

			// A missing record is created only in platba mode, as a p_platba=1 row for
			// m_CurrentYear, with Kopia 0 unless the platba may be paid several times.
			if (kruzokStudentRows.Length == 0)
			{
				// insert of new row
				if (this.JePlatba)
				{
					kruzokStudentRow = m_Form.GetDataSet().KruzokStudent.NewKruzokStudentRow();
					kruzokStudentRow.KruzokID = kruzokID;
					kruzokStudentRow.StudentID = studentID;
					kruzokStudentRow.YearID = m_Form.m_CurrentYear;
					kruzokStudentRow.p_platba = 1;
					if (!PlatbaMozeBytViackrat)
					{
						kruzokStudentRow.Kopia = 0;
					}
					else
					{
						kruzokStudentRow.Kopia = (int) GetDataTable().Rows[riadok]["Kopia"];
					}

					m_Form.GetDataSet().KruzokStudent.AddKruzokStudentRow( kruzokStudentRow );
				}
			}
			else
			{
				kruzokStudentRow = (MainDataSet.KruzokStudentRow) kruzokStudentRows[0];
			}

			// The value and today's date are written into the shared table; they reach storage
			// only when Save updates KruzokStudent.
			kruzokStudentRow["mesiac"+mesiac] = currValue;
			kruzokStudentRow["datum"+mesiac] = DateTime.Now.Date;
		}

		/// <summary>
		/// Opens the per-month dialog for the current grid cell. It returns silently on a failed
		/// registration check, a non-string or non-positive amount, a negative StudentID, a
		/// non-month column or any exception.
		/// </summary>
		public void EditKruzokStudentMesiac()
		{
			if (!m_Form.CheckRegistration2010( m_Form ))
				return;
			
			bool abort = false;
			DataGridCell dataGridCell;
			int studentIDToUpdate = -1;
			double currValue = -1;
			int mesiac = -1;

			DataRow updateRow = null;

			try
			{
				dataGridCell = m_Form.GetDataGridZnamky().CurrentCell;
				// Column 0 is the hidden StudentID style, so this reads the ID of the displayed
				// row.
				studentIDToUpdate = (int) m_Form.GetDataGridZnamky()[dataGridCell.RowNumber,0];
				object	value = m_Form.GetDataGridZnamky()[dataGridCell];
				if (value == null || ! (value is string))
				{
					abort = true;
				}
				else
				{
					currValue = Tools.ParseDouble( value as string );
					DataGridColumnStyle gc = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[dataGridCell.ColumnNumber];
					if (gc.MappingName.StartsWith("mesiac"))
					{
						// The month comes from the mapping name, so "mesiac3" gives 3; other
						// columns leave -1 and cause an abort.
						mesiac = Tools.StrToInt( gc.MappingName.Substring( "mesiac".Length ), -1 );
					}

					if (currValue <=0 || studentIDToUpdate < 0 || mesiac <=0)
					{
						abort =true;
					}
					else
					{
						// najdi riadok a skontroluj hodnoty
						System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)m_Form.BindingContext[m_Form.GetDataGridZnamky().DataSource, m_Form.GetDataGridZnamky().DataMember];
						// The grid row number indexes the sorted DataView, not the DataTable, so
						// the row is resolved through the currency manager's list.
						DataRow clickedRow = ((DataRowView)cm.List[dataGridCell.RowNumber]).Row;
						foreach (DataRow row in GetDataTable().Rows)
						{
							// Only the clicked row is taken, so the right copy of the student is
							// used.
							if ((int) row["StudentID"] == studentIDToUpdate && row == clickedRow)
								updateRow = row;
						}
					}
					if (updateRow == null)
						abort = true;
				}
			}
			catch
			{
				abort = true;
			}

			if (abort)
				return;

			int kopiaRow = (int) updateRow["Kopia"];

			// The record is looked up with the selected ID, the current year and the clicked row's
			// Kopia; without a record the dialog is not shown.
			MainDataSet.KruzokStudentRow kruzokStudentRow = m_Form.GetDataSet().KruzokStudent.FindByKruzokIDStudentIDYearIDKopia( m_SelectedKruzokOrPlatba, studentIDToUpdate, m_Form.m_CurrentYear, kopiaRow );
			if (kruzokStudentRow==null)
			{
				return;
			}

			frmKruzokStudentMesiac frm = new frmKruzokStudentMesiac( this.m_Form );
			frm.SetData( kruzokStudentRow, mesiac );
			DialogResult dlgResult = frm.ShowDialog( m_Form );
			frm.Dispose();

			// On OK the view is only marked modified, and SetModifiedFlag ignores even that
			// without write rights.
			if (dlgResult == DialogResult.OK)
			{
				SetModifiedFlag();
			}
		}

		/// <summary>
		/// The control is added to the form only once, checked by name, then sized to the
		/// layout_x1..x2 by layout_y1..y2 rectangle and refilled each time it is shown.
		/// </summary>
		public void ShowSumar()
		{
			if (!m_Form.HasControl( m_KruzkySumarCtrl.Name ))
				m_Form.Controls.Add( m_KruzkySumarCtrl );

			m_KruzkySumarCtrl.Left = m_Form.layout_x1;
			m_KruzkySumarCtrl.Top = m_Form.layout_y1;
			m_KruzkySumarCtrl.Height = m_Form.layout_y2 - m_Form.layout_y1;
			m_KruzkySumarCtrl.Width = m_Form.layout_x2 - m_Form.layout_x1;
			m_KruzkySumarCtrl.Fill();

			m_KruzkySumarCtrl.BringToFront();
		}

		public void HideSumar()
		{
			if (m_Form.HasControl( m_KruzkySumarCtrl.Name ))
				m_Form.Controls.Remove( m_KruzkySumarCtrl );
		}

		/// <summary>
		/// Builds the grid tooltip: header text over a column header, and for money cells a
		/// currency conversion plus, where available, the entry's date and sposob.
		/// </summary>
		public override void dataGrid_MouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			String s = "";

			System.Windows.Forms.DataGrid.HitTestInfo hti = m_Form.GetDataGridZnamky().HitTest(e.X, e.Y);
			DataGridColumnStyle gc = null;
			switch (hti.Type) 
			{
				case System.Windows.Forms.DataGrid.HitTestType.ColumnHeader:
					gc = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[hti.Column];
					s = gc.HeaderText;
					break;

				case System.Windows.Forms.DataGrid.HitTestType.Cell:
					if (MainForm.m_reg2009cached)
					{
						try
						{
							object	studentIDo = m_Form.GetDataGridZnamky()[hti.Row,0];
							int studentID = (int) studentIDo;

							string valueInCell = m_Form.GetDataGridZnamky()[hti.Row, hti.Column].ToString();
							if (valueInCell != "" && valueInCell != "0")
							{
								// Only student rows and the -1, -3, -4 and -6 rows qualify,
								// because -2 and -5 hold counts; empty and "0" cells get no
								// tooltip.
								if (studentID > 0 || studentID == -1 || studentID == -3 || studentID == -4 || studentID == -6)
								{
									gc = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[hti.Column];

									if (gc.MappingName != "TriedaMeno")
									{
										double number = MainTools.Tools.StrToDouble( valueInCell, -1 );

										if (number != -1)
										{
											// The amount is converted to the other currency, then
											// rounded to the fewest decimals, 0 to 3, whose value
											// converts back to exactly the shown text; if none
											// matches, the unrounded conversion is kept.
											double number2 = DataFormat.pref_radsej_koruny_ako_euro ? DataFormat.PrevodNaEura( number ) : DataFormat.PrevodNaKoruny( number );

											for (int decimalPlace=0; decimalPlace<=3; decimalPlace++)
											{
												double number2Rounded = Math.Round(number2, decimalPlace);
												double number2Rounded2 = DataFormat.PrevodNaPreferovanuMenu( number2Rounded, !DataFormat.pref_radsej_koruny_ako_euro );
												if (MainTools.Tools.DoubleToStr( number2Rounded2, 3 ) == valueInCell )
												{
													number2 = number2Rounded;
													break;
												}
											}

											// Reads as amount and currency equals converted amount
											// and other currency, with Sk and € swapped by
											// pref_radsej_koruny_ako_euro; the Pocet column gets
											// no conversion text.
											if (gc.MappingName != "Pocet")
												s = MainTools.Tools.DoubleToStr( number, 3) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€") + " = "+ MainTools.Tools.DoubleToStr( number2, 3) + " " + ( DataFormat.pref_radsej_koruny_ako_euro ? "€" : "Sk");

											// Details are added only for student rows with a
											// positive amount in a month column, and only when
											// m_reg2010cached is set.
											if (MainForm.m_reg2010cached && studentID > 0 && number > 0)
											{
												// skus zistit detaily zapisu poplatku
												DataRow kruzokStudentRow = null;
												try
												{
													int mesiac = -1;

													if (gc.MappingName.StartsWith("mesiac"))
													{
														mesiac = MainTools.Tools.StrToInt( gc.MappingName.Substring( "mesiac".Length ), -1);
													}


													if (mesiac > 0 )
													{
														// najdi riadok a skontroluj hodnoty
														foreach (DataRow row in GetDataTable().Rows)
														{
															// The last table row with this StudentID wins, so
															// for a student listed several times its Kopia
															// decides which record is read.
															if ((int) row["StudentID"] == studentID)
																kruzokStudentRow = row;
														}

														if (kruzokStudentRow != null)
														{
															MainDataSet.KruzokStudentRow kruzokStudentRow2 = m_Form.GetDataSet().KruzokStudent.FindByKruzokIDStudentIDYearIDKopia( m_SelectedKruzokOrPlatba, studentID, m_Form.m_CurrentYear, (int) kruzokStudentRow["Kopia"]);
															if( kruzokStudentRow2 !=null)
															{
																if (kruzokStudentRow2["datum"+ mesiac] != DBNull.Value)
																	s += "\r\nDátum: "+DataProp.GetDatumPropertyValue( kruzokStudentRow2["datum"+ mesiac], "datum");
																// A sposob of 0 counts as not set and adds no line.
																if (kruzokStudentRow2["sposob" + mesiac] != DBNull.Value && (kruzokStudentRow2["sposob" + mesiac].ToString() != "0"))
																	s += "\r\nSpôsob platby: "+m_Form.m_DataDef.GetSposobPlatbyString( (int) kruzokStudentRow2["sposob" + mesiac]);
															}
														}
													}
												}
												catch{}
											}
										}
									}
								}
							}
						}
						catch
						{
						}
					}

					break;
				case System.Windows.Forms.DataGrid.HitTestType.None:
					s = "";
					break;
				default:
					s = "";
					break;
			}

			// An empty string clears the tooltip; an exception above leaves whatever text was
			// built before it.
			m_Form.mainTooltip.SetToolTip(m_Form.GetDataGridZnamky(), s);
		}
	}
}

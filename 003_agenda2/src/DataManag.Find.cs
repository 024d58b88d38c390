/*
 * Looks up rows in the shared MainDataSet, computes grade averages and results for report cards,
 * and works out the current school year. Most Find methods first call
 * m_Form.m_DataProp.FillReportTable with the table name so the table is loaded, then search it
 * with a typed primary-key FindBy or a Select filter, returning null when nothing matches.
 * ZnamkyZVysvedcenia collects the countable grades of one report-card row into a subject-to-grade
 * Hashtable, and PriemerNaVysvedceni sums that map. RecalcVysvedcenie walks the compulsory and
 * elective slots of a VysvedcenieFullRow for one half-year. It hands the average, the worst grade
 * and several flags to DataFormat.GetProspechString and writes p_priemer_N and p_prospech_N back
 * into the report-card row.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace agenda2
{
	public partial class DataManag
	{
		/// <summary>
		/// Checks only the rows already in memory, with no FillReportTable call first; when the ID
		/// is absent it builds the row with fixed name, genitive name and abbreviation. A second
		/// call finds the added row and does nothing.
		/// </summary>
		public void CheckExistujePredmetSpravanie()
		{
			if(m_Form.GetDataSet().Predmet.FindByPredmetID(Const.PREDMET_SPRAVANIE_ID)==null)
			{
				MainDataSet.PredmetRow row=m_Form.GetDataSet().Predmet.NewPredmetRow();
				row["PredmetID"]=Const.PREDMET_SPRAVANIE_ID;
				row["p_meno"]="Správanie";
				row["p_nazovz"]="Správania";
				row["p_skratka"]="Spr";
				// The row is added to the in-memory table before UpdateDataRowSimple, so the save
				// receives a row that already belongs to the table.
				m_Form.GetDataSet().Predmet.AddPredmetRow(row);				
				m_Form.m_DataManag.UpdateDataRowSimple(row, "Predmet");
			}
		}
		/// <summary>
		/// Selects every Maturita row of the student, highest Opakovanie first; one row is returned
		/// as is, and with several the row whose YearID is nearest to YearID wins. Example with
		/// target 11: rows (Opakovanie 2, Year 10), (1, 9), (0, 11) give distances 1, 2, 0, so the
		/// third row is returned. If every YearID is null, j stays 0 and the highest Opakovanie is
		/// returned; no rows gives null.
		/// </summary>
		static public MainDataSet.MaturitaRow FindBestMaturitaRow(MainDataSet dataSet, int StudentID, int YearID)
		{
			MainDataSet.MaturitaRow[] rows=(MainDataSet.MaturitaRow[])dataSet.Maturita.Select("StudentID="+StudentID, "Opakovanie desc");
			MainDataSet.MaturitaRow row_found=null;

			if(rows.Length>0)
			{
				row_found=rows[0];
				if(rows.Length>1)
				{
					int j=0;
					// Despite its name, maxDiff holds the smallest distance found so far, and -1
					// marks that no row with a year has been seen yet.
					int maxDiff=-1;
					for(int i=0; i<rows.Length; i++)
					{
						if(!rows[i].IsYearIDNull())
						{
							int diff=Math.Abs(rows[i].YearID-YearID);
							// The strict less-than keeps the earlier row on equal distance, and
							// because of the sort that is the one with the higher Opakovanie.
							if(maxDiff==-1 || diff<maxDiff)
							{
								maxDiff=diff;
								j=i;
							}
						}
					}
					row_found=rows[j];
				}
			}

			return row_found;
		}

		/// <summary>
		/// Uses the form's m_CurrentYear as the target year and does not load the Maturita table
		/// itself.
		/// </summary>
		public MainDataSet.MaturitaRow FindMaturitaRow(int StudentID)
		{
			MainDataSet.MaturitaRow row_found=FindBestMaturitaRow(m_Form.GetDataSet(), StudentID, m_Form.m_CurrentYear);

			return row_found;
		}

		public MainDataSet.MaturitaRow FindMaturitaStudentID(int sID)
		{			
			// Loads Maturita before delegating, because FindMaturitaRow searches only what is
			// already in memory.
			m_Form.m_DataProp.FillReportTable("Maturita", false);
			return FindMaturitaRow(sID);
		}


		public MainDataSet.AbsolventskaSkuskaRow FindAbsolventskaSkuskaStudentID(int sID)
		{			
			m_Form.m_DataProp.FillReportTable("AbsolventskaSkuska", false);
			return m_Form.GetDataSet().AbsolventskaSkuska.FindByStudentID(sID);
		}		

		public MainDataSet.ZaverecnaSkuskaRow FindZaverecnaSkuskaStudentID(int sID)
		{			
			m_Form.m_DataProp.FillReportTable("ZaverecnaSkuska", false);
			return m_Form.GetDataSet().ZaverecnaSkuska.FindByStudentID(sID);
		}		

		public MainDataSet.StudentRow FindStudentFromStudentIDYearIDKopia(int sID, int yearID, int Kopia)
		{
			m_Form.m_DataProp.FillReportTable("Student", false);			
			return m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(sID, yearID, Kopia);
		}

		/// <summary>
		/// Unlike the method above, Kopia is not part of the lookup; the row choice is left to
		/// FindStudentFromIDs after Student is loaded.
		/// </summary>
		public MainDataSet.StudentRow FindStudentFromStudentIDYearIDBezKopie(int sID, int yearID)
		{
			m_Form.m_DataProp.FillReportTable("Student", false);			
			return m_Form.m_DataManag.FindStudentFromIDs(sID, yearID);
		}

		public MainDataSet.KruzokRow FindKruzok(int kID, int yearID)
		{
			m_Form.m_DataProp.FillReportTable("Kruzok", false);
			return m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(kID, yearID);
		}		

		public System.Data.DataRow FindPlatba(int platbaID, int yearID)
		{
			m_Form.m_DataProp.FillReportTable("Platba", false);
			return m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(platbaID, yearID);
		}		

		/// <summary>
		/// Skips FillReportTable and filters on either p_name or p_vysved. Single quotes are
		/// doubled so a name containing an apostrophe still forms a valid filter expression. When
		/// several rows match, the first one Select returns is used; no match gives null.
		/// </summary>
		public System.Data.DataRow FindKruzok(string krname)
		{
			string krnameFilter=krname==null ? null : krname.Replace("'", "''");
			System.Data.DataRow[] foundRows=m_Form.GetDataSet().Kruzok.Select("p_name = '"+krnameFilter+"' or p_vysved = '"+krnameFilter+"'");
			
			if(foundRows.GetLength(0)<=0)
				return null;
			
			return foundRows[0];
		}


		/// <summary>
		/// Loads Student with the extra true argument, as the other multi-year searches here do,
		/// then tries the years in list order and returns the first hit. The list order therefore
		/// sets the priority, an empty list yields null, and each element must be a boxed int or
		/// the cast throws.
		/// </summary>
		public MainDataSet.StudentRow FindStudentAnyYear(int sID, System.Collections.ArrayList yearIDs)
		{
			m_Form.m_DataProp.FillReportTable("Student", false, true);			

			for(int i=0; i<yearIDs.Count; i++)
			{
				MainDataSet.StudentRow row=m_Form.m_DataManag.FindStudentFromIDs( sID, (int)yearIDs[i]);
				if(row!=null)
				{
					return row;
				}
			}
			return null;
		}			

		public MainDataSet.TriedaRow FindTriedaReport(int tID, int yearID)
		{
			m_Form.m_DataProp.FillReportTable("Trieda", false);
			return m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(tID, yearID);
		}

		/// <summary>
		/// Sorting by YearID ascending puts the latest year last. For example, rows with YearID 5,
		/// 7, 6 sort to 5, 6, 7, and the row for 7 is returned; no rows gives null.
		/// </summary>
		public MainDataSet.TriedaRow FindTriedaMaxYearID(int tID)
		{			
			m_Form.m_DataProp.FillReportTable("Trieda", false, true);
			System.Data.DataRow[] rows=m_Form.GetDataSet().Trieda.Select("TriedaID="+tID, "YearID");
			if(rows==null || rows.Length==0) 
				return null;

			return (MainDataSet.TriedaRow)rows[rows.Length-1];
		}			

		public MainDataSet.StudentExtraRow FindStudentExtraReport(int StudentID, int YearID, int Kopia)
		{
			// StudentExtra is filled with the same all-years scope that Student currently has, so
			// the two tables cover the same years.
			bool all=m_Form.m_DataProp.JeVyfillovanaTabulkaAllYears("Student");
			m_Form.m_DataProp.FillReportTable("StudentExtra", false, all);
			return m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, YearID, Kopia);
		}

		public MainDataSet.StudentGlobalRow FindStudentGlobalReport(int StudentID, int Kopia)
		{
			m_Form.m_DataProp.FillReportTable("StudentGlobal", false);
			return m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(StudentID, Kopia);
		}

		public System.Data.DataRow FindOkres(int oID)
		{
			m_Form.m_DataProp.FillReportTable("Okres", false);
			return m_Form.GetDataSet().Okres.FindByOkresID(oID);
		}

		public System.Data.DataRow FindPrimackyVysledok(int oID)
		{
			m_Form.m_DataProp.FillReportTable("PrimackyVysledok", false);			
			return m_Form.GetDataSet().PrimackyVysledok.FindByVysledokID(oID);
		}

		public System.Data.DataRow FindPohlavie(int pID)
		{
			m_Form.m_DataProp.FillReportTable("Pohlavie", false);			
			return m_Form.GetDataSet().Pohlavie.FindByPohlavieID(pID);
		}

		public MainDataSet.NarodnostRow FindNarodnost(int nID)
		{
			m_Form.m_DataProp.FillReportTable("Narodnost", false);						
			return m_Form.GetDataSet().Narodnost.FindByNarodnostID(nID);
		}

		public MainDataSet.OdborRow FindOdbor(int nID)
		{
			m_Form.m_DataProp.FillReportTable("Odbor", false);						
			return m_Form.GetDataSet().Odbor.FindByOdborID(nID);
		}

		public MainDataSet.OddelenieRow FindOddelenie(int nID)
		{
			m_Form.m_DataProp.FillReportTable("Oddelenie", false);						
			return m_Form.GetDataSet().Oddelenie.FindByOddelenieID(nID);
		}

		public MainDataSet.KrajRow FindKraj(int nID)
		{
			m_Form.m_DataProp.FillReportTable("Kraj", false);						
			return m_Form.GetDataSet().Kraj.FindByKrajID(nID);
		}

		public MainDataSet.StatRow FindStat(int nID)
		{
			m_Form.m_DataProp.FillReportTable("Stat", false);						
			return m_Form.GetDataSet().Stat.FindByStatID(nID);
		}

		public MainDataSet.PrimacieSkuskyRow FindPrimacieSkusky(int nID)
		{
			m_Form.m_DataProp.FillReportTable("PrimacieSkusky", false);						
			return m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(nID);
		}

		public MainDataSet.FirmaRow FindFirma(int nID)
		{
			m_Form.m_DataProp.FillReportTable("Firma", false);						
			return m_Form.GetDataSet().Firma.FindByFirmaID(nID);
		}

		public MainDataSet.SkolenieRow FindSkolenie(int nID)
		{
			m_Form.m_DataProp.FillReportTable("Skolenie", false);						
			return m_Form.GetDataSet().Skolenie.FindBySkolenieID(nID);
		}

		public MainDataSet.TitulRow FindTitul(int tID)
		{
			m_Form.m_DataProp.FillReportTable("Titul", false);						
			return m_Form.GetDataSet().Titul.FindByTitulID(tID);
		}

		public MainDataSet.UcebnaRow FindUcebna(int uID)
		{
			m_Form.m_DataProp.FillReportTable("Ucebna", false);						
			return m_Form.GetDataSet().Ucebna.FindByUcebnaID(uID);
		}

		public MainDataSet.BudovaRow FindBudova(int bID)
		{
			m_Form.m_DataProp.FillReportTable("Budova", false);						
			return m_Form.GetDataSet().Budova.FindByBudovaID(bID);
		}

		public MainDataSet.ZriadSkolaRow FindZriadSkola(int zsID, int YearID)
		{
			m_Form.m_DataProp.FillReportTable("ZriadSkola", false);						
			return m_Form.GetDataSet().ZriadSkola.FindByYearIDZriadSkolaID(YearID, zsID);
		}

		public System.Data.DataRow FindUcebnicaTyp(int uID)
		{
			m_Form.m_DataProp.FillReportTable("UcebnicaTyp", false);			
			return m_Form.GetDataSet().UcebnicaTyp.FindByUcebnicaTypID(uID);
		}

		public System.Data.DataRow FindCinnost(int uID)
		{
			m_Form.m_DataProp.FillReportTable("Cinnost", false);			
			return m_Form.GetDataSet().Cinnost.FindByCinnostID(uID);
		}

		public MainDataSet.UcitelRow FindUcitel(int uID)
		{
			m_Form.m_DataProp.FillReportTable("Ucitel", false);						
			return m_Form.GetDataSet().Ucitel.FindByUcitelID(uID);
		}

		/// <summary>
		/// FindUcitel loads the table and returns null early for an unknown ID. The view is then
		/// sorted on UcitelID because DataView.Find searches the sort key, and a miss returns -1,
		/// which maps to null.
		/// </summary>
		public System.Data.DataRowView FindUcitelDataRowView(int uID)
		{
			System.Data.DataRow row=m_Form.m_DataManag.FindUcitel(uID);
			if(row==null) return null;
			System.Data.DataView view=new System.Data.DataView(m_Form.m_DataManag.GetDataTable("Ucitel"));
			System.Data.DataRowView viewRow=null;
			view.Sort="UcitelID";
			int i=view.Find(row["UcitelID"]);
			if(i!=-1)
			{
				viewRow=view[i];
			}
			else 
			{
				viewRow=null;
			}
			return viewRow;
		}

		public System.Data.DataRow FindKvalifB(int uID)
		{
			m_Form.m_DataProp.FillReportTable("KvalifB", false);						
			return m_Form.GetDataSet().KvalifB.FindByUcitelID(uID);
		}

		public System.Data.DataRow FindKvalifC(int uID)
		{
			m_Form.m_DataProp.FillReportTable("KvalifC", false);						
			return m_Form.GetDataSet().KvalifC.FindByUcitelID(uID);
		}

		public MainDataSet.InventarTypRow FindInventarTyp(int uID)
		{
			m_Form.m_DataProp.FillReportTable("InventarTyp", false);						
			return m_Form.GetDataSet().InventarTyp.FindByInventarTypID(uID);
		}

		public MainDataSet.KniznicaTypRow FindKniznicaTyp(int uID)
		{
			m_Form.m_DataProp.FillReportTable("KniznicaTyp", false);						
			return m_Form.GetDataSet().KniznicaTyp.FindByKniznicaTypID(uID);
		}

		public MainDataSet.ZamestnanecTypRow FindZamestnanecTyp(int uID)
		{
			m_Form.m_DataProp.FillReportTable("ZamestnanecTyp", false);						
			return m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(uID);
		}

		public MainDataSet.PredmetRow FindPredmet(int pID)
		{
			m_Form.m_DataProp.FillReportTable("Predmet", false);						
			return m_Form.GetDataSet().Predmet.FindByPredmetID(pID);
		}

		public MainDataSet.PlanVzdelavaciRow FindPlanVzdelavaci(int pID)
		{
			m_Form.m_DataProp.FillReportTable("PlanVzdelavaci", false);						
			return m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(pID);
		}

		public MainDataSet.PlanPredmetRow FindPlanPredmet(int pID)
		{
			m_Form.m_DataProp.FillReportTable("PlanPredmet", false);						
			return m_Form.GetDataSet().PlanPredmet.FindByPlanPredmetID(pID);
		}



		/// <summary>
		/// Keeps a single-entry cache keyed by StudentID and Kopia. A repeated call with the same
		/// pair returns the stored row, even a stored null, without reloading or querying again.
		/// Only exactly one matching row counts as found, so zero or several matches give null.
		/// </summary>
		public System.Data.DataRow FindRokyStudenta(int StudentID, int Kopia)
		{
			// For example, StudentID 12 and Kopia 0 produce the key "12#0".
			string key=StudentID+"#"+Kopia;
			if(propCacheRokyStudentaKey==key)
			{
				return propCacheRokyStudentaRow;
			}
			m_Form.m_DataProp.FillReportTable("RokyStudenta", false, true);
			System.Data.DataTable dataTable=m_Form.GetDataSet().Tables["RokyStudenta"];
			System.Data.DataRow[] rows=dataTable.Select("StudentID="+StudentID+" and Kopia="+Kopia);
			System.Data.DataRow resultRow=null;
			if(rows!=null && rows.Length==1)
			{
				resultRow=rows[0];
			}
			propCacheRokyStudentaKey=key;
			propCacheRokyStudentaRow=resultRow;
			return resultRow;
		}

		public System.Data.DataRow FindZnamkyUdalost(int uID)
		{
			m_Form.m_DataProp.FillReportTable("ZnamkyUdalost", false);						
			return m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(uID);
		}

		public MainDataSet.SkolyRow FindSkola(int sID)
		{
			m_Form.m_DataProp.FillReportTable("Skoly", false);						
			return m_Form.GetDataSet().Skoly.FindBySKOLAID(sID);
		}

		public MainDataSet.KomisiaRow FindKomisia(int pID)
		{
			m_Form.m_DataProp.FillReportTable("Komisia", false);						
			return m_Form.GetDataSet().Komisia.FindByKomisiaID(pID);
		}

		public MainDataSet.KomisiaZaverAbsolRow FindKomisiaZaverAbsol(int pID)
		{
			m_Form.m_DataProp.FillReportTable("KomisiaZaverAbsol", false);						
			return m_Form.GetDataSet().KomisiaZaverAbsol.FindByKomisiaID(pID);
		}

		public System.Data.DataRow FindVysvedcenie(int sID, int yearID, int Kopia)
		{
			m_Form.m_DataProp.FillReportTable("Vysvedcenie", false);
			return m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sID, yearID, Kopia);
		}

		/// <summary>
		/// Returns null for a missing row or a half-year other than 1 or 2. It scans 24 compulsory
		/// slots, then 6 compulsory-elective slots and, only if ajNepovinne is set, 4 elective
		/// slots. Each slot pairs a subject ID column with a grade column for polrok.
		/// </summary>
		public Hashtable ZnamkyZVysvedcenia(MainDataSet.VysvedcenieRow rVysved, int polrok, bool ajNepovinne)
		{
			if(rVysved==null || (polrok!=1 && polrok!=2)) return null;
      
			int znamka=0;
			int predID=0;
			string pomStr;
			string colName=null;
      
			Hashtable znamkyZVysv=new Hashtable();

			// normalne
			for(int i=1; i<=24; i++)
			{
				// A slot is skipped when the subject is null, when PocitatPredmetDoProspechu
				// rejects it, or when the mark is "-", "+", "n" or one NemaVplyvNaPriemer reports.
				// A failed cast, a missing column or an int.Parse failure is caught and skips the
				// slot in the same way.
				try 
				{			
					if(rVysved["PredmetID"+i]==System.DBNull.Value) continue;		
					predID=(int)rVysved["PredmetID"+i];					
					colName="p_Znamka"+i+"_"+polrok;					
					pomStr=rVysved[colName].ToString();

					if(!PocitatPredmetDoProspechu(predID)) continue;
					if(pomStr=="-" || pomStr=="+") continue;

					if(pomStr=="n") continue;					
					if(DataFormat.NemaVplyvNaPriemer(pomStr)) continue;
					
					znamka=int.Parse(pomStr);					
				}
				catch {continue;}			

				// ak sa dostaneme sem, znamka sa dala korektne precitat
				if(!znamkyZVysv.ContainsKey(predID))
				{
					// The first grade seen for a subject wins. If PredmetID3 is 7 with "2" and
					// PVolitID1 is also 7 with "3", the map keeps 7 -> 2.
					znamkyZVysv.Add(predID, znamka);
				}
			}			

			// vol.povinne
			for(int i=1; i<=6; i++)
			{
				try 
				{					
					if(rVysved["PVolitID"+i]==System.DBNull.Value) continue;
					predID=(int)rVysved["PVolitID"+i];
					if(!PocitatPredmetDoProspechu(predID)) continue;
					colName="p_PVZnamka"+i+"_"+polrok;
					pomStr=rVysved[colName].ToString();
					
					// ak predmet nema znamku, netreba ho pocitat do prieruckyu
					if(pomStr=="-" || pomStr=="+") continue;
					if(pomStr=="n") continue;					

					if(DataFormat.NemaVplyvNaPriemer(pomStr)) continue;
					
					znamka=int.Parse(pomStr);					
				}
				catch {continue;}			

				// ak sa dostaneme sem, znamka sa dala korektne precitat
				if(!znamkyZVysv.ContainsKey(predID))
				{
					znamkyZVysv.Add(predID, znamka);
				}

			}			

			// nepovinne
			if(ajNepovinne) 
			{
				for(int i=1; i<=4; i++)
				{
					try {
						if(rVysved["VolitID"+i]==System.DBNull.Value) continue;
						predID=(int)rVysved["VolitID"+i];
						if(!PocitatPredmetDoProspechu(predID)) continue;
						colName="p_VZnamka"+i+"_"+polrok;
						pomStr=rVysved[colName].ToString();

						// ak predmet nema znamku, netreba ho pocitat do prieruckyu
						if(pomStr=="-" || pomStr=="+") continue;
						if(pomStr=="n") continue;					

						if(DataFormat.NemaVplyvNaPriemer(pomStr)) continue;
					
						znamka=int.Parse(pomStr);					

					} catch {continue;}
					
					// ak sa dostaneme sem, znamka sa dala korektne precitat
					if(!znamkyZVysv.ContainsKey(predID))
					{
						znamkyZVysv.Add(predID, znamka);
					}
				}
			}
			return znamkyZVysv;
		}


		/// <summary>
		/// Returns false, with all outputs 0, for a null row or an invalid half-year; otherwise it
		/// reports sum, count and highest grade. True can come with pocet 0, so callers must check
		/// it before dividing. For grades 1, 2 and 4 the results are sucet 7, pocet 3 and maximum
		/// 4.
		/// </summary>
		public bool PriemerNaVysvedceni(MainDataSet.VysvedcenieRow rVysved, int polrok, bool ajNepovinne, out int sucet, out int pocet, out int maximum)
		{
			sucet=0;
			pocet=0;
			maximum=0;

			if(rVysved==null) 
			{
				return false;
			}						
			
			Hashtable znamky=ZnamkyZVysvedcenia(rVysved, polrok, ajNepovinne);
			if(znamky==null) 
			{				
				return false;
			}

			foreach (int znamka in znamky.Values)
			{
				sucet += znamka;
				pocet ++;				
				if(znamka>maximum)
				{
					maximum=znamka;
				}
			}			

			return true;
		}	

		/// <summary>
		/// Student and StudentExtra are looked up for m_CurrentYear, not for the report card's own
		/// YearID. studRow is dereferenced without a null check, so a Student row for that year and
		/// Kopia must exist. Grades counted normally feed the average and maximum, while verbal
		/// grades only feed maximumSloz.
		/// </summary>
		public void RecalcVysvedcenie(System.Data.DataRow rVysved, VysvedcenieFullRow vfr,
			int polrok, int nTypProspechu, TriedaPredmet m_TrPr)
		{								
			//aktualizacia prospech a priemer na ziakovi v tab VYSVEDCENIE
			int StudentID = (int)rVysved["StudentID"];
			int Kopia = (int)rVysved["Kopia"];

			MainDataSet.StudentRow studRow =
				m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);

			// hlPred comes from StudentExtra p_hlavny_predmet and decides which subject's grade is
			// copied into spravanie.
			int hlPred=0;
			string spravanie="";
						
			MainDataSet.StudentExtraRow stexRow =
				m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);
			if(stexRow!=null) 
			{
				if(!stexRow.Isp_hlavny_predmetNull()) 
				{
					hlPred=stexRow.p_hlavny_predmet;
				}
			}
			
			int rocnik=0;
			if(
				(!studRow.Isp_rocnikNull()) &&
				(studRow.p_rocnik!=0)
				)
			{
				rocnik=studRow.p_rocnik;
			}	

			int cislo_zus=0;
			if(!studRow.Isp_zus_stupenNull() )
			{
				cislo_zus=studRow.p_zus_stupen;
			}

			double celkSucet=0;
			int celkPocet=0;
			int maximum=0;
			int maximumSloz=0;
			bool znamkaPomlcka=false;
			bool znamkaA=false;
			bool znamkaN=false;
			
			// Up to 50 compulsory slots are read from vfr; a slot whose subject ID is DBNull is
			// skipped.
			for(int i=1; i<=50; i++)
			{
				bool slozene=false;
				int znamka=0, predmetID=0;
				try
				{
					object objPredmetID=vfr.GetPredmetID(xTrPr.PredmetTyp.TypPovinny, i);
					if(objPredmetID==System.DBNull.Value) continue;
					predmetID=(int)objPredmetID;
					
					object objZnamka=vfr.GetZnamka(xTrPr.PredmetTyp.TypPovinny, i, polrok);
					string strZnamka=(objZnamka==null ? "" : objZnamka.ToString());

					
					// With hlPred 0 the grade of slot 1 is used. Otherwise any slot whose subject
					// equals a positive hlPred, or Const.PREDMET_HLAVNY_ID, sets spravanie, and
					// the later slot overrides the earlier one. This runs before
					// PocitatPredmetDoProspechu, so an excluded subject can still supply it.
					if(hlPred==0)
					{
						if(i==1)
						{
							spravanie=strZnamka;
						}
					} 
					else if(hlPred>0 && predmetID==hlPred)
					{
						spravanie=strZnamka;
					} 
					else if(predmetID==Const.PREDMET_HLAVNY_ID)
					{
						spravanie=strZnamka;
					}

					if(!PocitatPredmetDoProspechu(predmetID)) continue;

					// A "-" sets znamkaPomlcka. The one exception is prospech type 1, where a
					// subject whose trimmed lowercase name is "telesná výchova" is ignored
					// entirely.
					if(strZnamka=="-")
					{
						if(nTypProspechu==1) //pri spravani sa nepocita "-" ako neklasifikovany
						{
							MainDataSet.PredmetRow predmetRow=m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
							if(predmetRow!=null && !predmetRow.Isp_menoNull() &&
								predmetRow.p_meno.Trim().ToLower()=="telesná výchova") continue;
						}

						znamkaPomlcka=true;
						continue;
					}
					if(strZnamka=="n")
					{
						znamkaN=true;
						continue;
					}
					if(strZnamka=="a")
					{
						znamkaA=true;
						continue;
					}					

					if(DataFormat.NemaVplyvNaPriemer(strZnamka)) continue;

					//konverunej zlozene znamky na zakladne - 1i->1
					if(strZnamka=="i" || strZnamka=="j" || strZnamka=="k" || strZnamka=="l")
					{
						// Maps i, j, k, l to 1 through 4 by offset from 'i'. For "k", '1' + ('k' -
						// 'i') = '1' + 2 = '3'.
						strZnamka=(((char)('1'+strZnamka[0]-'i'))).ToString();
						slozene=true;
					}					

					// Any other non-numeric mark makes int.Parse throw, and the catch drops the
					// slot.
					znamka=int.Parse(strZnamka);
				}
				catch {continue;}

				// "Len slovne"
				if(nTypProspechu==JeStudentMaturant.TYP_ZOVS || nTypProspechu == JeStudentMaturant.TYP_STRUCNY_VYPIS) //14 alebo 12
				{
					// treba nastavit zlozene=true
					slozene=true;
				} 
					// Prospech ziakov s USU v SR
				else if(nTypProspechu==JeStudentMaturant.TYP_USU_SR || nTypProspechu==JeStudentMaturant.TYP_USU_SR_PRVY_SLOVNE) // 16 alebo 17
				{
					if((m_TrPr != null) && !slozene)
					{
						xTrPr triedaPredmetRow = m_TrPr.FindPredmet(predmetID, xTrPr.PredmetTyp.TypPovinny);
						if(polrok == 1)
						{
							slozene = triedaPredmetRow!=null && triedaPredmetRow.SlovneHodnotenie1;
						}
						else
						{
							if(polrok == 2)
							{
								slozene = triedaPredmetRow!=null && triedaPredmetRow.SlovneHodnotenie2;
							}
						}
					}
				}//if "Len slovne" etc

				//a to iste je potrebne urobit aj pre VOLITELNE a VOLITELNE POVINNE predmety
				if(slozene)
				{
					// Verbal grades only raise maximumSloz; all other grades add to the sum, the
					// count and the maximum.
					maximumSloz=System.Math.Max(maximumSloz, znamka);	
				}
				else
				{
					celkSucet+=znamka;
					celkPocet++;
					if(znamka>maximum)
					{
						maximum=znamka;
					}
				}
			}//for trough povinne predmety

			//loop pre Volitelne Povinne a Volitelne predmety
			for(int i=1; i<=50; i++)
			{
				bool slozene=false;
				int znamka=0, predmetID=0;
				try
				{
					object objPredmetID=vfr.GetPredmetID(xTrPr.PredmetTyp.TypVolitelny, i);
					if(objPredmetID==System.DBNull.Value) continue;
					predmetID=(int)objPredmetID;
					if(!PocitatPredmetDoProspechu(predmetID)) continue;
					
					string strZnamka=vfr.GetZnamka(xTrPr.PredmetTyp.TypVolitelny, i, polrok).ToString();
					if(strZnamka=="-")
					{
						znamkaPomlcka=true;
						continue;
					}
					if(strZnamka=="n")
					{
						znamkaN=true;
						continue;
					}
					if(strZnamka=="a")
					{
						znamkaA=true;
						continue;
					}					

					if(DataFormat.NemaVplyvNaPriemer(strZnamka)) continue;

					//konverunej zlozene znamky na zakladne - 1i->1
					if(strZnamka=="i" || strZnamka=="j" || strZnamka=="k" || strZnamka=="l")
					{
						strZnamka=(((char)('1'+strZnamka[0]-'i'))).ToString();
						slozene=true;
					}					

					znamka=int.Parse(strZnamka);
				}
				catch {continue;}

				if(nTypProspechu==JeStudentMaturant.TYP_ZOVS || nTypProspechu == JeStudentMaturant.TYP_STRUCNY_VYPIS)
				{
					slozene=true;
				} 
				else if(nTypProspechu==JeStudentMaturant.TYP_USU_SR || nTypProspechu==JeStudentMaturant.TYP_USU_SR_PRVY_SLOVNE)
				{
					if((m_TrPr != null) && !slozene)
					{
						xTrPr triedaPredmetRow = m_TrPr.FindPredmet(predmetID, xTrPr.PredmetTyp.TypVolitelny);
						if(polrok == 1)
						{
							slozene = triedaPredmetRow!=null && triedaPredmetRow.SlovneHodnotenie1;
						}
						else
						{
							if(polrok == 2)
							{
								slozene = triedaPredmetRow!=null && triedaPredmetRow.SlovneHodnotenie2;
							}
						}
					}
				}//if "Len slovne" etc
				
				if(slozene)
				{
					maximumSloz=System.Math.Max(maximumSloz, znamka);	
				}
				else
				{
					celkSucet+=znamka;
					celkPocet++;
					if(znamka>maximum)
					{
						maximum=znamka;
					}
				}
			}//for trough volitelne predmety

			//koniec loopu pre Volitelne Povinne a Volitelne predmety
		
			if(celkPocet!=0 || maximumSloz>0 || znamkaN || znamkaA)
			{			
				double priemer=0;
				if(celkPocet!=0)
				{
					priemer=(double)celkSucet/celkPocet;
					rVysved["p_priemer_"+polrok]=MainTools.Tools.DoubleToStr(priemer, 3);
				}
				else
				{
					rVysved["p_priemer_"+polrok]=System.DBNull.Value;
				}

				//aktualizuje prospech na VYSVEDCENIE

				//Zistime pohlavie ziaka
				try {
					// A null gender defaults to 1. Both behaviour values go through StrToInt with
					// -1 as the fallback, and "e" is passed as its own flag.
					int p_pohlavie = studRow.Isp_pohlavieNull() ? 1 : (int)studRow["p_pohlavie"];
									
					//Zistime znamku zo spravania
					double p_priemer=priemer;
					string p_spravanie="";
	
					p_spravanie = rVysved["p_spravanie_"+polrok].ToString();

					int p_int_spravanie = MainTools.Tools.StrToInt (p_spravanie, -1);

					bool spravanie_e = p_spravanie=="e";
					int spravanieInt = MainTools.Tools.StrToInt (spravanie, -1);
					string prospech = m_Form.m_DataFormat.GetProspechString(
						p_pohlavie, 
						p_priemer, 
						maximum, 
						p_int_spravanie,
						spravanieInt,
						nTypProspechu, 
						znamkaPomlcka, 
						znamkaA, 
						znamkaN, 
						maximumSloz, rocnik, cislo_zus, spravanie_e);

					// An empty result string and any exception in this block both leave
					// p_prospech_N as DBNull.
					if(prospech=="")
					{
						rVysved["p_prospech_"+polrok]=System.DBNull.Value;
					}
					else
					{
						rVysved["p_prospech_"+polrok]=prospech;
					}
				} 
				catch   {
					rVysved["p_prospech_"+polrok]=System.DBNull.Value;
				}
			}
			else
			{
				// With nothing to report, both fields are cleared. If the gender is known,
				// GetProspechString is still called with fixed values of 1 and the pomlcka flag
				// true. A failure in that call is swallowed, which leaves DBNull.
				rVysved["p_priemer_"+polrok]=System.DBNull.Value;
				rVysved["p_prospech_"+polrok]=System.DBNull.Value;
				try {
					if (!studRow.Isp_pohlavieNull() ) {
						int p_pohlavie = (int)studRow["p_pohlavie"];
						rVysved["p_prospech_"+polrok] = m_Form.m_DataFormat.GetProspechString(
							p_pohlavie, 1, 1, 1, 1, nTypProspechu, 
							true, znamkaA,
							znamkaN,
							1, rocnik, cislo_zus, false);
					}
				} 
				catch {}
			}
		}

		/// <summary>
		/// Returns true only when PredmetID is exactly -1. A null row, a missing column or a
		/// non-int value leaves predmetID at 0, which gives false.
		/// </summary>
		public bool IsPredmetRowSpravanie(System.Data.DataRowView row)
		{
			int predmetID=0;
			try
			{
				if(row==null) return false;
				predmetID=(int)row["PredmetID"];	
			} 
			catch{}

			if(predmetID==-1)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The row is only added in memory unless updateImmediately is set; otherwise it is saved
		/// later, for example by Update("Vysvedcenie") in UpdateAllStudentDatas.
		/// </summary>
		public void AddStudentVysvedcenieRow(int StudentID, int YearID, int Kopia, bool updateImmediately)
		{
			MainDataSet.VysvedcenieRow row = m_Form.GetDataSet().Vysvedcenie.NewVysvedcenieRow();
			row.StudentID=StudentID;
			row.YearID=YearID;
			row.Kopia = Kopia;
			m_Form.GetDataSet().Vysvedcenie.AddVysvedcenieRow(row);
			if(updateImmediately)
			{
				m_Form.m_DataManag.UpdateDataRowSimple(row, "Vysvedcenie");
			}
		}

		/// <summary>
		/// Creates the report-card row and a Maturita row with Opakovanie 0, and both obey the same
		/// updateImmediately rule.
		/// </summary>
		public void AddAllStudentDatas(int StudentID, int YearID, int Kopia, bool updateImmediately)
		{
			AddStudentVysvedcenieRow(StudentID, YearID, Kopia, updateImmediately);
			
			//add new maturita row
			MainDataSet.MaturitaRow row = m_Form.GetDataSet().Maturita.NewMaturitaRow();
			row.StudentID = StudentID;
			row.Opakovanie = 0;
			m_Form.GetDataSet().Maturita.Rows.Add(row);
			if(updateImmediately)
			{
				m_Form.m_DataManag.UpdateDataRowSimple(row, "Maturita");
			}
		}

		
		public bool UpdateAllStudentDatas()
		{
			bool vyssie = Update("Vysvedcenie");
			bool maturita = Update("Maturita");
			bool primacky = Update("Primacky");

			// The non-short-circuit & is harmless here because all three Update calls have already
			// run before the results are combined.
			return vyssie & maturita & primacky;

		}

		public bool UpdateZnamky()
		{
			bool znamky = Update("Znamky");
			bool znamkyExtra = Update("ZnamkyExtra");
				
			return znamky && znamkyExtra;			
		}

		/// <summary>
		/// Months 1–6 belong to the previous school year and months 9–12 to the current one. For
		/// July and August the switch date from GetDatumPrepnutAktualnyRok decides. For example,
		/// month 3 of year N gives N-1, and month 10 gives N.
		/// </summary>
		public int RecalcSchoolYearSkola()
		{
			DateTime now=DateTime.Now;
			if(now.Month<7)
			{
				return now.Year-1;
			}

			if(now.Month>=9)
			{
				return now.Year;
			}
	
			DateTime datPrepnut=DataFormat.
				GetDatumPrepnutAktualnyRok(m_Form, now.Year);

			if(now.CompareTo(datPrepnut)<0)
			{
				return now.Year-1;
			} 
			else
			{
				return now.Year;
			}
		}

		/// <summary>
		/// Any month before September counts as the previous school year, with no configurable
		/// switch date.
		/// </summary>
		public int RecalcSchoolYearZriadovatel()
		{
			DateTime now=DateTime.Now;
			if(now.Month<9)
			{
				return now.Year-1;
			}
			return now.Year;
		}

		/// <summary>
		/// A school type of "8" uses the fixed September rule, and every other type uses the school
		/// rule with its switch date.
		/// </summary>
		public int RecalcSchoolYear()
		{
			if(GetSchoolType()=="8")
            {
				return RecalcSchoolYearZriadovatel();
			}
			else
			{
				return RecalcSchoolYearSkola();
			}
		}
	}
}

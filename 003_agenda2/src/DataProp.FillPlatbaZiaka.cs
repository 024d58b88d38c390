/*
 * Builds derived report tables in the form's data set from its pupil, class, payment and club
 * tables. The tables are per-group pupil counts by level and sex, per-pupil payment or club rows
 * (one row per item, or one per month), one row per school year a pupil attended, and those years
 * pivoted into one row per pupil. Each Fill method reuses an existing table of its name by
 * clearing its rows, or else creates it with its columns and keys, and adds a new table to the
 * data set only after filling it. Source tables are requested through FillReportTable before they
 * are read. When bMainTable is set, rows are also limited to the main window selection by
 * IgnorujNeselektnutyRiadok.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace agenda2
{
	/// <summary>
	/// Kontajner, ktory drzi aktualnu selekciu v hlavnom okne.
	/// </summary>
	public partial class DataProp
	{
		/// <summary>
		/// Counts current-year pupils per OdborID/TriedaID group, per level and sex, and returns
		/// true on every path. Column names come from ZUS_stlpce_polia: each header X gives
		/// pocet_X_ch and pocet_X_d. The list must therefore hold every level name produced below
		/// and "spolu", because the level and total counters are written without a Contains check.
		/// </summary>
		public bool FillPrehladPoctuZiakov(bool bMainTable)
		{
			string tableName = "PrehladPoctuZiakov";
			DataTable dt = null;
			// A reused table keeps the columns from the call that created it, so a changed
			// ZUS_stlpce_polia takes effect only when the table is created again.
			if (m_Form.GetDataSet().Tables.Contains(tableName))
			{
				dt = m_Form.GetDataSet().Tables[tableName];
				dt.Rows.Clear();
			}
			else
			{
				dt = new DataTable(tableName);
				dt.Columns.Add("OdborID", typeof(int));
				dt.Columns.Add("TriedaID", typeof(int));
				foreach(string header in m_Form.m_DataDef.ZUS_stlpce_polia)
				{
					dt.Columns.Add("pocet_" + header + "_ch", typeof(int));
					dt.Columns.Add("pocet_" + header + "_d", typeof(int));
				}
			}

			// Loads the source tables that are read below.
			FillReportTable("Student", false);
			FillReportTable("StudentExtra", false);
			FillReportTable("StudentGlobal", false);
			FillReportTable("Trieda", false);

			// Maps each group key to its row, so each OdborID/TriedaID pair gets exactly one
			// counting row.
			Hashtable ht = new Hashtable();
			string schooltype = m_Form.m_DataManag.GetSchoolType();
			foreach(MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
			{
				if (sr.YearID != m_Form.m_CurrentYear)
					continue;
				if (bMainTable)
					if (IgnorujNeselektnutyRiadok(sr))
						continue;
				// Departed pupils are dropped as decided by FiltrujOdidenehoZiaka with the
				// ZAPOCITAVAT setting.
				if (m_Form.FiltrujOdidenehoZiaka(sr,null,PrerusenieParameter.ZAPOCITAVAT))
					continue;
				
				// A pupil with no sex recorded is counted in the "ch" columns.
				bool bD = !sr.Isp_pohlavieNull() && sr.p_pohlavie == (int)PohlavieEnum.Female;

				int OdborID = sr.IsOdborIDNull() ? 0 : sr.OdborID;
				int TriedaID = sr.IsTriedaIDNull() ? 0 : sr.TriedaID;
				int Rocnik = sr.Isp_rocnikNull() ? 0 : sr.p_rocnik;
				// The class row fills in OdborID and grade only when the pupil's own value is
				// missing or zero.
				MainDataSet.TriedaRow tr = (TriedaID == 0) ? null : 
					m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(TriedaID,sr.YearID);
				if (tr != null)
				{
					if (OdborID == 0 && !tr.IsOdborIDNull())
						OdborID = tr.OdborID;
					if (Rocnik == 0 && !tr.Isp_rocnikNull())
						Rocnik = tr.p_rocnik;
				}

				// A nonzero p_zus_stupen on the pupil wins. Otherwise school type "1" gives level
				// 2 from grade 5 up and level 1 below, and every other school type gives level 1.
				// For example, type "1" with no level and grade 6 gives 2.
				int iZUS_stupen = 0;
				if (!sr.Isp_zus_stupenNull() && sr.p_zus_stupen != 0)
					iZUS_stupen = sr.p_zus_stupen;
				else if (schooltype == "1")
				{
					iZUS_stupen = 1;
					if (Rocnik >= 5)
						iZUS_stupen = 2;
				}
				else
					iZUS_stupen = 1;


				// Zero parts are left empty, so Odbor 3 with no class gives "3#", and that group's
				// TriedaID column stays DBNull.
				string sKey = (OdborID != 0 ? OdborID.ToString() : "") + "#" + 
					(TriedaID != 0 ? TriedaID.ToString() : "");
				DataRow dr = (DataRow)ht[sKey];
				if (dr == null)
				{
					dr = dt.NewRow();
					if (OdborID != 0)
						dr["OdborID"] = OdborID;
					if (TriedaID != 0)
						dr["TriedaID"] = TriedaID;
					dt.Rows.Add(dr);
					ht.Add(sKey,dr);
				}
				// Level values the switch does not list are counted under "iny".
				string stupen = "iny";
				switch ((ZUS_Stupen_ZS)iZUS_stupen)
				{
					case ZUS_Stupen_ZS.I:
					case ZUS_Stupen_ZS.III1:
					case ZUS_Stupen_ZS.IV1:
					case ZUS_Stupen_ZS.NS1:
					case ZUS_Stupen_ZS.U1:
					case ZUS_Stupen_ZS.UV1:
						stupen = "i";
						break;
					case ZUS_Stupen_ZS.II:
					case ZUS_Stupen_ZS.IV2:
						stupen = "ii";
						break;
					case ZUS_Stupen_ZS.PS:
						stupen = "ps";
						break;
					case ZUS_Stupen_ZS.PS2:
						stupen = "ps2";
						break;
					case ZUS_Stupen_ZS.SPD:
						stupen = "spd";
						break;
					case ZUS_Stupen_ZS.SKR:
						stupen = "skr";
						break;
				}
				string sPom = "_" + (bD ? "d" : "ch");

				//pocet i.stupen
				string csName = "pocet_" + stupen + sPom;
				if (stupen == "i" || stupen == "ii")
				{
					string csName2 = "pocet_" + stupen + "_" + Rocnik + sPom;
					if (dt.Columns.Contains(csName2))
					{
						// DBNull marks a counter not yet hit, so the first hit stores 1 instead of
						// adding to it.
						if (dr[csName2] == DBNull.Value)
							dr[csName2] = 1;
						else
							dr[csName2] = (int)dr[csName2] + 1;
					}
				}
				//spolu
				if (dr[csName] == DBNull.Value)
					dr[csName] = 1;
				else
					dr[csName] = (int)dr[csName] + 1;
				csName = "pocet_spolu" + sPom;
				if (dr[csName] == DBNull.Value)
					dr[csName] = 1;
				else
					dr[csName] = (int)dr[csName] + 1;
			}

			if (!m_Form.GetDataSet().Tables.Contains(tableName))
				m_Form.GetDataSet().Tables.Add(dt);

			return true;
		}

		/// <summary>
		/// Returns true when a pupil row should be left out of a selection-limited report: a null
		/// row, or, unless everything is printed, a row outside the selection of the kind named by
		/// m_SelectedID. When m_PrintTriedaOnly is not -1, the pupil-keyed kinds match by class
		/// instead of by m_SelectedIDs. An m_SelectedID value not listed keeps every row.
		/// </summary>
		public bool IgnorujNeselektnutyRiadok(MainDataSet.StudentRow sr)
		{
			if (sr == null)
				return true;

			if (!m_bPrintAll)
			{
				switch (m_SelectedID)
				{
					case "StudentID":
						if (m_PrintTriedaOnly == -1)
						{
							if (!m_SelectedIDs.Contains(sr.StudentID))
								return true;
						}
						else
						{
							if (sr.IsTriedaIDNull() || sr.TriedaID != m_PrintTriedaOnly)
								return true;
						}
						break;
					// Selected keys pair the pupil with the copy, for example "12#0".
					case "StudentID#Kopia":
						if (m_PrintTriedaOnly == -1)
						{
							if (!m_SelectedIDs.Contains(sr.StudentID + "#" + sr.Kopia))
								return true;
						}
						else
						{
							if (sr.IsTriedaIDNull() || sr.TriedaID != m_PrintTriedaOnly)
								return true;
						}
						break;
					// Any selected key that begins with the pupil ID followed by "#" selects the
					// pupil. The "#" keeps pupil 12 from matching keys of pupil 120.
					case "StudentID#PredmetID#polrok":
						if (m_PrintTriedaOnly == -1)
						{
							bool najdeny = false;
							foreach(string key in m_SelectedIDs)
								if (key.StartsWith(sr.StudentID + "#"))
								{
									najdeny = true;
									break;
								}
							if (!najdeny)
								return true;
						}
						else
						{
							if (sr.IsTriedaIDNull() || sr.TriedaID != m_PrintTriedaOnly)
								return true;
						}
						break;
					case "TriedaID":
						if (sr.IsTriedaIDNull() || !m_SelectedIDs.Contains(sr.TriedaID))
							return true;
						break;
					// The school comes from the StudentExtra row with the same pupil, year and
					// copy, and a pupil without one is dropped.
					case "SkolaID":
						MainDataSet.StudentExtraRow ser = 
							m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID,sr.YearID,sr.Kopia);
						if (ser == null || ser.IsSkolaIDNull() || !m_SelectedIDs.Contains(ser.SkolaID))
							return true;
						break;
				}
			}

			return false;
		}

		/// <summary>
		/// Builds the duplicate-check key for membership rows from pupil, copy, year and KruzokID,
		/// so rows with equal values give equal keys.
		/// </summary>
		private string GetKsrIndex(MainDataSet.KruzokStudentRow ksr)
		{	
			return ksr.StudentID + "#" + ksr.Kopia + "#" + ksr.YearID + "#" + ksr.KruzokID + "#" + ksr.Kopia;
		}

		/// <summary>
		/// Fills PlatbaZiaka, with "Kruzok" appended when platba is false and "Mesiac" when
		/// roznasobitMesiace is set. Payment mode takes items assigned to the pupil and to the
		/// pupil's class; club mode takes every club membership. Month mode writes one row per
		/// month with an amount of zero or more. Otherwise each item gets one row with twelve month
		/// columns, a paid-until date and the amounts still due.
		/// </summary>
		public void FillPlatbaZiaka(bool bMainTable, bool roznasobitMesiace, bool platba)
		{
			string tableName = "PlatbaZiaka";
			if (!platba)
				tableName += "Kruzok";
			if (roznasobitMesiace)
				tableName += "Mesiac";
			DataTable dt = null;
			if (m_Form.GetDataSet().Tables.Contains(tableName))
			{
				dt = m_Form.GetDataSet().Tables[tableName];
				dt.Rows.Clear();
			}
			else
			{
				dt = new DataTable(tableName);
				DataColumn dcStudentID = dt.Columns.Add("StudentID",typeof(int));
				DataColumn dcKopia = dt.Columns.Add("Kopia",typeof(int));
				DataColumn dcYearID = dt.Columns.Add("YearID",typeof(int));
				DataColumn dcPlatbaID = dt.Columns.Add("PlatbaID",typeof(int));
				dt.Columns.Add("Suma",typeof(double));
				if (!roznasobitMesiace)
				{
					for(int i = 1; i <= 12; i++)
						dt.Columns.Add("Mesiac" + i,typeof(double));
					dt.Columns.Add("DoKedyZaplatene",typeof(DateTime));
					dt.Columns.Add("DoplatitDnesSuma",typeof(double));
					dt.Columns.Add("DoplatitDokoncaSuma",typeof(double));
					// The true flag makes this the primary key, so adding a second row for the
					// same pupil, copy, year and item throws.
					dt.Constraints.Add(new UniqueConstraint("StudentPlatba",
						new DataColumn[] { dcStudentID, dcKopia, dcYearID, dcPlatbaID }, true));

				}
				else
				{
					DataColumn dcMesiac = dt.Columns.Add("Mesiac",typeof(int));
					dt.Columns.Add("Datum",typeof(DateTime));
					dt.Columns.Add("Sposob",typeof(int));
					dt.Constraints.Add(new UniqueConstraint("StudentPlatbaMesiac",
						new DataColumn[] { dcStudentID, dcKopia, dcYearID, dcPlatbaID, dcMesiac }, true));
				}
			}

			FillReportTable("Student", false);
			FillReportTable("KruzokStudent", false);
			if (platba)
			{
				FillReportTable("Platba", false);
				FillReportTable("Trieda", false);
			}
			else
				FillReportTable("Kruzok", false);

			ArrayList arrKS = new ArrayList();
			if (platba)
			{
				// Keys of memberships already collected, so an item listed on both the pupil and
				// the class is reported once.
				Hashtable hKSID = new Hashtable();

				foreach(MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
				{
					if (bMainTable && IgnorujNeselektnutyRiadok(sr))
						continue;

					Platby p = new Platby();
					// Items from the pupil's p_platby are loaded first, and the class's non-empty
					// p_platby is added to the same Platby object.
					p.LoadString(sr["p_platby"].ToString(), Platby.PovodcaPlatby.Student);
					if (!sr.IsTriedaIDNull())
					{
						MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID,sr.YearID);
						if (tr != null)
							if (!tr.Isp_platbyNull())
								if (tr.p_platby != "")
									p.LoadString(tr.p_platby, Platby.PovodcaPlatby.Trieda);
					}

					List<int> alPlatby = p.GetPlatbyIDs();
					if (alPlatby != null && alPlatby.Count > 0)
					{
						foreach(int platbaID in alPlatby)
						{
							MainDataSet.PlatbaRow pr = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(platbaID, sr.YearID);
							if (pr == null)
								continue;

							// Payment IDs are matched against KruzokStudent rows whose KruzokID
							// equals the payment ID.
							MainDataSet.KruzokStudentRow[] ksrs = (MainDataSet.KruzokStudentRow[])
								m_Form.GetDataSet().KruzokStudent.Select("KruzokID=" + platbaID +  " AND StudentID=" +
							 sr.StudentID + " AND YearID=" + sr.YearID);
							if (ksrs != null && ksrs.Length > 0)
							{
								foreach(MainDataSet.KruzokStudentRow ksr in ksrs)
								{
									// For items that may be taken several times, only the
									// membership of the same pupil copy is taken.
									if (pr["p_moze_byt_viackrat"] != DBNull.Value && pr.p_moze_byt_viackrat > 0)
									{
										if (sr.Kopia == ksr.Kopia)
											if (!hKSID.ContainsKey(GetKsrIndex(ksr)))
											{
												arrKS.Add(ksr);
												hKSID.Add(GetKsrIndex(ksr),true);
											}
									}
									else
										if (!hKSID.ContainsKey(GetKsrIndex(ksr)))
									{
										arrKS.Add(ksr);
										hKSID.Add(GetKsrIndex(ksr),true);
									}
								}
							}
							else
							{
								// With no stored membership, a detached row is built so the item
								// still gets a report row. Its p_platba of 1 lets it pass the
								// payment filter below.
								MainDataSet.KruzokStudentRow ksr = m_Form.GetDataSet().KruzokStudent.NewKruzokStudentRow();
								ksr.YearID = sr.YearID;
								ksr.StudentID = sr.StudentID;
								ksr.KruzokID = platbaID;
								ksr.Kopia = 0;
								ksr.p_platba = 1;
								if (pr["p_moze_byt_viackrat"] != DBNull.Value && pr.p_moze_byt_viackrat > 0)
									ksr.Kopia = sr.Kopia;
								if (!hKSID.ContainsKey(GetKsrIndex(ksr)))
								{
									arrKS.Add(ksr);
									hKSID.Add(GetKsrIndex(ksr),true);
								}
							}
						}
					}
				}
			}
			else
			{
				foreach(MainDataSet.KruzokStudentRow ksr in m_Form.GetDataSet().KruzokStudent)
				{
					arrKS.Add(ksr);
				}
			}

			// Both modes keep only current-year memberships, with non-zero p_platba for payments
			// and zero for clubs.
			foreach(MainDataSet.KruzokStudentRow ksr in arrKS)
			{
				if (ksr.YearID != m_Form.m_CurrentYear)
					continue;

				if (platba)
				{
					if (ksr.p_platba == 0)
						continue;
				}
				else if (ksr.p_platba != 0)
					continue;
		
				// This pre-check skips unselected pupils only for a plain StudentID selection.
				// Every other case is decided by IgnorujNeselektnutyRiadok below.
				if (m_bPrintAll || !bMainTable || m_PrintTriedaOnly != -1 || 
					!(m_SelectedID == "StudentID") || m_SelectedIDs.Contains(ksr.StudentID))
				{

					MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(ksr.StudentID, ksr.YearID);
					if (sr == null)
						continue;
					if (bMainTable && IgnorujNeselektnutyRiadok(sr))
						continue;

					KruzokPlatbaPoplatky pom = new KruzokPlatbaPoplatky();
					if (platba)
					{
						MainDataSet.PlatbaRow pr = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(ksr.KruzokID,ksr.YearID);
						if (pr == null)
							continue;
						pom.Init(m_Form, pr);
						if (pr["p_moze_byt_viackrat"] != DBNull.Value && pr.p_moze_byt_viackrat > 0)
						{
							MainDataSet.StudentRow srCopy = m_Form.m_DataManag.FindStudentFromIDs(ksr.StudentID,ksr.YearID,ksr.Kopia);
							if (srCopy != null)
								sr = srCopy;
						}
					}
					else
					{
						MainDataSet.KruzokRow kr = m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(ksr.KruzokID,ksr.YearID);
						if (kr == null)
							continue;
						pom.Init(m_Form, kr);
					}

					// Runs twelve times per membership in month mode and once otherwise.
					for(int i = 1; i <= (roznasobitMesiace ? 12 : 1); i++)
					{
						double sum = 0;
						if (roznasobitMesiace)
						{
							// A month whose amount is DBNull or negative produces no row.
							if (ksr["mesiac" + i] == DBNull.Value || (double)ksr["mesiac" + i] < 0)
								continue;
							sum = (double)ksr["mesiac" + i];
						}

						DataRow drPom = dt.NewRow();
						drPom["StudentID"] = ksr.StudentID;
						drPom["Kopia"] = ksr["Kopia"];
						drPom["YearID"] = ksr.YearID;
						drPom["PlatbaID"] = ksr.KruzokID;
						if (!roznasobitMesiace)
						{
							// Suma adds only positive month amounts, so months of 10, -5 and
							// DBNull give 10.
							for(int j = 1; j <= 12; j++)
							{
								drPom["Mesiac" + j] = ksr["mesiac" + j];
								if (ksr["mesiac" + j] != DBNull.Value)
								{
									double dSuma = (double)ksr["mesiac" + j];
									if (dSuma > 0)
										sum += dSuma;
								}
							}
							int iPoMesiaci = 0;
							double suma1 = 0;
							double suma3 = 0;
							pom.CalculateZaplatenePo(false,ksr,out iPoMesiaci,out suma3, out suma1);

							if (iPoMesiaci <= 0)
								drPom["DoKedyZaplatene"] = DBNull.Value;
							else
							{
								// Months 8–12 fall in YearID and months 1–7 in the following
								// calendar year. The result is the last second of that month, so
								// YearID 2020 and month 2 give 2021-02-28 23:59:59.
								DateTime dtSplatnost = new DateTime(ksr.YearID + (iPoMesiaci > 7 ? 0 : 1),iPoMesiaci,1);
								dtSplatnost = dtSplatnost.AddMonths(1);
								dtSplatnost = dtSplatnost.Subtract(new TimeSpan(0,0,1));
								drPom["DoKedyZaplatene"] = dtSplatnost;
							}
							drPom["DoplatitDnesSuma"] = suma1;
							drPom["DoplatitDokoncaSuma"] = suma3;
						}
						else
						{
							drPom["Mesiac"] = i;
							drPom["Datum"] = ksr["datum" + i];
							drPom["Sposob"] = ksr["sposob" + i];
						}
						drPom["Suma"] = sum;
						dt.Rows.Add(drPom);
					}
				}
			}

			if (!m_Form.GetDataSet().Tables.Contains(tableName))
				m_Form.GetDataSet().Tables.Add(dt);
		}

		/// <summary>
		/// Writes one row per school year of each pupil copy, numbered by PoradieRoku. Pupil rows
		/// up to the current year, or only the current year under filterRokTeraz, are sorted by
		/// StudentID, Kopia and YearID and handled as runs per pupil copy. Grades below a start
		/// grade are filled in as synthesized earlier years, and some grade changes discard the
		/// run's earlier rows.
		/// </summary>
		public void FillRokStudenta(bool bMainTable)
		{
			string tableName = "RokStudenta";
			DataTable dt = null;
			if (m_Form.GetDataSet().Tables.Contains(tableName))
			{
				dt = m_Form.GetDataSet().Tables[tableName];
				dt.Rows.Clear();
			}
			else
			{
				dt = new DataTable(tableName);
				DataColumn dcStudentID = dt.Columns.Add("StudentID",typeof(int));
				DataColumn dcKopia = dt.Columns.Add("Kopia",typeof(int));
				DataColumn dcYearID = dt.Columns.Add("YearID",typeof(int));
				DataColumn dcPoradieRoku = dt.Columns.Add("PoradieRoku",typeof(int));
				dt.Columns.Add("Rocnik",typeof(int));
				dcStudentID.AllowDBNull = false;
				dcKopia.AllowDBNull = false;
				dcYearID.AllowDBNull = false;
				dcPoradieRoku.AllowDBNull = false;
				dt.Constraints.Add(new UniqueConstraint("StudentKopiaYear", 
					new DataColumn[] { dcStudentID, dcKopia, dcYearID }, true));
			}

			FillReportTable("Student", false, true);
			FillReportTable("Trieda", false, true);
			bool bTeraz = false;
			if (m_lastReport != null && m_lastReport.Filter == "filterRokTeraz")
				bTeraz = true;
			string filter = "YearID<=" + m_Form.m_CurrentYear;
			if (bTeraz)
				filter = "YearID=" + m_Form.m_CurrentYear;
			MainDataSet.StudentRow[] srs = (MainDataSet.StudentRow[])
				m_Form.GetDataSet().Student.Select(filter,"StudentID,Kopia,YearID");
			int count = 0;
			int oldStudentID = -1;
			int oldKopia = -1;
			int oldRocnik = 0;
			bool bCombleted = false;
			// count holds the last PoradieRoku of the run, oldRocnik the previous grade, and
			// bCombleted whether gap filling was already done. All of them reset when a new pupil
			// copy starts.
			foreach(MainDataSet.StudentRow sr in srs)
			{
				if (bMainTable)
					if (IgnorujNeselektnutyRiadok(sr))
						continue;

				if (sr.StudentID != oldStudentID || sr.Kopia != oldKopia)
				{
					count = 0;
					oldStudentID = sr.StudentID;
					oldKopia = sr.Kopia;
					oldRocnik = 0;
					bCombleted = false;
				}
				MainDataSet.TriedaRow tr = null;
				if (!sr.IsTriedaIDNull())
					tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID,sr.YearID);
				// Years before the first one with a found class row are skipped.
				if (count == 0 && tr == null)
					continue;

				int iRocnik = 0;
				if (!sr.Isp_rocnikNull())
					iRocnik = sr.p_rocnik;
				if (iRocnik == 0 && tr != null)
					iRocnik = (tr.Isp_rocnikNull()) ? 0 : tr.p_rocnik;

				int priocnosc = -1;
				// The report filter sets the start grade priocnosc. filterKatalog1stupen* keeps
				// grades 1–4, plus grade 0 only for the AjNulty variant. filterKatalog2stupen
				// moves eight-year grades 1–4 up by 4 and keeps 5–9. Otherwise eight-year grades 5
				// and up move down by 4. Document "055" takes its start from
				// pref_katalog_zaciatocny_rocnik, where a negative value leaves priocnosc at -1
				// and turns gap filling off.
				if (m_Filter != null && m_Filter.StartsWith("filterKatalog1stupen"))
				{
					if (iRocnik >= 5 || (m_Filter != "filterKatalog1stupenAjNulty" && iRocnik == 0))
						continue;
					priocnosc = 1;
				}
				else if (m_Filter == "filterKatalog2stupen")
				{
					if (tr != null && !tr.Isp_osemrocnaNull() && tr.p_osemrocna != 0 && iRocnik <= 4)
						iRocnik += 4;
					if (iRocnik < 5 || iRocnik > 9)
						continue;
					priocnosc = 5;
				}
				else
				{
					if (tr != null && !tr.Isp_osemrocnaNull() && tr.p_osemrocna != 0 && iRocnik >= 5)
						iRocnik -= 4;
					if (m_lastReport != null && m_lastReport.DokumentID == "055")
					{
						priocnosc = -1; // kvoli nulparotam
						if (DataFormat.pref_katalog_zaciatocny_rocnik < 0)
						{}
						else
						{
							priocnosc = DataFormat.pref_katalog_zaciatocny_rocnik;
							if (iRocnik < priocnosc)
								continue;
						}
					}
					else
						priocnosc = 1;
				}

				// The run restarts when the grade drops, or when a grade of 1 or less repeats in a
				// class with type AGPOK, ADPOK or CPOK. It also restarts when grade 5 repeats or
				// is first reached in an eight-year class, and when grade 5 is first reached for
				// one specific original report file.
				if (iRocnik > 0)
				{
					bool bVypniVsetko = false;
					if (iRocnik < oldRocnik)
						bVypniVsetko = true;
					else if (iRocnik == oldRocnik && tr != null)
					{
						if (!tr.Isp_typprospechNull())
							if (iRocnik <= 1)
								if (tr.p_typprospech == (int)Prospech.AGPOK || tr.p_typprospech == (int)Prospech.ADPOK ||
									tr.p_typprospech == (int)Prospech.CPOK)
								{
									bVypniVsetko = true;
								}
						if (!tr.Isp_osemrocnaNull() && tr.p_osemrocna != 0 && iRocnik == 5)
							bVypniVsetko = true;
					}
					if (tr != null &&  iRocnik == 5 && oldRocnik < 5)
					{ // aj zmiena na 8 rocnu 
						if (!tr.Isp_osemrocnaNull() && tr.p_osemrocna != 0)
							bVypniVsetko = true;
						// m_lastReport is null-checked here, like the other uses.
						if (m_lastReport != null && m_lastReport.OriginalFile == "asc_Sevt_49_231_2_A_309.xml") //specialny pripad
							bVypniVsetko = true;
					}
					if (bVypniVsetko)
					{
						// Because input is sorted, the run's rows sit at the end of the table, so
						// removal stops at the first row of another pupil copy. count resets only
						// if a row was removed.
						while(dt.Rows.Count > 0)
						{
							DataRow drPom = dt.Rows[dt.Rows.Count - 1];
							if ((int)drPom["StudentID"] != sr.StudentID || (int)drPom["Kopia"] != sr.Kopia)
								break;
							dt.Rows.RemoveAt(dt.Rows.Count - 1);
							count = 0;
						}
					}
				}

				DataRow dr = null;
				// For example, a first row of year 2022 at grade 3 with start 1 adds (2020, grade
				// 1, #1) and (2021, grade 2, #2) before (2022, grade 3, #3). Grade 20 and above
				// gets no filled-in years.
				if (!bCombleted && priocnosc >= 0 && iRocnik < 20)
				{
					for(int i = priocnosc; i < iRocnik; i++)
					{
						count++;
						dr = dt.NewRow();
						dr["StudentID"] = sr.StudentID;
						dr["Kopia"] = sr.Kopia;
						dr["YearID"] = sr.YearID - iRocnik + i;
						dr["PoradieRoku"] = count;
						dr["Rocnik"] = i;
						dt.Rows.Add(dr);
					}
					bCombleted = true;
				}

				oldRocnik = iRocnik;

				count++;
				dr = dt.NewRow();
				dr["StudentID"] = sr.StudentID;
				dr["Kopia"] = sr.Kopia;
				dr["YearID"] = sr.YearID;
				dr["PoradieRoku"] = count;
				dr["Rocnik"] = iRocnik;
				dt.Rows.Add(dr);
			}

			if (!m_Form.GetDataSet().Tables.Contains(tableName))
				m_Form.GetDataSet().Tables.Add(dt);
		}

		/// <summary>
		/// Vytvori si tabulku RokyStudenta, ktora v jednom riadku obsahuje vsetky roky, kto
		/// chodil na skolu podla poradia a tiez rocniky, kedy chodil do nich
		/// </summary>
		public void FillRokyStudenta(bool bMainTable)
		{
			// For each current-year pupil copy, reads its RokStudenta rows sorted by year.
			// PoradieRoku 1–6 fills RokYearID1–6, and grade 0–9 fills RocnikYearID0–9, with a
			// later year overwriting an earlier one at the same grade.
			string tableName = "RokyStudenta";
			DataTable dt = null;
			if (m_Form.GetDataSet().Tables.Contains(tableName))
			{
				dt = m_Form.GetDataSet().Tables[tableName];
				dt.Rows.Clear();
			}
			else
			{
				dt = new DataTable(tableName);
				DataColumn dcStudentID = dt.Columns.Add("StudentID",typeof(int));
				DataColumn dcKopia = dt.Columns.Add("Kopia",typeof(int));
				dcStudentID.AllowDBNull = false;
				dcKopia.AllowDBNull = false;
				dt.Constraints.Add(new UniqueConstraint("StudentKopia", 
					new DataColumn[] { dcStudentID, dcKopia }, true));
				for(int r = 1; r <= 6; r++)
					dt.Columns.Add("RokYearID" + r,typeof(int));
				for(int r = 0; r <= 9; r++)
					dt.Columns.Add("RocnikYearID" + r,typeof(int));
			}

			// The RokStudenta table is read below by name from the data set, so it must be present
			// there before the loop.
			FillReportTable("RokStudenta", bMainTable);
			bool bTeraz = false;
			if (m_lastReport != null && m_lastReport.Filter == "filterRokTeraz")
				bTeraz = true;
			MainDataSet.StudentRow[] srs = (MainDataSet.StudentRow[])
				m_Form.GetDataSet().Student.Select("YearID=" + m_Form.m_CurrentYear);
			foreach(MainDataSet.StudentRow sr in srs)
			{
				if (bMainTable)
					if (IgnorujNeselektnutyRiadok(sr))
						continue;

				string filter = "StudentID=" + sr.StudentID + " and Kopia=" + sr.Kopia;
				if (bTeraz)
					filter = filter + " and YearID=" + m_Form.m_CurrentYear;
				DataRow[] drs = m_Form.GetDataSet().Tables["RokStudenta"].Select(filter, "YearID");
				if (drs == null || drs.Length == 0)
					continue;

				DataRow dr = dt.NewRow();
				dr["StudentID"] = sr.StudentID;
				dr["Kopia"] = sr.Kopia;

				foreach(DataRow dr2 in drs)
				{
					int iPoradieRoku = (int)dr2["PoradieRoku"];
					// Under filterRokTeraz only the current year is read, and it always goes into
					// RokYearID1.
					if (bTeraz)
						iPoradieRoku = 1;
					if (iPoradieRoku >= 1 && iPoradieRoku <= 6)
						dr["RokYearID" + iPoradieRoku] = dr2["YearID"];
					if (dr2["Rocnik"] != DBNull.Value)
					{
						int iRocnik = (int)dr2["Rocnik"];
						if (iRocnik >= 0 && iRocnik <= 9)
							dr["RocnikYearID" + iRocnik] = dr2["YearID"];
					}
				}
				dt.Rows.Add(dr);
			}

			if (!m_Form.GetDataSet().Tables.Contains(tableName))
				m_Form.GetDataSet().Tables.Add(dt);
		}
	}
}

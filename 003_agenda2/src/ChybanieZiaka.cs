/*
 * Computes a student's absence totals for the current school year from Dochadzka rows recorded per
 * day, week or month, and formats them as text. ChybanieZiaka queries the form's dataset and picks
 * the coarsest recorded granularity for a period. It fills uncovered days with finer records
 * through recursive GetSpolu calls and can sum across all of a student's subjects, while a static
 * map, when set, limits which students and subjects count. DochadzkaSpolu carries the summed
 * excused, unexcused, practice and late values and combines them by addition or by field-wise
 * maximum. ChybanieStare parses, edits and summarizes an older text format of hours per period.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using MainTools;
using static agenda2.DataDef;

namespace agenda2
{
	public class ChybanieZiaka
	{
		/// <summary>
		/// Supplies the dataset with the Dochadzka, Predmet and Vysvedcenie tables, and
		/// m_CurrentYear, which every query here filters by.
		/// </summary>
		MainForm m_Form;
		private int StudentID;
		private int PredmetID;
		/// <summary>
		/// Subject list for the student, loaded on first need in the all-subjects branch of
		/// GetSpolu and reused by later calls on this instance.
		/// </summary>
		private TriedaPredmet m_tp;
		/// <summary>
		/// Only read in GetSpolu, where a value of 0 or more, together with the half-year type and
		/// PredmetID 0, triggers a Vysvedcenie lookup; -1 leaves that off.
		/// </summary>
		private int Kopia = -1; // vysvedcenie kopia
		/// <summary>
		/// Shared by all instances: maps a student ID to a Hashtable whose keys are subject IDs.
		/// When it is set, GetSpolu returns null for a student with no entry, and the all-subjects
		/// sum skips subjects that are not among the keys.
		/// </summary>
		public static Hashtable m_student2predmet2vyskyt; //from StudentTreeLoader

		public ChybanieZiaka(MainForm aForm, int StudentID, int PredmetID)
		{
			m_Form = aForm;
			this.StudentID = StudentID;
			this.PredmetID = PredmetID;
		}
		public ChybanieZiaka(MainForm aForm, int StudentID, int PredmetID, int Kopia)
		{
			m_Form = aForm;
			this.StudentID = StudentID;
			this.PredmetID = PredmetID;
			this.Kopia = Kopia;
		}
		/// <summary>
		/// Text label for a record of the given type dated datum; rozpisat picks the spelled-out
		/// day format. Half-years split at August: a date in September gives "1. polrok" and one in
		/// March gives "2. polrok". Any other type yields "???".
		/// </summary>
		public static string GetTypDatumSlovom(int typ, DateTime datum, bool rozpisat)
		{
			if (typ == DochadzkaType.Den)
				return DataProp.GetDatumPropertyValue( datum, (rozpisat ? "datum_slovom" : "datum"));
			if (typ == DochadzkaType.Tyzden)
				return "" + (new CBTyzden(datum, false));
			if (typ == DochadzkaType.Mesiac)
				return DataProp.GetDatumPropertyValue(datum, "mesiac_slovom");
			if (typ == DochadzkaType.Pol_Rok) {
				if (datum.Month >= 8) return ("1. polrok");
				else return ("2. polrok");
			}
			return ("???");
		}
		/// <summary>
		/// Builds the summary over all rows of this student, subject and year, sorted by Datum. typ
		/// 0 gives a compact comma-joined line and typ 1 a newline-joined tooltip with words; rows
		/// marked Deleted are skipped.
		/// </summary>
		string GetSumarFormatovany(int typ)
		{
			MainDataSet.DochadzkaDataTable tabdoch = m_Form.GetDataSet().Dochadzka;
			MainDataSet.DochadzkaRow[] rows = (MainDataSet.DochadzkaRow[]) tabdoch.Select("StudentID=" + StudentID + " and PredmetID=" + PredmetID + " and YearID=" +  m_Form.m_CurrentYear, "Datum");
			StringBuilder build = new StringBuilder();
			foreach(MainDataSet.DochadzkaRow r in rows) {
				if (r.RowState != DataRowState.Deleted) {
					if (build.Length > 0) {
						if (typ == 0) build.Append(',');
				    	else if (typ == 1) build.Append("\n");
					}
					build.Append(GetTypDatumSlovom(r.Typ, r.Datum, typ == 1));
					build.Append(":");
					// Zero or null amounts are left out, so a row with nothing filled shows only
					// its label and colon.
					if (!r.IsOsprNull() && r.Ospr != 0) {
						if (typ == 1) build.Append(" ospravedlnené ");
						build.Append(Tools.DoubleToStr(r.Ospr, 1));
					}
					if (!r.IsNeospNull() && r.Neosp != 0) {
						// In compact form the unexcused hours follow in parentheses, e.g.
						// label:3(2).
						if (typ == 0) build.Append('(');
						else if (typ == 1) build.Append(" (neospravedlnené ");
						build.Append(Tools.DoubleToStr(r.Neosp, 1));
						build.Append(')');
					}
				}
			}
			return build.ToString();
		}

		public string GetSumar()
		{
			return GetSumarFormatovany(0);	
		}
		public string GetSumarTooltip()
		{
			return GetSumarFormatovany(1);	
		}

		/// <summary>
		/// Uses the monthly limit and writes no report.
		/// </summary>
		public DochadzkaSpolu GetSpolu(DateTime datumOd, DateTime datumDo)
		{ 
			return GetSpolu(datumOd, datumDo, DochadzkaType.Mesiac, null); 
		}
		public DochadzkaSpolu GetSpoluKorigovanyZaciatok(DateTime datumOd, DateTime datumDo) 
		{
			return GetSpoluKorigovanyZaciatok(datumOd, datumDo, DochadzkaType.Mesiac, null); 
		}
		public DochadzkaSpolu GetSpoluKorigovanyZaciatok(DateTime datumOd, DateTime datumDo, int maximalnyPouzivanyTyp, StringBuilder report) {
			// A period that starts on 1 September, is not on a Monday and spans more than 10 days
			// is moved back to the preceding Monday. Without this, the weekly search in GetSpolu,
			// which starts at the first Monday on or after datumOd, would miss the week containing
			// 1 September: a Wednesday start would skip to the Monday five days later.
			if (maximalnyPouzivanyTyp >= DochadzkaType.Tyzden && datumOd.Month == 9 && datumOd.Day == 1 && datumOd.DayOfWeek != DayOfWeek.Monday) {
				if (datumDo.Subtract(datumOd).TotalDays > 10) {
					for(; datumOd.DayOfWeek != DayOfWeek.Monday; datumOd = datumOd.AddDays(-1));
				}
			}
			return GetSpolu(datumOd, datumDo, maximalnyPouzivanyTyp, report);
		}

		/// <summary>
		/// Sums absences of this student and subject in the current year over [datumOd, datumDo),
		/// using the coarsest recorded granularity allowed by maximalnyPouzivanyTyp: monthly rows
		/// first, then weekly, then daily. Days that coarser rows leave uncovered are filled by
		/// recursive calls or direct daily queries. Each row used is written to report when one is
		/// given. Returns null when nothing nonzero is found.
		/// </summary>
		public DochadzkaSpolu GetSpolu(DateTime datumOd, DateTime datumDo, int maximalnyPouzivanyTyp, StringBuilder report) 
		{
			MainDataSet.DochadzkaRow[] rows = null;
			MainDataSet.VysvedcenieRow vysvRow;
			if (maximalnyPouzivanyTyp == DochadzkaType.Pol_Rok && PredmetID == 0 && Kopia >= 0) {
				vysvRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);
			}
			Hashtable predmet2vyskyt = null;
			if (rows == null) {
				// When the shared map is loaded, a student missing from it gets no totals at all;
				// predmet2vyskyt is kept to filter subjects in the all-subjects branch below.
				if (ChybanieZiaka.m_student2predmet2vyskyt != null) { //vyraz len po predmetoch, kam chodi
					predmet2vyskyt = ((Hashtable) ChybanieZiaka.m_student2predmet2vyskyt[StudentID]);
					if (predmet2vyskyt == null)
						return null;
				}
			}
			// Keeps the caller's limit, because maximalnyPouzivanyTyp is lowered below when
			// coarser rows are missing, while the all-subjects calls must use the original.
			int mpt = maximalnyPouzivanyTyp;
			// datumy zaokruhlit na cele dni (cas od 23:00 patri k nasledujucemu dnu)
			if (datumOd.Hour < 23) datumOd = datumOd.Date;
			else datumOd = datumOd.Date.AddDays(1);
			// Example: a datumDo of 10 May 23:30 becomes 11 May 00:00, and 10 May 14:00 becomes 10
			// May 00:00; datumDo is exclusive in every query below.
			if (datumDo.Hour < 23) datumDo = datumDo.Date;
			else datumDo = datumDo.Date.AddDays(1);
			string vyraz = "StudentID=" + StudentID + " and PredmetID=" + PredmetID + " and YearID=" +  m_Form.m_CurrentYear, vyrazTemp;
			vyrazTemp = vyraz + " and Datum>=" + Tools.DateTimeInQuery(datumOd);
			vyrazTemp = vyrazTemp + " and Datum<" + Tools.DateTimeInQuery(datumDo);
			// Whole days in the range, with 0.1 guarding the truncation against a total just below
			// a whole number. Example: 1 September to 1 October gives 30, which is also the length
			// of the coverage array below.
			int deltaDni = (int) (datumDo.Subtract(datumOd).TotalDays + 0.1);

			if (maximalnyPouzivanyTyp >= DochadzkaType.Mesiac) {
				// hladaj mesacne dochadzky [focus 100%]
				if (deltaDni >= 28) {
					DateTime oo = datumOd;
					// oo is the first day of the first whole month at or after datumOd, and
					// December rolls over to January of the next year. Example: 15 September gives
					// 1 October, and 15 December gives 1 January.
					if (oo.Day != 1) oo = new DateTime(datumOd.Year + ((datumOd.Month == 12) ? 1 : 0), 1 + (datumOd.Month % 12), 1);
					DateTime od = datumDo;
					// od is the first of the month at or after datumDo, so a month that datumDo
					// only partly covers is still included: a datumDo of 10 November gives 1
					// December, and the November monthly row is selected.
					if (od.Day > 1) {
						if (datumDo.Month != 12) od = new DateTime(datumDo.Year, datumDo.Month + 1, 1);
						else od = new DateTime(datumDo.Year + 1, 1, 1);
					}
					if (od.CompareTo(oo) > 0) {
						// je co v roznice datumDo-datumOd laden mimo zaciatkov mesiacov
						string vyraz2;
						vyraz2 = vyraz + " and Datum>=" + Tools.DateTimeInQuery(oo);
						vyraz2 = vyraz2 + " and Datum<" + Tools.DateTimeInQuery(od);
						rows = (MainDataSet.DochadzkaRow[]) m_Form.GetDataSet().Dochadzka.Select(vyraz2 + " and Typ=" + DochadzkaType.Mesiac, "Datum");
					}
				}
				// With no monthly rows in the window, the search falls through to weekly rows.
				if (rows == null || rows.Length == 0) maximalnyPouzivanyTyp = DochadzkaType.Tyzden;
			}
			if (maximalnyPouzivanyTyp >= DochadzkaType.Tyzden) {
				// hladam tyzdenne dochadzky [focus 50-90%]
				if (rows == null || rows.Length == 0) {
					if (deltaDni >= 7) {
						DateTime d, d1;
						d = datumOd;
						// d is the first Monday on or after datumOd. d1 moves datumDo forward to
						// the next Monday unless it already falls on a Saturday, Sunday or Monday,
						// so the Monday of a week whose weekday contains datumDo still lies inside
						// [d, d1).
						for(; d.DayOfWeek != DayOfWeek.Monday; d = d.AddDays(1)) ;
						d1 = datumDo;
						for(; d1.DayOfWeek != DayOfWeek.Monday
								&& d1.DayOfWeek != DayOfWeek.Sunday 
								&& d1.DayOfWeek != DayOfWeek.Saturday; d1 = d1.AddDays(1)) ;
						if (d1.CompareTo(d) > 0) {
							string vyraz2;
							vyraz2 = vyraz + " and Datum>=" + Tools.DateTimeInQuery(d);
							vyraz2 = vyraz2 + " and Datum<" + Tools.DateTimeInQuery(d1);
							rows = (MainDataSet.DochadzkaRow[]) m_Form.GetDataSet().Dochadzka.Select(vyraz2 + " and Typ=" + DochadzkaType.Tyzden, "Datum");
							// mesacne dochadzky v tomto slucaji nehladame lebo len tyzdenna vieme vratit stopercentny focus v roznom case. mesacna funguje tak ze ak existuje mesacna dochadzka tak pre vsetky dni mesiaca sa pocita mesacna inak pre kazdy den sa hlada den alebo batch dni v cykle
						}
					}
				}
				// The same fallback, from weekly to daily rows.
				if (rows == null || rows.Length == 0) maximalnyPouzivanyTyp = DochadzkaType.Den;
			}
			if (rows == null || rows.Length == 0) {

				// Daily rows come from the full rounded range and are not sorted.
				if (maximalnyPouzivanyTyp >= DochadzkaType.Den) rows = (MainDataSet.DochadzkaRow[]) m_Form.GetDataSet().Dochadzka.Select(vyrazTemp + " and Typ=" + DochadzkaType.Den);
			}

			// With no subject given and the preference flag on, days that the PredmetID 0 rows
			// leave uncovered are also gathered per subject.
			bool spocitajVsetkyPredmety = PredmetID == 0 && DataFormat.pref_dochadzka_predmet_id;

			if (rows != null && rows.Length > 0) {
				bool[] date = null;
				// The day-coverage array is needed only when coarse rows may leave gaps or when
				// summing all subjects; its index 0 is datumOd.
				if (rows[0].Typ == DochadzkaType.Mesiac
					|| rows[0].Typ == DochadzkaType.Tyzden
					|| spocitajVsetkyPredmety) {
					date = new bool[deltaDni];
					for(int k = 0; k < date.Length; k++) date[k] = false;
				}
				DochadzkaSpolu spolu = new DochadzkaSpolu();
				foreach(MainDataSet.DochadzkaRow r in rows) {
					DochadzkaSpolu ds = new DochadzkaSpolu(r);
					// Coarse rows are checked against finer records for the same period: a month
					// is recomputed with the weekly limit and a week with the daily limit, and
					// each field keeps the larger value. The week's end uses AddDays(r.Typ), so
					// the type value itself serves as its length in days.
					if (DochadzkaSpolu.RozmienatAjZadaneIntervaly && r.Typ > DochadzkaType.Den) {
						DateTime intervalOd = r.Datum.Date;
						DateTime intervalDo = intervalOd.AddDays(r.Typ);
						int mpt2 = r.Typ;
						if (r.Typ == DochadzkaType.Mesiac) {
							intervalDo = intervalOd.AddMonths(1);
							mpt2 = DochadzkaType.Tyzden;
						} else if (r.Typ == DochadzkaType.Tyzden) {
							mpt2 = DochadzkaType.Den;
						}
						DochadzkaSpolu rightIntervalInDoch = GetSpolu(intervalOd, intervalDo, mpt2, report);
						if (rightIntervalInDoch != null && !rightIntervalInDoch.JePrazdna) {
							ds.VezmiMaximum(rightIntervalInDoch);
						}
					}
					if (!ds.JePrazdna) {
						spolu += ds;
					}
					if (date != null) {
						// Offset of the row in days from datumOd. Weekly rows mark 7 days and
						// monthly rows mark the length of their calendar month, both clipped at
						// the array end; daily rows mark one day.
						int a = (int)(r.Datum.Subtract(datumOd).TotalDays + 0.1);
						if (r.Typ == DochadzkaType.Den) {
							date[a] = true;
						} else if (r.Typ == DochadzkaType.Tyzden) {
							for(int o = 0; o < 7; o++)
								if (a+o < date.Length) date[a+o] = true;
						} else if (r.Typ == DochadzkaType.Mesiac) {
							int deltaDniMesiac = (int) (r.Datum.AddMonths(1).Subtract(r.Datum).TotalDays + 0.1);
							for(int o = 0; o < deltaDniMesiac; o++)
								if (a+o < date.Length) date[a+o] = true;
						}
					}
					AddDochadzkaToReport(report, r);
				}
				if (date != null && maximalnyPouzivanyTyp >= DochadzkaType.Den) {
					// Gaps are filled one level finer than the level that yielded rows: after
					// monthly rows, gaps of at least 7 days go to the weekly search; after weekly
					// rows, gaps go to the daily query.
					int typPodobny = 0;
					if (maximalnyPouzivanyTyp > DochadzkaType.Tyzden) typPodobny = DochadzkaType.Tyzden; 
					else if (maximalnyPouzivanyTyp > DochadzkaType.Den) typPodobny = DochadzkaType.Den; 
					else if (maximalnyPouzivanyTyp == DochadzkaType.Den) typPodobny = 0;
					// find gaps and analyse them
					for(int k = 0; k < date.Length; ) 
					{
						if (!date[k]) {
							// found black spot
							int j = k + 1;
							// j stops at the first covered day or at the array end, so [dz, dd) is
							// exactly the uncovered run.
							for(; j < date.Length && !date[j]; j++) ;
							// (k .. j-1) is a scope of a black spot
							DateTime dz = datumOd.AddDays(k);
							DateTime dd = datumOd.AddDays(j);
							// When summing all subjects, every gap is recomputed with the caller's
							// original limit; such a call can find no rows there and then falls
							// into the per-subject branch below.
							if ((j-k >= 7 && typPodobny >= DochadzkaType.Tyzden)
								|| spocitajVsetkyPredmety) {
								// pocitaj podobne
								DochadzkaSpolu podobne = GetSpolu(dz, dd, (spocitajVsetkyPredmety ? mpt : typPodobny), report);
								if (podobne != null) spolu+= podobne;
							} else {
								// den
								vyrazTemp = vyraz + " and Datum>=" + Tools.DateTimeInQuery(dz);
								vyrazTemp = vyrazTemp + " and Datum<" + Tools.DateTimeInQuery(dd);
								rows = (MainDataSet.DochadzkaRow[]) m_Form.GetDataSet().Dochadzka.Select(vyrazTemp + " and Typ=" + DochadzkaType.Den);
								if (rows != null && rows.Length > 0) {
									foreach(MainDataSet.DochadzkaRow r in rows) {
										spolu += r;
										AddDochadzkaToReport(report, r);
									}
								}
							}
							// Day j is covered or past the end, so the scan resumes after it.
							k = j + 1;
						}
						else k++;
					}
				}
				if (!spolu.JePrazdna) return spolu;
				else return null;
			} else {
				// When no rows matched and all subjects are summed, each of the student's subjects
				// is computed separately with the original limit and the results are added up.
				if (spocitajVsetkyPredmety) {
					if (m_tp == null)
						m_tp = TriedaPredmet.InitFromStudent(m_Form, StudentID, m_Form.m_CurrentYear, 0, false);
					if (m_tp != null) {
						DochadzkaSpolu spolu = new DochadzkaSpolu();
						Hashtable vk = new Hashtable(); // kontrola proti viacnasobnemu spracovaniu jedneho predmetu
						for(int i = 0; i < m_tp.GetCount(); i++) {
							xTrPr row = m_tp.Get(i);
							// With the shared map loaded, only subjects listed for this student
							// count.
							if (predmet2vyskyt != null && !predmet2vyskyt.ContainsKey(row.PredmetID)) continue;
							if (!vk.ContainsKey(row.PredmetID)) {
								vk.Add(row.PredmetID, true);
								ChybanieZiaka cz = new ChybanieZiaka(m_Form, StudentID, row.PredmetID);
								// Each subject gets its own instance so that its PredmetID drives
								// the queries; the dates passed are already rounded and stay
								// unchanged when rounded again.
								DochadzkaSpolu cast = cz.GetSpolu(datumOd, datumDo, mpt, report);
								if (cast != null) spolu += cast;
							}
						}
						if (spolu.JePrazdna) return null;
						else return spolu;
					}
				}
				return null;
			}
		}
		/// <summary>
		/// Appends one line per record that has something nonzero: excused hours, unexcused hours
		/// in parentheses, practice hours inside "(prax ...)", and late arrivals. The line is
		/// prefixed with a day, week or month label chosen by the literal Typ values 1, 7 and 30;
		/// other Typ values get no prefix. Does nothing when report is null.
		/// </summary>
		private void AddDochadzkaToReport(StringBuilder report, MainDataSet.DochadzkaRow dochadzka) {
			if (report != null) {
				StringBuilder odpoved = new StringBuilder();

				if ((!dochadzka.IsOsprNull() && dochadzka.Ospr != 0)) {
					odpoved.Append(" " + Tools.DoubleToStr(dochadzka.Ospr, 1));
				}
				if ((!dochadzka.IsNeospNull() && dochadzka.Neosp != 0)) {
					odpoved.Append(" (" + Tools.DoubleToStr(dochadzka.Neosp, 1) + ")");
				}
				if ((!dochadzka.IsPraxOsprNull() && dochadzka.PraxOspr != 0) || (!dochadzka.IsPraxNeospNull() && dochadzka.PraxNeosp != 0)) {
					odpoved.Append(" (prax");
					if ((!dochadzka.IsPraxOsprNull() && dochadzka.PraxOspr != 0)) {
						odpoved.Append(" " + Tools.DoubleToStr(dochadzka.PraxOspr, 1));
					}
					if ((!dochadzka.IsPraxNeospNull() && dochadzka.PraxNeosp != 0)) {
						odpoved.Append(" (" + Tools.DoubleToStr(dochadzka.PraxNeosp, 1) + ")");
					}
					odpoved.Append(")");
				}
				if ((!dochadzka.IsNeskoreNull() && dochadzka.Neskore != 0)) {
					odpoved.Append(" neskorý príchod: " + dochadzka.Neskore);
				}
				if (odpoved.Length > 0) {
					if (dochadzka.Typ == 1) {
						report.Append("Deň: " + DataProp.GetDatumPropertyValue(dochadzka.Datum, "datum"));
					} else if (dochadzka.Typ == 7) {
						report.Append("Týždeň od: " + DataProp.GetDatumPropertyValue(dochadzka.Datum, "datum"));
					} else if (dochadzka.Typ == 30) {
						report.Append("Mesiac: " + DataProp.GetDatumPropertyValue(dochadzka.Datum, "mesiac_slovom"));
					}
					report.Append(odpoved);
					// The subject name is added only for a specific subject; a missing Predmet row
					// gives the word "predmet".
					if (PredmetID != 0) {
						MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(PredmetID);
						report.Append(" ");
						if (predmet != null) report.Append(predmet["p_meno"].ToString().Trim());
						else {
							report.Append("predmet");
						}
					}
					report.Append("\n");
				}
			}
		}

		/// <summary>
		/// Both getters use the monthly limit and return 0 when GetSpolu finds nothing.
		/// </summary>
		public double GetOspravedlneneSpolu(DateTime datumOd, DateTime datumDo)
		{
			DochadzkaSpolu ds = GetSpolu(datumOd, datumDo);
			if (ds == null) return 0;
			else return ds.Ospr;
		}
		public double GetNeospravedlneneSpolu(DateTime datumOd, DateTime datumDo)
		{
			DochadzkaSpolu ds = GetSpolu(datumOd, datumDo);
			if (ds == null) return 0;
			else return ds.Neosp;
		}
	}
	/// <summary>
	/// Sum of absence hours: data holds excused, unexcused, practice excused and practice unexcused
	/// hours, and late arrivals are kept separately. The first two include practice, so theory is
	/// derived as total minus practice.
	/// </summary>
	public class DochadzkaSpolu
	{
		double[] data = new double[4];
		public DochadzkaSpolu()
		{
			for(int i = 0; i < data.Length; i++) data[i] = 0;
		}
		public DochadzkaSpolu(double ospr, double neosp, double praxOspr, double praxNeosp, int neskore)
		{
			Ospr = ospr;
			Neosp = neosp;
			PraxOspr = praxOspr;
			PraxNeosp = praxNeosp;
			Neskore = neskore;
		}
		public DochadzkaSpolu(MainDataSet.DochadzkaRow r)
		{
			Ospr = (r.IsOsprNull() ? 0 : r.Ospr);
			Neosp = (r.IsNeospNull() ? 0 : r.Neosp);
			PraxOspr = (r.IsPraxOsprNull() ? 0 : r.PraxOspr);
			PraxNeosp = (r.IsPraxNeospNull() ? 0 : r.PraxNeosp);
			Neskore = (r.IsNeskoreNull() ? 0 : r.Neskore);
		}
		/// <summary>
		/// Field-wise maximum. Theory is saved before practice is raised, because raising PraxOspr
		/// lowers the derived TeoriaOspr. Example: this holds 5 excused with 2 practice (theory 3)
		/// and ds holds 4 with 4 practice (theory 0); practice becomes 4 and theory stays 3, so
		/// Ospr becomes 7.
		/// </summary>
		public void VezmiMaximum(DochadzkaSpolu ds) {
			// pouzite hlavne pri vyhladavani intervalu spravom, v globale totiz moze
			// byt pre jeden interval zadany den aj tyzden aj mesiac = znamena to ze 
			// tyzdenna malo byt v dennej a mesiacna v tyzdennej, obe pre rovnake casove
			// obdobie, preto sa pouzivaju maximumy pri interval casovom rozbiti 
			if (Neskore < ds.Neskore) Neskore = ds.Neskore;
			// teoria a prax logika: teoria je predpokladom, ze praxOspr/Neosp = 0 
			double comp = TeoriaOspr;
			if (PraxOspr < ds.PraxOspr) PraxOspr = ds.PraxOspr;
			TeoriaOspr = Math.Max(comp, ds.TeoriaOspr);
			comp = TeoriaNeosp;
			if (PraxNeosp < ds.PraxNeosp) PraxNeosp = ds.PraxNeosp;
			TeoriaNeosp = Math.Max(comp, ds.TeoriaNeosp);
			// prepocitat vynprazdnene hodiny podla zmien v teorii (misto napr. ospr,0,ospr,0 vznikne ospr,0,0,0)
			if (PraxOspr > 0 || PraxNeosp > 0) {
				Ospr = TeoriaOspr + PraxOspr;
				Neosp = TeoriaNeosp + PraxNeosp;
			}
		}
		/// <summary>
		/// Returns a new object and leaves both operands unchanged; late arrivals are added too.
		/// </summary>
		public static DochadzkaSpolu operator +(DochadzkaSpolu a, DochadzkaSpolu b)
		{
			DochadzkaSpolu result = new DochadzkaSpolu();
			result.Ospr = a.Ospr + b.Ospr;
			result.Neosp = a.Neosp + b.Neosp;
			result.PraxOspr = a.PraxOspr + b.PraxOspr;
			result.PraxNeosp = a.PraxNeosp + b.PraxNeosp;
			result.Neskore = a.Neskore + b.Neskore;
			return result;
		}
		/// <summary>
		/// Null columns of the row count as 0.
		/// </summary>
		public static DochadzkaSpolu operator +(DochadzkaSpolu a, MainDataSet.DochadzkaRow b)
		{
			DochadzkaSpolu result = new DochadzkaSpolu();
			result.Ospr = a.Ospr + (b.IsOsprNull() ? 0 : b.Ospr);
			result.Neosp = a.Neosp + (b.IsNeospNull() ? 0 : b.Neosp);
			result.PraxOspr = a.PraxOspr + (b.IsPraxOsprNull() ? 0 : b.PraxOspr);
			result.PraxNeosp = a.PraxNeosp + (b.IsPraxNeospNull() ? 0 : b.PraxNeosp);
			result.Neskore = a.Neskore + (b.IsNeskoreNull() ? 0 : b.Neskore);
			return result;
		}
		/// <summary>
		/// Late arrivals are an int kept outside data, so Zameskane and the other sums never
		/// include them.
		/// </summary>
		private int m_neskore;

		public double Ospr {
			get {
				return data[0];
			}
			set {
				data[0] = value;
			}
		}
		public double Neosp {
			get {
				return data[1];
			}
			set {
				data[1] = value;
			}
		}
		/// <summary>
		/// Total missed hours, practice included.
		/// </summary>
		public double Zameskane {
			get {
				return data[0] + data[1];
			}
		}
		public double PraxOspr {
			get {
				return data[2];
			}
			set {
				data[2] = value;
			}
		}
		public double PraxNeosp {
			get {
				return data[3];
			}
			set {
				data[3] = value;
			}
		}
		public double PraxZameskane {
			get {
				return data[2] + data[3];
			}
		}
		/// <summary>
		/// The getter clamps at 0 when practice exceeds the total. The setter shifts Ospr so that
		/// Ospr minus PraxOspr equals value and leaves practice alone: with Ospr 5 and PraxOspr 2,
		/// setting 4 gives Ospr 6.
		/// </summary>
		public double TeoriaOspr {
			get {
				return Math.Max(data[0] - data[2], 0);
			}
			set {
				double diff = value - (data[0] - data[2]);
				if (diff != 0) data[0] += diff;
			}
		}
		/// <summary>
		/// Same rule for unexcused hours.
		/// </summary>
		public double TeoriaNeosp {
			get {
				return Math.Max(data[1] - data[3], 0);
			}
			set {
				double diff = value - (data[1] - data[3]);
				if (diff != 0) data[1] += diff;
			}
		}
		public double TeoriaZameskane {
			get {
				return TeoriaNeosp + TeoriaOspr;
			}
		}
		public int Neskore {
			get {
				return m_neskore;
			}
			set {
				m_neskore = value;
			}
		}
		/// <summary>
		/// Exact comparison of all five values, doubles included.
		/// </summary>
		public bool JeRovnaka(DochadzkaSpolu doch)
		{
			if (doch.Ospr != this.Ospr) return false;
			if (doch.Neosp != this.Neosp) return false;
			if (doch.PraxOspr != this.PraxOspr) return false;
			if (doch.PraxNeosp != this.PraxNeosp) return false;
			if (doch.Neskore != this.Neskore) return false;
			return true;
		}
		public bool JeRovnaka(MainDataSet.DochadzkaRow dr)
		{
			if ((dr.IsOsprNull() ? 0 : dr.Ospr) != this.Ospr) return false;
			if ((dr.IsNeospNull() ? 0 : dr.Neosp) != this.Neosp) return false;
			if ((dr.IsPraxOsprNull() ? 0 : dr.PraxOspr) != this.PraxOspr) return false;
			if ((dr.IsPraxNeospNull() ? 0 : dr.PraxNeosp) != this.PraxNeosp) return false;
			if ((dr.IsNeskoreNull() ? 0 : dr.Neskore) != this.Neskore) return false;
			return true;
		}
		/// <summary>
		/// True only when all five values are exactly 0; GetSpolu uses it to turn empty results
		/// into null.
		/// </summary>
		public bool JePrazdna {
			get {
				return this.JeRovnaka(new DochadzkaSpolu());
			}
		}
		/// <summary>
		/// Shared switch; when true, GetSpolu refines each weekly or monthly row against the finer
		/// records of its period.
		/// </summary>
		public static bool RozmienatAjZadaneIntervaly = true;
	}

	/// <summary>
	/// pouziva sa na spracovanie stareho formatu zapisu dochadzky
	/// </summary>
	public class ChybanieStare
	{
		/// <summary>
		/// Period keys in insertion order; obdobie2data maps each key to its "excused,unexcused"
		/// text.
		/// </summary>
		ArrayList obdobia;
		Hashtable obdobie2data;

		/// <summary>
		/// Parses the pieces returned by Tools.Split on "{;}", each of the form "period:hours", and
		/// skips empty pieces. Each piece needs a colon and each period may appear only once, since
		/// Hashtable.Add rejects a repeated key; text after a second colon is dropped.
		/// </summary>
		public ChybanieStare(string data)
		{
			string[] broken = Tools.Split(data, "{;}");
			obdobia = new ArrayList();
			obdobie2data = new Hashtable();
			for(int i = 0; i < broken.Length; i++) {
				string cast = broken[i];
				if (cast=="") continue;
				string[] broken2 = cast.Split(":".ToCharArray());
				string mesiac = broken2[0];
				obdobia.Add(mesiac);
				string hodiny = broken2[1];
				obdobie2data.Add(mesiac, hodiny);
			}
		}
		/// <summary>
		/// Writes the periods back in their original order and in the same format, so parsing the
		/// result gives the same data.
		/// </summary>
		public string Save()
		{
			StringBuilder build = new StringBuilder();
			for(int i = 0; i < obdobia.Count; i++) {
				if (i > 0) build.Append("{;}");
				string mesiac = (string) obdobia[i];
				string hodiny = (string) obdobie2data[mesiac];
				build.Append(mesiac);
				build.Append(':');
				build.Append(hodiny);
			}

			return build.ToString();
		}
		/// <summary>
		/// Unknown periods give "", which the getters below treat as no data.
		/// </summary>
		private string GetData(string obdobie)
		{
			if (obdobie2data.ContainsKey(obdobie)) {
				return (string) obdobie2data[obdobie];
			} else {
				return "";
			}
		}

		public string GetOspravedlnene(string obdobie)
		{
			string data = GetData(obdobie);
			if (data == "") return "";
			string[] broken = data.Split(",".ToCharArray());
			return broken[0];
		}
		/// <summary>
		/// Empty text gives 0; otherwise the value comes from Tools.StrToInt with 0 passed as the
		/// fallback.
		/// </summary>
		public int GetOspravedlneneInt(string obdobie)
		{
			string s = GetOspravedlnene(obdobie);
			if (s == "") return 0;
			return Tools.StrToInt(s, 0);
		}
			
		public string GetNeospravedlnene(string obdobie)
		{
			string data = GetData(obdobie);
			if (data == "") return "";
			string[] broken = data.Split(",".ToCharArray());
			if (broken.Length < 2) return "";
			return broken[1];
		}
		public int GetNeospravedlneneInt(string obdobie)
		{
			string s = GetNeospravedlnene(obdobie);
			if (s == "") return 0;
			return Tools.StrToInt(s, 0);
		}

		/// <summary>
		/// Replaces the hours of a known period in place, keeping its position; a new period is
		/// appended at the end.
		/// </summary>
		public void  SetKolko(string obdobie, string ospr, string neospr)
		{
			string s = ospr + "," + neospr;
			if (obdobie2data.ContainsKey(obdobie)) {
				obdobie2data[obdobie] = s;
			} else {
				obdobia.Add(obdobie);
				obdobie2data.Add(obdobie, s);
			}
		}

		/// <summary>
		/// Summary of the old format. Example: "sep:3,1{;}okt:2," in compact form gives "3(1),2 Σ
		/// 5(1)" once the numbers are parsed. The total is added only when there are two or more
		/// periods and some sum is nonzero. The tooltip form uses newlines and words instead.
		/// </summary>
		string GetSumarFormatovany(int typ)
		{
			char[] delimiter = new char[1];
			delimiter[0] = ',';
			int celkoOspr = 0;
			int celkoNeosp = 0;

			StringBuilder build = new StringBuilder();
			for(int i = 0; i < obdobia.Count; i++) {
				if (i > 0) {
					if (typ == 0) build.Append(',');
					else if (typ == 1) build.Append("\n");
				}
				string mesiac = (string) obdobia[i];
				string hodiny = (string) obdobie2data[mesiac];
				string[] hodinyBroken = hodiny.Split(delimiter);
				// pre tooltip urcit datumove obdobie
				if (typ == 1) {
					// The tooltip label is column 0 of the m_Kategorie row whose column 1 equals
					// the period key; a key with no match gets no label.
					for(int j = 0; j < ZnamkyDataGrid.m_Kategorie.GetLength(0); j++) {
						if (ZnamkyDataGrid.m_Kategorie[j,1] == mesiac) {
							build.Append(ZnamkyDataGrid.m_Kategorie[j,0]);
							build.Append(":");
							if (hodinyBroken[0].Length > 0) build.Append(" ospravedlnené ");
							break;
						}
					}
				}
				// Excused text is written as stored, even when it is empty.
				build.Append(hodinyBroken[0]);
				celkoOspr += Tools.StrToInt(hodinyBroken[0], 0);
				// Unexcused hours are shown only when present and not "0".
				if (hodinyBroken.Length > 1 && hodinyBroken[1] != "" && hodinyBroken[1] != "0") {
					if (typ == 0) build.Append('(');
					else if (typ == 1) build.Append(" (neospravedlnené ");
					build.Append(hodinyBroken[1]);
					build.Append(')');
					celkoNeosp += Tools.StrToInt(hodinyBroken[1], 0);
				}
			}
			if (obdobia.Count > 1) {
				if (celkoOspr != 0 || celkoNeosp != 0) {
					if (typ == 0) {
						build.Append(" ");
						build.Append('Σ');
						build.Append(" ");
					} else {
						build.Append("\nSpolu: ospravedlnené ");
					}
					build.Append(celkoOspr);
					// The unexcused total is shown only when it is positive.
					if (celkoNeosp > 0) {					
						if (typ == 0) build.Append('(');
						else if (typ == 1) build.Append(" (neospravedlnené ");
						build.Append(celkoNeosp);
						build.Append(')');
					}
				}
			}
			return build.ToString();
		}
			
		public string GetSumar()
		{
			return GetSumarFormatovany(0);
		}
		public string GetSumarTooltip()
		{
			return GetSumarFormatovany(1);
		}
		/// <summary>
		/// typ 0 gives the total, 1 excused, 2 unexcused, and any other value 0; text that doesn't
		/// parse contributes the fallback 0.
		/// </summary>
		int GetHodinySpolu(int typ)
		{
			char[] delimiter = new char[1];
			delimiter[0] = ',';
			int celkoOspr = 0;
			int celkoNeosp = 0;

			for(int i = 0; i < obdobia.Count; i++) {
				string mesiac = (string) obdobia[i];
				string hodiny = (string) obdobie2data[mesiac];
				string[] hodinyBroken = hodiny.Split(delimiter);
				celkoOspr += Tools.StrToInt(hodinyBroken[0],0);
				if (hodinyBroken.Length > 1 && hodinyBroken[1] != "") {
					celkoNeosp += Tools.StrToInt(hodinyBroken[1],0);
				}
			}
			switch (typ)
			{
				case 0: return celkoOspr + celkoNeosp;
				case 1: return celkoOspr;
				case 2: return celkoNeosp;
			}
			return 0;
		}

		public int GetOspravedlneneSpolu()
		{
			return GetHodinySpolu(1);
		}
		public int GetNeospravedlneneSpolu()
		{
			return GetHodinySpolu(2);
		}
		public int GetVymeskaneSpolu()
		{
			return GetHodinySpolu(0);
		}

		/// <summary>
		/// Returns the list itself, not a copy; anything added to it needs a matching obdobie2data
		/// entry, because Save and the summaries look each period up there.
		/// </summary>
		public ArrayList GetObdobia()
		{
			return obdobia;
		}
	}
}

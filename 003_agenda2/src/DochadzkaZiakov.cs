/*
 * Builds and runs an editable GridEX view over Dochadzka data for the Trieda and Predmet chosen on
 * the main form. FillDataGrid loads the needed tables through the form's data manager and builds a
 * fresh DataSet table with one row per kept student. It fills that table either for one date and
 * type, from stored Dochadzka rows and computed sums, or in Prehlad mode with sums per period
 * between the boundaries in m_intervaly, then binds it and calls AddCustomDataTableStyle to set up
 * the columns. GridLoadingRow, GridCellUpdated and GridMouseHover rely on the per-row "stav" code,
 * m_columns, m_intervaly and m_prehladChyby left by the last fill, so a fill must come first.
 * Edits set the modified flag and the row codes, and Save writes the coded rows back into the
 * shared Dochadzka table.
 */
using System;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace agenda2 
{
	/// <summary>
	/// Holds the state of the last grid fill: the bound dataset, the column list, edit rights,
	/// period boundaries and mismatch records. The event handlers and Save all read this state, so
	/// it stays valid only until the next FillDataGrid call.
	/// </summary>
	public class DochadzkaZiakov 
	{
		/// <summary>
		/// Row state codes live in the hidden "stav" column. They are set during the fill, changed
		/// by GridCellUpdated, and read by GridLoadingRow, GridMouseHover and Save. This code marks
		/// a row with no stored record whose empty cells were filled from computed sums without any
		/// conflict; editing such a row turns it into STAV_NOVY.
		/// </summary>
		public const string STAV_VYPOCITANY = "v";
		/// <summary>
		/// Marks a row that has no stored record. Save acts only on rows in this state or in
		/// STAV_ZMENENY: it creates or updates the record when values are present and deletes it
		/// when all values are empty or zero.
		/// </summary>
		public const string STAV_NOVY = "n";
		/// <summary>
		/// Marks a row backed by a stored Dochadzka record, or, for TYP_POLROK, by nonzero
		/// Vysvedcenie values. Editing the row turns it into STAV_ZMENENY.
		/// </summary>
		public const string STAV_ZADANY = "o";
		/// <summary>
		/// Set by GridCellUpdated when a row coded STAV_ZADANY or
		/// STAV_ZADANY_AJ_VYPOCITANY_ROZDIELNY is edited, so that Save writes it.
		/// </summary>
		public const string STAV_ZMENENY = "c";
		/// <summary>
		/// In single-date mode, marks a row whose stored or entered values differ from the sum
		/// computed from finer records. In Prehlad mode, marks a row where at least one period is
		/// recorded in m_prehladChyby.
		/// </summary>
		public const string STAV_ZADANY_AJ_VYPOCITANY_ROZDIELNY = "r";

		public static string OZNAC = "●";

		/// <summary>
		/// Owns the single table "tTabulka" that is bound to the grid. It is rebuilt on every fill
		/// and read back by Save.
		/// </summary>
		private DataSet m_DS;
		MainForm m_Form;
		/// <summary>
		/// True from the first cell edit until ClearModifiedFlag. It makes SetModifiedFlag disable
		/// the controls only once.
		/// </summary>
		bool m_bModified;
		/// <summary>
		/// Value column names for single-date mode: four without the Prax split, eight with it.
		/// They drive row copying, cell styling and Save. Ospr and Neosp come before the Teoria
		/// names, and Save depends on that order when it writes Teoria plus Prax into the total
		/// columns.
		/// </summary>
		public string[] m_columns;
		/// <summary>
		/// Decided in FillDataGrid from preferences, rights, the chosen type and period locks. When
		/// set, it switches off editing for the whole grid; per-column limits come from the two
		/// rights below.
		/// </summary>
		bool m_bReadOnly = false;
		/// <summary>
		/// Right for columns whose DataMember does not contain "prax" (case-insensitive).
		/// AddCustomDataTableStyle and the tooltip both apply this split.
		/// </summary>
		UserRights.ReadEditFlag m_rightTeoria = UserRights.ReadEditFlag.NONE;
		/// <summary>
		/// Right for columns whose DataMember contains "prax" (case-insensitive).
		/// </summary>
		UserRights.ReadEditFlag m_rightPrax = UserRights.ReadEditFlag.NONE;
		/// <summary>
		/// Stays true only for TYP_HODINA outside Prehlad mode when Prichod rows exist for the
		/// date. It adds the prichod and odchod columns.
		/// </summary>
		bool m_bAjPrichody = false;

		/// <summary>
		/// Period boundaries for Prehlad mode. N boundaries give N-1 period columns, and period i
		/// runs from element i to element i+1.
		/// </summary>
		DateTime[] m_intervaly = null;

		/// <summary>
		/// Prehlad mode only: maps "StudentID#periodIndex" to the sum computed with a finer type,
		/// stored only when that sum differs from the main one. It is null outside Prehlad mode,
		/// and GridLoadingRow and GridMouseHover use that null to tell the modes apart.
		/// </summary>
		Hashtable m_prehladChyby = null;

		/// <summary>
		/// Cell styles created lazily by the Get...FormatStyle methods and shared by every row that
		/// needs them.
		/// </summary>
		GridEXFormatStyle m_styleVypocitane = null;
		GridEXFormatStyle m_styleVypocitaneZle = null;
		GridEXFormatStyle m_styleHlavnyPredmet = null;
		GridEXFormatStyle m_styleObligatnyNastroj = null;

		/// <summary>
		/// Date of the last single-date fill. It stays MinValue after a Prehlad fill because it is
		/// reset at the start of every fill.
		/// </summary>
		DateTime m_fillPreDatum = DateTime.MinValue;

		//-------------------------------------------------------------------------
		public DochadzkaZiakov(MainForm aForm)
		{
			m_Form = aForm;
		}
		//-------------------------------------------------------------------------
		public void FillDataGrid(bool doReset)
		{
			// Cleared first so that it stays MinValue if this fill turns out to be a Prehlad.
			m_fillPreDatum = DateTime.MinValue;
			// Start time, used only for the run-log entry at the end.
			DateTime reportDark = DateTime.Now;
			GridEX gridDochadzkaZiakov = m_Form.GetMainGrid();
			// Unbinds the grid before the table it shows is replaced.
			gridDochadzkaZiakov.DataBindings.Clear();

			m_Form.BeginWaitCursor();
			DataFormat.InitPreferencie(m_Form);

			// With Prax in use, the hour values split into total, Teoria and Prax pairs, so
			// m_columns grows from four to eight names.
			bool jePrax = m_Form.m_DataFormat.PouzivaSaPrax();
			if (jePrax)
			{
				m_columns = new string[] { "Ospr", "Neosp", "TeoriaOspr", "TeoriaNeosp", "PraxOspr", "PraxNeosp", "Neskore", "Poznamka" };
			}
			else
			{
				m_columns = new string[] { "Ospr", "Neosp", "Neskore", "Poznamka" };
			}

			// The connection is opened once around all five loads, and the result of the open is
			// handed to SafeCloseConnection so that the close matches the open.
			bool bOpened = m_Form.m_DataManag.SafeOpenConnection();
			m_Form.m_DataManag.FillDochadzkaAndCache();
			m_Form.m_DataManag.FillTrieda();
			m_Form.m_DataManag.FillStudentWithExtra();
			m_Form.m_DataManag.FillStudentPredmet();
			m_Form.m_DataManag.FillVysvedcenie();
			m_Form.m_DataManag.SafeCloseConnection(bOpened);

			m_DS = new DataSet("DS");
			DataTable table = new DataTable("tTabulka");
			DataColumn col;

			// ID columns are hidden from the grid mapping but kept in the table for lookups in the
			// handlers and in Save.
			col = new DataColumn("TriedaID", typeof(int));
			col.ColumnMapping = MappingType.Hidden;
			table.Columns.Add(col);

			col = new DataColumn("TriedaMeno");
			table.Columns.Add(col);
			
			col = new DataColumn("TriedaPoradie", typeof(int));
			table.Columns.Add(col);
			
			col = new DataColumn("PredmetID", typeof(int));
			col.ColumnMapping = MappingType.Hidden;
			table.Columns.Add(col);

			col = new DataColumn("PredmetMeno");
			table.Columns.Add(col);
			
			col = new DataColumn("PredmetPoradie", typeof(int));
			table.Columns.Add(col);
			
			col = new DataColumn("Pohlavie");
			table.Columns.Add(col);

			col = new DataColumn("p_cislo_katalogu", typeof(int));
			table.Columns.Add(col);

			col = new DataColumn("StudentID", typeof(int));
			col.ColumnMapping = MappingType.Hidden;
			table.Columns.Add(col);
			
			col = new DataColumn("StudentMeno");
			table.Columns.Add(col);

			// Row state code, holding one of the STAV_ constants or null. AddCustomDataTableStyle
			// hides this column.
			col = new DataColumn("stav", typeof(string));
			table.Columns.Add(col);

			col = new DataColumn("p_rodne_cislo", typeof(string));
			table.Columns.Add(col);

			// A value of -1 means every Trieda, as the student filter below shows.
			int triedaID = m_Form.GetSelectedTrieda();
			DateTime datumKal = m_Form.m_controlDochadzkaZiakov.Datum;
			int typ = m_Form.m_controlDochadzkaZiakov.Typ;
			// Reset so that a non-Prehlad fill leaves it null.
			m_prehladChyby = null;

			bool jePrehled = m_Form.m_controlDochadzkaZiakov.Prehlad;
			bool rozbitStlpce = m_Form.m_controlDochadzkaZiakov.RozbitStlpce;
			m_bAjPrichody = m_Form.m_controlDochadzkaZiakov.AjPrichody;

			// The prichod columns need TYP_HODINA, no Prehlad mode, and at least one Prichod row
			// on the date; otherwise the flag is dropped.
			if (m_bAjPrichody)
			{
				if (typ != Const.TYP_HODINA || jePrehled) m_bAjPrichody = false;
				if (m_bAjPrichody)
				{
					Prichod.FillPrichod(m_Form, datumKal, datumKal);
					if (m_Form.GetDataSet().Tables["Prichod"].Select("datum=" + MainTools.Tools.DateTimeInQuery(datumKal)).Length == 0) m_bAjPrichody = false;
				}
			}

			DateTime datumOd = DateTime.MinValue, datumDo = DateTime.MaxValue;
			bool jeUserPrehladOdDo = false;
			// The From/To values of the control are taken as a range only when JeUserPrehladOdDo
			// reports them as user-set; otherwise each type picks its own range below.
			if (jePrehled)
			{
				m_prehladChyby = new Hashtable();
				datumOd = m_Form.m_controlDochadzkaZiakov.PrehladOd;
				datumDo = m_Form.m_controlDochadzkaZiakov.PrehladDo;
				jeUserPrehladOdDo = m_Form.m_controlDochadzkaZiakov.JeUserPrehladOdDo();
			}
			if (jePrehled)
			{
				ArrayList intervaly = new ArrayList();
				// TYP_POLROK always ignores the user range. It uses three boundaries: 1 September
				// of the current year, the end of the period keyed "V1", and 1 July of the next
				// year. That gives two period columns.
				if (typ == Const.TYP_POLROK)
				{
					datumOd = new DateTime(m_Form.m_CurrentYear, 9, 1);
					datumDo = new DateTime(m_Form.m_CurrentYear + 1, 7, 1);
					intervaly.Add(datumOd);
					intervaly.Add(ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V1", m_Form.m_CurrentYear));
					intervaly.Add(datumDo);
				}
				else if (typ == Const.TYP_MESIAC)
				{
					// TYP_MESIAC boundaries are the first day of each month, from start to end
					// inclusive. Example: 1 September to 1 July of the next year gives 11
					// boundaries and therefore 10 month columns.
					if (jeUserPrehladOdDo)
					{
						datumOd = new DateTime(datumOd.Year, datumOd.Month, 1);
						datumDo = new DateTime(datumDo.Year, datumDo.Month, 1);
					}
					else
					{
						datumOd = new DateTime(m_Form.m_CurrentYear, 9, 1);
						datumDo = new DateTime(m_Form.m_CurrentYear + 1, 7, 1);
					}

					intervaly.Clear();
					DateTime d = datumOd;
					while (d.CompareTo(datumDo) <= 0)
					{
						intervaly.Add(d);
						DateTime aNext = d.AddMonths(1);
						d = new DateTime(aNext.Year, aNext.Month, 1);
					}
				}
				else if (typ == Const.TYP_TYZDEN)
				{
					// For TYP_TYZDEN without a user range, the start of the period keyed "V2"
					// narrows the year. If the calendar date is more than 20 days past it, the
					// range starts there; if the date is before it, the range ends there; within
					// those 20 days the full year stays. In the year RecalcSchoolYear returns, the
					// end is also capped at one week from today.
					if (!jeUserPrehladOdDo)
					{
						datumOd = new DateTime(m_Form.m_CurrentYear, 9, 1);
						datumDo = new DateTime(m_Form.m_CurrentYear + 1, 7, 1);
						DateTime zaciatok2 = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V2", m_Form.m_CurrentYear).Date;
						if (datumKal.CompareTo(zaciatok2) > 0 && datumKal.Subtract(zaciatok2).TotalDays > 20) datumOd = zaciatok2;
						else if (datumKal.CompareTo(zaciatok2) < 0) datumDo = zaciatok2;

						if (m_Form.m_CurrentYear == m_Form.m_DataManag.RecalcSchoolYear())
						{
							DateTime koniec = DateTime.Now.AddDays(7).Date;
							if (datumDo.CompareTo(koniec) > 0) datumDo = koniec;
						}
					}

					intervaly.Clear();
					// Boundaries start on the Monday on or before the start and step by 7 days
					// until one week past the end, so the week holding the end date still gets a
					// closing boundary.
					DateTime d = datumOd.Date;
					while (d.DayOfWeek != DayOfWeek.Monday) d = d.AddDays(-1);
					DateTime limit = datumDo.AddDays(7);
					while (d.CompareTo(limit) <= 0)
					{
						intervaly.Add(d);
						d = d.AddDays(7);
					}
				}
				else if (typ == Const.TYP_HODINA)
				{
					// For TYP_HODINA without a user range, the range is the month of the calendar
					// date, from its first day to the first day of the next month inclusive. A
					// 30-day month gives 31 boundaries and 30 day columns.
					if (!jeUserPrehladOdDo)
					{
						datumOd = new DateTime(datumKal.Year, datumKal.Month, 1);
						datumDo = datumOd.AddMonths(1);
					}

					intervaly.Clear();
					DateTime d = datumOd;
					while (d.CompareTo(datumDo) <= 0)
					{
						intervaly.Add(d);
						d = d.AddDays(1);
					}
				}
				else 
				{
					// Any other type has no Prehlad layout, so the grid falls back to single-date
					// mode.
					jePrehled = false;
				}

				// At least two boundaries are needed to form one period; otherwise the fill falls
				// back to single-date mode and drops the mismatch table.
				if (intervaly == null || intervaly.Count <= 1) jePrehled = false;
				if (!jePrehled) m_prehladChyby = null;
				// Decides where the Teoria and Prax column pairs go within each period. The
				// position of "t" and "p" in the preference string, doubled and capped at 2 and 4,
				// gives the insert slot. Example: with "stp", inserting into [Ospr, Neosp] gives
				// [Ospr, Neosp, TeoriaOspr, TeoriaNeosp], then [..., PraxOspr, PraxNeosp]. The
				// second insert counts the Teoria pair already added.
				int pTeoriaNaFront = Math.Max(0, DataFormat.pref_dochadzka_spolu_teoria_prax.IndexOf("t")) * 2;
				int pPraxNaFront = Math.Max(0, DataFormat.pref_dochadzka_spolu_teoria_prax.IndexOf("p")) * 2;
				pTeoriaNaFront = Math.Min(pTeoriaNaFront, 2);
				pPraxNaFront = Math.Min(pPraxNaFront, 4);
				if (jePrehled)
				{
					m_intervaly = new DateTime[intervaly.Count];
					for (int i = 0; i < intervaly.Count; i++) 
					{
						m_intervaly[i] = (DateTime)intervaly[i];
					}

					// Without a user range, the computed range is written back to the control so
					// it shows what the Prehlad actually covers.
					if (!jeUserPrehladOdDo)
					{
						m_Form.m_controlDochadzkaZiakov.PrehladOd = m_intervaly[0];
						m_Form.m_controlDochadzkaZiakov.PrehladDo = m_intervaly[m_intervaly.Length - 1];
					}
					
					for (int i = 0; i < m_intervaly.Length - 1; i++) 
					{
						// Split mode gives each period numeric columns per value, which the grid
						// can sum. Otherwise each period is a single text cell that combines Ospr,
						// Neosp and Neskore (see the row fill below).
						if (rozbitStlpce)
						{
							if (!jePrax)
							{
								table.Columns.Add(new DataColumn("obdobie" + i + "_Ospr", typeof(double)));	
								table.Columns.Add(new DataColumn("obdobie" + i + "_Neosp", typeof(double)));	
							}
							else
							{
								ArrayList arrCols = new ArrayList(6);
								arrCols.Add(new DataColumn("obdobie" + i + "_Ospr", typeof(double)));	
								arrCols.Add(new DataColumn("obdobie" + i + "_Neosp", typeof(double)));	
								arrCols.Insert(pTeoriaNaFront, new DataColumn("obdobie" + i + "_TeoriaOspr", typeof(double)));	
								arrCols.Insert(pTeoriaNaFront + 1, new DataColumn("obdobie" + i + "_TeoriaNeosp", typeof(double)));	
								arrCols.Insert(pPraxNaFront, new DataColumn("obdobie" + i + "_PraxOspr", typeof(double)));	
								arrCols.Insert(pPraxNaFront + 1, new DataColumn("obdobie" + i + "_PraxNeosp", typeof(double)));	
								foreach (DataColumn c in arrCols) table.Columns.Add(c);
							}
							table.Columns.Add(new DataColumn("obdobie" + i + "_Neskore", typeof(int)));	
						}
						else
						{
							col = new DataColumn("obdobie" + i, typeof(string));	
							table.Columns.Add(col);	
						}
					}
					// Prehlad totals get one "Spolu" column per m_columns entry except Poznamka;
					// SpoluNeskore is int and the rest are double.
					foreach (string c in m_columns)
					{
						Type t = typeof(double);
						if (c == "Neskore") t = typeof(int);
						else if (c == "Poznamka") continue;
						col = new DataColumn("Spolu" + c, t);	
						table.Columns.Add(col);	
					}
				}
			}
			
			// Single-date mode uses value columns named exactly as in m_columns, so they can be
			// copied to and from Dochadzka rows. It also adds prichod and odchod when that flag
			// survived.
			if (!jePrehled) 
			{
				foreach (string c in m_columns) 
				{
					Type t = typeof(double);
					if (c == "Neskore") t = typeof(int);
					else if (c == "Poznamka") t = typeof(string);
					col = new DataColumn(c, t);
					table.Columns.Add(col);
				}

				if (m_bAjPrichody)
				{
					table.Columns.Add(new DataColumn("prichod", typeof(DateTime)));
					table.Columns.Add(new DataColumn("odchod", typeof(DateTime)));
				}
			}				
			m_DS.Tables.Add(table);
						
			// STUDENTI A CIELOVE DOCHADZKY
			m_bReadOnly = false;
			int predmetID = m_Form.m_controlDochadzkaZiakov.PredmetID;
			// Display name used when no Predmet is chosen. A chosen ID with no Predmet row is
			// shown as the number itself.
			string predmetMeno = "Všetky";
			if (predmetID != 0)
			{
				MainDataSet.PredmetRow predRow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
				if (predRow != null) predmetMeno = predRow["p_meno"].ToString();
				else predmetMeno = "" + predmetID;
			}
			// End of the range that starts at the chosen date. Together with datumKal it bounds
			// the student filter and the computed sums in single-date mode.
			DateTime datumDoTyzdna = m_Form.m_controlDochadzkaZiakov.DatumDo;

			// With no Predmet chosen, rights come from the general Dochadzka rights, or from the
			// Trieda rights when a Trieda is chosen. With a Predmet chosen, one mark right covers
			// both Teoria and Prax, scoped to the Trieda when one is chosen.
			m_rightTeoria = UserRights.ReadEditFlag.READ_EDIT;
			m_rightPrax = UserRights.ReadEditFlag.READ_EDIT;
			if (!DataFormat.pref_dochadzka_predmet_0 && predmetID == 0) m_bReadOnly = true;
			if (jePrehled) m_bReadOnly = true;
			if (triedaID == -1)
			{
				if (predmetID == 0)
				{
					m_rightTeoria = m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.DOCHADZKA);
					m_rightPrax = m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.DOCHADZKA_PRAX);
				}
				else
				{
					m_rightTeoria = m_rightPrax = m_Form.m_UserRights.GetRightZnamkyPredmet(predmetID);
				}
			}
			else
			{
				if (predmetID == 0)
				{
					m_rightTeoria = m_Form.m_UserRights.GetRightTriedaDochadzka(triedaID);
					m_rightPrax = m_Form.m_UserRights.GetRightTriedaDochadzkaPrax(triedaID);
				}
				else
				{
					m_rightTeoria = m_rightPrax = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(triedaID, predmetID);
				}
			}
			// The grid is read-only if neither part is writable, if the type is switched off in
			// preferences, and in every case for TYP_POLROK.
			if (!UserRights.IsWrite(m_rightTeoria) && !UserRights.IsWrite(m_rightPrax)) m_bReadOnly = true;
			if (typ == Const.TYP_HODINA && !DataFormat.pref_dochadzka_typ_1) m_bReadOnly = true;
			if (typ == Const.TYP_TYZDEN && !DataFormat.pref_dochadzka_typ_7) m_bReadOnly = true;
			if (typ == Const.TYP_MESIAC && !DataFormat.pref_dochadzka_typ_30) m_bReadOnly = true;
			if (typ == Const.TYP_POLROK) m_bReadOnly = true;
			// Sets which sides of pref_datum_polrok_1 the range touches. A start before it sets
			// the first side, an end after it sets the second, and a range crossing it sets both.
			// Each side that is touched must still allow changes.
			bool coriesi1polrok = false;
			bool coriesi2polrok = false;
			if (datumKal.CompareTo(DataFormat.pref_datum_polrok_1) < 0) coriesi1polrok = true;
			else coriesi2polrok = true;
			if (datumDoTyzdna.CompareTo(DataFormat.pref_datum_polrok_1) > 0) coriesi2polrok = true;
			else coriesi1polrok = true;
			if (!m_bReadOnly)
			{
				// The else-if keeps this to one message even when both sides are locked.
				if (coriesi1polrok && !frmZnamkyMoznoMenit.ZnamkyMoznoMenit(m_Form, 1))
				{
					frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenit(m_Form, 1);
					m_bReadOnly = true;
				}
				else if (coriesi2polrok && !frmZnamkyMoznoMenit.ZnamkyMoznoMenit(m_Form, 2))
				{
					frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenit(m_Form, 2);
					m_bReadOnly = true;
				}
			}
			// A Trieda that MoznoZnamkyMenitTriede refuses also locks the grid. This check does
			// not run for -1.
			if (!m_bReadOnly && triedaID > 0 && !m_Form.m_DataManag.MoznoZnamkyMenitTriede(triedaID))
			{
				frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenitTriede(m_Form);
				m_bReadOnly = true;
			}

			// Adds one row per student of the chosen Trieda, or of every Trieda for -1. Deleted
			// rows are skipped, as are students that FiltrujOdidenehoZiaka filters out for the
			// shown range.
			foreach (MainDataSet.StudentRow sRow in m_Form.GetDataSet().Student) 
			{
				if (sRow.RowState == DataRowState.Deleted) continue;
				if (triedaID == -1 || (!sRow.IsTriedaIDNull() && sRow.TriedaID == triedaID))
				{
					if (jePrehled)
					{
						if (m_Form.FiltrujOdidenehoZiaka(sRow, datumOd, datumDo, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
							continue;
					}
					else
					{
						if (m_Form.FiltrujOdidenehoZiaka(sRow, datumKal, datumDoTyzdna, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
							continue;
					}

					// With a Predmet chosen, a student is dropped when a StudentPredmet row exists
					// for it with p_uci_sa null or 0. The check runs first under
					// Const.STUDENT_PREDMET_NEMA and then under the current user's ID when that ID
					// is positive.
					if (predmetID > 0)
					{
						MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, sRow.StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
						if (spRow != null && (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0)) continue;
						int uzivUzitID = m_Form.m_UserRights.GetUserID();
						if (uzivUzitID > 0)
						{
							spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, sRow.StudentID, uzivUzitID, m_Form.m_CurrentYear);
							if (spRow != null && (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0)) continue;
						}
					}

					DataRow row = table.NewRow();
					// With a Predmet chosen, a student with no Trieda, or whose Trieda row is
					// missing for the current year, is skipped. Without a Predmet, such a student
					// is kept with empty Trieda cells.
					MainDataSet.TriedaRow tRow = null;
					if (!sRow.IsTriedaIDNull()) 
					{
						tRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sRow.TriedaID, m_Form.m_CurrentYear);
						if (tRow != null) 
						{
							row["TriedaID"] = tRow.TriedaID;
							row["TriedaMeno"] = tRow["Meno"].ToString();
						}
						else if (predmetID > 0) continue;
					}
					else if (predmetID > 0) continue;

					if (predmetID > 0)
					{
						// Also drops students whose Trieda/Predmet map returns TypNedefinovany for
						// the chosen Predmet.
						TriedaPredmet pTrPrMap = TriedaPredmet.InitFromStudent(m_Form, sRow, false);
						xTrPr.PredmetTyp predTyp = pTrPrMap.GetPredmetTyp(predmetID);
						if (predTyp == xTrPr.PredmetTyp.TypNedefinovany) continue;
					}

					row["PredmetID"] = predmetID;
					row["PredmetMeno"] = predmetMeno;

					row["StudentMeno"] = m_Form.m_DataFormat.GetStudentNameFull(sRow);
					row["StudentID"] = sRow.StudentID;

					// p_pohlavie 1 gives "M", any other non-null value gives "Ž", and null gives
					// an empty string.
					if (!sRow.Isp_pohlavieNull())
					{ 
						switch (sRow.p_pohlavie)
						{
							case 1 : row["Pohlavie"] = "M"; break;
							default : row["Pohlavie"] = "Ž"; break;
						}
					}
					else row["Pohlavie"] = "";

					if (!sRow.Isp_cislo_kataloguNull()) row["p_cislo_katalogu"] = sRow.p_cislo_katalogu;
					// The stored value is shown only when m_reg2009cached is set; otherwise the
					// cell gets DataLoadingRowTools.AzVoVerzii2009.
					if (!sRow.Isp_rodne_cisloNull()) row["p_rodne_cislo"] = (MainForm.m_reg2009cached ? sRow.p_rodne_cislo.Trim() : DataLoadingRowTools.AzVoVerzii2009);

					// Prehlad row: each period gets a sum from ChybanieZiaka for the shown type,
					// plus a second sum with a finer type that is used only to detect mismatches.
					if (jePrehled && m_intervaly != null)
					{
						// The check type steps down one level from the shown type: 150 to 30, 30
						// to 7, 7 to 1, and Const.TYP_POLROK for anything else. With
						// pref_dochadzka_predmet_id set and no Predmet chosen, the shown type is
						// kept.
						int viacTypDoistZnam = Const.TYP_POLROK;
						if (typ == 150) viacTypDoistZnam = 30;
						if (typ == 30) viacTypDoistZnam = 7;
						if (typ == 7) viacTypDoistZnam = 1;
						if (DataFormat.pref_dochadzka_predmet_id && predmetID == 0) viacTypDoistZnam = typ;

						DochadzkaSpolu spolu = new DochadzkaSpolu();
						ChybanieZiaka chZiaka = new ChybanieZiaka(m_Form, sRow.StudentID, predmetID);
						for (int i = 0; i < m_intervaly.Length - 1; i++) 
						{
							DochadzkaSpolu infoSpolu = chZiaka.GetSpoluKorigovanyZaciatok(m_intervaly[i], m_intervaly[i+1], typ, null);
							// A period with no data leaves its cells empty and adds nothing to the
							// totals.
							if (infoSpolu == null) continue;

							DochadzkaSpolu infoSpolu_pre_chyby = chZiaka.GetSpoluKorigovanyZaciatok(m_intervaly[i], m_intervaly[i+1], viacTypDoistZnam, null);
							// A differing check sum marks the whole row and records that period
							// under a key such as "15#3" (student 15, period 3). GridLoadingRow
							// and the tooltip later look up the same key.
							if (infoSpolu_pre_chyby != null && !infoSpolu_pre_chyby.JeRovnaka(infoSpolu))
							{
								row["stav"] = "r";
								m_prehladChyby.Add(sRow.StudentID + "#" + i, infoSpolu_pre_chyby);
							}

							// Running total over all periods, which feeds the Spolu columns after
							// the loop.
							spolu += infoSpolu;

							if (rozbitStlpce)
							{
								row["obdobie" + i + "_Ospr"] = infoSpolu.Ospr;
								row["obdobie" + i + "_Neosp"] = infoSpolu.Neosp;
								if (jePrax)
								{
									row["obdobie" + i + "_TeoriaOspr"] = infoSpolu.TeoriaOspr;
									row["obdobie" + i + "_TeoriaNeosp"] = infoSpolu.TeoriaNeosp;
									row["obdobie" + i + "_PraxOspr"] = infoSpolu.PraxOspr;
									row["obdobie" + i + "_PraxNeosp"] = infoSpolu.PraxNeosp;
								}
								row["obdobie" + i + "_Neskore"] = infoSpolu.Neskore;
							}
							else
							{
								// Unsplit cell text: Ospr with one decimal, then Neosp in
								// parentheses when it is nonzero, then "; " and Neskore when that
								// is nonzero.
								string val = MainTools.Tools.DoubleToStr(infoSpolu.Ospr, 1);
								if (infoSpolu.Neosp != 0) val += " (" + MainTools.Tools.DoubleToStr(infoSpolu.Neosp, 1) + ")";
								if (infoSpolu.Neskore != 0) val += "; " + infoSpolu.Neskore;
								row["obdobie" + i] = val;
							}
						}
						row["SpoluOspr"] = spolu.Ospr;
						row["SpoluNeosp"] = spolu.Neosp;
						if (jePrax)
						{
							row["SpoluTeoriaOspr"] = spolu.TeoriaOspr;
							row["SpoluTeoriaNeosp"] = spolu.TeoriaNeosp;
							row["SpoluPraxOspr"] = spolu.PraxOspr;
							row["SpoluPraxNeosp"] = spolu.PraxNeosp;
						}
						row["SpoluNeskore"] = spolu.Neskore;
					}
					else
					{
						// Single-date row: starts from stored values, then compares them with, or
						// fills empty cells from, sums computed from finer records.
						MainDataSet.DochadzkaRow dochaRow = null;
						
						bool dochaRowExist = false;
						// TYP_POLROK reads the Vysvedcenie columns with suffix 2 when the range
						// touches the second side of pref_datum_polrok_1, and suffix 1 otherwise.
						// Only values that are not all zero count as entered. dochaRow stays null
						// on this path.
						if (typ == Const.TYP_POLROK)
						{
							int typ2ptPolrok = 1; // 1.polrok
							if (coriesi2polrok) typ2ptPolrok = 2;
		
							MainDataSet.VysvedcenieRow vRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sRow.StudentID, sRow.YearID, sRow.Kopia);
							if (vRow != null)
							{
								DochadzkaSpolu spoluPt = new DochadzkaSpolu(); 
								if (vRow["p_ospravedlnene_" + typ2ptPolrok] != DBNull.Value) spoluPt.Ospr = (double)vRow["p_ospravedlnene_" + typ2ptPolrok];
								if (vRow["p_neospravedlnene_" + typ2ptPolrok] != DBNull.Value) spoluPt.Neosp = (double)vRow["p_neospravedlnene_" + typ2ptPolrok];
								if (vRow["p_ospravedlnene_prax_" + typ2ptPolrok] != DBNull.Value) spoluPt.PraxOspr = (double)vRow["p_ospravedlnene_prax_" + typ2ptPolrok];
								if (vRow["p_neospravedlnene_prax_" + typ2ptPolrok] != DBNull.Value) spoluPt.PraxNeosp = (double)vRow["p_neospravedlnene_prax_" + typ2ptPolrok];

								if (spoluPt.Ospr != 0 || spoluPt.Neosp != 0 || spoluPt.PraxOspr != 0 || spoluPt.PraxNeosp != 0)
								{
									row["Ospr"] = spoluPt.Ospr;
									row["Neosp"] = spoluPt.Neosp;
									if (jePrax)
									{
										row["PraxOspr"] = spoluPt.PraxOspr;
										row["PraxNeosp"] = spoluPt.PraxNeosp;
										row["TeoriaOspr"] = spoluPt.TeoriaOspr;
										row["TeoriaNeosp"] = spoluPt.TeoriaNeosp;
									}
									dochaRowExist = true;
								}
							}
						}
						else
						{
							dochaRow = m_Form.GetDataSet().Dochadzka.FindByDatumPredmetIDStudentIDTypYearID(datumKal, predmetID, sRow.StudentID, typ, m_Form.m_CurrentYear);
						}

						if (dochaRow != null)
						{
							// Dochadzka stores totals under the names without "Teoria", so Teoria
							// is shown as the total minus Prax. Example: Ospr 10 and PraxOspr 4
							// give TeoriaOspr 6. If either side is null, the raw total value is
							// copied instead.
							foreach (string c in m_columns)
							{
								if (c.Contains("Teoria"))
								{
									object oTeoria = dochaRow[c.Replace("Teoria", "")];
									object oPrax = dochaRow[c.Replace("Teoria", "Prax")];
									row[c] = (oTeoria == DBNull.Value || oPrax == DBNull.Value) ? oTeoria : (double) oTeoria - (double) oPrax;
								}
								else
								{
									row[c] = dochaRow[c];
								}
							}
							dochaRowExist = true;
						}

						if (dochaRowExist)
						{
							row["stav"] = STAV_ZADANY;
						}

						// Computed sums apply to TYP_TYZDEN, TYP_MESIAC and TYP_POLROK, and to any
						// type when pref_dochadzka_predmet_id is set with no Predmet chosen. In
						// the other cases the only step is to mark rows without a stored record as
						// new.
						if (typ == Const.TYP_TYZDEN || typ == Const.TYP_MESIAC || typ == Const.TYP_POLROK || (predmetID == 0 && DataFormat.pref_dochadzka_predmet_id))
						{
							DochadzkaSpolu infoSpolu = null;
							// When RozmienatAjZadaneIntervaly is set, the sum uses the shown type,
							// with TYP_POLROK replaced by TYP_MESIAC. Otherwise it uses
							// TYP_MESIAC, or one level finer (TYP_TYZDEN for TYP_MESIAC,
							// TYP_HODINA for TYP_TYZDEN) when a stored row exists.
							if (DochadzkaSpolu.RozmienatAjZadaneIntervaly)
							{
								infoSpolu = new ChybanieZiaka(m_Form, sRow.StudentID, predmetID).GetSpoluKorigovanyZaciatok(datumKal, datumDoTyzdna, typ == Const.TYP_POLROK ? Const.TYP_MESIAC : typ, null);
							}
							else
							{
								int pouzitMaxTyp = Const.TYP_MESIAC;
								if (dochaRow != null)
								{
									if (typ == Const.TYP_MESIAC) pouzitMaxTyp = Const.TYP_TYZDEN;
									else if (typ == Const.TYP_TYZDEN) pouzitMaxTyp = Const.TYP_HODINA;
								}
								infoSpolu = new ChybanieZiaka(m_Form, sRow.StudentID, predmetID).GetSpoluKorigovanyZaciatok(datumKal, datumDoTyzdna, pouzitMaxTyp, null);
							}

							// With nothing computed, the row keeps STAV_ZADANY if values were
							// entered and becomes STAV_NOVY otherwise.
							if (infoSpolu == null)
							{
								if (dochaRowExist) row["stav"] = STAV_ZADANY;
								else row["stav"] = STAV_NOVY;
							}
							else
							{
								// A stored row that differs from the computed sum is flagged. An
								// equal one keeps STAV_ZADANY from above.
								if (dochaRow != null)
								{
									if (!infoSpolu.JeRovnaka(dochaRow)) row["stav"] = STAV_ZADANY_AJ_VYPOCITANY_ROZDIELNY;  
								}
								else
								{
									// No stored row: empty cells take the computed value. sameVal
									// turns true when a cell that already holds a value (possible
									// only from Vysvedcenie) differs from the sum. A true flag
									// marks the row as differing; otherwise the row is STAV_ZADANY
									// when Vysvedcenie values existed and STAV_VYPOCITANY when it
									// was filled purely from sums.
									bool sameVal = false;
									if (row["Ospr"] == DBNull.Value) row["Ospr"] = infoSpolu.Ospr;
									else if (((double)row["Ospr"]) != infoSpolu.Ospr) sameVal = true;
									if (row["Neosp"] == DBNull.Value) row["Neosp"] = infoSpolu.Neosp;
									else if (((double)row["Neosp"]) != infoSpolu.Neosp) sameVal = true;
									if (jePrax)
									{
										if (row["TeoriaOspr"] == DBNull.Value) row["TeoriaOspr"] = infoSpolu.TeoriaOspr;
										else if (((double)row["TeoriaOspr"]) != infoSpolu.TeoriaOspr) sameVal = true;
										if (row["TeoriaNeosp"] == DBNull.Value) row["TeoriaNeosp"] = infoSpolu.TeoriaNeosp;
										else if (((double)row["TeoriaNeosp"]) != infoSpolu.TeoriaNeosp) sameVal = true;
										if (row["PraxOspr"] == DBNull.Value) row["PraxOspr"] = infoSpolu.PraxOspr;
										else if (((double)row["PraxOspr"]) != infoSpolu.PraxOspr) sameVal = true;
										if (row["PraxNeosp"] == DBNull.Value) row["PraxNeosp"] = infoSpolu.PraxNeosp;
										else if (((double)row["PraxNeosp"]) != infoSpolu.PraxNeosp) sameVal = true;
									}
									if (row["Neskore"] == DBNull.Value) row["Neskore"] = infoSpolu.Neskore;
									else if (((int)row["Neskore"]) != infoSpolu.Neskore) sameVal = true;
									
									if (sameVal) row["stav"] = STAV_ZADANY_AJ_VYPOCITANY_ROZDIELNY;  
									else
									{
										if (dochaRowExist) row["stav"] = STAV_ZADANY;
										else row["stav"] = STAV_VYPOCITANY;
									}
								}
							}
						}
						else
						{
							if (dochaRow == null) row["stav"] = STAV_NOVY;
						}

						// prichod and odchod are filled only when exactly one Prichod row of typ
						// 's' matches the student and date; zero or several matches leave them
						// empty.
						if (typ == Const.TYP_HODINA && m_bAjPrichody)
						{
							DataTable dtAjPrichod = m_Form.GetDataSet().Tables["Prichod"];
							DataRow[] rows = dtAjPrichod.Select("typ='s' AND StudentID=" + sRow.StudentID + " AND datum=" + MainTools.Tools.DateTimeInQuery(datumKal));
							if (rows != null && rows.Length == 1) 
							{
								DataRow rAjPrichod = rows[0];
								row["prichod"] = rAjPrichod["cas"];
								row["odchod"] = rAjPrichod["odchod"];
							}
						}
					}
					table.Rows.Add(row);	
				}
			}

			// GRID
			if (doReset) gridDochadzkaZiakov.Reset();
			gridDochadzkaZiakov.SetDataBinding(m_DS, "tTabulka");
			gridDochadzkaZiakov.FrozenColumns = 11;
			gridDochadzkaZiakov.AutomaticSort = true;
			gridDochadzkaZiakov.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;			
			gridDochadzkaZiakov.CellSelectionMode = CellSelectionMode.SingleCell;
			gridDochadzkaZiakov.GroupByBoxVisible = true;
			gridDochadzkaZiakov.AllowColumnDrag = true;
			// The grid-wide edit switch follows the read-only decision above. Per-column limits
			// are set in AddCustomDataTableStyle.
			gridDochadzkaZiakov.AllowEdit = (m_bReadOnly ? InheritableBoolean.False : InheritableBoolean.True);
			gridDochadzkaZiakov.ColumnHeaders = InheritableBoolean.True;
			gridDochadzkaZiakov.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			// With m_reg2008cached, the group-totals condition covers both the Prehlad and the
			// non-Prehlad case, so group totals show for expanded groups in every mode. The total
			// row shows only when no single Trieda is chosen. Without it, the total row is hidden
			// only for an unsplit Prehlad, whose period cells are text.
			if (MainForm.m_reg2008cached)
			{
				bool bMaSuctySpolu = (!jePrehled || rozbitStlpce);
				m_Form.GetMainGrid().GroupTotals = (jePrehled || bMaSuctySpolu) ? GroupTotals.ExpandedGroup : GroupTotals.Never;
				m_Form.GetMainGrid().TotalRow = triedaID <= 0 ? InheritableBoolean.True : InheritableBoolean.False;
			}
			else
			{
				m_Form.GetMainGrid().TotalRow = (jePrehled && !rozbitStlpce) ? InheritableBoolean.False : InheritableBoolean.True;
			}

			// Column setup must follow binding, because it reads the structure the grid retrieves
			// from the bound table.
			AddCustomDataTableStyle();
			m_Form.SetDefaultGridStyle(m_Form.GetMainGrid(), false);
			gridDochadzkaZiakov.Visible=true;

			// Resets every filled row to Unchanged once the fill is complete.
			table.AcceptChanges();
			m_Form.EndWaitCursor();
			// Only a single-date fill records its date here.
			if (!jePrehled) m_fillPreDatum = datumKal;

			DateTime datum2 = DateTime.Now;
			// Logs the elapsed seconds together with the Trieda, Predmet, type and date of this
			// fill.
			MainTools.Tools.EvidujRunLog(
				"FillDataGrid-DochadzkaZiakov: " 
				+ (datum2 - reportDark).TotalSeconds + "; " 
				+ triedaID + "," 
				+ predmetID + "," 
				+ typ + "," + datumKal.ToShortDateString()
				);
		}
		//-------------------------------------------------------------------------
		private void AddCustomDataTableStyle()
		{
			m_Form.GetMainGrid().RetrieveStructure();

			GridEXColumn columnTrieda = null;
			GridEXColumn columnStudent = null;

			for (int i=0; i < m_Form.GetMainGrid().CurrentTable.Columns.Count; i++)
			{
				GridEXColumn column = m_Form.GetMainGrid().CurrentTable.Columns[i];
				// In an editable grid, a column gets NoEdit when the user cannot write its part.
				// Columns whose name contains "prax" follow m_rightPrax, and all others follow
				// m_rightTeoria.
				if (!m_bReadOnly)
				{
					bool canEdit = m_bReadOnly;
					if (!UserRights.IsWrite(m_rightTeoria) && column.DataMember.ToLower().IndexOf("prax") < 0) canEdit = true;
					else if (!UserRights.IsWrite(m_rightPrax) && column.DataMember.ToLower().IndexOf("prax") >= 0) canEdit = true;
					if (canEdit) column.EditType = EditType.NoEdit;
				}

				// ID and state columns stay in the table for the handlers and Save, but are hidden
				// from view.
				if (column.DataMember == "TriedaID" ||
					column.DataMember == "PredmetID" ||
					column.DataMember == "StudentID" ||
					column.DataMember == "stav"
					) 
				{
					column.Visible = false;
				}
				else if (column.DataMember == "TriedaMeno") 
				{
					columnTrieda = column;
					column.EditType = EditType.NoEdit;
					column.Caption = "Trieda";
					column.Width = 80;
				}
				else if (column.DataMember == "TriedaPoradie") 
				{
					column.Visible = false;
				}
				else if (column.DataMember == "PredmetMeno") 
				{
					// The Predmet column is shown only when a specific Predmet is chosen; with ID
					// 0 every row would carry the same placeholder.
					if (m_Form.m_controlDochadzkaZiakov.PredmetID == 0)
					{
						column.Visible = false;
					}
					else
					{
						column.EditType = EditType.NoEdit;
						column.Caption = "Predmet";
						column.Width = 60;
					}
				}
				else if (column.DataMember == "PredmetPoradie") 
				{
					column.Visible = false;
				}
				else if (column.DataMember == "StudentMeno") 
				{
					columnStudent = column;
					column.EditType = EditType.NoEdit;
					column.Caption = "Študent";
					column.Width = 120;
				}
				else if (column.DataMember == "Pohlavie") 
				{
					column.EditType = EditType.NoEdit;
					column.Caption = "Pohlavie";
					column.Width = 20;
					// Pohlavie and p_cislo_katalogu are shown only when m_reg2008cached is set.
					if (!MainForm.m_reg2008cached) column.Visible = false;
				}
				else if (column.DataMember == "p_cislo_katalogu") 
				{
					column.EditType = EditType.NoEdit;
					column.Caption = "Číslo katalógu";
					column.Width = 20;
					if (!MainForm.m_reg2008cached) column.Visible = false;
					column.TextAlignment = TextAlignment.Center;
					column.CellToolTip = CellToolTip.Inherit;
					column.HeaderToolTip = "Katalógové číslo";
				}
				else if (column.DataMember == "p_rodne_cislo") 
				{
					column.EditType = EditType.NoEdit;
					column.Caption = "Rodné číslo";
					column.Width = 80;
					column.Visible = false;
					column.CellToolTip = CellToolTip.Inherit;
					column.HeaderToolTip = "Rodné číslo";
				}
				else if (column.DataMember.StartsWith("obdobie"))
				{
					string period = column.DataMember.Substring("obdobie".Length);
					string periodSufix = "";
					int ix = period.IndexOf('_');
					if (ix >= 0)
					{
						periodSufix = period.Substring(ix + 1);
						period = period.Substring(0, ix);
					}
					int n = int.Parse(period);

					column.EditType = EditType.NoEdit;
					int typ = m_Form.m_controlDochadzkaZiakov.Typ;
					if (typ == Const.TYP_POLROK)
					{
						// A period starting on 1 September of the current year is captioned 1; any
						// other start is captioned 2.
						column.Caption = (m_intervaly[n].CompareTo(new DateTime(m_Form.m_CurrentYear, 9, 1)) == 0 ? 1 : 2) + ". polrok";
						column.Width = 80;
					}
					else if (typ == Const.TYP_MESIAC)
					{
						column.Caption = DataProp.GetDatumPropertyValue(m_intervaly[n], "mesiac_slovom");
						column.Width = 50;
					}
					else if (typ == Const.TYP_TYZDEN)
					{
						column.Caption = DataProp.GetDatumPropertyValue(m_intervaly[n], "tyzden_skolsky_rok") + ". týždeň";
						column.Width = 44;
					}
					else if (typ == Const.TYP_HODINA)
					{
						column.Caption = DataProp.GetDatumPropertyValue(m_intervaly[n], "datum");
						column.Width = 40;
					}
					else
					{
						column.Caption = "Obdobie";
						column.Width = 50;
					}
					column.TextAlignment = TextAlignment.Center;

					// Split columns append the caption DataDef gives for the suffix, are made
					// narrow, and are summed in total rows.
					if (periodSufix != "")
					{
						ColumnDef columnDef = DataDef.GetColumnDef("Dochadzka", periodSufix);
						if (columnDef != null) 
						{
							column.Caption += " " + columnDef.Caption;
						}
						column.Width = 25;
						column.AggregateFunction = AggregateFunction.Sum;
					}

					// Odd periods get a light cyan background so that neighbouring periods stand
					// apart; each such column gets its own style object.
					if ((n % 2) == 1)
					{
						column.CellStyle = new GridEXFormatStyle();
						column.CellStyle.BackColor = Color.LightCyan;
					}
				}
				else
				{
					// A remaining column is hidden when its part is not in use: "p" for Prax
					// names, "t" for Teoria names, "s" for other Ospr/Neosp names. continue skips
					// the rest of the setup for hidden columns.
					if (column.DataMember.Contains("Prax"))
					{
						if (!m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("p"))
						{
							column.Visible = false;
							continue;
						}
					}
					else if (column.DataMember.Contains("Teoria"))
					{
						if (!m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("t"))
						{
							column.Visible = false;
							continue;
						}
					}
					else if (!m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s") &&
						(column.DataMember.Contains("Ospr") || column.DataMember.Contains("Neosp")))
					{
						column.Visible = false;
						continue;
					}
				
					// Prehlad totals take the caption of the underlying value name, cannot be
					// edited, and are summed in total rows.
					if (column.DataMember.StartsWith("Spolu")) 
					{
						ColumnDef columnDef = DataDef.GetColumnDef("Dochadzka", column.DataMember.Substring("Spolu".Length));
						if (columnDef != null) 
						{
							column.Caption = columnDef.Caption;
						}
						column.EditType = EditType.NoEdit;
						column.Width = 40;
						column.TextAlignment = TextAlignment.Center;
						column.AggregateFunction = AggregateFunction.Sum;
					}
					else if (column.DataMember == "prichod")
					{
						column.EditType = EditType.NoEdit;
						column.Caption = "Príchod";
						column.Width = 54;
						column.FormatString = "HH:mm:ss";
						column.AllowGroup = false;
					}
					else if (column.DataMember == "odchod")
					{
						column.EditType = EditType.NoEdit;
						column.Caption = "Odchod";
						column.Width = 54;
						column.FormatString = "HH:mm:ss";
						column.AllowGroup = false;
					}
					else 
					{
						// Value columns take their caption and format from DataDef's "Dochadzka"
						// definitions. Whole-number formats get numeric editing, string formats a
						// 200-wide column, and numeric formats a sum.
						ColumnDef columnDef = DataDef.GetColumnDef("Dochadzka", column.DataMember);
						if (columnDef != null) 
						{
							if (DataDef.IsFormatNumber(columnDef.Format) && !DataDef.IsFormatDouble(columnDef.Format))
							{
								column.EditType = EditType.NumericEdit;
							}

							column.Caption = columnDef.Caption;
							column.Width = DataDef.IsFormatString(columnDef.Format) ? 200 : 60;
							column.TextAlignment = TextAlignment.Center;

							if (DataDef.IsFormatNumber(columnDef.Format) || DataDef.IsFormatDouble(columnDef.Format) || DataDef.IsFormatUnboundDouble(columnDef.Format))
							{
								column.AggregateFunction = AggregateFunction.Sum;
							}
						}
					}
				}
			}
			// Groups by TriedaMeno and sorts by StudentMeno, using the columns found in the loop
			// above.
			GridEXGroup groupTrieda = new GridEXGroup(columnTrieda, Janus.Windows.GridEX.SortOrder.Ascending);
			m_Form.GetMainGrid().CurrentTable.Groups.Add(groupTrieda);

			GridEXSortKey sortStudent = new GridEXSortKey(columnStudent, Janus.Windows.GridEX.SortOrder.Ascending);
			m_Form.GetMainGrid().CurrentTable.SortKeys.Add(sortStudent);
		}
		//------------------------------------------------------------------------------
		public GridEXFormatStyle GetCellVypocitaneFormatStyle()
		{
			if (m_styleVypocitane != null) return m_styleVypocitane;

			m_styleVypocitane = new GridEXFormatStyle();
			m_styleVypocitane.BackColor = Color.FromArgb(185, 199, 201);

			return m_styleVypocitane;
		}
		//------------------------------------------------------------------------------
		public GridEXFormatStyle GetCellVypocitaneZleFormatStyle()
		{
			if (m_styleVypocitaneZle != null) return m_styleVypocitaneZle;

			m_styleVypocitaneZle = new GridEXFormatStyle();
			m_styleVypocitaneZle.ForeColor = Color.FromArgb(255, 0, 00);
			m_styleVypocitaneZle.BackColor = Color.FromArgb(225, 199, 155);
			m_styleVypocitaneZle.FontBold = TriState.True;

			return m_styleVypocitaneZle;
		}
		//------------------------------------------------------------------------------
		public GridEXFormatStyle GetCellHlavnyPredmetFormatStyle()
		{
			if (m_styleHlavnyPredmet != null) return m_styleHlavnyPredmet;

			m_styleHlavnyPredmet = new GridEXFormatStyle();
			m_styleHlavnyPredmet.ForeColor = Color.FromArgb(80, 00, 00);
			m_styleHlavnyPredmet.BackColor = Color.FromArgb(255, 189, 125);
			m_styleHlavnyPredmet.FontBold = TriState.True;

			return m_styleHlavnyPredmet;
		}
		//------------------------------------------------------------------------------
		public GridEXFormatStyle GetCellObligatnyNastrojFormatStyle()
		{
			if (m_styleObligatnyNastroj != null) return m_styleObligatnyNastroj;

			m_styleObligatnyNastroj = new GridEXFormatStyle();
			m_styleObligatnyNastroj.ForeColor = Color.FromArgb(00, 80, 00);
			m_styleObligatnyNastroj.BackColor = Color.FromArgb(155, 199, 225);
			m_styleObligatnyNastroj.FontBold = TriState.True;

			return m_styleObligatnyNastroj;
		}
		//------------------------------------------------------------------------------
		public void GridLoadingRow(RowLoadEventArgs e)
		{
			if (e.Row.Table.Key != "tTabulka") return;
            var cell_Stav = e.Row.Cells["stav"];
			string stav = cell_Stav.Value == null ? "" : cell_Stav.Value.ToString();

			if (stav == STAV_VYPOCITANY) 
			{
				foreach (string col in m_columns) e.Row.Cells[col].FormatStyle = GetCellVypocitaneFormatStyle();
			}
			if (MainForm.m_reg2008cached && stav == STAV_ZADANY_AJ_VYPOCITANY_ROZDIELNY) 
			{
				// In Prehlad mode m_prehladChyby is not null, and this whole-row styling is
				// skipped because m_columns names exist as table columns only in single-date mode.
				if (m_prehladChyby == null)
				{
					foreach (string col in m_columns) e.Row.Cells[col].FormatStyle = GetCellVypocitaneZleFormatStyle();
				}
				if (m_prehladChyby != null && m_prehladChyby.Count > 0 && e.Row.Cells["StudentID"].Value != DBNull.Value)
				{
					// Split periods have no single "obdobie<i>" cell, so only the unsplit layout
					// is marked per period.
					if (!m_Form.m_controlDochadzkaZiakov.RozbitStlpce)
					{
						for (int i = 0; i < m_intervaly.Length - 1; i++) 
						{
							string key = e.Row.Cells["StudentID"].Value + "#" + i;
							DochadzkaSpolu infoSpolu = (DochadzkaSpolu) m_prehladChyby[key];
							if (infoSpolu != null)
							{
								e.Row.Cells["obdobie"+i].FormatStyle = GetCellVypocitaneZleFormatStyle();
							}
						}
					}
				}
			}
			
			// Runs only when the PredmetID cell holds an int; with no Predmet chosen that int is
			// 0, so no match is expected.
			if (MainForm.m_reg2013cached && e.Row.Cells["PredmetID"].Value != null && e.Row.Cells["PredmetID"].Value is int)
			{
				bool nastroj_hlavny = false;
				bool nastroj_obligatorny = false;
				int studentid = (int) e.Row.Cells["StudentID"].Value;
				int predmetID = (int) e.Row.Cells["PredmetID"].Value;

				// Takes the student's StudentExtra rows for the current year. A row whose
				// p_hlavny_predmet or p_obligatny_nastroj equals the row's Predmet sets the
				// matching flag, and p_hlavny_predmet wins when both match.
				MainDataSet.StudentExtraRow[] cur_predmetRows = (MainDataSet.StudentExtraRow[]) m_Form.GetDataSet().StudentExtra.Select("StudentID=" + studentid + " AND YearID=" + m_Form.m_CurrentYear);

				foreach (MainDataSet.StudentExtraRow pRow in cur_predmetRows) 
				{
					if (!pRow.Isp_hlavny_predmetNull() && pRow.p_hlavny_predmet == predmetID) nastroj_hlavny = true;
					if (!pRow.Isp_obligatny_nastrojNull() && pRow.p_obligatny_nastroj == predmetID) nastroj_obligatorny = true;
				}
				
				if (e.Row.Cells["PredmetMeno"].Value != DBNull.Value)
				{
					if (nastroj_hlavny) e.Row.Cells["PredmetMeno"].FormatStyle = GetCellHlavnyPredmetFormatStyle();
					else if (nastroj_obligatorny) e.Row.Cells["PredmetMeno"].FormatStyle = GetCellObligatnyNastrojFormatStyle();
				}
			}
		}
		//------------------------------------------------------------------------------
		public void GridCellUpdated(ColumnActionEventArgs e)
		{
			SetModifiedFlag();
			
			try 
			{
				// Reads the row at the grid's current position and its "stav" value before
				// touching the edited cell.
				GridEXRow row = m_Form.GetMainGrid().GetRow(m_Form.GetMainGrid().Row);
				string stav = row.Cells["Stav"].Value.ToString();
				if (stav == STAV_ZADANY || stav == STAV_ZADANY_AJ_VYPOCITANY_ROZDIELNY) 
				{
					row.Cells["stav"].Value = STAV_ZMENENY;
				}
				if (stav == STAV_VYPOCITANY) 
				{
					row.Cells["stav"].Value = STAV_NOVY;
				}
				GridEXCell cell = row.Cells[e.Column];
				object val = cell.Value;
				if (cell.DataChanged) 
				{
					double dVal = 0;
					// Null or DBNull counts as 0, and a value of any other type also stays 0 for
					// the checks below.
					if (val == null || val == DBNull.Value) dVal = 0;
					else if (val is double) dVal = (double) val;
					else if (val is int) dVal = (int) val;
					
					// The upper limit scales with the type value. With Typ 7 the limit is 84, so
					// an entry of 90 clears the cell and is then treated as 0.
					if (dVal > m_Form.m_controlDochadzkaZiakov.Typ * 12)
					{
						row.Cells[e.Column].Value = DBNull.Value;
						dVal = 0;
					}
					
					if (dVal >= 0)
					{
						// Editing a Teoria or Prax cell recomputes the total column from both
						// cells, with 0 as the fallback for empty ones. Example: TeoriaOspr 3 and
						// PraxOspr 2 set Ospr to 5.
						if (e.Column.Key.Contains("Teoria") || e.Column.Key.Contains("Prax"))
						{
							if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s"))
							{
								double dTeoria = MainTools.Tools.StrToDouble(row.Cells[e.Column.Key.Replace("Prax", "Teoria")].Value.ToString(), 0d);
								double dPrax = MainTools.Tools.StrToDouble(row.Cells[e.Column.Key.Replace("Teoria", "Prax")].Value.ToString(), 0d);
								double dSucet = dTeoria + dPrax;
								row.Cells[e.Column.Key.Replace("Teoria", "").Replace("Prax", "")].Value = dSucet;
							}
						}
					}
				}
			}
			catch (Exception ex) 
			{
				Console.WriteLine(ex);
			}
		}
		//------------------------------------------------------------------------------
		public void GridMouseHover()
		{
			GridArea area = m_Form.GetMainGrid().HitTest();
			if (area == GridArea.Cell) return;

			string text = "";
			// In header and total areas, every column except the descriptive ones gets the "Spolu:
			// " prefix with its caption.
			if (area == GridArea.GroupTotals || area == GridArea.ColumnHeader || area == GridArea.TotalRow || area == GridArea.TotalRowLeftColumn) 
			{
				GridEXColumn column = m_Form.GetMainGrid().ColumnFromPoint();
				if (column != null &&
					column.DataMember != null && 
					column.Caption != null && 
					column.DataMember != "StudentMeno" && 
					column.DataMember != "PredmetMeno" && 
					column.DataMember != "TriedaMeno" && 
					column.DataMember != "Pohlavie" && 
					column.DataMember != "p_cislo_katalogu" && 
					column.DataMember != "p_rodne_cislo" 
					) 
				{
					text = "Spolu: " + column.Caption;
				}
			}
			else if (area == GridArea.RecordSelector)
			{
				GridEXColumn column = m_Form.GetMainGrid().ColumnFromPoint();
				if (column != null && column.DataMember != null) 
				{
					// The row index comes from the last mouse coordinates kept in m_Form.HAO and
					// is checked against RowCount before use.
					int rowIndex = m_Form.GetMainGrid().RowPositionFromPoint(m_Form.HAO.m_lastMainGridMouseX, m_Form.HAO.m_lastMainGridMouseY);
					if (rowIndex >= 0 && rowIndex < m_Form.GetMainGrid().RowCount) 
					{
						// For a period column, the period index is parsed the same way as in
						// AddCustomDataTableStyle, and the sum for period n is recomputed with the
						// shown type.
						if (column.DataMember.StartsWith("obdobie")) 
						{
							try
							{
								GridEXRow row = m_Form.GetMainGrid().GetRow(rowIndex);
								{
									int typ = m_Form.m_controlDochadzkaZiakov.Typ;
									string period = column.DataMember.Substring("obdobie".Length);
									int ix = period.IndexOf('_');
									if (ix >= 0) period = period.Substring(0, ix);
									int n = int.Parse(period);

									StringBuilder vypocet = new StringBuilder();
									// vypocet collects explanation text from ChybanieZiaka; it is
									// appended only when m_reg2011cached is set.
									DochadzkaSpolu infoSpolu = new ChybanieZiaka(m_Form, (int) row.Cells["StudentID"].Value, m_Form.m_controlDochadzkaZiakov.PredmetID).GetSpoluKorigovanyZaciatok(m_intervaly[n], m_intervaly[n+1], typ, vypocet);
									
									text = "Obdobie: " + column.Caption;
									if (typ == Const.TYP_TYZDEN)
									{
										text += " (od " + DataProp.GetDatumPropertyValue(m_intervaly[n], "datum") + ")";
									}

									if (infoSpolu != null) 
									{
										text += "\n";
										text += "Ospravedlnené hodiny: " + MainTools.Tools.DoubleToStr(infoSpolu.Ospr, 1);
										if (infoSpolu.Neosp != 0) text += ", neospravedlnené hodiny: " + MainTools.Tools.DoubleToStr(infoSpolu.Neosp, 1);
										
										// The Teoria and Prax parts are listed only when some Prax
										// hours exist.
										if (infoSpolu.PraxOspr != 0 || infoSpolu.PraxNeosp != 0) 
										{
											text += ", teória: " + MainTools.Tools.DoubleToStr(infoSpolu.TeoriaOspr, 1);
											if (infoSpolu.TeoriaNeosp != 0) text += " (" + MainTools.Tools.DoubleToStr(infoSpolu.TeoriaNeosp, 1) + ")";
											
											text += ", prax: " + MainTools.Tools.DoubleToStr(infoSpolu.PraxOspr, 1);
											if (infoSpolu.PraxNeosp != 0) text += " (" + MainTools.Tools.DoubleToStr(infoSpolu.PraxNeosp, 1) + ")";
										}
										
										if (infoSpolu.Neskore != 0) text += "\nNeskoré príchody: " + infoSpolu.Neskore;
	
										// The mismatch note uses the same "StudentID#n" key that
										// FillDataGrid stored.
										if (m_prehladChyby != null && MainForm.m_reg2008cached)
										{
											DochadzkaSpolu infoSpolu2 = null;
											infoSpolu2 = (DochadzkaSpolu) m_prehladChyby[row.Cells["StudentID"].Value + "#" + n];
											if (infoSpolu2 != null) text += "\nÚdaje vypočítané z dochádzky po dňoch (či týždňoch) sú odlišné!";
										}
									}
									if (vypocet.Length > 0 && MainForm.m_reg2011cached) text += "\n" + vypocet.ToString().Trim();
								}
							}
							catch(Exception ex) 
							{
								MainTools.Tools.EvidujRunLog(ex.ToString() + "DochadzkaZiakov::GridMouseMove - obdobie");
							}
						}
						else if (column.DataMember.StartsWith("Spolu"))
						{
							GridEXRow row = m_Form.GetMainGrid().GetRow(rowIndex);
							if (row != null) 
							{
								GridEXCell cell = row.Cells[column];
								if (cell != null && cell.Value != null) 
								{
									text = column.Caption + ": " + cell.Value.ToString();
								}
							}
						}
						else if (column.DataMember == "Pohlavie")
						{
							GridEXRow row = m_Form.GetMainGrid().GetRow(rowIndex);
							if (row != null)
							{
								GridEXCell cell = row.Cells[column];
								if (cell != null && cell.Value != null)
								{
									switch (cell.Value.ToString())
									{
										case "M": text = "chlapec"; break;
										case "Ž": text = "dievča"; break;
									}
								}
							}
						}
						else if (column.DataMember == "prichod" || column.DataMember == "odchod")
						{
							GridEXRow row = m_Form.GetMainGrid().GetRow(rowIndex);
							if (row != null)
							{
								GridEXCell cell = row.Cells[column];
								if (cell != null && cell.Value != null)
								{
									if (column.DataMember == "prichod") text = "Príchod";
									else if (column.DataMember == "odchod") text = "Odchod";
									if (cell.Value != DBNull.Value) text += ": " + cell.Value;
								}
							}
						}
						else if (
							column.DataMember == "Ospr" ||
							column.DataMember == "Neosp" ||
							column.DataMember == "TeoriaOspr" ||
							column.DataMember == "TeoriaNeosp" ||
							column.DataMember == "PraxOspr" ||
							column.DataMember == "PraxNeosp" ||
							column.DataMember == "Neskore"
							)
						{
							// Single-date value cell: shows its caption and value, and notes when
							// editing is blocked using the same rights split as
							// AddCustomDataTableStyle. It then compares the value with a freshly
							// computed sum.
							try 
							{
								GridEXRow row = m_Form.GetMainGrid().GetRow(rowIndex);
								string stav = row.Cells["stav"].Value.ToString();
								GridEXCell cell = row.Cells[column];
								// Non-numeric values stay 0 for display and comparison.
								double dVal = 0f;
								if (cell.Value != null)
								{
									if (cell.Value is double) dVal = (double) cell.Value;
									else if (cell.Value is int) dVal = (int) cell.Value;
								}

								bool toRead = m_bReadOnly;
								if (!toRead) 
								{
									if (!UserRights.IsWrite(m_rightTeoria) && column.DataMember.ToLower().IndexOf("prax") < 0) toRead = true;
									else if (!UserRights.IsWrite(m_rightPrax) && column.DataMember.ToLower().IndexOf("prax") >= 0) toRead = true;
								}
								text = (toRead ? "Editovanie nie je povolené.\n": "") + m_Form.m_DataDef.GetColumnCaption("Dochadzka", column.DataMember) + ": " + MainTools.Tools.DoubleToStr(dVal, 1);

								StringBuilder vypocet = new StringBuilder();
								DochadzkaSpolu infoSpolu = null;
								if (row.Cells["StudentID"].Value != null && row.Cells["StudentID"].Value is int)
								{
									int typ = m_Form.m_controlDochadzkaZiakov.Typ;
									// Steps the type down before recomputing: TYP_POLROK always
									// becomes TYP_MESIAC, and unless RozmienatAjZadaneIntervaly is
									// set, TYP_MESIAC becomes TYP_TYZDEN and TYP_TYZDEN becomes
									// TYP_HODINA. With pref_dochadzka_predmet_id set and no
									// Predmet chosen, the shown type is kept.
									if (m_Form.m_controlDochadzkaZiakov.PredmetID != 0 || !DataFormat.pref_dochadzka_predmet_id)
									{
										if (DochadzkaSpolu.RozmienatAjZadaneIntervaly)
										{
											if (typ == Const.TYP_POLROK) typ = Const.TYP_MESIAC;
										}
										else
										{
											if (typ == Const.TYP_POLROK) typ = Const.TYP_MESIAC;
											else if (typ == Const.TYP_MESIAC) typ = Const.TYP_TYZDEN;
											else if (typ == Const.TYP_TYZDEN) typ = Const.TYP_HODINA;
										}
									}
									infoSpolu = new ChybanieZiaka(m_Form, (int) row.Cells["StudentID"].Value, m_Form.m_controlDochadzkaZiakov.PredmetID).GetSpoluKorigovanyZaciatok(m_Form.m_controlDochadzkaZiakov.Datum, m_Form.m_controlDochadzkaZiakov.DatumDo, typ, vypocet);
								}
								if (stav != STAV_VYPOCITANY && 		// nieco sa spravilo
									m_Form.m_controlDochadzkaZiakov.Typ > Const.TYP_HODINA &&	// aby dava zmysel kontrola a vypis rozdielu mam prave ak datum je horsie ako hodina
									infoSpolu != null)
								{
									double dInfoSpolu = 0f;
									if (column.DataMember == "Ospr") dInfoSpolu = infoSpolu.Ospr;
									else if (column.DataMember == "Neosp") dInfoSpolu = infoSpolu.Neosp;
									else if (column.DataMember == "TeoriaOspr") dInfoSpolu = infoSpolu.TeoriaOspr;
									else if (column.DataMember == "TeoriaNeosp") dInfoSpolu = infoSpolu.TeoriaNeosp;
									else if (column.DataMember == "PraxOspr") dInfoSpolu = infoSpolu.PraxOspr;
									else if (column.DataMember == "PraxNeosp") dInfoSpolu = infoSpolu.PraxNeosp;
									else if (column.DataMember == "Neskore") dInfoSpolu = infoSpolu.Neskore;

									// The computed value is appended only when it differs from the
									// cell. For example, a cell of 6 with a sum of 5.5 adds 5.5,
									// shown with two decimals.
									if (dVal != dInfoSpolu) text += ", vypočítaná hodnota: " + MainTools.Tools.DoubleToStr(dInfoSpolu, 2);
								}
								// Rows filled or checked from computed data also name the sources
								// of the sum according to the shown type.
								if (stav == STAV_VYPOCITANY || stav == STAV_ZADANY_AJ_VYPOCITANY_ROZDIELNY)
								{
									if (m_Form.m_controlDochadzkaZiakov.Typ == Const.TYP_TYZDEN)
									{
										if (DochadzkaSpolu.RozmienatAjZadaneIntervaly)	text += "\nÚdaje sú vypočítané z dochádzky po dňoch a týždňoch";
										else											text += "\nÚdaje sú vypočítané z dochádzky po dňoch";
									}
									else if (m_Form.m_controlDochadzkaZiakov.Typ == Const.TYP_MESIAC)
									{
										if (DochadzkaSpolu.RozmienatAjZadaneIntervaly)	text += "\nÚdaje sú vypočítané z dochádzky po týždňoch, dňoch, prípadne mesiacoch";
										else											text += "\nÚdaje sú vypočítané z dochádzky po týždňoch, prípadne dňoch";
									}
									else 
									{
										text += "\nÚdaje sú vypočítané z dochádzky po mesiacoch, týždňoch, prípadne dňoch";
									}
									if (DataFormat.pref_dochadzka_predmet_id && m_Form.m_controlDochadzkaZiakov.PredmetID == 0) text += " alebo z dochádzky po predmetoch";
								}
								if (vypocet.Length > 0 && MainForm.m_reg2011cached) text += "\n" + vypocet.ToString().Trim();
							}
							catch(Exception ex) 
							{
								MainTools.Tools.EvidujRunLog(ex.ToString() + "DochadzkaZiakov::GridMouseMove");
							}
						}
					}
				}
			}
			
			// Areas not handled above leave text empty, which clears the tooltip.
			m_Form.mainTooltip.SetToolTip(m_Form.GetMainGrid(), text);
		}

		//--------------------------------------------------------------------------------
		public void SetModifiedFlag()
		{
			if (!m_bModified) 
			{
				m_Form.m_controlDochadzkaZiakov.MyEnable(false);
				m_Form.HAO.EnableSaveClearButtons(false, 13);
			}
			m_bModified = true;
		}
		//--------------------------------------------------------------------------------
		public void ClearModifiedFlag()
		{
			m_bModified = false;
			m_Form.HAO.EnableSaveClearButtons(true, 13);

			m_Form.m_controlDochadzkaZiakov.MyEnable(true);
		}
		//--------------------------------------------------------------------------------
		public void Save()
		{
			int typ = m_Form.m_controlDochadzkaZiakov.Typ;
			DateTime date = m_Form.m_controlDochadzkaZiakov.Datum;
			int predmetID = m_Form.m_controlDochadzkaZiakov.PredmetID;
			bool uloz = false;

			// Only this method's table is read; grid edits reach it through the data binding.
			DataTable table = m_DS.Tables["tTabulka"];
			foreach(DataRow row in table.Rows) 
			{
				string stav = row["stav"].ToString();
				if (stav == STAV_ZMENENY || stav == STAV_NOVY) 
				{
					if (typ != Const.TYP_POLROK)	// do databazy necukam rocne dochadzky, to sa robi cez znamky v predmete
					{											// za predmet je v ramci polrok date 31.8...
						MainDataSet.DochadzkaRow dochaRow = m_Form.GetDataSet().Dochadzka.FindByDatumPredmetIDStudentIDTypYearID(date, predmetID, (int)row["StudentID"], typ, m_Form.m_CurrentYear);

						// A row counts as having content when any in-use column holds something
						// other than empty or "0". A row that is all zero or empty deletes its
						// stored record instead.
						bool existujeZmena = false;
						foreach (string c in m_columns)
						{
							if (c.Contains("Teoria")) 
							{
								if (!m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("t")) continue;
							}
							else if (c.Contains("Prax")) 
							{
								if (!m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("p")) continue;
							}
							else if (!m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s") && (c.Contains("Ospr") || c.Contains("Neosp"))) continue;

							if (row[c] != DBNull.Value)
							{
								string val = row[c].ToString();
								if (val != "" && val != "0") { existujeZmena = true; break; }
							}
						}
						if (existujeZmena)
						{
							// New records get key fields, a change stamp, the user and a new ID
							// from GetNewZnamkyUdalostID. An existing record without an ID gets
							// one here.
							if (dochaRow == null)
							{
								//udaje
								dochaRow = m_Form.GetDataSet().Dochadzka.NewDochadzkaRow();
								dochaRow.Datum = date;
								dochaRow.Typ = typ;
								dochaRow.PredmetID = predmetID;
								dochaRow.StudentID = (int)row["StudentID"];
								dochaRow.YearID = m_Form.m_CurrentYear;
								dochaRow.p_zmena = MainTools.Tools.DateTimeDB(DateTime.Now);
								dochaRow.p_zmena_user = m_Form.m_UserRights.GetUserID();
								dochaRow.DochadzkaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();

								m_Form.GetDataSet().Dochadzka.AddDochadzkaRow(dochaRow);
							}
							else if (dochaRow.IsDochadzkaIDNull())
							{
								dochaRow.DochadzkaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
							}

							// Teoria values are stored inside totals. When "s" is in use the
							// Teoria name is skipped, because its total column already holds the
							// sum. Otherwise Teoria plus Prax (e.g. 3 + 2 = 5) is written to the
							// total column, overwriting the Ospr/Neosp value copied earlier in the
							// loop.
							foreach (string c in m_columns)
							{
								string stlpec = c;
								object val = null;
								if (c.Contains("Teoria"))
								{
									stlpec = c.Replace("Teoria", "");
									if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s")) continue;

									object objPrax = row[c.Replace("Teoria", "Prax")];
									if (objPrax == DBNull.Value || row[c] == DBNull.Value)
									{
										val = row[c];
									}
									else
									{
										val = (double) row[c] + (double) objPrax;
									}
								}
								else
								{
									val = row[c];
								}

								// The change stamp and user are refreshed only when the string
								// form of a value differs.
								if (dochaRow[stlpec].ToString() != val.ToString())
								{
									dochaRow.p_zmena = MainTools.Tools.DateTimeDB(DateTime.Now);
									dochaRow.p_zmena_user = m_Form.m_UserRights.GetUserID();
								}
								dochaRow[stlpec] = val;
							}
							uloz = true;
						}
						else // nie je zmena (cize bol zadany 0 a teda sa ma delete
						{
							if (dochaRow != null)
							{
								dochaRow.Delete();
								uloz = true;
							}
						}
					}
				}
			}

			// A single Update call pushes the whole Dochadzka table, and it runs only when some
			// record was added, changed or deleted.
			if (uloz) m_Form.m_DataManag.Update("Dochadzka");
		}
	}
}

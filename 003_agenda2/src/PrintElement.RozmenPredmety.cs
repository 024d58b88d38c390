/*
 * Builds the grades table for one printed report section of a single student's record. It reads
 * the element's parameters, checks the student and report-card rows, and fills the report tables.
 * It then works out how many subject rows to print, sizes the columns and rows, and adds a title,
 * column headers, optional behaviour rows and one row of name and grade cells per subject. The AP
 * parameter chooses one of three layouts: the isClubs layout, the maturita layout or the ordinary
 * subject layout. When the rows would run past the page, the table continues in a new section
 * inserted after the current one. The method replaces m_sekcia, advances m_lastGroupFontSizeID and
 * carries gt.m_predmetNadRamecDoteraz forward for later calls.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Containers;
using MainTools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml;

namespace agenda2
{
	public partial class PrintElement
	{
		/// <summary>
		/// Returns false only when a real (non-VZOR) print lacks usable data: no student rows, an
		/// index past the table, a deleted row, or a missing report-card row outside maturita.
		/// Every other path, including a hidden empty section, returns true.
		/// </summary>
		private bool RozmenPredmety(MainForm m_Form, GenerickeTlacivo gt, List<PrintElement> objekty)
		{
			// The parent node is read before OdstrihniSa is called. It is passed to every cell and
			// frame added below.
			XmlNode parentNode = m_xml.ParentNode;
			OdstrihniSa();
			Dictionary<string, string> parametre = GetParametre();
			// These defaults bound the row height computed later. A parameter overrides them, and
			// StrToDouble falls back to the same default when the text does not parse.
			float minRowHeight = 20f;
			float maxRowHeight = 200f;
			if (parametre.ContainsKey("MINLINEHEIGHT"))
			{
				minRowHeight = (float)Tools.StrToDouble(parametre["MINLINEHEIGHT"], 20.0);
			}
			if (parametre.ContainsKey("MAXLINEHEIGHT"))
			{
				maxRowHeight = (float)Tools.StrToDouble(parametre["MAXLINEHEIGHT"], 200.0);
			}
			// Only the values 1 to 3 are cast to a subject type. A missing, unparsable or
			// out-of-range value keeps TypNedefinovany.
			xTrPr.PredmetTyp predmetTyp = xTrPr.PredmetTyp.TypNedefinovany;
			if (parametre.ContainsKey("PREDMETTYP"))
			{
				int typValue = Tools.StrToInt(parametre["PREDMETTYP"], 0);
				if (typValue >= 1 && typValue <= 3)
				{
					predmetTyp = (xTrPr.PredmetTyp)typValue;
				}
			}
			// HRUBKA2 becomes the line width passed to every title row added through
			// PridajTabulkaRiadok, default 4.
			double headerLineWidth = 4.0;
			if (parametre.ContainsKey("HRUBKA2"))
			{
				headerLineWidth = Tools.StrToDouble(parametre["HRUBKA2"], 4.0);
			}
			// The layout comes from AP: exactly "Krúžky" selects the isClubs layout and the prefix
			// "Maturitné predmety" selects maturita. The longer prefix also marks a retake, so
			// isMaturitaRetake is true only when isMaturita is true.
			bool isClubs = parametre["AP"] == "Krúžky";
			bool isMaturita = parametre["AP"].StartsWith("Maturitné predmety");
			bool isMaturitaRetake = parametre["AP"].StartsWith("Maturitné predmety opravné");
			// These template elements supply the formatting for the cells. Heading is used for
			// titles and column headers, subheading for maturita headers, text for subject names
			// and areas, and prop for data-bound values.
			PrintElement headingElement = GetParameterPrintElement("NADPIS");
			PrintElement subheadingElement = GetParameterPrintElement("PODNADPIS");
			PrintElement textElement = GetParameterPrintElement("TEXT");
			PrintElement propElement = GetParameterPrintElement("PROP");
			MainDataSet.StudentRow studentRow = null;
			// Outside VZOR mode a real student row must exist at gt.m_rowIDpreCustomizaciu. In
			// VZOR mode studentRow stays null, so later code that dereferences it is guarded by
			// the same VZOR test.
			if (gt.Settings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
			{
				if (m_Form.GetDataSet().Student.Rows.Count == 0)
				{
					return false;
				}
				if (gt.m_rowIDpreCustomizaciu >= m_Form.GetDataSet().Student.Rows.Count)
				{
					return false;
				}
				studentRow = m_Form.GetDataSet().Student[gt.m_rowIDpreCustomizaciu];
				if (studentRow == null || studentRow.RowState == DataRowState.Deleted)
				{
					return false;
				}
			}
			// The report tables are filled before any lookup below. Maturita fills "Maturita" in
			// place of "Vysvedcenie", and both fill StudentProperty and Predmet.
			if (isMaturita)
			{
				m_Form.m_DataProp.FillReportTable("Maturita", false);
			}
			else
			{
				m_Form.m_DataProp.FillReportTable("Vysvedcenie", false);
			}
			m_Form.m_DataProp.FillReportTable("StudentProperty", false, true);
			m_Form.m_DataProp.FillReportTable("Predmet", false);
			MainDataSet.VysvedcenieRow vysvedcenieRow = null;
			// The report-card row is found by StudentID, YearID and Kopia. Without one, only the
			// maturita layout continues, with vysvedcenieRow left null.
			if (gt.Settings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
			{
				m_Form.m_DataProp.FillReportTable("Trieda", false);
				vysvedcenieRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
				if (vysvedcenieRow == null && !isMaturita)
				{
					return false;
				}
			}
			// The grading type comes from the report card, or 0 when there is no row or the column
			// is null. The settings value replaces it in VZOR mode or whenever that value is
			// positive.
			int typProspechu = (vysvedcenieRow != null) ? (vysvedcenieRow.Isp_typprospechNull() ? 0 : vysvedcenieRow.p_typprospech) : 0;
			if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR || gt.Settings.m_typProspechu > 0)
			{
				typProspechu = gt.Settings.m_typProspechu;
			}
			VysvedcenieFullRow vysvedcenieFullRow = (vysvedcenieRow != null) ? new VysvedcenieFullRow(m_Form, vysvedcenieRow) : null;
			List<PredtlacenyPredmet> predtlacene = null;
			int subjectCount = 0;
			int subjectRowCount = 0;
			int voluntaryCount = 0;
			// The term range is 1 to 2, narrowed by the Polrok1 and Polrok2 flags. If both flags
			// are off, firstPolrok is 2 and lastPolrok is 1, so every per-term loop runs zero
			// times.
			int firstPolrok = 1;
			if (!gt.Settings.Polrok1)
			{
				firstPolrok = 2;
			}
			int lastPolrok = 2;
			if (!gt.Settings.Polrok2)
			{
				lastPolrok = 1;
			}
			TriedaPredmet triedaPredmet = null;
			if (isClubs)
			{
				int clubCount = 0;
				// In VZOR mode, or when PocetKruzkov is 0, the setting is taken as the count
				// directly. This means a real student with PocetKruzkov 0 gets zero clubs and the
				// section is hidden below.
				if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR || gt.Settings.PocetKruzkov == 0)
				{
					clubCount = gt.Settings.PocetKruzkov;
				}
				else
				{
					// For each term, the first empty club slot among slots 1 to 3 sets the count
					// to the slots filled before it. The larger count across terms is kept. For
					// example, clubs 1 and 2 filled in term 1 and only club 1 in term 2 gives 2.
					// If all three slots are filled, the count for that term is 3.
					for (int clubPolrok = firstPolrok; clubPolrok <= lastPolrok; clubPolrok++)
					{
						// Slot 4 is never read and always counts as empty, so the inner loop
						// always ends by slot 4.
						for (int club = 1; club <= 4; club++)
						{
							string clubValue = (club <= 3) ? m_Form.m_DataProp.GetVysvedceniePropertyValue(vysvedcenieRow, "p_kruzok_c" + club + "_" + clubPolrok, null) : null;
							if (clubValue == null || clubValue == "")
							{
								if (clubCount >= club - 1)
								{
									break;
								}
								clubCount = club - 1;
								break;
							}
						}
					}
					// A positive setting acts as a floor on the scanned count. A setting of 2 with
					// a scan of 3 gives 3, and a setting of 4 with a scan of 1 gives 4.
					if (gt.Settings.PocetKruzkov > 0)
					{
						clubCount = Math.Max(gt.Settings.PocetKruzkov, clubCount);
					}
				}
				subjectCount = clubCount;
			}
			else if (isMaturita)
			{
				// Maturita row counts are fixed: a retake prints 3 subjects, and a regular exam
				// prints 9, of which the last 2 are voluntary.
				if (isMaturitaRetake)
				{
					subjectCount = 3;
					voluntaryCount = 0;
				}
				else
				{
					subjectCount = 9;
					voluntaryCount = 2;
				}
			}
			else
			{
				// triedaPredmet is built only for a real student. Its only use is to skip subjects
				// flagged SkolskyVzdelavaciProgram in the backward scan.
				if (gt.Settings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
				{
					triedaPredmet = TriedaPredmet.InitFromStudent(m_Form, studentRow, true);
				}
				// maxSubjects is the highest report-card slot the backward scan checks: 50 by
				// default, 16 for voliteľné and 4 for nepovinné subjects.
				int maxSubjects = 50;
				switch (predmetTyp)
				{
				case xTrPr.PredmetTyp.TypVolitelny:
					maxSubjects = 16;
					break;
				case xTrPr.PredmetTyp.TypNepovinny:
					maxSubjects = 4;
					break;
				}
				// For an undefined type the undefined template list is tried first, then the
				// povinný list when that comes back null or empty. predtlacene stays null when no
				// templates are configured at all.
				if (gt.Settings.m_predtlacenePredmety != null)
				{
					if (predmetTyp == xTrPr.PredmetTyp.TypNedefinovany)
					{
						predtlacene = gt.Settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypNedefinovany);
						if (predtlacene == null || predtlacene.Count == 0)
						{
							predtlacene = gt.Settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypPovinny);
						}
					}
					else
					{
						predtlacene = gt.Settings.GetPredtlacenePredmety(predmetTyp);
					}
				}
				// In VZOR mode the templates fully define the table. For example, three templates
				// with 1, 2 and 1 rows give subjectCount 3 and subjectRowCount 4.
				if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR && predtlacene != null)
				{
					subjectCount = predtlacene.Count;
					subjectRowCount = 0;
					foreach (PredtlacenyPredmet vzorPredmet in predtlacene)
					{
						subjectRowCount += vzorPredmet.PocetRiadkov;
					}
				}
				else
				{
					// This branch is reached without a report card only in VZOR mode without
					// templates, because a real student without one has already returned false.
					// Fixed placeholder counts are used.
					if (vysvedcenieFullRow == null)
					{
						switch (predmetTyp)
						{
						case xTrPr.PredmetTyp.TypNedefinovany:
						case xTrPr.PredmetTyp.TypPovinny:
							subjectCount = 20;
							break;
						case xTrPr.PredmetTyp.TypVolitelny:
							subjectCount = 4;
							break;
						case xTrPr.PredmetTyp.TypNepovinny:
							subjectCount = 2;
							break;
						}
					}
					else if (vysvedcenieFullRow != null && predmetTyp == xTrPr.PredmetTyp.TypNedefinovany && !gt.Settings.ClenenieStatnySkolsky)
					{
						int lastPovinny = 0;
						// Scanning down from slot 50 stops at the first slot holding an int ID, so
						// gaps below it are still counted. Slot 12 filled and slot 5 empty still
						// gives 12.
						for (int povinnyIndex = 50; povinnyIndex >= 1; povinnyIndex--)
						{
							object povinnyID = vysvedcenieFullRow.GetPredmetID(xTrPr.PredmetTyp.TypPovinny, povinnyIndex);
							if (povinnyID != null && povinnyID != DBNull.Value && povinnyID is int)
							{
								lastPovinny = povinnyIndex;
								break;
							}
						}
						int lastVolitelny = 0;
						if (!gt.ExistujeSekciaVolitelnePredmety())
						{
							for (int volitelnyIndex = 16; volitelnyIndex >= 1; volitelnyIndex--)
							{
								object volitelnyID = vysvedcenieFullRow.GetPredmetID(xTrPr.PredmetTyp.TypVolitelny, volitelnyIndex);
								if (volitelnyID != null && volitelnyID != DBNull.Value && volitelnyID is int)
								{
									lastVolitelny = volitelnyIndex;
									break;
								}
							}
						}
						// Example: povinné up to slot 12, volitelné up to slot 2, and one "potl"
						// template without a PredmetID gives 12 + 2 + 1 = 15 subjects.
						subjectCount = lastPovinny + lastVolitelny;
						if (predtlacene != null && predtlacene.Count > 0)
						{
							int unassignedCount = 0;
							foreach (PredtlacenyPredmet potlPredmet in predtlacene)
							{
								if (potlPredmet.PotlKey.StartsWith("potl"))
								{
									string assignedID = m_Form.m_DataProp.GetVysvedceniePropertyValue(vysvedcenieRow, potlPredmet.PotlKey + "->PredmetID", null);
									if (assignedID == null || assignedID == "")
									{
										unassignedCount++;
									}
								}
							}
							subjectCount += unassignedCount;
						}
					}
					else
					{
						// General case: the count is the highest slot holding an int ID, checked
						// from maxSubjects downward. An undefined type reads the povinný slots.
						for (int predmetIndex = maxSubjects; predmetIndex >= 1; predmetIndex--)
						{
							if (vysvedcenieFullRow != null)
							{
								object predmetID = vysvedcenieFullRow.GetPredmetID((predmetTyp == xTrPr.PredmetTyp.TypNedefinovany) ? xTrPr.PredmetTyp.TypPovinny : predmetTyp, predmetIndex);
								if (predmetID == null || predmetID == DBNull.Value || !(predmetID is int))
								{
									continue;
								}
								if (triedaPredmet != null)
								{
									int predmetIDValue = (int)predmetID;
									if (predmetTyp == xTrPr.PredmetTyp.TypNedefinovany && gt.Settings.ClenenieStatnySkolsky)
									{
										// Under the state/school split, a subject whose first
										// occurrence is marked SkolskyVzdelavaciProgram is
										// skipped. A lower slot can then set the count.
										xTrPr predmetVyskyt = triedaPredmet.GetPredmetVyskyt(predmetIDValue, 1);
										if (predmetVyskyt != null && predmetVyskyt.SkolskyVzdelavaciProgram)
										{
											continue;
										}
									}
								}
							}
							// When templates exist in general but the list for this specific type
							// is empty, the scan stops without setting a count, so subjectCount
							// stays 0.
							if (gt.Settings.m_predtlacenePredmety != null && gt.Settings.m_predtlacenePredmety.Count > 0 && predtlacene != null && predtlacene.Count == 0 && predmetTyp != xTrPr.PredmetTyp.TypNedefinovany)
							{
								break;
							}
							subjectCount = predmetIndex;
							break;
						}
					}
					// With m_bDodrzatPoctyRiadkovPredmetov set, an empty template list forces 0
					// subjects. A non-empty list of a different length replaces both the count and
					// the row total. An equal length keeps the count, and subjectRowCount is
					// raised to it later.
					if (predtlacene != null)
					{
						if (gt.Settings.m_bDodrzatPoctyRiadkovPredmetov)
						{
							bool useTemplateCount = false;
							if (predtlacene.Count == 0)
							{
								subjectCount = 0;
							}
							else if (predtlacene.Count > subjectCount)
							{
								useTemplateCount = true;
							}
							else if (predtlacene.Count > 0 && predtlacene.Count < subjectCount)
							{
								useTemplateCount = true;
							}
							if (useTemplateCount)
							{
								subjectCount = predtlacene.Count;
								subjectRowCount = 0;
								foreach (PredtlacenyPredmet templatePredmet in predtlacene)
								{
									subjectRowCount += templatePredmet.PocetRiadkov;
								}
								// When all these conditions hold, the row total is reset to 0. It
								// is then raised to subjectCount below, so double-row templates
								// add no extra rows.
								if (m_Form.m_CurrentYear == 2011 && !DataFormat.pref_tlacit_cisty_papier && m_Form.m_DataProp.m_lastReport != null && !gt.Settings.m_polrok1 && gt.Settings.m_polrok2)
								{
									subjectRowCount = 0;
								}
							}
						}
						else
						{
							// Otherwise the count is extended to reach the last "potl" template.
							// For example, 10 templates whose last "potl" sits at index 7 give
							// lastPotl 8, and the count becomes max(8, count).
							int lastPotl = 0;
							for (int templateIdx = predtlacene.Count - 1; templateIdx >= 0; templateIdx--)
							{
								if (predtlacene[templateIdx].PotlKey.StartsWith("potl"))
								{
									lastPotl = templateIdx + 1;
									break;
								}
							}
							subjectCount = Math.Max(lastPotl, subjectCount);
						}
					}
				}
			}
			// With no subjects outside maturita, the section is left out for a real student, for
			// the isClubs layout, or for an empty template list. The section is switched off only
			// if it holds no other elements. A VZOR print with a null template list still draws an
			// empty table.
			if (subjectCount == 0 && !isMaturita)
			{
				bool hideSection = false;
				if (predtlacene != null && predtlacene.Count == 0)
				{
					hideSection = true;
				}
				if (gt.Settings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
				{
					hideSection = true;
				}
				if (isClubs)
				{
					hideSection = true;
				}
				if (hideSection)
				{
					if (m_sekcia.m_elementy.Count == 0)
					{
						m_sekcia.m_bZapnuta = false;
					}
					return true;
				}
			}
			// Column count: one name column (none for the isClubs layout), plus one per enabled
			// term, plus one for areas. Both terms with areas give 4. Maturita replaces this with
			// 6, plus one each for the language and practical columns.
			int columnCount = isClubs ? 0 : 1;
			if (gt.Settings.Polrok1)
			{
				columnCount++;
			}
			if (gt.Settings.Polrok2)
			{
				columnCount++;
			}
			bool showAreas = gt.Settings.m_bVzdelavacieOblasti && !isClubs;
			if (showAreas)
			{
				columnCount++;
			}
			bool showLanguage = false;
			bool showPractical = false;
			if (isMaturita)
			{
				columnCount = 6;
				showLanguage = gt.Settings.m_bJazykSkusky;
				if (showLanguage)
				{
					columnCount++;
				}
				showPractical = gt.Settings.m_bPraktickaCast;
				if (showPractical)
				{
					columnCount++;
				}
			}
			float[] columnWidths = new float[columnCount];
			for (int widthIdx = 0; widthIdx < columnWidths.Length; widthIdx++)
			{
				columnWidths[widthIdx] = 0f;
			}
			// Maturita widths: the subject column takes a third of the width and the next three
			// take 7% each. A width of 1800 gives 600, 126, 126 and 126. The remaining entries
			// stay 0 here.
			if (isMaturita)
			{
				int widthIndex = 0;
				columnWidths[widthIndex] = rect.Width / 3f;
				widthIndex++;
				float narrowWidth = rect.Width * 0.07f;
				columnWidths[widthIndex] = narrowWidth;
				widthIndex++;
				columnWidths[widthIndex] = narrowWidth;
				widthIndex++;
				columnWidths[widthIndex] = narrowWidth;
			}
			else if (!isClubs)
			{
				// The term columns share SIRKAPOLROKY percent of the width, default 50. With a
				// width of 2000 that share is 1000. Two terms get 500 each, and one term puts 500
				// in the last column only.
				float polrokyWidth = rect.Width * 0.5f;
				if (parametre.ContainsKey("SIRKAPOLROKY"))
				{
					polrokyWidth = (float)(rect.Width * Tools.StrToDouble(parametre["SIRKAPOLROKY"], 50.0) / 100.0);
				}
				if (gt.Settings.PocetPolrokov == 1)
				{
					columnWidths[columnWidths.Length - 1] = polrokyWidth / 2f;
				}
				else if (gt.Settings.PocetPolrokov == 2)
				{
					polrokyWidth /= 2f;
					columnWidths[columnWidths.Length - 1] = (columnWidths[columnWidths.Length - 2] = polrokyWidth);
				}
			}
			// All widths, including the entries still 0, are handed to VypocitajSirkyStlpcov
			// before any cell is placed.
			VypocitajSirkyStlpcov(columnWidths);
			string langSuffix = "";
			string altSuffix = "";
			string altEnterSuffix = "";
			// Suffixes are appended to the bound property paths. A single non-SK language uses
			// that language code and "ALT". SK plus a second language uses "SK_enter_" or "SK_"
			// before the second code, and "SK_ALT" or "SK_enter_ALT" for the alt suffixes. Any
			// other mix leaves all three empty.
			if (gt.Settings.m_langs.Length == 1 && !gt.Settings.LangSK)
			{
				langSuffix = gt.Settings.m_langs[0];
				altSuffix = "ALT";
				altEnterSuffix = "ALT";
			}
			else if (gt.Settings.m_langs.Length == 2 && gt.Settings.LangSK)
			{
				if (isMaturita)
				{
					langSuffix = "SK_enter_" + gt.Settings.m_langs[1];
				}
				else if (DataFormat.pref_sk_alt_enter)
				{
					langSuffix = "SK_enter_" + gt.Settings.m_langs[1];
				}
				else
				{
					langSuffix = "SK_" + gt.Settings.m_langs[1];
				}
				altSuffix = "SK_ALT";
				altEnterSuffix = "SK_enter_ALT";
			}
			// These separators join the language variants. Names break onto new lines unless the
			// form is "Výpis známok" without areas. Header texts break lines only when the area
			// column is shown.
			string langSeparator = "\r\n";
			string polrokSeparator = " - ";
			string headerSeparator = " - ";
			if (showAreas)
			{
				headerSeparator = "\r\n";
			}
			if (gt.Settings.m_typTlaciva == "Výpis známok" && !gt.Settings.m_bVzdelavacieOblasti)
			{
				langSeparator = " - ";
			}
			// Column headers are shown for every layout except maturita. The isClubs layout also
			// drops them when only one term is printed.
			bool showColumnHeaders = !isMaturita;
			string tableTitle = "Prospech";
			if (isClubs)
			{
				tableTitle = "Záujmové útvary";
				if (gt.Settings.PocetPolrokov == 1)
				{
					showColumnHeaders = false;
				}
			}
			else if (predmetTyp == xTrPr.PredmetTyp.TypPovinny || predmetTyp == xTrPr.PredmetTyp.TypNedefinovany)
			{
				if (gt.Settings.ClenenieStatnySkolsky)
				{
					tableTitle = "Štátny vzdelávací program";
					// m_predpisYearID is compared as a string with "2011", so four-digit years
					// from 2011 on switch the title back to "Prospech".
					if (gt.Settings.m_predpisYearID != null && gt.Settings.m_predpisYearID.CompareTo("2011") >= 0)
					{
						tableTitle = "Prospech";
					}
				}
				else if ((gt.Settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypPovinny).Count > 0 && gt.Settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypVolitelny).Count == 0 && gt.Settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypNepovinny).Count == 0) || gt.Settings.m_predtlacenePredmety == null)
				{
					tableTitle = "Prospech";
				}
				else if (gt.Settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypNedefinovany).Count > 0 && gt.Settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypVolitelny).Count == 0)
				{
					tableTitle = "Prospech vo vyučovacích predmetoch";
				}
				else
				{
					tableTitle = "Prospech v povinných predmetoch";
				}
			}
			else if (predmetTyp == xTrPr.PredmetTyp.TypVolitelny)
			{
				if (gt.Settings.ClenenieStatnySkolsky)
				{
					tableTitle = "Školský vzdelávací program";
					if (gt.Settings.m_predpisYearID != null && gt.Settings.m_predpisYearID.CompareTo("2011") >= 0)
					{
						tableTitle = "Prospech";
					}
				}
				else
				{
					tableTitle = "Prospech vo voliteľných predmetoch";
				}
			}
			else if (predmetTyp == xTrPr.PredmetTyp.TypNepovinny)
			{
				tableTitle = "Prospech v nepovinných predmetoch";
			}
			// The subject rows are at least the subject count. On top of them come one title row,
			// one header row when headers are shown, and two behaviour rows. Maturita instead uses
			// subjects plus 3, plus 1 for the voluntary heading: 9 subjects give 13 rows.
			if (subjectRowCount < subjectCount)
			{
				subjectRowCount = subjectCount;
			}
			int rowCount = subjectRowCount + 1;
			if (showColumnHeaders)
			{
				rowCount++;
			}
			// behaviourTwoRows is not changed anywhere below, so showing behaviour always reserves
			// two rows.
			bool behaviourTwoRows = true;
			bool showBehaviour = gt.Settings.Spravanie && !isClubs && !isMaturita;
			if (predmetTyp == xTrPr.PredmetTyp.TypVolitelny || predmetTyp == xTrPr.PredmetTyp.TypNepovinny)
			{
				showBehaviour = false;
			}
			// Behaviour is dropped when the grading type resolved above has no behaviour mark
			// according to MaTypProspechuSpravanie.
			if (showBehaviour && !ZnamkyDataGrid.MaTypProspechuSpravanie(typProspechu))
			{
				showBehaviour = false;
			}
			if (showBehaviour)
			{
				rowCount++;
				if (behaviourTwoRows)
				{
					rowCount++;
				}
			}
			if (isMaturita)
			{
				rowCount = subjectCount + 3;
				if (voluntaryCount > 0)
				{
					rowCount++;
				}
			}
			// The height is split evenly over all rows and then clamped: 600 over 12 rows gives
			// 50, while 150 over 15 rows gives 10, which is raised to the 20 minimum.
			float rowHeight = rect.Height / rowCount;
			if (rowHeight < minRowHeight)
			{
				rowHeight = minRowHeight;
			}
			if (rowHeight > maxRowHeight)
			{
				rowHeight = maxRowHeight;
			}
			// columnIndex and currentY act as a cursor. They are passed by ref to every cell call
			// below, so the order of these calls fixes each cell's position.
			float currentY = rect.Top;
			int columnIndex = 0;
			PrintElement lastCell = null;
			// The behaviour label is double height and spans two columns when areas are shown. It
			// is followed by one header cell per term. The cursor then skips past the label
			// columns, and the per-term behaviour values go beneath the headers.
			if (showBehaviour)
			{
				PrintElement behaviourCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, gt.Settings.m_bVzdelavacieOblasti ? 2 : 1, columnWidths, rowHeight * 2f, ViacJazycnyString(gt, "Správanie", " - "), null, textElement, gt, parentNode, objekty);
				behaviourCell.vAlign = "2";
				behaviourCell.hAlign = "2";
				for (int headerPolrok = firstPolrok; headerPolrok <= lastPolrok; headerPolrok++)
				{
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, ViacJazycnyString(gt, ((headerPolrok == 1) ? "I" : "II") + ". polrok", polrokSeparator), null, headingElement, gt, parentNode, objekty);
					lastCell.vAlign = "2";
					lastCell.hAlign = "2";
					// With several languages, each language line gets an equal share of the row.
					// Two languages in a 40-high row give 20 per line.
					if (gt.Settings.m_langs.Length > 1)
					{
						lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
				}
				columnIndex += (gt.Settings.m_bVzdelavacieOblasti ? 2 : 1);
				for (int behaviourPolrok = firstPolrok; behaviourPolrok <= lastPolrok; behaviourPolrok++)
				{
					behaviourCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Vysvedcenie->p_spravanie_" + behaviourPolrok + langSuffix + "</prop>", "Známka: správanie-slovo", propElement, gt, parentNode, objekty);
					if (gt.Settings.m_langs.Length > 1)
					{
						behaviourCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
				}
			}
			// Two new font-size group IDs are taken: one shared by the external and internal part
			// headers, and one shared by the detail headers beneath them.
			if (isMaturita)
			{
				m_lastGroupFontSizeID++;
				int partGroupID = m_lastGroupFontSizeID;
				m_lastGroupFontSizeID++;
				int detailGroupID = m_lastGroupFontSizeID;
				// Maturita header layout: a title row, then double-height subject and level cells.
				// The external part spans 2 columns and the internal part spans 2 plus the
				// optional practical and language columns. The cursor then skips 2 columns before
				// the detail headers.
				PridajTabulkaRiadok(ref currentY, rowHeight, ViacJazycnyString(gt, "maturita_hodnotenie", " - "), headerLineWidth, headingElement, gt, parentNode, objekty);
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight * 2f, ViacJazycnyString(gt, "Predmet", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight * 2f, ViacJazycnyString(gt, "Úroveň", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				// Backslashes in the translated text are turned into line breaks.
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 2, columnWidths, rowHeight, ViacJazycnyString(gt, "Externá časť", "\r\n").Replace("\\", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				lastCell.m_nGroupFontSizeID = partGroupID;
				if (gt.Settings.m_langs.Length > 1)
				{
					lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
				}
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 2 + (showPractical ? 1 : 0) + (showLanguage ? 1 : 0), columnWidths, rowHeight, ViacJazycnyString(gt, "Interná časť", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				lastCell.m_nGroupFontSizeID = partGroupID;
				if (gt.Settings.m_langs.Length > 1)
				{
					lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
				}
				columnIndex += 2;
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, ViacJazycnyString(gt, "%", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				lastCell.m_nGroupFontSizeID = detailGroupID;
				if (gt.Settings.m_langs.Length > 1)
				{
					lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
				}
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, ViacJazycnyString(gt, "Percentil", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				lastCell.m_nGroupFontSizeID = detailGroupID;
				if (gt.Settings.m_langs.Length > 1)
				{
					lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
				}
				string writtenHeader = ViacJazycnyString(gt, "maturita_pisomna_forma", "\r\n").Replace("\\", "\r\n");
				if (gt.Settings.m_bJazykSkusky)
				{
					// When the exam-language column is on, spaces and '%' are trimmed from both
					// ends of the written-form header.
					writtenHeader = writtenHeader.Trim(new char[]
					{
						' ',
						'%'
					});
				}
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, writtenHeader, null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				lastCell.m_nGroupFontSizeID = detailGroupID;
				if (gt.Settings.m_langs.Length > 1)
				{
					lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
				}
				lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, ViacJazycnyString(gt, "Ústna forma", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
				lastCell.m_nGroupFontSizeID = detailGroupID;
				if (gt.Settings.m_langs.Length > 1)
				{
					lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
				}
				if (showPractical)
				{
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, ViacJazycnyString(gt, "Praktická časť", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
					lastCell.vAlign = "2";
					lastCell.hAlign = "2";
					lastCell.m_nGroupFontSizeID = detailGroupID;
					if (gt.Settings.m_langs.Length > 1)
					{
						lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
				}
				if (showLanguage)
				{
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, ViacJazycnyString(gt, "Jazyk skúšky", "\r\n"), null, subheadingElement, gt, parentNode, objekty);
					lastCell.vAlign = "2";
					lastCell.hAlign = "2";
					lastCell.m_nGroupFontSizeID = detailGroupID;
					if (gt.Settings.m_langs.Length > 1)
					{
						lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
				}
			}
			else
			{
				// Non-maturita tables get a single centred title row.
				lastCell = PridajTabulkaRiadok(ref currentY, rowHeight, ViacJazycnyString(gt, tableTitle, " - "), headerLineWidth, headingElement, gt, parentNode, objekty);
				lastCell.vAlign = "2";
				lastCell.hAlign = "2";
			}
			// The header texts are kept in a list so the same headers can be repeated when the
			// table continues in a new section.
			List<string> columnHeaders = new List<string>();
			if (showColumnHeaders && !isMaturita)
			{
				if (showAreas)
				{
					columnHeaders.Add(ViacJazycnyString(gt, "Vzdelávacia oblasť", headerSeparator));
				}
				if (!isClubs)
				{
					columnHeaders.Add(ViacJazycnyString(gt, "Vyučovacie predmety", headerSeparator));
				}
				for (int columnPolrok = firstPolrok; columnPolrok <= lastPolrok; columnPolrok++)
				{
					columnHeaders.Add(ViacJazycnyString(gt, (columnPolrok == 1) ? "I. polrok" : "II. polrok", polrokSeparator));
				}
				foreach (string header in columnHeaders)
				{
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, header, null, headingElement, gt, parentNode, objekty);
					lastCell.vAlign = "2";
					lastCell.hAlign = "2";
					MultiLineBunka(gt.Settings.m_langs.Length, lastCell);
				}
			}
			// ZNAMKY_CISLOM forces numeric grades and also sets m_zakazOpravovaniaStyluZnamok on
			// the shared data object.
			string znamkaStyle = GetZnamkaStyle(typProspechu, gt);
			if (parametre.ContainsKey("ZNAMKY_CISLOM"))
			{
				znamkaStyle = "Známka: číslo";
				m_Form.m_DataProp.m_zakazOpravovaniaStyluZnamok = true;
			}
			PrintElement areaCell = null;
			string lastAreaText = null;
			// Only the leading run of templates flagged HlavnyOdborStudia is counted. Flags true,
			// true, false, true give 2.
			int mainFieldCount = 0;
			if (predtlacene != null)
			{
				for (int mainIdx = 0; mainIdx < predtlacene.Count; mainIdx++)
				{
					if (!predtlacene[mainIdx].HlavnyOdborStudia)
					{
						break;
					}
					mainFieldCount++;
				}
			}
			// Numbering of nad rámec subjects continues from gt.m_predmetNadRamecDoteraz only for
			// volitelné subjects under the state/school split; otherwise it restarts at 0. The
			// final value is stored back at the end.
			int nadRamecIndex = 0;
			if (predmetTyp == xTrPr.PredmetTyp.TypVolitelny && gt.Settings.ClenenieStatnySkolsky)
			{
				nadRamecIndex = gt.m_predmetNadRamecDoteraz;
			}
			// A fresh pair of font-size groups, one for names and one for grades, is taken for
			// this table. A new pair is taken after each split.
			m_lastGroupFontSizeID++;
			int nameGroupID = m_lastGroupFontSizeID;
			m_lastGroupFontSizeID++;
			int gradeGroupID = m_lastGroupFontSizeID;
			// templateIndex follows the template position separately from subjectIndex. usedRows
			// starts at the non-subject rows: rowCount 15 with 12 subject rows gives 3.
			int templateIndex = 0;
			int usedRows = rowCount - subjectRowCount;
			float frameTop = rect.Top;
			for (int subjectIndex = 1; subjectIndex <= subjectCount; subjectIndex++)
			{
				float cellHeight = rowHeight;
				usedRows++;
				templateIndex++;
				string subjectName = "";
				PredtlacenyPredmet template = null;
				string propKey = null;
				if (!isClubs && !isMaturita)
				{
					if (predtlacene != null)
					{
						// Past the end of the list, a last template that is a fixed (non-"potl")
						// povinný or undefined subject, or a volitelný one under the split, holds
						// templateIndex at the last position. Every extra subject then reuses it
						// and advances nadRamecIndex. Otherwise template stays null.
						if (templateIndex > predtlacene.Count && predtlacene.Count > 0)
						{
							PredtlacenyPredmet lastTemplate = predtlacene[predtlacene.Count - 1];
							if (!lastTemplate.PotlKey.StartsWith("potl") && (lastTemplate.TypPredmetu == xTrPr.PredmetTyp.TypPovinny || lastTemplate.TypPredmetu == xTrPr.PredmetTyp.TypNedefinovany || (gt.Settings.ClenenieStatnySkolsky && lastTemplate.TypPredmetu == xTrPr.PredmetTyp.TypVolitelny)))
							{
								templateIndex--;
							}
						}
						if (templateIndex <= predtlacene.Count)
						{
							template = predtlacene[templateIndex - 1];
							if (!template.PotlKey.StartsWith("potl") && (template.TypPredmetu == xTrPr.PredmetTyp.TypPovinny || template.TypPredmetu == xTrPr.PredmetTyp.TypNedefinovany || (gt.Settings.ClenenieStatnySkolsky && template.TypPredmetu == xTrPr.PredmetTyp.TypVolitelny)))
							{
								nadRamecIndex++;
							}
						}
					}
					// Any template with more than one row doubles the cell height. Three rows
					// still give only twice rowHeight.
					if (template != null && template.PocetRiadkov > 1)
					{
						cellHeight = rowHeight * 2f;
					}
					// Split test: the middle of this row, measured from rect.Top, is compared
					// against the larger of rect.Bottom and 2700. With rowHeight 40, rect.Top 100
					// and usedRows 70, the value is 2800 - 20 + 100 = 2880, which exceeds 2700 and
					// splits the table.
					if ((float)usedRows * rowHeight - rowHeight / 2f + (cellHeight - rowHeight) + rect.Top > Math.Max(rect.Bottom, 2700f))
					{
						usedRows--;
						// The current row is not drawn here. The frame is closed over the rows
						// already placed, and the repeated header row, when present, is added to
						// rowCount so the new section is tall enough.
						PridajRamcekAUpravVelkost(parametre, usedRows, frameTop, (float)usedRows * rowHeight, gt, parentNode, objekty, true);
						bool repeatHeaders = columnHeaders.Count > 0;
						if (repeatHeaders)
						{
							rowCount++;
						}
						PrintElementSekcia nextSection = new PrintElementSekcia(m_sekcia);
						nextSection.zaciatok = currentY + 1f;
						// The new section starts just below the cursor and is sized for the rows
						// not yet placed. A 50-unit section tagged "medzera" follows it, and both
						// are inserted right after the current section in gt.Sekcie.
						nextSection.koniec = nextSection.zaciatok + (float)(rowCount - usedRows - 1) * rowHeight + 2f;
						PrintElementSekcia gapSection = new PrintElementSekcia(nextSection);
						gapSection.Tag = "medzera";
						gapSection.zaciatok = nextSection.koniec + 1f;
						gapSection.koniec = gapSection.zaciatok + 50f;
						for (int sectionIndex = 0; sectionIndex < gt.Sekcie.Count; sectionIndex++)
						{
							if (gt.Sekcie[sectionIndex] == m_sekcia)
							{
								gt.Sekcie.Insert(sectionIndex + 1, nextSection);
								gt.Sekcie.Insert(sectionIndex + 2, gapSection);
								break;
							}
						}
						// usedRows restarts at 1 for the row being placed. The repeated title and
						// header rows add to it, and the frame top moves to the new section.
						usedRows = 1;
						m_sekcia = nextSection;
						currentY += 2f;
						frameTop = currentY;
						if (repeatHeaders)
						{
							if (gt.Settings.m_predpisYearID != null && gt.Settings.m_predpisYearID.CompareTo("2011") >= 0)
							{
								usedRows++;
								lastCell = PridajTabulkaRiadok(ref currentY, rowHeight, ViacJazycnyString(gt, tableTitle, " - "), headerLineWidth, headingElement, gt, parentNode, objekty);
								lastCell.vAlign = "2";
								lastCell.hAlign = "2";
							}
							usedRows++;
							foreach (string repeatedHeader in columnHeaders)
							{
								lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, repeatedHeader, null, headingElement, gt, parentNode, objekty);
								lastCell.vAlign = "2";
								lastCell.hAlign = "2";
								MultiLineBunka(gt.Settings.m_langs.Length, lastCell);
							}
						}
						m_lastGroupFontSizeID++;
						nameGroupID = m_lastGroupFontSizeID;
						m_lastGroupFontSizeID++;
						gradeGroupID = m_lastGroupFontSizeID;
					}
					// A "potl" template binds to its own key. Other templates get a numbered key
					// by type, with PredmetNadRamec numbering once nadRamecIndex is positive. For
					// example, subject 3 as povinný, with nad rámec off and no volitelné section,
					// gives "PovinnyPredmet3".
					if (template != null)
					{
						if (template.PotlKey.StartsWith("potl"))
						{
							propKey = template.PotlKey;
						}
						else
						{
							switch (predmetTyp)
							{
							case xTrPr.PredmetTyp.TypNedefinovany:
							case xTrPr.PredmetTyp.TypPovinny:
								if (gt.Settings.PouzivajuSaPredmetyNadRamec)
								{
									propKey = ((nadRamecIndex > 0) ? ("PredmetNadRamec" + nadRamecIndex) : ("PovinnyPredmet" + subjectIndex));
								}
								else if (!gt.ExistujeSekciaVolitelnePredmety())
								{
									propKey = "PovinnyPredmet" + subjectIndex;
								}
								else
								{
									propKey = "Predmet" + subjectIndex;
								}
								break;
							case xTrPr.PredmetTyp.TypVolitelny:
								if (gt.Settings.PouzivajuSaPredmetyNadRamec)
								{
									propKey = ((nadRamecIndex > 0) ? ("PredmetNadRamec" + nadRamecIndex) : ("PVPredmet" + subjectIndex));
								}
								else
								{
									propKey = "PVPredmet" + subjectIndex;
								}
								break;
							case xTrPr.PredmetTyp.TypNepovinny:
								propKey = "VPredmet" + subjectIndex;
								break;
							}
						}
						// A double-row template uses one extra row, which keeps the split test and
						// the frame height in step.
						if (template.PocetRiadkov > 1)
						{
							usedRows++;
						}
					}
					else if (predmetTyp == xTrPr.PredmetTyp.TypNedefinovany)
					{
						propKey = "PovinnyPredmet" + subjectIndex;
					}
					else
					{
						switch (predmetTyp)
						{
						case xTrPr.PredmetTyp.TypPovinny:
							propKey = "Predmet" + subjectIndex;
							break;
						case xTrPr.PredmetTyp.TypVolitelny:
							propKey = "PVPredmet" + subjectIndex;
							break;
						case xTrPr.PredmetTyp.TypNepovinny:
							propKey = "VPredmet" + subjectIndex;
							break;
						}
					}
					// The subject ID comes from the report-card slot numbered subjectIndex, using
					// povinné slots for an undefined type. It resolves to a Predmet row only when
					// the ID is non-null.
					object predmetIdValue = null;
					if (vysvedcenieFullRow != null)
					{
						if (predmetTyp == xTrPr.PredmetTyp.TypNedefinovany)
						{
							predmetIdValue = vysvedcenieFullRow.GetPredmetID(xTrPr.PredmetTyp.TypPovinny, subjectIndex);
						}
						else
						{
							predmetIdValue = vysvedcenieFullRow.GetPredmetID(predmetTyp, subjectIndex);
						}
					}
					MainDataSet.PredmetRow predmetRow = (predmetIdValue != null && predmetIdValue != DBNull.Value) ? m_Form.GetDataSet().Predmet.FindByPredmetID((int)predmetIdValue) : null;
					// The area text comes from the template's VzdOblast. When an area object
					// resolves, its names replace the raw text. Without a template, the area comes
					// from the subject's p_vzdelavacia_oblast.
					if (showAreas)
					{
						VzdelavaciaOblast area = null;
						string areaText = "";
						if (predtlacene != null && templateIndex <= predtlacene.Count)
						{
							areaText = predtlacene[templateIndex - 1].VzdOblast;
							if (areaText != "")
							{
								area = predtlacene[templateIndex - 1].VzdelOblast;
								if (area != null)
								{
									areaText = "";
								}
							}
							if (area != null)
							{
								// With m_bVzdOblChs, areas "ch" and "cs" merge into "chs".
								// Otherwise, certain "potl" keys move into "chs" for the listed
								// m_predpisID values.
								if (gt.Settings.m_bVzdOblChs && (area.ID == "ch" || area.ID == "cs"))
								{
									area = VzdelavaciaOblast.Najdi("chs");
								}
								else
								{
									string templateKey = predtlacene[templateIndex - 1].PotlKey;
									string predpisID = gt.Settings.m_predpisID;
									if (predpisID != null && predpisID != "")
									{
										if (templateKey == "potl_občianska_náuka")
										{
											if (predpisID == "99" || predpisID == "9" || predpisID == "37" || predpisID == "34" || predpisID == "36" || predpisID == "32")
											{
												area = VzdelavaciaOblast.Najdi("chs");
											}
										}
										if (templateKey == "potl_dejepis")
										{
											if (predpisID == "37" || predpisID == "34" || predpisID == "32")
											{
												area = VzdelavaciaOblast.Najdi("chs");
											}
										}
										if ((templateKey == "potl_etická_výchova" || templateKey == "potl_náboženská_výchova") && (predpisID == "9" || predpisID == "37" || predpisID == "34" || predpisID == "36" || predpisID == "32"))
										{
											area = VzdelavaciaOblast.Najdi("chs");
										}
									}
								}
							}
						}
						else if (predmetRow != null && !predmetRow.Isp_vzdelavacia_oblastNull() && null != VzdelavaciaOblast.Najdi(predmetRow.p_vzdelavacia_oblast))
						{
							area = VzdelavaciaOblast.Najdi(predmetRow.p_vzdelavacia_oblast);
						}
						// Area names are added per enabled language, SK first, joined by the
						// language separator. If nothing results and a key exists, the cell binds
						// to the stored vzd_oblast.
						if (area != null)
						{
							if (gt.Settings.LangSK)
							{
								areaText += area.Nazov;
							}
							if (gt.Settings.LangMAD)
							{
								if (areaText != "")
								{
									areaText += langSeparator;
								}
								areaText += area.Madarsky;
							}
						}
						if (areaText == "" && propKey != null)
						{
							areaText = "<prop>Vysvedcenie->" + propKey + "->vzd_oblast" + altEnterSuffix + "</prop>";
						}
						// When a row repeats the previous non-empty area text, the earlier cell
						// grows by this row's height. The cursor only steps over the column, so
						// one merged cell covers the run.
						if (areaCell != null && lastAreaText == areaText && lastAreaText != "")
						{
							areaCell.rect.Height = areaCell.rect.Height + cellHeight;
							columnIndex++;
							if (areaCell.val.StartsWith("?#"))
							{
								areaCell.val = areaCell.val.Substring(2);
							}
							areaCell.wrapText = true;
						}
						else
						{
							lastAreaText = areaText;
							areaCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, cellHeight, areaText, null, textElement, gt, parentNode, objekty);
							areaCell.vAlign = "2";
							areaCell.hAlign = "2";
							MultiLineBunka(gt.Settings.m_langs.Length, areaCell);
						}
					}
					// The name comes from the Predmet row. In SK it is p_meno, optionally
					// capitalised. p_menoALT is appended when SK is not used or several languages
					// are printed.
					if (predmetRow != null)
					{
						if (gt.Settings.LangSK)
						{
							subjectName = predmetRow["p_meno"].ToString().Trim();
							if (subjectName.Length > 0 && DataFormat.pref_vysvedcenie_predmet_velke_pismeno && char.IsLower(subjectName, 0))
							{
								subjectName = char.ToUpper(subjectName[0]) + subjectName.Substring(1);
							}
						}
						if (!gt.Settings.LangSK || gt.Settings.m_langs.Length > 1)
						{
							string altName = predmetRow["p_menoALT"].ToString().Trim();
							if (altName != "")
							{
								if (subjectName != "")
								{
									subjectName += langSeparator;
								}
								subjectName += altName;
							}
						}
					}
					List<string[]> jazyky = null;
					bool isMainField = false;
					// A template name replaces that name. "technika" maps to a secondary or
					// primary school key by school type, and GetJazyky translations are
					// capitalised and joined. A single main field gets the prefix text.
					if (predtlacene != null && templateIndex <= predtlacene.Count)
					{
						isMainField = predtlacene[templateIndex - 1].HlavnyOdborStudia;
						subjectName = predtlacene[templateIndex - 1].Meno;
						if (subjectName != null && subjectName.ToLower().Trim() == "technika")
						{
							if (DataManag.SchoolTypeJeStredna(gt.Settings.m_typSkoly.ToString()))
							{
								subjectName = "technika_ss";
							}
							else
							{
								subjectName = "technika_zs";
							}
						}
						jazyky = gt.GetJazyky(subjectName);
						if (jazyky != null && jazyky.Count > 0)
						{
							StringBuilder stringBuilder = new StringBuilder();
							for (int jazykIndex = 0; jazykIndex < jazyky.Count; jazykIndex++)
							{
								string namePart = jazyky[jazykIndex][0];
								if (namePart != "")
								{
									if (stringBuilder.Length > 0)
									{
										stringBuilder.Append(langSeparator);
									}
									if (char.IsLower(namePart, 0))
									{
										namePart = namePart.Substring(0, 1).ToUpper() + namePart.Substring(1);
									}
									stringBuilder.Append(namePart);
								}
							}
							if (stringBuilder.Length > 0)
							{
								subjectName = stringBuilder.ToString();
							}
						}
						if (isMainField && mainFieldCount <= 1)
						{
							subjectName = "Hlavný odbor štúdia – " + subjectName;
						}
					}
					bool keepTemplateName = false;
					bool useShortName = false;
					bool wrapName = false;
					// For a real student, a name containing "....." binds to the stored name,
					// unless it is one of the two listed keys, a "Hra na" main field, or the paper
					// is not clean. In those cases the template text is kept.
					if (gt.Settings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR && propKey != null)
					{
						if (subjectName.Contains("....."))
						{
							string storedName = m_Form.m_DataProp.GetPropertyValue("Student", gt.m_rowIDpreCustomizaciu, "Vysvedcenie->" + propKey + "->p_meno", null);
							if (propKey == "potlhlavný_predmet" || propKey == "potlobligátny_nástroj")
							{
								keepTemplateName = true;
								useShortName = true;
							}
							else if (isMainField && subjectName.StartsWith("Hlavný odbor štúdia – Hra na "))
							{
								keepTemplateName = true;
								useShortName = false;
							}
							if (!DataFormat.pref_tlacit_cisty_papier)
							{
								keepTemplateName = true;
								useShortName = false;
							}
							if (storedName != "" && !keepTemplateName)
							{
								string storedSuffix = altEnterSuffix;
								if (gt.Settings.m_typTlaciva == "Výpis známok" && !gt.Settings.m_bVzdelavacieOblasti)
								{
									storedSuffix = altSuffix;
								}
								subjectName = "<prop>Vysvedcenie->" + propKey + "->p_meno" + storedSuffix + "</prop>";
							}
						}
						// With PouzivajuSaPredmetyNadRamec off, the bound name replaces whatever
						// was built above. With it on, only an empty name is replaced.
						bool usePropName = true;
						if (subjectName != "")
						{
							if (gt.Settings.PouzivajuSaPredmetyNadRamec)
							{
								usePropName = false;
							}
							else
							{
								usePropName = true;
							}
						}
						if (usePropName)
						{
							string nameSuffix = altEnterSuffix;
							if (gt.Settings.m_typTlaciva == "Výpis známok" && !gt.Settings.m_bVzdelavacieOblasti)
							{
								nameSuffix = altSuffix;
							}
							subjectName = "<prop>Vysvedcenie->" + propKey + "->p_meno" + nameSuffix + "</prop>";
							if (gt.Settings.m_langs.Length <= 1 && gt.Settings.m_bVzdelavacieOblasti)
							{
								wrapName = true;
							}
						}
					}
					// A wrapped name uses half-height lines. A leading "?#" is stripped and the
					// multi-line font is set to 80%.
					PrintElement nameCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, cellHeight, subjectName, null, textElement, gt, parentNode, objekty);
					if (wrapName)
					{
						nameCell.wrapText = true;
						nameCell.rowHeight = nameCell.rect.Height / 2f;
						if (nameCell.val.StartsWith("?#"))
						{
							nameCell.val = nameCell.val.Substring(2);
							nameCell.multiLineFontHeightPercent = 80f;
						}
					}
					MultiLineBunka(gt.Settings.m_langs.Length, nameCell);
					nameCell.m_nGroupFontSizeID = nameGroupID;
					// With several main fields, the name moves into the right half of the cell.
					// The first template also adds a copy in the left half labelled "Hlavný odbor
					// štúdia" that spans mainFieldCount rows. A width of 800 gives a 400-wide
					// label and the name at X + 400.
					if (isMainField && mainFieldCount > 1)
					{
						nameCell.rect.Width /= 2f;
						if (templateIndex == 1)
						{
							PrintElement mainFieldCell = nameCell.MakeCopy();
							mainFieldCell.val = "Hlavný odbor štúdia";
							mainFieldCell.rect.Height = rowHeight * (float)mainFieldCount;
							mainFieldCell.hAlign = "2";
							ZaradDoObjektov(parentNode, objekty, mainFieldCell);
						}
						nameCell.rect.X = nameCell.rect.X + nameCell.rect.Width;
					}
					// For predpis year "2010", the placeholder "..... výchova" becomes a bound
					// "?#" name under some predpis IDs and fixed text under ID 3.
					if (gt.Settings.m_predpisYearID == "2010")
					{
						if (gt.Settings.m_predpisID == "9" || gt.Settings.m_predpisID == "10" || gt.Settings.m_predpisID == "8" || gt.Settings.m_predpisID == "4")
						{
							if (subjectName == "..... výchova")
							{
								subjectName = "";
								nameCell.val = "?#<prop>Vysvedcenie->" + propKey + "->p_meno</prop>";
							}
						}
					}
					if (gt.Settings.m_predpisYearID == "2010" && gt.Settings.m_predpisID == "3" && subjectName == "..... výchova")
					{
						subjectName = "Etická/náboženská výchova";
						nameCell.val = subjectName;
					}
					// Dotted names are rebuilt. The original cell is emptied, and each language
					// line gets its own text cell, splitting cellHeight evenly, with a bound label
					// cell layered over it. In a single row wider than 600, the right offset keeps
					// the dots within the first 600.
					if (subjectName.Contains("....."))
					{
						bool endsWithDots = false;
						if (subjectName.EndsWith(" ....."))
						{
							endsWithDots = true;
						}
						bool doubleRow = false;
						if (cellHeight > rowHeight)
						{
							doubleRow = true;
						}
						if (nameCell.rect.Width > 600f && !doubleRow)
						{
							nameCell.m_OffsetX2 = nameCell.rect.Width - 600f;
						}
						if (jazyky == null || jazyky.Count == 0)
						{
							jazyky = new List<string[]>();
							jazyky.Add(new string[]
							{
								subjectName
							});
						}
						PrintElement originalCell = nameCell;
						nameCell.val = "";
						for (int lineIndex = 0; lineIndex < jazyky.Count; lineIndex++)
						{
							nameCell = textElement.MakeCopy();
							nameCell.m_layer = 0;
							nameCell.fontHeight = originalCell.fontHeight;
							nameCell.rect.X = originalCell.rect.X;
							nameCell.rect.Width = originalCell.rect.Width;
							nameCell.m_OffsetX2 = originalCell.m_OffsetX2;
							nameCell.rect.Y = originalCell.rect.Y + (float)lineIndex * cellHeight / (float)jazyky.Count;
							nameCell.rect.Height = cellHeight / (float)jazyky.Count;
							nameCell.val = DataProp.FixCodePage(jazyky[lineIndex][0], "UNIVERZAL");
							// Names not ending in " ....." get a non-breaking space as dot
							// character. A double-row name ending in dots puts the text without
							// dots in the top half and "....." in the bottom half.
							if (!endsWithDots)
							{
								nameCell.dotChars = "\u00a0";
							}
							else if (doubleRow)
							{
								if (endsWithDots)
								{
									nameCell.val = nameCell.val.Replace(" .....", "");
									nameCell.rect.Height = nameCell.rect.Height / 2f;
									nameCell.m_print = 2;
									ZaradDoObjektov(parentNode, objekty, nameCell);
									nameCell = nameCell.MakeCopy();
									nameCell.m_layer = 0;
									nameCell.rect.Y += nameCell.rect.Height;
									nameCell.val = ".....";
								}
							}
							nameCell.m_print = 2;
							// From m_iReportovacVerzia 118 on, a name starting with dots is
							// left-aligned and its two offsets are swapped.
							if (subjectName.StartsWith("..... ") && frmChooseReport.m_iReportovacVerzia >= 118)
							{
								nameCell.hAlign = "1";
								float offset = nameCell.m_OffsetX1;
								nameCell.m_OffsetX1 = nameCell.m_OffsetX2;
								nameCell.m_OffsetX2 = offset;
							}
							ZaradDoObjektov(parentNode, objekty, nameCell);
							// The label cell sits on layer 1 and is bottom-aligned with 80% of the
							// name's height. Except over a bare "....." line, it is guided by the
							// name cell's ID with zero offsets.
							PrintElement labelCell = textElement.MakeCopy();
							labelCell.fontHeight = originalCell.fontHeight;
							if (nameCell.val != ".....")
							{
								labelCell.guideFromID = nameCell.m_ID;
								labelCell.m_OffsetX1 = 0f;
								labelCell.m_OffsetX2 = 0f;
							}
							labelCell.rect.Y = nameCell.rect.Y;
							labelCell.rect.X = nameCell.rect.X;
							labelCell.rect.Width = nameCell.rect.Width;
							labelCell.rect.Height = nameCell.rect.Height * 0.8f;
							labelCell.m_print = 1;
							labelCell.m_layer = 1;
							labelCell.vAlign = "1";
							labelCell.hAlign = "3";
							// On a "." dot line, the label is raised by up to a fifth of its
							// height, capped at 10, and inset by 15. If both offsets end at 15 or
							// less, it is centred.
							if (nameCell.dotChars == ".")
							{
								labelCell.m_nTextLineVertPosun = Math.Min(10f, labelCell.rect.Height / 5f);
								labelCell.m_OffsetX1 += 15f;
								labelCell.m_OffsetX2 += 15f;
								if (labelCell.m_OffsetX1 <= 15f && labelCell.m_OffsetX2 <= 15f && nameCell.val != ".....")
								{
									labelCell.m_OffsetX1 = 0f;
									labelCell.m_OffsetX2 = 0f;
									labelCell.hAlign = "2";
								}
							}
							string labelProperty = "p_nazov_vysved";
							if (useShortName)
							{
								labelProperty = "p_meno";
							}
							// The first line uses the unsuffixed property when the first language
							// is SK, and every other line uses "ALT". useShortName switches the
							// property from p_nazov_vysved to p_meno.
							labelCell.val = "?#<prop>Vysvedcenie->" + propKey + "->" + labelProperty + ((lineIndex == 0 && gt.Langs[0] == "SK") ? "" : "ALT") + "</prop>";
							ZaradDoObjektov(parentNode, objekty, labelCell);
						}
					}
				}
				// templateIndex equals subjectIndex here because it is only adjusted in the other
				// layouts. With 9 subjects and 2 voluntary, a voluntary heading row comes before
				// subject 8, and subjects 8 and 9 use keys "d1" and "d2".
				if (isMaturita)
				{
					string maturitaKey = templateIndex.ToString();
					if (voluntaryCount > 0)
					{
						if (subjectIndex == subjectCount - voluntaryCount + 1)
						{
							PridajTabulkaRiadok(ref currentY, rowHeight, ViacJazycnyString(gt, "Dobrovoľný predmet", " - "), headerLineWidth, headingElement, gt, parentNode, objekty);
						}
						if (subjectIndex > subjectCount - voluntaryCount)
						{
							maturitaKey = "d" + (subjectIndex - (subjectCount - voluntaryCount)).ToString();
						}
					}
					// A retake reads each field from MaturitaOpravnaVybrana->predmetN with an "_I"
					// or "I" variant. A regular exam reads the numbered fields directly.
					PrintElement maturitaNameCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_maturita_pI" : "p_maturita_p" + maturitaKey) + "->p_meno" + altEnterSuffix + "</prop>", null, textElement, gt, parentNode, objekty);
					if (gt.Settings.m_langs.Length > 1)
					{
						maturitaNameCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
					PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_uroven_I" : "p_uroven_" + maturitaKey) + "</prop>", null, propElement, gt, parentNode, objekty);
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_maturita_zI" : "p_maturita_z" + maturitaKey) + langSuffix + "</prop>", null, propElement, gt, parentNode, objekty);
					if (gt.Settings.m_langs.Length > 1)
					{
						lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_percentil_I" : "p_percentil_" + maturitaKey) + langSuffix + "</prop>", null, propElement, gt, parentNode, objekty);
					if (gt.Settings.m_langs.Length > 1)
					{
						lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_pisomna_I" : "p_pisomna_" + maturitaKey) + langSuffix + "</prop>", null, propElement, gt, parentNode, objekty);
					if (gt.Settings.m_langs.Length > 1)
					{
						lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
					lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_ustna_I" : "p_ustna_" + maturitaKey) + langSuffix + "</prop>", "Známka: slovo+rod", propElement, gt, parentNode, objekty);
					if (gt.Settings.m_langs.Length > 1)
					{
						lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
					}
					if (showPractical)
					{
						lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_praktik_I" : "p_praktik_" + maturitaKey) + langSuffix + "</prop>", "Známka: slovo+rod", propElement, gt, parentNode, objekty);
						if (gt.Settings.m_langs.Length > 1)
						{
							lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
						}
					}
					if (showLanguage)
					{
						lastCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, rowHeight, "<prop>Maturita->" + (isMaturitaRetake ? "MaturitaOpravnaVybrana->predmet" + maturitaKey + "->p_jazyk_skusky_I" : "p_jazyk_skusky_" + maturitaKey) + "->Nazov" + langSuffix + "</prop>", null, propElement, gt, parentNode, objekty);
						if (gt.Settings.m_langs.Length > 1)
						{
							lastCell.rowHeight = rowHeight / (float)gt.Settings.m_langs.Length;
						}
					}
				}
				else
				{
					// One cell per printed term. The isClubs layout binds p_kruzok_c for this slot
					// and term. Subjects bind "Znamka N.polrok" in the chosen grade style, or stay
					// empty when no key was found.
					for (int gradePolrok = firstPolrok; gradePolrok <= lastPolrok; gradePolrok++)
					{
						if (isClubs)
						{
							PrintElement clubCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, cellHeight, "<prop>Vysvedcenie->p_kruzok_c" + subjectIndex + "_" + gradePolrok + altSuffix + "</prop>", null, propElement, gt, parentNode, objekty);
							MultiLineBunka(gt.Settings.m_langs.Length, clubCell);
						}
						else
						{
							string gradeValue = (propKey != null) ? ("<prop>Vysvedcenie->" + propKey + "->Znamka " + gradePolrok + ".polrok" + langSuffix + "</prop>") : "";
							PrintElement gradeCell = PridajTabulkaBunkaDoRiadku(ref columnIndex, ref currentY, 1, columnWidths, cellHeight, gradeValue, znamkaStyle, propElement, gt, parentNode, objekty);
							MultiLineBunka(gt.Settings.m_langs.Length, gradeCell);
							gradeCell.m_nGroupFontSizeID = gradeGroupID;
						}
					}
				}
			}
			// The final frame covers the rows placed since the last split. Its last argument is
			// true only when no split occurred, that is, while the frame still starts at rect.Top.
			PridajRamcekAUpravVelkost(parametre, usedRows, frameTop, (float)usedRows * rowHeight, gt, parentNode, objekty, frameTop == rect.Top);
			gt.m_predmetNadRamecDoteraz = nadRamecIndex;
			// The last report, when present, is told to invalidate through InvalidujKpjp after the
			// table is built.
			if (m_Form.m_DataProp.m_lastReport != null)
			{
				m_Form.m_DataProp.m_lastReport.InvalidujKpjp();
			}
			return true;
		}
	}
}

/*
 * Supplies the report designer and printing with data from a DataSet held by m_Form. It lists the
 * base report tables as a "label|table" string and gives the property names of one table. It
 * removes rows of class-bound tables that the user may not read, and names and renders QR code
 * image files for a student's report card. It turns property keys such as "Student->...",
 * "PredmetN->..." or "p_prospech_1MAD" into display strings for rows of helper tables and report
 * cards. Value getters call FillReportTable on a table before they look rows up in it, and they
 * return "" whenever a referenced row or value is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// DataProp: zoznam zakladnych tabuliek, ich vlastnosti, filter prav, hodnoty pomocnych
	/// tabuliek zostav a vysvedcenia.
	/// </summary>
	public partial class DataProp
	{
		// zakladne tabulky zostav: popis pre pouzivatela, nazov tabulky (prva je predvolena)
		private static readonly string[,] m_baseTables = new string[,]
			{
				{ "Študent", "Student" },
				{ "Trieda", "Trieda" },
				{ "Učiteľ", "Ucitel" },
				{ "Predmet", "Predmet" },
				{ "Vysvedčenie", "Vysvedcenie" },
				{ "Maturita", "Maturita" },
				{ "Záverečná skúška", "ZaverecnaSkuska" },
				{ "Absolventská skúška", "AbsolventskaSkuska" },
				{ "Komisionálna skúška", "KomisionalnaSkuska" },
				{ "Maturitný rozvrh", "MaturitnyRozvrh" },
				{ "Maturitná skupina", "MaturitnaSkupina" },
				{ "Maturitné predmety a výsledky", "MaturitnePredmetyVysledky" },
				{ "Maturitné predmety a výsledky bez úrovne", "MaturitnePredmetyVysledkyBezUrovne" },
				{ "Známky", "Znamky" },
				{ "Známky - tabuľka", "ZnamkyTabulka" },
				{ "Udalosti známok", "ZnamkyUdalost" },
				{ "Predmety na vysvedčení", "VysvedceniePredmet" },
				{ "Vysvedčenia všetky roky", "VysvedceniaVsetkyRoky" },
				{ "Roky študenta", "RokyStudenta" },
				{ "Roky študenta ZUŠ", "RokyStudentaZUS" },
				{ "Predmety študenta - katalóg", "PredmetStudentKatalog" },
				{ "Predmety študenta v roku - vysvedčenie", "PredmetStudentRokVysvedcenie" },
				{ "Učiteľ - predmet - študent", "UcitelPredmetStudent" },
				{ "Učiteľ - predmet - trieda", "UcitelPredmetTrieda" },
				{ "Predmety triedy", "TriedaPredmet" },
				{ "Štatistika ročníka", "RocnikStatistika" },
				{ "Dochádzka", "Dochadzka" },
				{ "Dochádzka po mesiacoch", "DochadzkaMesiac" },
				{ "Dochádzka po týždňoch", "DochadzkaTyzden" },
				{ "Príchody", "Prichod" },
				{ "Krúžok", "Kruzok" },
				{ "Študent v krúžku", "KruzokStudent" },
				{ "Platby žiaka", "PlatbaZiaka" },
				{ "Platby žiaka po mesiacoch", "PlatbaZiakaMesiac" },
				{ "Platby žiaka za krúžky", "PlatbaZiakaKruzok" },
				{ "Platby žiaka za krúžky po mesiacoch", "PlatbaZiakaKruzokMesiac" },
				{ "Prijímacie skúšky - uchádzači", "Primacky" },
				{ "Budova", "Budova" },
				{ "Učebňa", "Ucebna" },
				{ "Inventár", "Inventar" },
				{ "Knižnica", "Kniznica" },
				{ "Sklad učebníc", "SkladUcebnic" },
				{ "Stav skladu učebníc", "StavSkladuUcebnic" },
				{ "Študent - deň", "StudentDen" },
				{ "Študent má predmet", "StudentMaPredmet" },
				{ "Spádová škola študenta", "StudentSpadovaSkola" },
				{ "Firma", "Firma" },
				{ "Komisia", "Komisia" },
				{ "Komisia - záver absolutória", "KomisiaZaverAbsol" },
				{ "Kraj", "Kraj" },
				{ "Okres", "Okres" },
				{ "Štát", "Stat" },
				{ "Národnosť", "Narodnost" },
				{ "Odbor", "Odbor" },
				{ "Oddelenie", "Oddelenie" },
				{ "Titul", "Titul" },
				{ "Školy", "Skoly" },
				{ "Udalosti", "Udalosti" },
				{ "Úraz", "Uraz" },
				{ "Školenie", "Skolenie" },
				{ "Školenie učiteľa", "SkolenieUcitel" },
				{ "Činnosť učiteľa", "Cinnost_ucitel" },
				{ "Typ zamestnanca", "ZamestnanecTyp" },
				{ "Práva", "Rights" },
				{ "Prihlásenia", "LoginLog" },
				{ "Archív tlačí", "PrintLog" },
				{ "Vzdelávací plán", "PlanVzdelavaci" },
				{ "Predmet plánu", "PlanPredmet" },
				{ "Predmety vzdelávacieho plánu", "PlanPredmetLink" },
				{ "Zriaďovateľ - škola", "ZriadSkola" },
				{ "Zriaďovateľ - učebňa", "ZriadUcebna" },
				{ "Zriaďovateľ - krúžok", "ZriadKruzok" },
				{ "Zriaďovateľ - odbor", "ZriadOdbor" }
			};

		/// <summary>
		/// Zakladne tabulky, z ktorych sa da tlacit: "popis|tabulka" oddelene ciarkou.
		/// </summary>
		public string GetBaseTables()
		{
			// Builds "label|table" pairs joined by commas, e.g.
			// "Študent|Student,Trieda|Trieda,...". The format relies on no label or table name
			// containing ',' or '|', which holds for every entry above.
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < m_baseTables.GetLength(0); i++)
			{
				if (i > 0) sb.Append(',');
				sb.Append(m_baseTables[i, 0]);
				sb.Append('|');
				sb.Append(m_baseTables[i, 1]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Vlastnosti zakladnej tabulky v tvare "popis|vlastnost," (pre navrh a tlac zostavy).
		/// </summary>
		public string GetPropertyNames(string strTable)
		{
			// p is the empty property prefix and r the flag passed unchanged to every
			// table-specific builder, so top-level names carry no prefix.
			StringBuilder sb = new StringBuilder();
			string p = "";
			bool r = true;
			// zakladna tabulka obmedzuje vnorenie vlastnosti (napr. RokyStudenta a katalog predmetov
			// sa inak vnaraju do seba donekonecna)
			string povodnaZakladna = m_BasePropertyName;
			// Only the outermost call sets the base table; nested calls made while building a
			// related table keep the outer value, which the builders use to limit nesting.
			if (m_BasePropertyName == null || m_BasePropertyName == "") m_BasePropertyName = strTable;
			try
			{
				switch (strTable)
				{
					// Builders come in two shapes: Add... methods append into sb, Get... methods
					// return a string that is appended here; either way the result is the same
					// comma-separated "label|property," list.
					case "Student": AddStudentPropertyNames(sb, p, p, r); break;
					case "Trieda": AddTriedaPropertyNames(sb, p, p, r); break;
					case "Ucitel": AddUcitelPropertyNames(sb, p, p, r); break;
					case "Predmet": AddPredmetPropertyNames(sb, p, p, r); break;
					case "Vysvedcenie": AddVysvedceniePropertyNames(sb, p, p, r); break;
					case "Maturita": AddMaturitaPropertyNames(sb, p, p, r); break;
					case "ZaverecnaSkuska": AddZaverecnaSkuskaPropertyNames(sb, p, p, r); break;
					case "AbsolventskaSkuska": AddAbsolventskaSkuskaPropertyNames(sb, p, p, r); break;
					case "KomisionalnaSkuska": AddKomisionalnaSkuskaPropertyNames(sb, p, p, r); break;
					case "MaturitnyRozvrh": sb.Append(GetMaturitnyRozvrhPropertyNames(p, p, r)); break;
					case "MaturitnaSkupina": AddMaturitnaSkupinaPropertyNames(sb, p, p, r); break;
					case "MaturitnePredmetyVysledky": sb.Append(GetMaturitnePredmetyVysledkyPropertyNames(true, p, p, r)); break;
					case "MaturitnePredmetyVysledkyBezUrovne": sb.Append(GetMaturitnePredmetyVysledkyPropertyNames(false, p, p, r)); break;
					case "Znamky": sb.Append(GetZnamkyPropertyNames(p, p, r)); break;
					case "ZnamkyTabulka": sb.Append(GetZnamkyTabulkaPropertyNames(p, p, r)); break;
					case "ZnamkyUdalost": sb.Append(GetZnamkyUdalostPropertyNames(p, p)); break;
					case "RokyStudenta": AddRokyStudentaPropertyNames(sb, p, p, false, r); break;
					case "RokyStudentaZUS": AddRokyStudentaPropertyNames(sb, p, p, true, r); break;
					case "PredmetStudentKatalog": AddPredmetStudentKatalogPropertyNames(sb, p, p, r); break;
					case "PredmetStudentRokVysvedcenie": AddPredmetStudentRokVysvedceniePropertyNames(sb, p, p, r); break;
					case "UcitelPredmetStudent": sb.Append(GetUcitelPredmetStudentPropertyNames(p, p, r)); break;
					case "UcitelPredmetTrieda": AddUcitelPredmetTriedaPropertyNames(sb, p, p, r); break;
					case "TriedaPredmet": sb.Append(GetTriedaPredmetPropertyNames(p, p, r)); break;
					case "RocnikStatistika": sb.Append(GetRocnikStatistikaPropertyNames(p, p)); break;
					case "Dochadzka": AddDochadzkaPropertyNames(sb, p, p, r); break;
					case "DochadzkaMesiac": AddDochadzkaMesiacPropertyNames(sb, p, p, r); break;
					case "DochadzkaTyzden": AddDochadzkaTyzdenPropertyNames(sb, p, p, r); break;
					case "Prichod": AddPrichodPropertyNames(sb, p, p, r); break;
					case "Kruzok": AddKruzokPropertyNames(sb, p, p, r); break;
					case "KruzokStudent": AddKruzokStudentPropertyNames(sb, p, p, r); break;
					case "PlatbaZiaka": sb.Append(GetPlatbaZiakaPropertyNames(false, true, p, p, r)); break;
					case "PlatbaZiakaMesiac": sb.Append(GetPlatbaZiakaPropertyNames(true, true, p, p, r)); break;
					case "PlatbaZiakaKruzok": sb.Append(GetPlatbaZiakaPropertyNames(false, false, p, p, r)); break;
					case "PlatbaZiakaKruzokMesiac": sb.Append(GetPlatbaZiakaPropertyNames(true, false, p, p, r)); break;
					case "Primacky": AddPrimackyPropertyNames(sb, p, p, r); break;
					case "Budova": AddBudovaPropertyNames(sb, p, p, r); break;
					case "Ucebna": AddUcebnaPropertyNames(sb, p, p, r); break;
					case "Inventar": AddInventarPropertyNames(sb, p, p, r); break;
					case "Kniznica": sb.Append(GetKniznicaPropertyNames(p, p, r)); break;
					case "SkladUcebnic": sb.Append(GetSkladUcebnicPropertyNames(p, p, r)); break;
					case "StavSkladuUcebnic": sb.Append(GetStavSkladuUcebnicPropertyNames(p, p, r)); break;
					case "StudentDen": AddStudentDenPropertyNames(sb, p, p, r); break;
					case "StudentMaPredmet": AddStudentMaPredmetPropertyNames(sb, p, p, r); break;
					case "StudentSpadovaSkola": AddStudentSpadovaSkolaPropertyNames(sb, p, p, r); break;
					case "Firma": AddFirmaPropertyNames(sb, p, p, r); break;
					case "Komisia": AddKomisiaPropertyNames(sb, p, p, r); break;
					case "KomisiaZaverAbsol": AddKomisiaZaverAbsolPropertyNames(sb, p, p, r); break;
					case "Kraj": AddKrajPropertyNames(sb, p, p, r); break;
					case "Okres": AddOkresPropertyNames(sb, p, p, r); break;
					case "Stat": AddStatPropertyNames(sb, p, p, r); break;
					case "Narodnost": AddNarodnostPropertyNames(sb, p, p, r); break;
					case "Odbor": AddOdborPropertyNames(sb, p, p, r); break;
					case "Oddelenie": AddOddeleniePropertyNames(sb, p, p, r); break;
					case "Titul": AddTitulPropertyNames(sb, p, p, r); break;
					case "Skoly": AddSkolyPropertyNames(sb, p, p, r); break;
					case "Udalosti": sb.Append(GetUdalostiPropertyNames(p, p, r)); break;
					case "Uraz": sb.Append(GetUrazPropertyNames(p, p, r)); break;
					case "Skolenie": AddSkoleniePropertyNames(sb, p, p, r); break;
					case "SkolenieUcitel": AddSkolenieUcitelPropertyNames(sb, p, p, r); break;
					case "Cinnost_ucitel": sb.Append(GetCinnost_ucitelPropertyNames(p, p, r)); break;
					case "ZamestnanecTyp": AddZamestnanecTypPropertyNames(sb, p, p, r); break;
					case "Rights": sb.Append(GetRightsPropertyNames(p, p, r)); break;
					case "LoginLog": sb.Append(GetLoginLogPropertyNames(p, p, r)); break;
					case "PrintLog": AddPrintLogPropertyNames(sb, p, p, r); break;
					case "PlanVzdelavaci": sb.Append(GetPlanVzdelavaciPropertyNames(p, p)); break;
					case "PlanPredmet": sb.Append(GetPlanPredmetPropertyNames(p, p)); break;
					case "PlanPredmetLink": sb.Append(GetPlanPredmetLinkPropertyNames(p, p)); break;
					case "ZriadSkola": sb.Append(GetZriadSkolaPropertyNames(p, p, r)); break;
					case "ZriadUcebna": sb.Append(GetZriadUcebnaPropertyNames(p, p, r)); break;
					case "ZriadKruzok": sb.Append(GetZriadKruzokPropertyNames(p, p, r)); break;
					case "ZriadOdbor": sb.Append(GetZriadOdborPropertyNames(p, p, r)); break;
					default:
						// An unknown table name is only logged, and the method then returns an
						// empty string rather than throwing.
						Tools.WriteLog("Chyba: GetPropertyNames(), tabuľka: " + strTable);
						break;
				}
			}
			finally
			{
				// Restored in finally so that an exception inside a builder cannot leave a stale
				// base table for the next, unrelated call.
				m_BasePropertyName = povodnaZakladna;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Odstrani z hlavnej tabulky riadky tried, na ktorych udaje pouzivatel nema pravo.
		/// Vrati pocet odstranenych riadkov.
		/// </summary>
		public int ApplyFilter(string strTable)
		{
			// With rights switched off no row is removed and the count is 0.
			if (!m_Form.m_UserRights.HasRightsTurnedOn()) return 0;
			DataTable dt = m_Form.GetDataSet().Tables[strTable];
			// Only tables that have a TriedaID column are filtered; a missing table also yields 0.
			if (dt == null || !dt.Columns.Contains("TriedaID")) return 0;
			int odstranene = 0;
			// Walks backwards because RemoveAt shifts later rows down; a forward loop would skip
			// the row after each removal.
			for (int i = dt.Rows.Count - 1; i >= 0; i--)
			{
				DataRow row = dt.Rows[i];
				// Rows marked Deleted are skipped because reading their current values throws in
				// ADO.NET; rows without a class are kept.
				if (row.RowState == DataRowState.Deleted || row["TriedaID"] == DBNull.Value) continue;
				if (!UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje((int)row["TriedaID"])))
				{
					// RemoveAt takes the row out of the collection instead of marking it Deleted,
					// so the table no longer holds it at all.
					dt.Rows.RemoveAt(i);
					odstranene++;
				}
			}
			return odstranene;
		}

		#region QR kod vysvedcenia
		/// <summary>
		/// Shared by GetQRKodFile and RenderBitmap; RenderBitmap refuses any file whose name does
		/// not start with it.
		/// </summary>
		private const string QR_PREFIX = "agenda_qr_";

		/// <summary>
		/// Subor pre QR kod vysvedcenia ziaka (vytvori ho RenderBitmap, ked ho tlac ziada).
		/// novySubor: nazov s casom, aby sa nepouzil obrazok z predchadzajucej tlace.
		/// </summary>
		public string GetQRKodFile(int studentID, int kopia, bool novySubor)
		{
			// Name layout is prefix, student ID, current year, copy, separated by '_', e.g.
			// student 15, copy 0 and year value Y give "agenda_qr_15_Y_0". RenderBitmap parses
			// these three parts back, so their order must stay as is.
			string meno = QR_PREFIX + studentID + "_" + m_Form.m_CurrentYear + "_" + kopia;
			// The tick count is a fourth '_' part; RenderBitmap reads only the first three parts
			// and ignores it.
			if (novySubor) meno += "_" + DateTime.Now.Ticks;
			return Path.Combine(Path.GetTempPath(), meno + ".png");
		}

		/// <summary>
		/// Vytvori obrazok QR kodu vysvedcenia do suboru z GetQRKodFile.
		/// </summary>
		public bool RenderBitmap(string subor, int polrokOd, int polrokDo)
		{
			// All data needed for rendering is recovered from the file name alone, so it must be a
			// path produced by GetQRKodFile.
			string meno = Path.GetFileNameWithoutExtension(subor);
			if (!meno.StartsWith(QR_PREFIX)) return false;
			string[] casti = meno.Substring(QR_PREFIX.Length).Split('_');
			// Fewer than three parts after the prefix means the name was not made by GetQRKodFile,
			// and nothing is rendered.
			if (casti.Length < 3) return false;
			int studentID = Tools.StrToInt(casti[0], 0);
			// The year is the one stored in the name when the path was made, not the current year
			// at render time.
			int yearID = Tools.StrToInt(casti[1], 0);
			int kopia = Tools.StrToInt(casti[2], 0);
			MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studentID, yearID, kopia);
			if (sr == null) return false;
			// Returns the result of QRTest.GenerujVysvedcenie; every failed lookup before it
			// returns false.
			return QRTest.GenerujVysvedcenie(m_Form, sr, subor, polrokOd, polrokDo);
		}
		#endregion

		#region skratene volania
		public string GetStudentPropertyValue(DataRow row, string prop)
		{
			// Shortcut overloads that forward with an empty style, or with 0 for the Odbor
			// variant.
			return GetStudentPropertyValue(row, prop, "");
		}

		public string GetKruzokPropertyValue(DataRow row, string prop)
		{
			return GetKruzokPropertyValue(row, prop, "");
		}

		private string GetUcitelPropertyValue(DataRow row, string prop)
		{
			return GetUcitelPropertyValue(row, prop, "");
		}

		public string GetOdborPropertyValue(MainDataSet.OdborRow row, string prop)
		{
			return GetOdborPropertyValue(row, prop, 0);
		}
		#endregion

		#region pomocne tabulky
		/// <summary>
		/// Typ predmetu: "PredmetTyp_pismenom" (P, V, N) alebo "PredmetTyp_slovom".
		/// </summary>
		public string GetPredmetTypPropertyValue(xTrPr.PredmetTyp typ, string prop)
		{
			// Only the "pismenom" suffix is checked, so any other property name gives the full
			// word.
			bool pismenom = prop.EndsWith("pismenom");
			switch (typ)
			{
				case xTrPr.PredmetTyp.TypPovinny: return pismenom ? "P" : "povinný";
				case xTrPr.PredmetTyp.TypVolitelny: return pismenom ? "V" : "voliteľný";
				case xTrPr.PredmetTyp.TypNepovinny: return pismenom ? "N" : "nepovinný";
			}
			// A type outside the three listed cases yields an empty string.
			return "";
		}

		private string GetPravoSlovom(object pravo)
		{
			// Null or DBNull yields "" before the conversion, which would otherwise fail on
			// DBNull.
			if (pravo == null || pravo == DBNull.Value) return "";
			UserRights.ReadEditFlag f = (UserRights.ReadEditFlag)Convert.ToInt32(pravo);
			// Write is tested before read, so a value with both flags reads "čítanie a zápis"
			// rather than "len čítanie".
			if (UserRights.IsWrite(f)) return "čítanie a zápis";
			if (UserRights.IsRead(f)) return "len čítanie";
			return "";
		}

		private MainDataSet.StudentRow NajdiStudenta(DataRow row, int yearID)
		{
			if (row["StudentID"] == DBNull.Value) return null;
			// Tables without a Kopia column, or rows with a null Kopia, are matched against copy
			// 0.
			int kopia = row.Table.Columns.Contains("Kopia") && row["Kopia"] != DBNull.Value ? (int)row["Kopia"] : 0;
			return m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia((int)row["StudentID"], yearID, kopia);
		}

		public string GetUcitelPredmetTriedaPropertyValue(DataRow row, string prop, string style)
		{
			string pref, sub;
			ParseProperty(prop, out pref, out sub);
			// Checked before the prefix switch because "Pravo_slovom" is a plain column-derived
			// property, not a related-table one.
			if (prop == "Pravo_slovom") return GetPravoSlovom(row["Pravo"]);
			switch (pref)
			{
				// Each related-table branch calls FillReportTable for that table before the
				// lookup, then resolves the rest of the key (sub) on the found row.
				case "Ucitel":
					FillReportTable("Ucitel", false);
					MainDataSet.UcitelRow ur = m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID"]));
					return ur == null ? "" : GetUcitelPropertyValue(ur, sub, style);
				case "Predmet":
					FillReportTable("Predmet", false);
					MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"]));
					return pr == null ? "" : GetPredmetPropertyValue(pr, sub);
				case "Trieda":
					FillReportTable("Trieda", false);
					// The class is looked up in the current year, not in a year stored on the row.
					MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(ToInt(row["TriedaID"]), m_Form.m_CurrentYear);
					return tr == null ? "" : GetTriedaPropertyValue(tr, sub, style);
			}
			// Keys without a known prefix fall back to the raw column value, or "" if no such
			// column exists.
			return row.Table.Columns.Contains(prop) ? row[prop].ToString() : "";
		}

		public string GetUcitelPredmetStudentPropertyValue(DataRow row, string prop, string style)
		{
			string pref, sub;
			ParseProperty(prop, out pref, out sub);
			if (prop == "Pravo_slovom") return GetPravoSlovom(row["Pravo"]);
			switch (pref)
			{
				case "Ucitel":
					FillReportTable("Ucitel", false);
					MainDataSet.UcitelRow ur = m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID"]));
					return ur == null ? "" : GetUcitelPropertyValue(ur, sub, style);
				case "Predmet":
					FillReportTable("Predmet", false);
					MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"]));
					return pr == null ? "" : GetPredmetPropertyValue(pr, sub);
				case "Student":
					FillReportTable("Student", false);
					MainDataSet.StudentRow sr = NajdiStudenta(row, m_Form.m_CurrentYear);
					return sr == null ? "" : GetStudentPropertyValue(sr, sub, style);
				case "Znamky":
					FillReportTable("Znamky", false);
					// The grade row is keyed by subject, student and current year; a missing row
					// gives "".
					MainDataSet.ZnamkyRow zr = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(ToInt(row["PredmetID"]), ToInt(row["StudentID"]), m_Form.m_CurrentYear);
					return zr == null ? "" : GetZnamkyPropertyValue(zr, sub, style);
			}
			return row.Table.Columns.Contains(prop) ? row[prop].ToString() : "";
		}

		/// <summary>
		/// Riadok RokyStudenta: "Student->" ziak teraz, "StudentN->" ziak v N. roku v skole,
		/// "RocnikN->" v N. rocniku, "ZUSrokXX->" v rocniku ZUS; "PredmetN->" predmety katalogu.
		/// </summary>
		public string GetRokyStudentaPropertyValue(DataRow row, string prop, string style)
		{
			string pref, sub;
			ParseProperty(prop, out pref, out sub);
			// Without a prefix the key names a column of the RokyStudenta row itself.
			if (pref == null || pref == "") return row.Table.Columns.Contains(prop) ? row[prop].ToString() : "";

			// Exact "Student" is handled first; otherwise the StartsWith("Student") branch below
			// would build the column name "RokYearID" with no number.
			if (pref == "Student")
			{
				MainDataSet.StudentRow sr = NajdiStudenta(row, m_Form.m_CurrentYear);
				return sr == null ? "" : GetStudentPropertyValue(sr, sub, style);
			}
			if (pref.StartsWith("ZUSrok"))
			{
				FillReportTable("Student", false, true);
				// The text after "ZUSrok" is the grade code parsed by NajdiStudentaZUSRocnik, e.g.
				// "ZUSrokps1".
				MainDataSet.StudentRow sr = NajdiStudentaZUSRocnik(row, pref.Substring("ZUSrok".Length));
				return sr == null ? "" : GetStudentPropertyValue(sr, sub, style);
			}
			string stlpec = null;
			// "Student2->" reads the year from column RokYearID2 and "Rocnik3->" from
			// RocnikYearID3; the student row of that year is then used.
			if (pref.StartsWith("Student")) stlpec = "RokYearID" + pref.Substring("Student".Length);
			else if (pref.StartsWith("Rocnik")) stlpec = "RocnikYearID" + pref.Substring("Rocnik".Length);
			if (stlpec != null)
			{
				// A missing column or a null year means the student has no such year, and "" is
				// returned.
				if (!row.Table.Columns.Contains(stlpec) || row[stlpec] == DBNull.Value) return "";
				FillReportTable("Student", false, true);
				MainDataSet.StudentRow sr = NajdiStudenta(row, (int)row[stlpec]);
				return sr == null ? "" : GetStudentPropertyValue(sr, sub, style);
			}
			if (pref.StartsWith("Predmet"))
			{
				// predmety katalogu ziaka v poradi (tabulka PredmetStudentKatalog)
				FillReportTable("PredmetStudentKatalog", false);
				DataTable kat = m_Form.GetDataSet().Tables["PredmetStudentKatalog"];
				// For "Predmet3->..." poradie is 3 and picks the third catalogue row in Poradie
				// order; for "Predmet_..." the suffix starts with '_' and the code takes the
				// named-subject branch instead.
				int poradie = Tools.StrToInt(pref.Substring("Predmet".Length), 0);
				// Catalogue rows are filtered by both StudentID and Kopia so that copies of the
				// same student do not mix.
				DataRow[] rows = kat.Select("StudentID=" + ToInt(row["StudentID"]) + " AND Kopia=" + ToInt(row["Kopia"]), "Poradie");
				DataRow katRow = null;
				if (poradie > 0)
				{
					// A position past the end of the catalogue leaves katRow null, so the result
					// is "".
					if (poradie <= rows.Length) katRow = rows[poradie - 1];
				}
				else if (pref.StartsWith("Predmet_"))
				{
					// Predmet_cudzi_jazyk1, Predmet_etika_ci_nabozenstvo, Predmet_nabozenstvo
					string druh = pref.Substring("Predmet_".Length);
					// "Predmet_cudzi_jazyk1" gives cudzi 1 and matches the first foreign language;
					// "Predmet_etika_ci_nabozenstvo" is reduced to "etika"; "Predmet_nabozenstvo"
					// searches for "nabozenstvo".
					int cudzi = druh.StartsWith("cudzi_jazyk") ? Tools.StrToInt(druh.Substring("cudzi_jazyk".Length), 0) : 0;
					string hladane = druh.StartsWith("etika") ? "etika" : druh;
					// Counts foreign-language subjects met so far in catalogue order;
					// ZhodaPredtlacenehoPredmetu increments it and matches when it reaches cudzi.
					int pocetCudzich = 0;
					foreach (DataRow kr in rows)
					{
						MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet(ToInt(kr["PredmetID"]));
						if (pr != null && ZhodaPredtlacenehoPredmetu(pr, hladane, cudzi, ref pocetCudzich))
						{
							katRow = kr;
							break;
						}
					}
				}
				return katRow == null ? "" : GetPredmetStudentKatalogPropertyValue(katRow, sub, style);
			}
			return "";
		}

		/// <summary>
		/// Ziak v roku, ked bol v rocniku ZUS podla kodu: "ps1" pripravne studium 1. rocnik,
		/// "i23" I. stupen 2. cast 3. rocnik, "ii1" II. stupen, "spd2" studium pre dospelych.
		/// </summary>
		private MainDataSet.StudentRow NajdiStudentaZUSRocnik(DataRow row, string kod)
		{
			int[] stupne;
			string rocnik;
			// Each code prefix picks the set of p_zus_stupen values accepted and leaves the grade
			// number in rocnik: "ps1" gives the preparatory stages and 1, "i23" starts with "i2"
			// and gives grade 3, "ii1" gives the second-stage values and 1.
			if (kod.StartsWith("ps")) { stupne = new int[] { (int)Const.ZUS_STUPEN.PRIPRAVNE, (int)Const.ZUS_STUPEN.PRIPRAVNE_II }; rocnik = kod.Substring(2); }
			else if (kod.StartsWith("spd")) { stupne = new int[] { (int)Const.ZUS_STUPEN.SPD }; rocnik = kod.Substring(3); }
			else if (kod.StartsWith("ii")) { stupne = new int[] { (int)Const.ZUS_STUPEN.II_ZAKLADNE, (int)Const.ZUS_STUPEN.II_ROZSIRENE }; rocnik = kod.Substring(2); }
			else if (kod.StartsWith("i1")) { stupne = new int[] { (int)Const.ZUS_STUPEN.I_ZAKLADNE_1_2009, (int)Const.ZUS_STUPEN.I_ROZSIRENE_1_2009 }; rocnik = kod.Substring(2); }
			else if (kod.StartsWith("i2")) { stupne = new int[] { (int)Const.ZUS_STUPEN.I_ZAKLADNE_2_2009, (int)Const.ZUS_STUPEN.I_ROZSIRENE_2_2009 }; rocnik = kod.Substring(2); }
			else return null;
			// A code with no number after the prefix gives grade 0 and finds no match unless some
			// year has grade 0.
			int iRocnik = Tools.StrToInt(rocnik, 0);

			FillReportTable("RokStudenta", false);
			// Years are read in YearID order, so the earliest year that matches stage and grade is
			// returned.
			DataRow[] roky = m_Form.GetDataSet().Tables["RokStudenta"].Select("StudentID=" + ToInt(row["StudentID"]) + " AND Kopia=" + ToInt(row["Kopia"]), "YearID");
			foreach (DataRow rok in roky)
			{
				MainDataSet.StudentRow sr = NajdiStudenta(row, ToInt(rok["YearID"]));
				// Years without a student row or whose stage is not in the accepted set are
				// skipped.
				if (sr == null || sr.Isp_zus_stupenNull() || Array.IndexOf(stupne, sr.p_zus_stupen) < 0) continue;
				// The grade stored on the student row wins; the Rocnik column of the year row is
				// used only when it is null.
				int r = !sr.Isp_rocnikNull() ? sr.p_rocnik : ToInt(rok["Rocnik"]);
				if (r == iRocnik) return sr;
			}
			return null;
		}

		/// <summary>
		/// Riadok PredmetStudentKatalog: predmet, znamky "ZnamkaR_P" (rok v skole, polrok), typ,
		/// poradie a dovod zaradenia.
		/// </summary>
		public string GetPredmetStudentKatalogPropertyValue(DataRow row, string prop, string style)
		{
			string pref, sub;
			ParseProperty(prop, out pref, out sub);
			if (pref == "Predmet")
			{
				MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"]));
				return pr == null ? "" : GetPredmetPropertyValue(pr, sub);
			}
			if (pref == "RokyStudenta")
			{
				FillReportTable("RokyStudenta", false);
				DataTable roky = m_Form.GetDataSet().Tables["RokyStudenta"];
				DataRow[] rows = roky.Select("StudentID=" + ToInt(row["StudentID"]) + " AND Kopia=" + ToInt(row["Kopia"]));
				// Uses the first RokyStudenta row of this student and copy; the rest of the key is
				// resolved there, which allows nesting back into RokyStudenta properties.
				return rows.Length == 0 ? "" : GetRokyStudentaPropertyValue(rows[0], sub, style);
			}
			// Poradie formats: with Poradie 3 the keys give "3", "3.", "03", "4" and "4." in the
			// order of the cases below.
			int poradie = ToInt(row["Poradie"]);
			switch (prop)
			{
				case "PredmetTyp_pismenom":
				case "PredmetTyp_slovom":
					return GetPredmetTypPropertyValue((xTrPr.PredmetTyp)ToInt(row["PredmetTyp"]), prop);
				case "Poradie": return poradie.ToString();
				case "Poradie_bodka": return poradie + ".";
				case "Poradie_2znaky": return poradie.ToString("00");
				case "Poradie_plus1": return (poradie + 1).ToString();
				case "Poradie_plus1_bodka": return (poradie + 1) + ".";
			}
			// Only existing "Znamka..." columns are styled as grades; a null grade gives ""
			// instead of being passed to the formatter.
			if (prop.StartsWith("Znamka") && row.Table.Columns.Contains(prop))
			{
				if (row[prop] == DBNull.Value) return "";
				return m_Form.m_DataFormat.GetZnamkaStyle(row[prop], style, null, prop);
			}
			return row.Table.Columns.Contains(prop) ? row[prop].ToString() : "";
		}

		/// <summary>
		/// Riadok PredmetStudentRokVysvedcenie: predmet, ziak, rok a znamky z vysvedcenia.
		/// </summary>
		public string GetPredmetStudentRokVysvedceniePropertyValue(DataRow row, string prop, string style)
		{
			string pref, sub;
			ParseProperty(prop, out pref, out sub);
			switch (pref)
			{
				case "Predmet":
					MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"]));
					return pr == null ? "" : GetPredmetPropertyValue(pr, sub);
				case "Student":
					FillReportTable("Student", false, true);
					// The student row is taken for the year stored on this row, not for the
					// current year.
					MainDataSet.StudentRow sr = NajdiStudenta(row, ToInt(row["YearID"]));
					return sr == null ? "" : GetStudentPropertyValue(sr, sub, style);
				case "YearID":
					// "YearID->..." formats the date 1 September of year YearID, so a school year
					// is shown through its first day.
					return GetDatumPropertyValue(new DateTime(ToInt(row["YearID"]), 9, 1), sub);
			}
			switch (prop)
			{
				case "PredmetTyp_pismenom":
				case "PredmetTyp_slovom":
					return GetPredmetTypPropertyValue((xTrPr.PredmetTyp)ToInt(row["PredmetTyp"]), prop);
				case "Znamka_1":
				case "Znamka_2":
					// Only the two half-year grade columns are styled; other columns fall through
					// to their raw text.
					if (row[prop] == DBNull.Value) return "";
					return m_Form.m_DataFormat.GetZnamkaStyle(row[prop], style, null, prop);
			}
			return row.Table.Columns.Contains(prop) ? row[prop].ToString() : "";
		}
		#endregion

		#region vysvedcenie
		// pripony jazykovych verzii vlastnosti vysvedcenia
		private static readonly string[] m_jazykyVysvedcenia = { "ALT", "MAD", "UKR", "NEM", "RSN", "SPA", "FRA", "ANG", "RUS", "TAL", "BUL" };

		/// <summary>
		/// Hodnota vlastnosti vysvedcenia: "Student->" ziak vysvedcenia; predmety "PredmetN->",
		/// "PVPredmetN->", "VPredmetN->", "PovinnyPredmetN->", "PredmetNadRamecN->",
		/// "SkolskyPredmetN->" a predtlacene "potl...->" (PredmetID, "Znamka 1.polrok" s jazykovou
		/// priponou, inak vlastnost predmetu); "KruzokN->" a "p_kruzok_cK_P" zaujmove utvary;
		/// "id_cislo_tlacivaP->" evidencia tlaciva; prospech a spravanie aj v jazykoch, zoznamy a
		/// pocty predmetov, z ktorych ziak neprospieva, priemery; ostatne su stlpce vysvedcenia.
		/// </summary>
		public string GetVysvedceniePropertyValue(DataRow row, string prop, string style)
		{
			// Only typed report rows are accepted; any other row, or a null key, yields "".
			MainDataSet.VysvedcenieRow vr = row as MainDataSet.VysvedcenieRow;
			if (vr == null || prop == null) return "";
			// Built once per call and reused by the subject helpers below.
			VysvedcenieFullRow vfr = new VysvedcenieFullRow(m_Form, vr);

			string pref, sub;
			ParseProperty(prop, out pref, out sub);
			if (pref != null && pref != "")
			{
				if (pref == "Student")
				{
					FillReportTable("Student", false);
					MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vr.StudentID, vr.YearID, vr.Kopia);
					return sr == null ? "" : GetStudentPropertyValue(sr, sub, style);
				}
				if (pref.StartsWith("id_cislo_tlaciva"))
				{
					// "id_cislo_tlaciva1->..." reads the half-year print log entry; any other or
					// missing number falls back to 2 and the year-end entry.
					MainDataSet.PrintLogRow plr = NajdiEvidenciuVysvedcenia(vr, Tools.StrToInt(pref.Substring("id_cislo_tlaciva".Length), 2));
					return plr == null ? "" : GetPrintLogPropertyValue(plr, sub, style);
				}
				if (pref.StartsWith("Kruzok"))
				{
					return GetVysvedcenieKruzokHodnota(vr, Tools.StrToInt(pref.Substring("Kruzok".Length), 0), sub);
				}
				xTrPr.PredmetTyp typ;
				int poradie;
				// A prefix is otherwise taken as a subject slot; if NajdiPredmetVysvedcenia cannot
				// place it the value is "".
				if (NajdiPredmetVysvedcenia(vr, vfr, pref, out typ, out poradie))
				{
					return GetVysvedceniePredmetHodnota(vr, vfr, typ, poradie, sub, style);
				}
				return "";
			}

			// dve jazykove verzie naraz: "XSK_enter_JAZ" pod sebou, "XSK_JAZ" vedla seba
			foreach (string jaz in m_jazykyVysvedcenia)
			{
				if (prop.EndsWith("SK_enter_" + jaz))
				{
					// "p_prospech_1SK_enter_MAD" gives base "p_prospech_1"; both the base value
					// and the base+language value are computed by recursive calls and handed to
					// GetSKenterALTProperty with false.
					string zaklad = prop.Substring(0, prop.Length - ("SK_enter_" + jaz).Length);
					return GetSKenterALTProperty(GetVysvedceniePropertyValue(vr, zaklad, style), GetVysvedceniePropertyValue(vr, zaklad + jaz, style), false);
				}
				if (prop.EndsWith("SK_" + jaz))
				{
					// Worked case: "p_prospech_1SK_MAD" computes "p_prospech_1" and
					// "p_prospech_1MAD" recursively and joins them with " - " or a space depending
					// on DataFormat.pref_sk_alt_pomlcka.
					string zaklad = prop.Substring(0, prop.Length - ("SK_" + jaz).Length);
					string sk = GetVysvedceniePropertyValue(vr, zaklad, style);
					string alt = GetVysvedceniePropertyValue(vr, zaklad + jaz, style);
					// When the translated text ends with the "{1251}" marker, the Slovak text is
					// first passed through Tools.Oddiakritizuj.
					if (alt.EndsWith("{1251}")) sk = Tools.Oddiakritizuj(sk);
					if (sk != "" && alt != "")
						return sk + (DataFormat.pref_sk_alt_pomlcka ? " - " : " ") + alt;
					// If either part is empty the other is returned alone, without a separator.
					return sk + alt;
				}
			}

			MainDataSet.StudentRow student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vr.StudentID, vr.YearID, vr.Kopia);
			// A missing student or a null gender falls back to the boxed value 1 for the grade
			// formatters.
			object pohlavie = student == null || student.Isp_pohlavieNull() ? (object)1 : student.p_pohlavie;

			for (int polrok = 1; polrok <= 2; polrok++)
			{
				string p = polrok.ToString();
				// Keys are tested for half-year 1 and then 2; the first key that matches returns,
				// and the columns p_prospech_1 and p_prospech_2 are read for each pass.
				string prospech = vr["p_prospech_" + p].ToString().Trim();

				// Requires a suffix after "p_prospech_1"; the bare column name falls through to
				// the generic lookup at the end.
				if (prop.StartsWith("p_prospech_" + p) && prop.Length > ("p_prospech_" + p).Length)
				{
					// p_prospech_1MAD, p_prospech_2ALT, ...
					string jazyk = prop.Substring(("p_prospech_" + p).Length);
					// "ALT" resolves to the form's foreign language; when there is none, or no
					// result is entered, the untranslated result is returned.
					if (jazyk == "ALT") jazyk = GetAltJazykTlaciva();
					if (jazyk == null || prospech == "") return prospech;
					int rocnik = student == null || student.Isp_rocnikNull() ? 0 : student.p_rocnik;
					return FixCodePage(DataFormat.TranslateProspechLang(prospech, rocnik, jazyk.ToUpper()), jazyk.ToUpper());
				}
				if (prop.StartsWith("p_spravanie_" + p) && prop.Length > ("p_spravanie_" + p).Length)
				{
					object spr = vr["p_spravanie_" + p];
					if (spr == DBNull.Value || spr.ToString().Trim() == "") return "";
					string jazyk = prop.Substring(("p_spravanie_" + p).Length);
					if (jazyk == "ALT") jazyk = GetAltJazykTlaciva() ?? "";
					// With no language suffix the code page key is "UNIVERZAL"; otherwise it is
					// the upper-cased suffix.
					return FixCodePage(m_Form.m_DataFormat.GetZnamkaStyle(spr, style, pohlavie, "p_spravanie_" + p + jazyk.ToUpper()), jazyk == "" ? "UNIVERZAL" : jazyk.ToUpper());
				}
				if (prop == "p_shortprospech_" + p) return DataFormat.GetProspechStringShortFromLong(prospech);
				if (prop == "p_shortprospech_oficial_" + p) return DataFormat.GetProspechStringShortOficialFromLong(prospech);
				if (prop == "textProspech" + p) return DataFormat.GetProspechStringShortFromLong(prospech);
				if (prop == "p_prospech_muz_" + p) return ProspechVRode(prospech, false);
				if (prop == "p_prospech_stred_" + p) return ProspechVRode(prospech, true);
				// Both keys return a single space for the word that is to be struck out on the
				// printed form, and "" otherwise.
				if (prop == "prospech_vyskrt_uspech_" + p || prop == "prospech_vyskrt_neuspech_" + p)
				{
					// medzera oznaci slovo, ktore sa ma na tlacive vyskrtnut
					if (prospech == "") return "";
					// Example: "neprospel" sets neuspech, so "prospech_vyskrt_neuspech_1" returns
					// " " and "prospech_vyskrt_uspech_1" returns "".
					bool neuspech = prospech.StartsWith("neprospel") || prospech.StartsWith("neklasifikovan") || prospech == "slabé";
					bool vyskrtnut = prop.StartsWith("prospech_vyskrt_uspech_") ? !neuspech : neuspech;
					return vyskrtnut ? " " : "";
				}
				// These keys count or list the subjects of that half-year whose grade matches
				// failing (true) or not graded (false); the last argument chooses count, short
				// names, full names or short names with teacher.
				if (prop == "neprospievaz_pocet_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, true, "pocet").ToString();
				if (prop == "neklasifikovanyz_pocet_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, false, "pocet").ToString();
				if (prop == "neprospievaz_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, true, "skratka").ToString();
				if (prop == "neprospievaz_full_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, true, "meno").ToString();
				if (prop == "neprospievaz_ucitel_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, true, "ucitel").ToString();
				if (prop == "neklasifikovanyz_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, false, "skratka").ToString();
				if (prop == "neklasifikovanyz_full_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, false, "meno").ToString();
				if (prop == "neklasifikovanyz_ucitel_" + p) return ZoznamPredmetovSoZnamkou(vr, vfr, polrok, false, "ucitel").ToString();
				if (prop == "p_priemer_2des_" + p)
				{
					// -1 marks an unreadable or empty average, which prints as "".
					double d = Tools.StrToDouble(vr["p_priemer_" + p].ToString(), -1);
					return d < 0 ? "" : Tools.DoubleToStr(d, 2);
				}
				if (prop == "p_priemer_sort_" + p)
				{
					// neznamy priemer sa triedi na koniec
					double d = Tools.StrToDouble(vr["p_priemer_" + p].ToString(), -1);
					// Unknown averages become "9.99" so they sort after every real one; invariant
					// culture keeps a dot, e.g. 1.5 gives "1.50", so text sorting stays
					// consistent.
					return d < 0 ? "9.99" : d.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
				}
				if (prop.StartsWith("p_kruzokSS_" + p))
				{
					List<string> kruzky = KruzkyVysvedcenia(vr, polrok);
					// Clubs of the half-year joined with ", "; an "ALT" ending translates the
					// whole joined list at once.
					string zoznam = string.Join(", ", kruzky.ToArray());
					if (prop.EndsWith("ALT")) return FixCodePage(PrelozNaJazykTlaciva(zoznam));
					return zoznam;
				}
			}

			if (prop.StartsWith("p_kruzok_c"))
			{
				// p_kruzok_c2_1 je 2. krúžok v 1. polroku, pripona ALT preklad
				string zvysok = prop.Substring("p_kruzok_c".Length);
				bool alt = zvysok.EndsWith("ALT");
				if (alt) zvysok = zvysok.Substring(0, zvysok.Length - "ALT".Length);
				string[] casti = zvysok.Split('_');
				if (casti.Length != 2) return "";
				List<string> kruzky = KruzkyVysvedcenia(vr, Tools.StrToInt(casti[1], 0));
				int k = Tools.StrToInt(casti[0], 0);
				// Positions outside the list, including a non-numeric position, give "".
				if (k < 1 || k > kruzky.Count) return "";
				return alt ? FixCodePage(PrelozNaJazykTlaciva(kruzky[k - 1])) : kruzky[k - 1];
			}

			if (prop.StartsWith("dolozka_20"))
			{
				string dolozka = vr["p_vysvedeniedolozka"].ToString().Trim();
				// The translation is passed through UnfixCodePage before the cut and FixCodePage
				// after it, so the 20-character limit applies to that unfixed text.
				if (prop.EndsWith("ALT")) dolozka = UnfixCodePage(PrelozNaJazykTlaciva(dolozka));
				if (dolozka.Length > 20) dolozka = dolozka.Substring(0, 20);
				return prop.EndsWith("ALT") ? FixCodePage(dolozka) : dolozka;
			}
			if (prop == "p_vysvedeniedolozkaALT") return FixCodePage(PrelozNaJazykTlaciva(vr["p_vysvedeniedolozka"].ToString().Trim()));

			switch (prop)
			{
				case "textPovinne": return "Povinné:";
				case "textVolit": return "Voliteľné:";
				case "textPVolit": return "Povinne voliteľné:";
				case "textVseob": return "Všeobecné:";
				case "textSpravanie": return "Správanie:";
				case "textOsprav": return "Ospravedlnené:";
				case "textNeosprav": return "Neospravedlnené:";
				case "textKruzok": return "Záujmová činnosť:";
				case "textDolozka": return "Doložka:";
				case "textProspech": return "Prospech:";
			}

			// Remaining keys are read through VysvedcenieFullRow.GetProp; null or DBNull gives "".
			object o = vfr.GetProp(prop);
			if (o == null || o == DBNull.Value) return "";
			// Behaviour and subject grade keys go through the grade formatter with the student's
			// gender.
			if (prop.StartsWith("p_spravanie_") || prop.StartsWith("p_Znamka") || prop.StartsWith("p_PVZnamka") || prop.StartsWith("p_VZnamka"))
				return m_Form.m_DataFormat.GetZnamkaStyle(o, style, pohlavie, prop);
			// Other doubles keep one decimal and drop a trailing zero decimal: 2.0 prints "2", 2.5
			// prints "2.5" or "2,5" depending on Tools.DoubleToStr.
			if (o is double) return Tools.DoubleToStr((double)o, 1).Replace(",0", "").Replace(".0", "");
			return o.ToString();
		}

		/// <summary>
		/// Text v jazyku tlaciva (zadany preklad za oddelovacom jazykov alebo slovnik); bez
		/// cudzieho jazyka text ostava.
		/// </summary>
		private string PrelozNaJazykTlaciva(string text)
		{
			string jazyk = GetAltJazykTlaciva();
			// Without a foreign language on the form, or for empty text, only Tools.GetLangText is
			// applied.
			if (jazyk == null || text == "") return Tools.GetLangText(text);
			string ret = Tools.GetALTLangText(text, jazyk);
			// Three attempts in turn: the language text of the original, then of "*" plus the
			// localized text, then the localized text itself.
			if (ret == "") ret = Tools.GetALTLangText("*" + Tools.GetLangText(text), jazyk);
			if (ret == "") ret = Tools.GetLangText(text);
			return ret;
		}

		/// <summary>
		/// Prospech v muzskom alebo strednom rode ("prospela" -> "prospel" / "prospelo").
		/// </summary>
		private static string ProspechVRode(string prospech, bool stredny)
		{
			if (prospech == "") return "";
			// Works word by word so extra words stay as they are, e.g. "prospela s vyznamenaním"
			// becomes "prospel s vyznamenaním" or "prospelo s vyznamenaním".
			string[] slova = prospech.Split(' ');
			for (int i = 0; i < slova.Length; i++)
			{
				string w = slova[i];
				// "prospel(a)" first loses "(a)", so both spelled forms reach the same masculine
				// word before the neuter step.
				if (w.EndsWith("(a)")) w = w.Substring(0, w.Length - "(a)".Length);
				if (w == "prospela" || w == "neprospela" || w == "absolvovala") w = w.Substring(0, w.Length - 1);
				if (w == "neklasifikovaná") w = "neklasifikovaný";
				if (stredny)
				{
					if (w == "prospel" || w == "neprospel" || w == "absolvoval") w = w + "o";
					if (w == "neklasifikovaný") w = "neklasifikované";
				}
				slova[i] = w;
			}
			return string.Join(" ", slova);
		}

		/// <summary>
		/// Evidencia tlaciva vysvedcenia ziaka: polrocne (1) alebo koncorocne (2), posledny zaznam.
		/// </summary>
		private MainDataSet.PrintLogRow NajdiEvidenciuVysvedcenia(MainDataSet.VysvedcenieRow vr, int polrok)
		{
			FillReportTable("PrintLog", false);
			// Half-year 1 selects the half-year description; any other value selects the year-end
			// one.
			string popis = polrok == 1 ? "Polročné vysvedčenie" : "Koncoročné vysvedčenie";
			// Newest print first, so rows[0] is the latest record for this student, year and
			// description.
			DataRow[] rows = m_Form.GetDataSet().PrintLog.Select("p_table='Student' AND p_id=" + vr.StudentID + " AND YearID=" + vr.YearID + " AND p_popis='" + popis + "'", "p_datum DESC");
			return rows.Length == 0 ? null : (MainDataSet.PrintLogRow)rows[0];
		}

		/// <summary>
		/// Zaujmove utvary polroka z vysvedcenia (p_zaujmovkruzok_P, oddelene ';', starsie ',').
		/// </summary>
		private static List<string> KruzkyVysvedcenia(MainDataSet.VysvedcenieRow vr, int polrok)
		{
			List<string> ret = new List<string>();
			// Any half-year other than 1 or 2 gives an empty list.
			if (polrok != 1 && polrok != 2) return ret;
			string text = vr["p_zaujmovkruzok_" + polrok].ToString();
			// A ';' found after the first character means only ';' separates; otherwise both ','
			// and ';' do. Example "A,,B," gives A, "", B after trimming empties at the end.
			char[] separatory = text.IndexOf(';') > 0 ? new char[] { ';' } : new char[] { ',', ';' };
			foreach (string k in text.Split(separatory))
			{
				ret.Add(k.Trim());
			}
			// prazdne miesta na konci sa nepocitaju
			while (ret.Count > 0 && ret[ret.Count - 1] == "") ret.RemoveAt(ret.Count - 1);
			return ret;
		}

		/// <summary>
		/// "KruzokN->Nazov" / "NazovALT" je N-ty zaujmovy utvar vysvedcenia (z 2. polroka, ak tam
		/// je, inak z 1.); "Znamka P.polrok" oznaci, ci ho ziak v polroku navstevoval.
		/// </summary>
		private string GetVysvedcenieKruzokHodnota(MainDataSet.VysvedcenieRow vr, int k, string sub)
		{
			if (k < 1) return "";
			List<string> k1 = KruzkyVysvedcenia(vr, 1);
			List<string> k2 = KruzkyVysvedcenia(vr, 2);
			// The name comes from the second half-year list when position k is filled there, else
			// from the first; a club missing in both gives "".
			string nazov = k <= k2.Count && k2[k - 1] != "" ? k2[k - 1] : (k <= k1.Count ? k1[k - 1] : "");
			if (nazov == "") return "";
			if (sub == "Nazov") return Tools.GetLangText(nazov);
			if (sub == "NazovALT") return FixCodePage(PrelozNaJazykTlaciva(nazov));
			if (sub.StartsWith("Znamka "))
			{
				List<string> kp = sub.StartsWith("Znamka 2") ? k2 : k1;
				// The "Znamka 1..." or "Znamka 2..." mark is given only when the club name appears
				// in that half-year's list.
				if (!kp.Contains(nazov)) return "";
				MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vr.StudentID, vr.YearID, vr.Kopia);
				object pohlavie = sr == null || sr.Isp_pohlavieNull() ? (object)1 : sr.p_pohlavie;
				// The value passed to the grade formatter is the constant "v" with style "Známka:
				// číslo"; the key sub decides the variant.
				return FixCodePage(m_Form.m_DataFormat.GetZnamkaStyle("v", "Známka: číslo", pohlavie, sub));
			}
			return "";
		}

		/// <summary>
		/// Miesto predmetu na vysvedceni podla kluca tlaciva.
		/// </summary>
		private bool NajdiPredmetVysvedcenia(MainDataSet.VysvedcenieRow vr, VysvedcenieFullRow vfr, string kluc, out xTrPr.PredmetTyp typ, out int poradie)
		{
			typ = xTrPr.PredmetTyp.TypPovinny;
			poradie = 0;
			// The order of tests matters: "PredmetNadRamec" must be tested before the plain
			// "Predmet" prefix, which would otherwise take it with a non-numeric suffix.
			if (kluc.StartsWith("PVPredmet"))
			{
				typ = xTrPr.PredmetTyp.TypVolitelny;
				// "PVPredmet2" gives type TypVolitelny and position 2; position 0 from a missing
				// or non-numeric number reports no match.
				poradie = Tools.StrToInt(kluc.Substring("PVPredmet".Length), 0);
				return poradie > 0;
			}
			if (kluc.StartsWith("VPredmet"))
			{
				typ = xTrPr.PredmetTyp.TypNepovinny;
				poradie = Tools.StrToInt(kluc.Substring("VPredmet".Length), 0);
				return poradie > 0;
			}
			if (kluc.StartsWith("PovinnyPredmet"))
			{
				poradie = Tools.StrToInt(kluc.Substring("PovinnyPredmet".Length), 0);
				return poradie > 0;
			}
			if (kluc.StartsWith("PredmetNadRamec"))
			{
				int ktory = Tools.StrToInt(kluc.Substring("PredmetNadRamec".Length), 0);
				// A generic form from m_lastGenerickeTlacivo is preferred to m_lastReport; with
				// neither, the number is used directly as a compulsory subject position.
				DokumentVysvedceniePredpis dvp = m_lastGenerickeTlacivo != null ? (DokumentVysvedceniePredpis)m_lastGenerickeTlacivo : m_lastReport;
				if (dvp == null)
				{
					poradie = ktory;
					return poradie > 0;
				}
				// With a form, the N-th extra subject is asked from the student's pre-printed
				// layout, which supplies type and position.
				VysvedcenieItem vi = VysvedceniePredtlaceneZiak.GetVysvedceniePredtlaceneZiak(m_Form, dvp, vr, vfr).GetPredmetNadRamec(ktory);
				if (vi == null) return false;
				typ = vi.typ;
				poradie = vi.poradie;
				return true;
			}
			if (kluc.StartsWith("SkolskyPredmet"))
			{
				// N-ty predmet skolskeho vzdelavacieho programu triedy
				int ktory = Tools.StrToInt(kluc.Substring("SkolskyPredmet".Length), 0);
				MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vr.StudentID, vr.YearID, vr.Kopia);
				// Subjects count only if the student's class subject list marks them as part of
				// the school programme; without a student or list no slot is found.
				TriedaPredmet tp = sr == null ? null : TriedaPredmet.InitFromStudent(m_Form, sr, true);
				if (tp == null || ktory < 1) return false;
				int pocet = 0;
				// Types 1 to 3 are walked in this fixed order and positions from 1 to the per-type
				// maximum, so "SkolskyPredmet2" is the second programme subject in that order.
				for (int t = 1; t <= 3; t++)
				{
					xTrPr.PredmetTyp ty = (xTrPr.PredmetTyp)t;
					int max = VysvedcenieFullRow.GetVysvedceniePropertyMaxPoradie(ty);
					for (int i = 1; i <= max; i++)
					{
						object pid = vfr.GetPredmetID(ty, i);
						if (pid == null || pid == DBNull.Value) continue;
						xTrPr x = tp.FindPredmet((int)pid, ty);
						if (x == null || !x.SkolskyVzdelavaciProgram) continue;
						pocet++;
						if (pocet == ktory)
						{
							typ = ty;
							poradie = i;
							return true;
						}
					}
				}
				return false;
			}
			// Plain "PredmetN" means compulsory subject N; the type stays TypPovinny from the
			// defaults above.
			if (kluc.StartsWith("Predmet"))
			{
				poradie = Tools.StrToInt(kluc.Substring("Predmet".Length), 0);
				return poradie > 0;
			}
			if (kluc.StartsWith("potl"))
			{
				return NajdiPredtlacenyPredmet(vfr, kluc, out typ, out poradie);
			}
			return false;
		}

		/// <summary>
		/// Predtlaceny predmet tlaciva ("potl_nazov", "potlcudzi_N", "potletika", ...) medzi
		/// predmetmi vysvedcenia, hlada sa podla nazvu predmetu.
		/// </summary>
		private bool NajdiPredtlacenyPredmet(VysvedcenieFullRow vfr, string kluc, out xTrPr.PredmetTyp typ, out int poradie)
		{
			typ = xTrPr.PredmetTyp.TypPovinny;
			poradie = 0;
			// "potlcudzi_2" asks for the second foreign language; the name part is then not used
			// because cudzi is positive.
			int cudzi = kluc.StartsWith("potlcudzi_") ? Tools.StrToInt(kluc.Substring("potlcudzi_".Length), 0) : 0;
			// Other keys use the rest of the key with '_' as spaces, e.g. "potlslovensky_jazyk"
			// looks for "slovensky jazyk"; "potl_" keys get their name from
			// GetPotlPredmetPredmetName.
			string hladane = kluc.StartsWith("potl_") ? GetPotlPredmetPredmetName(kluc) : kluc.Substring("potl".Length).Replace("_", " ");
			hladane = hladane.ToLower().Trim();
			// One counter for the whole scan, so foreign languages are numbered across all types
			// in the walk order below.
			int pocetCudzich = 0;
			for (int t = 1; t <= 3; t++)
			{
				xTrPr.PredmetTyp ty = (xTrPr.PredmetTyp)t;
				int max = VysvedcenieFullRow.GetVysvedceniePropertyMaxPoradie(ty);
				for (int i = 1; i <= max; i++)
				{
					object pid = vfr.GetPredmetID(ty, i);
					if (pid == null || pid == DBNull.Value) continue;
					MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet((int)pid);
					if (pr == null) continue;
					// The first slot whose subject matches wins and sets the out values.
					if (ZhodaPredtlacenehoPredmetu(pr, hladane, cudzi, ref pocetCudzich))
					{
						typ = ty;
						poradie = i;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Ci predmet zodpoveda predtlacenemu miestu: cudzi &gt; 0 je poradie cudzieho jazyka
		/// (pocita sa v pocetCudzich), "etika" eticka alebo nabozenska vychova, "nabozenstvo",
		/// "telocvik" telesna ci sportova vychova, inak nazov predmetu.
		/// </summary>
		private static bool ZhodaPredtlacenehoPredmetu(MainDataSet.PredmetRow pr, string hladane, int cudzi, ref int pocetCudzich)
		{
			string meno = pr["p_meno"].ToString().ToLower().Trim();
			if (cudzi > 0)
			{
				// A subject counts as a foreign language when its maturita type says so, or when
				// its name ends with " jazyk" and the type is not the teaching language.
				int mt = pr.Isp_maturita_typNull() ? 0 : pr.p_maturita_typ;
				if (!(Predmet.JeTypPredmetuCudziJazyk(mt) || (meno.EndsWith(" jazyk") && !Predmet.JeTypPredmetuVyucovaciJazyk(mt))))
					return false;
				pocetCudzich++;
				// The counter rises on every foreign language seen, so the match is the cudzi-th
				// one in scan order.
				return pocetCudzich == cudzi;
			}
			switch (hladane)
			{
				// Special keys compare name starts, so any ethics or religious education subject
				// satisfies "etika".
				case "etika": return meno.StartsWith("etick") || meno.StartsWith("nábožensk");
				case "nabozenstvo": return meno.StartsWith("nábožensk");
				case "telocvik": return meno.StartsWith("telesn") || meno.StartsWith("športov");
			}
			string menoVysv = pr.Table.Columns.Contains("p_nazov_vysved") ? pr["p_nazov_vysved"].ToString().ToLower().Trim() : "";
			// Otherwise the lower-cased subject name or, where the column exists, its report-card
			// name must equal the search text exactly.
			return meno == hladane || menoVysv == hladane;
		}

		private string GetVysvedceniePredmetHodnota(MainDataSet.VysvedcenieRow vr, VysvedcenieFullRow vfr, xTrPr.PredmetTyp typ, int poradie, string sub, string style)
		{
			object predmetID = vfr.GetPredmetID(typ, poradie);
			// "PredmetID" returns the ID itself, or "" for an empty slot.
			if (sub == "PredmetID")
				return predmetID == null || predmetID == DBNull.Value ? "" : predmetID.ToString();
			if (predmetID == null || predmetID == DBNull.Value) return "";
			if (sub.StartsWith("Znamka "))
			{
				// "Znamka 1.polrok", "Znamka 2.polrokMAD", ...; jazyk urcuje pripona vlastnosti
				int polrok = sub.StartsWith("Znamka 2") ? 2 : 1;
				object z = vfr.GetZnamka(typ, poradie, polrok);
				if (z == null || z == DBNull.Value) return "";
				MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vr.StudentID, vr.YearID, vr.Kopia);
				object pohlavie = sr == null || sr.Isp_pohlavieNull() ? (object)1 : sr.p_pohlavie;
				// The grading type of the student's year for that half-year is passed to the
				// formatter along with gender and key.
				int typProspechu = TypProspechuZiakRok.NacitajPreZiaka(m_Form, vr.StudentID, vr.Kopia, vr.YearID).GetTypProspechu(polrok);
				return FixCodePage(m_Form.m_DataFormat.GetZnamkaStyle(z, style, pohlavie, sub, typProspechu));
			}
			MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet((int)predmetID);
			if (pr == null) return "";
			return GetPredmetPropertyValue(pr, sub);
		}

		/// <summary>
		/// Predmety vysvedcenia so znamkou 5 (neprospieva) alebo bez klasifikacie (neklasifikovany):
		/// pocet alebo zoznam skratiek / mien / skratiek s menom vyucujuceho.
		/// </summary>
		private object ZoznamPredmetovSoZnamkou(MainDataSet.VysvedcenieRow vr, VysvedcenieFullRow vfr, int polrok, bool neprospieva, string tvar)
		{
			int pocet = 0;
			StringBuilder sb = new StringBuilder();
			for (int t = 1; t <= 3; t++)
			{
				xTrPr.PredmetTyp typ = (xTrPr.PredmetTyp)t;
				int max = VysvedcenieFullRow.GetVysvedceniePropertyMaxPoradie(typ);
				for (int poradie = 1; poradie <= max; poradie++)
				{
					object pid = vfr.GetPredmetID(typ, poradie);
					if (pid == null || pid == DBNull.Value) continue;
					object z = vfr.GetZnamka(typ, poradie, polrok);
					string zn = (z == null || z == DBNull.Value) ? "" : z.ToString().Trim().ToLower();
					// Failing means "5" or text starting with "nedostato" or "neprospel"; not
					// graded means "+", "-" or text starting with "neklasif". Grades are trimmed
					// and lower-cased first.
					bool zhoda = neprospieva ? (zn == "5" || zn.StartsWith("nedostato") || zn.StartsWith("neprospel"))
											 : (zn == "+" || zn == "-" || zn.StartsWith("neklasif"));
					if (!zhoda) continue;
					// The count includes subjects whose row is missing, while the lists below skip
					// them.
					pocet++;
					if (tvar == "pocet") continue;
					MainDataSet.PredmetRow pr = m_Form.m_DataManag.FindPredmet((int)pid);
					if (pr == null) continue;
					if (sb.Length > 0) sb.Append(", ");
					if (tvar == "meno") sb.Append(pr.p_meno);
					else sb.Append(pr["p_skratka"].ToString());
					if (tvar == "ucitel")
					{
						string ucitel = VyucujuciPredmetu(vr, (int)pid);
						if (ucitel != "") sb.Append(" (" + ucitel + ")");
					}
				}
			}
			// Returns a boxed int for "pocet" and a string otherwise; callers turn both into text.
			if (tvar == "pocet") return pocet;
			return sb.ToString();
		}

		/// <summary>
		/// Meno ucitela, ktory uci predmet v triede ziaka (tabulka UcitelPredmetTrieda).
		/// </summary>
		private string VyucujuciPredmetu(MainDataSet.VysvedcenieRow vr, int predmetID)
		{
			MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vr.StudentID, vr.YearID, vr.Kopia);
			if (sr == null || sr.IsTriedaIDNull()) return "";
			FillReportTable("UcitelPredmetTrieda", false);
			DataTable upt = m_Form.GetDataSet().Tables["UcitelPredmetTrieda"];
			if (upt == null) return "";
			// The subject is matched in the student's class for the report's year; when several
			// teachers match, the first row is used.
			DataRow[] up = upt.Select("PredmetID=" + predmetID + " AND TriedaID=" + sr.TriedaID);
			if (up.Length == 0) return "";
			MainDataSet.UcitelRow ur = m_Form.m_DataManag.FindUcitel(ToInt(up[0]["UcitelID"]));
			return ur == null ? "" : GetUcitelPropertyValue(ur, "plne_meno", "");
		}

		/// <summary>
		/// Znamka predmetu ziaka z jeho predchadzajucich vysvedceni: kol -1 je posledne vysvedcenie,
		/// inak kol-te vysvedcenie od zaciatku; dnaDelta 1 pocita po polrokoch, 2 po rokoch
		/// (znamka za 2. polrok, ak je, inak za 1.).
		/// </summary>
		private string GetZnamkaVysvedcenieHistoriaHodnota(int studentID, int predmetID, int kol, int dnaDelta)
		{
			// Only copy 0 reports are read, oldest year first.
			DataRow[] rows = m_Form.GetDataSet().Vysvedcenie.Select("StudentID=" + studentID + " AND Kopia=0", "YearID");
			List<string> znamky = new List<string>();
			foreach (MainDataSet.VysvedcenieRow vr in rows)
			{
				VysvedcenieFullRow vfr = new VysvedcenieFullRow(m_Form, vr);
				string z1 = "", z2 = "";
				for (int t = 1; t <= 3; t++)
				{
					xTrPr.PredmetTyp typ = (xTrPr.PredmetTyp)t;
					// Takes the first type, in order 1 to 3, that holds the subject; a year
					// without it adds empty grades so positions still follow years.
					int idx = vfr.FindPredmetIndex(predmetID, typ);
					if (idx <= 0) continue;
					object o1 = vfr.GetZnamka(typ, idx, 1);
					object o2 = vfr.GetZnamka(typ, idx, 2);
					z1 = o1 == null || o1 == DBNull.Value ? "" : o1.ToString().Trim();
					z2 = o2 == null || o2 == DBNull.Value ? "" : o2.ToString().Trim();
					break;
				}
				// dnaDelta 1 adds two entries per year, e.g. two years give [year1 half1, year1
				// half2, year2 half1, year2 half2] and kol 3 is year2 half1; otherwise one entry
				// per year.
				if (dnaDelta == 1)
				{
					znamky.Add(z1);
					znamky.Add(z2);
				}
				else
				{
					// The second half-year grade is preferred; an empty one falls back to the
					// first.
					znamky.Add(z2 != "" ? z2 : z1);
				}
			}
			if (kol == -1)
			{
				// kol -1 scans from the end and returns the latest non-empty grade, or "" when
				// there is none.
				for (int i = znamky.Count - 1; i >= 0; i--)
				{
					if (znamky[i] != "") return znamky[i];
				}
				return "";
			}
			// A position past the list gives "".
			if (kol > znamky.Count) return "";
			return znamky[kol - 1];
		}
		#endregion
	}
}

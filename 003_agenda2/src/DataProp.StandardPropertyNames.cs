/*
 * Builds the comma-separated "user caption|property path" lists that list combos with bound
 * columns use, and turns language and study-type objects into display text. Each Add method
 * appends entries to a shared StringBuilder and reaches related entities by appending "Entity->"
 * to the property prefix and a Slovak caption plus "->" to the user prefix, so nested paths build
 * up level by level. The Get...PropertyNames methods make their own builder and return its text.
 * AddStandardPropertyNames pulls its columns from DataDef's table definitions, while
 * GetJazykPropertyValue and GetDruhStudiaPropertyValue map a property name to a string, with study
 * lengths written out in several languages.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Schedule;
using DevComponents.DotNetBar;
using reporter;
using ICSharpCode.SharpZipLib.Zip;
using System.Web;
using Janus.Windows.ExplorerBar;

namespace agenda2
{
	//-------------------------------------------------------
	//
	// DataProp
	//
	//-------------------------------------------------------
	public partial class DataProp
	{
		//-------------------------------------------------------
		// AddUcebnicaTypPropertyNames
		//-------------------------------------------------------
		public void AddUcebnicaTypPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// When IsPrefixDouble reports true for this entity and prefix, the method adds nothing
			// and sb is left as it was.
			if (IsPrefixDouble("UcebnicaTyp", prefix))
				return;

			string sQueryTable = "UcebnicaTypID,PredmetID,p_cena_sk";
			// sQueryTable is passed as the exclude list, so the ID columns it names are left out
			// of the standard columns, and the subject's columns come from the nested Predmet call
			// instead.
			AddStandardPropertyNames(sb, prefix, prefixUser, "UcebnicaTyp", sQueryTable, null, required);
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);

			// The three price entries go straight into sb in the "caption|property," format and
			// skip AddPropertyNames, so the required flag does not affect them.
			sb.Append(prefixUser + "Cena Sk|" + prefix + "p_cena_sk,");
			sb.Append(prefixUser + "Cena Euro|" + prefix + "CenaEur,");
			sb.Append(prefixUser + "Cena|" + prefix + "Cena,");
		}

		// ---------------------------------------------------------------------------
		public void AddStudentMaPredmetPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			if (IsPrefixDouble("StudentMaPredmet", prefix))
				return;

			// Student and subject fields are added first under their own "->" paths, then the
			// relation's own order and type fields follow at the current prefix.
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);

			// Every entry ends with a comma, so appending more entries later keeps the list well
			// formed.
			sb.Append(prefixUser + "Typ|" + prefix + "typ,");
			sb.Append(prefixUser + "Typ slovom|" + prefix + "typ_slovom,");
			sb.Append(prefixUser + "Poradie|" + prefix + "poradie,");
			sb.Append(prefixUser + "Poradie 3 znaky|" + prefix + "poradie3,");
		}

		// ---------------------------------------------------------------------------
		public void AddStudentSpadovaSkolaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// This method has no IsPrefixDouble check, so it always expands both the student and
			// the catchment school.
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
			AddRajonSkolaPropertyNames(sb, prefix + "RajonSkola->", prefixUser + "Spádová škola->", required);
		}

		// ---------------------------------------------------------------------------
		public void AddStudentDenPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// The day record combines four nested entities: the student, the date, daily
			// attendance and travel costs.
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);

			AddDatumPropertyNames(sb, prefix + "Datum->", prefixUser + "Dátum->", required);
			AddDochadzkaPropertyNames(sb, prefix + "Dochadzka->", prefixUser + "Denná dochádzka->", required);
			AddCestovnePropertyNames(sb, prefix + "Cestovne->", prefixUser + "Cestovné->", required);
		}

		//-------------------------------------------------------
		// GetTriedaPredmetPropertyNames
		//-------------------------------------------------------
		public string GetTriedaPredmetPropertyNames(string prefix, string prefixUser, bool required)
		{
			// An empty string comes back when IsPrefixDouble reports true, so a caller can
			// concatenate the result without checking it.
			if (IsPrefixDouble("TriedaPredmet", prefix))
				return "";

			// This is the exclude list for the standard columns, which keeps the three foreign key
			// columns out of the list.
			string sQueryTable = "TriedaID,PredmetID,OdborID,";
			StringBuilder sb = new StringBuilder();
			// When the base entity is already Trieda, its fields are not expanded a second time
			// under "Trieda->".
			if (m_BasePropertyName != "Trieda")
				AddTriedaPropertyNames(sb, prefix + "Trieda->", prefixUser + "Trieda->", required);
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
			AddOdborPropertyNames(sb, prefix + "Odbor->", prefixUser + "Odbor->", required);
			// This five-argument overload always passes true for required, whatever the caller's
			// required value is.
			AddStandardPropertyNames(sb, prefix, prefixUser, "TriedaPredmet", sQueryTable);
			sb.Append(prefixUser + "Poradie unikátne 3 znaky|" + prefix + "poradie3,");
			// The entry for the order as it was entered is only offered when
			// MainForm.m_reg2008cached is set.
			if (MainForm.m_reg2008cached)
				sb.Append(prefixUser + "Poradie zadané 3 znaky|" + prefix + "poradie_original3,");
			return sb.ToString();
		}

		//-------------------------------------------------------
		// GetPlatbaZiakaPropertyNames
		//-------------------------------------------------------
		public string GetPlatbaZiakaPropertyNames(bool roznasobitMesiace, bool platba, string prefix, string prefixUser, bool required)
		{
			StringBuilder sb = new StringBuilder();
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
			// Both branches use the "Platba->" property path and differ only in the nested field
			// set and the user caption, payment or club.
			if (platba)
				AddPlatbaPropertyNames(sb, prefix + "Platba->", prefixUser + "Platba->", required);
			else
				AddKruzokPropertyNames(sb, prefix + "Platba->", prefixUser + "Krúžok->", required);
			// Here the argument order is user prefix, caption, prefix, property, as in the
			// standard calls.
			AddPropertyNames(sb, prefixUser, "Suma", prefix, "Suma", required);
			// Sums are offered in both currencies as well as in the neutral "Suma" form.
			AddPropertyNames(sb, prefixUser, "Suma euro", prefix, "SumaEur", required);
			AddPropertyNames(sb, prefixUser, "Suma Sk", prefix, "SumaSk", required);
			// When month fields are requested, per-month fields (sort key, month name, date,
			// payment method) are added, otherwise only summary balance fields are added.
			if (roznasobitMesiace)
			{
				AddPropertyNames(sb, prefixUser, "Mesiac usporiadanie", prefix, "Mesiac_sort", required);
				AddDatumPropertyNames(sb, prefix + "Mesiac_slovom->", prefixUser + "Mesiac slovom->", required);
				AddDatumPropertyNames(sb, prefix + "Datum->", prefixUser + "Dátum->", required);
				AddPropertyNames(sb, prefixUser, "Spôsob platby", prefix, "Sposob_slovom", required);
			}
			else
			{
				AddDatumPropertyNames(sb, prefix + "DoKedyZaplatene->", prefixUser + "Do kedy zaplatene->", required);
				AddPropertyNames(sb, prefixUser, "Doplatiť dnes suma", prefix, "DoplatitDnesSuma", required);
				// The "01" properties are flags, 0 or 1, that show whether the matching amount is
				// positive.
				AddPropertyNames(sb, prefixUser, "Doplatiť dnes suma kladná (0 alebo 1)", prefix, "DoplatitDnesSumaKladna01", required);
				AddPropertyNames(sb, prefixUser, "Doplatiť do konca suma", prefix, "DoplatitDokoncaSuma", required);
				AddPropertyNames(sb, prefixUser, "Doplatiť do konca suma kladná (0 alebo 1)", prefix, "DoplatitDokoncaSumaKladna01", required);
			}
			return sb.ToString();
		}

		//-------------------------------------------------------
		// AddDochadzkaMesiacPropertyNames
		//-------------------------------------------------------
		// vstup:
		//    sb: nemusi byt "" - do AddPropertyNames sa pouziva +=
		// vystup:
		//    do sb sa donastavuje retazec pre zoznamove combo s bindovanymi stlpcami
		//-------------------------------------------------------
		public void AddDochadzkaMesiacPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// Same pattern as the weekly variant: student fields, then the period date under
			// "Mesiac->", then excused and unexcused hours.
			if (IsPrefixDouble("DochadzkaMesiac", prefix))
				return;

			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
			AddDatumPropertyNames(sb, prefix + "Mesiac->", prefixUser + "Mesiac->", required);
			AddPropertyNames(sb, prefixUser, "Ospravedlnené hodiny", prefix, "Ospr", required);
			AddPropertyNames(sb, prefixUser, "Neospravedlnené hodiny", prefix, "Neosp", required);
		}

		//-------------------------------------------------------
		// AddDochadzkaTyzdenPropertyNames
		//-------------------------------------------------------
		// vstup:
		//    sb: nemusi byt "" - do AddPropertyNames sa pouziva +=
		// vystup:
		//    do sb sa donastavuje retazec pre zoznamove combo s bindovanymi stlpcami
		//-------------------------------------------------------
		public void AddDochadzkaTyzdenPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// The week date is nested under "Tyzden->", so date subfields come from
			// AddDatumPropertyNames.
			if (IsPrefixDouble("DochadzkaTyzden", prefix))
				return;

			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
			AddDatumPropertyNames(sb, prefix + "Tyzden->", prefixUser + "Tyzden->", required);
			AddPropertyNames(sb, prefixUser, "Ospravedlnené hodiny", prefix, "Ospr", required);
			AddPropertyNames(sb, prefixUser, "Neospravedlnené hodiny", prefix, "Neosp", required);
		}

		//-------------------------------------------------------
		// AddStandardPropertyNames
		//-------------------------------------------------------
		private void AddStandardPropertyNames(StringBuilder sb, string prefix, string prefixUser, string strTable)
		{
			// Convenience overload with no exclude list, no ALT list and required set to true.
			AddStandardPropertyNames(sb, prefix, prefixUser, strTable, null, null, true);
		}

		//-------------------------------------------------------
		// AddStandardPropertyNames
		//-------------------------------------------------------
		private void AddStandardPropertyNames(StringBuilder sb, string prefix, string prefixUser, string strTable, string strExclude)
		{
			// Overload with an exclude list only, where names in strExclude must each be followed
			// by a comma to match.
			AddStandardPropertyNames(sb, prefix, prefixUser, strTable, strExclude, null, true);
		}

		//-------------------------------------------------------
		// AddStandardPropertyNames
		//-------------------------------------------------------
		private void AddStandardPropertyNames(StringBuilder sb, string prefix, string prefixUser, string strTable, string strExclude, string strAlt, bool required)
		{
			// An unknown table name gives null, and then nothing is appended.
			TableColumnDef td = DataDef.GetTableColumnDef(strTable);
			if (td == null)
				return;

			// A trailing comma is added so the last name in strAlt also matches the "column,"
			// search, for example "Nazov" becomes "Nazov,".
			if (strAlt != null && !strAlt.EndsWith(","))
				strAlt += ",";

			// Columns are added in the order the table definition returns them.
			for (int i = 0; i < td.Count; i++)
			{
				ColumnDef cd = td.Get(i);
				// Only columns flagged ZoznamProperty appear in the list.
				if (cd.ZoznamProperty)
				{
					// A column is skipped when its name followed by a comma occurs in strExclude,
					// for example "TriedaID," in "TriedaID,PredmetID,OdborID,".
					if (strExclude == null || strExclude.IndexOf(cd.Stlpec + ",") == -1)
					{
						AddPropertyNames(sb, prefixUser, cd.Caption, prefix, cd.Stlpec, required);
						// A column named in strAlt gets a second entry, with "ALT" added to both
						// the caption and the property name, right after its normal entry.
						if (strAlt != null && strAlt.IndexOf(cd.Stlpec + ",") != -1)
							AddPropertyNames(sb, prefixUser, cd.Caption + "ALT", prefix, cd.Stlpec + "ALT", required);
					}
				} // if (cd.ZoznamProperty)
			}  // for
		}  //AddStandardPropertyNames

		//-------------------------------------------------------
		// AddJazykPropertyNames
		//-------------------------------------------------------
		private void AddJazykPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// These property names match the cases in GetJazykPropertyValue, which resolves them
			// later.
			AddPropertyNames(sb, prefixUser, "Názov", prefix, "Nazov", required);
			AddPropertyNames(sb, prefixUser, "Názov anglicky", prefix, "NazovANGLICKY", required);
			AddPropertyNames(sb, prefixUser, "Názov španielsky", prefix, "NazovSPA", required);
			AddPropertyNames(sb, prefixUser, "Názov francúzsky", prefix, "NazovFRA", required);
			AddPropertyNames(sb, prefixUser, "Názov nemecky", prefix, "NazovNEM", required);
			AddPropertyNames(sb, prefixUser, "Názov rusky", prefix, "NazovRUS", required);
			AddPropertyNames(sb, prefixUser, "Názov taliansky", prefix, "NazovTAL", required);
			AddPropertyNames(sb, prefixUser, "Názov maďarsky", prefix, "NazovMAD", required);
			AddPropertyNames(sb, prefixUser, "Názov slovensky Enter maďarsky", prefix, "NazovSK_enter_MAD", required);
			AddPropertyNames(sb, prefixUser, "Názov v 6.páde", prefix, "Nazov6pad", required);
			AddPropertyNames(sb, prefixUser, "Názov v 6.páde anglicky", prefix, "Nazov6padANGLICKY", required);
			AddPropertyNames(sb, prefixUser, "Názov v 6.páde španielsky", prefix, "Nazov6padSPA", required);
		}

		//-------------------------------------------------------
		// GetJazykPropertyValue
		//-------------------------------------------------------
		// vstup:
		//    jazyk: may be int or Jazyk
		public string GetJazykPropertyValue(Object jazyk, string prop)
		{
			// A database null gives an empty string before any lookup is tried.
			if (jazyk == DBNull.Value)
				return "";
			Jazyk j = null;
			// An int is treated as an ID and looked up through Jazyk.Najdi, and a Jazyk is used as
			// it is; any other type leaves j null.
			if (jazyk is int)
				j = Jazyk.Najdi((int)jazyk);
			else if (jazyk is Jazyk)
				j = (Jazyk)jazyk;
			// A failed lookup or an unsupported input type gives an empty string, not an
			// exception.
			if (j == null)
				return "";
			switch (prop)
			{
				case "ID": return j.ID.ToString();
				case "Kod": return j.Kod;
				case "Nazov": return j.Nazov;
				// "NazovANG" is accepted as a short alias for "NazovANGLICKY".
				case "NazovANG":
				case "NazovANGLICKY": return j.NazovANGLICKY;
				// The Spanish, French and Russian names, and the Spanish sixth-case name, are
				// passed through FixCodePage with a language code; the other languages are
				// returned as stored.
				case "NazovSPA": return FixCodePage(j.NazovSPA, "SPA");
				case "NazovFRA": return FixCodePage(j.NazovFRA, "FRA");
				case "NazovNEM": return j.NazovNEM;
				case "NazovMAD": return j.NazovMAD;
				case "NazovRUS": return FixCodePage(j.NazovRUS, "RUS");
				case "NazovTAL": return j.NazovTAL;
				// The Slovak and Hungarian names are joined with CRLF so they show on two lines.
				case "NazovSK_enter_MAD": return j.Nazov + "\r\n" + j.NazovMAD;
				case "Nazov6pad": return j.Nazov6pad;
				case "Nazov6padANGLICKY": return j.Nazov6padANGLICKY;
				case "Nazov6padSPA": return FixCodePage(j.Nazov6padSPA, "SPA");
				default: 
					return "";
			}
		}

		//-------------------------------------------------------
		// AddDruhStudiaPropertyNames
		//-------------------------------------------------------
		private void AddDruhStudiaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// The names listed here match the cases handled in GetDruhStudiaPropertyValue.
			AddPropertyNames(sb, prefixUser, "Názov", prefix, "Nazov", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka", prefix, "Dlzka", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné", prefix, "Dlzka_slovom_rocne", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné maď.", prefix, "Dlzka_slovom_rocneMAD", required);

			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné štúdium", prefix, "Dlzka_slovom_rocne_studium", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné štúdium maď.", prefix, "Dlzka_slovom_rocne_studiumMAD", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné štúdium ukr.", prefix, "Dlzka_slovom_rocne_studiumUKR", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné štúdium ang.", prefix, "Dlzka_slovom_rocne_studiumANG", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné štúdium nem.", prefix, "Dlzka_slovom_rocne_studiumNEM", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné štúdium tal.", prefix, "Dlzka_slovom_rocne_studiumTAL", required);
			AddPropertyNames(sb, prefixUser, "Dĺžka slovom xročné štúdium fra.", prefix, "Dlzka_slovom_rocne_studiumFRA", required);
		}

		//-------------------------------------------------------
		// GetDruhStudiaPropertyValue
		//-------------------------------------------------------
		// vstup:
		//    druhStudia: may be int or DruhStudia
		public string GetDruhStudiaPropertyValue(Object druhStudia, string prop)
		{
			// For "uips7a" a missing value gives "12" rather than empty, and every other property
			// gives an empty string.
			if (druhStudia == DBNull.Value)
			{
				if (prop == "uips7a")
					return "12";
				return "";
			}

			// A DruhStudia is used as it is. The int cast throws for any other non-int type.
			DruhStudia ds = druhStudia is DruhStudia ? (DruhStudia)druhStudia : DruhStudia.Najdi((int)druhStudia);
			// A failed lookup is handled like a database null, so "uips7a" gives "12" here as
			// well.
			if (ds == null)
			{
				if (prop == "uips7a")
					return "12";
				return "";
			}

			string sNazov;
			int iDlzka;
			switch (prop)
			{
				case "Nazov": return ds.Nazov; 
				case "Dlzka":
					iDlzka = ds.Dlzka;
					return iDlzka.ToString();
				// The "_studium" variants call this method again with the base property and the
				// same input, so the lookup runs a second time; for a length of 4 the result is
				// "štvorročné" plus " štúdium".
				case "Dlzka_slovom_rocne_studium": return GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocne") + " štúdium"; 
				// The Hungarian, Ukrainian, English, French, Spanish and Italian study variants
				// return the base wording unchanged.
				case "Dlzka_slovom_rocne_studiumMAD": return GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocneMAD"); 
				case "Dlzka_slovom_rocne_studiumUKR": return GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocneUKR"); 
				case "Dlzka_slovom_rocne_studiumANG": return GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocneANG"); 
				case "Dlzka_slovom_rocne_studiumFRA": return GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocneFRA"); 
				case "Dlzka_slovom_rocne_studiumSPA": return GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocneSPA"); 
				case "Dlzka_slovom_rocne_studiumNEM":
					sNazov = GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocneNEM");
					// The German wording is rebuilt as a compound: "vier Jahren" becomes
					// "vierjähriger Zweig", and a length of 9 gives "9 Jahren", which becomes
					// "9jähriger Zweig".
					if (sNazov.EndsWith(" Jahren"))
					{
						sNazov = sNazov.Substring(0, sNazov.Length - " Jahren".Length) + "jähriger Zweig";
						return sNazov;
					}
					// This line is only reached when the base wording does not end in " Jahren",
					// and the default case of the German switch always adds it, so in practice the
					// branch above handles every length.
					return sNazov + " Studium"; 
				case "Dlzka_slovom_rocne_studiumTAL": return GetDruhStudiaPropertyValue(druhStudia, "Dlzka_slovom_rocneTAL"); 
				case "Dlzka_slovom_rocne":
				case "Dlzka_slovom_rocneUKR":
					// Ukrainian shares the Slovak wording, with words for lengths 1 to 12 and
					// digits plus "ročné" beyond that, so 13 gives "13ročné".
					switch (ds.Dlzka)
					{
						case 1: return "jednoročné";
						case 2: return "dvojročné";
						case 3: return "trojročné";
						case 4: return "štvorročné";
						case 5: return "päťročné";
						case 6: return "šesťročné";
						case 7: return "sedemročné";
						case 8: return "osemročné";
						case 9: return "deväťročné";
						case 10: return "desaťročné";
						case 11: return "jedenásťročné";
						case 12: return "dvanásťročné";
						default: iDlzka = ds.Dlzka; return iDlzka.ToString() + "ročné";
					}
				case "Dlzka_slovom_rocneMAD":
					// Hungarian has words only for 2 to 6 and 8, so a length of 7 falls through to
					// "7éves".
					switch (ds.Dlzka)
					{
						case 2: return "kétéves";
						case 3: return "hároméves";
						case 4: return "négyéves";
						case 5: return "ötéves";
						case 6: return "hatéves";
						case 8: return "nyolcéves";
						default: iDlzka = ds.Dlzka; return iDlzka.ToString() + "éves";
					}
				case "Dlzka_slovom_rocneANG":
					switch (ds.Dlzka)
					{
						case 2: return "two years";
						case 3: return "three years";
						case 4: return "four years";
						case 5: return "five years";
						case 6: return "six years";
						case 8: return "eight years";
						default: iDlzka = ds.Dlzka; return iDlzka.ToString() + " years";
					}
				case "Dlzka_slovom_rocneNEM":
					switch (ds.Dlzka)
					{
						case 2: return "zwei Jahren";
						case 3: return "drei Jahren";
						case 4: return "vier Jahren";
						case 5: return "fünf Jahren";
						case 6: return "sechs Jahren";
						case 7: return "sieben Jahren";
						case 8: return "acht Jahren";
						default: iDlzka = ds.Dlzka; return iDlzka.ToString() + " Jahren";
					}
				case "Dlzka_slovom_rocneTAL":
					// Italian has words only for 2 to 5, and 4 uses the single word
					// "quadriennale", while 6 gives "6 anni".
					switch (ds.Dlzka)
					{
						case 2: return "di due anni";
						case 3: return "tre anni";
						case 4: return "quadriennale";
						case 5: return "cinque anni";
						default: iDlzka = ds.Dlzka; return iDlzka.ToString() + " anni";
					}
				// Spanish and French always use digits, so a length of 5 gives "de 5 años" or "de
				// 5 ans".
				case "Dlzka_slovom_rocneSPA": return "de " + ds.Dlzka.ToString() + " años";
				case "Dlzka_slovom_rocneFRA": return "de " + ds.Dlzka.ToString() + " ans";
				// The stored uips7a value is returned as text, and the "12" default applies only
				// when no study type is found.
				case "uips7a": return ds.uips7a.ToString();
				// Any unknown property name gives an empty string.
				default: 
					return "";
			}
		}



	}  //class DataProp

}  //namespace agenda2
